// Stand-in for the CRS web service: the data of the report forms (see Service.cs).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using SPMS2CRS;

namespace Lite2Web
{
    public partial class Service
    {
        /// <summary>
        /// The SQL-like filter the report forms append: " AND a AND (b OR c)" where each condition is
        /// "Column = value", "Column &lt;&gt; value" or "Column IS [NOT] NULL" ('text' quoted, '' for a quote).
        /// A row gives a column's value by name; an empty text or an ID of -1 counts as NULL.
        /// </summary>
        private static bool matches(string pWhere, Func<string, object> pColumn)
        {
            foreach (string term in split(pWhere ?? "", "AND"))
            {
                bool any = false;
                foreach (string condition in split(term.Trim().TrimStart('(').TrimEnd(')'), "OR"))
                    any |= test(condition.Trim(), pColumn);
                if (!any)
                    return false;
            }
            return true;
        }

        /// <summary>Splits at the word outside quotes and brackets; empty parts are dropped.</summary>
        private static List<string> split(string pText, string pWord)
        {
            List<string> parts = new List<string>();
            int depth = 0, start = 0;
            bool quoted = false;
            for (int i = 0; i <= pText.Length; i++)
            {
                bool end = i == pText.Length;
                if (!end && pText[i] == '\'')
                    quoted = !quoted;
                else if (!end && !quoted && pText[i] == '(')
                    depth++;
                else if (!end && !quoted && pText[i] == ')')
                    depth--;
                else if (end || (!quoted && depth == 0 && Regex.IsMatch(pText.Substring(i), "^\\s" + pWord + "\\s", RegexOptions.IgnoreCase)))
                {
                    if (pText.Substring(start, i - start).Trim().Length > 0)
                        parts.Add(pText.Substring(start, i - start));
                    start = i + pWord.Length + 1;
                }
            }
            return parts;
        }

        private static bool test(string pCondition, Func<string, object> pColumn)
        {
            Match m = Regex.Match(pCondition, "^(?:\\w+\\.)?(\\w+)\\s+IS\\s+(NOT\\s+)?NULL$", RegexOptions.IgnoreCase);
            if (m.Success)
                return isNull(pColumn(m.Groups[1].Value)) != m.Groups[2].Success;
            m = Regex.Match(pCondition, "^(?:\\w+\\.)?(\\w+)\\s*(<>|=)\\s*(?:'((?:[^']|'')*)'|(\\S+))$");
            if (!m.Success)
                throw new ArgumentException("Cannot read the condition " + pCondition);
            object value = pColumn(m.Groups[1].Value);
            string wanted = m.Groups[3].Success ? m.Groups[3].Value.Replace("''", "'") : m.Groups[4].Value;
            string actual = value is bool ? ((bool)value ? "1" : "0") : Convert.ToString(value);
            bool equal = !isNull(value) && string.Equals(actual, wanted, StringComparison.OrdinalIgnoreCase);
            return m.Groups[2].Value == "=" ? equal : !equal;
        }

        private static bool isNull(object pValue)
        {
            return pValue == null || "".Equals(pValue) || (-1).Equals(pValue);
        }

        private static object field(object pRow, string pName)
        {
            return pRow.GetType().GetField(pName).GetValue(pRow);
        }

        /// <summary>The active reservations arriving in the period at the venue (or, for -1, at every venue of the channel).</summary>
        public bool GetReservationReportData(DateTime pStart, DateTime pEnd, int pVenueID, int pChannelID, string pWhere, ref byte[] pData)
        {
            ArrayList rows = new ArrayList();
            foreach (SdlReservation stored in mStore.Reservations)
            {
                SdlVenue venue = mStore.Venues.Find(v => v.VenueID == stored.VenueID);
                if (!stored.IsActive || venue == null || venue.ChannelID != pChannelID || (pVenueID > 0 && stored.VenueID != pVenueID)
                    || stored.DateArrival.Date < pStart.Date || stored.DateArrival.Date > pEnd.Date || !matches(pWhere, c => field(stored, c)))
                    continue;
                SdlReservation res = current(stored);
                SdlReservation.reportInfo info = new SdlReservation.reportInfo();
                SdlRoom room = mStore.Rooms.Find(r => r.ProductID == res.ProductID);
                SdlRoomType type = mStore.RoomTypes.Find(t => t.ProductTypeID == res.ProductTypeID);
                info.VenueID = res.VenueID;
                info.PMSFolio = res.ReservationID;
                info.CRSFolio = res.Row_ReservationID;
                info.Room = room == null ? "" : room.ProductName;
                info.RoomType = type == null ? res.ProductTypeName : type.ProductTypeName;
                info.GuestName = res.GetMainContact().getDisplayName();
                info.BookedBy = res.BookedByName;
                info.IntTourOp = res.InternationalGroundHandler;
                info.PaymentResponsibility = res.PayByName;
                info.Status = SdlReservation.getStatusTextLong(res.ReservationStatusID);
                info.ArrivalDate = res.DateArrival;
                info.DepartureDate = res.DateDeparture;
                info.SingleRate = res.PricePerDaySingle;
                info.SharingRate = res.PricePerDaySharing;
                info.ExtraRate = res.PricePerDayExtraAdult;
                info.UnitRate = res.PricePerDayUnit;
                info.Child1Rate = res.PricePerDayChild1;
                info.Child2Rate = res.PricePerDayChild2;
                info.Child3Rate = res.PricePerDayChild3;
                foreach (SdlTransaction t in transactionsOf(res.Row_ReservationID))
                {
                    if (t.IsAccommodation)
                    {
                        info.VatAmount += t.Tax;
                        info.AccomInclVAT += t.Amount;
                    }
                    else if (t.IsProduct)
                        info.Extras += t.Amount;
                    else if (t.PaymentTypeID > 0 && t.OnAccount)
                        info.Payment2 -= t.Amount;
                    else if (t.PaymentTypeID > 0)
                        info.Payment1 -= t.Amount;
                    info.Balance += t.Amount;
                }
                info.AccomExclVAT = info.AccomInclVAT - info.VatAmount;
                rows.Add(info);
            }
            pData = pack(rows);
            return true;
        }

        /// <summary>The transactions, effective in the period, of the channel's reservations at the venue (or every venue for -1).</summary>
        public bool GetCRSTransReportData(DateTime pStart, DateTime pEnd, int pVenueID, int pChannelID, string pWhere, ref byte[] pData)
        {
            ArrayList rows = new ArrayList();
            foreach (SdlTransaction t in mStore.Transactions)
            {
                SdlReservation res = findReservation(t.Row_ReservationID);
                if (res == null || res.ChannelID != pChannelID || (pVenueID > 0 && t.VenueID != pVenueID)
                    || t.DateEffective.Date < pStart.Date || t.DateEffective.Date > pEnd.Date || !matches(pWhere, c => field(t, c)))
                    continue;
                SdlTransaction.CRSreportInfo info = new SdlTransaction.CRSreportInfo();
                info.VenueID = t.VenueID;
                info.mRow_ReservationID = t.Row_ReservationID;
                info.mComments = t.Comments;
                info.mTax = t.Tax;
                info.mAmount = t.Amount;
                info.mDateEffective = t.DateEffective;
                info.mBankDate = t.BankDate;
                info.mDateCreated = t.DateCreated;
                rows.Add(info);
            }
            pData = pack(rows);
            return true;
        }
    }
}
