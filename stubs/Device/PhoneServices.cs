// Stand-in for the phone's side of the app's services, as the Android head brings them: storage is
// granted as a user tapping Allow would, the gallery and the share sheet are folders under the
// setting DEVICE_DIR (default "device"), and a screenshot is the text screen of the page shown.
using System;
using System.IO;
using System.Threading.Tasks;
using NFL_Jersey_Maker.Services;
using Plugin.Screenshot.Abstractions;

namespace Device
{
    class PermissionService : IPermissionService
    {
        public Task<bool> RequestStoragePermissions() => Task.FromResult(true);
    }

    class ImageService : IImageService, IScreenshot
    {
        readonly Phone phone;

        public ImageService(Phone phone)
        {
            this.phone = phone;
        }

        static string Folder(string name)
        {
            return Directory.CreateDirectory(Path.Combine(Environment.GetEnvironmentVariable("DEVICE_DIR") ?? "device", name)).FullName;
        }

        public Task<byte[]> CaptureScreenshotAsync() => Task.FromResult(phone.Screenshot());

        public Task SaveImageToGallery(byte[] imageBytes, string fileName)
        {
            File.WriteAllBytes(Path.Combine(Folder("Pictures"), fileName), imageBytes);
            return Task.CompletedTask;
        }

        public Task AtualizaGaleria()
        {
            phone.Output.WriteLine($"GALLERY {Directory.GetFiles(Folder("Pictures")).Length}");
            return Task.CompletedTask;
        }

        public Task ShareImage(string filePath, string mimeType)
        {
            string name = Path.GetFileName(filePath);
            File.Copy(filePath, Path.Combine(Folder("Shared"), name), true);
            phone.Output.WriteLine($"SHARE {name} {mimeType}");
            return Task.CompletedTask;
        }

        /// <summary>
        /// The screenshot plugin on this phone: the same screenshot, saved under a new time-stamped name.
        /// </summary>
        public async Task<string> CaptureAndSaveAsync()
        {
            string name = $"screenshot_{DateTime.Now:yyyyMMdd_HHmmssfff}.jpg";
            await SaveImageToGallery(phone.Screenshot(), name);
            return Path.Combine(Folder("Pictures"), name);
        }
    }
}
