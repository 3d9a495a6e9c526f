using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Device;
using NFL_Jersey_Maker.Services;
using Xamarin.Forms;
using Xunit;

namespace NFL_Jersey_Maker.Tests
{
    public class JerseyTests
    {
        /// <summary>
        /// A new Guid for each instance means the Pictures and Shared folders start empty in every
        /// test.
        /// </summary>
        readonly string deviceDir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
        readonly StringWriter output = new StringWriter();
        readonly Phone phone;

        public JerseyTests()
        {
            // Both settings are set before the Phone is built. The version stub reads its setting
            // on every access, so a test can still change it later.
            Environment.SetEnvironmentVariable("DEVICE_DIR", deviceDir);
            Environment.SetEnvironmentVariable("DEVICE_VERSION", "9");
            phone = new Phone(output);
            phone.Tap("Dallas Cowboys");
            phone.Tap("Blue");
            phone.Type(1, "SMITH");
            phone.Type(2, "88");
        }

        /// <summary>
        /// Trim removes the indentation that Screen adds for nesting depth.
        /// </summary>
        string[] Screen() => phone.Screen().Select(line => line.Trim()).ToArray();

        /// <summary>
        /// This gives an empty array when nothing ever created Pictures, so Assert.Empty works on a
        /// test that saved nothing.
        /// </summary>
        string[] Pictures() => Directory.Exists(Path.Combine(deviceDir, "Pictures")) ? Directory.GetFiles(Path.Combine(deviceDir, "Pictures")) : new string[0];

        /// <summary>
        /// The capture must hold the typed name and number but not the Save button, which shows
        /// that Save is hidden before the screen is captured.
        /// </summary>
        static void AssertCapturedSmith88(string file)
        {
            var lines = File.ReadAllLines(file).Select(line => line.Trim()).ToArray();
            Assert.Contains("SMITH #FFFFFFFF", lines);
            Assert.Contains("88 #FFFFFFFF", lines);
            Assert.DoesNotContain("[Save] #FF000000", lines);
        }

        [Fact]
        public void SaveBelowVersion10GoesThroughTheImageService()
        {
            phone.Tap("Save");

            string picture = Assert.Single(Pictures());
            // The name is nfl_wpp, then eight date digits, an underscore, six time digits and
            // .jpg.
            Assert.Matches(@"^nfl_wpp\d{8}_\d{6}\.jpg$", Path.GetFileName(picture));
            AssertCapturedSmith88(picture);
            Assert.Contains("ALERT NFL Jersey Maker: Wallpaper saved to your gallery. [OK]", output.ToString());
            // After a save, Share and Back are shown and Save is gone.
            Assert.Contains("[Share] #FF000000", Screen());
            Assert.Contains("[Back] #FFFFFFFF", Screen());
            Assert.DoesNotContain("[Save] #FF000000", Screen());
        }

        [Fact]
        public void SaveFromVersion10GoesThroughTheScreenshotPlugin()
        {
            Environment.SetEnvironmentVariable("DEVICE_VERSION", "13");
            phone.Tap("Save");

            string picture = Assert.Single(Pictures());
            // The plugin path names its file screenshot_ followed by a time stamp, so the nfl_wpp
            // prefix marks the other path.
            Assert.DoesNotContain("nfl_wpp", picture);
            AssertCapturedSmith88(picture);
        }

        [Fact]
        public void ShareHandsOnTheCaptureDeletesItAndResetsThePage()
        {
            phone.Tap("Save");
            phone.Tap("Share");

            // The stub's ShareImage copies the file into Shared, so the shared copy can still be
            // checked after the original is deleted.
            Assert.Contains("SHARE temp_image.jpg image/jpeg", output.ToString());
            AssertCapturedSmith88(Path.Combine(deviceDir, "Shared", "temp_image.jpg"));
            // The temporary file in the app's local data folder must be gone once the share has
            // finished.
            Assert.False(File.Exists(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "temp_image.jpg")));
            // After sharing, the entries go back to their placeholder texts and Save returns.
            Assert.Equal(new[]
            {
                "== Jersey #FF002244",
                "(image jordam.png)",
                "<PUT YOUR NAME HERE> #FFFFFFFF",
                "<00> #FFFFFFFF",
                "(ad ca-app-pub-0000000000000000/0000000000)",
                "[Save] #FF000000",
                "[Back] #FFFFFFFF"
            }, Screen());
        }

        class Refused : IPermissionService
        {
            public Task<bool> RequestStoragePermissions() => Task.FromResult(false);
        }

        [Fact]
        public void RefusedPermissionSavesNothing()
        {
            // This is registered after the Phone, so it replaces the phone's permission service
            // for this test only; the next test's Phone registers its own again.
            DependencyService.Register<IPermissionService, Refused>();
            phone.Tap("Save");

            Assert.Empty(Pictures());
            // With refused permission there is neither a success alert nor an error alert.
            Assert.DoesNotContain("ALERT", output.ToString());
        }

        class FailingCapture : IImageService
        {
            /// <summary>
            /// The throw happens as soon as the method is called, before any Task is returned.
            /// </summary>
            public Task<byte[]> CaptureScreenshotAsync() => throw new IOException("no screen");
            public Task SaveImageToGallery(byte[] imageBytes, string fileName) => Task.CompletedTask;
            public Task AtualizaGaleria() => Task.CompletedTask;
            public Task ShareImage(string filePath, string mimeType) => Task.CompletedTask;
        }

        [Fact]
        public void FailingCaptureShowsOopsAndReopensTheTeamsMenu()
        {
            DependencyService.RegisterSingleton<IImageService>(new FailingCapture());
            phone.Tap("Save");

            // The failure produces the error alert and then replaces the page with a Menu on the
            // Cowboys section.
            Assert.Contains("ALERT Error: Oops. something failed, try again later [OK]", output.ToString());
            Assert.IsType<Menu>(phone.App.MainPage);
            Assert.Contains("Dallas Cowboys #FF002244", Screen());
        }
    }
}
