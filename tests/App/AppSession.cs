/*
 * What the app's tests share: the stand-in servers with the update folder filled by the publish
 * example (content and HTML version 1), then a phone started on a cleared database, as a user
 * finds it, and the user's own steps to wait for a screen and to sign in.
 */
using System;
using System.IO;
using System.Linq;
using Device;
using IXTALOR.Core.Services;
using IXTALOR.Services;
using Xunit;

namespace IXTALOR.Tests.App
{
    public static class AppSession
    {
        public const string User = "ann.hale@surgery.example", Password = "Heart-Sound-42";
        private static bool published;

        public static Phone Start()
        {
            LocalServers.Start();
            if (!published)
            {
                string root = AppContext.BaseDirectory;
                while (!File.Exists(Path.Combine(root, "IXTALOR.sln")))
                {
                    root = Path.GetDirectoryName(root);
                }
                string work = Path.Combine(TestSetup.Home, "publish");
                Assert.Equal(0, IXTALOR.Examples.Publish.Program.Main(new[] { "1", "1", Path.Combine(root, "002_IXTALORDroid", "Assets", "HTML"), work }).GetAwaiter().GetResult());
                published = true;
            }
            AsyncHelper.RunSync(() => SqliteService.Instance().CreateDatabaseAsync());
            AsyncHelper.RunSync(() => SqliteService.Instance().DeleteDatabaseAsync());
            var phone = new Phone();
            phone.Start();
            WaitFor(phone, "link: Login -> ixtalor://account");
            return phone;
        }

        // The screen once it shows text, checked every quarter second for up to 15 seconds.
        public static string WaitFor(Phone phone, string text)
        {
            string screen = "";
            for (int i = 0; i < 60 && !screen.Contains(text); i++)
            {
                phone.Run("wait 250");
                screen = phone.Run("screen");
            }
            Assert.Contains(text, screen);
            return screen;
        }

        // Signs in through the login screen; the forced update runs and the home page comes back.
        public static void SignIn(Phone phone)
        {
            phone.Run("link ixtalor://account");
            phone.Run("type editTextEmail " + User);
            phone.Run("type editTextPassword " + Password);
            phone.Run("tap buttonLogin");
            WaitFor(phone, "script: $('#button-logout').show();");
        }
    }
}
