/*
 * Uploads one local file by FTP into a fixed remote folder under the file's own name, and reports
 * each step as a text message through the callback.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using FluentFTP;

namespace IXTALOR.Core.Services
{
    public class FTPService
    {
        /// <summary>
        /// Read by each SaveFile call; runs point it at another FTP server before uploading.
        /// </summary>
        public static string host = "ftp.files.example";

        public FTPService()
        {
        }

        public async Task SaveFile(string file, Action<string> callback)
        {
            string user = "YOUR_FTP_USER";
            string pass = "YOUR_FTP_PASSWORD";
            string baseFolder = "/home/ixtalor/public_html/guidelines_app";

            callback($"Connecting to {host}");
            using (var client = new FtpClient(host))
            {
                client.Credentials = new System.Net.NetworkCredential(user, pass);
                await client.ConnectAsync();
                // If the client does not report itself connected, the method returns with no error and
                // no further callbacks.
                if (client.IsConnected)
                {
                    callback("Connected");

                    callback($"Uploading file {Path.GetFileName(file)}");
                    // Overwrites any remote file with the same name; the false argument means no
                    // missing remote folders are created, and FtpVerify.None skips checking the
                    // transfer.
                    await client.UploadFileAsync(file, $"{baseFolder}/{Path.GetFileName(file)}", FtpRemoteExists.Overwrite, false, FtpVerify.None);

                    callback("Disconnecting");
                    await client.DisconnectAsync();
                }
            }
        }
    }
}
