// Stand-in for the CRS web service: the rate names an account may book, per venue (see Service.cs).
using System;
using System.Collections.Generic;
using SPMS2CRS;

namespace Lite2Web
{
    /// <summary>A rate name of a venue that an account may book; IsDefault marks the one its bookings start with.</summary>
    [Serializable]
    public class AccountRateName
    {
        public int AccountID, VenueID, RateNameID;
        public bool IsDefault;
    }

    public partial class Store
    {
        public List<AccountRateName> AccountRates = new List<AccountRateName>();
    }

    public partial class Service
    {
        private List<SdlAccount.AccountRateNames> accountRatesOf(int pAccountID, int pVenueID)
        {
            return mStore.AccountRates.FindAll(r => r.AccountID == pAccountID && r.VenueID == pVenueID)
                .ConvertAll(r => new SdlAccount.AccountRateNames { RateNameID = r.RateNameID, IsDefault = r.IsDefault });
        }

        /// <summary>The account's rate names at the venue (SuhAccountRatesCommissions).</summary>
        public bool LoadAccountRateNames(int pAccountID, int pVenueID, ref byte[] pData)
        {
            pData = pack(accountRatesOf(pAccountID, pVenueID));
            return true;
        }

        /// <summary>Replaces the account's rate names at the venue with the list sent.</summary>
        public bool SaveAccountRateNames(int pAccountID, int pVenueID, byte[] pData)
        {
            mStore.AccountRates.RemoveAll(r => r.AccountID == pAccountID && r.VenueID == pVenueID);
            foreach (SdlAccount.AccountRateNames rate in unpack<List<SdlAccount.AccountRateNames>>(pData))
                mStore.AccountRates.Add(new AccountRateName { AccountID = pAccountID, VenueID = pVenueID, RateNameID = rate.RateNameID, IsDefault = rate.IsDefault });
            mStore.Save();
            return true;
        }

        /// <summary>The rate names that the account of that name may book at the venue; false when there is no such account.</summary>
        public bool GetAccountRateNamesForReser(string pAccountName, int pChannelID, int pVenueID, bool pIsLite, ref byte[] pData)
        {
            int accountID = GetRow_AccountID(pIsLite, pAccountName, pChannelID, pVenueID);
            if (accountID <= 0)
                return false;
            pData = pack(accountRatesOf(accountID, pVenueID));
            return true;
        }
    }
}
