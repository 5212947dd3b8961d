// Stand-in for the CRS web service: quotes and waitlist entries (SdhWaitlist) and their transactions (see Service.cs).
using System.Collections.Generic;
using SPMS2CRS;

namespace Lite2Web
{
    public partial class Store
    {
        public List<SdhWaitlist> Quotes = new List<SdhWaitlist>();
        public List<SdlWailtlistTransaction> QuoteTransactions = new List<SdlWailtlistTransaction>();
    }

    public partial class Service
    {
        /// <summary>A blank quote for -1.</summary>
        public bool LoadQuote(int pWaitlistID, ref byte[] pData)
        {
            return answerOne(pWaitlistID == -1 ? new SdhWaitlist(-1) : mStore.Quotes.Find(q => q.WaitlistID == pWaitlistID), ref pData);
        }

        /// <summary>The venue's quotes and waitlist entries (SuhQuotes lists them).</summary>
        public bool LoadQuotes(int pVenueID, ref byte[] pData)
        {
            return answer(mStore.Quotes.FindAll(q => q.VenueID == pVenueID), ref pData);
        }

        /// <summary>Saves the quote; a new one (ID -1) is added with the next ID.</summary>
        public bool SaveQuote(byte[] pData)
        {
            return upsert(mStore.Quotes, unpack<SdhWaitlist>(pData), q => q.WaitlistID, (q, id) => q.WaitlistID = id) > 0;
        }

        public bool DeleteQuote(int pWaitlistID)
        {
            mStore.QuoteTransactions.RemoveAll(t => t.WaitlistID == pWaitlistID);
            bool deleted = mStore.Quotes.RemoveAll(q => q.WaitlistID == pWaitlistID) > 0;
            mStore.Save();
            return deleted;
        }

        /// <summary>The quote's transactions, as a List (pData brings a blank transaction in).</summary>
        public bool GetQuoteTransactions(ref byte[] pData, int pWaitlistID)
        {
            pData = pack(mStore.QuoteTransactions.FindAll(t => t.WaitlistID == pWaitlistID));
            return true;
        }

        public bool DeleteQuoteTransaction(byte[] pQuote, int pTransactionID)
        {
            int quote = unpack<SdhWaitlist>(pQuote).WaitlistID;
            bool deleted = mStore.QuoteTransactions.RemoveAll(t => t.TransactionID == pTransactionID && t.WaitlistID == quote) > 0;
            mStore.Save();
            return deleted;
        }

        /// <summary>Puts the quote's transactions of one room on another.</summary>
        public bool ChangeQuoteTransactionID(byte[] pQuote, int pWaitlistID, int pOldProductID, int pNewProductID)
        {
            mStore.QuoteTransactions.FindAll(t => t.WaitlistID == pWaitlistID && t.ProductID == pOldProductID).ForEach(t => t.ProductID = pNewProductID);
            mStore.Save();
            return true;
        }
    }
}
