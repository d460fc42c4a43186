/*
 * The core library's example: publishes an update to the update server. It gets the content from
 * the content API with ContentRestService.GetContentAsync, writes it as UpdateContent.json, zips
 * that folder into the content zip, zips the app's HTML folder into the HTML zip, writes
 * UpdateStatusV2.json and uploads the three with FTPService.SaveFile, printing every callback line.
 *
 *   Publish CONTENT_VERSION HTML_VERSION [HTML_FOLDER] [WORK_FOLDER]
 *
 * HTML_FOLDER defaults to 002_IXTALORDroid/Assets/HTML, WORK_FOLDER to ixtalor-publish in the temp
 * folder. The environment variables IXTALOR_CONTENT_API and IXTALOR_FTP_HOST, where set, point the
 * services at other servers (ContentRestService.baseAddress and FTPService.host).
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using IXTALOR.Core.Services;
using IXTALOR.Enums;
using IXTALOR.Services;
using Newtonsoft.Json;

namespace IXTALOR.Examples.Publish
{
    public static class Program
    {
        public static async Task<int> Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("usage: Publish CONTENT_VERSION HTML_VERSION [HTML_FOLDER] [WORK_FOLDER]");
                return 2;
            }
            int contentVersion = int.Parse(args[0]);
            int htmlVersion = int.Parse(args[1]);
            string htmlFolder = args.Length > 2 ? args[2] : Path.Combine("002_IXTALORDroid", "Assets", "HTML");
            string workFolder = args.Length > 3 ? args[3] : Path.Combine(Path.GetTempPath(), "ixtalor-publish");
            ContentRestService.baseAddress = Environment.GetEnvironmentVariable("IXTALOR_CONTENT_API") ?? ContentRestService.baseAddress;
            FTPService.host = Environment.GetEnvironmentVariable("IXTALOR_FTP_HOST") ?? FTPService.host;

            var content = await ContentRestService.Instance().GetContentAsync(Console.WriteLine, true);
            if (content.Status != ResponseStatus.OK)
            {
                Console.Error.WriteLine("Getting the content failed: {0}", content.ErrorResponse[0].Message);
                return 1;
            }

            string contentFolder = Path.Combine(workFolder, "UpdateContent");
            Directory.CreateDirectory(contentFolder);
            File.WriteAllText(Path.Combine(contentFolder, "UpdateContent.json"), JsonConvert.SerializeObject(content.Content));
            string contentZip = Path.Combine(workFolder, $"UpdateContent_v{contentVersion}.zip");
            ZipService.ZipFolder(contentZip, contentFolder);
            Console.WriteLine("Wrote {0}: {1} guidelines in {2} navigations", contentZip, content.Content.Guidelines.Count, content.Content.Navigations.Count);

            var uploads = new List<string> { contentZip };
            string htmlZip = Path.Combine(workFolder, $"HTML_v{htmlVersion}.zip");
            if (Directory.Exists(htmlFolder))
            {
                ZipService.ZipFolder(htmlZip, htmlFolder);
                uploads.Add(htmlZip);
                Console.WriteLine("Wrote {0} from {1}", htmlZip, htmlFolder);
            }
            else
            {
                Console.WriteLine("No HTML folder at {0}: the HTML zip is not made", htmlFolder);
            }

            string statusFile = Path.Combine(workFolder, "UpdateStatusV2.json");
            File.WriteAllText(statusFile, JsonConvert.SerializeObject(new
            {
                ContentVersion = contentVersion,
                HtmlVersion = htmlVersion,
                HtmlFileName = Path.GetFileName(htmlZip),
                UpdateFileName = Path.GetFileName(contentZip)
            }));
            uploads.Add(statusFile);

            // The status file goes last, so that it never names a zip the server does not hold yet.
            var ftp = new FTPService();
            foreach (string file in uploads)
            {
                await ftp.SaveFile(file, Console.WriteLine);
            }
            return 0;
        }
    }
}
