// Stand-in for the CRS web service: open-reservation locks, room availability, accommodation charging,
// moving and reversing transactions, the checks before a cancellation (see Service.cs).
using System;
using System.Collections;
using System.Collections.Generic;
using SPMS2CRS;

namespace Lite2Web
{
    public partial class Service
    {
        // --- the reservations users have open ---

        /// <summary>Takes the reservation for the user; when another user holds it, answers true with a take-over question and that user.</summary>
        public bool ReservationExist(byte[] pData, int pUserID, out string pMessage, out int pHeldByUserID)
        {
            SdlReservation res = unpack<SdlReservation>(pData);
            ReservationLock held = mStore.Locks.Find(l => l.ReservationID == res.Row_ReservationID && l.UserID != pUserID);
            pMessage = "";
            pHeldByUserID = -1;
            if (held == null)
            {
                if (!mStore.Locks.Exists(l => l.ReservationID == res.Row_ReservationID))
                {
                    mStore.Locks.Add(new ReservationLock { ReservationID = res.Row_ReservationID, UserID = pUserID });
                    mStore.Save();
                }
                return false;
            }
            SdlUser user = mStore.Users.Find(u => u.UserID == held.UserID);
            pHeldByUserID = held.UserID;
            pMessage = "Reservation " + res.Row_ReservationID + " is in use by " + (user == null ? "another user" : user.DisplayName)
                + " since " + held.Since.ToString("dd MMM yyyy HH:mm") + ".\n\nDo you want to take it over ?";
            return true;
        }

        /// <summary>Hands the reservation held by pHeldByUserID over to pUserID.</summary>
        public bool UpdateReservationExist(byte[] pData, int pUserID, int pHeldByUserID)
        {
            SdlReservation res = unpack<SdlReservation>(pData);
            ReservationLock held = mStore.Locks.Find(l => l.ReservationID == res.Row_ReservationID && l.UserID == pHeldByUserID);
            if (held == null)
                return false;
            held.UserID = pUserID;
            held.Since = DateTime.Now;
            mStore.Save();
            return true;
        }

        public bool RemoveReservationExist(int pResID, int pUserID)
        {
            mStore.Locks.RemoveAll(l => l.ReservationID == pResID && l.UserID == pUserID);
            mStore.Save();
            return true;
        }

        // --- availability ---

        private bool overlaps(SdlReservation pRes, DateTime pFrom, DateTime pTo)
        {
            return pRes.IsActive && pRes.DateArrival.Date < pTo.Date && pRes.DateDeparture.Date > pFrom.Date;
        }

        /// <summary>True when the room is free for the stay, not counting the reservation pResID itself.</summary>
        public bool countReservationsOnProduct(DateTime pFrom, DateTime pTo, int pProductID, int pVenueID, int pResID)
        {
            return !mStore.Reservations.Exists(r => r.ProductID == pProductID && r.VenueID == pVenueID
                && r.Row_ReservationID != pResID && overlaps(r, pFrom, pTo));
        }

        /// <summary>The venue's rooms free for the whole stay: an ArrayList of SdlVenues.availProd.</summary>
        public bool GetAvailableRooms(int pVenueID, DateTime pFrom, DateTime pTo, ref byte[] pData)
        {
            ArrayList free = new ArrayList();
            foreach (SdlRoom room in mStore.Rooms.FindAll(r => r.VenueID == pVenueID))
                if (countReservationsOnProduct(pFrom, pTo, room.ProductID, pVenueID, -1))
                {
                    SdlRoomType type = mStore.RoomTypes.Find(t => t.ProductTypeID == room.ProductTypeID);
                    free.Add(new SdlVenues.availProd { ProductID = room.ProductID, ProductTypeID = room.ProductTypeID,
                        ProductName = room.ProductName, ProductTypeName = type == null ? "" : type.ProductTypeName });
                }
            pData = pack(free);
            return true;
        }

        /// <summary>The group (its master's folio) the reservation belongs to, -1 when none.</summary>
        public int GetGroupFolio(int pResID)
        {
            SdlReservation res = findReservation(pResID);
            return res != null && res.CRS_GroupID > 0 ? res.CRS_GroupID : -1;
        }

        // --- transactions of a reservation or of a whole group ---

        /// <summary>The reservations of the group (its master's folio is pGroupID), cancelled ones included.</summary>
        private List<SdlReservation> membersOf(int pGroupID)
        {
            return mStore.Reservations.FindAll(r => r.CRS_GroupID == pGroupID && pGroupID > 0);
        }

        /// <summary>The transactions of the reservation pID, and of the members of the group whose master pID is.</summary>
        private List<SdlTransaction> transactionsOfGroup(int pID)
        {
            List<SdlReservation> members = membersOf(pID);
            return mStore.Transactions.FindAll(t => t.Row_ReservationID == pID || members.Exists(r => r.Row_ReservationID == t.Row_ReservationID));
        }

        /// <summary>Whether any (pAccomOnly: accommodation) transaction of the reservation or group is invoiced.</summary>
        public bool AccommInvoiced(int pID, bool pAccomOnly)
        {
            return transactionsOfGroup(pID).Exists(t => t.InvoiceID > 0 && (t.IsAccommodation || !pAccomOnly));
        }

        /// <summary>Whether any transaction on the account (pAccount) or guest side of the reservation or group is invoiced.</summary>
        public bool AccountInvoiced(int pID, bool pAccount)
        {
            return transactionsOfGroup(pID).Exists(t => t.InvoiceID > 0 && t.OnAccount == pAccount);
        }

        public bool CalcReservationBalance(int pResID, ref decimal pGuestBalance, ref decimal pCompanyBalance)
        {
            pGuestBalance = pCompanyBalance = 0;
            foreach (SdlTransaction t in transactionsOf(pResID))
                if (t.OnAccount)
                    pCompanyBalance += t.Amount;
                else
                    pGuestBalance += t.Amount;
            return true;
        }

        /// <summary>Moves the uninvoiced (pAccomOnly: accommodation) transactions to the account (pToAccount) or the guest.</summary>
        public bool TransferAllTransactions(int pID, int pUserID, bool pToAccount, bool pAccomOnly, bool pIsLite, float pCommissionTax, bool pChargeCommission)
        {
            foreach (SdlTransaction t in transactionsOfGroup(pID))
                if (t.InvoiceID <= 0 && (t.IsAccommodation || !pAccomOnly))
                    t.OnAccount = pToAccount;
            mStore.Save();
            return true;
        }

        /// <summary>Reverses a transaction: it and its opposite, marked cancelled, net to nothing.</summary>
        private void reverse(SdlTransaction pTran, string pReason, int pUserID)
        {
            SdlTransaction back = unpack<SdlTransaction>(pack(pTran));
            pTran.IsCancelled = back.IsCancelled = true;
            back.TransactionID = back.InvoiceID = -1;
            back.OnInvoice = false;
            back.UserID = pUserID;
            back.DateCreated = DateTime.Now;
            back.Comments = "Reversed: " + pTran.Comments + (string.IsNullOrEmpty(pReason) ? "" : " (" + pReason + ")");
            back.Quantity = (short)-back.Quantity;
            back.Amount = -back.Amount; back.Tax = -back.Tax; back.LevyTotal = -back.LevyTotal;
            back.Levy1Total = -back.Levy1Total; back.Levy2Total = -back.Levy2Total;
            back.TransactionID = Store.NextID(mStore.Transactions, t => t.TransactionID);
            mStore.Transactions.Add(back);
        }

        /// <summary>Reverses the charges (pAllCharges: all of them, else the accommodation) of the reservation, or of the group (pGroup);
        /// a cancellation fee, charged just before a cancellation reverses the rest, stays.</summary>
        public bool CancelAllTransactions(int pID, string pReason, int pUserID, bool pAllCharges, bool pGroup)
        {
            foreach (SdlTransaction t in pGroup ? transactionsOfGroup(pID) : transactionsOf(pID))
                if (!t.IsCancelled && t.IsProduct && (t.IsAccommodation || pAllCharges) && t.ProductID != (int)SdlTransaction.SystemProductIDs.Cancellation)
                    reverse(t, pReason, pUserID);
            mStore.Save();
            return true;
        }

        /// <summary>A reservation may be cancelled while it is active and nothing of it is invoiced.</summary>
        public bool AllowCancel(int pResID)
        {
            SdlReservation res = findReservation(pResID);
            return res != null && res.IsActive && !transactionsOf(pResID).Exists(t => t.InvoiceID > 0);
        }

        public bool AllowCancelGroup(int pGroupID)
        {
            return membersOf(pGroupID).FindAll(r => r.IsActive).TrueForAll(r => AllowCancel(r.Row_ReservationID));
        }

        // --- accommodation charges ---

        /// <summary>Replaces the reservation's uninvoiced accommodation charges with one a night; invoiced nights are kept.</summary>
        private string chargeAccommodation(SdlReservation pRes, bool pPayByAccount, int pUserID, float pTax, Levy pLevy1, Levy pLevy2, string pCurrency)
        {
            List<SdlTransaction> old = transactionsOf(pRes.Row_ReservationID).FindAll(t => t.IsAccommodation && !t.IsCancelled);
            mStore.Transactions.RemoveAll(t => old.Contains(t) && t.InvoiceID <= 0);
            List<SdlTransaction> invoiced = old.FindAll(t => t.InvoiceID > 0);
            foreach (SdlTransaction t in accommodationCharges(pRes, pUserID, pTax, pLevy1, pLevy2, pCurrency))
                if (!invoiced.Exists(i => i.DateEffective.Date == t.DateEffective.Date))
                {
                    t.OnAccount = pPayByAccount;
                    t.TransactionID = Store.NextID(mStore.Transactions, s => s.TransactionID);
                    mStore.Transactions.Add(t);
                }
            mStore.Save();
            return invoiced.Count > 0 ? "Invoiced accommodation was not charged again." : "";
        }

        public bool ChargeAccommodation1(byte[] pData, bool pBookedByGuest, bool pPayByAccount, bool pIsLite, int pVenueID, int pChannelID, int pUserID,
            float pCommissionTax, float pAccommodationTax, string pLevy1Name, string pLevy2Name, float pLevy1Percentage, float pLevy2Percentage,
            int pLevy1RateType, int pLevy2RateType, string pCurrency, out string pError)
        {
            SdlReservation res = findReservation(unpack<SdlReservation>(pData).Row_ReservationID);
            pError = res == null ? "The reservation is not saved." : chargeAccommodation(res, pPayByAccount, pUserID, pAccommodationTax,
                new Levy(pLevy1Name, pLevy1Percentage, pLevy1RateType), new Levy(pLevy2Name, pLevy2Percentage, pLevy2RateType), pCurrency);
            return res != null;
        }

        /// <summary>Charges the accommodation of every active member of the group.</summary>
        public bool ChargeAccommodation2(int pGroupID, bool pBookedByGuest, bool pPayByAccount, bool pIsLite, int pVenueID, int pChannelID, int pUserID,
            float pCommissionTax, float pAccommodationTax, string pLevy1Name, string pLevy2Name, float pLevy1Percentage, float pLevy2Percentage,
            int pLevy1RateType, int pLevy2RateType, string pCurrency)
        {
            foreach (SdlReservation res in membersOf(pGroupID).FindAll(r => r.IsActive))
                chargeAccommodation(res, pPayByAccount, pUserID, pAccommodationTax,
                    new Levy(pLevy1Name, pLevy1Percentage, pLevy1RateType), new Levy(pLevy2Name, pLevy2Percentage, pLevy2RateType), pCurrency);
            return true;
        }

        /// <summary>The month rate values of the reservation's rate name for its room type (or room) in the night's month; null for a custom rate.</summary>
        private SdhRate.RateValues monthRate(SdlReservation pRes, DateTime pNight)
        {
            return pRes.RateNameID <= 0 ? null : mStore.MonthRates.Find(v => v.mRateNameID == pRes.RateNameID && v.mYear == pNight.Year
                && v.mMonth == pNight.Month && (v.mProductTypeID == pRes.ProductTypeID || v.mProductID == pRes.ProductID));
        }
    }
}
