/*
 * Holds one shared Command instance per ribbon action, each built with a name string equal to its
 * field name. The instances are created once, when the class is first used, so every control or
 * handler that refers to a field gets the same object. Renaming a field leaves its string
 * unchanged, and the string is what CommandName has to match.
 */
using Elegant.Ui;

namespace ElteZo
{
    /// <summary>The ribbon's commands, each named as the CommandName of the controls that raise it.</summary>
    public static class ApplicationCommands
    {
        /// <summary>
        /// Each name string must match, letter for letter, the CommandName set on the controls that
        /// raise the command.
        /// </summary>
        public static readonly Command NewReservation = new Command("NewReservation");
        public static readonly Command PeopleContacts = new Command("PeopleContacts");
        public static readonly Command PrintCalendar = new Command("PrintCalendar");
        public static readonly Command SearchPerson = new Command("SearchPerson");
        public static readonly Command SearchReservation = new Command("SearchReservation");
        public static readonly Command TravelAgentsAndCompanies = new Command("TravelAgentsAndCompanies");
        public static readonly Command Website = new Command("Website");
        /// <summary>
        /// ChangeViewNormal and ChangeView are separate commands with separate names, even though
        /// the names overlap.
        /// </summary>
        public static readonly Command ChangeViewNormal = new Command("ChangeViewNormal");
        public static readonly Command ChangeView = new Command("ChangeView");
        public static readonly Command AddEmployees = new Command("AddEmployees");
        public static readonly Command CRSSettings = new Command("CRSSettings");
        public static readonly Command ButtonBlack = new Command("ButtonBlack");
        public static readonly Command ButtonBlue = new Command("ButtonBlue");
        public static readonly Command ButtonSilver = new Command("ButtonSilver");
        public static readonly Command ButtonSystem = new Command("ButtonSystem");
        public static readonly Command Other = new Command("Other");
        public static readonly Command Rooms = new Command("Rooms");
        public static readonly Command CanRes = new Command("CanRes");
        public static readonly Command UnAlloc = new Command("UnAlloc");
        /// <summary>
        /// Synchronise and SynchroniseStatus are separate commands as well.
        /// </summary>
        public static readonly Command Synchronise = new Command("Synchronise");
        public static readonly Command SynchroniseStatus = new Command("SynchroniseStatus");
        public static readonly Command Allocations = new Command("Allocations");
        /// <summary>
        /// Both the field name and the string keep the _Click suffix, so the controls' CommandName
        /// must include it too.
        /// </summary>
        public static readonly Command InternetRealTime_Click = new Command("InternetRealTime_Click");
        public static readonly Command AccRates = new Command("AccRates");
        public static readonly Command Packages = new Command("Packages");
        public static readonly Command BookVenue = new Command("BookVenue");
        public static readonly Command Waitlist = new Command("Waitlist");
        public static readonly Command GuestSurveys = new Command("GuestSurveys");
    }
}
