// Stand-in for the CRS web service: synchronisation details, the reservations sent to the venues and those users hold open (see Service.cs).
using System.Collections;
using SPMS2CRS;

namespace Lite2Web
{
    public partial class Service
    {
        private bool inChannel(SdlReservation pRes, int pChannelID)
        {
            return mStore.Venues.Exists(v => v.VenueID == pRes.VenueID && v.ChannelID == pChannelID);
        }

        private SdlReservation.HeldRes heldRes(SdlReservation pRes)
        {
            SdlVenue venue = mStore.Venues.Find(v => v.VenueID == pRes.VenueID);
            SdlRoom room = mStore.Rooms.Find(r => r.ProductID == pRes.ProductID);
            return new SdlReservation.HeldRes { Folio = pRes.Row_ReservationID, Venue = venue == null ? "" : venue.Name,
                Guest = current(pRes).GetMainContact().getDisplayName(), Product = room == null ? "" : room.ProductName,
                Group = pRes.GroupName, Arrival = pRes.DateArrival, Departure = pRes.DateDeparture };
        }

        /// <summary>The channel's reservations transmitted (WebUpdated, which a change clears) and not changed since.</summary>
        public bool LoadSyncReservations(int pChannelID, out byte[] pData)
        {
            ArrayList sent = new ArrayList();
            foreach (SdlReservation res in mStore.Reservations.FindAll(r => r.WebUpdated && inChannel(r, pChannelID)))
                sent.Add(heldRes(res));
            pData = pack(sent);
            return true;
        }

        /// <summary>The channel's reservations the user (pUserID -1: any user) has open, with who and since when.</summary>
        public bool LoadHeldReservations(int pChannelID, int pUserID, ref byte[] pData)
        {
            ArrayList held = new ArrayList();
            foreach (ReservationLock l in mStore.Locks.FindAll(l => l.UserID == pUserID || pUserID < 0))
            {
                SdlReservation res = findReservation(l.ReservationID);
                if (res == null || !inChannel(res, pChannelID))
                    continue;
                SdlReservation.HeldRes row = heldRes(res);
                SdlUser user = mStore.Users.Find(u => u.UserID == l.UserID);
                row.HeldBy = user == null ? "" : user.DisplayName;
                row.HeldFrom = l.Since;
                held.Add(row);
            }
            pData = pack(held);
            return true;
        }

        /// <summary>Releases the reservation, and with it every reservation of its group.</summary>
        public bool UnHoldReservation(int pResID)
        {
            int group = GetGroupFolio(pResID);
            int released = mStore.Locks.RemoveAll(l => l.ReservationID == pResID || group > 0 && GetGroupFolio(l.ReservationID) == group);
            mStore.Save();
            return released > 0;
        }
    }
}
