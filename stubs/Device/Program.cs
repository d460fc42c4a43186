/*
 * The stand-in phone's console: gives the app a data folder of its own (HOME, so that the app's
 * files folder, Environment.SpecialFolder.Personal, is DATA/Documents), points the services at
 * the servers named by the arguments or the environment, starts the app and runs the commands
 * read from standard input, one a line, printing what each gives.
 *
 *   dotnet run --project stubs/Device -- [--data DIR] [--user-api URL] [--update URL] [--content-api URL]
 *   (or IXTALOR_DATA, IXTALOR_USER_API, IXTALOR_UPDATE, IXTALOR_CONTENT_API)
 */
using System;
using System.IO;

namespace Device
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            string Setting(string option, string variable)
            {
                int i = Array.IndexOf(args, option);
                return i >= 0 && i + 1 < args.Length ? args[i + 1] : Environment.GetEnvironmentVariable(variable);
            }

            var data = Path.GetFullPath(Setting("--data", "IXTALOR_DATA") ?? Path.Combine(AppContext.BaseDirectory, "data"));
            Directory.CreateDirectory(Path.Combine(data, "Documents"));
            Environment.SetEnvironmentVariable("HOME", data);
            Phone.SetServers(Setting("--user-api", "IXTALOR_USER_API"), Setting("--update", "IXTALOR_UPDATE"), Setting("--content-api", "IXTALOR_CONTENT_API"));

            var phone = new Phone();
            var started = phone.Start();
            if (started.Length > 0)
                Console.WriteLine(started);
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                var output = phone.Run(line);
                if (output.Length > 0)
                    Console.WriteLine(output);
                if (line.Trim() == "quit")
                    break;
            }
            return 0;
        }
    }
}
