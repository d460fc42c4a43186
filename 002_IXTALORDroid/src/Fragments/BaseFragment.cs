/*
 * Hosts shared helpers for fragments shown inside MainActivity, forwarding analytics screen names
 * and back-stack pops to it and hiding the soft keyboard. The host reference is captured in
 * OnCreate, so the helpers only work after that point.
 */
using Android.Views;
using Android.Widget;
using AndroidX.Fragment.App;
using Android.Content;

namespace IXTALOR.Droid.Fragments
{
    public class BaseFragment : AndroidX.Fragment.App.Fragment
    {
        protected MainActivity _mainActivity;

        public override void OnCreate(Android.OS.Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // The cast throws if the fragment is attached to any activity other than MainActivity.
            _mainActivity = (MainActivity)this.Activity;
        }

        protected void SetCurrentScreen(string screenName)
        {
            _mainActivity.SetCurrentScreen(screenName);
        }

        public void CloseFragment()
        {
            _mainActivity.CloseFragment();
        }

        protected void DismissKeyboard()
        {
            // CurrentFocus can be null when no view has focus; the empty catch swallows that and
            // any other failure, leaving the keyboard as it is.
            try
            {
                var im = (Android.Views.InputMethods.InputMethodManager)Activity.GetSystemService(Context.InputMethodService);
                im.HideSoftInputFromWindow(Activity.CurrentFocus.WindowToken, Android.Views.InputMethods.HideSoftInputFlags.NotAlways);
            } catch { }
        }
    }
}
