// Stand-in for the CRS web service: what the booking calendar asks of it (see Service.cs).
using System;
using SPMS2CRS;

namespace Lite2Web
{
    public partial class Service
    {
        /// <summary>The venue's reservations staying any day from pFrom to pTo, as the calendar keeps them.</summary>
        public bool LoadAllCalndrReservations(DateTime pFrom, DateTime pTo, int pVenueID, ref byte[] pData)
        {
            return answer(mStore.Reservations.FindAll(r => r.VenueID == pVenueID && r.DateArrival.Date <= pTo.Date && r.DateDeparture.Date > pFrom.Date)
                .ConvertAll(r => current(r).ConvertToCalndrBooking()), ref pData);
        }

        /// <summary>True for a room block: an active reservation without a guest, which the calendar does not open.</summary>
        public bool IsReservationBlockedRoom(int pResID)
        {
            SdlReservation res = findReservation(pResID);
            return res != null && res.IsActive && res.Contacts.Length == 0;
        }

        public bool ResNoMove(int pResID)
        {
            SdlReservation res = findReservation(pResID);
            return res != null && res.NoMove;
        }

        public int GetGlobalGroupFolio(int pResID)
        {
            SdlReservation res = findReservation(pResID);
            return res == null ? -1 : res.CRS_GlobalGroupID;
        }

        /// <summary>Takes the reservation out of its group; the master stays while the group has other active members.</summary>
        public bool RemoveReservationFromGroup(int pResID, int pGroupID, int pUserID, ref string pError)
        {
            SdlReservation res = findReservation(pResID);
            if (res == null || pGroupID <= 0 || res.CRS_GroupID != pGroupID)
            {
                pError = "The reservation is not in this group.";
                return false;
            }
            if (pResID == pGroupID && membersOf(pGroupID).Exists(r => r.Row_ReservationID != pResID && r.IsActive))
            {
                pError = "Cannot remove the master room.";
                return false;
            }
            res.CRS_GroupID = res.CRS_GlobalGroupID = res.GroupFolio = -1;
            res.GroupName = "";
            res.WebUpdated = false;
            mStore.Save();
            return true;
        }

        /// <summary>Makes a reservation that is in no group the master of a new group named pName (the group's ID is its folio).</summary>
        public bool ConvertToGroup(int pResID, string pName)
        {
            SdlReservation res = findReservation(pResID);
            if (res == null || res.CRS_GroupID > 0)
                return false;
            res.CRS_GroupID = res.GroupFolio = pResID;
            res.GroupName = pName;
            res.WebUpdated = false;
            mStore.Save();
            return true;
        }

        /// <summary>Marks the venue's reservations as sent to the web.</summary>
        public bool TransmitReservations(int pVenueID)
        {
            mStore.Reservations.FindAll(r => r.VenueID == pVenueID).ForEach(r => r.WebUpdated = true);
            mStore.Save();
            return true;
        }
    }
}
