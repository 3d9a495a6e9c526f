using System.Threading.Tasks;

namespace NFL_Jersey_Maker.Services
{
    /// <summary>
    /// The phone's image services, implemented by the platform and found through DependencyService.
    /// </summary>
    public interface IImageService
    {
        Task<byte[]> CaptureScreenshotAsync();

        Task SaveImageToGallery(byte[] imageBytes, string fileName);

        /// <summary>
        /// Rescans the gallery so that a saved image shows there.
        /// </summary>
        Task AtualizaGaleria();

        Task ShareImage(string filePath, string mimeType);
    }
}
