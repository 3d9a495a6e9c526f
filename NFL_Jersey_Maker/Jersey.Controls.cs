/*
 * Builds the page's whole view tree in code: five team panels, each holding a name entry, a name
 * label, a number label and a number entry, then a bottom stack with an ad view and three buttons.
 * Every team panel starts hidden, as do all labels and the Share button, so at first only the ad
 * view and the Save and Back buttons show until other code changes IsVisible. Each team's font is
 * read from the application resources by team key, so those keys must exist in
 * Application.Current.Resources before the page is built.
 */
using MarcTron.Plugin.Controls;
using Xamarin.Forms;

namespace NFL_Jersey_Maker
{
    public partial class Jersey : ContentPage
    {
        /// <summary>
        /// Only the Cowboys group has ImageData; the field suffixes 1 to 4 belong to Patriots,
        /// Packers, Steelers and 49ers in that order.
        /// </summary>
        private StackLayout StackCowboys;
        private Image ImageData;
        private Entry Entry_name;
        private Label Label_name;
        private Label Label_nro;
        private Entry Entry_nro;

        private StackLayout StackPatriots;
        private Entry Entry_name1;
        private Label Label_name1;
        private Label Label_nro1;
        private Entry Entry_nro1;

        private StackLayout StackPackers;
        private Entry Entry_name2;
        private Label Label_name2;
        private Label Label_nro2;
        private Entry Entry_nro2;

        private StackLayout StackSteelers;
        private Entry Entry_name3;
        private Label Label_name3;
        private Label Label_nro3;
        private Entry Entry_nro3;

        private StackLayout Stack49ers;
        private Entry Entry_name4;
        private Label Label_name4;
        private Label Label_nro4;
        private Entry Entry_nro4;

        private MTAdView admob;
        private Button Btn_Share;
        private Button Btn_Save;
        private Button Btn_Voltar;

        /// <summary>
        /// Both name controls and the number entry use NameColor; only the number label uses
        /// NumberColor.
        /// </summary>
        private static readonly Color NameColor = Color.FromRgb(228, 69, 66);
        private static readonly Color NumberColor = Color.FromRgb(199, 2, 21);

        public Jersey()
        {
            InitializeComponent();
        }


        /// <summary>
        /// Each panel's controls must exist before CreateTeamStack adds them, and the root's child
        /// order sets the on-screen order, with the team panels above the button stack.
        /// </summary>
        private void InitializeComponent()
        {
            ImageData = new Image
            {
                Source = "jordam.png",
                WidthRequest = Device.RuntimePlatform == Device.iOS ? 300 : 500,
                HeightRequest = 150
            };
            Entry_name = CreateNameEntry("Cowboys", 40, 20);
            Label_name = CreateNameLabel("Cowboys");
            Label_nro = CreateNumberLabel("Cowboys");
            Entry_nro = CreateNumberEntry("Cowboys");
            StackCowboys = CreateTeamStack(ImageData, Entry_name, Label_name, Label_nro, Entry_nro);

            Entry_name1 = CreateNameEntry("Patriots", 30, 20);
            Label_name1 = CreateNameLabel("Patriots");
            Label_nro1 = CreateNumberLabel("Patriots");
            Entry_nro1 = CreateNumberEntry("Patriots");
            StackPatriots = CreateTeamStack(Entry_name1, Label_name1, Label_nro1, Entry_nro1);

            Entry_name2 = CreateNameEntry("Packers", 35, 10);
            Label_name2 = CreateNameLabel("Packers");
            Label_nro2 = CreateNumberLabel("Packers");
            Entry_nro2 = CreateNumberEntry("Packers");
            StackPackers = CreateTeamStack(Entry_name2, Label_name2, Label_nro2, Entry_nro2);

            Entry_name3 = CreateNameEntry("Steelers", 30, 20);
            Label_name3 = CreateNameLabel("Steelers");
            Label_nro3 = CreateNumberLabel("Steelers");
            Entry_nro3 = CreateNumberEntry("Steelers");
            StackSteelers = CreateTeamStack(Entry_name3, Label_name3, Label_nro3, Entry_nro3);

            Entry_name4 = CreateNameEntry("Niners", 30, 20);
            Label_name4 = CreateNameLabel("Niners");
            Label_nro4 = CreateNumberLabel("Niners");
            Entry_nro4 = CreateNumberEntry("Niners");
            Stack49ers = CreateTeamStack(Entry_name4, Label_name4, Label_nro4, Entry_nro4);

            admob = new MTAdView
            {
                AdsId = "ca-app-pub-0000000000000000/0000000000"
            };

            Btn_Share = new Button
            {
                Text = "Share",
                BackgroundColor = Color.LightBlue,
                BorderColor = Color.Black,
                BorderWidth = 2,
                TextColor = Color.Black,
                FontSize = 20,
                Margin = new Thickness(1),
                IsVisible = false
            };
            Btn_Share.Clicked += Btn_Share_Clicked;

            Btn_Save = new Button
            {
                Text = "Save",
                BackgroundColor = Color.LightGreen,
                BorderColor = Color.Black,
                BorderWidth = 2,
                TextColor = Color.Black,
                FontSize = 20,
                Margin = new Thickness(1)
            };
            Btn_Save.Clicked += Btn_Save_Clicked;

            Btn_Voltar = new Button
            {
                Text = "Back",
                BackgroundColor = Color.FromRgb(200, 16, 46),
                TextColor = Color.White,
                BorderColor = Color.Black,
                BorderWidth = 2,
                Margin = new Thickness(1),
                FontSize = 18
            };
            Btn_Voltar.Clicked += BotaoVoltar_Clicked;

            var buttonStack = new StackLayout();
            buttonStack.Children.Add(admob);
            buttonStack.Children.Add(Btn_Share);
            buttonStack.Children.Add(Btn_Save);
            buttonStack.Children.Add(Btn_Voltar);

            var root = new StackLayout();
            root.Children.Add(StackCowboys);
            root.Children.Add(StackPatriots);
            root.Children.Add(StackPackers);
            root.Children.Add(StackSteelers);
            root.Children.Add(Stack49ers);
            root.Children.Add(buttonStack);

            Content = root;
        }


        private static string TeamFont(string key)
        {
            // A missing key makes the indexer throw, and a value that is not a string makes the
            // cast throw, during page construction.
            return (string)Application.Current.Resources[key];
        }


        /// <summary>
        /// Views are added in argument order, so the Cowboys panel shows its image above its name
        /// entry.
        /// </summary>
        private static StackLayout CreateTeamStack(params View[] views)
        {
            var stack = new StackLayout
            {
                IsVisible = false,
                VerticalOptions = LayoutOptions.FillAndExpand
            };
            foreach (var view in views)
            {
                stack.Children.Add(view);
            }
            return stack;
        }


        /// <summary>
        /// Size and margin vary by team: Cowboys use 40 and 20, Packers 35 and 10, and the rest 30
        /// and 20.
        /// </summary>
        private static Entry CreateNameEntry(string fontKey, double fontSize, double margin)
        {
            return new Entry
            {
                Text = "ENTER YOUR NAME HERE",
                FontFamily = TeamFont(fontKey),
                FontSize = fontSize,
                Margin = new Thickness(margin),
                TextColor = NameColor,
                VerticalOptions = LayoutOptions.EndAndExpand,
                HorizontalOptions = LayoutOptions.CenterAndExpand
            };
        }


        private static Label CreateNameLabel(string fontKey)
        {
            return new Label
            {
                Text = "Ixtelin",
                FontFamily = TeamFont(fontKey),
                FontSize = 40,
                Margin = new Thickness(20),
                TextColor = NameColor,
                VerticalOptions = LayoutOptions.EndAndExpand,
                HorizontalTextAlignment = TextAlignment.Center,
                IsVisible = false,
                HorizontalOptions = LayoutOptions.CenterAndExpand
            };
        }


        private static Label CreateNumberLabel(string fontKey)
        {
            return new Label
            {
                Text = "23",
                FontFamily = TeamFont(fontKey),
                FontSize = 250,
                IsVisible = false,
                TextColor = NumberColor,
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                HorizontalOptions = LayoutOptions.CenterAndExpand
            };
        }


        /// <summary>
        /// Keyboard.Numeric only picks the on-screen keyboard, and Text remains a string.
        /// </summary>
        private static Entry CreateNumberEntry(string fontKey)
        {
            return new Entry
            {
                Text = "00",
                Keyboard = Keyboard.Numeric,
                FontFamily = TeamFont(fontKey),
                FontSize = 250,
                TextColor = NameColor,
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                HorizontalOptions = LayoutOptions.CenterAndExpand
            };
        }
    }
}
