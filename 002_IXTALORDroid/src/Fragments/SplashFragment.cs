/*
 * Shows a splash page from splash.html in the app's documents folder inside the base web view,
 * hiding the navigation tab while it is on screen. OnResume hides the tab and reloads the page
 * each time, and OnPause shows the tab again, so the two calls stay paired across each visible
 * period.
 */
using System;
using System.IO;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using AndroidHUD;
using Environment = System.Environment;

namespace IXTALOR.Droid.Fragments
{
    public class SplashFragment : BaseWebViewFragment
    {
        public static SplashFragment NewInstance()
        {
            var frag = new SplashFragment { Arguments = new Bundle() };
            return frag;
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return base.OnCreateView(inflater, container, savedInstanceState);
        }

        private void LoadData()
        {
            var filename = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments),
                "splash.html");
            // The file is loaded as it is, with no placeholder substitution, and relative
            // resources resolve against _baseUrl.
            var templateContent = File.ReadAllText(filename);
            _webView.LoadDataWithBaseURL(_baseUrl, templateContent, "text/html", "UTF-8", null);
        }

        public override void OnResume()
        {
            base.OnResume();
            // Hidden before the page loads, then restored in OnPause when the fragment leaves the
            // screen.
            _mainActivity.HideNavTab();
            LoadData();
        }

        public override void OnPause()
        {
            base.OnPause();
            _mainActivity.ShowNavTab();
        }
    }
}
