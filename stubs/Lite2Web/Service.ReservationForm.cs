// Stand-in for the CRS web service: what the reservation form does to a booking's transactions, invoices and group,
// and the lists its dialogs show (see Service.cs). LoadResInvoices, VoidInvoice and LoadSurveys have no caller in the
// program's first code: the invoices list (SuhInvoices) and the guest surveys list (SulSurveys) need them.
using System;
using System.Collections.Generic;
using SPMS2CRS;

namespace Lite2Web
{
    public partial class Service
    {
        /// <summary>Adds a charge whose levies the program worked out (Levy1Total, Levy2Total).</summary>
        public bool SaveTransaction2(float pTaxPercentage, int pResID, byte[] pData)
        {
            SdlTransaction tran = unpack<SdlTransaction>(pData);
            tran.LevyTotal = tran.Levy1Total + tran.Levy2Total;
            return SaveTransaction1(pTaxPercentage, pResID, pack(tran));
        }

        /// <summary>Reverses the transactions sent (a List of SdlTransaction); invoiced or already cancelled ones stay as they are.</summary>
        public bool CancelTransactions(string pReason, int pUserID, byte[] pData)
        {
            foreach (SdlTransaction sent in unpack<List<SdlTransaction>>(pData))
            {
                SdlTransaction t = mStore.Transactions.Find(s => s.TransactionID == sent.TransactionID);
                if (t != null && t.InvoiceID <= 0 && !t.IsCancelled)
                    reverse(t, pReason, pUserID);
            }
            mStore.Save();
            return true;
        }

        /// <summary>Saves the edited date, bank date, description, quantity and amount of an uninvoiced transaction.</summary>
        public bool EditTransaction(string pReason, int pUserID, byte[] pData)
        {
            SdlTransaction sent = unpack<SdlTransaction>(pData);
            SdlTransaction t = mStore.Transactions.Find(s => s.TransactionID == sent.TransactionID && s.InvoiceID <= 0);
            if (t == null)
                return false;
            decimal ratio = t.Amount == 0 ? 0 : sent.Amount / t.Amount;
            t.DateEffective = sent.DateEffective;
            t.BankDate = sent.BankDate;
            t.Comments = sent.Comments;
            t.Quantity = sent.Quantity;
            t.UnitPrice = sent.Quantity == 0 ? sent.Amount : sent.Amount / sent.Quantity;
            t.Amount = sent.Amount;
            t.Tax = Math.Round(t.Tax * ratio, 2);
            t.Levy1Total = Math.Round(t.Levy1Total * ratio, 2);
            t.Levy2Total = Math.Round(t.Levy2Total * ratio, 2);
            t.LevyTotal = t.Levy1Total + t.Levy2Total;
            t.UserID = pUserID;
            mStore.Save();
            return true;
        }

        /// <summary>Gives every member of the group the booked-by and pay-by of its master; moves their charges to who pays and, with a new rate, charges their stays again.</summary>
        public bool ChangeGroupBookedByAndPayBy(int pGroupID, int pUserID, string pBookedBy, bool pBookedByGuest, bool pPayByGuest, int pRateNameID,
            bool pIsLite, int pVenueID, int pChannelID, float pCommissionTax, float pAccommodationTax, string pLevy1Name, string pLevy2Name,
            float pLevy1Percentage, float pLevy2Percentage, int pLevy1RateType, int pLevy2RateType, string pCurrency, bool pChangeRate, bool pChargeCommission, bool pAccomOnly)
        {
            List<SdlReservation> members = membersOf(pGroupID);
            foreach (SdlReservation r in members)
            {
                r.BookedByName = pBookedByGuest ? "<Guest>" : pBookedBy;
                r.PayByName = pPayByGuest ? "<Guest>" : pBookedBy;
                if (pChangeRate)
                    r.RateNameID = pRateNameID;
            }
            TransferAllTransactions(pGroupID, pUserID, !pPayByGuest, pAccomOnly, pIsLite, pCommissionTax, pChargeCommission);
            if (pChangeRate)
                ChargeAccommodation2(pGroupID, pBookedByGuest, !pPayByGuest, pIsLite, pVenueID, pChannelID, pUserID, pCommissionTax, pAccommodationTax,
                    pLevy1Name, pLevy2Name, pLevy1Percentage, pLevy2Percentage, pLevy1RateType, pLevy2RateType, pCurrency);
            return members.Count > 0;
        }

        /// <summary>Hands a booking the venue made (and its group at that venue) to the channel.</summary>
        public bool UpdateGroupChannelID(int pChannelID, int pGroupID, int pVenueID)
        {
            List<SdlReservation> group = membersOf(pGroupID).FindAll(r => r.VenueID == pVenueID);
            group.ForEach(r => r.ChannelID = pChannelID);
            mStore.Save();
            return true;
        }

        /// <summary>Marks the reservation changed: it waits to be sent again (WebUpdated false).</summary>
        public bool SetLastSaved(int pResID)
        {
            SdlReservation res = findReservation(pResID);
            if (res == null)
                return false;
            res.WebUpdated = false;
            mStore.Save();
            return true;
        }

        /// <summary>The reservation's invoices, each with its transactions.</summary>
        public bool LoadResInvoices(int pResID, ref byte[] pData)
        {
            List<SdlInvoice> invoices = mStore.Invoices.FindAll(i => i.Row_ReservationID == pResID);
            invoices.ForEach(i => i.Transactions = mStore.Transactions.FindAll(t => t.InvoiceID == i.InvoiceID).ToArray());
            return answer(invoices, ref pData);
        }

        /// <summary>Voids an invoice: its transactions are free to change and be invoiced again.</summary>
        public bool VoidInvoice(int pInvoiceID, int pUserID)
        {
            foreach (SdlTransaction t in mStore.Transactions.FindAll(t => t.InvoiceID == pInvoiceID))
            {
                t.InvoiceID = -1;
                t.OnInvoice = false;
            }
            bool found = mStore.Invoices.RemoveAll(i => i.InvoiceID == pInvoiceID) > 0;
            mStore.Save();
            return found;
        }

        /// <summary>The venue's stays surveyed since its survey start (GuestRevu): those that ended since then, of the guest pContactID (-1: all).</summary>
        public bool LoadSurveys(int pVenueID, int pContactID, ref byte[] pData)
        {
            SurveyStart start = mStore.SurveyStarts.Find(s => s.VenueID == pVenueID);
            List<SdlReservation> stays = mStore.Reservations.FindAll(r => start != null && r.VenueID == pVenueID && r.IsActive
                && r.DateDeparture.Date >= start.From.Date && r.DateDeparture.Date <= DateTime.Today
                && (pContactID <= 0 || Array.Exists(r.Contacts, c => c.Row_ContactID == pContactID)));
            return answer(stays.ConvertAll(current), ref pData);
        }
    }
}
