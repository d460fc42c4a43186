/*
 * Lists the navigation groups stored in the local database and opens a guideline list for the
 * tapped group. OnCreateView loads Navigations before attaching the adapter. The adapter reads its
 * count and items straight from that public field, so the list and the click handler index the
 * same data. OnResume sets the title and reports the screen name.
 */
using System.Collections.Generic;
using Android.OS;
using Android.Views;
using Android.Widget;
using IXTALOR.Core.Models;
using IXTALOR.Core.Services;
using AndroidX.Fragment.App;
using IXTALOR.Services;

namespace IXTALOR.Droid.Fragments
{
    public class GuidelineGroupFragment : BaseFragment
    {
        // --------------------------------------------
        //  Members
        // --------------------------------------------

        public List<Navigation> Navigations;
        
        private ListView _listView;
        private GuidelineGroupAdapter _adapter;

        // --------------------------------------------
        //  Instance
        // --------------------------------------------

        public static GuidelineGroupFragment NewInstance()
        {
            GuidelineGroupFragment fragment = new GuidelineGroupFragment { Arguments = new Bundle() };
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
            View view = inflater.Inflate(Resource.Layout.fragment_guideline_group, container, false);

            _listView = view.FindViewById<ListView>(Resource.Id.listViewGuideline);
            // The handler is attached before Navigations is loaded, but it runs only on a tap, by
            // which time the list is filled. The tapped row's Name becomes the navigation name for
            // GuidelineListFragment.
            _listView.ItemClick += (sender, e) => {

                string navigationName = Navigations[e.Position].Name;
                ((MainActivity)Activity).ReplaceFragment(GuidelineListFragment.NewInstance(navigationName));
            };

            Navigations = AsyncHelper.RunSync(() => SqliteService.Instance().GetNavigationsAsync());

            _adapter = new GuidelineGroupAdapter(this);
            _listView.Adapter = _adapter;
            _adapter.NotifyDataSetChanged();

            return view;
        }
        public override void OnResume()
        {
            base.OnResume();
            Activity.Title = "Guidelines";

            SetCurrentScreen("Guidelines");
        }
    }

    // --------------------------------------------
    //  Adapter
    // --------------------------------------------

    class GuidelineGroupAdapter : BaseAdapter<Navigation>
    {
        GuidelineGroupFragment _fragment;
        /// <summary>
        /// Holds the fragment rather than a copy of the list, so it always shows the fragment's
        /// current Navigations.
        /// </summary>
        public GuidelineGroupAdapter(GuidelineGroupFragment fragment)
        {
            _fragment = fragment;
        }
        public override long GetItemId(int position)
        {
            // The row position serves as the item id.
            return position;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            View view = convertView;
            Navigation navigation = this[position];

            // Create a new view if none is being recycled
            if (view == null)
            {
                // Inflating with a null parent gives a fresh row view. Recycled rows skip this and
                // only have their text replaced.
                view = _fragment.Activity.LayoutInflater.Inflate(Resource.Layout.view_navigation, null);
            }

            TextView textViewName = view.FindViewById<TextView>(Resource.Id.textViewName);           

            textViewName.Text = navigation.Name;
            
            return view;
        }

        public override int Count
        {
            get { return _fragment.Navigations.Count; }
        }

        public override Navigation this[int index]
        {
            get { return _fragment.Navigations[index]; }
        }
    }
}
