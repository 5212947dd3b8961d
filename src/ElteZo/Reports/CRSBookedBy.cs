using System.Collections.Generic;
using System.Linq;
using SdlDefault;
using SPMS2CRS;

namespace ElteZo
{
    /// <summary>CRS Booked By Per Venue report: the sales (charges) effective in the period, no-shows included,
    /// one row per booked-by with a column per venue of the channel and their totals.</summary>
    public class CRSBookedBy : SulReportGenerate
    {
        public CRSBookedBy() : base(SulReportsForm.Reports.CRSBookedByPerVenue)
        {
        }

        protected override string scope()
        {
            return AppConfig.ActiveChannel.Name;
        }

        protected override string[] columns()
        {
            return new[] { "Booked By" }.Concat(SdlCache.Venues.Select(v => v.Name)).Concat(new[] { "Total" }).ToArray();
        }

        protected override IEnumerable<object[]> rows()
        {
            byte[] data = null;
            List<SdlTransaction.CRSreportInfo> sales = rowsOf<SdlTransaction.CRSreportInfo>(AppConfig.LITE2WEB.GetCRSTransReportData(From, To, -1,
                AppConfig.ChannelID, " AND SdTransactions.IsProduct=" + SdlDB.SQLBoolean(true), ref data), data);
            Dictionary<int, string> bookedBy = details(-1).ToDictionary(d => d.Reservation.Row_ReservationID, d => SulReportGenerate.bookedBy(d.Reservation.BookedByName));
            return sales.GroupBy(s => bookedBy[s.mRow_ReservationID]).OrderBy(g => g.Key)
                .Select(g => new object[] { g.Key }.Concat(SdlCache.Venues.Select(v => (object)g.Where(s => s.VenueID == v.VenueID).Sum(s => s.mAmount)))
                    .Concat(new object[] { g.Sum(s => s.mAmount) }).ToArray());
        }
    }
}
