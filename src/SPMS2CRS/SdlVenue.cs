/*
 * Configuration records for channels and their venues. The abstract SdlSettings holds the fields
 * both share, such as arrival and departure times, deposit rules, invoice headings and texts, bank
 * details and addresses. SdlChannel and SdlVenue each add their own fields on top, and SdlVenue
 * also holds tax, levy and guest survey settings. SdlVenues.availProd describes one free room.
 * Every class here except SdlVenues is [Serializable], so BinaryFormatter can write it.
 */
using System;
using System.Collections;

namespace SPMS2CRS
{
    /// <summary>Settings a channel and its venues both keep; SdlCache reads them from the venue on a Lite channel, else from the channel.</summary>
    [Serializable]
    public abstract class SdlSettings
    {
        /// <summary>
        /// The times are strings of hours and minutes, not DateTime values.
        /// </summary>
        public string TimeArrive = "14:00", TimeDepart = "10:00", DefaultCountry = "";
        public string ReservationText1 = "", ReservationText2 = "", ReservationText3 = "", ReservationText4 = "";
        public string ContactText1Label = "", ContactText2Label = "";
        public int DepositDueDays = 7;
        public bool DepositDueFromDateCreated;
        public float ConfirmationDepositPercentage;
        public bool AllowInvoiceCancel, InvoiceSummaryDisplayed, InvoiceBanking, ProFormaBanking, InvoiceCancel, ProFormaCancel;
        public string InvoiceHeader = "Tax Invoice", ProFormaHeader = "Pro Forma Invoice", LevyHeading = "", InvoiceMessage = "", ProFormaMessage = "";
        public string BankName = "", BankBranchName = "", BankBranchCode = "", BankAccountHolder = "", BankAccountNumber = "", BankSwiftCode = "";
        public string CompanyRegNo = "", VATRegNo = "", AdminEmail = "", AdminFax = "", AdminTell = "", AdminCell = "";
        public string PhysicalAddress = "", PhysicalCity = "", PhysicalCode = "", PhysicalProv = "", Website = "";
        public string PostalAddress = "", PostalCity = "", PostalCode = "", PostalProv = "";
        /// <summary>
        /// Country IDs start at -1, like the other IDs in these records.
        /// </summary>
        public int PhysicalCountryID = -1, PostalCountryID = -1;
    }

    [Serializable]
    public class SdlChannel : SdlSettings
    {
        public int ChannelID = -1;
        public string Name = "";
        public bool IsLiteChannel, IsWhitelabel;
        public string CancellationPolicy = "", CompanyInvoiceName = "";
    }

    [Serializable]
    public class SdlVenue : SdlSettings
    {
        public int VenueID = -1, ChannelID = -1, DefaultRateNameID = -1;
        public string Name = "";
        public string Child1Text = "", Child2Text = "", Child3Text = "";
        public bool UseTax = true;
        /// <summary>
        /// A whole percent: the default 14 means 14%, so an amount of 100 carries 14 of tax.
        /// </summary>
        public float TaxPercentage = 14;
        public string TaxName = "VAT", CRSLITECurrencySymbol = "";
        public string Levy1Name = "", Levy2Name = "";
        public float Levy1Percentage, Levy2Percentage;
        /// <summary>
        /// Levy1RateType holds an AppConvert.LevyDeductionType value. Its start value 0 matches
        /// none of LevyRestricted (1), AllRestricted (2) or NotRestricted (3).
        /// </summary>
        public int Levy1RateType, Levy2RateType;
        public bool ApplyLevy1OnPackageExtras, ApplyLevy2OnPackageExtras;
        public string WebCancellationPolicy = "";
        public string SurveyEmailAddress = "", RevinateUsername = "", RevinatePassword = "", eGuestSurvPassword = "", EverlyticUserName = "", EverlyticAPIKey = "";
        public bool GuestRevuActive, SurveyManualControlActive, MajesticActive, RevinateActive, eGuestSurvActive, EverlyticActive;
        /// <summary>
        /// These two IDs start at 0, unlike the -1 of the IDs above.
        /// </summary>
        public int eGuestSurvUserID, eGuestSurvEstID;
    }

    /// <summary>What the service tells of a venue's rooms.</summary>
    public class SdlVenues
    {
        /// <summary>A room free for the asked dates (an item of GetAvailableRooms' ArrayList).</summary>
        [Serializable]
        public class availProd
        {
            public int ProductID, ProductTypeID;
            public string ProductName = "", ProductTypeName = "";
        }
    }
}
