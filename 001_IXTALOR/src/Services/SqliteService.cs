/*
 * Stores users, navigations, guidelines, notes, favourites and update status in a local SQLite
 * file at a fixed path in the documents folder, through one lazily opened async connection.
 * Instance() returns one shared service, and every data method goes through GetDbConnection, which
 * opens the connection on first use and again after CloseDbConnectionAsync. Tables are created by
 * CreateDatabaseAsync only when the file does not yet exist, so it has to run before any query on
 * a fresh install. User and UpdateStatus are kept as a single row with Id 1. SaveUpdateAsync
 * replaces all navigations and guidelines with a downloaded Update, and favourites and notes point
 * to guidelines by guideline code.
 */
using IXTALOR.Core.Models;
using IXTALOR.Core.Services;
using SQLite;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.IO;

namespace IXTALOR.Services
{
    public class SqliteService
    {
        private static SqliteService _singleton;
        private SQLiteAsyncConnection _connection;
        /// <summary>
        /// Changing this file name makes the app start on a new, empty database file.
        /// </summary>
        public static readonly string dbPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "ixtalor_v2_4.db3");

        public static SqliteService Instance()
        {
            if (_singleton == null)
            {
                _singleton = new SqliteService();
            }

            return _singleton;
        }

        /// <summary>
        /// Opens read-write, creating the file if needed. FullMutex serializes use of the
        /// connection across threads, and storeDateTimeAsTicks fixes how DateTime values such as
        /// DateCreated are stored and ordered, so it must match existing files.
        /// </summary>
        public SQLiteAsyncConnection GetDbConnection()
        {
            if (_connection == null)
            {
                
                System.Console.WriteLine(dbPath);
                _connection = new SQLiteAsyncConnection(dbPath, SQLiteOpenFlags.ReadWrite | SQLiteOpenFlags.Create | SQLiteOpenFlags.FullMutex, storeDateTimeAsTicks: true);
            }
            return _connection;
        }


        /// <summary>
        /// Checks only that the file exists, not that its tables do.
        /// </summary>
        public bool DatabaseExists()
        {
            return File.Exists(dbPath);
        }
        /// <summary>
        /// Nulls the field after closing so the next GetDbConnection opens a fresh connection.
        /// </summary>
        public async Task CloseDbConnectionAsync()
        {
            if (_connection != null)
            {
                await _connection.CloseAsync();
                _connection = null;
            }
        }
        /// <summary>
        /// The existence check must come before GetDbConnection, because opening with Create makes
        /// the file; an existing file gets no table creation at all.
        /// </summary>
        public async Task CreateDatabaseAsync()
        {
            if (!File.Exists(dbPath))
            {
                var db = GetDbConnection();
                await db.CreateTableAsync<User>();
                await db.CreateTableAsync<Navigation>();
                await db.CreateTableAsync<Guideline>();
                await db.CreateTableAsync<Note>();
                await db.CreateTableAsync<Favourite>();
                await db.CreateTableAsync<UpdateStatus>();
                System.Console.WriteLine("Database created");
            }
            else {
                System.Console.WriteLine("Database already exists");
            }
        }
        /// <summary>
        /// Removes every row from every table but keeps the file and table definitions, so
        /// DatabaseExists stays true afterwards.
        /// </summary>
        public async Task DeleteDatabaseAsync()
        {
            var db = GetDbConnection();
            await db.DeleteAllAsync<User>();
            await db.DeleteAllAsync<Navigation>();
            await db.DeleteAllAsync<Note>();
            await db.DeleteAllAsync<Guideline>();
            await db.DeleteAllAsync<Favourite>();
            await db.DeleteAllAsync<UpdateStatus>();
            System.Console.WriteLine("Database deleted");
        }
              

        #region User Operations
        public async Task<User> GetUserAsync()
        {
            return await GetDbConnection().Table<User>().FirstOrDefaultAsync();

        }
        /// <summary>
        /// Any Id of 1 or less becomes 1 (for example 0 becomes 1), so first saves and re-saves
        /// replace the same row; a larger Id is kept and adds another row, while GetUserAsync
        /// returns only the first row.
        /// </summary>
        public async Task SaveUserAsync(User user)
        {
            if (user.Id <= 1)
            {
                user.Id = 1;
            }
            await GetDbConnection().InsertOrReplaceAsync(user);
        }
        #endregion

        #region Update Operations
        public async Task<UpdateStatus> GetUpdateStatusAsync()
        {
            return await GetDbConnection().Table<UpdateStatus>().FirstOrDefaultAsync();
        }
        /// <summary>
        /// Clears navigations and guidelines, then inserts the downloaded ones as separate steps,
        /// reporting each step through callback. If an insert fails after the deletes, those tables
        /// stay empty until a later save succeeds.
        /// </summary>
        public async Task SaveUpdateAsync(Update update, Action<string> callback)
        {
            callback("Deleting Navigation records");
            await GetDbConnection().DeleteAllAsync<Navigation>();
            callback("Deleting Guideline records");
            await GetDbConnection().DeleteAllAsync<Guideline>();
            callback("Saving Navigations");
            // Keeps only the first navigation for each Name; for example, three stories under
            // navigation "A" give one row.
            var distinctNavigations = update.Navigations.GroupBy(x => x.Name).Select(x => x.First());
            await GetDbConnection().InsertAllAsync(distinctNavigations, true); 
            callback("Saving Guidelines");
            // The true argument runs each bulk insert inside its own transaction.
            await GetDbConnection().InsertAllAsync(update.Guidelines.Distinct(), true);

        }
        /// <summary>
        /// Uses the same Id clamp as SaveUserAsync, so update status stays a single row with Id 1.
        /// </summary>
        public async Task SaveUpdateStatusAsync(UpdateStatus updateStatus)
        {
            if (updateStatus.Id <= 1)
            {
                updateStatus.Id = 1;
            }
            await GetDbConnection().InsertOrReplaceAsync(updateStatus);
        }
        #endregion

        #region Guideline Operations
        public async Task<Guideline> GetGuidelineAsync(int id)
        {
            return await GetDbConnection().Table<Guideline>().FirstOrDefaultAsync(x => x.Id == id);
        }
        public async Task<List<Guideline>> GetGuidelinesAsync()
        {
            return await GetDbConnection().Table<Guideline>().ToListAsync();
        }
        public async Task<List<Guideline>> GetGuidelinesByNavigationNameAsync(string navigationName)
        {
            // Returns exact NavigationName matches, newest DateCreated first.
            return await GetDbConnection().Table<Guideline>().OrderByDescending(x=> x.DateCreated).Where(x => x.NavigationName.Equals(navigationName)).ToListAsync();
        }
        public async Task<List<Guideline>> GetGuidelinesByAuthorAsync(string author)
        {
            return await GetDbConnection().Table<Guideline>().OrderByDescending(x => x.DateCreated).Where(x => x.Author.Equals(author)).ToListAsync();
        }
        public async Task<List<Guideline>> SearchGuidelinesAsync(string searchText)
        {
            // searchText must not be null. Text that is empty after trimming returns every
            // guideline; otherwise the result is a case-insensitive substring match on Title or
            // LongTitle.
            searchText = searchText.ToLower().Trim();
            if(string.IsNullOrEmpty(searchText))
            {
                return await GetGuidelinesAsync();
            }
            return await GetDbConnection().Table<Guideline>().Where(x => x.Title.ToLower().Contains(searchText) || x.LongTitle.ToLower().Contains(searchText)).ToListAsync();
        }
        public async Task SaveGuidelineAsync(Guideline guideline)
        {
            await GetDbConnection().InsertOrReplaceAsync(guideline);
        }
        #endregion

        #region Nav item Operations
        public async Task<Navigation> GetNavigationAsync(string name)
        {
            return await GetDbConnection().Table<Navigation>().FirstOrDefaultAsync(x => x.Name == name);
        }
        public async Task<List<Navigation>> GetNavigationsAsync()
        {
            return await GetDbConnection().Table<Navigation>().OrderBy(x => x.Name).ToListAsync();
        }
        public async Task SaveNavigationAsync(Navigation navigation)
        {
            await GetDbConnection().InsertOrReplaceAsync(navigation);
        }
        #endregion

        #region Favourites
        /// <summary>
        /// Inserts a favourite with a new GUID Id when none exists for the code, and otherwise
        /// deletes the first match found, so two calls return the table to its earlier state.
        /// </summary>
        public async Task ToggleFavouritesAsync(string guidelineCode)
        {
            var connection = GetDbConnection();
            var existingFavourite = await connection.Table<Favourite>().Where(x => x.GuidelineCode == guidelineCode).FirstOrDefaultAsync();
            if (existingFavourite == null)
            {
                var favourite = new Favourite
                {
                    Id = Guid.NewGuid().ToString(),
                    GuidelineCode = guidelineCode
                };
                await connection.InsertAsync(favourite);
            }
            else {
                await connection.DeleteAsync(existingFavourite);
            }
        }
        public async Task<int> FavouriteCountAsync()
        {
            return await GetDbConnection().Table<Favourite>().CountAsync();
        }
        /// <summary>
        /// The inner join returns only favourites whose code matches a stored guideline, so
        /// favourites for guidelines removed by an update are left out.
        /// </summary>
        public async Task<List<Guideline>> GetFavouritesAsync()
        {
            var query =
                 GetDbConnection()
                  .QueryAsync<Guideline>("SELECT Guideline.* FROM Guideline INNER JOIN Favourite ON Favourite.GuidelineCode = Guideline.Code", new object[] { });

            return await query;
        }
        public async Task<bool> IsFavouriteAsync(string guidelineCode)
        {
            var count = await GetDbConnection().Table<Favourite>().Where(x => x.GuidelineCode.Equals(guidelineCode)).CountAsync();
            return count > 0;
        }
        #endregion

        #region Notes
        public async Task<int> NoteCountAsync()
        {
            return await GetDbConnection().Table<Note>().CountAsync();
        }
        /// <summary>
        /// Returns the guidelines that have notes, not the notes themselves, joined on guideline
        /// code.
        /// </summary>
        public async Task<List<Guideline>> GetNotesAsync()
        {
            var query =
                 GetDbConnection()
                  .QueryAsync<Guideline>("SELECT Guideline.* FROM Guideline INNER JOIN Note ON Note.GuidelineCode = Guideline.Code", new object[] { });
            return await query;
        }
        public async Task<bool> IsNoteAsync(string guidelineCode)
        {
            var count = await GetDbConnection().Table<Note>().Where(x => x.GuidelineCode.Equals(guidelineCode)).CountAsync();
            return count > 0 ;
        }
        /// <summary>
        /// When no note exists, returns an unsaved note with empty text and a new GUID Id. It is
        /// persisted only through SaveNoteAsync, and IsNoteAsync stays false until then.
        /// </summary>
        public async Task<Note> GetNoteAsync(string guidelineCode)
        {
            var note = await GetDbConnection().Table<Note>().Where(x => x.GuidelineCode.Equals(guidelineCode)).FirstOrDefaultAsync();

            if(note == null)
            {
                note = new Note
                {
                    GuidelineCode = guidelineCode,
                    NoteText = string.Empty,
                    Id = Guid.NewGuid().ToString()
                };
            }

            return note;
        }
        /// <summary>
        /// InsertOrReplace matches on the primary key, so saving the object from GetNoteAsync again
        /// updates that same note.
        /// </summary>
        public async Task SaveNoteAsync(Note note)
        {
            await GetDbConnection().InsertOrReplaceAsync(note);
        }
        public async Task DeleteNoteAsync(Note note)
        {
            await GetDbConnection().DeleteAsync(note);
        }
        #endregion
    }
}
