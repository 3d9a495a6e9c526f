/*
 * Builds a page in code with one section per team (Cowboys, Patriots, Packers, Steelers, 49ers),
 * each holding a name banner and three style buttons, and shows only the section that the
 * constructor's number selects. A style click reveals that team's section and recolours the
 * buttons from the team colours stored in the page's Resources. While Settings.GetMenuTheme
 * returns 0, the click also tries an interstitial that is already loaded and stores the style as
 * 1, 2 or 3. It then replaces Application.Current.MainPage with a Jersey built from the team
 * number and the style number. The stored value also decides whether the back button is visible,
 * and the back button writes 0 so the next style click runs the first-choice path again.
 */
using MarcTron.Plugin;
using MarcTron.Plugin.Controls;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NFL_Jersey_Maker
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Menu : ContentPage
    {
        /// <summary>
        /// One section per team, built hidden by CreateTeamStack. In the shown code only
        /// StackVisibility sets a section visible.
        /// </summary>
        StackLayout StackCowboys;
        StackLayout StackPatriots;
        StackLayout StackPackers;
        StackLayout StackSteelers;
        StackLayout Stack49ers;

        /// <summary>
        /// Team name banners, each placed inside a 350-unit-high frame at the top of its section.
        /// </summary>
        Label LabelNome;
        Label LabelNome1;
        Label LabelNome2;
        Label LabelNome3;
        Label LabelNome4;

        /// <summary>
        /// Style buttons with no suffix belong to the Cowboys, then suffix 1 to the Patriots, 2
        /// Packers, 3 Steelers and 4 49ers. Within each team the Home, Fora and Alternativa buttons
        /// lead to styles 1, 2 and 3.
        /// </summary>
        Button BotaoHome;
        Button BotaoFora;
        Button BotaoAlternativa;
        Button BotaoHome1;
        Button BotaoFora1;
        Button BotaoAlternativa1;
        Button BotaoHome2;
        Button BotaoFora2;
        Button BotaoAlternativa2;
        Button BotaoHome3;
        Button BotaoFora3;
        Button BotaoAlternativa3;
        Button BotaoHome4;
        Button BotaoFora4;
        Button BotaoAlternativa4;
        /// <summary>
        /// Back button in the footer. Its visibility follows the stored menu theme, and its click
        /// resets that value to 0.
        /// </summary>
        Button BotaoVoltar;

        /// <summary>
        /// time selects the team with the same 1 to 5 numbering that the handlers pass as the first
        /// Jersey argument.
        /// </summary>
        public Menu(int time)
        {
            // Must run first: it assigns every stack and button field, and the StackVisibility
            // call and BotaoVoltar below would otherwise dereference null.
            InitializeComponent();
            // Only the chosen team's section is shown: 1 Cowboys through 5 49ers.
            switch (time)
            {
                // A time outside 1 to 5 matches no case, so all five sections keep the hidden
                // state CreateTeamStack gave them and only the footer shows.
                case 1: StackVisibility(StackCowboys, StackPatriots, StackPackers, StackSteelers, Stack49ers); break;
                case 2: StackVisibility(StackPatriots, StackCowboys, StackPackers, StackSteelers, Stack49ers); break;
                case 3: StackVisibility(StackPackers, StackCowboys, StackPatriots, StackSteelers, Stack49ers); break;
                case 4: StackVisibility(StackSteelers, StackCowboys, StackPatriots, StackPackers, Stack49ers); break;
                case 5: StackVisibility(Stack49ers, StackCowboys, StackPatriots, StackPackers, StackSteelers); break;
            }
            // GetMenuTheme is read on every use instead of being cached, so each check sees the
            // current stored value. A value of 0 hides the back button.
            if (Settings.GetMenuTheme() == 0)
            {
                BotaoVoltar.IsVisible = false;
            }

            // With 3, or any value other than 0, 1 or 2, neither branch runs and BotaoVoltar keeps
            // the visibility it was created with, which is visible by default.
            if (Settings.GetMenuTheme() == 1 || Settings.GetMenuTheme() == 2)
            {
                BotaoVoltar.IsVisible = true;
            }
        }

        /// <summary>
        /// Builds the whole page in code and assigns every control field. The team colours go into
        /// this page's Resources under the keys Cowboys, Patriots, Packers, Steelers and Niners,
        /// and the colour methods cast them back to Color. Fonts come from application-level
        /// resources through FontResource instead, so both dictionaries need those keys. Content is
        /// a ScrollView over the five sections, followed by a footer holding the back button and an
        /// ad banner.
        /// </summary>
        void InitializeComponent()
        {
            BackgroundColor = Color.White;
            // Each team's home colour, read by the style handlers under the team's key.
            Resources = new ResourceDictionary
            {
                { "Cowboys", Color.FromHex("#002244") },
                { "Patriots", Color.FromHex("#002244") },
                { "Packers", Color.FromHex("#203731") },
                { "Steelers", Color.Black },
                { "Niners", Color.FromHex("#AA0000") }
            };

            LabelNome = CreateTeamLabel("Dallas Cowboys", Color.FromHex("#002244"), 100, "Cowboys");
            BotaoHome = CreateTeamButton("Blue", Color.White, Color.FromHex("#002244"), Color.FromHex("#B0B7BC"), 30, "Cowboys", BotaoHome_Clicked);
            BotaoFora = CreateTeamButton("White", Color.FromHex("#002244"), Color.White, Color.FromHex("#002244"), 30, "Cowboys", BotaoFora_Clicked);
            BotaoAlternativa = CreateTeamButton("Black", Color.White, Color.Black, Color.FromHex("#B0B7BC"), 30, "Cowboys", BotaoAlternativa_Clicked);
            StackCowboys = CreateTeamStack(LabelNome, BotaoHome, BotaoFora, BotaoAlternativa);

            LabelNome1 = CreateTeamLabel("New England Patriots", Color.FromHex("#002244"), 80, "Patriots");
            BotaoHome1 = CreateTeamButton("Blue", Color.White, Color.FromHex("#002244"), Color.FromHex("#B0B7BC"), 28, "Patriots", BotaoHome_Clicked1);
            BotaoFora1 = CreateTeamButton("White", Color.FromHex("#002244"), Color.White, Color.FromHex("#002244"), 28, "Patriots", BotaoFora_Clicked1);
            BotaoAlternativa1 = CreateTeamButton("Red", Color.White, Color.FromHex("#C60C30"), Color.Black, 28, "Patriots", BotaoAlternativa_Clicked1);
            StackPatriots = CreateTeamStack(LabelNome1, BotaoHome1, BotaoFora1, BotaoAlternativa1);

            LabelNome2 = CreateTeamLabel("Green Bay Packers", Color.FromHex("#203731"), 80, "Packers");
            BotaoHome2 = CreateTeamButton("Green", Color.White, Color.FromHex("#203731"), Color.FromHex("#FFB612"), 30, "Packers", BotaoHome_Clicked2);
            BotaoFora2 = CreateTeamButton("White", Color.FromHex("#203731"), Color.White, Color.FromHex("#203731"), 30, "Packers", BotaoFora_Clicked2);
            BotaoAlternativa2 = CreateTeamButton("Blue", Color.FromHex("#FFB612"), Color.FromHex("#0A294F"), Color.FromHex("#FFB612"), 30, "Packers", BotaoAlternativa_Clicked2);
            StackPackers = CreateTeamStack(LabelNome2, BotaoHome2, BotaoFora2, BotaoAlternativa2);

            LabelNome3 = CreateTeamLabel("PITTSBURGH STEELERS", Color.Black, 60, "Steelers");
            BotaoHome3 = CreateTeamButton("Black", Color.White, Color.Black, Color.FromHex("#FFB612"), 30, "Steelers", BotaoHome_Clicked3);
            BotaoFora3 = CreateTeamButton("White", Color.Black, Color.White, Color.Black, 30, "Steelers", BotaoFora_Clicked3);
            BotaoAlternativa3 = CreateTeamButton("Black II", Color.FromHex("#FFB612"), Color.Black, Color.FromHex("#FFB612"), 30, "Steelers", BotaoAlternativa_Clicked3);
            StackSteelers = CreateTeamStack(LabelNome3, BotaoHome3, BotaoFora3, BotaoAlternativa3);

            LabelNome4 = CreateTeamLabel("San Francisco 49ers", Color.FromHex("#AA0000"), 80, "Niners");
            BotaoHome4 = CreateTeamButton("RED", Color.White, Color.FromHex("#AA0000"), Color.White, 18, "Niners", BotaoHome_Clicked4);
            BotaoFora4 = CreateTeamButton("White", Color.FromHex("#AA0000"), Color.White, Color.FromHex("#AA0000"), 18, "Niners", BotaoFora_Clicked4);
            BotaoAlternativa4 = CreateTeamButton("Black", Color.FromHex("#C8102E"), Color.Black, Color.FromHex("#AA0000"), 18, "Niners", BotaoAlternativa_Clicked4);
            Stack49ers = CreateTeamStack(LabelNome4, BotaoHome4, BotaoFora4, BotaoAlternativa4);

            BotaoVoltar = new Button
            {
                Text = "Back",
                BackgroundColor = Color.FromHex("#C8102E"),
                TextColor = Color.White,
                BorderColor = Color.Black,
                BorderWidth = 2,
                Margin = new Thickness(20),
                FontSize = 18,
                FontAttributes = FontAttributes.Bold,
                VerticalOptions = LayoutOptions.CenterAndExpand
            };
            BotaoVoltar.Clicked += BotaoVoltar_Clicked;

            var adView = new MTAdView
            {
                AdsId = "YOUR_ADMOB_BANNER_UNIT_ID"
            };

            var footer = new StackLayout();
            footer.Children.Add(BotaoVoltar);
            footer.Children.Add(adView);

            var content = new StackLayout();
            content.Children.Add(StackCowboys);
            content.Children.Add(StackPatriots);
            content.Children.Add(StackPackers);
            content.Children.Add(StackSteelers);
            content.Children.Add(Stack49ers);
            content.Children.Add(footer);

            Content = new ScrollView
            {
                Content = content
            };
        }

        /// <summary>
        /// Looks the key up in Application.Current.Resources, not in this page's Resources, and
        /// casts the entry to string for use as a FontFamily. An entry that is present but not a
        /// string makes the cast throw InvalidCastException.
        /// </summary>
        static string FontResource(string key)
        {
            return (string)Application.Current.Resources[key];
        }

        /// <summary>
        /// Builds a team name banner centred both ways, in the font registered under fontKey.
        /// </summary>
        static Label CreateTeamLabel(string text, Color textColor, double fontSize, string fontKey)
        {
            return new Label
            {
                Text = text,
                TextColor = textColor,
                FontSize = fontSize,
                FontFamily = FontResource(fontKey),
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Center,
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand
            };
        }

        /// <summary>
        /// Builds one style button with a 2-unit border, a 20-unit margin and bold text, and
        /// attaches clicked before returning it, so each button gets exactly one handler from here.
        /// </summary>
        static Button CreateTeamButton(string text, Color textColor, Color backgroundColor, Color borderColor, double fontSize, string fontKey, EventHandler clicked)
        {
            var button = new Button
            {
                Text = text,
                TextColor = textColor,
                BackgroundColor = backgroundColor,
                BorderColor = borderColor,
                BorderWidth = 2,
                Margin = new Thickness(20),
                FontSize = fontSize,
                FontAttributes = FontAttributes.Bold,
                FontFamily = FontResource(fontKey),
                VerticalOptions = LayoutOptions.CenterAndExpand
            };
            button.Clicked += clicked;
            return button;
        }

        /// <summary>
        /// Wraps the label in an unpadded white Frame 350 units high with square corners, and
        /// stacks it above the home, away and alternate buttons in that order. The section starts
        /// hidden, and the constructor or a handler reveals it through StackVisibility.
        /// </summary>
        static StackLayout CreateTeamStack(Label label, Button home, Button away, Button alternate)
        {
            var frame = new Frame
            {
                BackgroundColor = Color.White,
                Padding = new Thickness(0),
                HeightRequest = 350,
                CornerRadius = 0,
                Content = label
            };

            var stack = new StackLayout
            {
                IsVisible = false
            };
            stack.Children.Add(frame);
            stack.Children.Add(home);
            stack.Children.Add(away);
            stack.Children.Add(alternate);
            return stack;
        }

        /// <summary>
        /// Hides all five sections, leaving only the footer visible, and then recolours every
        /// team's buttons. Home and alternate buttons get the team colour as background, and away
        /// buttons get it as text colour.
        /// </summary>
        void HideStacksAndApplyTeamButtonColors()
        {
            StackSteelers.IsVisible = false;
            Stack49ers.IsVisible = false;
            StackCowboys.IsVisible = false;
            StackPatriots.IsVisible = false;
            StackPackers.IsVisible = false;
                 
            // Example: the Cowboys key holds #002244, so BotaoHome keeps the #002244 background it
            // was built with and BotaoFora keeps #002244 text, while BotaoAlternativa changes from
            // its built black background to #002244.
            BotaoHome.BackgroundColor = (Color)Resources["Cowboys"];
            BotaoFora.TextColor = (Color)Resources["Cowboys"];
            BotaoAlternativa.BackgroundColor = (Color)Resources["Cowboys"];

            BotaoHome1.BackgroundColor = (Color)Resources["Patriots"];
            BotaoFora1.TextColor = (Color)Resources["Patriots"];
            BotaoAlternativa1.BackgroundColor = (Color)Resources["Patriots"];

            BotaoHome2.BackgroundColor = (Color)Resources["Packers"];
            BotaoFora2.TextColor = (Color)Resources["Packers"];
            BotaoAlternativa2.BackgroundColor = (Color)Resources["Packers"];

            BotaoHome3.BackgroundColor = (Color)Resources["Steelers"];
            BotaoFora3.TextColor = (Color)Resources["Steelers"];
            BotaoAlternativa3.BackgroundColor = (Color)Resources["Steelers"];

            BotaoHome4.BackgroundColor = (Color)Resources["Niners"];
            BotaoFora4.TextColor = (Color)Resources["Niners"];
            BotaoAlternativa4.BackgroundColor = (Color)Resources["Niners"];
        }
        /// <summary>
        /// The same colour assignments as HideStacksAndApplyTeamButtonColors, without changing any
        /// section's visibility.
        /// </summary>
        void ApplyTeamButtonColors()
        {
            // Sets only these three properties on all fifteen style buttons. A property a handler
            // changes outside this set, such as BotaoHome.TextColor in the away handler, is not
            // restored here.
            BotaoHome.BackgroundColor = (Color)Resources["Cowboys"];
            BotaoFora.TextColor = (Color)Resources["Cowboys"];
            BotaoAlternativa.BackgroundColor = (Color)Resources["Cowboys"];

            BotaoHome1.BackgroundColor = (Color)Resources["Patriots"];
            BotaoFora1.TextColor = (Color)Resources["Patriots"];
            BotaoAlternativa1.BackgroundColor = (Color)Resources["Patriots"];

            BotaoHome2.BackgroundColor = (Color)Resources["Packers"];
            BotaoFora2.TextColor = (Color)Resources["Packers"];
            BotaoAlternativa2.BackgroundColor = (Color)Resources["Packers"];

            BotaoHome3.BackgroundColor = (Color)Resources["Steelers"];
            BotaoFora3.TextColor = (Color)Resources["Steelers"];
            BotaoAlternativa3.BackgroundColor = (Color)Resources["Steelers"];

            BotaoHome4.BackgroundColor = (Color)Resources["Niners"];
            BotaoFora4.TextColor = (Color)Resources["Niners"];
            BotaoAlternativa4.BackgroundColor = (Color)Resources["Niners"];

          
        }

        /// <summary>
        /// Shows only the first and hides the other four. Callers pass the team to reveal first, for
        /// example the Patriots handlers pass StackPatriots and then the remaining four.
        /// </summary>
        void StackVisibility(StackLayout shown, StackLayout hidden1, StackLayout hidden2, StackLayout hidden3, StackLayout hidden4)
        {
            // Only the first argument's position matters; the four hidden sections may be passed
            // in any order.
            shown.IsVisible = true;
            hidden1.IsVisible = false;
            hidden2.IsVisible = false;
            hidden3.IsVisible = false;
            hidden4.IsVisible = false;
        }

        /// <summary>
        /// The home style passes 1 to SetMenuTheme, the away style 2 and the alternate style
        /// 3. Passing 0 means no style has been chosen.
        /// </summary>
        void BotaoHome_Clicked(System.Object sender, System.EventArgs e)
        {
            // Every style handler follows the same steps: reveal its team's section, reset
            // colours, adjust its own team's buttons, store the style on the first choice, then
            // navigate.
            StackVisibility(StackCowboys, StackPatriots, StackPackers, StackSteelers, Stack49ers);
            ApplyTeamButtonColors();
            BotaoHome.BackgroundColor = (Color)Resources["Cowboys"];
            BotaoFora.TextColor = (Color)Resources["Cowboys"];
            BotaoAlternativa.BackgroundColor = (Color)Resources["Cowboys"];
            // The interstitial and SetMenuTheme run only when GetMenuTheme returns 0, so the ad is
            // tied to the first choice while no style is stored.
            if (Settings.GetMenuTheme() == 0)
            {
                InterstitialShow();
                Settings.SetMenuTheme(1);
                BotaoVoltar.IsVisible = true;
            }

            // This second check reads GetMenuTheme again after SetMenuTheme may have changed
            // it, so it is not an else branch of the check above.
            if(Settings.GetMenuTheme()== 1)
            {
                BotaoVoltar.IsVisible = true;
            }

            // Replaces the application's root page. The arguments are team 1, matching the
            // constructor's Cowboys case, and style 1, the value home stores.
            Application.Current.MainPage = new Jersey(1, 1);
        }

        void BotaoFora_Clicked(System.Object sender, System.EventArgs e)
        {
            StackVisibility(StackCowboys, StackPatriots, StackPackers, StackSteelers, Stack49ers);
            ApplyTeamButtonColors();
            BotaoHome.TextColor = (Color)Resources["Cowboys"];
            BotaoFora.BackgroundColor = (Color)Resources["Cowboys"];
            BotaoAlternativa.BackgroundColor = (Color)Resources["Cowboys"];

            if (Settings.GetMenuTheme() == 0)
            {
                InterstitialShow();
                // Runs only on the first choice. Later clicks skip both the ad and the write, so
                // the stored style stays the first one picked until the back button resets it to
                // 0.
                Settings.SetMenuTheme(2);
                BotaoVoltar.IsVisible = true;
            }

            // If a different style is already stored, for example 1 from an earlier home click,
            // neither branch runs and the back button is left as it was.
            if (Settings.GetMenuTheme() == 2)
            {
                BotaoVoltar.IsVisible = true;
            }

            // Team 1, style 2.
            Application.Current.MainPage = new Jersey(1, 2);
        }

        void BotaoAlternativa_Clicked(System.Object sender, System.EventArgs e)
        {

            StackVisibility(StackCowboys, StackPatriots, StackPackers, StackSteelers, Stack49ers);
            ApplyTeamButtonColors();
            BotaoHome.BackgroundColor = (Color)Resources["Cowboys"];
            BotaoFora.BackgroundColor = (Color)Resources["Cowboys"];
            BotaoAlternativa.TextColor = (Color)Resources["Cowboys"];

            // The ad is attempted before the stored value changes. If SetMenuTheme came first, a
            // later read of GetMenuTheme would no longer return 0.
            if (Settings.GetMenuTheme() == 0)
            {
                InterstitialShow();
                Settings.SetMenuTheme(3);
                // Unlike home and away, the alternate style hides the back button, both on the
                // first choice and when 3 is already stored.
                BotaoVoltar.IsVisible = false;
            }

            if (Settings.GetMenuTheme() == 3)
            {
                BotaoVoltar.IsVisible = false;
            }

            // Team 1, style 3.
            Application.Current.MainPage = new Jersey(1, 3);
        }
        /// <summary>
        /// Patriots handlers take the same steps with StackPatriots first and the Patriots colour
        /// key, then open Jersey with team 2.
        /// </summary>
        void BotaoHome_Clicked1(System.Object sender, System.EventArgs e)
        {
            StackVisibility(StackPatriots, StackCowboys, StackPackers, StackSteelers, Stack49ers);
            ApplyTeamButtonColors();
            BotaoHome1.BackgroundColor = (Color)Resources["Patriots"];
            BotaoFora1.TextColor = (Color)Resources["Patriots"];
            BotaoAlternativa1.BackgroundColor = (Color)Resources["Patriots"];
            // Stores 1 here as in the Cowboys home handler, because the stored value records the
            // style and not the team.
            if (Settings.GetMenuTheme() == 0)
            {
                InterstitialShow();
                Settings.SetMenuTheme(1);
                BotaoVoltar.IsVisible = true;
            }

            if (Settings.GetMenuTheme() == 1)
            {
                BotaoVoltar.IsVisible = true;
            }

            // Team 2, style 1.
            Application.Current.MainPage = new Jersey(2, 1);
        }

        void BotaoFora_Clicked1(System.Object sender, System.EventArgs e)
        {
            StackVisibility(StackPatriots, StackCowboys, StackPackers, StackSteelers, Stack49ers);
            ApplyTeamButtonColors();
            BotaoFora1.BackgroundColor = (Color)Resources["Patriots"];
            BotaoHome1.TextColor = (Color)Resources["Patriots"];
            BotaoAlternativa1.BackgroundColor = (Color)Resources["Patriots"];
            if (Settings.GetMenuTheme() == 0)
            {
                InterstitialShow();
                Settings.SetMenuTheme(2);
                BotaoVoltar.IsVisible = true;
            }

            if (Settings.GetMenuTheme() == 2)
            {
                BotaoVoltar.IsVisible = true;
            }

            Application.Current.MainPage = new Jersey(2, 2);
        }

        /// <summary>
        /// As with the Cowboys alternate handler, style 3 hides the back button.
        /// </summary>
        void BotaoAlternativa_Clicked1(System.Object sender, System.EventArgs e)
        {
            StackVisibility(StackPatriots, StackCowboys, StackPackers, StackSteelers, Stack49ers);
            ApplyTeamButtonColors();
            BotaoAlternativa1.TextColor = (Color)Resources["Patriots"];
            BotaoHome1.BackgroundColor = (Color)Resources["Patriots"];
            BotaoFora1.BackgroundColor = (Color)Resources["Patriots"];
            if (Settings.GetMenuTheme() == 0)
            {
                InterstitialShow();
                Settings.SetMenuTheme(3);
                BotaoVoltar.IsVisible = false;
            }

            if (Settings.GetMenuTheme() == 3)
            {
                BotaoVoltar.IsVisible = false;
            }

            Application.Current.MainPage = new Jersey(2, 3);
        }

        /// <summary>
        /// Packers handlers pass team 3 to Jersey. Their stored style values are 1, 2 and 3, as for
        /// every team.
        /// </summary>
        void BotaoHome_Clicked2(System.Object sender, System.EventArgs e)
        {
            StackVisibility(StackPackers, StackCowboys, StackPatriots, StackSteelers, Stack49ers);
            ApplyTeamButtonColors();
            BotaoHome2.BackgroundColor = (Color)Resources["Packers"];
            BotaoFora2.TextColor = (Color)Resources["Packers"];
            BotaoAlternativa2.BackgroundColor = (Color)Resources["Packers"];
            if (Settings.GetMenuTheme() == 0)
            {
                InterstitialShow();
                Settings.SetMenuTheme(1);
                BotaoVoltar.IsVisible = true;
            }

            if (Settings.GetMenuTheme() == 1)
            {
                BotaoVoltar.IsVisible = true;
            }

            Application.Current.MainPage = new Jersey(3, 1);
        }

        void BotaoFora_Clicked2(System.Object sender, System.EventArgs e)
        {
            StackVisibility(StackPackers, StackCowboys, StackPatriots, StackSteelers, Stack49ers);
            ApplyTeamButtonColors();
            BotaoFora2.BackgroundColor = (Color)Resources["Packers"];
            BotaoHome2.TextColor = (Color)Resources["Packers"];
            BotaoAlternativa2.BackgroundColor = (Color)Resources["Packers"];
            if (Settings.GetMenuTheme() == 0)
            {
                InterstitialShow();
                Settings.SetMenuTheme(2);
                BotaoVoltar.IsVisible = true;
            }

            if (Settings.GetMenuTheme() == 2)
            {
                BotaoVoltar.IsVisible = true;
            }

            Application.Current.MainPage = new Jersey(3, 2);
        }

        void BotaoAlternativa_Clicked2(System.Object sender, System.EventArgs e)
        {
            StackVisibility(StackPackers, StackCowboys, StackPatriots, StackSteelers, Stack49ers);
            ApplyTeamButtonColors();
            BotaoAlternativa2.TextColor = (Color)Resources["Packers"];
            BotaoHome2.BackgroundColor = (Color)Resources["Packers"];
            BotaoFora2.BackgroundColor = (Color)Resources["Packers"];
            if (Settings.GetMenuTheme() == 0)
            {
                InterstitialShow();
                Settings.SetMenuTheme(3);
                BotaoVoltar.IsVisible = false;
            }

            if (Settings.GetMenuTheme() == 3)
            {
                BotaoVoltar.IsVisible = false;
            }

            Application.Current.MainPage = new Jersey(3, 3);
        }

        /// <summary>
        /// Steelers handlers pass team 4 and use the Steelers key, which holds Color.Black.
        /// </summary>
        void BotaoHome_Clicked3(System.Object sender, System.EventArgs e)
        {
            StackVisibility(StackSteelers, StackCowboys, StackPatriots, StackPackers, Stack49ers);
            ApplyTeamButtonColors();
            BotaoHome3.BackgroundColor = (Color)Resources["Steelers"];
            BotaoFora3.TextColor = (Color)Resources["Steelers"];
            BotaoAlternativa3.BackgroundColor = (Color)Resources["Steelers"];
            if (Settings.GetMenuTheme() == 0)
            {
                InterstitialShow();
                Settings.SetMenuTheme(1);
                BotaoVoltar.IsVisible = true;
            }

            if (Settings.GetMenuTheme() == 1)
            {
                BotaoVoltar.IsVisible = true;
            }

            Application.Current.MainPage = new Jersey(4, 1);
        }

        void BotaoFora_Clicked3(System.Object sender, System.EventArgs e)
        {
            StackVisibility(StackSteelers, StackCowboys, StackPatriots, StackPackers, Stack49ers);
            ApplyTeamButtonColors();
            BotaoFora3.BackgroundColor = (Color)Resources["Steelers"];
            BotaoHome3.TextColor = (Color)Resources["Steelers"];
            BotaoAlternativa3.BackgroundColor = (Color)Resources["Steelers"];
            if (Settings.GetMenuTheme() == 0)
            {
                InterstitialShow();
                Settings.SetMenuTheme(2);
                BotaoVoltar.IsVisible = true;
            }

            if (Settings.GetMenuTheme() == 2)
            {
                BotaoVoltar.IsVisible = true;
            }

            Application.Current.MainPage = new Jersey(4, 2);
        }

        void BotaoAlternativa_Clicked3(System.Object sender, System.EventArgs e)
        {
            StackVisibility(StackSteelers, StackCowboys, StackPatriots, StackPackers, Stack49ers);
            ApplyTeamButtonColors();
            BotaoAlternativa3.TextColor = (Color)Resources["Steelers"];
            BotaoHome3.BackgroundColor = (Color)Resources["Steelers"];
            BotaoFora3.BackgroundColor = (Color)Resources["Steelers"];
            if (Settings.GetMenuTheme() == 0)
            {
                InterstitialShow();
                Settings.SetMenuTheme(3);
                BotaoVoltar.IsVisible = false;
            }

            if (Settings.GetMenuTheme() == 3)
            {
                BotaoVoltar.IsVisible = false;
            }

            Application.Current.MainPage = new Jersey(4, 3);
        }

        /// <summary>
        /// 49ers handlers pass team 5 and read the Niners key, not a key spelled with the number.
        /// </summary>
        void BotaoHome_Clicked4(System.Object sender, System.EventArgs e)
        {
            StackVisibility(Stack49ers, StackCowboys, StackPatriots, StackPackers, StackSteelers);
            ApplyTeamButtonColors();
            BotaoHome4.BackgroundColor = (Color)Resources["Niners"];
            BotaoFora4.TextColor = (Color)Resources["Niners"];
            BotaoAlternativa4.BackgroundColor = (Color)Resources["Niners"];
            if (Settings.GetMenuTheme() == 0)
            {
                InterstitialShow();
                Settings.SetMenuTheme(1);
                BotaoVoltar.IsVisible = true;
            }

            if (Settings.GetMenuTheme() == 1)
            {
                BotaoVoltar.IsVisible = true;
            }

            Application.Current.MainPage = new Jersey(5, 1);
        }

        void BotaoFora_Clicked4(System.Object sender, System.EventArgs e)
        {
            StackVisibility(Stack49ers, StackCowboys, StackPatriots, StackPackers, StackSteelers);
            ApplyTeamButtonColors();
            BotaoFora4.BackgroundColor = (Color)Resources["Niners"];
            BotaoHome4.TextColor = (Color)Resources["Niners"];
            BotaoAlternativa4.BackgroundColor = (Color)Resources["Niners"];
            if (Settings.GetMenuTheme() == 0)
            {
                InterstitialShow();
                Settings.SetMenuTheme(2);
                BotaoVoltar.IsVisible = true;
            }

            if (Settings.GetMenuTheme() == 2)
            {
                BotaoVoltar.IsVisible = true;
            }

            Application.Current.MainPage = new Jersey(5, 2);
        }

        /// <summary>
        /// The last alternate handler: team 5, style 3, and the back button hidden as in the other
        /// alternate handlers.
        /// </summary>
        void BotaoAlternativa_Clicked4(System.Object sender, System.EventArgs e)
        {
            StackVisibility(Stack49ers, StackCowboys, StackPatriots, StackPackers, StackSteelers);
            ApplyTeamButtonColors();
            BotaoAlternativa4.TextColor = (Color)Resources["Niners"];
            BotaoHome4.BackgroundColor = (Color)Resources["Niners"];
            BotaoFora4.BackgroundColor = (Color)Resources["Niners"];
            if (Settings.GetMenuTheme() == 0)
            {
                InterstitialShow();
                Settings.SetMenuTheme(3);
                BotaoVoltar.IsVisible = false;
            }

            if (Settings.GetMenuTheme() == 3)
            {
                BotaoVoltar.IsVisible = false;
            }

            Application.Current.MainPage = new Jersey(5, 3);
        }

        /// <summary>
        /// Shows an interstitial only if the ad plugin reports one already loaded. This method does
        /// not request loading, so when none is ready it returns without effect, and the caller
        /// still stores the style, meaning that first choice passes without an ad.
        /// </summary>
        void InterstitialShow()
        {
            // För att kolla om den är klar och laddad i förväg. 
            if (CrossMTAdmob.Current.IsInterstitialLoaded())
            {
                // visa en interstitial
                CrossMTAdmob.Current.ShowInterstitial();
            }

        }

        /// <summary>
        /// Resets the menu to the Cowboys section with the team colours reapplied, and stays on
        /// this page instead of navigating.
        /// </summary>
        void BotaoVoltar_Clicked(System.Object sender, System.EventArgs e)
        {
            StackVisibility(StackCowboys, StackPatriots, StackPackers, StackSteelers, Stack49ers);
            ApplyTeamButtonColors();
            BotaoHome.BackgroundColor = (Color)Resources["Cowboys"];
            BotaoFora.TextColor = (Color)Resources["Cowboys"];
            BotaoAlternativa.BackgroundColor = (Color)Resources["Cowboys"];
            BotaoVoltar.IsVisible = false;
            // Writing 0 makes the next style click take the first-choice path again: it tries the
            // interstitial, stores that click's style and sets the back button's visibility.
            Settings.SetMenuTheme(0);

        }
    }
}
