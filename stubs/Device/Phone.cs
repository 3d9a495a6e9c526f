// Stand-in for the phone: starts the app as the Android head's MainActivity does, shows each page
// that becomes MainPage as a text screen, answers its alerts, and takes taps and typing.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using MarcTron.Plugin.Controls;
using NFL_Jersey_Maker;
using NFL_Jersey_Maker.Services;
using Plugin.Screenshot;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace Device
{
    public class Phone
    {
        static Phone current;

        static Phone()
        {
            MessagingCenter.Subscribe<Page, AlertArguments>(typeof(Phone), Page.AlertSignalName, (page, alert) => current.Answer(alert));
        }

        internal TextWriter Output { get; }

        public App App { get; }

        public Phone(TextWriter output)
        {
            Output = output;
            current = this;
            Xamarin.Forms.Device.PlatformServices = new PlatformServices();
            DependencyService.Register<ISystemResourcesProvider, PlatformServices>();
            // The phone's services, as the Android head registers its own.
            var imageService = new ImageService(this);
            DependencyService.RegisterSingleton<IImageService>(imageService);
            DependencyService.Register<IPermissionService, PermissionService>();
            CrossScreenshot.Current = imageService;
            // The app's local data folder, which a phone always has: Share writes there.
            Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create);

            App = new App();
            Open(App.MainPage);
            App.PropertyChanged += (sender, e) =>
            {
                if (e.PropertyName == nameof(Application.MainPage))
                    Open(App.MainPage);
            };
        }

        static void Open(Page page)
        {
            page.IsPlatformEnabled = true;
            ((IPageController)page).SendAppearing();
        }

        void Answer(AlertArguments alert)
        {
            Output.WriteLine($"ALERT {alert.Title}: {alert.Message} [{alert.Accept ?? alert.Cancel}]");
            alert.SetResult(alert.Accept != null);
        }

        /// <summary>
        /// The text screen of the page shown now: its header, then each visible view in layout order.
        /// </summary>
        public List<string> Screen()
        {
            var page = App.MainPage;
            var lines = new List<string> { $"== {page.GetType().Name} {page.BackgroundColor.ToHex()}" };
            lines.AddRange(VisibleViews(page, 0).Select(shown => shown.Line));
            return lines;
        }

        /// <summary>
        /// A screenshot on this phone is the text screen, one line a line.
        /// </summary>
        internal byte[] Screenshot()
        {
            return Encoding.UTF8.GetBytes(string.Join("\n", Screen()) + "\n");
        }

        public void Show()
        {
            foreach (var line in Screen())
                Output.WriteLine(line);
        }

        public void Tap(string text)
        {
            var button = VisibleViews(App.MainPage, 0).Select(shown => shown.View).OfType<Button>().FirstOrDefault(b => b.Text == text);
            if (button == null)
                Output.WriteLine($"no visible button {text}");
            else
                ((IButtonController)button).SendClicked();
        }

        public void Type(int n, string text)
        {
            var entry = VisibleViews(App.MainPage, 0).Select(shown => shown.View).OfType<Entry>().ElementAtOrDefault(n - 1);
            if (entry == null)
                Output.WriteLine($"no entry {n}");
            else
                entry.Text = text;
        }

        static IEnumerable<(View View, string Line)> VisibleViews(Element element, int depth)
        {
            if (element is VisualElement visual && !visual.IsVisible)
                yield break;
            string line = element switch
            {
                Button button => $"[{button.Text}]" + TextColor(button.TextColor),
                Entry entry => $"<{entry.Text}>" + TextColor(entry.TextColor),
                Label label => label.Text + TextColor(label.TextColor),
                Image image => $"(image {(image.Source as FileImageSource)?.File})",
                MTAdView ad => $"(ad {ad.AdsId})",
                _ => null
            };
            if (line != null)
                yield return ((View)element, new string(' ', 2 * depth) + line);
            foreach (var child in ((IElementController)element).LogicalChildren)
                foreach (var shown in VisibleViews(child, depth + 1))
                    yield return shown;
        }

        static string TextColor(Color color) => color == Color.Default ? "" : " " + color.ToHex();
    }
}
