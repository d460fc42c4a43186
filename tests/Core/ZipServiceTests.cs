using System;
using System.IO;
using System.Text;
using ICSharpCode.SharpZipLib.Zip;
using IXTALOR.Core.Services;
using Xunit;

namespace IXTALOR.Tests.Core
{
    public class ZipServiceTests
    {
        private static string NewDir()
        {
            var dir = Path.Combine(Path.GetTempPath(), "ixtalor-zip-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        [Fact]
        public void ZipFolderThenExtract_GivesBackFilesAndSubfolders()
        {
            var root = NewDir();
            var src = Path.Combine(root, "src");
            Directory.CreateDirectory(Path.Combine(src, "sub"));
            File.WriteAllText(Path.Combine(src, "a.txt"), "alpha");
            File.WriteAllText(Path.Combine(src, "sub", "b.html"), "<h2>beta</h2>");
            var zip = Path.Combine(root, "html.zip");

            ZipService.ZipFolder(zip, src);
            ZipService.ExtractZipFile(zip, null, Path.Combine(root, "out"));

            Assert.Equal("alpha", File.ReadAllText(Path.Combine(root, "out", "a.txt")));
            Assert.Equal("<h2>beta</h2>", File.ReadAllText(Path.Combine(root, "out", "sub", "b.html")));
        }

        [Fact]
        public void ExtractZipFile_SkipsEntriesOutsideTheFolder()
        {
            var root = NewDir();
            var zip = Path.Combine(root, "evil.zip");
            using (var zs = new ZipOutputStream(File.Create(zip)))
            {
                foreach (var name in new[] { "../x.txt", "ok.txt" })
                {
                    zs.PutNextEntry(new ZipEntry(name));
                    var data = Encoding.UTF8.GetBytes(name);
                    zs.Write(data, 0, data.Length);
                }
            }

            ZipService.ExtractZipFile(zip, "", Path.Combine(root, "out"));

            Assert.False(File.Exists(Path.Combine(root, "x.txt")));
            Assert.Equal("ok.txt", File.ReadAllText(Path.Combine(root, "out", "ok.txt")));
        }

        [Fact]
        public void ExtractZipFile_WithPassword()
        {
            var root = NewDir();
            var src = Path.Combine(root, "src");
            Directory.CreateDirectory(src);
            File.WriteAllText(Path.Combine(src, "c.json"), "{\"v\":3}");
            var zip = Path.Combine(root, "content.zip");
            new FastZip { Password = "s3cret", EntryEncryptionMethod = ZipEncryptionMethod.AES256 }.CreateZip(zip, src, true, null);

            ZipService.ExtractZipFile(zip, "s3cret", Path.Combine(root, "out"));

            Assert.Equal("{\"v\":3}", File.ReadAllText(Path.Combine(root, "out", "c.json")));
        }
    }
}
