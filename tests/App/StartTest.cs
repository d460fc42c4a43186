/*
 * The start through the stand-in phone's own code, as on a first start (no database, no copied
 * pages): the splash hands over to MainActivity, the HTML assets are copied into the files folder
 * and the tables made; the sponsor page shows first, then the home page with its page-finished
 * scripts, then the update check's dialog. Leaving for another screen while the sponsor page
 * shows leaves the app running on that screen.
 */
using System;
using System.IO;
using Device;
using IXTALOR.Core.Services;
using IXTALOR.Services;
using Xunit;

namespace IXTALOR.Tests.App
{
    public class StartTest
    {
        [Fact]
        public void FirstStartCopiesPagesMakesTablesShowsSponsorThenHomeThenUpdateCheck()
        {
            AppSession.Start().Run("quit");
            string files = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            AsyncHelper.RunSync(() => SqliteService.Instance().CloseDbConnectionAsync());
            File.Delete(SqliteService.dbPath);
            File.Delete(Path.Combine(files, "setup-2.txt"));
            File.Delete(Path.Combine(files, "homepage.html"));

            var phone = new Phone();
            phone.Start();
            AppSession.WaitFor(phone, "page: Our Sponsor");
            string screen = AppSession.WaitFor(phone, "link: Login -> ixtalor://account");
            Assert.Contains("activity: MainActivity", screen);
            Assert.Contains("action bar: hidden", screen);
            Assert.Contains("script: $('#favourite-count').hide();\n  script: $('#note-count').hide();\n  script: $('#button-login').show();", screen);
            Assert.True(File.Exists(Path.Combine(files, "homepage.html")));
            Assert.True(File.Exists(SqliteService.dbPath));
            AppSession.WaitFor(phone, "dialog: Update Available");
        }

        [Fact]
        public void LeavingHomeWhileTheSponsorPageShowsKeepsTheAppRunning()
        {
            AppSession.Start().Run("quit");
            var phone = new Phone();
            phone.Start();
            AppSession.WaitFor(phone, "page: Our Sponsor");
            phone.Run("nav nav_about");
            phone.Run("wait 2500");
            Assert.Contains("title: About", phone.Run("screen"));
        }
    }
}
