/*
 * Plain serializable records for a reservation's money: transactions, quote and waitlist
 * transactions, invoices that carry an array of transactions, and old-style extra products. They
 * hold only public fields. The one piece of behaviour is GetPaymentTypeText, which turns a payment
 * type ID into a label. Being [Serializable], they can go through the BinaryFormatter that
 * DataConverter wraps.
 */
using System;
using System.Collections.Generic;

namespace SPMS2CRS
{
    /// <summary>Expense type IDs the program uses by number.</summary>
    public enum ExpenseTypes
    {
        Refund = 1
    }

    /// <summary>A charge (positive amount) or payment (negative amount) of a reservation.</summary>
    [Serializable]
    public class SdlTransaction
    {
        /// <summary>Product IDs of charges the system makes itself.</summary>
        public enum SystemProductIDs
        {
            Cancellation = -2
        }

        public int TransactionID = -1, Row_ReservationID = -1, ChannelID = -1, VenueID = -1, UserID = -1;
        public int ProductID = -1, PaymentTypeID = -1, ExpenseTypeID = -1, InvoiceID = -1;
        /// <summary>
        /// DateEffective and BankDate get today's date at midnight, and DateCreated gets the
        /// current date and time. All three are taken when the object is constructed.
        /// </summary>
        public DateTime DateEffective = DateTime.Today, BankDate = DateTime.Today, DateCreated = DateTime.Now;
        public string Comments = "";
        public short Quantity = 1;
        public decimal UnitPrice, Amount, Tax, LevyTotal, LevyTaxes, Levy1Total, Levy2Total, Levy1Taxes, Levy2Taxes;
        public bool IsAccommodation, IsProduct, OnAccount, OnInvoice, IsCancelled;

        /// <summary>
        /// IDs 1 to 4 each have their own label. Any other ID, including the -1 a new transaction
        /// starts with, gives "Payment".
        /// </summary>
        public static string GetPaymentTypeText(int pPaymentTypeID)
        {
            switch (pPaymentTypeID)
            {
                case 1: return "Cash";
                case 2: return "Credit Card";
                case 3: return "Cheque";
                case 4: return "Bank Transfer";
                default: return "Payment";
            }
        }

        /// <summary>A row of the CRS transactions report.</summary>
        [Serializable]
        public class CRSreportInfo
        {
            /// <summary>
            /// Only mComments has a start value. The decimals start at zero and the dates at
            /// DateTime.MinValue.
            /// </summary>
            public int VenueID, mRow_ReservationID;
            public string mComments = "";
            public decimal mTax, mAmount;
            public DateTime mDateEffective, mBankDate, mDateCreated;
        }
    }

    /// <summary>A transaction of a quote or waitlist entry.</summary>
    [Serializable]
    public class SdlWailtlistTransaction
    {
        public int TransactionID = -1, WaitlistID = -1, ProductID = -1;
        public DateTime DateEffective = DateTime.Today;
        public string Comments = "";
        public short Quantity = 1;
        public decimal UnitPrice, Amount, Tax, LevyTotal;
        public bool IsAccommodation;
    }

    [Serializable]
    public class SdlInvoice
    {
        public int InvoiceID = -1, Row_ReservationID = -1, UserID = -1, VenueID = -1, ChannelID = -1, AccountID = -1, ContactID = -1;
        public DateTime DateCreated = DateTime.Now;
        /// <summary>
        /// Stays null until assigned; nothing here creates the array.
        /// </summary>
        public SdlTransaction[] Transactions;
    }

    /// <summary>An item of the old-style reservation's extra products.</summary>
    [Serializable]
    public class SdlExtraProduct
    {
        public string Code = "", Type = "";
        public DateTime EffectiveDate = DateTime.Today;
        public decimal Price;
        /// <summary>
        /// An int here, where SdlTransaction.Quantity is a short.
        /// </summary>
        public int Quantity = 1;
    }
}
