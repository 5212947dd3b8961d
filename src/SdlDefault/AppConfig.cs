using System;
using System.Collections;
using System.Configuration;
using System.IO;
using System.IO.Compression;
using SPMS2CRS;

namespace SdlDefault
{
    /// <summary>The program's settings (App.config) and the state of the session: the CRS service, the channel and the venue.</summary>
    public static class AppConfig
    {
        /// <summary>
        /// A combo box shows an item by its ToString, so the list shows DisplayText while the
        /// caller reads ID back from the selected item.
        /// </summary>
        public struct ComboBoxItem
        {
            public int ID;
            public string DisplayText;

            public override string ToString()
            {
                return DisplayText;
            }
        }

        /// <summary>True once the settings are read: forms that need the service skip their loading in the designer.</summary>
        public static bool active;
        public static Lite2Web.Service LITE2WEB;
        public static SdlChannel ActiveChannel;
        public static SdlVenue ActiveVenue;
        public static int ChannelID;
        public static string LocalFolder = "";
        public static string WebAddress = "";
        public static string DataFile = "";

        public static int ActiveVenueID
        {
            // -1 while no venue has been loaded.
            get { return ActiveVenue == null ? -1 : ActiveVenue.VenueID; }
        }

        /// <summary>Reads App.config and connects to the CRS service, loading the channel and venue it names.</summary>
        public static bool Initialise()
        {
            var settings = ConfigurationManager.AppSettings;
            LocalFolder = settings["LocalFolder"];
            // A missing or empty setting falls back to an ElteZo folder in the user's profile.
            if (string.IsNullOrEmpty(LocalFolder))
                LocalFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "ElteZo");
            WebAddress = settings["WebAddress"] ?? "";
            DataFile = settings["DataFile"];
            if (string.IsNullOrEmpty(DataFile))
                DataFile = Path.Combine(LocalFolder, "crs-data.bin");
            // Does nothing when the folder exists; the recent-folio files and the default data
            // file live here.
            Directory.CreateDirectory(LocalFolder);
            // A missing ChannelID or VenueID converts to 0; a value that is not a number throws.
            return Connect(DataFile, Convert.ToInt32(settings["ChannelID"]), Convert.ToInt32(settings["VenueID"]));
        }

        /// <summary>Opens the CRS service on its data file and loads the channel and venue.</summary>
        public static bool Connect(string pDataFile, int pChannelID, int pVenueID)
        {
            byte[] data = null;
            LITE2WEB = new Lite2Web.Service(pDataFile);
            ChannelID = pChannelID;
            // Returns false at the first load that fails; ActiveChannel may already be replaced
            // then, and active keeps its earlier value.
            if (!LITE2WEB.LoadChannel(pChannelID, ref data))
                return false;
            ActiveChannel = DataConverter.Deserialize<SdlChannel>(data);
            if (!LITE2WEB.LoadVenue(pVenueID, ref data))
                return false;
            ActiveVenue = DataConverter.Deserialize<SdlVenue>(data);
            active = true;
            return true;
        }

        /// <summary>On a CRS channel the venue's PMS owns a reservation once its arrival day has come.</summary>
        public static bool IsLockedByPMS(DateTime pDate)
        {
            // Compares days only, so a stay arriving today is already locked; on a Lite channel
            // nothing is.
            return !ActiveChannel.IsLiteChannel && pDate.Date <= DateTime.Today;
        }

        /// <summary>On a CRS channel a reservation made by the venue, or one that has arrived, is the venue's.</summary>
        public static bool IsLockedByPMS(SdlReservation pRes)
        {
            return !ActiveChannel.IsLiteChannel && (pRes.FromPMS() || IsLockedByPMS(pRes.DateArrival));
        }

        private static string recentFile(int pUserID)
        {
            // One file per user, so users on the same machine keep separate lists.
            return Path.Combine(LocalFolder, "RecentFolios_" + pUserID + ".txt");
        }

        /// <summary>The user's recently opened folios, newest first, as "folio - venueID - guest".</summary>
        public static ArrayList getRecentFolios(int pUserID)
        {
            string file = recentFile(pUserID);
            return File.Exists(file) ? new ArrayList(File.ReadAllLines(file)) : new ArrayList();
        }

        public static void addRecentFolio(int pFolio, int pVenueID, string pFirstName, string pLastName, int pUserID)
        {
            // Folios of 0 or below are never recorded.
            if (pFolio <= 0)
                return;
            ArrayList list = getRecentFolios(pUserID);
            // Folio 123 at venue 4 gives "123 - 4 - "; the trailing separator keeps it from
            // matching an entry of venue 45.
            string prefix = pFolio + " - " + pVenueID + " - ";
            // Walks backwards so RemoveAt does not shift entries not yet checked.
            for (int i = list.Count - 1; i >= 0; i--)
                if (((string)list[i]).StartsWith(prefix))
                    list.RemoveAt(i);
            // Trim drops the stray space when the first or last name is empty.
            list.Insert(0, prefix + (pFirstName + " " + pLastName).Trim());
            // Keeps only the 10 newest entries.
            if (list.Count > 10)
                list.RemoveRange(10, list.Count - 10);
            Directory.CreateDirectory(LocalFolder);
            File.WriteAllLines(recentFile(pUserID), (string[])list.ToArray(typeof(string)));
        }

        public static bool unzipFile(string pZipFile, string pFolder)
        {
            try
            {
                using (ZipArchive zip = ZipFile.OpenRead(pZipFile))
                    foreach (ZipArchiveEntry entry in zip.Entries)
                    {
                        // GetFullPath resolves "..", so an entry that climbs out of the folder
                        // fails the check below and is skipped.
                        string target = Path.GetFullPath(Path.Combine(pFolder, entry.FullName));
                        // The trailing separator keeps a sibling such as "out2" from passing as
                        // inside "out".
                        string root = Path.GetFullPath(pFolder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
                        if (!target.StartsWith(root, StringComparison.OrdinalIgnoreCase))
                            continue;
                        // An entry with an empty Name is a directory entry.
                        if (entry.Name == "")
                            Directory.CreateDirectory(target);
                        else
                        {
                            Directory.CreateDirectory(Path.GetDirectoryName(target));
                            // Overwrites a file that is already there.
                            entry.ExtractToFile(target, true);
                        }
                    }
                return true;
            }
            catch (Exception)
            {
                // Any failure gives false; files extracted before it stay on disk.
                return false;
            }
        }
    }
}
