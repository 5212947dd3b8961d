// Stand-in for the CRS web service (the Lite2Web web reference behind AppConfig.LITE2WEB): the methods the
// program calls, in the shapes it calls them, computing every answer from the Store. Payloads are the
// BinaryFormatter bytes of the SPMS2CRS classes.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using SPMS2CRS;

namespace Lite2Web
{
    public partial class Service
    {
        private readonly Store mStore;

        public Service(string pDataFile)
        {
            mStore = Store.Open(pDataFile);
        }

        private static byte[] pack(object pObject)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                new BinaryFormatter().Serialize(ms, pObject);
                return ms.ToArray();
            }
        }

        private static T unpack<T>(byte[] pData)
        {
            using (MemoryStream ms = new MemoryStream(pData))
                return (T)new BinaryFormatter().Deserialize(ms);
        }

        /// <summary>Answers a load: the rows as an array, true.</summary>
        private static bool answer<T>(IEnumerable<T> pRows, ref byte[] pData)
        {
            pData = pack(new List<T>(pRows).ToArray());
            return true;
        }

        /// <summary>Answers a single-row load: false when there is none.</summary>
        private static bool answerOne<T>(T pRow, ref byte[] pData) where T : class
        {
            if (pRow == null)
                return false;
            pData = pack(pRow);
            return true;
        }

        /// <summary>Replaces the row with the same ID, or adds it with a new ID. Saves the store.</summary>
        private int upsert<T>(List<T> pTable, T pRow, Func<T, int> pID, Action<T, int> pSetID)
        {
            int index = pTable.FindIndex(r => pID(r) == pID(pRow) && pID(pRow) > 0);
            if (index >= 0)
                pTable[index] = pRow;
            else
            {
                pSetID(pRow, Store.NextID(pTable, pID));
                pTable.Add(pRow);
            }
            mStore.Save();
            return pID(pRow);
        }

        // --- channel and venues ---

        /// <summary>The channel the program runs on (its start needs it; the settings form saves it with SaveChannel).</summary>
        public bool LoadChannel(int pChannelID, ref byte[] pData)
        {
            return answerOne(mStore.Channels.Find(c => c.ChannelID == pChannelID), ref pData);
        }

        public bool LoadVenue(int pVenueID, ref byte[] pData)
        {
            return answerOne(mStore.Venues.Find(v => v.VenueID == pVenueID), ref pData);
        }

        public bool LoadChannelVenues(int pChannelID, ref byte[] pData)
        {
            return answer(mStore.Venues.FindAll(v => v.ChannelID == pChannelID), ref pData);
        }

        public bool SaveVenue(byte[] pData)
        {
            SdlVenue venue = unpack<SdlVenue>(pData);
            return upsert(mStore.Venues, venue, v => v.VenueID, (v, id) => v.VenueID = id) > 0;
        }

        public bool SaveChannel(byte[] pData)
        {
            SdlChannel channel = unpack<SdlChannel>(pData);
            return upsert(mStore.Channels, channel, c => c.ChannelID, (c, id) => c.ChannelID = id) > 0;
        }

        public bool loadAllvenueUsers(int pVenueID, ref byte[] pData)
        {
            return answer(mStore.Users.FindAll(u => u.VenueID == pVenueID), ref pData);
        }

        /// <summary>An employee of a venue (the employees form); a new one gets its ID, also the ID it holds reservations by.</summary>
        public bool SaveUser(byte[] pData)
        {
            return upsert(mStore.Users, unpack<SdlUser>(pData), u => u.UserID, (u, id) => u.UserID = u.Held_UserID = id) > 0;
        }

        /// <summary>Frees every reservation the user still has open (a new log-on).</summary>
        public bool RemoveUserReservationExist(int pUserID)
        {
            mStore.Locks.RemoveAll(l => l.UserID == pUserID);
            mStore.Save();
            return true;
        }

        // --- rooms, products and rates ---

        public bool LoadRooms(int pVenueID, int pChannelID, ref byte[] pData)
        {
            return answer(mStore.Rooms.FindAll(r => r.VenueID == pVenueID), ref pData);
        }

        public bool LoadRoomTypes(int pVenueID, int pChannelID, ref byte[] pData)
        {
            List<SdlRoomType> types = mStore.RoomTypes.FindAll(t => t.VenueID == pVenueID);
            foreach (SdlRoomType type in types)
                type.RoomCount = mStore.Rooms.FindAll(r => r.ProductTypeID == type.ProductTypeID).Count;
            return answer(types, ref pData);
        }

        /// <summary>A Lite channel's products belong to its venue; a CRS channel's (pVenueID -1) to the channel.</summary>
        public bool LoadProducts(int pChannelID, int pVenueID, ref byte[] pData)
        {
            return answer(mStore.Products.FindAll(p => p.ChannelID == pChannelID && p.VenueID == pVenueID), ref pData);
        }

        public bool LoadProductTypes(int pChannelID, int pVenueID, ref byte[] pData)
        {
            return answer(mStore.ProductTypes.FindAll(p => p.ChannelID == pChannelID && p.VenueID == pVenueID), ref pData);
        }

        public bool SaveProductType(byte[] pData)
        {
            SdlProductType type = unpack<SdlProductType>(pData);
            return upsert(mStore.ProductTypes, type, t => t.ProductTypeID, (t, id) => t.ProductTypeID = id) > 0;
        }

        public bool DownloadRates(int pVenueID, int pChannelID, ref byte[] pData)
        {
            return answer(mStore.RateNames.FindAll(r => r.VenueID == pVenueID), ref pData);
        }

        // --- lookup lists: a Lite channel's belong to its venue, a CRS channel's (pVenueID -1) to the channel ---

        public bool LoadReferrals(int pChannelID, int pVenueID, ref byte[] pData)
        {
            return answer(mStore.Referrals.FindAll(r => r.ChannelID == pChannelID && r.VenueID == pVenueID), ref pData);
        }

        public bool GetContactText1(int pChannelID, int pVenueID, ref byte[] pData)
        {
            return answer(mStore.ContactTexts1.FindAll(r => r.ChannelID == pChannelID && r.VenueID == pVenueID), ref pData);
        }

        public bool GetContactText2(int pChannelID, int pVenueID, ref byte[] pData)
        {
            return answer(mStore.ContactTexts2.FindAll(r => r.ChannelID == pChannelID && r.VenueID == pVenueID), ref pData);
        }

        public bool GetReservationTexts(int pChannelID, int pVenueID, ref byte[] pData)
        {
            return answer(mStore.ReservationTexts.FindAll(r => r.ChannelID == pChannelID && r.VenueID == pVenueID), ref pData);
        }

        /// <summary>The system's expense types (ChannelID -1) and the channel's or venue's own; sent as a List, as SdlCache reads it.</summary>
        public bool GetExpenseTypes(int pChannelID, int pVenueID, ref byte[] pData)
        {
            pData = pack(mStore.ExpenseTypes.FindAll(r => (r.ChannelID == pChannelID && r.VenueID == pVenueID) || r.ChannelID == -1));
            return true;
        }

        public bool DownloadCountries(ref byte[] pData)
        {
            return answer(mStore.Countries, ref pData);
        }
    }
}
