/*
 * Favourites screen. GuidelineListFragment detects this type and loads the saved favourites, so no
 * arguments are needed.
 */
using Android.OS;

namespace IXTALOR.Droid.Fragments
{
    public class FavouritesFragment : GuidelineListFragment
    {
        public static FavouritesFragment NewInstance()
        {
            FavouritesFragment fragment = new FavouritesFragment { Arguments = new Bundle() };
            return fragment;
        }
    }
}
