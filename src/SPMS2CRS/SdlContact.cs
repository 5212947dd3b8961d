/*
 * Serializable records for guests, contact persons and accounts. SdlContact starts with empty
 * strings, -1 IDs and today-based dates, and offers two name formatters. GetAccountTypeText maps
 * AccountType values to labels. SdlAccount and its nested AccountRateNames are plain sets of
 * fields.
 */
using System;
using System.Collections.Generic;

namespace SPMS2CRS
{
    /// <summary>A guest or an account's contact person. Properties: SuhQuote binds them to its text boxes.</summary>
    [Serializable]
    public class SdlContact
    {
        public int Row_ContactID { get; set; } = -1;
        public int ContactID { get; set; } = -1;
        public string Title { get; set; } = "";
        public string FirstName { get; set; } = "";
        public string LastName { get; set; } = "";
        public string TellHome { get; set; } = "";
        public string TellWork { get; set; } = "";
        public string Cell { get; set; } = "";
        public string FaxHome { get; set; } = "";
        public string Email { get; set; } = "";
        public string Address { get; set; } = "";
        public string AddressCity { get; set; } = "";
        public string AddressCode { get; set; } = "";
        public string AddressProvince { get; set; } = "";
        public string AddressCountry { get; set; } = "";
        public string Nationality { get; set; } = "";
        public string CarReg { get; set; } = "";
        public string IdentityNumber { get; set; } = "";
        public string UserText1 { get; set; } = "";
        public string UserText2 { get; set; } = "";
        public string SpecialRequirements { get; set; } = "";
        /// <summary>
        /// Starts at SqlDateTime.MinValue, the earliest value SQL Server's datetime type can store,
        /// rather than DateTime.MinValue, which lies below that range.
        /// </summary>
        public DateTime BirthDate { get; set; } = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
        public DateTime AnniversaryDate { get; set; } = DateTime.Today;
        public string CCardHolderName { get; set; } = "";
        public string CCardNumber { get; set; } = "";
        public string CCardCVVCode { get; set; } = "";
        public int CCardExpMonth { get; set; } = 1;
        public int CCardExpYear { get; set; } = DateTime.Today.Year;
        public bool IsBlackListed { get; set; }
        /// <summary>The account whose contact person this is; -1 for a guest.</summary>
        public int AccountID { get; set; } = -1;

        public string getDisplayName()
        {
            // Trim only drops spaces at the ends. FirstName "Ann" with an empty LastName gives
            // "Ann", and both empty give an empty string.
            return (FirstName + " " + LastName).Trim();
        }

        public string GetTitleNameSurname()
        {
            // Inner gaps remain: Title "Dr", an empty FirstName and LastName "Lee" give "Dr  Lee"
            // with two spaces.
            return (Title + " " + FirstName + " " + LastName).Trim();
        }
    }

    public enum AccountType
    {
        /// <summary>
        /// Members take their ints by position, AGENT 0 through No_Account 10. Inserting or
        /// reordering members changes the number each name converts to.
        /// </summary>
        AGENT, CORPORATE, SPONCOR, SUPPLIER, INDIVIDUAL, TOUR_OPERATOR, TouringOperator, GENERAL, BookedBy, Guest, No_Account
    }

    /// <summary>A travel agent, company or other account that books or pays.</summary>
    [Serializable]
    public class SdlAccount
    {
        public int Row_AccountID = -1, VenueID = -1, ChannelID = -1;
        /// <summary>
        /// Type is a plain string, not an AccountType value.
        /// </summary>
        public string CompanyName = "", Type = "", UserName = "", Password = "", TaxNumber = "";
        public string Email = "", Cell = "", Tell = "", Fax = "";
        public string PostalAddress = "", PostalAddresCity = "", PostalAddressCode = "", PostalAddressProvince = "", PostalAddressCountry = "";
        public bool DeductFromDeposit, TaxRegistered;
        public float OnlineCommissionPerc, OnlineDepositPercentage;

        public static string GetAccountTypeText(AccountType pType)
        {
            // Both tour-operator members share one label. GENERAL, BookedBy, Guest, No_Account and
            // any cast int outside the enum fall to the default.
            switch (pType)
            {
                case AccountType.AGENT: return "Travel Agent";
                case AccountType.CORPORATE: return "Corporate";
                case AccountType.SPONCOR: return "Sponsor";
                case AccountType.SUPPLIER: return "Supplier";
                case AccountType.INDIVIDUAL: return "Individual";
                case AccountType.TOUR_OPERATOR:
                case AccountType.TouringOperator: return "Int. Tour Operator";
                default: return "Account";
            }
        }

        /// <summary>A rate name an account may book on.</summary>
        [Serializable]
        public class AccountRateNames
        {
            public int RateNameID;
            /// <summary>
            /// A new entry is authorised but is not the default until set otherwise.
            /// </summary>
            public bool IsDefault, IsAuthorised = true;
        }
    }
}
