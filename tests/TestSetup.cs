/*
 * Runs before any test: gives the test process a temporary HOME holding a Documents folder, so
 * that SqliteService.dbPath (Environment.SpecialFolder.MyDocuments) lands there, and runs the
 * tests one at a time, since the services are process-wide singletons over one database.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace IXTALOR.Tests
{
    public static class TestSetup
    {
        public static readonly string Home = Path.Combine(Path.GetTempPath(), "ixtalor-tests-" + Guid.NewGuid().ToString("N"));

        [ModuleInitializer]
        public static void Initialize()
        {
            Directory.CreateDirectory(Path.Combine(Home, "Documents"));
            Environment.SetEnvironmentVariable("HOME", Home);
        }
    }
}
