/*
 * Shows a form where the user enters an email address and asks the server to send a password link,
 * with progress and outcome feedback. OnCreateView inflates the layout, keeps the email field and
 * wires the button to SendPasswordLink, which sends the trimmed email and then reports success
 * through a brief overlay or failure through a dialog.
 */
using System.Threading.Tasks;
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidHUD;
using IXTALOR.Droid.Services;
using IXTALOR.Enums;
using IXTALOR.Models;
using IXTALOR.Services;
using Fragment = AndroidX.Fragment.App.Fragment;

namespace IXTALOR.Droid.Fragments
{
    public class ForgotPasswordFragment : BaseFragment
    {
        #region "Properties"

        #endregion

        #region "Variables"

        private EditText _editTextEmail;
        private Button _buttonForgotPassword;

        #endregion

        public static ForgotPasswordFragment NewInstance()
        {
            var frag = new ForgotPasswordFragment { Arguments = new Bundle() };
            return frag;
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.forgot_password, container, false);

            _editTextEmail = view.FindViewById<EditText>(Resource.Id.email);
            _buttonForgotPassword = view.FindViewById<Button>(Resource.Id.buttonSendPassword);

            // The handler is async so the request runs without blocking the click, and each tap
            // starts a new request.
            _buttonForgotPassword.Click += async delegate
            {
                await SendPasswordLink();
            };

            return view;
        }

        private async Task SendPasswordLink()
        {
            // A black mask overlay stays up while the request is in flight, and both branches
            // below end by dismissing it.
            AndHUD.Shared.Show(Activity, "Verifying details...",maskType: MaskType.Black);

            // Leading and trailing spaces are removed from the typed email before it is sent.
            var response = await UserRestService.Instance().ForgotPasswordAsync(_editTextEmail.Text.Trim());
            if (response.Status == ResponseStatus.OK)
            {
                AndHUD.Shared.Show(Activity, "Password link sent", maskType: MaskType.Black);
                // Keeps the success message on screen for 1.5 seconds before it is removed.
                await Task.Delay(1500);
                AndHUD.Shared.Dismiss();
                return;
            }
            
            AndHUD.Shared.Dismiss();
            DialogService.ShowMessage(Activity, "Cannot Send Password Link",
                "Please contact us for further assistance.");
        }

        public override void OnResume()
        {
            base.OnResume();
            SetCurrentScreen("Forgot Password");
            Activity.Title = "Forgot Password";
        }
    }
}
