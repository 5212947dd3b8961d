// Stand-in for the CRS web service: what the booking tools ask of it: how often a room is taken, a room's type,
// moving a stay's charges to another room, and the reservation search (see Service.cs).
using System;
using System.Collections.Generic;
using SPMS2CRS;

namespace Lite2Web
{
    public partial class Service
    {
        /// <summary>The active reservations on the room during the stay, not counting pResID.</summary>
        public int countNumerOFReservationsOnProduct(DateTime pFrom, DateTime pTo, int pProductID, int pVenueID, int pResID)
        {
            return mStore.Reservations.FindAll(r => r.ProductID == pProductID && r.VenueID == pVenueID
                && r.Row_ReservationID != pResID && overlaps(r, pFrom, pTo)).Count;
        }

        /// <summary>The room type of the room, -1 for an unknown room (room IDs are unique across venues).</summary>
        public int GetProductTypeID(int pVenueID, int pProductID)
        {
            SdlRoom room = mStore.Rooms.Find(r => r.ProductID == pProductID);
            return room == null ? -1 : room.ProductTypeID;
        }

        /// <summary>Puts the reservation's accommodation charges on its new room, their texts naming the new room and type.</summary>
        public bool ChangeTransactionProduct(int pResID, int pProductID, string pNewRoom, string pOldRoom, string pNewType, string pOldType, int pUserID)
        {
            foreach (SdlTransaction t in transactionsOf(pResID).FindAll(t => t.IsAccommodation))
            {
                t.ProductID = pProductID;
                t.Comments = t.Comments.Replace(pOldRoom + " - " + pOldType, pNewRoom + " - " + pNewType);
            }
            mStore.Save();
            return true;
        }

        /// <summary>
        /// The channel's reservations, active or cancelled, by folio (when above 0), else by a part of a guest's name and a stay
        /// that touches pFrom-pTo; at most 500, the latest arrivals first.
        /// </summary>
        public bool SearchReservations(int pChannelID, int pFolio, string pName, DateTime pFrom, DateTime pTo, bool pCancelled, ref byte[] pData)
        {
            string name = pName.Trim().ToLower();
            List<SdlReservation> found = mStore.Reservations.FindAll(r => r.IsActive != pCancelled
                && mStore.Venues.Exists(v => v.VenueID == r.VenueID && v.ChannelID == pChannelID)
                && (pFolio > 0 ? r.Row_ReservationID == pFolio : r.DateArrival.Date <= pTo.Date && r.DateDeparture.Date >= pFrom.Date
                    && (name == "" || Array.Exists(current(r).Contacts, c => (c.FirstName + " " + c.LastName).ToLower().Contains(name))))).ConvertAll(current);
            found.Sort((a, b) => b.DateArrival.CompareTo(a.DateArrival));
            return answer(found.GetRange(0, Math.Min(500, found.Count)), ref pData);
        }
    }
}
