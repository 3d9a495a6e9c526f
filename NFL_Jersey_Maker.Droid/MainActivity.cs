/*
 * Android's launch activity: it initializes Xamarin.Essentials and Xamarin.Forms, gives the
 * screenshot plugin this head's ImageService, and loads App. It also passes permission results on
 * to Essentials.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Plugin.Screenshot;

namespace NFL_Jersey_Maker.Droid
{
    /// <summary>
    /// Because screen size and orientation changes are listed here, rotating the device does not
    /// recreate the activity.
    /// </summary>
    [Activity(Label = "NFL Jersey Maker", Icon = "@drawable/icone", Theme = "@style/Theme.AppCompat.Light.NoActionBar", MainLauncher = true, ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation)]
    public class MainActivity : global::Xamarin.Forms.Platform.Android.FormsAppCompatActivity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // Both Init calls must run before LoadApplication, because App builds its pages in its
            // constructor.
            Xamarin.Essentials.Platform.Init(this, savedInstanceState);
            global::Xamarin.Forms.Forms.Init(this, savedInstanceState);
            // Save from Android 10 up goes through the screenshot plugin, which this head serves.
            CrossScreenshot.Current = new ImageService();
            LoadApplication(new App());
        }

        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Permission[] grantResults)
        {
            // Without this forwarding, the Task from Permissions.RequestAsync never completes.
            Xamarin.Essentials.Platform.OnRequestPermissionsResult(requestCode, permissions, grantResults);
            base.OnRequestPermissionsResult(requestCode, permissions, grantResults);
        }
    }
}
