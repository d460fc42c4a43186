/*
 * Backs the guideline list screens with one class whose runtime type chooses the data.
 * OnCreateView fills Guidelines from a fixed colour key for KeyFragment, and from favourites,
 * notes or a live search for those subclasses. Otherwise it uses the navigation name or author
 * that NewInstance stored in Arguments. GuidelineListAdapter reads rows from that public list and
 * colours each by its Type, and a row tap opens a GuidelineFragment for the guideline's Id. The
 * title chosen during view creation is applied in OnResume, which runs after it.
 */
using System;
using System.Collections.Generic;
using Android.OS;
using Android.Text;
using Android.Views;
using Android.Widget;
using IXTALOR.Core.Models;
using IXTALOR.Core.Services;
using IXTALOR.Services;
using AndroidX.AppCompat.Widget;

namespace IXTALOR.Droid.Fragments
{
    public class GuidelineListFragment : BaseFragment
    {
        // --------------------------------------------
        //  Members
        // --------------------------------------------

        public List<Guideline> Guidelines;
        
        private ListView _listView;
        private GuidelineListAdapter _adapter;

        private EditText _editTextSearch;
        

        /// <summary>
        /// Filled only in the default branch from Arguments; the subclasses leave _navigationName
        /// and _isAuthor unset.
        /// </summary>
        private string _navigationName;
        private string _fragmentTitle;
        private bool _isAuthor;
        

        // --------------------------------------------
        //  Instance
        // --------------------------------------------

        public static GuidelineListFragment NewInstance(string navigationName, bool isAuthor = false)
        {
            GuidelineListFragment fragment = new GuidelineListFragment { Arguments = new Bundle() };
            // Stored as fragment Arguments, so the name and flag survive when the framework
            // recreates the fragment. OnCreateView reads them back under the same keys.
            Bundle b = new Bundle();
            b.PutString("navigationName", navigationName);
            b.PutBoolean("isAuthor", isAuthor);

            fragment.Arguments = b;

            return fragment;
        }

        // --------------------------------------------
        //  Fragment life-cycle
        // --------------------------------------------

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.fragment_guideline_list, container, false);

            _listView = view.FindViewById<ListView>(Resource.Id.listViewGuideline);
            _listView.ItemClick += (sender, e) => {
                // Key rows are built without an Id, so taps on the colour key are ignored. In
                // every other list the guideline's Id is opened, flagged as a note only from
                // NotesFragment.
                if (!this.GetType().Equals(typeof(KeyFragment)))
                {
                    int id = Guidelines[e.Position].Id;
                    bool isNote = this.GetType().Equals(typeof(NotesFragment));
                    ((MainActivity)Activity).ReplaceFragment(GuidelineFragment.NewInstance(id, isNote));
                }
            };

            _editTextSearch = view.FindViewById<EditText>(Resource.Id.editTextSearch);
            // The search box is hidden by default and shown only for SearchFragment.
            _editTextSearch.Visibility = ViewStates.Gone;

            if (this.GetType().Equals(typeof(KeyFragment)))
            {
                // Each fixed entry's Type matches a case in the adapter's colour switch, so the
                // key shows one colour strip per source. Author is empty, so the author line is
                // blank.
                Guidelines = new List<Guideline>();
                Guidelines.Add(new Guideline { Title = "NICE - National Institute for Health and Care Excellence", Author = "", Type = "NICE guideline" });
                Guidelines.Add(new Guideline { Title = "DHSC - Department of Health and Social Care; PHE - Public Health England", Author = "", Type = "PHE/DH/DWP guideline" });
                Guidelines.Add(new Guideline { Title = "SIGN - Scottish Intercollegiate Guidelines Network", Author = "", Type = "SIGN guideline" });
                Guidelines.Add(new Guideline { Title = "Independent professional body guideline", Author = "", Type = "Independent professional body guideline" });
                Guidelines.Add(new Guideline { Title = "Working Party guideline", Author = "", Type = "Working party guideline/algorithm" });

                _fragmentTitle = "Key to Colours";
            }
            else if (this.GetType().Equals(typeof(FavouritesFragment)))
            {
                Guidelines = AsyncHelper.RunSync(() => SqliteService.Instance().GetFavouritesAsync());

                _fragmentTitle = "Favourites";
            }
            else if (this.GetType().Equals(typeof(NotesFragment)))
            {
                Guidelines = AsyncHelper.RunSync(() => SqliteService.Instance().GetNotesAsync());

                _fragmentTitle = "Notes";
            }
            else if (this.GetType().Equals(typeof(SearchFragment)))
            {
                _editTextSearch.Visibility = ViewStates.Visible;
                // Every text change requeries the database with the full current text, so typing
                // four characters runs four searches. The direct call that follows fills the list
                // before any typing.
                _editTextSearch.TextChanged += (object sender, TextChangedEventArgs e) => {
                    Search();
                };

                Search();

                _fragmentTitle = "Search";
            }
            else 
            {
                // Defaults apply when the keys are absent: a null name and false, which means a
                // lookup by navigation name.
                _navigationName = Arguments.GetString("navigationName");
                _isAuthor = Arguments.GetBoolean("isAuthor");

                if (_isAuthor)
                {
                    Guidelines = AsyncHelper.RunSync(() => SqliteService.Instance().GetGuidelinesByAuthorAsync(_navigationName));
                    _fragmentTitle = _navigationName;
                }
                else
                {
                    Guidelines = AsyncHelper.RunSync(() => SqliteService.Instance().GetGuidelinesByNavigationNameAsync(_navigationName));
                    _fragmentTitle = _navigationName;
                }

                
            }

            // For SearchFragment this replaces the adapter that Search already attached; both read
            // the same Guidelines field.
            _adapter = new GuidelineListAdapter(this);
            _listView.Adapter = _adapter;
            _adapter.NotifyDataSetChanged();

            return view;
        }
        public void Search()
        {
            // Replaces Guidelines with a new result list before notifying. It builds the adapter
            // on first use, because the first call comes from OnCreateView before the adapter is
            // created there.
            Guidelines = AsyncHelper.RunSync(() => SqliteService.Instance().SearchGuidelinesAsync(_editTextSearch.Text));
            if (_listView.Adapter == null)
            {
                _adapter = new GuidelineListAdapter(this);
                _listView.Adapter = _adapter;
                _adapter.NotifyDataSetChanged();
            }
            else
            {
                _adapter.NotifyDataSetChanged();
            }
        }
        public override void OnResume()
        {
            base.OnResume();
            // _fragmentTitle is set in OnCreateView, which runs before OnResume, so the title
            // matches the branch taken.
            Activity.Title = _fragmentTitle;

            SetCurrentScreen(_fragmentTitle);
        }
    }

    // --------------------------------------------
    //  Adapter
    // --------------------------------------------

    class GuidelineListAdapter : BaseAdapter<Guideline>
    {
        GuidelineListFragment _fragment;
        /// <summary>
        /// Keeps the fragment, not a snapshot, so the list replacements made by Search show up
        /// after NotifyDataSetChanged.
        /// </summary>
        public GuidelineListAdapter(GuidelineListFragment fragment)
        {
            _fragment = fragment;
        }
        public override long GetItemId(int position)
        {
            return position;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            View view = convertView;
            Guideline guideline = this[position];

            // Create a new view if none is being recycled
            if (view == null)
            {
                view = _fragment.Activity.LayoutInflater.Inflate(Resource.Layout.view_guideline, null);
            }

            TextView textViewTitle = view.FindViewById<TextView>(Resource.Id.textViewTitle);
            TextView textViewAuthor = view.FindViewById<TextView>(Resource.Id.textViewAuthor);
            TextView textViewNurse= view.FindViewById<TextView>(Resource.Id.textViewNurse);
            View viewColor = view.FindViewById<View>(Resource.Id.viewColor);


            textViewTitle.Text = guideline.Title;
            textViewAuthor.Text = guideline.Author;

            // The nurse label is set one way or the other on every bind, because a recycled row
            // may come from a nurse guideline.
            textViewNurse.Visibility = guideline.IsNurseGuideline ? ViewStates.Visible : ViewStates.Gone;

            // Maps the Type string to a colour strip; for example, "SIGN guideline" gives green.
            // Strings must match exactly, and any other Type sets no background here.
            switch (guideline.Type)
            {
                case "NICE guideline":
                    viewColor.SetBackgroundResource(Resource.Color.blue);
                    break;
                case "SIGN guideline":
                    viewColor.SetBackgroundResource(Resource.Color.green);
                    break;
                case "PHE/DH/DWP guideline":
                    viewColor.SetBackgroundResource(Resource.Color.purple);
                    break;
                case "Working party guideline/algorithm":
                    viewColor.SetBackgroundResource(Resource.Color.yellow);
                    break;
                case "Independent professional body guideline":
                    viewColor.SetBackgroundResource(Resource.Color.orange);
                    break;
            }



            return view;
        }

        public override int Count
        {
            get { return _fragment.Guidelines.Count; }
        }

        public override Guideline this[int index]
        {
            get { return _fragment.Guidelines[index]; }
        }
    }
}
