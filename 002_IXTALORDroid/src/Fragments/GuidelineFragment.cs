/*
 * Shows one guideline as an HTML page built from a local template, with menu actions for
 * favourites, a personal note and a jump-to-section list, plus a footer banner ad. The guideline
 * id and a show-notes flag arrive in the argument bundle. OnCreateView reads them and loads the
 * guideline, its category, and its favourite and note state from the local store before the base
 * view is created. OnResume rebuilds the page each time through LoadData, which also fills
 * Contents, the section list that ShowContents reads. Favourite and note actions write to the
 * store, update the cached flags and refresh the menu icons.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.Gms.Ads;
using Android.Gms.Ads.DoubleClick;
using Android.Net;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using AndroidHUD;
using IXTALOR.Core.Models;
using IXTALOR.Core.Services;
using IXTALOR.Droid.Services;
using IXTALOR.Services;
using Newtonsoft.Json;
using Environment = System.Environment;
using Object = Java.Lang.Object;

namespace IXTALOR.Droid.Fragments
{
    public class GuidelineFragment : BaseWebViewFragment
    {
        #region "Properties"

        /// <summary>
        /// Id of the guideline to display, read from the argument bundle in OnCreateView.
        /// </summary>
        public int GuidelineId { get; set; }

        #endregion

        #region "Variables"

        private Guideline _guideline;
        private Navigation _navigation;
        private Note _note;

        private IMenuItem _favouriteItem;
        private IMenuItem _noteItem;

        /// <summary>
        /// Cached favourite and note flags that drive the menu icons; the toggle and save actions
        /// update them directly rather than re-reading the store.
        /// </summary>
        private bool _isFavourite;
        private bool _isNote;

        /// <summary>
        /// Section entries deserialized in LoadData, where each Position indexes an h2 heading in
        /// the rendered page.
        /// </summary>
        public List<GuidelineContent> Contents;

        /// <summary>
        /// When true and a note already exists, the note editor opens as soon as the view is
        /// created.
        /// </summary>
        private bool _showNotes;
        private PublisherAdView publisherAdView;

        #endregion

        public static GuidelineFragment NewInstance(int guidelineId, bool showNotes)
        {
            var frag = new GuidelineFragment { Arguments = new Bundle() };
            // This bundle replaces the empty one set above, and OnCreateView reads the id and flag
            // back under the same keys.
            var bundle = new Bundle();
            bundle.PutInt("guidelineId", guidelineId);
            bundle.PutBoolean("showNotes", showNotes);
            frag.Arguments = bundle;
            return frag;
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            HasOptionsMenu = true;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            GuidelineId = Arguments.GetInt("guidelineId");
            _showNotes = Arguments.GetBoolean("showNotes");

            // The guideline is loaded first because the lookups after it need its NavigationName
            // and Code; each call blocks until its result is ready.
            _guideline = AsyncHelper.RunSync(() => SqliteService.Instance().GetGuidelineAsync(GuidelineId));
            _navigation =
                AsyncHelper.RunSync(() => SqliteService.Instance().GetNavigationAsync(_guideline.NavigationName));
            _isFavourite = AsyncHelper.RunSync(() => SqliteService.Instance().IsFavouriteAsync(_guideline.Code));
            _isNote = AsyncHelper.RunSync(() => SqliteService.Instance().IsNoteAsync(_guideline.Code));
            _note = AsyncHelper.RunSync(() => SqliteService.Instance().GetNoteAsync(_guideline.Code));

            // A fragment created with showNotes opens straight into the note dialog, but only if a
            // note is already stored for this guideline.
            if (_showNotes && _isNote)
            {
                AddNote();
            }

            // The banner is set up only after the base view exists, and SetupAdView adds it to
            // _adHolderLayout.
            var view = base.OnCreateView(inflater, container, savedInstanceState);
            SetupAdView();

            return view;
        }

        private void SetupAdView()
        {
            publisherAdView = new PublisherAdView(Activity);
            publisherAdView.SetAdSizes(AdSize.SmartBanner);

            // The ad unit is chosen by the guideline's category name, and any name not listed
            // falls back to the same unit as Cardiovascular.
            switch (_navigation.Name)
            {
                case "Cardiovascular":
                    publisherAdView.AdUnitId = "/AD_NETWORK_CODE/app_gln_cardiovasc_con_ftr";
                    break;
                case "Cancer":
                    publisherAdView.AdUnitId = "/AD_NETWORK_CODE/app_gln_endocrine_con_ftr";
                    break;
                case "Eye, ear, nose, and throat":
                    publisherAdView.AdUnitId = "/AD_NETWORK_CODE/app_gln_eye_ent_con_ftr";
                    break;
                case "Gastrointestinal":
                    publisherAdView.AdUnitId = "/AD_NETWORK_CODE/app_gln_gastroint_con_ftr";
                    break;
                case "Public health":
                    publisherAdView.AdUnitId = "/AD_NETWORK_CODE/app_gln_general_con_ftr";
                    break;
                case "Immunisation and vaccination":
                    publisherAdView.AdUnitId = "/AD_NETWORK_CODE/app_gln_imm_vacc_con_ftr";
                    break;
                case "Infection":
                    publisherAdView.AdUnitId = "/AD_NETWORK_CODE/app_gln_infection_con_ftr";
                    break;
                case "Musculoskeletal and joints":
                    publisherAdView.AdUnitId = "/AD_NETWORK_CODE/app_gln_m_skeletal_con_ftr";
                    break;
                case "Nutrition":
                    publisherAdView.AdUnitId = "/AD_NETWORK_CODE/app_gln_nutrition_con_ftr";
                    break;
                case "Obesity":
                    publisherAdView.AdUnitId = "/AD_NETWORK_CODE/app_gln_ogu_con_ftr";
                    break;
                case "Respiratory":
                    publisherAdView.AdUnitId = "/AD_NETWORK_CODE/app_gln_respirat_con_ftr";
                    break;
                case "Skin and wound care":
                    publisherAdView.AdUnitId = "/AD_NETWORK_CODE/app_gln_skin_con_ftr";
                    break;
                default:
                    publisherAdView.AdUnitId = "/AD_NETWORK_CODE/app_gln_cardiovasc_con_ftr";
                    break;
            }

            // The listener makes the banner visible only once an ad has loaded.
            publisherAdView.AdListener = new GuidelineAdListener(this);

            _adHolderLayout.AddView(publisherAdView);

            var adRequest = new PublisherAdRequest.Builder()
                .AddTestDevice("TEST_DEVICE_ID")
                .Build();
            publisherAdView.LoadAd(adRequest);
        }

        public override void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater)
        {
            inflater.Inflate(Resource.Menu.guideline, menu);

            // Both items are kept so SetMenuTitles can swap their icons later, when the favourite
            // or note state changes.
            _favouriteItem = menu.FindItem(Resource.Id.favourites);
            _noteItem = menu.FindItem(Resource.Id.notes);

            // Icons are set as soon as the menu exists, so they show the state loaded in
            // OnCreateView.
            SetMenuTitles();

            base.OnCreateOptionsMenu(menu, inflater);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            // Each handled item returns true to mark the selection as consumed, and any other id
            // goes to the base class.
            switch (item.ItemId)
            {
                case Resource.Id.favourites:
                    ToggleFavourites();
                    return true;

                case Resource.Id.notes:
                    AddNote();
                    return true;

                case Resource.Id.contents:
                    ShowContents();
                    return true;
            }

            return base.OnOptionsItemSelected(item);
        }

        private void SetMenuTitles()
        {
            if (_isFavourite)
            {
                _favouriteItem.SetIcon(Resource.Drawable.ic_favourite_on);
            }
            else
            {
                _favouriteItem.SetIcon(Resource.Drawable.ic_favourite_off);
            }

            // The edit icon needs both a stored note and non-blank text, so a note saved as only
            // spaces still shows the add icon.
            if (_isNote && !string.IsNullOrWhiteSpace(_note.NoteText))
            {
                _noteItem.SetIcon(Resource.Drawable.ic_note_edit);
            }
            else
            {
                _noteItem.SetIcon(Resource.Drawable.ic_note_add);
            }
        }

        private void AddNote()
        {
            // The editor starts empty when no note exists and is otherwise prefilled with the
            // saved text; Cancel saves nothing.
            DialogService.ShowEditTextDialog(Activity as AndroidX.AppCompat.App.AppCompatActivity, "Notes",
                _note == null ? string.Empty : _note.NoteText,
                delegate(string content)
                {
                    // The first save creates the note keyed by the guideline code, and later saves
                    // update that same object.
                    if (_note == null) _note = new Note { GuidelineCode = _guideline.Code };

                    _note.NoteText = content;

                    AsyncHelper.RunSync(() => SqliteService.Instance().SaveNoteAsync(_note));

                    // Marks the note as present so the icon refresh below can show the edit icon.
                    _isNote = true;

                    SetMenuTitles();
                });
        }

        private void ToggleFavourites()
        {
            AsyncHelper.RunSync(() => SqliteService.Instance().ToggleFavouritesAsync(_guideline.Code));

            // Flips the cached flag to match the toggle just written, then refreshes the icon.
            _isFavourite = !_isFavourite;

            SetMenuTitles();
        }

        private void ShowContents()
        {
            // Titles are listed in the order of Contents, so a tapped index i maps back to
            // Contents[i].
            string[] items = Contents.Select(x => x.Title).ToArray();

            DialogService.ShowListViewDialog(Activity as AndroidX.AppCompat.App.AppCompatActivity,
                "Contents",
                _guideline.Title,
                items, delegate(int i)
                {
                    // Scrolls the web view to the h2 heading whose index is the entry's Position;
                    // for example, Position 2 picks the third h2 and scrolls the window to its
                    // offsetTop. The script calls the page's $ function, so the template must
                    // provide it.
                    var jScript =
                        "var yPos = ($('h2')[" + Contents[i].Position.ToString() + "]).offsetTop;" +
                        "window.scrollTo(0, yPos);";
                    _webView.EvaluateJavascript(jScript, null);
                });
        }

        private void LoadData()
        {
            // Contents is rebuilt on every load, so the section list matches the guideline being
            // shown.
            Contents = JsonConvert.DeserializeObject<List<GuidelineContent>>(_guideline.ContentsJson);

            // The template is read from guidelines.html in the app's documents folder, and a
            // missing file makes File.ReadAllText throw.
            var filename = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.MyDocuments),
                "guidelines.html");

            var templateContent = File.ReadAllText(filename);

            // Each placeholder is replaced with guideline data, and the date uses the long date
            // format of the current culture.
            templateContent = templateContent.Replace("{{category}}", _navigation.Name);
            templateContent = templateContent.Replace("{{title}}", _guideline.LongTitle);
            templateContent = templateContent.Replace("{{subtitle}}", _guideline.Author);
            templateContent = templateContent.Replace("{{content}}", _guideline.Html);
            templateContent = templateContent.Replace("{{date}}", _guideline.DateCreated.ToLongDateString());

            // Only the five listed guideline types get a colour; for any other type the {{color}}
            // placeholder stays in the page unchanged.
            switch (_guideline.Type)
            {
                case "NICE guideline":
                    templateContent = templateContent.Replace("{{color}}", "orange");
                    break;
                case "SIGN guideline":
                    templateContent = templateContent.Replace("{{color}}", "red");
                    break;
                case "PHE/DH/DWP guideline":
                    templateContent = templateContent.Replace("{{color}}", "blue");
                    break;
                case "Working party guideline/algorithm":
                    templateContent = templateContent.Replace("{{color}}", "yellow");
                    break;
                case "Independent professional body guideline":
                    templateContent = templateContent.Replace("{{color}}", "green");
                    break;
            }

            // The base URL lets relative links and resources in the template resolve against
            // _baseUrl.
            _webView.LoadDataWithBaseURL(_baseUrl, templateContent, "text/html", "UTF-8", null);
        }

        public override void OnResume()
        {
            base.OnResume();

            // The screen name is reported only when a guideline was loaded, but the page is
            // reloaded on every resume either way.
            if (_guideline != null)
            {
                SetCurrentScreen(_guideline.Title);
            }

            LoadData();
        }

        /// <summary>
        /// Ad callbacks reach the fragment through the reference passed in, which gives them access
        /// to its private ad view.
        /// </summary>
        private class GuidelineAdListener : AdListener
        {
            private readonly GuidelineFragment _guidelineFragment;

            public GuidelineAdListener(GuidelineFragment guidelineFragment)
            {
                _guidelineFragment = guidelineFragment;
            }

            public override void OnAdLoaded()
            {
                base.OnAdLoaded();

                _guidelineFragment.publisherAdView.Visibility = ViewStates.Visible;
            }

            /// <summary>
            /// A failed load does nothing, so the banner keeps whatever visibility it already had.
            /// </summary>
            public override void OnAdFailedToLoad(int errorCode)
            {
            }
        }
    }
}
