/*
 * Search from the phone, over the content the sign-in stored: typing filters by title and by long
 * title, whatever the case; empty text lists every guideline.
 */
using Xunit;

namespace IXTALOR.Tests.App
{
    public class SearchTests
    {
        [Fact]
        public void TypingFiltersByTitleAndLongTitleAndEmptyTextListsAll()
        {
            var phone = AppSession.Start();
            AppSession.SignIn(phone);
            phone.Run("nav nav_search");
            Assert.Contains("EditText editTextSearch: (Search)\nListView listViewGuideline\n  [0] ", phone.Run("screen"));

            phone.Run("type editTextSearch copd");
            string screen = phone.Run("screen");
            Assert.Contains("COPD exacerbations | Ravi Shah", screen);
            Assert.DoesNotContain("[1]", screen);

            phone.Run("type editTextSearch Stroke Risk");
            screen = phone.Run("screen");
            Assert.Contains("Atrial fibrillation | Lena Fox", screen);
            Assert.DoesNotContain("[1]", screen);

            phone.Run("type editTextSearch ");
            screen = phone.Run("screen");
            Assert.Contains("EditText editTextSearch: (Search)", screen);
            Assert.Contains("  [3] ", screen);
            Assert.DoesNotContain("  [4] ", screen);
        }
    }
}
