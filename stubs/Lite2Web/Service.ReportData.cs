// Stand-in for the CRS web service: the data of the reports list's reports beyond GetReservationReportData and
// GetCRSTransReportData (see Service.cs): cancelled reservations, business sources, commissions and invoices.
using System.Collections;
using SPMS2CRS;

namespace Lite2Web
{
    public partial class Service
    {
        /// <summary>The venue's reservations (every venue of the channel for -1), cancelled ones too, each as the program
        /// sees it with its transactions and invoices.</summary>
        public bool GetReportDetailData(int pVenueID, int pChannelID, ref byte[] pData)
        {
            ArrayList rows = new ArrayList();
            foreach (SdlReservation res in mStore.Reservations)
            {
                SdlVenue venue = mStore.Venues.Find(v => v.VenueID == res.VenueID);
                if (venue == null || venue.ChannelID != pChannelID || (pVenueID > 0 && res.VenueID != pVenueID))
                    continue;
                SdlReportDetail detail = new SdlReportDetail();
                detail.Reservation = current(res);
                detail.Transactions = transactionsOf(res.Row_ReservationID).ToArray();
                detail.Invoices = mStore.Invoices.FindAll(i => i.Row_ReservationID == res.Row_ReservationID).ToArray();
                rows.Add(detail);
            }
            pData = pack(rows);
            return true;
        }
    }
}
