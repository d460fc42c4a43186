/*
 * The guideline screens from the phone, signed in so that the server's content is stored: the
 * groups, a group's list, the guideline page and its menu (favourite, note, contents), with the
 * favourites and notes lists the menu fills.
 */
using System;
using Device;
using Xunit;

namespace IXTALOR.Tests.App
{
    /// <summary>
    /// Every test signs in first, so the content published as version 1 is stored and the group and
    /// guideline lists have entries.
    /// </summary>
    public class GuidelineTests
    {
        // Guidelines in the drawer, the Respiratory group, then Asthma in adults (newest first).
        private static Phone OpenAsthma()
        {
            var phone = AppSession.Start();
            AppSession.SignIn(phone);
            phone.Run("nav nav_guidelines");
            // The first index 1 picks Respiratory from the groups. The second picks Asthma in
            // adults, which comes after COPD exacerbations at index 0.
            phone.Run("item listViewGuideline 1");
            phone.Run("item listViewGuideline 1");
            return phone;
        }

        [Fact]
        public void GroupsListTheirGuidelinesAndATapOpensTheFilledTemplate()
        {
            var phone = AppSession.Start();
            AppSession.SignIn(phone);
            phone.Run("nav nav_guidelines");
            // The groups are listed as Cardiovascular at 0, then Respiratory at 1.
            Assert.Contains("title: Guidelines\naction bar: shown\nListView listViewGuideline\n  [0] Cardiovascular\n  [1] Respiratory", phone.Run("screen"));

            phone.Run("item listViewGuideline 1");
            // Each row shows a colour, the title and the author. The Asthma row also carries a
            // further field, Nurse.
            Assert.Contains("title: Respiratory\naction bar: shown\nListView listViewGuideline\n"
                            + "  [0] [green] | COPD exacerbations | Ravi Shah\n  [1] [blue] | Asthma in adults | Jane Moss | Nurse", phone.Run("screen"));

            phone.Run("item listViewGuideline 1");
            string screen = phone.Run("screen");
            // The page is matched as plain text: group, headline, author, the two headings with
            // their text, then the date. The date is built with ToLongDateString, so it follows
            // the current culture the same way the page does.
            Assert.Contains("page: Respiratory Asthma in adults: diagnosis and stepwise treatment Jane Moss Diagnosis Use spirometry and FeNO. "
                            + "Treatment Step up to inhaled steroids. Published " + new DateTime(2023, 2, 1).ToLongDateString(), screen);
            Assert.Contains("colour: header.orange", screen);
            Assert.Contains("ad banner /AD_NETWORK_CODE/app_gln_respirat_con_ftr", screen);
            // With nothing saved yet, the menu shows the favourite-off and note-add icons.
            Assert.Contains("menu: favourites \"Favourite\" [ic_favourite_off], notes \"Notes\" [ic_note_add], contents \"Contents\"", screen);
        }

        [Fact]
        public void ContentsListScrollsToTheChosenHeading()
        {
            var phone = OpenAsthma();
            phone.Run("menu contents");
            // The contents dialog gives the guideline title as its message and lists the page's
            // two headings, Diagnosis and Treatment.
            Assert.Contains("dialog: Contents\n  message: Asthma in adults\n  ListView listView\n    [0] Diagnosis\n    [1] Treatment", phone.Run("screen"));

            phone.Run("item listView 1");
            string screen = phone.Run("screen");
            // The script's h2 index is one past the list position: item 1, Treatment, scrolls to
            // h2[2]. The dialog is closed afterwards.
            Assert.Contains("script: var yPos = ($('h2')[2]).offsetTop;window.scrollTo(0, yPos);", screen);
            Assert.DoesNotContain("dialog: Contents", screen);
        }

        [Fact]
        public void FavouriteOnShowsInFavouritesAndOffLeavesThem()
        {
            var phone = OpenAsthma();
            // The toggle swaps the icon to ic_favourite_on, and the Favourites list then holds
            // exactly this guideline.
            phone.Run("menu favourites");
            string screen = phone.Run("screen");
            Assert.Contains("favourites \"Favourite\" [ic_favourite_on]", screen);

            phone.Run("nav nav_favourites");
            screen = phone.Run("screen");
            // Only the row index and the title part are matched, because the colour tag between
            // them is not asserted.
            Assert.Contains("title: Favourites\naction bar: shown\nListView listViewGuideline\n  [0] ", screen);
            Assert.Contains("Asthma in adults | Jane Moss | Nurse", screen);
            Assert.DoesNotContain("[1]", screen);

            // Opening the guideline from Favourites shows the icon still on. Toggling again turns
            // it off, and the list comes back with no rows.
            phone.Run("item listViewGuideline 0");
            Assert.Contains("favourites \"Favourite\" [ic_favourite_on]", phone.Run("screen"));
            phone.Run("menu favourites");
            Assert.Contains("favourites \"Favourite\" [ic_favourite_off]", phone.Run("screen"));
            phone.Run("nav nav_favourites");
            Assert.DoesNotContain("[0]", phone.Run("screen"));
        }

        [Fact]
        public void SavedNoteIsListedInNotesAndATapThereOpensItsDialog()
        {
            var phone = OpenAsthma();
            phone.Run("menu notes");
            // With no note saved, the dialog opens with an empty edit text and Save and Cancel
            // buttons.
            Assert.Contains("dialog: Notes\n  EditText edit_text: \n  buttons: [Save] [Cancel]", phone.Run("screen"));
            phone.Run("type edit_text Check FeNO first");
            // Save closes the dialog and swaps the menu icon from ic_note_add to ic_note_edit.
            phone.Run("dialog Save");
            string screen = phone.Run("screen");
            Assert.Contains("notes \"Notes\" [ic_note_edit]", screen);
            Assert.DoesNotContain("dialog: Notes", screen);

            phone.Run("nav nav_notes");
            screen = phone.Run("screen");
            Assert.Contains("title: Notes\naction bar: shown\nListView listViewGuideline\n  [0] ", screen);
            Assert.Contains("Asthma in adults | Jane Moss | Nurse", screen);
            Assert.DoesNotContain("[1]", screen);

            // A tap in Notes opens the guideline page with its notes dialog already showing the
            // saved text.
            phone.Run("item listViewGuideline 0");
            screen = phone.Run("screen");
            Assert.Contains("page: Respiratory Asthma in adults", screen);
            Assert.Contains("dialog: Notes\n  EditText edit_text: Check FeNO first", screen);
        }
    }
}
