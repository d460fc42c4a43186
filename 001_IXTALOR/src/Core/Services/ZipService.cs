/*
 * Packs a folder into a zip and unpacks a zip into a folder using SharpZipLib. ExtractZipFile
 * walks the archive's entries and skips directories and any entry whose resolved path falls
 * outside the output folder. For each remaining entry it creates the needed subfolders and streams
 * the data to disk in 4 KB chunks, overwriting existing files. The finally block releases the
 * archive and its file stream even when an entry fails, but such an exception stops extraction
 * part way and leaves the files already written.
 */
using System;
using System.IO;
using ICSharpCode.SharpZipLib.Core;
using ICSharpCode.SharpZipLib.Zip;

namespace IXTALOR.Core.Services
{
    public static class ZipService
    {
        public static void ZipFolder(string fileName, string sourceDirectory)
        {
            FastZip fastZip = new FastZip();
            // true recurses into subfolders, and the null filter includes every file.
            fastZip.CreateZip(fileName, sourceDirectory, true, null);
        }
        
        public static void ExtractZipFile(string archiveFilenameIn, string password, string outFolder)
        {
            ZipFile zf = null;
            try
            {
                FileStream fs = File.OpenRead(archiveFilenameIn);
                zf = new ZipFile(fs);
                // A null or empty password is never set on the archive.
                if (!String.IsNullOrEmpty(password))
                {
                    zf.Password = password;     // AES encrypted entries are handled automatically
                }
                foreach (ZipEntry zipEntry in zf)
                {
                    if (!zipEntry.IsFile)
                    {
                        continue;           // Ignore directories
                    }
                    String entryFileName = zipEntry.Name;

                    String fullZipToPath = Path.Combine(outFolder, entryFileName);
                    // With outFolder out, an entry named ../x.txt resolves beside out and is
                    // skipped, as is an entry with an absolute name, since Path.Combine returns
                    // the absolute path unchanged; sub/a.txt becomes out/sub/a.txt.
                    if (!IsInsideFolder(outFolder, fullZipToPath))
                    {
                        continue;           // Ignore entries that resolve outside the output folder
                    }

                    byte[] buffer = new byte[4096];
                    Stream zipStream = zf.GetInputStream(zipEntry);
                    string directoryName = Path.GetDirectoryName(fullZipToPath);
                    // With an empty outFolder and an entry named a.txt, the directory part is
                    // empty, and this check keeps it from reaching CreateDirectory, which rejects
                    // an empty path.
                    if (directoryName.Length > 0)
                    {
                        Directory.CreateDirectory(directoryName);
                    }
                    // Unzip file in buffered chunks. This is just as fast as unpacking to a buffer the full size of the file, but does not waste memory.
                    // The "using" will close the stream even if an exception occurs.
                    using (FileStream streamWriter = File.Create(fullZipToPath))
                    {
                        StreamUtils.Copy(zipStream, streamWriter, buffer);
                    }
                }
            }
            finally
            {
                if (zf != null)
                {
                    zf.IsStreamOwner = true; // Makes close also shut the underlying stream
                    zf.Close(); // Ensure we release resources
                }
            }

        }

        /// <summary>
        /// Compares full paths as plain ordinal prefixes, so a difference only in letter case
        /// counts as outside even on file systems that ignore case.
        /// </summary>
        private static bool IsInsideFolder(string folder, string path)
        {
            // An empty or null folder is treated as the current directory.
            string baseFull = Path.GetFullPath(String.IsNullOrEmpty(folder) ? "." : folder);
            if (!baseFull.EndsWith(Path.DirectorySeparatorChar.ToString()) && !baseFull.EndsWith(Path.AltDirectorySeparatorChar.ToString()))
            {
                // Without the trailing separator, /data/out would also be a prefix of
                // /data/outside/x; with it, only paths inside the folder match.
                baseFull += Path.DirectorySeparatorChar;
            }
            string targetFull = Path.GetFullPath(path);
            return targetFull.StartsWith(baseFull, StringComparison.Ordinal);
        }

    }
}
