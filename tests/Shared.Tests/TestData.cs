using System;
using System.IO;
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
    }
}
