/*
 * Notes screen. GuidelineListFragment detects this type, loads guidelines with notes and opens
 * each one flagged as a note.
 */
using Android.OS;

namespace IXTALOR.Droid.Fragments
{
    public class NotesFragment : GuidelineListFragment
    {
        public static NotesFragment NewInstance()
        {
            NotesFragment fragment = new NotesFragment { Arguments = new Bundle() };
            return fragment;
        }
    }
}
