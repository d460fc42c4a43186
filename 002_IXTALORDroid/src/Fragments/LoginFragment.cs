/*
 * Signs a user in. The login button runs Login, which sends the trimmed email and password to
 * UserRestService. On success it downloads content with UpdateService.ForceUpdate and then opens
 * the home screen. The forgot-password button swaps in ForgotPasswordFragment.
 */
using System;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidHUD;
using IXTALOR.Core.Services;
using IXTALOR.Droid.Services;
using IXTALOR.Enums;
using IXTALOR.Services;
using AndroidX.Fragment.App;
using System.Threading.Tasks;
using Xamarin.Essentials;

namespace IXTALOR.Droid.Fragments
{
    public class LoginFragment : BaseFragment
    {
        private EditText _editTextEmail, _editTextPassword;
        private Button _buttonLogin, _buttonForgotPassword;
        
        public static LoginFragment NewInstance()
        {
            LoginFragment fragment = new LoginFragment { Arguments = new Bundle() };
            return fragment;
        }
        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.fragment_login, container, false);

            _editTextEmail = view.FindViewById<EditText>(Resource.Id.editTextEmail);
            _editTextPassword = view.FindViewById<EditText>(Resource.Id.editTextPassword);
            _buttonLogin = view.FindViewById<Button>(Resource.Id.buttonLogin);
            _buttonForgotPassword = view.FindViewById<Button>(Resource.Id.buttonForgotPassword);

            _buttonLogin.Click += async (sender, e) =>
            {
                await Login();
            };

            _buttonForgotPassword.Click += (sender, e) =>
            {
                ((MainActivity)Activity).ReplaceFragment(ForgotPasswordFragment.NewInstance());
            };

            return view;
        }
        private async Task Login()
        {
            // The progress overlay covers the screen until Dismiss, which every branch below calls
            // before navigating or showing a message.
            AndHUD.Shared.Show(Activity, "Verifying details...", -1, MaskType.Black);
            // Leading and trailing spaces are dropped from both fields, including the password.
            var response = await UserRestService.Instance().LoginAsync(_editTextEmail.Text.Trim(), _editTextPassword.Text.Trim());
            switch (response.Status)
            {
                case ResponseStatus.OK:
                    UpdateService updateService = new UpdateService(Activity);
                    var result = await updateService.ForceUpdate();
                    // A false result continues to the home screen. A true result is handled as a
                    // failed download: the local database is deleted and the user is told the
                    // content could not be fetched.
                    if (!result)
                    {
                        AndHUD.Shared.Dismiss();
                        ((MainActivity)Activity).ReplaceFragment(HomeFragment.NewInstance());

                    }
                    else
                    {
                        await SqliteService.Instance().DeleteDatabaseAsync();
                        AndHUD.Shared.Dismiss();
                        DialogService.ShowMessage(Activity, "Cannot Download Content", "Please contact support", null);

                    }
                    break;
                // Every status other than OK shows the same bad-credentials message, whatever its
                // cause.
                default:
                    AndHUD.Shared.Dismiss();
                    DialogService.ShowMessage(Activity, "Cannot Login", "Username and/or password are not correct.", null);
                    break;
            }
        }
        public override void OnResume()
        {
            base.OnResume();
            
            SetCurrentScreen("Login");
            Activity.Title = "Login";
        }
    }
}
