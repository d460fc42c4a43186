/*
 * Compares the update status reported by a server with the one stored in SQLite, then downloads
 * and unzips an HTML package and, when needed, a content package whose JSON is saved to SQLite.
 * ForceUpdate runs the update at once; CheckUpdates first asks the user with a yes/no dialog, and
 * only when nothing is stored yet or a version grew. Both go through UpdateHTML, which may call
 * GetContent. All of them share the isError field, so a failed content download stops the new
 * status from being saved. HUD changes are posted to the UI thread through the activity.
 */
using AndroidHUD;
using Android.App;
using IXTALOR.Core.Models;
using IXTALOR.Core.Services;
using IXTALOR.Enums;
using IXTALOR.Models;
using IXTALOR.Services;
using Newtonsoft.Json;
using System;
using System.IO;
using System.IO.Compression;
using System.Threading.Tasks;

namespace IXTALOR.Droid.Services
{
    public class UpdateService
    {
        private Activity _activity;
        /// <summary>
        /// Reset at the start of ForceUpdate and CheckUpdates, and set when the status request or a
        /// download fails; UpdateHTML checks it before saving the status, and both public methods
        /// return it.
        /// </summary>
        private bool isError;

        public UpdateService(Android.App.Activity activity)
        {
            _activity = activity;
        }

        /// <summary>
        /// Returns true on failure. Passing forceUpdate as true makes UpdateHTML fetch content even
        /// without a stored user or a newer content version.
        /// </summary>
        public async Task<bool> ForceUpdate()
        {
            isError = false;
            var res = await UpdateRestService.Instance().GetUpdateStatusAsync();

            if (res.Status != ResponseStatus.OK)
            {
                isError = true;
            }
            else
            {
                var updateStatus = res.Content;
                var currentUpdateStatus = await SqliteService.Instance().GetUpdateStatusAsync();

                // one update for all scenarios: update html / get content only if version changed / get content first time launching
                await UpdateHTML(updateStatus, currentUpdateStatus, true);
            }

            this._activity.RunOnUiThread(() =>
            {
                AndHUD.Shared.Dismiss();
            });

            return isError;
        }

        public async Task<bool> CheckUpdates()
        {
            isError = false;
            var res = await UpdateRestService.Instance().GetUpdateStatusAsync();

            if (res.Status != ResponseStatus.OK)
            {
                isError = true;
            }
            else
            {
                var updateStatus = res.Content;
                var currentUpdateStatus = await SqliteService.Instance().GetUpdateStatusAsync();

                // Example: stored HtmlVersion 3 and ContentVersion 5 against remote 3 and 6 shows
                // the dialog; remote 3 and 5 shows nothing.
                if (currentUpdateStatus == null ||
                    updateStatus.HtmlVersion > currentUpdateStatus.HtmlVersion ||
                    updateStatus.ContentVersion > currentUpdateStatus.ContentVersion)
                {
                    _activity.RunOnUiThread(() =>
                    {
                        DialogService.ShowYesNoChoice(_activity, "Update Available", "There is an update available. Would you like to download it?", async () =>
                        {
                            // one update for all scenarios: update html / get content only if version changed / get content first time launching
                            await UpdateHTML(updateStatus, currentUpdateStatus);
                        });
                    });
                }
            }

            this._activity.RunOnUiThread(() =>
            {
                AndHUD.Shared.Dismiss();
            });

            // The dialog callback runs after this method returns, so the result reflects only the
            // status request, not the download the user may start.
            return isError;
        }

        private async Task UpdateHTML(UpdateStatus updateStatus, UpdateStatus currentUpdateStatus, bool forceUpdate = false)
        {
            // A message of -1 length keeps the HUD up until a later Dismiss or Show replaces it.
            _activity.RunOnUiThread(() =>
            {
                AndHUD.Shared.Show(_activity, "Updating app data...", -1, MaskType.Black);
            });

            var res = await UpdateRestService.Instance().DownloadHtmlUpdateAsync(updateStatus.HtmlFileName);

            if (res.Status != ResponseStatus.OK)
                isError = true;
            else
            {
                // download update file and unzip
                var fileData = res.Content;
                string unzipPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                using Stream zipStream = new MemoryStream(fileData);//this byte is the downloaded file.
                using ZipArchive zipArchive = new ZipArchive(zipStream);
                // Overwrites same-named files already in the Personal folder, so HTML files from
                // the new package replace earlier ones.
                zipArchive.ExtractToDirectory(unzipPath, true);

                // may have to re-download new content if not current
                var user = await SqliteService.Instance().GetUserAsync();

                // Outside a forced update, content is fetched only when a user is stored and
                // either status is missing or ContentVersion increased.
                if (forceUpdate || (user != null && (updateStatus == null || currentUpdateStatus == null || updateStatus.ContentVersion > currentUpdateStatus.ContentVersion)))
                {
                    await GetContent(updateStatus);
                }

                // save latest status, unless the content download failed, so that it is tried again
                if (!isError)
                    await SqliteService.Instance().SaveUpdateStatusAsync(updateStatus);
            }

            // Runs whether the download succeeded or failed, so the HUD is always cleared.
            _activity.RunOnUiThread(() =>
            {
                AndHUD.Shared.Dismiss();
            });
        }

        public async Task GetContent(UpdateStatus updateStatus)
        {
            _activity.RunOnUiThread(() =>
            {
                AndHUD.Shared.Show(_activity, "Loading data...", -1, MaskType.Black);
            });

            // update content
            var res = await UpdateRestService.Instance().DownloadHtmlUpdateAsync(updateStatus.UpdateFileName);

            if (res.Status != ResponseStatus.OK)
                isError = true;
            else
            {
                // download update file and unzip
                var fileData = res.Content;
                // Each package unzips into its own folder named after UpdateFileName without its
                // extension, e.g. "content_6.zip" goes to Personal/content_6, which is deleted
                // again at the end.
                string unzipPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), Path.GetFileNameWithoutExtension(updateStatus.UpdateFileName));
                using Stream zipStream = new MemoryStream(fileData);//this byte is the downloaded file.
                using ZipArchive zipArchive = new ZipArchive(zipStream);
                zipArchive.ExtractToDirectory(unzipPath, true);

                _activity.RunOnUiThread(() =>
                {
                    AndHUD.Shared.Show(_activity, "Saving app data...", -1, MaskType.Black);
                });

                // load JSON file
                var json = File.ReadAllText(Path.Combine(unzipPath, "UpdateContent.json"));
                // The archive must hold UpdateContent.json at its root. The parsed update is kept
                // on ContentRestService as PendingUpdate before it is saved.
                ContentRestService.Instance().PendingUpdate = JsonConvert.DeserializeObject<Update>(json);

                // save to SQLITE
                await SqliteService.Instance().SaveUpdateAsync(ContentRestService.Instance().PendingUpdate, UpdateProgress);

                // cleanup
                Directory.Delete(unzipPath, true);
            }

            _activity.RunOnUiThread(() =>
            {
                AndHUD.Shared.Dismiss();
            });
        }

        /// <summary>
        /// Handed to SaveUpdateAsync as its progress callback; each message replaces the HUD text
        /// on the UI thread.
        /// </summary>
        void UpdateProgress(string message)
        {
            _activity.RunOnUiThread(() =>
            {
                AndHUD.Shared.Show(_activity, message, -1, MaskType.Black);
            });
        }
    }
}
