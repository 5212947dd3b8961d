/*
 * Reservation data plus status helpers. The ReservationStatus constants drive getStatusTextLong
 * and the two colour methods. SdlReservation carries the booking fields and a Contacts array,
 * which addContact, removeContact and clearContacts keep in step with CRSContactID, the main
 * contact. Clone deep-copies by binary serialization, and ConvertToCalndrBooking copies a subset
 * into the nested CalndrBooking. The other nested classes are serializable rows for held
 * reservations, groups and reports.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace SPMS2CRS
{
    /// <summary>The reservation status IDs (SdReservations.ReservationStatusID).</summary>
    public static class ReservationStatus
    {
        /// <summary>
        /// No constant has the value 5. getStatusTextLong shows any ID not listed here as
        /// Cancelled.
        /// </summary>
        public const int Provisional = 0, Confirmed = 1, InHouse = 2, CheckedOut = 3, ActiveOut = 4, TravelAgent = 6;
    }

    public class SdlReservationStatus
    {
        public enum ReservationStatus
        {
            /// <summary>
            /// Uses the same numbers as ReservationStatus for the five statuses it names, without
            /// TravelAgent. ACTIVEOUT is 4 and CHECKEDOUT is 3, although they are listed the other
            /// way round.
            /// </summary>
            PROVISIONAL_RESERVATION = 0, CONFIRMED_RESERVATION = 1, CONFIRMED_INHOUSE = 2, CONFIRMED_ACTIVEOUT = 4, CONFIRMED_CHECKEDOUT = 3
        }
    }

    [Serializable]
    public class SdlReservation
    {
        public int Row_ReservationID = -1, ReservationID = -1, VenueID = -1, ChannelID = -1, AccountID = -1;
        /// <summary>
        /// ReservationStatusID has no initialiser, so a new reservation starts at 0, Provisional.
        /// </summary>
        public int ProductID = -1, ProductTypeID = -1, ReservationStatusID, RateNameID = -1, CRSContactID = -1;
        public int CRS_GroupID = -1, CRS_GlobalGroupID = -1, GroupFolio = -1;
        public short Adults, Child1, Child2, Child3;
        public DateTime DateArrival = DateTime.Today, DateDeparture = DateTime.Today.AddDays(1), CreatedOn = DateTime.Today;
        public DateTime CancelAmendedDate = DateTime.Today, Payment1BankDate = DateTime.Today, Payment2BankDate = DateTime.Today;
        public string ProductTypeName = "", GroupName = "", Remarks = "", Voucher = "", MarketCode = "", CreatedBy = "", Referral = "";
        public string BookedByName = "", BookedByContactPerson = "", BookedByTell = "", PayByName = "", InternationalGroundHandler = "";
        public string TimeArive = "14:00", TimeDepart = "10:00", CancelUser = "", CancelReason = "", WebResNumber = "";
        public string ReservationText1 = "", ReservationText2 = "", ReservationText3 = "", ReservationText4 = "";
        public string Payment1Type = "", Payment2Type = "";
        public decimal PricePerDaySingle, PricePerDaySharing, PricePerDayExtraAdult, PricePerDayChild1, PricePerDayChild2, PricePerDayChild3, PricePerDayUnit;
        public decimal RatePerNight, BalanceGuest, BalanceCompany, Payment1Amount, Payment2Amount;
        /// <summary>What the guest and the account owe together.</summary>
        public decimal BalanceTotal { get { return BalanceGuest + BalanceCompany; } }
        public float DepositPerc;
        public bool IsActive = true, IsInvoiced, ChargeMasterRoom, CRS_MustBeCanceled, WebUpdated, NoMove, NoShow;
        /// <summary>
        /// Starts empty, but addContact and GetMainContact also accept a null array.
        /// </summary>
        public SdlContact[] Contacts = new SdlContact[0];
        /// <summary>SdlExtraProduct items of the old-style reservation.</summary>
        public ArrayList ExtraProducts;

        /// <summary>True when an account (not the guest) pays.</summary>
        public bool AccountPays()
        {
            // Null, blank or exactly "<Guest>" means the guest pays. The "<Guest>" test is
            // untrimmed and case-sensitive, so " <Guest>" counts as an account.
            return !(PayByName == null || PayByName.Trim() == "" || PayByName == "<Guest>");
        }

        /// <summary>True when the venue's PMS made the reservation (it belongs to no channel).</summary>
        public bool FromPMS()
        {
            // The default -1 and 0 both count as PMS.
            return ChannelID <= 0;
        }

        public SdlContact GetMainContact()
        {
            // With no contacts, a fresh blank contact comes back rather than null, and it is not
            // added to Contacts.
            if (Contacts == null || Contacts.Length == 0)
                return new SdlContact();
            // Prefers the contact matching CRSContactID, else the first. With contacts 7 and 9,
            // CRSContactID 9 gives contact 9 and CRSContactID -1 gives contact 7.
            foreach (SdlContact c in Contacts)
                if (c.Row_ContactID == CRSContactID)
                    return c;
            return Contacts[0];
        }

        public void addContact(SdlContact pContact)
        {
            // A null Contacts counts as empty. Each add builds a new array one longer.
            SdlContact[] list = new SdlContact[Contacts == null ? 1 : Contacts.Length + 1];
            if (Contacts != null)
                Contacts.CopyTo(list, 0);
            list[list.Length - 1] = pContact;
            Contacts = list;
            // The first contact added while no main contact is set becomes the main one. A contact
            // with Row_ContactID -1 leaves CRSContactID at -1.
            if (CRSContactID <= 0)
                CRSContactID = pContact.Row_ContactID;
        }

        /// <summary>Adds a saved contact by its ID; the service fills in its details.</summary>
        public void addContact(int pContactID)
        {
            // Only the ID is set; every other field keeps its SdlContact default.
            SdlContact c = new SdlContact();
            c.Row_ContactID = pContactID;
            addContact(c);
        }

        public void removeContact(int pContactID)
        {
            ArrayList list = new ArrayList();
            // Every contact with that ID is dropped, duplicates included.
            foreach (SdlContact c in Contacts)
                if (c.Row_ContactID != pContactID)
                    list.Add(c);
            Contacts = (SdlContact[])list.ToArray(typeof(SdlContact));
            // Removing the main contact promotes the first remaining one, or sets -1 when none
            // remain.
            if (CRSContactID == pContactID)
                CRSContactID = Contacts.Length > 0 ? Contacts[0].Row_ContactID : -1;
        }

        public void clearContacts()
        {
            Contacts = new SdlContact[0];
            CRSContactID = -1;
        }

        public SdlReservation Clone()
        {
            // Round-trips through an in-memory binary stream, so Contacts and ExtraProducts are
            // copied deeply. Every reachable object must be [Serializable], or Serialize throws.
            MemoryStream ms = new MemoryStream();
            BinaryFormatter bf = new BinaryFormatter();
            bf.Serialize(ms, this);
            ms.Position = 0;
            return (SdlReservation)bf.Deserialize(ms);
        }

        public CalndrBooking ConvertToCalndrBooking()
        {
            // Copies only the fields the calendar keeps. Contacts is assigned by reference, so the
            // booking and the reservation share one array until either replaces it.
            CalndrBooking b = new CalndrBooking();
            b.Row_ReservationID = Row_ReservationID;
            b.VenueID = VenueID;
            b.ProductID = ProductID;
            b.CRSContactID = CRSContactID;
            b.CRS_GroupID = CRS_GroupID;
            b.CRS_GlobalGroupID = CRS_GlobalGroupID;
            b.GroupName = GroupName;
            b.DateArrival = DateArrival;
            b.DateDeparture = DateDeparture;
            b.ReservationStatusID = ReservationStatusID;
            b.Adults = Adults;
            b.Child1 = Child1;
            b.Child2 = Child2;
            b.Child3 = Child3;
            b.IsActive = IsActive;
            b.Contacts = Contacts;
            return b;
        }

        /// <summary>The venue's guests are surveyed afresh: the service surveys its stays from now on (GuestRevu).</summary>
        public static void ResetSurveyReservations(int venueID)
        {
            // Passes venueID straight to AppConfig.LITE2WEB; this class keeps no survey state.
            SdlDefault.AppConfig.LITE2WEB.ResetSurveyReservations(venueID);
        }

        public static string getStatusTextLong(int pStatusID)
        {
            switch (pStatusID)
            {
                case ReservationStatus.Provisional: return "Provisional";
                case ReservationStatus.Confirmed: return "Confirmed";
                case ReservationStatus.InHouse: return "In House";
                case ReservationStatus.CheckedOut: return "Checked Out";
                case ReservationStatus.ActiveOut: return "Active Out";
                case ReservationStatus.TravelAgent: return "Travel Agent";
                // Any unlisted ID, such as 5 or a negative one, reads as Cancelled.
                default: return "Cancelled";
            }
        }

        public static Color getStatusBackColor(int pStatusID)
        {
            switch (pStatusID)
            {
                case ReservationStatus.Provisional: return Color.Yellow;
                case ReservationStatus.Confirmed: return Color.LimeGreen;
                case ReservationStatus.InHouse: return Color.RoyalBlue;
                case ReservationStatus.CheckedOut: return Color.Gray;
                case ReservationStatus.ActiveOut: return Color.Orange;
                // TravelAgent and every unlisted ID fall to white.
                default: return Color.White;
            }
        }

        public static Color getStatusForeColor(int pStatusID)
        {
            // White text only on the darker In House and Checked Out backgrounds; black on all the
            // rest.
            return pStatusID == ReservationStatus.InHouse || pStatusID == ReservationStatus.CheckedOut ? Color.White : Color.Black;
        }

        /// <summary>What the calendar keeps of a reservation.</summary>
        [Serializable]
        public class CalndrBooking
        {
            public int Row_ReservationID = -1, VenueID = -1, ProductID = -1, CRSContactID = -1, CRS_GroupID = -1, CRS_GlobalGroupID = -1, ReservationStatusID;
            public short Adults, Child1, Child2, Child3;
            public string GroupName = "";
            public DateTime DateArrival = DateTime.Today, DateDeparture = DateTime.Today.AddDays(1);
            /// <summary>
            /// ConvertToCalndrBooking never sets IsTempStorage, so converted bookings have it
            /// false.
            /// </summary>
            public bool IsActive = true, IsTempStorage;
            public SdlContact[] Contacts = new SdlContact[0];
        }

        [Serializable]
        public class GroupReserStatus
        {
            public int Folio, ReservationStatusID;
            public bool IsActive;
        }

        /// <summary>A reservation held open by a user, or waiting to be sent to the venue (SulSynchronise).</summary>
        [Serializable]
        public class HeldRes
        {
            public int Folio;
            public string Venue = "", Guest = "", Product = "", Group = "", HeldBy = "";
            /// <summary>
            /// These dates have no initialiser and start at DateTime.MinValue, unlike the
            /// reservation's own dates.
            /// </summary>
            public DateTime Arrival, Departure, HeldFrom;
        }

        /// <summary>A group a reservation can be added to (SulGroupsForm).</summary>
        [Serializable]
        public class groupInfo
        {
            public int CRS_GroupReservationID, CRS_GlobalGroupID, GroupFolio, ReservationStatusID;
            public string GroupName = "", InternationalGroundHandler = "", BookedByName = "", BookedByContactPerson = "", BookedByTell = "", PayByName = "";
            /// <summary>
            /// These start at DateTime.MinValue, as they have no initialiser.
            /// </summary>
            public DateTime ArrivalDate, DepartureDate;
        }

        /// <summary>A row of the reservation report.</summary>
        [Serializable]
        public class reportInfo
        {
            public int VenueID, PMSFolio, CRSFolio;
            public string Room = "", RoomType = "", GuestName = "", BookedBy = "", IntTourOp = "", PaymentResponsibility = "", Status = "";
            public DateTime ArrivalDate, DepartureDate;
            public decimal SingleRate, SharingRate, ExtraRate, UnitRate, Child1Rate, Child2Rate, Child3Rate;
            public decimal VatAmount, AccomInclVAT, AccomExclVAT, Extras, Payment1, Payment2, Balance;
        }
    }
}
