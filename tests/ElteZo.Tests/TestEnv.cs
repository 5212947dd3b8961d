using System;
using System.IO;
using System.Reflection;
using ElteZo;
using SdlDefault;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ElteZo.Tests
{
    /// <summary>Starts the program's session as its start does, on a fresh copy of the service's seed.</summary>
    public static class TestEnv
    {
        public const int LiteChannel = 1, LiteVenue = 1, CrsChannel = 2, CrsVenue = 2;

        public static string NewDataFile()
        {
            // A new folder per call, so no test reads another test's files.
            string folder = Path.Combine(Path.GetTempPath(), "eltezo-tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            AppConfig.LocalFolder = folder;
            return Path.Combine(folder, "crs-data.bin");
        }

        /// <summary>Connects to a new service and empties SdlCache, as a new start of the program would find it.</summary>
        public static void Start(int pChannelID, int pVenueID, string pDataFile = null)
        {
            // The cache is cleared after Connect, so whatever Connect put there is dropped too.
            Assert.True(AppConfig.Connect(pDataFile ?? NewDataFile(), pChannelID, pVenueID));
            // Every non-public static field of SdlCache goes back to null.
            foreach (FieldInfo f in typeof(SdlCache).GetFields(BindingFlags.NonPublic | BindingFlags.Static))
                f.SetValue(null, null);
        }
    }
}
