/*
 * Reads every row of a workbook's first sheet into plain object arrays and turns each row into a
 * contact or a company saved through LITE2WEB. readRows loads all rows at once. cell and date read
 * a single column and give an empty string or false for a missing column, so short rows are
 * accepted. ImportContacts saves each row that has a name as a contact. When columns 12 to 14 hold
 * a valid arrival, a later departure and a known room, it also saves a provisional one-adult
 * reservation for that contact. ImportCompanies saves a corporate account for each row that has a
 * name and passes the CheckIfAccountExists check. Neither method reports a failed save.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using ExcelDataReader;
using SdlDefault;
using SPMS2CRS;

namespace ElteZo
{
    /// <summary>
    /// Imports contacts and companies from the first sheet of an Excel file (.xls or .xlsx) without headers, in the
    /// column layouts the settings form's tooltips give. Postal address lines 1-5 are the address, city, code,
    /// province and country.
    /// </summary>
    public class SulDataImport
    {
        /// <summary>
        /// Only the first sheet is read, because NextResult is never called. Every row is returned,
        /// including any header row, and the whole sheet is held in memory. CreateReader detects
        /// the .xls or .xlsx format from the stream itself.
        /// </summary>
        private static List<object[]> readRows(string pPath)
        {
            List<object[]> rows = new List<object[]>();
            using (FileStream stream = File.Open(pPath, FileMode.Open, FileAccess.Read))
            using (IExcelDataReader reader = ExcelReaderFactory.CreateReader(stream))
                while (reader.Read())
                {
                    object[] row = new object[reader.FieldCount];
                    for (int i = 0; i < row.Length; i++)
                        row[i] = reader.GetValue(i);
                    rows.Add(row);
                }
            return rows;
        }

        private static string cell(object[] pRow, int pColumn)
        {
            // Numbers and dates are turned into text in the current culture's format; a column
            // past the row's end, or a null cell, gives "".
            return pColumn < pRow.Length && pRow[pColumn] != null ? Convert.ToString(pRow[pColumn]).Trim() : "";
        }

        /// <summary>A date cell, or a text cell in dd/mm/yyyy.</summary>
        private static bool date(object[] pRow, int pColumn, out DateTime pDate)
        {
            // Cells that Excel stores as dates arrive as DateTime. Any other cell must be text
            // matching dd/MM/yyyy exactly, so a one-digit day or month without a leading zero
            // fails to parse.
            if (pColumn < pRow.Length && pRow[pColumn] is DateTime)
            {
                pDate = (DateTime)pRow[pColumn];
                return true;
            }
            return DateTime.TryParseExact(cell(pRow, pColumn), "dd/MM/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out pDate);
        }

        /// <summary>
        /// First name, last name, cell, tel home, fax home, tel work, email, postal address 1-5, and optionally arrival,
        /// departure and room: with all three a provisional reservation for one adult in that room is made for the contact.
        /// </summary>
        public void ImportContacts(string path, int userID)
        {
            foreach (object[] row in readRows(path))
            {
                // A row is skipped only when both the first and the last name are blank; a row
                // with just one of them is imported.
                if (cell(row, 0) == "" && cell(row, 1) == "")
                    continue;

                SdlContact contact = new SdlContact();
                contact.FirstName = cell(row, 0);
                contact.LastName = cell(row, 1);
                contact.Cell = cell(row, 2);
                contact.TellHome = cell(row, 3);
                contact.FaxHome = cell(row, 4);
                contact.TellWork = cell(row, 5);
                contact.Email = cell(row, 6);
                contact.Address = cell(row, 7);
                contact.AddressCity = cell(row, 8);
                contact.AddressCode = cell(row, 9);
                contact.AddressProvince = cell(row, 10);
                contact.AddressCountry = cell(row, 11);

                int contactID;
                // The returned bool is ignored, so the reservation below uses contactID as the
                // call left it.
                AppConfig.LITE2WEB.SaveContact(DataConverter.Serialize(contact), out contactID);

                DateTime arrival, departure;
                // The && chain stops before reading the dates unless the room's product ID is
                // positive. The departure must be strictly after the arrival, so a same-day stay
                // gets no reservation.
                int roomID = SdlCache.GetProductID(cell(row, 14));
                if (roomID > 0 && date(row, 12, out arrival) && date(row, 13, out departure) && departure > arrival)
                {
                    SdlReservation res = new SdlReservation();
                    res.VenueID = AppConfig.ActiveVenueID;
                    res.ChannelID = AppConfig.ChannelID;
                    res.ProductID = roomID;
                    // The room type comes from the cached rooms. With no match, ProductTypeID
                    // keeps its default value; with several matches, the last one wins.
                    foreach (SdlRoom room in SdlCache.Rooms)
                        if (room.ProductID == roomID)
                            res.ProductTypeID = room.ProductTypeID;
                    res.ReservationStatusID = ReservationStatus.Provisional;
                    res.DateArrival = arrival;
                    res.DateDeparture = departure;
                    res.Adults = 1;
                    res.addContact(contactID);

                    int resID = -1;
                    // The save's result and resID are not used afterwards.
                    AppConfig.LITE2WEB.SaveReservation(DataConverter.Serialize(res), userID, ref resID);
                }
            }
        }

        /// <summary>Name, tel, fax, email, postal address 1-5; names that are taken already are skipped.</summary>
        public void ImportCompanies(string path)
        {
            foreach (object[] row in readRows(path))
            {
                string name = cell(row, 0);
                if (name == "" || !AppConfig.LITE2WEB.CheckIfAccountExists(AppConfig.ActiveChannel.IsLiteChannel, name, AppConfig.ChannelID, AppConfig.ActiveVenueID))
                    continue;

                SdlAccount account = new SdlAccount();
                // Only one of the two IDs is set: the venue's on a Lite channel, otherwise the
                // channel's.
                if (AppConfig.ActiveChannel.IsLiteChannel)
                    account.VenueID = AppConfig.ActiveVenueID;
                else
                    account.ChannelID = AppConfig.ChannelID;
                account.CompanyName = name;
                account.Type = SdlAccount.GetAccountTypeText(AccountType.CORPORATE);
                account.Tell = cell(row, 1);
                account.Fax = cell(row, 2);
                account.Email = cell(row, 3);
                account.PostalAddress = cell(row, 4);
                account.PostalAddresCity = cell(row, 5);
                account.PostalAddressCode = cell(row, 6);
                account.PostalAddressProvince = cell(row, 7);
                account.PostalAddressCountry = cell(row, 8);

                // The save's result is ignored, so a failed row is not reported.
                AppConfig.LITE2WEB.saveAccount(DataConverter.Serialize(account));
            }
        }
    }
}
