using System.Threading.Tasks;

namespace NFL_Jersey_Maker.Services
{
    /// <summary>
    /// Asks the platform for storage access; true when it is granted.
    /// </summary>
    public interface IPermissionService
    {
        Task<bool> RequestStoragePermissions();
    }
}
