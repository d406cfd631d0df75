using System;
using System.IO;
using System.Threading;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Shared.Tests
{
    /// <summary>
    /// Gives each test a fresh, empty phone data folder (preferences, databases, photos).
    /// </summary>
    public static class TestData
    {
        public static string FreshPhoneDataFolder()
        {
            var folder = Path.Combine(Path.GetTempPath(), "phone-tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            Environment.SetEnvironmentVariable("PHONE_DATA_DIR", folder);
            return folder;
        }

        /// <summary>
        /// Waits for what the app posts later (from a timer or a background task); fails if it has
        /// not come within 10 s.
        /// </summary>
        public static void WaitUntil(Func<bool> done)
        {
            var deadline = Environment.TickCount64 + 10000;
            while (!done())
            {
                Assert.True(Environment.TickCount64 < deadline, "what the test waited for did not come within 10 s");
                Thread.Sleep(20);
            }
        }
    }
}
