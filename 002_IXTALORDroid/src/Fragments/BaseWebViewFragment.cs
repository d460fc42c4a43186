using System;
using Android.App;
using Android.Content.Res;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using IXTALOR.Core.Services;
using IXTALOR.Droid.Services;
using IXTALOR.Services;
using Xamarin.Essentials;

namespace IXTALOR.Droid.Fragments
{
    public class BaseWebViewFragment : BaseFragment
    {
        // --------------------------------------------
		//  Members
		// --------------------------------------------

        protected WebView _webView;
        protected LinearLayout _adHolderLayout;
        protected string _baseUrl;
        protected Type _type;

        // --------------------------------------------
		//  Fragment cycle
		// --------------------------------------------

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            _baseUrl = "file://" + System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal) + "/";
        }
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.fragment_web, container, false);

            _webView = view.FindViewById<WebView>(Resource.Id.webView);

            // We want to make sure we enable the Javascript
            _webView.Settings.JavaScriptEnabled = true;
            // JavaScript must stay enabled for the EvaluateJavascript calls in OnPageFinished to
            // have any effect.
            _webView.Settings.JavaScriptCanOpenWindowsAutomatically = true;

            // Pinch zoom stays available while the on-screen zoom buttons are hidden.
            _webView.Settings.BuiltInZoomControls = true;
            _webView.Settings.DisplayZoomControls = false;

            // Passing the runtime type lets OnPageFinished recognise a HomeFragment and run its
            // badge script. The Activity is later cast to MainActivity, so these fragments must be
            // hosted there.
            _webView.SetWebViewClient(new BaseWebViewClient(Activity, this.GetType()));
            _webView.SetWebChromeClient(new BaseWebChromeClient(Activity));

            _adHolderLayout = view.FindViewById<LinearLayout>(Resource.Id.adLayout);

            return view;
        }

        // --------------------------------------------
		//  Models
		// --------------------------------------------

        public class BaseWebChromeClient : WebChromeClient
        {
            private Android.Content.Context _context;
            public BaseWebChromeClient(Android.Content.Context context)
            {
                _context = context;
            }
        }

        /// <summary>
        /// Routes page events for one fragment. _type is the concrete fragment class given at
        /// construction. _context must be a MainActivity, because every navigation branch casts it.
        /// </summary>
        public class BaseWebViewClient : WebViewClient
        {
            private Android.Content.Context _context;
            protected Type _type;
            public BaseWebViewClient(Android.Content.Context context, Type type)
            {
                _type = type;
                _context = context;
            }

            /// <summary>
            /// Acts only for HomeFragment pages. Both badges are hidden first, and each is shown
            /// again only when its count is above zero. With 3 favourites and 0 notes, the
            /// favourite badge reads "3" and the note badge stays hidden. The scripts expect the
            /// page to define $ and the element ids used here.
            /// </summary>
            public override void OnPageFinished(WebView view, string url)
            {
                if (_type.Equals(typeof(HomeFragment)))
                {
                    view.EvaluateJavascript("$('#favourite-count').hide();", null);
                    view.EvaluateJavascript("$('#note-count').hide();", null);

                    int favouriteCount = AsyncHelper.RunSync<int>(() => SqliteService.Instance().FavouriteCountAsync());
                    int noteCount = AsyncHelper.RunSync<int>(() => SqliteService.Instance().NoteCountAsync());

                    if (favouriteCount > 0)
                    {
                        view.EvaluateJavascript("$('#favourite-count').text('" + favouriteCount.ToString() + "');", null);
                        view.EvaluateJavascript("$('#favourite-count').show();", null);
                    }

                    if (noteCount > 0)
                    {
                        view.EvaluateJavascript("$('#note-count').text('" + noteCount.ToString() + "');", null);
                        view.EvaluateJavascript("$('#note-count').show();", null);
                    }

                    // Shows the logout button when a stored user exists and the login button
                    // otherwise; neither button is hidden here.
                    var user = AsyncHelper.RunSync(() => SqliteService.Instance().GetUserAsync());
                    if (user != null)
                    {
                        view.EvaluateJavascript("$('#button-logout').show();", null);
                    }
                    else
                    {
                        view.EvaluateJavascript("$('#button-login').show();", null);
                    }
                }
                base.OnPageFinished(view, url);
            }

            public override bool ShouldOverrideUrlLoading(WebView view, String url)
            {
                // The app navigation
                if(url.StartsWith("ixtalor://tab=", StringComparison.InvariantCulture))
                {
                    var tabIndex = Convert.ToInt32(url.Substring(14));
                    var user = AsyncHelper.RunSync(() => SqliteService.Instance().GetUserAsync());
                    // Without a stored user, every tab, whatever its index, opens the login screen
                    // instead.
                    if (user == null)
                    {
                        ((MainActivity)_context).ReplaceFragment(LoginFragment.NewInstance());
                        return true;
                    }
                    // Indexes outside 1 to 6 match no case and change nothing, yet the URL still
                    // counts as handled.
                    switch (tabIndex)
                    {
                        case 1:
                            ((MainActivity)_context).ReplaceFragment(GuidelineGroupFragment.NewInstance());
                            break;
                        case 2:
                            ((MainActivity)_context).ReplaceFragment(SearchFragment.NewInstance());
                            break;
                        case 3:
                            ((MainActivity)_context).ReplaceFragment(NotesFragment.NewInstance());
                            break;
                        case 4:
                            ((MainActivity)_context).ReplaceFragment(FavouritesFragment.NewInstance());
                            break;
                        case 5:
                            ((MainActivity)_context).ReplaceFragment(AboutFragment.NewInstance());
                            break;
                        case 6:
                            ((MainActivity)_context).ReplaceFragment(SponsorFragment.NewInstance());
                            break;
                    }
                    return true;
                }
                // The category tab
                if (url.StartsWith("ixtalor://category=", StringComparison.InvariantCulture))
                {
                    var navigationName = url.Substring(19);
                    navigationName = System.Net.WebUtility.UrlDecode(navigationName);
                    ((MainActivity)_context).ReplaceFragment(GuidelineListFragment.NewInstance(navigationName));
                    return true;
                }
                // The author tab
                if (url.StartsWith("ixtalor://author=", StringComparison.InvariantCulture))
                {
                    var author = url.Substring(17);
                    author = System.Net.WebUtility.UrlDecode(author);
                    ((MainActivity)_context).ReplaceFragment(GuidelineListFragment.NewInstance(author, true));
                    return true;
                }
                if (url.StartsWith("ixtalor://account", StringComparison.InvariantCulture))
                {
                    ((MainActivity)_context).ReplaceFragment(LoginFragment.NewInstance());
                    return true;
                }
                if (url.StartsWith("ixtalor://logout", StringComparison.InvariantCulture))
                {
                    // Nothing is deleted until the user confirms. On yes, the local database is
                    // removed and the home fragment replaces the current one.
                    DialogService.ShowYesNoChoice(_context, "Logout", "Do you wish to logout?", () =>
                    {
                        AsyncHelper.RunSync(() => SqliteService.Instance().DeleteDatabaseAsync());
                        ((MainActivity)_context).ReplaceFragment(HomeFragment.NewInstance(),false);
                    });
                    return true;
                }

                // Launch the URL in the external browser
                if (url.StartsWith("http", StringComparison.InvariantCulture))
                {
                    // Matches both http and https. The link opens outside the app, and the task
                    // returned by OpenAsync is not awaited.
                    Browser.OpenAsync(url, Xamarin.Essentials.BrowserLaunchMode.External);
                    return true;
                }

                view.LoadUrl(url);
                return false;
            }
        }
    }
}
