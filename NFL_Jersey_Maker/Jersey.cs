/*
 * Builds a page that shows one of five team jersey layouts, lets the user type a name and number
 * on it, and saves or shares a screenshot of it. The constructor stores the team number in
 * timeEscolhido and calls MontaTela once to set the colors and show that team's stack. Every later
 * method switches on that same field to reach the matching set of numbered controls. Before each
 * capture, PreparaPrint swaps the entries for labels holding their text and hides the ad and
 * buttons, so the image holds only the jersey. ResetaTela undoes this after sharing, and an
 * interstitial ad is loaded when the page is built and shown after saves, shares and resets.
 */
using System;
using System.Globalization;
using System.IO;
using MarcTron.Plugin;
using NFL_Jersey_Maker.Services;
using Plugin.Screenshot;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NFL_Jersey_Maker
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Jersey : ContentPage
    {
        /// <summary>
        /// Team number, fixed at construction and read by every switch in the page. It picks which
        /// set of controls is touched: no suffix for 1, then suffixes 1 to 4 for teams 2 to 5. It
        /// is also passed to Menu whenever the page is left.
        /// </summary>
        int timeEscolhido;

        /// <summary>
        /// time must be 1 to 5 and cor 1 to 3. Any other time leaves every team stack hidden and
        /// the colors unset, and any other cor still shows the stack but keeps the default colors.
        /// </summary>
        public Jersey(int time, int cor)
        {
            InitializeComponent();
            timeEscolhido = time;
            MontaTela(cor);
        }

        /// <summary>
        /// Sets the page background and the text color of the chosen team's two entries and two
        /// labels from cor, then shows that team's stack. For example, time 3 with cor 2 sets a
        /// #fff background and gives Entry_name2, Label_name2, Label_nro2 and Entry_nro2 the same
        /// text color. A time outside 1 to 5 matches no case, so only the ad load below runs.
        /// </summary>
        void MontaTela(int cor)
        {
            switch (timeEscolhido)
            {
                case 1:

                    switch (cor)
                    {
                        case 1:
                            this.BackgroundColor = Color.FromHex("#002244");
                            Entry_name.TextColor = Color.FromHex("#fff");
                            Label_name.TextColor = Color.FromHex("#fff");
                            Label_nro.TextColor = Color.FromHex("#fff");
                            Entry_nro.TextColor = Color.FromHex("#fff");
                            break;
                        case 2:
                            this.BackgroundColor = Color.FromHex("#fff");
                            Entry_name.TextColor = Color.FromHex("#002244");
                            Label_name.TextColor = Color.FromHex("#002244");
                            Label_nro.TextColor = Color.FromHex("#002244");
                            Entry_nro.TextColor = Color.FromHex("#002244");
                            break;
                        case 3:
                            this.BackgroundColor = Color.FromHex("#000");
                            Entry_name.TextColor = Color.FromHex("#B0B7BC");
                            Label_name.TextColor = Color.FromHex("#B0B7BC");
                            Label_nro.TextColor = Color.FromHex("#B0B7BC");
                            Entry_nro.TextColor = Color.FromHex("#B0B7BC");
                            break;
                    }
                    // The stack is shown after the colors are applied, whatever cor was. Only this
                    // team's stack becomes visible, and the other four stay hidden as
                    // InitializeComponent creates them.
                    StackCowboys.IsVisible = true;


                    break;
                case 2:
                    switch (cor)
                    {
                        case 1:
                            this.BackgroundColor = Color.FromHex("#002244");
                            Entry_name1.TextColor = Color.FromHex("#fff");
                            Label_name1.TextColor = Color.FromHex("#fff");
                            Label_nro1.TextColor = Color.FromHex("#fff");
                            Entry_nro1.TextColor = Color.FromHex("#fff");
                            break;
                        case 2:
                            this.BackgroundColor = Color.FromHex("#fff");
                            Entry_name1.TextColor = Color.FromHex("#002244");
                            Label_name1.TextColor = Color.FromHex("#002244");
                            Label_nro1.TextColor = Color.FromHex("#002244");
                            Entry_nro1.TextColor = Color.FromHex("#002244");
                            break;
                        case 3:
                            this.BackgroundColor = Color.FromHex("#C60C30");
                            Entry_name1.TextColor = Color.FromHex("#fff");
                            Label_name1.TextColor = Color.FromHex("#fff");
                            Label_nro1.TextColor = Color.FromHex("#fff");
                            Entry_nro1.TextColor = Color.FromHex("#fff");
                            break;
                    }
                    StackPatriots.IsVisible = true;
                    break;
                case 3:
                    switch (cor)
                    {
                        case 1:
                            this.BackgroundColor = Color.FromHex("#203731");
                            Entry_name2.TextColor = Color.FromHex("#fff");
                            Label_name2.TextColor = Color.FromHex("#fff");
                            Label_nro2.TextColor = Color.FromHex("#fff");
                            Entry_nro2.TextColor = Color.FromHex("#fff");
                            break;
                        case 2:
                            this.BackgroundColor = Color.FromHex("#fff");
                            Entry_name2.TextColor = Color.FromHex("#203731");
                            Label_name2.TextColor = Color.FromHex("#203731");
                            Label_nro2.TextColor = Color.FromHex("#203731");
                            Entry_nro2.TextColor = Color.FromHex("#203731");
                            break;
                        case 3:
                            this.BackgroundColor = Color.FromHex("#0A294F");
                            Entry_name2.TextColor = Color.FromHex("#FFB612");
                            Label_name2.TextColor = Color.FromHex("#FFB612");
                            Label_nro2.TextColor = Color.FromHex("#FFB612");
                            Entry_nro2.TextColor = Color.FromHex("#FFB612");
                            break;
                    }
                    StackPackers.IsVisible = true;
                    break;
                case 4:
                    switch (cor)
                    {
                        case 1:
                            this.BackgroundColor = Color.FromHex("#000");
                            Entry_name3.TextColor = Color.FromHex("#fff");
                            Label_name3.TextColor = Color.FromHex("#fff");
                            Label_nro3.TextColor = Color.FromHex("#fff");
                            Entry_nro3.TextColor = Color.FromHex("#fff");
                            break;
                        case 2:
                            this.BackgroundColor = Color.FromHex("#fff");
                            Entry_name3.TextColor = Color.FromHex("#000");
                            Label_name3.TextColor = Color.FromHex("#000");
                            Label_nro3.TextColor = Color.FromHex("#000");
                            Entry_nro3.TextColor = Color.FromHex("#000");
                            break;
                        case 3:
                            this.BackgroundColor = Color.FromHex("#000");
                            Entry_name3.TextColor = Color.FromHex("#FFB612");
                            Label_name3.TextColor = Color.FromHex("#FFB612");
                            Label_nro3.TextColor = Color.FromHex("#FFB612");
                            Entry_nro3.TextColor = Color.FromHex("#FFB612");
                            break;
                    }
                    StackSteelers.IsVisible = true;
                    break;
                case 5:
                    switch (cor)
                    {
                        case 1:
                            this.BackgroundColor = Color.FromHex("#AA0000");
                            Entry_name4.TextColor = Color.FromHex("#fff");
                            Label_name4.TextColor = Color.FromHex("#fff");
                            Label_nro4.TextColor = Color.FromHex("#fff");
                            Entry_nro4.TextColor = Color.FromHex("#fff");
                            break;
                        case 2:
                            this.BackgroundColor = Color.FromHex("#fff");
                            Entry_name4.TextColor = Color.FromHex("#AA0000");
                            Label_name4.TextColor = Color.FromHex("#AA0000");
                            Label_nro4.TextColor = Color.FromHex("#AA0000");
                            Entry_nro4.TextColor = Color.FromHex("#AA0000");
                            break;
                        case 3:
                            this.BackgroundColor = Color.FromHex("#000");
                            Entry_name4.TextColor = Color.FromHex("#AA0000");
                            Label_name4.TextColor = Color.FromHex("#AA0000");
                            Label_nro4.TextColor = Color.FromHex("#AA0000");
                            Entry_nro4.TextColor = Color.FromHex("#AA0000");
                            break;
                    }
                    Stack49ers.IsVisible = true;
                    break;
            }
            // Runs for any time value after the switch, so an interstitial is already loaded
            // before a save, a share or ResetaTela calls ShowInterstitial.
            CrossMTAdmob.Current.LoadInterstitial("ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX");
        }
        /// <summary>
        /// Readies the page for a screenshot by hiding the team's entries and showing its labels
        /// with the entered text, so the capture shows plain text instead of input boxes. It must
        /// run before each capture. With a time outside 1 to 5, only the ad and the buttons are
        /// hidden.
        /// </summary>
        void PreparaPrint()
        {
            switch (timeEscolhido)
            {
                case 1:
                    Entry_nro.IsVisible = false;
                    Entry_name.IsVisible = false;
                    Label_name.IsVisible = true;
                    Label_nro.IsVisible = true;
                    // Text is copied at print time, so the labels show whatever the entries hold
                    // at this moment.
                    Label_name.Text = Entry_name.Text;
                    Label_nro.Text = Entry_nro.Text;
                    break;
                case 2:
                    Entry_nro1.IsVisible = false;
                    Entry_name1.IsVisible = false;
                    Label_name1.IsVisible = true;
                    Label_nro1.IsVisible = true;
                    Label_name1.Text = Entry_name1.Text;
                    Label_nro1.Text = Entry_nro1.Text;
                    break;
                case 3:
                    Entry_nro2.IsVisible = false;
                    Entry_name2.IsVisible = false;
                    Label_name2.IsVisible = true;
                    Label_nro2.IsVisible = true;
                    Label_name2.Text = Entry_name2.Text;
                    Label_nro2.Text = Entry_nro2.Text;
                    break;
                case 4:
                    Entry_nro3.IsVisible = false;
                    Entry_name3.IsVisible = false;
                    Label_name3.IsVisible = true;
                    Label_nro3.IsVisible = true;
                    Label_name3.Text = Entry_name3.Text;
                    Label_nro3.Text = Entry_nro3.Text;
                    break;
                case 5:
                    Entry_nro4.IsVisible = false;
                    Entry_name4.IsVisible = false;
                    Label_name4.IsVisible = true;
                    Label_nro4.IsVisible = true;
                    Label_name4.Text = Entry_name4.Text;
                    Label_nro4.Text = Entry_nro4.Text;
                    break;
            }
            // Keeps the ad view and all three buttons out of the captured image. The handlers and
            // ResetaTela show them again once the capture is done.
            admob.IsVisible = false;
            Btn_Save.IsVisible = false;
            Btn_Share.IsVisible = false;
            Btn_Voltar.IsVisible = false;
        }
        /// <summary>
        /// Returns the page to editing by showing the entries again with their starting text and
        /// hiding the labels. It is called at the end of Btn_Share_Clicked.
        /// </summary>
        void ResetaTela()
        {
            switch (timeEscolhido)
            {
                case 1:
                    Entry_nro.IsVisible = true;
                    Entry_name.IsVisible = true;
                    Label_name.IsVisible = false;
                    Label_nro.IsVisible = false;
                    // Refilling the entries with the prompt text and "00" clears the typed name
                    // and number. The labels keep the old copies but stay hidden.
                    Entry_name.Text = "PUT YOUR NAME HERE";
                    Entry_nro.Text = "00";
                    break;
                case 2:
                    Entry_nro1.IsVisible = true;
                    Entry_name1.IsVisible = true;
                    Label_name1.IsVisible = false;
                    Label_nro1.IsVisible = false;
                    Entry_name1.Text = "PUT YOUR NAME HERE";
                    Entry_nro1.Text = "00";
                    break;
                case 3:
                    Entry_nro2.IsVisible = true;
                    Entry_name2.IsVisible = true;
                    Label_name2.IsVisible = false;
                    Label_nro2.IsVisible = false;
                    Entry_name2.Text = "PUT YOUR NAME HERE";
                    Entry_nro2.Text = "00";
                    break;
                case 4:
                    Entry_nro3.IsVisible = true;
                    Entry_name3.IsVisible = true;
                    Label_name3.IsVisible = false;
                    Label_nro3.IsVisible = false;
                    Entry_name3.Text = "PUT YOUR NAME HERE";
                    Entry_nro3.Text = "00";
                    break;
                case 5:
                    Entry_nro4.IsVisible = true;
                    Entry_name4.IsVisible = true;
                    Label_name4.IsVisible = false;
                    Label_nro4.IsVisible = false;
                    Entry_name4.Text = "PUT YOUR NAME HERE";
                    Entry_nro4.Text = "00";
                    break;
            }
            admob.IsVisible = true;
            Btn_Save.IsVisible = true;
            // Share is hidden again, so it becomes available only after the next save.
            Btn_Share.IsVisible = false;
            Btn_Voltar.IsVisible = true;
            // Shows the interstitial loaded in MontaTela each time the page is reset.
            CrossMTAdmob.Current.ShowInterstitial();
        }

        /// <summary>
        /// Captures the jersey and saves it to the gallery. PreparaPrint runs before the permission
        /// request is awaited, so the controls are already hidden when the capture happens. If
        /// permission is refused or no IImageService is registered, nothing is captured and no
        /// message is shown, but the code after the if still runs.
        /// </summary>
        async void Btn_Save_Clicked(object sender, EventArgs e)
        {
            PreparaPrint();
            IImageService imageService = DependencyService.Get<IImageService>();
            // The permission result and the service check together decide whether anything is
            // captured and saved.
            bool permission = await DependencyService.Get<IPermissionService>().RequestStoragePermissions();
            int verSDK = DeviceInfo.Version.Major;
            if (permission && imageService != null)
            {
                try
                {
                    // On an OS major version below 10, the image service captures the bytes and
                    // saves them under a time-stamped name. From 10 up, the screenshot plugin
                    // captures and saves in one call. For example, version 9 takes the first
                    // branch and version 11 takes the second.
                    if (verSDK < 10)
                    {
                        // The bytes come from the image service itself, not from the plugin used
                        // in the other branch.
                        byte[] imageBytes = await imageService.CaptureScreenshotAsync();
                        // The current UTC date and time in a fixed format, with no characters
                        // that a file name can't hold, so each save gets a name of its own.
                        string name = "nfl_wpp" + DateTime.UtcNow.ToString("yyyyMMdd_HHmmss", CultureInfo.InvariantCulture) + ".jpg";
                        await imageService.SaveImageToGallery(imageBytes, name);
                    }
                    else
                    {
                        await CrossScreenshot.Current.CaptureAndSaveAsync();
                    }

                    // Runs after either branch has finished saving.
                    await imageService.AtualizaGaleria();

                    await DisplayAlert("NFL Jersey Maker", "Wallpaper saved to your gallery.", "OK");
                    // Because DisplayAlert is awaited, the ad is shown only after the success
                    // alert is dismissed.
                    CrossMTAdmob.Current.ShowInterstitial();
                }
                catch
                {
                    // Any exception from capturing, saving or the gallery update ends up here.
                    // After the alert, the page is replaced by a new Menu built with the same team
                    // number.
                    await DisplayAlert("Error", "Oops. something failed, try again later", "OK");
                    Application.Current.MainPage = new Menu(timeEscolhido);
                }
            }
            // Reached whether the save succeeded, failed or was skipped. Share, back and the ad
            // return, while Btn_Save stays hidden from PreparaPrint until ResetaTela shows it
            // again.
            Btn_Share.IsVisible = true;
            Btn_Voltar.IsVisible = true;
            admob.IsVisible = true;
        }

        /// <summary>
        /// Captures the jersey, writes it to a file and hands the file to the image service for
        /// sharing. ResetaTela runs afterwards, whether sharing succeeded, failed or no service was
        /// found.
        /// </summary>
        async void Btn_Share_Clicked(object sender, EventArgs e)
        {
            PreparaPrint();
            IImageService imageService = DependencyService.Get<IImageService>();
            if (imageService != null)
            {
                try
                {
                    byte[] imageBytes = await imageService.CaptureScreenshotAsync();
                    // Uses a fixed file name in the app's local data folder, so each share
                    // overwrites the previous file.
                    string tempFilePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "temp_image.jpg");
                    File.WriteAllBytes(tempFilePath, imageBytes);
                    await imageService.ShareImage(tempFilePath, "image/jpeg");
                    CrossMTAdmob.Current.ShowInterstitial();
                    // The file is deleted only after the ShareImage task completes. An exception
                    // earlier in the try skips this line and leaves the file for the next share to
                    // overwrite.
                    File.Delete(tempFilePath);
                }
                catch
                {
                    await DisplayAlert("Error", "Oops. something failed, try again later", "OK");
                    Application.Current.MainPage = new Menu(timeEscolhido);
                }
            }
            // Runs even after the catch has replaced MainPage, so it resets this page's controls
            // in every case.
            ResetaTela();
        }

        /// <summary>
        /// Leaves the page without capturing anything, building a new Menu with the current team
        /// number.
        /// </summary>
        void BotaoVoltar_Clicked(object sender, EventArgs e)
        {
            Application.Current.MainPage = new Menu(timeEscolhido);
        }
    }
}
