using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using IXTALOR.Core.Services;
using IXTALOR.Enums;
using Xunit;

namespace IXTALOR.Tests.Core
{
    public class FTPServiceTests
    {
        [Fact]
        public async Task SaveFile_UploadsAFileThatTheUpdateServerServes()
        {
            LocalServers.Start();
            string name = $"Upload_test_{Guid.NewGuid():N}.zip";
            string local = Path.Combine(TestSetup.Home, name);
            byte[] bytes = { 1, 2, 3, 250, 251, 252 };
            File.WriteAllBytes(local, bytes);
            var lines = new List<string>();
            try
            {
                await new FTPService().SaveFile(local, lines.Add);
                Assert.Equal(new[] { "Connecting to 127.0.0.1", "Connected", $"Uploading file {name}", "Disconnecting" }, lines);
                var served = await UpdateRestService.Instance().DownloadZipFileUpdateAsync(name);
                Assert.Equal(ResponseStatus.OK, served.Status);
                Assert.Equal(bytes, served.Content);
            }
            finally
            {
                File.Delete(Path.Combine(LocalServers.UpdateFolder, name));
            }
        }
    }
}
