/*
 * Runs the single main screen: a toolbar with a navigation drawer, and a content area where each
 * screen is swapped in as a fragment. On creation it starts App Center and Firebase analytics,
 * copies bundled HTML assets to local storage once, and shows the home screen. Drawer choices and
 * deep-link view intents both end in ReplaceFragment, which also shows or hides the action bar.
 * Deep links arriving while the activity is already on top come through OnNewIntent because of
 * single-top launch mode. Fragments call back into SetCurrentScreen and CloseFragment through
 * BaseFragment.
 */
using Android.App;
using Android.Content.PM;
using AndroidX.AppCompat.App;
using Android.Views;
using Google.Android.Material.Navigation;
using AndroidX.Fragment.App;
using Android.Content;
using AndroidX.Core.View;
using System.IO;
using IXTALOR.Droid.Fragments;
using System;
using Android.Text;
using Android.Net;
using AndroidX.AppCompat.Widget;
using AndroidX.DrawerLayout.Widget;
using Firebase.Analytics;

namespace IXTALOR.Droid
{
    /// <summary>
    /// Orientation and screen-size changes are handled without recreating the activity, so a
    /// non-null savedInstanceState mostly comes from the process being restored.
    /// </summary>
    [Activity(Label = "@string/app_name", Theme = "@style/AppTheme.NoActionBar", ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize, LaunchMode=LaunchMode.SingleTop)]
    [IntentFilter(new[] { Intent.ActionView }, Categories = new[] { Intent.CategoryDefault, Intent.CategoryBrowsable }, DataScheme = "mgpguidelines", DataHost = "openGuideline")]
    
    public class MainActivity : AppCompatActivity, NavigationView.IOnNavigationItemSelectedListener
    {
        // Public flag that the code here never reads or changes.
        public bool SponsorLoaded = false;
        FirebaseAnalytics _firebaseAnalytics;
        
        protected override void OnCreate(Android.OS.Bundle? savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // Started before anything else so that errors reported by OpenUrl during this same
            // OnCreate have a client to go to.
            Microsoft.AppCenter.AppCenter.Start("APPCENTER_APP_SECRET", typeof(Microsoft.AppCenter.Analytics.Analytics), typeof(Microsoft.AppCenter.Crashes.Crashes));

            // Set our view from the "main" layout resource
            SetContentView(Resource.Layout.activity_main);
            Toolbar toolbar = FindViewById<Toolbar>(Resource.Id.toolbar);
            SetSupportActionBar(toolbar);

            _firebaseAnalytics = FirebaseAnalytics.GetInstance(this);

            DrawerLayout drawer = FindViewById<DrawerLayout>(Resource.Id.drawer_layout);
            // The toggle ties the toolbar's hamburger icon to the drawer; SyncState sets the icon
            // to match the drawer's current open or closed state.
            ActionBarDrawerToggle toggle = new ActionBarDrawerToggle(this, drawer, toolbar, Resource.String.navigation_drawer_open, Resource.String.navigation_drawer_close);
            drawer.AddDrawerListener(toggle);
            toggle.SyncState();

            NavigationView navigationView = FindViewById<NavigationView>(Resource.Id.nav_view);
            navigationView.SetNavigationItemSelectedListener(this);

            // Runs before the first fragment is added, so screens can rely on the HTML copies
            // already existing in local storage.
            CheckSetup();

            // On restore the fragment manager re-creates the previous fragment itself; adding home
            // again would stack a second copy.
            if (savedInstanceState == null)
                ReplaceFragment(HomeFragment.NewInstance(), false);

            // openGuideline intent for deeplinks
            var intent = this.Intent;
            var action = intent.Action;
            var data = intent.Data;
            // TextUtils.Equals accepts null, so a plain launch with no action skips this block
            // without throwing.
            if ( TextUtils.Equals(action, Intent.ActionView))
            {
                OpenUrl(data);
            }
        }

        public void SetCurrentScreen(string screenName)
        {
            // Called by fragments through BaseFragment; _firebaseAnalytics is set in OnCreate, so
            // this fails if called before that.
            _firebaseAnalytics.SetCurrentScreen(this, screenName, null);
        }

        void OpenUrl(Android.Net.Uri uri)
        {
            try
            {
                // Convert.ToInt32 turns a missing id (null) into 0, so a link without an id opens
                // guideline 0. A value such as "42" opens guideline 42, while "abc" throws
                // FormatException, which is reported and leaves the current screen as it is.
                var id = Convert.ToInt32(uri.GetQueryParameter("id"));
                // Added to the back stack so back returns to the screen that was showing before
                // the link.
                ReplaceFragment(GuidelineFragment.NewInstance(id, false), true);
            }
            catch (Exception e)
            {
                Microsoft.AppCenter.Crashes.Crashes.TrackError(e);
            }
        }

        protected override void OnNewIntent(Intent intent)
        {
            base.OnNewIntent(intent);
            if (TextUtils.Equals(intent.Action, Intent.ActionView))
            {
                OpenUrl(intent.Data);
            }
        }

        protected override void OnResume() {
            base.OnResume();
        }

        protected override void OnStart() {
            base.OnStart();
        }

        void CheckSetup()
        {
            // check whether setup needed
            string setupFile = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.MyDocuments), "setup-2.txt");

            // setup-2.txt is a marker written only after all files are copied, so an interrupted
            // copy is redone on the next launch.
            if (!File.Exists(setupFile))
            {
                // copy over html files
                var list = Assets.List("HTML");
                // Each file under the HTML asset folder is written by file name alone into the
                // documents folder, overwriting any file with the same name.
                foreach (var item in list)
                {
                    var stream = Assets.Open("HTML/" + item);

                    // Disposed at the end of each iteration, so only one file's bytes are held in
                    // memory at a time.
                    using var ms = new MemoryStream();
                    stream.CopyTo(ms);
                    var data = ms.ToArray();

                    string permPath = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.MyDocuments), Path.GetFileName(item));
                    File.WriteAllBytes(permPath, data);

                    stream.Close();
                }

                // The empty marker is written even when the asset folder has no files.
                File.CreateText(setupFile).Dispose();
            }
        }

        public override void OnBackPressed()
        {
            DrawerLayout drawer = FindViewById<DrawerLayout>(Resource.Id.drawer_layout);
            // Back first closes an open drawer; only when it is closed does it pop fragments or
            // leave the activity.
            if (drawer.IsDrawerOpen(GravityCompat.Start))
            {
                drawer.CloseDrawer(GravityCompat.Start);
            }
            else
            {
                base.OnBackPressed();
            }
        }

        public bool OnNavigationItemSelected(IMenuItem item)
        {
            DrawerLayout drawer = FindViewById<DrawerLayout>(Resource.Id.drawer_layout);
            AndroidX.Fragment.App.Fragment fragment = null;

            switch (item.ItemId)
            {
                // Contribute only closes the drawer and reports the item as handled, without
                // changing the screen.
                case Resource.Id.nav_contribute:
                    drawer.CloseDrawer(GravityCompat.Start);
                    return true;
                case Resource.Id.nav_home:
                    fragment = HomeFragment.NewInstance();
                    break;
                case Resource.Id.nav_guidelines:
                    fragment = GuidelineGroupFragment.NewInstance();
                    break;
                case Resource.Id.nav_search:
                    fragment = SearchFragment.NewInstance();
                    break;
                case Resource.Id.nav_notes:
                    fragment = NotesFragment.NewInstance();
                    break;
                case Resource.Id.nav_favourites:
                    fragment = FavouritesFragment.NewInstance();
                    break;
                case Resource.Id.nav_about:
                    fragment = AboutFragment.NewInstance();
                    break;
                case Resource.Id.nav_key:
                    fragment = KeyFragment.NewInstance();
                    break;
                default:
                    break;
            }

            // The drawer is closed for every item, including unrecognized ids, which then return
            // false.
            drawer.CloseDrawer(GravityCompat.Start);

            if (fragment == null)
                return false;

            // Drawer navigation never adds to the back stack, so back does not return to the
            // screen it replaced.
            ReplaceFragment(fragment);

            return true;
        }

        public void HideNavTab()
        {
            SupportActionBar.Hide();
        }

        public void ShowNavTab()
        {
            SupportActionBar.Show();
        }

        public void CloseFragment()
        {
            SupportFragmentManager.PopBackStack();
        }

        public void ReplaceFragment(AndroidX.Fragment.App.Fragment fragment, bool addToBackStack = false)
        {
            // Exact type match: only HomeFragment itself hides the action bar, and every other
            // fragment, a subclass included, shows it.
            if (typeof(HomeFragment) == fragment.GetType())
            {
                HideNavTab();
            }
            else
            {
                ShowNavTab();
            }

            // The back-stack entry is named after the fragment's type name; CloseFragment pops the
            // most recent entry.
            if (addToBackStack)
            {
                SupportFragmentManager
                    .BeginTransaction()
                    .AddToBackStack(fragment.GetType().ToString())
                    .Replace(Resource.Id.main_content, fragment)
                    .Commit();
            }
            else
            {
                SupportFragmentManager
                .BeginTransaction()
                .DisallowAddToBackStack()
                .Replace(Resource.Id.main_content, fragment)
                .Commit();
            }
        }
    }
}
