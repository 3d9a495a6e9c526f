using System.Threading.Tasks;
using Android.OS;
using NFL_Jersey_Maker.Droid;
using NFL_Jersey_Maker.Services;
using Xamarin.Essentials;

[assembly: Xamarin.Forms.Dependency(typeof(PermissionService))]
namespace NFL_Jersey_Maker.Droid
{
    public class PermissionService : IPermissionService
    {
        public async Task<bool> RequestStoragePermissions()
        {
            PermissionStatus status = await Permissions.RequestAsync<Permissions.StorageWrite>();
            // From Android 13 the system no longer grants this permission, and MediaStore saves
            // the app's own images without it.
            return status == PermissionStatus.Granted || Build.VERSION.SdkInt >= BuildVersionCodes.Tiramisu;
        }
    }
}
