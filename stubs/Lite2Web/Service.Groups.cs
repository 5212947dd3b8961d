// Stand-in for the CRS web service: groups, a master reservation (whose folio is the group's ID) and its members (see Service.cs).
using System;
using System.Collections;
using System.Collections.Generic;
using SPMS2CRS;

namespace Lite2Web
{
    public partial class Service
    {
        /// <summary>The reservations of a group that spans venues of a CRS channel.</summary>
        public bool LoadGlobalGroup(int pGlobalGroupID, ref byte[] pData)
        {
            List<SdlReservation> group = mStore.Reservations.FindAll(r => r.CRS_GlobalGroupID == pGlobalGroupID && pGlobalGroupID > 0).ConvertAll(current);
            group.Sort((a, b) => a.Row_ReservationID.CompareTo(b.Row_ReservationID));
            return group.Count > 0 && answer(group, ref pData);
        }

        public bool LoadGroupResTrans(int pGroupID, ref byte[] pData)
        {
            return answer(transactionsOfGroup(pGroupID), ref pData);
        }

        public bool ChangeDate(int pResID, DateTime pArrival, DateTime pDeparture)
        {
            SdlReservation res = findReservation(pResID);
            if (res == null)
                return false;
            res.DateArrival = pArrival;
            res.DateDeparture = pDeparture;
            mStore.Save();
            return true;
        }

        public bool ChangeRemarks(int pResID, string pRemarks)
        {
            SdlReservation res = findReservation(pResID);
            if (res == null)
                return false;
            res.Remarks = pRemarks;
            mStore.Save();
            return true;
        }

        /// <summary>Puts the uninvoiced accommodation charges of the members on the master (pChargeMasterRoom), or back on the member whose room and stay they are.</summary>
        public bool TransferGroupTransactions(int pGroupID, int pUserID, bool pChargeMasterRoom)
        {
            List<SdlReservation> members = membersOf(pGroupID);
            foreach (SdlTransaction t in transactionsOfGroup(pGroupID).FindAll(t => t.IsAccommodation && t.InvoiceID <= 0))
            {
                SdlReservation owner = members.Find(r => r.ProductID == t.ProductID && r.DateArrival.Date <= t.DateEffective.Date && t.DateEffective.Date < r.DateDeparture.Date);
                t.Row_ReservationID = pChargeMasterRoom || owner == null ? pGroupID : owner.Row_ReservationID;
            }
            members.ForEach(r => r.ChargeMasterRoom = pChargeMasterRoom);
            mStore.Save();
            return members.Count > 0;
        }

        /// <summary>The venue's active groups (their masters) staying within a week of the date: an ArrayList of SdlReservation.groupInfo.</summary>
        public bool LoadGroups(int pVenueID, DateTime pDate, out byte[] pData)
        {
            ArrayList groups = new ArrayList();
            foreach (SdlReservation m in mStore.Reservations.FindAll(r => r.VenueID == pVenueID && r.Row_ReservationID == r.CRS_GroupID && overlaps(r, pDate.AddDays(-7), pDate.AddDays(8))))
                groups.Add(new SdlReservation.groupInfo { CRS_GroupReservationID = m.CRS_GroupID, CRS_GlobalGroupID = m.CRS_GlobalGroupID, GroupFolio = m.Row_ReservationID,
                    GroupName = m.GroupName, InternationalGroundHandler = m.InternationalGroundHandler, ReservationStatusID = m.ReservationStatusID, BookedByName = m.BookedByName,
                    BookedByContactPerson = m.BookedByContactPerson, BookedByTell = m.BookedByTell, PayByName = m.PayByName, ArrivalDate = m.DateArrival, DepartureDate = m.DateDeparture });
            pData = pack(groups);
            return true;
        }

        /// <summary>Saves the reservation into the group its CRS_GroupID names, its uninvoiced accommodation moved to who pays the group
        /// (the master when the master pays); refused when the group has no active master or the reservation's stay is invoiced.</summary>
        public bool AddToGroup(byte[] pData, int pUserID)
        {
            SdlReservation res = unpack<SdlReservation>(pData), master = findReservation(res.CRS_GroupID);
            if (master == null || !master.IsActive || master.CRS_GroupID != master.Row_ReservationID || findReservation(res.Row_ReservationID) == null
                || AccommInvoiced(res.Row_ReservationID, true))
                return false;
            res.ChargeMasterRoom = master.ChargeMasterRoom;
            int id = res.Row_ReservationID;
            SaveReservation(pack(res), pUserID, ref id);
            TransferAllTransactions(id, pUserID, res.AccountPays(), true, false, 0, false);
            return !master.ChargeMasterRoom || TransferGroupTransactions(master.Row_ReservationID, pUserID, true);
        }
    }
}
