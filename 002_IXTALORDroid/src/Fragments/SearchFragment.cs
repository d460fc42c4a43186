/*
 * Search screen. GuidelineListFragment detects this type, shows its search box and requeries on
 * each text change.
 */
using Android.OS;

namespace IXTALOR.Droid.Fragments
{
    public class SearchFragment : GuidelineListFragment
    {
        public static SearchFragment NewInstance()
        {
            SearchFragment fragment = new SearchFragment { Arguments = new Bundle() };
            return fragment;
        }
    }
}
