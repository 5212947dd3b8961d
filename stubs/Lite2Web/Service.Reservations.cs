// Stand-in for the CRS web service: reservations, their transactions and invoices (see Service.cs).
using System;
using System.Collections.Generic;
using SPMS2CRS;

namespace Lite2Web
{
    public partial class Service
    {
        private SdlReservation findReservation(int pResID)
        {
            return mStore.Reservations.Find(r => r.Row_ReservationID == pResID);
        }

        private List<SdlTransaction> transactionsOf(int pResID)
        {
            return mStore.Transactions.FindAll(t => t.Row_ReservationID == pResID);
        }

        /// <summary>The reservation as the program sees it: its contacts as saved, its balance and whether its stay is invoiced.</summary>
        private SdlReservation current(SdlReservation pRes)
        {
            SdlReservation res = unpack<SdlReservation>(pack(pRes));
            for (int i = 0; i < res.Contacts.Length; i++)
                res.Contacts[i] = mStore.Contacts.Find(c => c.Row_ContactID == res.Contacts[i].Row_ContactID) ?? res.Contacts[i];
            CalcReservationBalance(res.Row_ReservationID, ref res.BalanceGuest, ref res.BalanceCompany);
            res.IsInvoiced = transactionsOf(res.Row_ReservationID).Exists(t => t.IsAccommodation && t.InvoiceID > 0);
            return res;
        }

        public bool LoadReservation(int pResID, ref byte[] pData)
        {
            SdlReservation res = findReservation(pResID);
            return answerOne(res == null ? null : current(res), ref pData);
        }

        /// <summary>Saves the reservation (a new one gets its folio in pResID) and its guests: new ones are added, changed ones updated.</summary>
        public bool SaveReservation(byte[] pData, int pUserID, ref int pResID)
        {
            SdlReservation res = unpack<SdlReservation>(pData);
            for (int i = 0; i < res.Contacts.Length; i++)
            {
                SdlContact contact = res.Contacts[i];
                SdlContact saved = mStore.Contacts.Find(c => c.Row_ContactID == contact.Row_ContactID);
                if (saved != null && contact.getDisplayName() == "")
                    res.Contacts[i] = saved;
                else
                {
                    contact.ContactID = contact.Row_ContactID;
                    upsert(mStore.Contacts, contact, c => c.Row_ContactID, (c, id) => c.Row_ContactID = c.ContactID = id);
                }
            }
            if (res.Contacts.Length > 0 && Array.FindIndex(res.Contacts, c => c.Row_ContactID == res.CRSContactID) < 0)
                res.CRSContactID = res.Contacts[0].Row_ContactID;
            pResID = upsert(mStore.Reservations, res, r => r.Row_ReservationID, (r, id) => r.Row_ReservationID = id);
            if (res.ReservationID <= 0)
                res.ReservationID = res.Row_ReservationID;
            mStore.Save();
            return true;
        }

        /// <summary>The group's reservations, the master (whose folio is the group's ID) first.</summary>
        public bool LoadGroup(int pGroupID, ref byte[] pData)
        {
            List<SdlReservation> group = membersOf(pGroupID).ConvertAll(current);
            group.Sort((a, b) => a.Row_ReservationID.CompareTo(b.Row_ReservationID));
            if (group.Count == 0)
                return false;
            return answer(group, ref pData);
        }

        public bool LoadResTrans(int pResID, ref byte[] pData)
        {
            return answer(transactionsOf(pResID), ref pData);
        }

        /// <summary>Adds a charge, payment or expense to a reservation. Amounts include tax at pTaxPercentage.</summary>
        public bool SaveTransaction1(float pTaxPercentage, int pResID, byte[] pData)
        {
            SdlReservation res = findReservation(pResID);
            if (res == null)
                return false;
            SdlTransaction tran = unpack<SdlTransaction>(pData);
            tran.Row_ReservationID = pResID;
            tran.VenueID = res.VenueID;
            tran.Tax = taxOf(tran.Amount - tran.LevyTotal, pTaxPercentage);
            tran.IsProduct = tran.IsAccommodation || tran.ProductID > 0 || tran.ProductID == (int)SdlTransaction.SystemProductIDs.Cancellation;
            if (tran.UnitPrice == 0 && tran.Quantity != 0)
                tran.UnitPrice = tran.Amount / tran.Quantity;
            tran.TransactionID = -1;
            tran.DateCreated = DateTime.Now;
            upsert(mStore.Transactions, tran, t => t.TransactionID, (t, id) => t.TransactionID = id);
            return true;
        }

        private static decimal taxOf(decimal pAmount, float pTaxPercentage)
        {
            decimal rate = Convert.ToDecimal(pTaxPercentage);
            return Math.Round(pAmount * rate / (100 + rate), 2);
        }

        /// <summary>Invoices the transactions the invoice lists: each is marked with the new invoice's number.</summary>
        public bool SaveInvoice(byte[] pData, ref int pInvoiceID)
        {
            SdlInvoice invoice = unpack<SdlInvoice>(pData);
            if (invoice.Transactions == null || invoice.Transactions.Length == 0)
                return false;
            invoice.InvoiceID = mStore.LastInvoiceID + 1;
            List<SdlTransaction> invoiced = new List<SdlTransaction>();
            foreach (SdlTransaction t in invoice.Transactions)
            {
                SdlTransaction saved = mStore.Transactions.Find(s => s.TransactionID == t.TransactionID && s.InvoiceID <= 0);
                if (saved == null)
                    continue;
                saved.InvoiceID = invoice.InvoiceID;
                saved.OnInvoice = true;
                invoiced.Add(saved);
            }
            if (invoiced.Count == 0)
                return false;
            invoice.Transactions = invoiced.ToArray();
            mStore.Invoices.Add(invoice);
            mStore.LastInvoiceID = invoice.InvoiceID;
            mStore.Save();
            pInvoiceID = invoice.InvoiceID;
            return true;
        }

        public bool LoadInvoice(int pInvoiceID, int pVenueID, ref byte[] pData)
        {
            SdlInvoice invoice = mStore.Invoices.Find(i => i.InvoiceID == pInvoiceID);
            if (invoice == null)
                return false;
            invoice.Transactions = mStore.Transactions.FindAll(t => t.InvoiceID == pInvoiceID).ToArray();
            return answerOne(invoice, ref pData);
        }

        /// <summary>The accommodation charges (not saved) of the reservations sent in pData, for a quote.</summary>
        public bool GetRateTransactions(int pUserID, float pCommissionTax, float pAccommodationTax, string pLevy1Name, string pLevy2Name,
            float pLevy1Percentage, float pLevy2Percentage, int pLevy1RateType, int pLevy2RateType, string pCurrency, ref byte[] pData)
        {
            List<SdlTransaction> charges = new List<SdlTransaction>();
            foreach (SdlReservation res in unpack<SdlReservation[]>(pData))
                charges.AddRange(accommodationCharges(res, pUserID, pAccommodationTax, new Levy(pLevy1Name, pLevy1Percentage, pLevy1RateType),
                    new Levy(pLevy2Name, pLevy2Percentage, pLevy2RateType), pCurrency));
            pData = pack(charges.ToArray());
            return true;
        }

        /// <summary>A levy of the venue; RateType 1: part of the price, 2: price includes levies and tax, 3: added to the price.</summary>
        private class Levy
        {
            public readonly decimal Percentage;
            public readonly int RateType;

            public Levy(string pName, float pPercentage, int pRateType)
            {
                Percentage = string.IsNullOrEmpty(pName) ? 0 : Convert.ToDecimal(pPercentage);
                RateType = pRateType;
            }
        }

        /// <summary>The price of one night for the reservation's guests: from its rate name's month rates, else from its own (custom) rates.</summary>
        private decimal nightPrice(SdlReservation pRes, DateTime pNight)
        {
            SdhRate.RateValues v = monthRate(pRes, pNight);
            int d = pNight.Day - 1;
            if (v == null)
                return price(pRes, pRes.PricePerDayUnit, pRes.PricePerDaySingle, pRes.PricePerDaySharing, pRes.PricePerDayExtraAdult, pRes.PricePerDayChild1, pRes.PricePerDayChild2, pRes.PricePerDayChild3);
            if (v.mRateType == IdhDefaultRates.PerPacker.ePackerUnit)
                return v.mUnit[d];
            if (v.mRateType == IdhDefaultRates.PerPacker.ePackerPP)
                return price(pRes, 0, v.mAdultpp[d], v.mAdultpp[d], v.mAdultpp[d], v.mChild1pp[d], v.mChild2pp[d], v.mChild3pp[d]);
            return price(pRes, 0, v.mSingle[d], v.mSharing[d], v.mExtraAdult[d], v.mChild1[d], v.mChild2[d], v.mChild3[d]);
        }

        private static decimal price(SdlReservation pRes, decimal pUnit, decimal pSingle, decimal pSharing, decimal pExtraAdult, decimal pChild1, decimal pChild2, decimal pChild3)
        {
            if (pUnit > 0)
                return pUnit;
            decimal adults = pRes.Adults == 1 ? pSingle : pRes.Adults >= 2 ? pSharing * 2 + pExtraAdult * (pRes.Adults - 2) : 0;
            return adults + pChild1 * pRes.Child1 + pChild2 * pRes.Child2 + pChild3 * pRes.Child3;
        }

        /// <summary>One accommodation charge a night, with tax and levies.</summary>
        private List<SdlTransaction> accommodationCharges(SdlReservation pRes, int pUserID, float pTax, Levy pLevy1, Levy pLevy2, string pCurrency)
        {
            List<SdlTransaction> charges = new List<SdlTransaction>();
            decimal tax = Convert.ToDecimal(pTax);
            for (DateTime night = pRes.DateArrival.Date; night < pRes.DateDeparture.Date; night = night.AddDays(1))
            {
                decimal price = nightPrice(pRes, night);
                SdlTransaction t = new SdlTransaction();
                t.Row_ReservationID = pRes.Row_ReservationID;
                t.VenueID = pRes.VenueID;
                t.ChannelID = pRes.ChannelID;
                t.UserID = pUserID;
                t.ProductID = pRes.ProductID;
                t.IsAccommodation = t.IsProduct = true;
                t.DateEffective = night;
                t.Comments = "Accommodation " + pRes.ProductTypeName + " " + pRes.Adults + " ad. " + (pRes.Child1 + pRes.Child2 + pRes.Child3) + " ch. @ " + pCurrency + price.ToString("0.00");
                decimal basis = price;
                if (pLevy1.RateType == 2)
                    basis = price - price * (pLevy1.Percentage + pLevy2.Percentage + tax) / (pLevy1.Percentage + pLevy2.Percentage + tax + 100);
                t.Levy1Total = Math.Round(basis * pLevy1.Percentage / 100, 2);
                t.Levy2Total = Math.Round(basis * pLevy2.Percentage / 100, 2);
                t.LevyTotal = t.Levy1Total + t.Levy2Total;
                t.Amount = pLevy1.RateType == 3 ? price + t.LevyTotal : price;
                t.UnitPrice = t.Amount;
                t.Tax = taxOf(t.Amount - t.LevyTotal, pTax);
                charges.Add(t);
            }
            return charges;
        }
    }
}
