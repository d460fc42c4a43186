/*
 * The account jobs through the phone's login, forgot password and logout screens against the
 * account service: wrong and empty passwords, the right one (user stored, forced update, home),
 * the password link for a known and an unknown user, and logout clearing the data after Yes.
 */
using IXTALOR.Core.Services;
using IXTALOR.Services;
using Xunit;

namespace IXTALOR.Tests.App
{
    /// <summary>
    /// Each account test starts from AppSession.Start, which clears the database, so every test
    /// begins signed out with no stored user or guidelines.
    /// </summary>
    public class AccountTests
    {
        [Fact]
        public void LoginRefusesWrongAndEmptyPasswordThenSignsIn()
        {
            var phone = AppSession.Start();
            phone.Run("dialog No");
            phone.Run("link ixtalor://account");
            phone.Run("type editTextEmail " + AppSession.User);
            // A wrong and an empty password take the same path: each must raise the Cannot Login
            // dialog, and it is dismissed with OK before the next try.
            foreach (var password in new[] { "wrong", "" })
            {
                phone.Run("type editTextPassword " + password);
                phone.Run("tap buttonLogin");
                Assert.Contains("dialog: Cannot Login", phone.Run("screen"));
                phone.Run("dialog OK");
            }
            // After both refused logins nothing has been stored, so GetUserAsync gives null.
            Assert.Null(AsyncHelper.RunSync(() => SqliteService.Instance().GetUserAsync()));

            // SignIn returns only once the logout button script appears. By then the stored
            // username matches and the guidelines table holds the published content.
            AppSession.SignIn(phone);
            Assert.Equal(AppSession.User, AsyncHelper.RunSync(() => SqliteService.Instance().GetUserAsync()).Username);
            Assert.NotEmpty(AsyncHelper.RunSync(() => SqliteService.Instance().GetGuidelinesAsync()));
            Assert.DoesNotContain("dialog:", phone.Run("screen"));
        }

        [Fact]
        public void ForgotPasswordSendsLinkToKnownUserOnly()
        {
            var phone = AppSession.Start();
            phone.Run("dialog No");
            phone.Run("link ixtalor://account");
            phone.Run("tap buttonForgotPassword");
            phone.Run("type email " + AppSession.User);
            // For the known user, the hud line is read from the tap's own output. For the unknown
            // user, the dialog is read with a later screen command.
            Assert.Contains("hud: Password link sent", phone.Run("tap buttonSendPassword"));
            // The account service answers USER_NOT_FOUND for a username missing from users.json,
            // and the phone shows that as the Cannot Send Password Link dialog.
            phone.Run("type email nobody@surgery.example");
            phone.Run("tap buttonSendPassword");
            Assert.Contains("dialog: Cannot Send Password Link", phone.Run("screen"));
        }

        [Fact]
        public void LogoutAfterYesClearsDataAndShowsHome()
        {
            var phone = AppSession.Start();
            phone.Run("dialog No");
            AppSession.SignIn(phone);
            phone.Run("link ixtalor://logout");
            // Only after Yes are the user and guidelines removed, and the home page script shows
            // the login button again.
            phone.Run("dialog Yes");
            Assert.Null(AsyncHelper.RunSync(() => SqliteService.Instance().GetUserAsync()));
            Assert.Empty(AsyncHelper.RunSync(() => SqliteService.Instance().GetGuidelinesAsync()));
            AppSession.WaitFor(phone, "script: $('#button-login').show();");
        }
    }
}
