/*
 * Shows a splash theme briefly at launch, then opens MainActivity about half a second after each
 * resume. NoHistory drops the splash from the back stack once it is left, so back from
 * MainActivity does not return here.
 */
using Android.App;
using Android.Content;
using AndroidX.AppCompat.App;
using Android.OS;
using System.Threading.Tasks;

namespace IXTALOR.Droid
{
    [Activity(Theme = "@style/AppTheme.Splash", MainLauncher = true, NoHistory = true)]
    public class SplashActivity : AppCompatActivity
    {
        static readonly string TAG = "X:" + typeof(SplashActivity).Name;

        public override void OnCreate(Bundle savedInstanceState, PersistableBundle persistentState)
        {
            base.OnCreate(savedInstanceState, persistentState);

            Android.Util.Log.Debug(TAG, "SplashActivity.OnCreate");
        }

        protected override void OnResume()
        {
            base.OnResume();

            // The delay runs on a background task, so the splash screen stays responsive while it
            // waits.
            Task startupWork = new Task(() =>
            {
                SimulateStartup();
            });
            startupWork.Start();
        }

        async void SimulateStartup()
        {
            Android.Util.Log.Debug(TAG, "Performing some startup work that takes a bit of time.");
            await Task.Delay(500);
            Android.Util.Log.Debug(TAG, "Startup work is finished - starting MainActivity.");
            // The application context is used to start the activity from this background thread.
            StartActivity(new Intent(Application.Context, typeof(MainActivity)));
        }
    }
}
