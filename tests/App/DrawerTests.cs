/*
 * The drawer's items from the phone, and the pages and the key they open that need no content:
 * About and Sponsor, and the key to colours.
 */
using Xunit;

namespace IXTALOR.Tests.App
{
    /// <summary>
    /// The assertions match the text lines phone.Run("screen") prints, such as title, action bar,
    /// views and drawer. A change in wording or order there breaks them.
    /// </summary>
    public class DrawerTests
    {
        [Fact]
        public void EachItemOpensItsScreenAndContributeOnlyClosesTheDrawer()
        {
            var phone = AppSession.Start();
            AppSession.SignIn(phone);
            phone.Run("nav");
            // All eight items must appear in this order, each as id and quoted label.
            Assert.Contains("drawer: nav_home \"Home\", nav_guidelines \"Guidelines\", nav_search \"Search\", nav_notes \"Notes\", "
                            + "nav_favourites \"Favourites\", nav_about \"About\", nav_key \"Key to Colours\", nav_contribute \"Contribute\"", phone.Run("screen"));

            // Each pair gives a drawer item id and the start of the screen it must show. Opening
            // any of them also closes the drawer, which the second assertion checks. Only
            // Guidelines lists an entry here, Cardiovascular, because signing in stored the
            // content.
            foreach (var (item, shown) in new[] { ("nav_guidelines", "title: Guidelines\naction bar: shown\nListView listViewGuideline\n  [0] Cardiovascular"),
                         ("nav_search", "title: Search\naction bar: shown\nEditText editTextSearch: (Search)"), ("nav_notes", "title: Notes\naction bar: shown\nListView"),
                         ("nav_favourites", "title: Favourites\naction bar: shown\nListView"), ("nav_about", "title: About\naction bar: shown\nWebView"),
                         ("nav_key", "title: Key to Colours\naction bar: shown\nListView") })
            {
                phone.Run("nav " + item);
                string screen = phone.Run("screen");
                Assert.Contains(shown, screen);
                Assert.DoesNotContain("drawer:", screen);
            }

            // Contribute leaves the last screen, Key to Colours from the loop's final item, in
            // place and only closes the drawer.
            phone.Run("nav nav_contribute");
            string closed = phone.Run("screen");
            Assert.Contains("title: Key to Colours", closed);
            Assert.DoesNotContain("drawer:", closed);

            // Home hides the action bar. Its logout link is polled with WaitFor rather than read
            // from a single screen.
            phone.Run("nav nav_home");
            Assert.Contains("action bar: hidden", AppSession.WaitFor(phone, "link: Logout -> ixtalor://logout"));
        }

        [Fact]
        public void AboutAndSponsorShowTheirPages()
        {
            var phone = AppSession.Start();
            AppSession.SignIn(phone);
            // The tab=6 link opens the Sponsor page in a WebView loaded from a file URL. About is
            // then reached straight from the drawer.
            phone.Run("link ixtalor://tab=6");
            string screen = phone.Run("screen");
            Assert.Contains("title: Sponsor\naction bar: shown\nWebView webView: file://", screen);
            Assert.Contains("page: Our Sponsor IXTALOR is free to use thanks to its sponsor.", screen);
            phone.Run("nav nav_about");
            Assert.Contains("page: About IXTALOR IXTALOR gathers clinical guidelines by group and author", phone.Run("screen"));
        }

        [Fact]
        public void KeyListsEachTypeWithItsColour()
        {
            // No sign-in is needed here: the key lists five fixed types, each with its colour name
            // in brackets.
            var phone = AppSession.Start();
            phone.Run("nav nav_key");
            Assert.Contains("ListView listViewGuideline\n  [0] [blue] | NICE - National Institute for Health and Care Excellence\n"
                            + "  [1] [purple] | DHSC - Department of Health and Social Care; PHE - Public Health England\n"
                            + "  [2] [green] | SIGN - Scottish Intercollegiate Guidelines Network\n"
                            + "  [3] [orange] | Independent professional body guideline\n  [4] [yellow] | Working Party guideline", phone.Run("screen"));
            // Tapping a key entry leaves the Key to Colours screen where it was.
            phone.Run("item listViewGuideline 0");
            Assert.Contains("title: Key to Colours", phone.Run("screen"));
        }
    }
}
