// Stand-in for the CRS web service: saving room types, rooms, their display sequence and extra products (see Service.cs).
using System.Collections.Generic;
using SPMS2CRS;

namespace Lite2Web
{
    public partial class Service
    {
        /// <summary>Refused (false) while the type has rooms.</summary>
        public bool DeleteRoomType(int pProductTypeID, int pVenueID)
        {
            if (mStore.Rooms.Exists(r => r.ProductTypeID == pProductTypeID))
                return false;
            if (mStore.RoomTypes.RemoveAll(t => t.ProductTypeID == pProductTypeID && t.VenueID == pVenueID) == 0)
                return false;
            mStore.Save();
            return true;
        }

        public bool SaveRoomType(byte[] pData)
        {
            SdlRoomType type = unpack<SdlRoomType>(pData);
            return upsert(mStore.RoomTypes, type, t => t.ProductTypeID, (t, id) => t.ProductTypeID = id) > 0;
        }

        public bool SaveRoom(byte[] pData)
        {
            SdlRoom room = unpack<SdlRoom>(pData);
            return upsert(mStore.Rooms, room, r => r.ProductID, (r, id) => r.ProductID = id) > 0;
        }

        /// <summary>Puts the venue's rooms in the order of the ProductIDs sent (an int[]): the order LoadRooms answers.</summary>
        public bool SaveRoomSequence(int pVenueID, byte[] pData)
        {
            List<int> order = new List<int>(unpack<int[]>(pData));
            List<SdlRoom> rooms = mStore.Rooms.FindAll(r => r.VenueID == pVenueID);
            rooms.Sort((a, b) => order.IndexOf(a.ProductID).CompareTo(order.IndexOf(b.ProductID)));
            mStore.Rooms.RemoveAll(r => r.VenueID == pVenueID);
            mStore.Rooms.AddRange(rooms);
            mStore.Save();
            return true;
        }

        public bool SaveProduct(byte[] pData)
        {
            SdlProduct product = unpack<SdlProduct>(pData);
            return upsert(mStore.Products, product, p => p.ProductID, (p, id) => p.ProductID = id) > 0;
        }
    }
}
