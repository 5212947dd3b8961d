// Stand-in for the CRS web service: contacts and accounts (see Service.cs).
using System;
using System.Collections.Generic;
using SPMS2CRS;

namespace Lite2Web
{
    public partial class Service
    {
        /// <summary>A Lite channel's accounts belong to its venue, a CRS channel's to the channel.</summary>
        private List<SdlAccount> accountsOf(bool pIsLite, int pChannelID, int pVenueID)
        {
            return mStore.Accounts.FindAll(a => pIsLite ? a.VenueID == pVenueID : a.ChannelID == pChannelID);
        }

        private static bool sameName(string pA, string pB)
        {
            return string.Equals((pA ?? "").Trim(), (pB ?? "").Trim(), StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>A blank contact for -1.</summary>
        public bool LoadContact(int pContactID, ref byte[] pData)
        {
            return answerOne(pContactID == -1 ? new SdlContact() : mStore.Contacts.Find(c => c.Row_ContactID == pContactID), ref pData);
        }

        public bool SaveContact(byte[] pData, out int pContactID)
        {
            SdlContact contact = unpack<SdlContact>(pData);
            contact.ContactID = contact.Row_ContactID;
            pContactID = upsert(mStore.Contacts, contact, c => c.Row_ContactID, (c, id) => c.Row_ContactID = c.ContactID = id);
            return true;
        }

        public bool LoadAllAccountContacts(int pAccountID, ref byte[] pData)
        {
            return answer(mStore.Contacts.FindAll(c => c.AccountID == pAccountID), ref pData);
        }

        /// <summary>The ID of the account's contact person of that name; -1 when there is none.</summary>
        public int GetAccountContactRowContactID(int pAccountID, string pName)
        {
            SdlContact contact = mStore.Contacts.Find(c => c.AccountID == pAccountID && sameName(c.getDisplayName(), pName));
            return contact == null ? -1 : contact.Row_ContactID;
        }

        public string GetBookedByContactPersonDisplayName(int pContactID)
        {
            SdlContact contact = mStore.Contacts.Find(c => c.Row_ContactID == pContactID);
            return contact == null ? "" : contact.getDisplayName();
        }

        public bool LoadAccount(int pAccountID, out byte[] pData)
        {
            pData = null;
            return answerOne(mStore.Accounts.Find(a => a.Row_AccountID == pAccountID), ref pData);
        }

        public bool saveAccount(byte[] pData)
        {
            SdlAccount account = unpack<SdlAccount>(pData);
            return upsert(mStore.Accounts, account, a => a.Row_AccountID, (a, id) => a.Row_AccountID = id) > 0;
        }

        /// <summary>True when no account of the channel (or Lite venue) has the name yet.</summary>
        public bool CheckIfAccountExists(bool pIsLite, string pName, int pChannelID, int pVenueID)
        {
            return GetRow_AccountID(pIsLite, pName, pChannelID, pVenueID) <= 0;
        }

        public int GetRow_AccountID(bool pIsLite, string pName, int pChannelID, int pVenueID)
        {
            SdlAccount account = accountsOf(pIsLite, pChannelID, pVenueID).Find(a => sameName(a.CompanyName, pName));
            return account == null ? -1 : account.Row_AccountID;
        }

        public string GetAccountName(int pAccountID)
        {
            SdlAccount account = mStore.Accounts.Find(a => a.Row_AccountID == pAccountID);
            return account == null ? "" : account.CompanyName;
        }

        public bool LoadAllAccounts(bool pIsLite, int pChannelID, int pVenueID, out byte[] pData)
        {
            pData = null;
            return answer(accountsOf(pIsLite, pChannelID, pVenueID), ref pData);
        }
    }
}
