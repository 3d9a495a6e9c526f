// Stand-in for the screenshot plugin (not served here): the platform that runs the app sets
// Current to its own IScreenshot, as the plugin's platform build brings one.
using System.Threading.Tasks;
using Plugin.Screenshot.Abstractions;

namespace Plugin.Screenshot
{
    public static class CrossScreenshot
    {
        public static IScreenshot Current { get; set; }
    }
}

namespace Plugin.Screenshot.Abstractions
{
    public interface IScreenshot
    {
        /// <summary>
        /// Captures the screen, saves it into the pictures and returns the saved file's path.
        /// </summary>
        Task<string> CaptureAndSaveAsync();
    }
}
