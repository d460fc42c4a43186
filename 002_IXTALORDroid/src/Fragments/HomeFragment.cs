/*
 * Shows the home page in the shared WebView. Each resume hides the nav tab and starts LoadData on
 * a background task. While _mainActivity.SponsorLoaded is false, sponsor.html is shown for two
 * seconds before homepage.html. Later loads go straight to the homepage, and an update check runs
 * afterwards. Page content reaches the WebView through RunOnUiThread.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using Android.OS;
using Android.Views;
using AndroidX.Fragment.App;
using IXTALOR.Core.Services;
using IXTALOR.Droid.Services;
using Xamarin.Essentials;

namespace IXTALOR.Droid.Fragments
{
    public class HomeFragment : BaseWebViewFragment
    {
        public static HomeFragment NewInstance()
        {
            HomeFragment fragment = new HomeFragment { Arguments = new Bundle() };
            return fragment;
        }
        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return base.OnCreateView(inflater, container, savedInstanceState);
        }

        private async void LoadData()
        {

            if (!_mainActivity.SponsorLoaded)
            {
                // Set before the two-second wait, so a resume during the wait goes straight to the
                // homepage instead of showing the sponsor page again.
                _mainActivity.SponsorLoaded = true;

                var htmlContent = System.IO.File.ReadAllText(Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal), "sponsor.html"));
                _mainActivity.RunOnUiThread(() =>
                {
                    _webView.LoadDataWithBaseURL(_baseUrl, htmlContent, "text/html", "UTF-8", null);
                });

                // The delay is in milliseconds: the sponsor page stays up for 2000 ms before the
                // homepage replaces it.
                await Task.Delay(2000);

                htmlContent = System.IO.File.ReadAllText(Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal), "homepage.html"));
                _mainActivity.RunOnUiThread(() =>
                {
                    _webView.LoadDataWithBaseURL(_baseUrl, htmlContent, "text/html", "UTF-8", null);
                });
            }
            else
            {
                _mainActivity.SponsorLoaded = true;

                var htmlContent = System.IO.File.ReadAllText(Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal), "homepage.html"));
                _mainActivity.RunOnUiThread(() =>
                {
                    _webView.LoadDataWithBaseURL(_baseUrl, htmlContent, "text/html", "UTF-8", null);
                });
            }

            // The update check starts only after a page has been queued, whichever branch ran.
            UpdateService updateService = new UpdateService(_mainActivity);
            await updateService.CheckUpdates();
        }

        public override void OnResume()
        {
            base.OnResume();
            _mainActivity.HideNavTab();

            // LoadData reads files and waits, so it is started on a thread-pool task. For that
            // reason its WebView calls go through RunOnUiThread.
            Task task = new Task(() =>
            {
                LoadData();
            });
            task.Start();

            SetCurrentScreen("Home");
        }
        public override void OnPause()
        {
            base.OnPause();
        }
    }
}
