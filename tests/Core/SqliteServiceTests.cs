using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using IXTALOR.Core.Models;
using IXTALOR.Services;
using Xunit;

namespace IXTALOR.Tests.Core
{
    public class SqliteServiceTests
    {
        // Each test starts from made but empty tables, whatever ran before it.
        private static async Task<SqliteService> EmptyDb()
        {
            var db = SqliteService.Instance();
            await db.CreateDatabaseAsync();
            await db.DeleteDatabaseAsync();
            return db;
        }

        private static Guideline G(int id, string code, string nav, string author, string title, string longTitle, int day) =>
            new Guideline { Id = id, Code = code, NavigationName = nav, Author = author, Title = title, LongTitle = longTitle, DateCreated = new DateTime(2020, 1, day) };

        private static async Task<SqliteService> WithUpdate()
        {
            var db = await EmptyDb();
            var update = new Update();
            update.Navigations.Add(new Navigation { Name = "Cardio", Code = "c1" });
            update.Navigations.Add(new Navigation { Name = "Cardio", Code = "c2" });
            update.Navigations.Add(new Navigation { Name = "Renal", Code = "r1" });
            update.Guidelines.Add(G(1, "G1", "Cardio", "Smith", "Heart Failure", "Chronic heart failure in adults", 1));
            update.Guidelines.Add(G(2, "G2", "Cardio", "Jones", "Angina", "Stable ANGINA management", 3));
            update.Guidelines.Add(G(3, "G3", "Renal", "Smith", "Kidney injury", "Acute kidney injury", 2));
            await db.SaveUpdateAsync(update, s => { });
            return db;
        }

        [Fact]
        public async Task CreateDatabaseAsync_MakesTablesOnAFreshFile()
        {
            var db = SqliteService.Instance();
            await db.CloseDbConnectionAsync();
            File.Delete(SqliteService.dbPath);
            await db.CreateDatabaseAsync();
            Assert.True(db.DatabaseExists());
            foreach (var table in new[] { "User", "Navigation", "Guideline", "Note", "Favourite", "UpdateStatus" })
            {
                Assert.NotEmpty(await db.GetDbConnection().GetTableInfoAsync(table));
            }
        }

        [Fact]
        public async Task SaveUpdateAsync_KeepsOneNavigationPerNameAndReplacesRows()
        {
            var db = await WithUpdate();
            var update = new Update();
            update.Navigations.Add(new Navigation { Name = "Neuro" });
            update.Guidelines.Add(G(9, "G9", "Neuro", "Brown", "Stroke", "Stroke", 1));
            await db.SaveUpdateAsync(update, s => { });
            Assert.Equal(new[] { "Neuro" }, (await db.GetNavigationsAsync()).Select(n => n.Name));
            Assert.Equal(new[] { "G9" }, (await db.GetGuidelinesAsync()).Select(g => g.Code));

            db = await WithUpdate();
            var navs = await db.GetNavigationsAsync();
            Assert.Equal(new[] { "Cardio", "Renal" }, navs.Select(n => n.Name));
            Assert.Equal("c1", navs[0].Code);
        }

        [Fact]
        public async Task GuidelineQueries()
        {
            var db = await WithUpdate();
            Assert.Equal(new[] { "G2", "G1" }, (await db.GetGuidelinesByNavigationNameAsync("Cardio")).Select(g => g.Code));
            Assert.Equal(new[] { "G3", "G1" }, (await db.GetGuidelinesByAuthorAsync("Smith")).Select(g => g.Code));
            Assert.Equal(new[] { "G1" }, (await db.SearchGuidelinesAsync("HEART")).Select(g => g.Code));
            Assert.Equal(new[] { "G2" }, (await db.SearchGuidelinesAsync(" angina man")).Select(g => g.Code));
            Assert.Equal(new[] { "G3" }, (await db.SearchGuidelinesAsync("acute")).Select(g => g.Code));
            Assert.Equal(3, (await db.SearchGuidelinesAsync(" ")).Count);
        }

        [Fact]
        public async Task ToggleFavouritesAsync_OnThenOff()
        {
            var db = await WithUpdate();
            await db.ToggleFavouritesAsync("G2");
            Assert.Equal(1, await db.FavouriteCountAsync());
            Assert.True(await db.IsFavouriteAsync("G2"));
            Assert.False(await db.IsFavouriteAsync("G1"));
            Assert.Equal("G2", Assert.Single(await db.GetFavouritesAsync()).Code);

            await db.ToggleFavouritesAsync("G2");
            Assert.Equal(0, await db.FavouriteCountAsync());
            Assert.False(await db.IsFavouriteAsync("G2"));
            Assert.Empty(await db.GetFavouritesAsync());
        }

        [Fact]
        public async Task Notes_FreshSaveListDelete()
        {
            var db = await WithUpdate();
            var note = await db.GetNoteAsync("G3");
            Assert.Equal("G3", note.GuidelineCode);
            Assert.Equal(string.Empty, note.NoteText);
            Assert.False(await db.IsNoteAsync("G3"));
            Assert.Equal(0, await db.NoteCountAsync());

            note.NoteText = "check eGFR";
            await db.SaveNoteAsync(note);
            Assert.Equal(1, await db.NoteCountAsync());
            Assert.True(await db.IsNoteAsync("G3"));
            Assert.Equal("G3", Assert.Single(await db.GetNotesAsync()).Code);
            var saved = await db.GetNoteAsync("G3");
            Assert.Equal((note.Id, "check eGFR"), (saved.Id, saved.NoteText));

            await db.DeleteNoteAsync(saved);
            Assert.Equal(0, await db.NoteCountAsync());
            Assert.False(await db.IsNoteAsync("G3"));
        }

        [Fact]
        public async Task UserAndUpdateStatus_KeepOneRow_DeleteDatabaseEmptiesAll()
        {
            var db = await WithUpdate();
            await db.SaveUserAsync(new User { Username = "a" });
            await db.SaveUserAsync(new User { Username = "b" });
            await db.SaveUpdateStatusAsync(new UpdateStatus { HtmlVersion = 1 });
            await db.SaveUpdateStatusAsync(new UpdateStatus { HtmlVersion = 2 });
            var conn = db.GetDbConnection();
            Assert.Equal(1, await conn.Table<User>().CountAsync());
            Assert.Equal("b", (await db.GetUserAsync()).Username);
            Assert.Equal(1, await conn.Table<UpdateStatus>().CountAsync());
            Assert.Equal(2, (await db.GetUpdateStatusAsync()).HtmlVersion);

            await db.ToggleFavouritesAsync("G1");
            await db.SaveNoteAsync(await db.GetNoteAsync("G1"));
            await db.DeleteDatabaseAsync();
            Assert.Equal(0, await conn.Table<User>().CountAsync());
            Assert.Equal(0, await conn.Table<Navigation>().CountAsync());
            Assert.Equal(0, await conn.Table<Guideline>().CountAsync());
            Assert.Equal(0, await conn.Table<Note>().CountAsync());
            Assert.Equal(0, await conn.Table<Favourite>().CountAsync());
            Assert.Equal(0, await conn.Table<UpdateStatus>().CountAsync());
        }
    }
}
