/*
 * The start through the stand-in phone's own code: the splash hands over to MainActivity's home
 * page, and the drawer's About item shows the About page.
 */
using Xunit;

namespace IXTALOR.Tests.App
{
    public class StartTest
    {
        [Fact]
        public void SplashHandsOverToHomeThenDrawerOpensAbout()
        {
            var phone = AppSession.Start();
            string screen = phone.Run("screen");
            Assert.Contains("activity: MainActivity", screen);
            Assert.Contains("action bar: hidden", screen);
            Assert.Contains("link: Guidelines -> ixtalor://tab=1", screen);

            phone.Run("nav nav_about");
            screen = phone.Run("screen");
            Assert.Contains("title: About\naction bar: shown", screen);
            Assert.Contains("page: About IXTALOR", screen);
            Assert.DoesNotContain("drawer:", screen);
        }
    }
}
