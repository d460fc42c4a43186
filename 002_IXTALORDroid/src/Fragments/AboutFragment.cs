/*
 * Shows the About screen. Each time the fragment resumes, it sets the title, reports the screen
 * name and reloads about.html into the WebView that BaseWebViewFragment sets up.
 */
using System;
using System.IO;
using Android.OS;
using Android.Views;

namespace IXTALOR.Droid.Fragments
{
    public class AboutFragment : BaseWebViewFragment
    {
        public static AboutFragment NewInstance()
        {
            AboutFragment fragment = new AboutFragment { Arguments = new Bundle() };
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

        private void LoadData()
        {
            // The file is read from the app's personal folder on every resume and must exist
            // there. Passing _baseUrl lets relative paths in the page resolve against that same
            // folder.
            var htmlContent = System.IO.File.ReadAllText(Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal), "about.html"));
            _webView.LoadDataWithBaseURL(_baseUrl, htmlContent, "text/html", "UTF-8", null);
        }
        public override void OnResume()
        {
            base.OnResume();

            SetCurrentScreen("About");
            Activity.Title = "About";

            // By now _webView exists, because OnCreateView runs before OnResume.
            LoadData();
        }
    }
}
