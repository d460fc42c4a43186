/*
 * The links a user follows, through the phone: the home page's ixtalor:// links (a tab while signed
 * out goes to the login screen), the deep link to a guideline, an http link handed to the browser,
 * and back, which closes the open drawer, then pops the deep link's guideline back to the home page.
 */
using Xunit;

namespace IXTALOR.Tests.App
{
    public class LinkTests
    {
        [Fact]
        public void HomeLinksOpenTheirScreens()
        {
            var phone = AppSession.Start();
            phone.Run("dialog No");
            phone.Run("link ixtalor://tab=1");
            Assert.Contains("title: Login", phone.Run("screen"));
            AppSession.SignIn(phone);

            string[] links = { "tab=1", "tab=2", "tab=3", "tab=4", "tab=5", "tab=6", "category=Cardiovascular", "author=Jane%20Moss", "account" };
            string[] shown =
            {
                "title: Guidelines", "title: Search", "title: Notes", "title: Favourites", "title: About", "title: Sponsor",
                "title: Cardiovascular", "title: Jane Moss", "title: Login"
            };
            for (int i = 0; i < links.Length; i++)
            {
                phone.Run("nav nav_home");
                phone.Run("link ixtalor://" + links[i]);
                string screen = phone.Run("screen");
                Assert.True(screen.Contains(shown[i]), screen);
                Assert.Contains(i == 6 ? "Atrial fibrillation | Lena Fox" : i == 7 ? "Asthma in adults | Jane Moss" : shown[i], screen);
            }
        }

        [Fact]
        public void DeepLinkOpensGuidelineAndBackClosesDrawerThenReturnsHome()
        {
            var phone = AppSession.Start();
            phone.Run("dialog No");
            AppSession.SignIn(phone);
            phone.Run("open mgpguidelines://openGuideline?id=101");
            string screen = phone.Run("screen");
            Assert.Contains("action bar: shown", screen);
            Assert.Contains("page: Respiratory Asthma in adults: diagnosis and stepwise treatment Jane Moss", screen);

            phone.Run("nav");
            Assert.Contains("drawer:", phone.Run("screen"));
            phone.Run("back");
            Assert.Equal(screen, phone.Run("screen"));
            phone.Run("back");
            Assert.Contains("action bar: hidden", AppSession.WaitFor(phone, "link: Login -> ixtalor://account"));
        }

        [Fact]
        public void HttpLinkOpensInBrowser()
        {
            var phone = AppSession.Start();
            Assert.Contains("browser opens https://www.example.org/guidance", phone.Run("link https://www.example.org/guidance"));
        }
    }
}
