/*
 * The update dialog's Yes through the phone: signed out, the HTML zip is unzipped into the files
 * folder and the status saved, with no content; signed in (the account service has saved the user)
 * with no content yet, the content zip's navigations and guidelines are saved too; a newer content
 * zip the update server lacks leaves the saved status as it was, so the update is offered again.
 */
using System;
using System.IO;
using IXTALOR.Core.Services;
using IXTALOR.Enums;
using IXTALOR.Services;
using Xunit;

namespace IXTALOR.Tests.App
{
    public class UpdateTest
    {
        [Fact]
        public void YesUnzipsHtmlAndForSignedInUserSavesContent()
        {
            var db = SqliteService.Instance();
            string about = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "about.html");
            var phone = AppSession.Start();
            AppSession.WaitFor(phone, "dialog: Update Available");
            File.Delete(about);
            phone.Run("dialog Yes");
            Assert.True(File.Exists(about));
            Assert.Equal(1, AsyncHelper.RunSync(() => db.GetUpdateStatusAsync()).HtmlVersion);
            Assert.Empty(AsyncHelper.RunSync(() => db.GetGuidelinesAsync()));

            phone = AppSession.Start();
            AppSession.WaitFor(phone, "dialog: Update Available");
            Assert.Equal(ResponseStatus.OK, AsyncHelper.RunSync(() => UserRestService.Instance().LoginAsync(AppSession.User, AppSession.Password)).Status);
            phone.Run("dialog Yes");
            Assert.Equal(1, AsyncHelper.RunSync(() => db.GetUpdateStatusAsync()).ContentVersion);
            Assert.Equal(2, AsyncHelper.RunSync(() => db.GetNavigationsAsync()).Count);
            Assert.Equal(4, AsyncHelper.RunSync(() => db.GetGuidelinesAsync()).Count);

            string status = Path.Combine(LocalServers.UpdateFolder, "UpdateStatusV2.json");
            string published = File.ReadAllText(status);
            try
            {
                File.WriteAllText(status, published.Replace("\"ContentVersion\":1", "\"ContentVersion\":2").Replace("UpdateContent_v1", "UpdateContent_v2"));
                phone.Run("nav nav_home");
                AppSession.WaitFor(phone, "dialog: Update Available");
                phone.Run("dialog Yes");
                Assert.Equal(1, AsyncHelper.RunSync(() => db.GetUpdateStatusAsync()).ContentVersion);
            }
            finally
            {
                File.WriteAllText(status, published);
            }
        }
    }
}
