using System;

namespace SPMS2CRS
{
    /// <summary>A reservation (cancelled ones too) with its transactions and invoices, as the reports read it (GetReportDetailData).</summary>
    [Serializable]
    public class SdlReportDetail
    {
        public SdlReservation Reservation;
        public SdlTransaction[] Transactions;
        public SdlInvoice[] Invoices;
    }
}
