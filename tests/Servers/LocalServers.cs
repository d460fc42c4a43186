/*
 * Starts the stand-in servers once per test process and points the services at them before their
 * first Instance(): stubs/Servers in-process on a free 127.0.0.1 port, and pyftpdlib on
 * 127.0.0.1:21 as a child process, unless one already listens there (such as the one that
 * stubs/start-servers.sh starts, which works in this same folder). Root is the FTP root and its
 * home/ixtalor/public_html the web root, so UpdateFolder is both the FTP upload folder and the
 * update server's folder.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Threading;
using IXTALOR.Core.Services;
using IXTALOR.Servers;
using IXTALOR.Services;
using Microsoft.AspNetCore.Builder;

namespace IXTALOR.Tests
{
    public static class LocalServers
    {
        public static readonly string Root = Path.Combine(Path.GetTempPath(), "ixtalor-servers");
        public static readonly string UpdateFolder = Path.Combine(Root, "home", "ixtalor", "public_html", "guidelines_app");
        private static readonly object gate = new object();
        private static WebApplication web;

        public static void Start()
        {
            lock (gate)
            {
                if (web != null)
                {
                    return;
                }
                web = ServersApp.Build(new[] { "--urls", "http://127.0.0.1:0", "--webroot", Path.GetDirectoryName(UpdateFolder) });
                web.StartAsync().GetAwaiter().GetResult();
                string address = web.Urls.First().TrimEnd('/');
                UserRestService.baseAddress = address + "/user/";
                ContentRestService.baseAddress = address + "/content/";
                UpdateRestService.baseAddress = address + "/guidelines_app/";
                FTPService.host = "127.0.0.1";
                if (!FtpListening())
                {
                    StartFtp();
                }
            }
        }

        private static void StartFtp()
        {
            var ftp = Process.Start(new ProcessStartInfo("/usr/bin/python3",
                $"-m pyftpdlib -i 127.0.0.1 -p 21 -w -u YOUR_FTP_USER -P YOUR_FTP_PASSWORD -d \"{Root}\"")
            {
                RedirectStandardError = true
            });
            ftp.BeginErrorReadLine();
            AppDomain.CurrentDomain.ProcessExit += (sender, e) => ftp.Kill();
            for (int i = 0; i < 100 && !ftp.HasExited; i++)
            {
                if (FtpListening())
                {
                    return;
                }
                Thread.Sleep(100);
            }
            throw new InvalidOperationException("pyftpdlib did not start on 127.0.0.1:21 (bash stubs/install.sh installs it; port 21 needs root)");
        }

        private static bool FtpListening()
        {
            try
            {
                using (var client = new TcpClient("127.0.0.1", 21))
                {
                    return true;
                }
            }
            catch (SocketException)
            {
                return false;
            }
        }
    }
}
