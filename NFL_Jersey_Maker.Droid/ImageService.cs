/*
 * Implements both the app's image service and the screenshot plugin's interface on Android. The
 * assembly attribute lets DependencyService find this class, and MainActivity also sets an
 * instance as CrossScreenshot.Current. Capture draws the current activity's root view into a
 * bitmap and returns it as JPEG bytes. Saving decodes bytes back into a bitmap and inserts it
 * through MediaStore. CaptureAndSaveAsync runs these two steps in sequence.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using Android.Graphics;
using Android.Media;
using Android.Provider;
using NFL_Jersey_Maker.Droid;
using NFL_Jersey_Maker.Services;
using Plugin.Screenshot.Abstractions;
using Xamarin.Essentials;

[assembly: Xamarin.Forms.Dependency(typeof(ImageService))]
namespace NFL_Jersey_Maker.Droid
{
    public class ImageService : IImageService, IScreenshot
    {
        public Task<byte[]> CaptureScreenshotAsync()
        {
            // The current activity's window, drawn into a bitmap and written as a JPEG.
            var view = Platform.CurrentActivity.Window.DecorView.RootView;
            // The bitmap is exactly the root view's size; a view with zero width or height makes
            // CreateBitmap throw.
            using (var bitmap = Bitmap.CreateBitmap(view.Width, view.Height, Bitmap.Config.Argb8888))
            using (var stream = new MemoryStream())
            {
                view.Draw(new Canvas(bitmap));
                // Quality 100 is the highest JPEG setting, and JPEG keeps no alpha channel.
                bitmap.Compress(Bitmap.CompressFormat.Jpeg, 100, stream);
                return Task.FromResult(stream.ToArray());
            }
        }

        public Task SaveImageToGallery(byte[] imageBytes, string fileName)
        {
            // The name is used as the MediaStore title and description, not as a file name, and
            // the returned URL is dropped.
            SalvaNaGaleria(imageBytes, fileName);
            return Task.CompletedTask;
        }

        /// <summary>
        /// MediaStore stores the image among the phone's pictures under any title and returns its URL.
        /// </summary>
        static string SalvaNaGaleria(byte[] imageBytes, string titulo)
        {
            using (var bitmap = BitmapFactory.DecodeByteArray(imageBytes, 0, imageBytes.Length))
            {
                // InsertImage returns null when the insert fails, and that null is passed back to
                // the caller.
                return MediaStore.Images.Media.InsertImage(Android.App.Application.Context.ContentResolver, bitmap, titulo, titulo);
            }
        }

        public Task AtualizaGaleria()
        {
            string pictures = Android.OS.Environment.GetExternalStoragePublicDirectory(Android.OS.Environment.DirectoryPictures).AbsolutePath;
            // This scans the whole Pictures folder with no MIME types and no callback, so the
            // returned Task completes before the scan ends.
            MediaScannerConnection.ScanFile(Android.App.Application.Context, new[] { pictures }, null, null);
            return Task.CompletedTask;
        }

        public Task ShareImage(string filePath, string mimeType)
        {
            // Share copies the file into a shareable place before the chooser opens.
            return Share.RequestAsync(new ShareFileRequest
            {
                Title = "NFL Jersey Maker",
                File = new ShareFile(filePath, mimeType)
            });
        }

        public async Task<string> CaptureAndSaveAsync()
        {
            byte[] imageBytes = await CaptureScreenshotAsync();
            // The title carries the time to the second, in the form screenshot_yyyyMMdd_HHmmss.
            return SalvaNaGaleria(imageBytes, "screenshot_" + DateTime.Now.ToString("yyyyMMdd_HHmmss"));
        }
    }
}
