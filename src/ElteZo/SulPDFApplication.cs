/*
 * Builds an A4 invoice or pro-forma PDF for one reservation, saves it and opens it. A constructor
 * either takes a reservation and its transactions directly or loads a stored invoice by ID, then
 * passes them to initialise. initialise loads any group reservations, checks the transactions to
 * decide whether levy and tax columns are needed, creates the document, first page and fonts, and
 * then calls addInvoiceText to draw every section before writing the file to a timestamped temp
 * path. Drawing moves a cursor: mRow holds the current vertical position on mPage and moves down
 * through nextRow, addText and addTable, which open a new page when it drops below 30. mDataBuffer
 * is reused by every load call, so each payload is deserialized before the next load overwrites
 * it.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Diagnostics;
using System.Drawing;

using SdlDefault;
using SPMS2CRS;

using sharpPDF;
using sharpPDF.Enumerators;
using sharpPDF.Fonts;
using sharpPDF.Tables;


namespace ElteZo
{
    /// <summary>
    /// Holds the drawing state for one document. The constructors do all the work, so creating an
    /// instance builds, saves and opens the PDF. Afterwards mPage and mDoc are cleared, so the
    /// instance can no longer draw.
    /// </summary>
    public class SulPDFApplication
    {
        #region Member Variables

        /// <summary>
        /// Right edge in points for horizontal rules and for centring the logo; rules run from a
        /// block's left x to this value.
        /// </summary>
        int mMaxRight = 570;

        /// <summary>
        /// Current vertical drawing position on mPage in PDF points, counted up from the bottom. It
        /// is reset to 800 on each new page and decreases as content is added.
        /// </summary>
        int mRow;
        pdfPage mPage;

        /// <summary>
        /// Owns pages, fonts and image references; it must exist before createNewPage, newTable or
        /// any font lookup.
        /// </summary>
        pdfDocument mDoc;

        /// <summary>
        /// Regular and bold Helvetica from mDoc. They are fetched after the first page exists and
        /// are used by newTable, so they must be set before addInvoiceText runs.
        /// </summary>
        pdfAbstractFont mFont;
        pdfAbstractFont mFontBold;

        /// <summary>
        /// Set in initialise when any transaction has a nonzero levy total or tax. They decide
        /// whether the levy and tax columns get width, which headings are written and which summary
        /// rows appear.
        /// </summary>
        bool mShowLevy = false;
        bool mShowTax = false;
        /// <summary>
        /// When true, the billed party is an account looked up from the reservation's booker;
        /// otherwise it is the reservation's main contact.
        /// </summary>
        bool mOnAccount = false;

        /// <summary>
        /// Receives the serialized payload of every load call (invoice, group, account, contact).
        /// Each call replaces it, so it is deserialized straight after each load.
        /// </summary>
        byte[] mDataBuffer;

        /// <summary>
        /// mResers is filled only when the reservation has a positive CRS_GroupID and the group
        /// loads. The InvoiceID of mInvoice decides between invoice and pro-forma wording
        /// throughout.
        /// </summary>
        SdlReservation mRes;
        SdlTransaction[] mTrans;
        SdlReservation[] mResers;
        SdlInvoice mInvoice = new SdlInvoice();

        #endregion

        #region Constructors

        /// <summary>
        /// Builds from transactions already in hand. mInvoice keeps the freshly constructed
        /// SdlInvoice from its field initializer.
        /// </summary>
        public SulPDFApplication(SdlReservation pRes, SdlTransaction[] pTrans, bool pOnAccount)
        {
            initialise(pRes, pTrans, pOnAccount);
        }

        /// <summary>
        /// Builds from a stored invoice loaded by ID for the active venue; its transactions and
        /// AccountID (above zero means on account) drive the document. With a pInvoiceID of zero or
        /// less initialise is never called, so no PDF is made. If the load returns false,
        /// initialise still runs with the empty SdlInvoice.
        /// </summary>
        public SulPDFApplication(SdlReservation pRes, int pInvoiceID)
        {
            mMaxRight = 570;

            mInvoice = new SdlInvoice();
            if (pInvoiceID > 0)
            {
                MemoryStream ms = null;
                System.Runtime.Serialization.Formatters.Binary.BinaryFormatter formatter = null;
                // LoadInvoice fills mDataBuffer by reference, and the formatter resolves stream
                // types through ResponseDataBinder.
                if (AppConfig.LITE2WEB.LoadInvoice(pInvoiceID, AppConfig.ActiveVenueID, ref mDataBuffer))
                {
                    ms = new MemoryStream(mDataBuffer);
                    formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter() { Binder = new ResponseDataBinder() };
                    mInvoice = (SdlInvoice)formatter.Deserialize(ms);
                    ms.Close();
                }

                initialise(pRes, mInvoice.Transactions, (mInvoice.AccountID > 0));
            }     
        }

        /// <summary>
        /// Stores the inputs, loads group data, scans transactions, then creates, fills, saves and
        /// opens the PDF. The order is fixed: the page must exist before fonts are fetched, and
        /// fonts must be set before addInvoiceText, whose tables use mFont. Any exception from any
        /// step, including drawing and saving, is caught and shown with its message and stack
        /// trace; nothing is rethrown to the constructor's caller.
        /// </summary>
        private void initialise(SdlReservation pRes, SdlTransaction[] pTrans, bool pOnAccount)
        {
            try
            {
                mRes = pRes;
                mTrans = pTrans;
                mOnAccount = pOnAccount;

                // A null reservation is replaced by an empty one so later property reads succeed;
                // the document then shows that object's values.
                if (mRes == null)
                {
                    mRes = new SdlReservation();
                }

                // Group reservations are only needed for room, adult and child totals on the
                // group's master reservation. If the load fails or returns null, mResers stays
                // null and the single-reservation figures are used.
                if (mRes.CRS_GroupID > 0)
                {
                    if (AppConfig.LITE2WEB.LoadGroup(mRes.CRS_GroupID, ref mDataBuffer))
                    {
                        if (mDataBuffer != null)
                        {
                            MemoryStream ms = new MemoryStream(mDataBuffer);
                            System.Runtime.Serialization.Formatters.Binary.BinaryFormatter formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter() { Binder = new ResponseDataBinder() };
                            mResers = (SdlReservation[])formatter.Deserialize(ms);
                            ms.Close();
                        }
                    }
                }

                // Both flags start false, and once both are true no later transaction can change
                // them, so the loop stops early. Example: (tax 0, levy 3) then (tax 10, levy 0)
                // sets levy on the first, tax on the second, then breaks.
                if (mTrans != null)
                {
                    foreach (SdlTransaction tran in mTrans)
                    {
                        if (tran.LevyTotal != 0)
                        {
                            mShowLevy = true;
                        }

                        if (tran.Tax != 0)
                        {
                            mShowTax = true;
                        }

                        if (mShowTax && mShowLevy)
                        {
                            break;
                        }
                    }
                }

                // Document Name
                string docName = string.Empty;
                // A positive InvoiceID marks a stored invoice; anything else is a pro-forma. The
                // same test later picks the invoice number row, the date, the closing message and
                // the banking and cancellation settings.
                if (mInvoice.InvoiceID > 0)
                {
                    docName = SdlCache.InvoiceHeader;
                }
                else
                {
                    docName = SdlCache.ProFormaHeader;
                }

                // Setup Temp Path if required
                if (!Directory.Exists(AppConfig.LocalFolder + "\\Reports\\Custom\\Temp\\"))
                {
                    // CreateDirectory also creates any missing parent folders of the temp path.
                    Directory.CreateDirectory(AppConfig.LocalFolder + "\\Reports\\Custom\\Temp\\");
                }


                // The name joins the reservation ID with day, month, year, hour, minute and
                // second, separated by underscores and not zero-padded. Two documents for the same
                // reservation within one second therefore get the same path.
                string docPath = AppConfig.LocalFolder + "\\Reports\\Custom\\Temp\\";
                docPath += mRes.Row_ReservationID + "_";
                docPath += DateTime.Now.Day + "_";
                docPath += DateTime.Now.Month + "_";
                docPath += DateTime.Now.Year + "_";
                docPath += DateTime.Now.Hour + "_";
                docPath += DateTime.Now.Minute + "_";
                docPath += DateTime.Now.Second;
                docPath += ".pdf";

                //initialize document
                mDoc = new pdfDocument(docName, "Lordalia");

                // Add a page to the document
                createNewPage();

                //Set Fonts
                mFont = mDoc.getFontReference(predefinedFont.pdfHelvetica);
                // The page already exists here, and these fonts must be set before addInvoiceText
                // because every table built by newTable uses mFont.
                mFontBold = mDoc.getFontReference(predefinedFont.pdfHelveticaBold);

                // Draws all content from the top of the first page downward, adding pages as
                // needed.
                addInvoiceText(docName);

                // Writes the complete document to docPath; nothing reaches disk before this call.
                mDoc.createPDF(docPath);

                // Every drawing helper uses these fields, so no further drawing is possible on
                // this instance.
                mPage = null;
                mDoc = null;

                // Process.Start with a file path opens the PDF in the program registered for that
                // file type, and only if the file was actually written.
                if (File.Exists(docPath))
                {
                    System.Diagnostics.Process.Start(docPath);
                }
            }
            catch (Exception ex)
            {
                // Shows the failure instead of propagating it, so constructor callers never
                // receive the exception.
                MessageBox.Show("Could not create PDF Document !\n\nException Details :\n" + ex.Message + "\n" + ex.StackTrace, "Lordalia", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Builds the six-cell heading row for the given table. addTable also calls it at the top
        /// of each continuation page so the headings repeat. Cells 3 and 4 get text only when levy
        /// or tax is shown; otherwise they stay empty and their columns have zero width.
        /// </summary>
        private pdfTableRow getTranHeader(pdfTable pTable)
        {
            // Header
            pdfTableRow row = pTable.createRow();
            row.rowHeight = 15;
            row[0].addText("Date", mFontBold, 9);
            row[1].addText("Description", mFontBold, 9);
            row[2].addText("Price (Excl)", mFontBold, 9);
            if (mShowLevy)
            {
                row[3].addText(SdlCache.LevyHeading + " (Excl)", mFontBold, 9);
            }
            if (mShowTax)
            {
                row[4].addText(SdlCache.TaxName, mFontBold, 9);
            }
            row[5].addText("Total Price", mFontBold, 9);

            return row;
        }

        /// <summary>
        /// Draws the whole body in order: logo or company block, title and reference numbers, date,
        /// billed party, stay details, transaction table, optional summary, closing message,
        /// banking details and cancellation policy. Each block moves mRow so the next block starts
        /// below it. Running totals are collected while the transaction rows are written, then
        /// reused by the result line and the summary.
        /// </summary>
        private void addInvoiceText(string docName)
        {
            // col0 is the left margin of every block and col1 the width of label columns. col2 =
            // 30 + 80 = 110 is where banking values start after their labels.
            int col0 = 30;
            int col1 = 80;

            int rowFontSize = 8;
            int rowCommentFontSize = 8;

            int col2 = col0 + col1;

            // Width of the right-aligned title column: page width less 55. Titles end at col0 plus
            // this width.
            int rightSide = mPage.width - 55;
            int mRowHeight = 15;
            int mTableRowHeight = 13;

            pdfTable table;
            pdfTableRow row;
            // header makes the blank spacer row before payments appear only once. addTranLine
            // records whether any product row was written, so the spacer only separates products
            // from payments.
            bool header = true;
            bool addTranLine = false;

            string strAddress = string.Empty;

            // Result-line totals: the levy and tax as shown in their columns, and the gross amount
            // of every product, payment and expense row.
            decimal dblTotalLevy = 0;
            decimal dblTotalTax = 0;
            decimal dblTotal = 0;

            // Summary figures kept by kind. Payment amounts go to dblPayments and also into
            // dblTotal.
            decimal dblSalesExcl = 0;
            decimal dblSalesTax = 0;
            decimal dblExpensesExcl = 0;
            decimal dblExpensesTax = 0;

            decimal dblPayments = 0;

            // resContact is always the reservation's main contact and appears as Guest on account
            // invoices. contact is the billed person and is replaced below.
            SdlContact resContact = mRes.GetMainContact();
            SdlAccount account = new SdlAccount();
            SdlContact contact = new SdlContact();

            // The account is found by the booker's name with the active channel and venue. An ID
            // of zero or less leaves the empty account and contact in place.
            if (mOnAccount)
            {
                int accID = AppConfig.LITE2WEB.GetRow_AccountID(AppConfig.ActiveChannel.IsLiteChannel, mRes.BookedByName, AppConfig.ChannelID, AppConfig.ActiveVenueID);
                if (accID > 0)
                {
                    // Get Account
                    MemoryStream ms = null;
                    // LoadAccount uses an out parameter where the other loads use ref; either way
                    // mDataBuffer holds the account payload before deserializing.
                    if (AppConfig.LITE2WEB.LoadAccount(accID, out mDataBuffer))
                    {
                        ms = new MemoryStream(mDataBuffer);
                        System.Runtime.Serialization.Formatters.Binary.BinaryFormatter formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter() { Binder = new ResponseDataBinder() };
                        account = (SdlAccount)formatter.Deserialize(ms);
                        ms.Close();
                    }

                      // Get Contact
                    int contID = AppConfig.LITE2WEB.GetAccountContactRowContactID(accID, mRes.BookedByContactPerson);
                    // The contact is matched within the account by the reservation's
                    // contact-person name. If none is found or it fails to load, contact stays the
                    // empty object.
                    if (contID > 0)
                    {
                        if (AppConfig.LITE2WEB.LoadContact(contID, ref mDataBuffer))
                        {
                            ms = new MemoryStream(mDataBuffer);
                            System.Runtime.Serialization.Formatters.Binary.BinaryFormatter formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter() { Binder = new ResponseDataBinder() };
                            contact = (SdlContact)formatter.Deserialize(ms);
                            ms.Close();
                        }
                    }
                }
            }

            // For account invoices without a loaded contact (Row_ContactID zero or less), cell,
            // work phone, fax and email are copied from the account so those fields are not blank.
            // The name is not copied.
            if (mOnAccount)
            {
                if (contact.Row_ContactID <= 0)
                {
                    contact.Cell = account.Cell;
                    contact.TellWork = account.Tell;
                    contact.FaxHome = account.Fax;
                    contact.Email = account.Email;
                }
            }
            else
            {
                contact = resContact;
            }

            // If a logo bitmap exists in the custom reports folder, it replaces the text company
            // block. Otherwise the company name, registration numbers and postal details are
            // drawn.
            string path = AppConfig.LocalFolder + "\\Reports\\Custom\\PDFLogo.bmp";
            if (File.Exists(path))
            {
                // Only the bitmap's pixel size is used here; the PDF image itself is added from
                // the file path.
                System.Drawing.Bitmap b = new System.Drawing.Bitmap(path);
                int width = b.Width;
                int height = b.Height;
                // Scales the logo to 130 high and at most 540 wide before placing it.
                getImageSize(ref height, ref width);

                // Moves the cursor down by the logo height less 10. From the first-page start of
                // 800, a 130-high logo leaves mRow at 680, the y used for the image.
                mRow -= (height - 10);
                mDoc.addImageReference(path, "ex");
                // x = (mMaxRight - width + col0) / 2 centres the image between 30 and 570. For
                // width 400 that gives 100, so it spans 100 to 500 around the midpoint 300. The
                // reference name is fixed, so one logo is registered per document.
                mPage.addImage(mDoc.getImageReference("ex"), (mMaxRight - width + col0) / 2, mRow, height, width);
            }
            else
            {
                // Flattens line breaks so the address fits one cell. Newlines are replaced before
                // carriage returns are removed, so a CRLF pair becomes one comma and space.
                strAddress = SdlCache.PostalAddress;
                strAddress = strAddress.Replace("\n", ", ").Trim();
                strAddress = strAddress.Replace("\r", "").Trim();
                addText(SdlCache.CompanyInvoiceName, col0, mFontBold, 14);
                nextRow();

                // Three columns (bold label, value, centred address details), 30 + 160 + 350 = 540
                // wide.
                table = newTable();
                table.tableHeader.addColumn(30, predefinedAlignment.leftAlign, predefinedVerticalAlignment.centerAlign);
                table.tableHeader.addColumn(160, predefinedAlignment.leftAlign, predefinedVerticalAlignment.centerAlign);
                table.tableHeader.addColumn(350, predefinedAlignment.centerAlign, predefinedVerticalAlignment.centerAlign);

                row = table.createRow();
                row.rowHeight = mTableRowHeight;
                row[0].addText("Reg :", mFontBold, rowFontSize);
                row[1].addText(SdlCache.CompanyRegNo, mFont, rowFontSize);
                row[2].addText(strAddress, mFont, rowFontSize);
                table.addRow(row);

                row = table.createRow();
                row.rowHeight = mTableRowHeight;
                row[0].addText(SdlCache.TaxName + " :", mFontBold, rowFontSize);
                row[1].addText(SdlCache.VATRegNo, mFont, rowFontSize);
                row[2].addText(SdlCache.PostalCity, mFont, rowFontSize);
                table.addRow(row);

                row = table.createRow();
                row.rowHeight = mTableRowHeight;
                row[0].addText("Tel :", mFontBold, rowFontSize);
                row[1].addText(SdlCache.AdminTell, mFont, rowFontSize);
                // The province is joined before the country only when present, so no leading comma
                // appears.
                if (string.IsNullOrEmpty(SdlCache.PostalProv))
                {
                    row[2].addText(SdlCache.GetCountryString(SdlCache.PostalCountryID), mFont, rowFontSize);
                }
                else
                {
                    row[2].addText(SdlCache.PostalProv + ", " + SdlCache.GetCountryString(SdlCache.PostalCountryID), mFont, rowFontSize);
                }
                table.addRow(row);

                row = table.createRow();
                row.rowHeight = mTableRowHeight;
                row[0].addText("Fax :", mFontBold, rowFontSize);
                row[1].addText(SdlCache.AdminFax, mFont, rowFontSize);
                row[2].addText(SdlCache.PostalCode, mFont, rowFontSize);
                table.addRow(row);

                row = table.createRow();
                row.rowHeight = mTableRowHeight;
                row[0].addText("Email :", mFontBold, rowFontSize);
                // Email and website are drawn in blue; the text is otherwise the same as the other
                // cells.
                row[1].addText(SdlCache.AdminEmail, mFont, rowFontSize, getPDFColor(Color.Blue));
                row[2].addText(SdlCache.Website, mFont, rowFontSize, getPDFColor(Color.Blue));
                table.addRow(row);

                addTable(table, col0);

                // Moves down a row and draws a full-width rule just above the new position, under
                // the company block.
                nextRow();
                drawLine(col0, mRow + 1, mMaxRight, mRow + 1);
            }

            // Invoice
            table = newTable();
            // One right-aligned column, so the title, reference and invoice number line up against
            // the right side.
            table.tableHeader.addColumn(rightSide, predefinedAlignment.rightAlign, predefinedVerticalAlignment.centerAlign);

            row = table.createRow();
            row.rowHeight = mRowHeight;
            row[0].addText(docName, mFontBold, 12);
            table.addRow(row);

            row = table.createRow();
            row.rowHeight = mRowHeight;
            row[0].addText("Reference No. " + mRes.Row_ReservationID, mFontBold, rowFontSize);
            table.addRow(row);

            // The invoice number row appears only for a stored invoice.
            if (mInvoice.InvoiceID > 0)
            {
                row = table.createRow();
                row.rowHeight = mRowHeight;
                row[0].addText("Invoice No. " + mInvoice.InvoiceID, mFontBold, rowFontSize);
                table.addRow(row);
            }

            addTable(table, col0);

            // A stored invoice shows its creation date and a pro-forma shows today's, both as
            // weekday, day, month name and year in the current culture. addTable has already moved
            // mRow past the title table.
            if (mInvoice.InvoiceID > 0)
            {
                addText(mInvoice.DateCreated.ToString("dddd dd MMMM yyyy"), col0, mFontBold, rowFontSize);
            }
            else
            {
                addText(DateTime.Now.ToString("dddd dd MMMM yyyy"), col0, mFontBold, rowFontSize);
            }

            // The billed address is the account's postal address when on account, otherwise the
            // contact's address. It is flattened the same way as the company address.
            strAddress = string.Empty;
            if (mOnAccount)
            {
                strAddress = account.PostalAddress;
            }
            else
            {
                strAddress = contact.Address;
            }
            
            strAddress = strAddress.Replace("\n", ", ").Trim();
            strAddress = strAddress.Replace("\r", "").Trim();

            //Reservation Details
            nextRow();
            // Four columns: label, name and address lines, second label, and contact details; 80 +
            // 255 + 50 + 155 = 540.
            table = newTable();
            table.tableHeader.addColumn(col1, predefinedAlignment.leftAlign, predefinedVerticalAlignment.centerAlign);
            table.tableHeader.addColumn(255, predefinedAlignment.leftAlign, predefinedVerticalAlignment.centerAlign);
            table.tableHeader.addColumn(50, predefinedAlignment.leftAlign, predefinedVerticalAlignment.centerAlign);
            table.tableHeader.addColumn(155, predefinedAlignment.leftAlign, predefinedVerticalAlignment.centerAlign);

            row = table.createRow();
            row.rowHeight = mRowHeight;
            row[0].addText("Attention :", mFontBold, rowFontSize);
            row[1].addText(contact.GetTitleNameSurname(), mFont, rowFontSize);
            // Account invoices add the tax number beside Attention, the company name on the next
            // row and a Guest row for the reservation's main contact.
            if (mOnAccount)
            {
                row[2].addText("Tax No. :", mFontBold, rowFontSize);
                row[3].addText(account.TaxNumber, mFont, rowFontSize);
            }
            table.addRow(row);

            row = table.createRow();
            row.rowHeight = mRowHeight;
            if (mOnAccount)
            {
                row[1].addText((string.IsNullOrEmpty(account.CompanyName) ? "" : account.CompanyName), mFont, rowFontSize);
            }
            row[2].addText("Voucher :", mFontBold, rowFontSize);
            row[3].addText(mRes.Voucher, mFont, rowFontSize);
            table.addRow(row);

            if (mOnAccount)
            {
                row = table.createRow();
                row.rowHeight = mRowHeight;
                row[0].addText("Guest :", mFontBold, rowFontSize);
                row[1].addText(resContact.GetTitleNameSurname(), mFont, rowFontSize);
                table.addRow(row);
            }

            row = table.createRow();
            row.rowHeight = mRowHeight;
            row[0].addText("Address :", mFontBold, rowFontSize);
            row[1].addText(strAddress, mFont, rowFontSize);
            row[2].addText("Tel :", mFontBold, rowFontSize);
            row[3].addText(contact.TellWork, mFont, rowFontSize);
            table.addRow(row);

            // The city, province/country and postal-code lines are filled only when the flattened
            // address is not empty. The Fax, Cell and Email cells on the right are filled in every
            // case.
            row = table.createRow();
            row.rowHeight = mRowHeight;
            if (!string.IsNullOrEmpty(strAddress))
            {
                if (mOnAccount)
                {
                    row[1].addText(account.PostalAddresCity, mFont, rowFontSize);
                }
                else
                {
                    row[1].addText(contact.AddressCity, mFont, rowFontSize);
                }
            }
            row[2].addText("Fax :", mFontBold, rowFontSize);
            row[3].addText(contact.FaxHome, mFont, rowFontSize);
            table.addRow(row);

            row = table.createRow();
            row.rowHeight = mRowHeight;
            if (!string.IsNullOrEmpty(strAddress))
            {
                if (mOnAccount)
                {
                    // Same rule as the company block: province and comma only when a province is
                    // set.
                    if (string.IsNullOrEmpty(account.PostalAddressProvince))
                    {
                        row[1].addText(account.PostalAddressCountry, mFont, rowFontSize);
                    }
                    else
                    {
                        row[1].addText(account.PostalAddressProvince + ", " + account.PostalAddressCountry, mFont, rowFontSize);
                    }
                }
                else
                {
                    if (string.IsNullOrEmpty(contact.AddressProvince))
                    {
                        row[1].addText(contact.AddressCountry, mFont, rowFontSize);
                    }
                    else
                    {
                        row[1].addText(contact.AddressProvince + ", " + contact.AddressCountry, mFont, rowFontSize);
                    }
                }
            }
            row[2].addText("Cell :", mFontBold, rowFontSize);
            row[3].addText(contact.Cell, mFont, rowFontSize);
            table.addRow(row);

            row = table.createRow();
            row.rowHeight = mRowHeight;
            if (!string.IsNullOrEmpty(strAddress))
            {
                if (mOnAccount)
                {
                    row[1].addText(account.PostalAddressCode, mFont, rowFontSize);
                }
                else
                {
                    row[1].addText(contact.AddressCode, mFont, rowFontSize);
                }
            }
            row[2].addText("Email :", mFontBold, rowFontSize);
            row[3].addText(contact.Email, mFont, rowFontSize, getPDFColor(Color.Blue));
            table.addRow(row);

            addTable(table, col0);

            // Resevation Tran Header
            table = newTable();

            // Six columns alternating labels and values for group name, dates, rooms, adults and
            // children; 80 + 140 + 80 + 50 + 80 + 110 = 540.
            table.tableHeader.addColumn(col1,
            predefinedAlignment.leftAlign, predefinedVerticalAlignment.centerAlign);
            table.tableHeader.addColumn(140,
            predefinedAlignment.leftAlign, predefinedVerticalAlignment.centerAlign);
            table.tableHeader.addColumn(col1,
            predefinedAlignment.leftAlign, predefinedVerticalAlignment.centerAlign);
            table.tableHeader.addColumn(50,
            predefinedAlignment.leftAlign, predefinedVerticalAlignment.centerAlign);
            table.tableHeader.addColumn(col1,
            predefinedAlignment.leftAlign, predefinedVerticalAlignment.centerAlign);
            table.tableHeader.addColumn(110,
            predefinedAlignment.leftAlign, predefinedVerticalAlignment.centerAlign);

            // The group name row appears only for reservations in a group.
            if (mRes.CRS_GroupID > 0)
            {
                row = table.createRow();
                row.rowHeight = mRowHeight;
                row[0].addText("Group Name : ", mFontBold, rowFontSize);
                row[1].addText(mRes.GroupName, mFont, rowFontSize);
                table.addRow(row);
            }            

            row = table.createRow();
            row.rowHeight = mRowHeight;
            row[0].addText("Arrival Date :", mFontBold, rowFontSize);
            row[1].addText(mRes.DateArrival.ToString("dddd dd MMMM yyyy"), mFont, rowFontSize);
            row[2].addText("No of Rooms :", mFontBold, rowFontSize);
            // Group totals are used only when the group loaded, ChargeMasterRoom is set and this
            // reservation is the group's master (its ID equals the group ID). Example: three group
            // reservations with 2, 2 and 1 adults show 3 rooms and 5 adults. Any other reservation
            // shows 1 room and its own adults.
            if (mRes.CRS_GroupID > 0 && mResers != null)
            {
                if (mRes.ChargeMasterRoom && mRes.Row_ReservationID == mRes.CRS_GroupID)
                {
                    row[3].addText(mResers.Length.ToString(), mFont, rowFontSize);
                }
                else
                {
                    row[3].addText("1", mFont, rowFontSize);
                }
            }
            else
            {
                row[3].addText("1", mFont, rowFontSize);
            }
            row[4].addText("No of Adults :", mFontBold, rowFontSize);
            int intTotal = 0;
            if (mRes.CRS_GroupID > 0 && mResers != null)
            {
                if (mRes.ChargeMasterRoom && mRes.Row_ReservationID == mRes.CRS_GroupID)
                {
                    foreach (SdlReservation reser in mResers)
                    {
                        intTotal += reser.Adults;
                    }
                    row[5].addText(intTotal.ToString(), mFont, rowFontSize);
                }
                else
                {
                    row[5].addText(mRes.Adults.ToString(), mFont, rowFontSize);
                }
            }
            else
            {
                row[5].addText(mRes.Adults.ToString(), mFont, rowFontSize);
            }
            table.addRow(row);

            row = table.createRow();
            row.rowHeight = mRowHeight;
            row[0].addText("Departure Date :", mFontBold, rowFontSize);
            row[1].addText(mRes.DateDeparture.ToString("dddd dd MMMM yyyy"), mFont, rowFontSize);
            row[4].addText("No of Children :", mFontBold, rowFontSize);
            // Children are Child1 + Child2 + Child3, summed over the group in the master case.
            // intTotal is reset first because it still holds the adult total.
            if (mRes.CRS_GroupID > 0 && mResers != null)
            {
                intTotal = 0;
                if (mRes.ChargeMasterRoom && mRes.Row_ReservationID == mRes.CRS_GroupID)
                {
                    foreach (SdlReservation reser in mResers)
                    {
                        intTotal += reser.Child1 + reser.Child2 + reser.Child3;
                    }
                    row[5].addText(intTotal.ToString(), mFont, rowFontSize);
                }
                else
                {
                    row[5].addText((mRes.Child1 + mRes.Child2 + mRes.Child3).ToString(), mFont, rowFontSize);
                }
            }
            else
            {
                row[5].addText((mRes.Child1 + mRes.Child2 + mRes.Child3).ToString(), mFont, rowFontSize);
            }
            table.addRow(row);

            addTable(table, col0);

            //Transactions             
            table = newTable();

            // The date column is 50 wide. The description column starts at 230 and gains 65 for
            // each hidden levy or tax column, which gets width 0, so the six columns always total
            // 540. Example: tax shown and levy hidden gives 50, 295, 65, 0, 65, 65.
            table.tableHeader.addColumn(50, predefinedAlignment.leftAlign, predefinedVerticalAlignment.centerAlign);
            int mid = 230;
            if (!mShowLevy)
            {
                mid += 65;
            }
            if (!mShowTax)
            {
                mid += 65;
            }

            table.tableHeader.addColumn(mid, predefinedAlignment.leftAlign, predefinedVerticalAlignment.centerAlign);
            table.tableHeader.addColumn(65, predefinedAlignment.centerAlign, predefinedVerticalAlignment.centerAlign);
            table.tableHeader.addColumn((mShowLevy ? 65 : 0), predefinedAlignment.centerAlign, predefinedVerticalAlignment.centerAlign);
            table.tableHeader.addColumn((mShowTax ? 65 : 0), predefinedAlignment.centerAlign, predefinedVerticalAlignment.centerAlign);
            table.tableHeader.addColumn(65, predefinedAlignment.centerAlign, predefinedVerticalAlignment.centerAlign);

            // The heading is the table's first row. addTable repeats it on later pages because
            // this table is added with pHasHeader true.
            table.addRow(getTranHeader(table));

            // Add Products
            if (mTrans != null)
            {
                if (mTrans.Length > 0)
                {
                    foreach (SdlTransaction tran in mTrans)
                    {
                        // This first pass writes only product rows. Payments and expenses come in
                        // a second pass, so they follow all products whatever their order in the
                        // array.
                        if (tran.IsProduct)
                        {
                            row = table.createRow();
                            row.rowHeight = mRowHeight;
                            row[0].addText(tran.DateEffective.ToShortDateString(), mFont, rowFontSize);
                            // Accommodation rows show the comment unchanged. Other products append
                            // quantity and unit price, where unit price is Amount / Quantity to
                            // two decimals; for example, amount 30 for 3 shows "3 @ " plus the
                            // currency symbol and 10.00.
                            if (tran.IsAccommodation)
                            {
                                row[1].addText(tran.Comments, mFont, rowFontSize);
                            }
                            else
                            {
                                row[1].addText(tran.Comments.Trim() + " " + tran.Quantity + " @ " + SdlCache.CurrencySymbol.Trim() + (tran.Amount / tran.Quantity).ToString("0.00"), mFont, rowFontSize);
                            }

                            // The columns split the gross amount: excl = Amount − (Tax +
                            // LevyTotal), levy = LevyTotal − LevyTaxes, tax = Tax + LevyTaxes, so
                            // together they add back to Amount. Example: Amount 115, Tax 10 and
                            // LevyTotal 5 with LevyTaxes 0.65 give 100.00, 4.35, 10.65 and 115.00.
                            // The levy and tax cells are filled even when their columns are
                            // hidden.
                            row[2].addText(getAmountString(tran.Amount - (tran.Tax + tran.LevyTotal)), mFont, rowFontSize);
                            row[3].addText(getAmountString(tran.LevyTotal - tran.LevyTaxes), mFont, rowFontSize);
                            row[4].addText(getAmountString(tran.Tax + tran.LevyTaxes), mFont, rowFontSize);
                            row[5].addText(getAmountString(tran.Amount), mFont, rowFontSize);
                            table.addRow(row);

                            // Running totals use the same split as the row. dblSalesExcl and
                            // dblSalesTax keep levy out so the summary can show it separately.
                            dblTotalLevy += (tran.LevyTotal - tran.LevyTaxes);
                            dblTotalTax += (tran.Tax + tran.LevyTaxes);
                            dblTotal += tran.Amount;

                            //-- Summary data
                            dblSalesExcl += (tran.Amount - (tran.Tax + tran.LevyTotal));
                            dblSalesTax += tran.Tax;
                            //--

                            addTranLine = true;
                        }
                    }

                    // Add Payments
                    foreach (SdlTransaction tran in mTrans)
                    {
                        // Lists each transaction with a positive payment or expense type. The
                        // spacer row is added once, and only if at least one product row was
                        // written.
                        if (tran.PaymentTypeID > 0 || tran.ExpenseTypeID > 0)
                        {
                            if (addTranLine)
                            {
                                if (header)
                                {
                                    header = false;
                                    row = table.createRow();
                                    row.rowHeight = mRowHeight;
                                    table.addRow(row);
                                }
                            }

                            row = table.createRow();
                            row.rowHeight = mRowHeight;
                            // Payments are dated by BankDate and counted in dblPayments. Expenses
                            // are dated by DateEffective and counted in the expense summary
                            // figures. No levy cell is written for either.
                            if (tran.PaymentTypeID > 0)
                            {
                                dblPayments += tran.Amount;
                                row[0].addText(tran.BankDate.ToShortDateString(), mFont, rowFontSize);
                            }
                            else
                            {
                                dblExpensesExcl += tran.Amount - (tran.Tax + tran.LevyTotal);
                                dblExpensesTax += tran.Tax;
                                row[0].addText(tran.DateEffective.ToShortDateString(), mFont, rowFontSize);
                            }
                            row[1].addText(tran.Comments, mFont, rowFontSize);

                            row[2].addText(getAmountString(tran.Amount - (tran.Tax + tran.LevyTotal)), mFont, rowFontSize);

                            row[4].addText(getAmountString(tran.Tax), mFont, rowFontSize);
                            row[5].addText(getAmountString(tran.Amount), mFont, rowFontSize);
                            table.addRow(row);

                            // Payments and expenses add their Amount and Tax as stored, with no
                            // change of sign, to the same totals as products.
                            dblTotalTax += tran.Tax;
                            dblTotal += tran.Amount;
                        }
                    }
                }
            }

            //Result Line
            row = table.createRow();
            row.rowHeight = mRowHeight;
            // The result line is labelled Totals when a summary follows and Balance otherwise. Its
            // excl cell is dblTotal − (dblTotalTax + dblTotalLevy).
            row[1].columnAlign = predefinedAlignment.centerAlign;
            if (SdlCache.InvoiceSummaryDisplayed)
            {
                row[1].addText("Totals", mFontBold, rowFontSize);
            }
            else
            {
                row[1].addText("Balance", mFontBold, rowFontSize);
            }
            row[2].addText(getAmountString(dblTotal - (dblTotalTax + dblTotalLevy)), mFontBold, rowFontSize);
            row[3].addText(getAmountString(dblTotalLevy), mFontBold, rowFontSize);
            row[4].addText(getAmountString(dblTotalTax), mFontBold, rowFontSize);
            row[5].addText(getAmountString(dblTotal), mFontBold, rowFontSize);
            table.addRow(row);

            // Added with lines and heading repetition: each page's part gets a rule 15 below its
            // top, under the heading row, and overflow pages start with the heading again.
            addTable(table, col0, true, true);

            // addTable leaves mRow one row below the table, and rows are drawn down from the
            // table's top. So mRow + 30 is the top of the last row, and this rule sits above the
            // result line.
            drawLine(col0, mRow + 30, mMaxRight, mRow + 30);

            if (SdlCache.InvoiceSummaryDisplayed)
            {
                #region Summary Table

                // The summary has two 65-wide columns placed at col0 + 410 = 440, so it ends at
                // 570, the same right edge as the rules.
                table = newTable();

                table.tableHeader.addColumn(65, predefinedAlignment.centerAlign, predefinedVerticalAlignment.centerAlign);
                table.tableHeader.addColumn(65, predefinedAlignment.centerAlign, predefinedVerticalAlignment.centerAlign);

                int intLevy = 0;

                row = table.createRow();
                row.rowHeight = mRowHeight;
                row[0].addText("Sales Excl", mFontBold, rowFontSize);
                row[1].addText(getAmountString(dblSalesExcl), mFontBold, rowFontSize);
                table.addRow(row);

                row = table.createRow();
                row.rowHeight = mRowHeight;
                row[0].addText("Expenses Excl", mFontBold, rowFontSize);
                row[1].addText(getAmountString(dblExpensesExcl), mFontBold, rowFontSize);
                table.addRow(row);

                // dblLevyTaxes is summed only when levy is shown, so without levy it adds nothing
                // to the tax and sub-total rows. The levy sums here cover every transaction, not
                // only products.
                decimal dblLevyTaxes = 0;
                if (mShowLevy)
                {
                    if (mTrans.Length > 0)
                    {
                        decimal dblLevy1Total = 0;
                        decimal dblLevy2Total = 0;
                        decimal dblLevy1Taxes = 0;
                        decimal dblLevy2Taxes = 0;
                        foreach (SdlTransaction tran in mTrans)
                        {
                            dblLevy1Total += tran.Levy1Total;
                            dblLevy2Total += tran.Levy2Total;

                            dblLevy1Taxes += tran.Levy1Taxes;
                            dblLevy2Taxes += tran.Levy2Taxes;

                            dblLevyTaxes += tran.LevyTaxes;
                        }
                        // Each levy with a positive total gets its own row, shown net of its
                        // taxes. intLevy counts these rows so the rule below can be placed under
                        // them.
                        if (dblLevy1Total > 0)
                        {
                            intLevy += 1;

                            row = table.createRow();
                            row.rowHeight = mRowHeight;
                            row[0].addText(SdlCache.Levy1Name, mFontBold, rowFontSize);
                            row[1].addText(getAmountString((dblLevy1Total - dblLevy1Taxes)), mFontBold, rowFontSize);
                            table.addRow(row);
                        }
                        if (dblLevy2Total > 0)
                        {
                            intLevy += 1;

                            row = table.createRow();
                            row.rowHeight = mRowHeight;
                            row[0].addText(SdlCache.Levy2Name, mFontBold, rowFontSize);
                            row[1].addText(getAmountString((dblLevy2Total - dblLevy2Taxes)), mFontBold, rowFontSize);
                            table.addRow(row);
                        }
                    }
                }
                if (mShowTax)
                {
                    row = table.createRow();
                    row.rowHeight = mRowHeight;
                    row[0].addText(SdlCache.TaxName, mFontBold, rowFontSize);
                    // The tax row adds product tax, levy taxes and expense tax.
                    row[1].addText(getAmountString((dblSalesTax + dblLevyTaxes + dblExpensesTax)), mFontBold, rowFontSize);
                    table.addRow(row);
                }

                row = table.createRow();
                row.rowHeight = mRowHeight;
                row[0].addText("Sub - Total", mFontBold, rowFontSize);
                // The sub-total adds net sales and expenses, all three tax parts and the net
                // product levy. The Balance row shows dblTotal, which already includes payment
                // amounts.
                row[1].addText(getAmountString(dblSalesExcl + dblExpensesExcl + dblSalesTax + dblLevyTaxes + dblExpensesTax + dblTotalLevy), mFontBold, rowFontSize);
                table.addRow(row);

                row = table.createRow();
                row.rowHeight = mRowHeight;
                row[0].addText("Payments", mFontBold, rowFontSize);
                row[1].addText(getAmountString(dblPayments), mFontBold, rowFontSize);
                table.addRow(row);

                row = table.createRow();
                row.rowHeight = mRowHeight;
                row[0].addText("Balance", mFontBold, rowFontSize);
                row[1].addText(getAmountString(dblTotal), mFontBold, rowFontSize);
                table.addRow(row);

                // Raising mRow by 15 starts the summary one row higher than the next free position
                // after the transaction table.
                mRow += 15;

                addTable(table, (col0 + 410), false, false);

                // These rules are drawn after addTable has moved mRow below the summary, so their
                // offsets are measured upward from there. The first rule starts 250 from col0,
                // shifts right 65 for each hidden column, and rises 15 for the tax row and for
                // each levy row. The other two start at the summary's left edge, 60 and 30 above
                // mRow.
                int intSalesExcl = 250;
                if (!mShowLevy)
                {
                    intSalesExcl += 65;
                }
                if (!mShowTax)
                {
                    intSalesExcl += 65;
                }

                drawLine((col0 + intSalesExcl), mRow + 90 + (mShowTax ? 15 : 0) + (15 * intLevy), mMaxRight, mRow + 90 + (mShowTax ? 15 : 0) + (15 * intLevy));
                drawLine((col0 + 410), mRow + 60, mMaxRight, mRow + 60);
                drawLine((col0 + 410), mRow + 30, mMaxRight, mRow + 30);

                // Raises mRow by 75, so the text that follows starts 75 points above the position
                // addTable left.
                mRow += 75;
                #endregion
            }

            // Invoice Message
            if (mInvoice.InvoiceID > 0)
            {
                // Each closing message is drawn only when set. addText splits multi-line text,
                // with each line one default row below the last.
                if (!string.IsNullOrEmpty(SdlCache.InvoiceMessage))
                {
                    nextRow(rowCommentFontSize);
                    addText(SdlCache.InvoiceMessage, col0, mFont, rowCommentFontSize);
                }
            }
            else
            {
                if (!string.IsNullOrEmpty(SdlCache.ProFormaMessage))
                {
                    nextRow(rowCommentFontSize);
                    addText(SdlCache.ProFormaMessage, col0, mFont, rowCommentFontSize);
                }
            }
            
            // Banking
            if (mayShowBankingDetails())
            {
                // An extra gap, a bold heading, then each detail as a label at col0 and its value
                // at col2 on 8-point rows.
                nextRow();
                nextRow(rowCommentFontSize);
                addText("Banking Details", col0, mFontBold, rowCommentFontSize);
                nextRow(rowCommentFontSize);
                addText("Account Holder :", col0, mFont, rowCommentFontSize);
                addText(SdlCache.BankAccountHolder, col2, mFont, rowCommentFontSize);
                nextRow(rowCommentFontSize);
                addText("Bank Name :", col0, mFont, rowCommentFontSize);
                addText(SdlCache.BankName, col2, mFont, rowCommentFontSize);
                nextRow(rowCommentFontSize);
                addText("Branch :", col0, mFont, rowCommentFontSize);
                addText(SdlCache.BankBranchName, col2, mFont, rowCommentFontSize);
                nextRow(rowCommentFontSize);
                addText("Branch Code :", col0, mFont, rowCommentFontSize);
                addText(SdlCache.BankBranchCode, col2, mFont, rowCommentFontSize);
                nextRow(rowCommentFontSize);
                addText("Account Number :", col0, mFont, rowCommentFontSize);
                addText(SdlCache.BankAccountNumber, col2, mFont, rowCommentFontSize);
                nextRow(rowCommentFontSize);
                addText("Swift Code :", col0, mFont, rowCommentFontSize);
                addText(SdlCache.BankSwiftCode, col2, mFont, rowCommentFontSize);
            }
           
            // Cancellation Policy
            if (mayShowCancellationPolicy())
            {
                // The policy appears only when enabled for this document type and not empty.
                if (!string.IsNullOrEmpty(SdlCache.CancellationPolicy))
                {
                    nextRow();
                    nextRow(rowCommentFontSize);
                    addText("Cancellation Policy", col0, mFontBold, rowCommentFontSize);
                    nextRow(rowCommentFontSize);
                    addText(SdlCache.CancellationPolicy, col0, mFont, rowCommentFontSize);
                }
            }
        }

        #region Helper Methods

        /// <summary>
        /// True when the setting for this document type is on: InvoiceBanking for a stored invoice
        /// (InvoiceID above zero), ProFormaBanking otherwise.
        /// </summary>
        private bool mayShowBankingDetails()
        {
            if ((mInvoice.InvoiceID > 0 && SdlCache.InvoiceBanking) || (mInvoice.InvoiceID <= 0 && SdlCache.ProFormaBanking))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Same choice as mayShowBankingDetails, using the cancellation-policy settings.
        /// </summary>
        private bool mayShowCancellationPolicy()
        {
            if ((mInvoice.InvoiceID > 0 && SdlCache.InvoiceCancel) || (mInvoice.InvoiceID <= 0 && SdlCache.ProFormaCancel))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Scales the image so its height is exactly 130, keeping the aspect ratio, then caps the
        /// width at 540 without changing the height. Example: 65 high by 200 wide gives factor 0.5,
        /// so 130 by 400. A 260 by 1200 image gives factor 2, so 130 by 600, and the width is then
        /// capped to 540.
        /// </summary>
        private void getImageSize(ref int height, ref int width)
        {
            int intMaxWidth = 540;
            int intMaxHeight = 130;

            if (height != intMaxHeight)
            {
                double dblShrink = Convert.ToDouble(height) / Convert.ToDouble(intMaxHeight);
                height = Convert.ToInt32(height / dblShrink);
                width = Convert.ToInt32(width / dblShrink);
            }

            if (width > intMaxWidth)
            {
                width = intMaxWidth;
            }
        }

        /// <summary>
        /// Moves the cursor back up one standard 15-point row, the reverse of nextRow.
        /// </summary>
        private void removeRow()
        {
            removeRow(15);
        }

        private void removeRow(int pRowHeight)
        {
            mRow += pRowHeight;
        }

        private int nextRow()
        {
            return nextRow(15);
        }

        /// <summary>
        /// Moves the cursor down by the given height and returns the new position. It never starts
        /// a page itself, so drawing callers rely on checkPage or addTable for that.
        /// </summary>
        private int nextRow(int pRowHeight)
        {
            mRow -= pRowHeight;
            return mRow;
        }

        /// <summary>
        /// Draws a black line on the current page only, so a rule never moves to a new page with
        /// content.
        /// </summary>
        private void drawLine(int pX, int pY, int pX1, int pY1)
        {
            mPage.drawLine(pX, pY, pX1, pY1,
                getPDFColor(Color.Black), 0);
        }

        private void addText(string pText, int pX, pdfAbstractFont pFont, int pFontSize)
        {
            addText(pText, pX, pFont, pFontSize, getPDFColor(Color.Black));
        }

        /// <summary>
        /// Removes tabs and carriage returns and trims the text. Remaining newlines split it into
        /// lines, each after the first placed one default 15-point row lower whatever the font
        /// size. checkPage runs before every line, so long text continues at the top of a new page.
        /// The cursor is left on the last line drawn.
        /// </summary>
        private void addText(string pText, int pX, pdfAbstractFont pFont, int pFontSize, pdfColor pColor)
        {
            pText = pText.Replace("\t", "");
            pText = pText.Replace("\r", "").Trim();
            if (pText.Contains("\n"))
            {
                string[] arrText = pText.Split('\n');
                for (int i = 0; i < arrText.Length; i++)
                {
                    if (i > 0)
                    {
                        nextRow();
                    }
                    checkPage();
                    mPage.addText(arrText[i], pX, mRow, pFont, pFontSize, pColor);
                }
            }
            else
            {
                checkPage();
                mPage.addText(pText, pX, mRow, pFont, pFontSize, pColor);
            }
        }

        /// <summary>
        /// Copies the red, green and blue components; alpha is not passed on.
        /// </summary>
        private pdfColor getPDFColor(Color pColor)
        {
            return new pdfColor(pColor.R, pColor.G, pColor.B);
        }

        /// <summary>
        /// Starts a new A4 page and resets the cursor to 800, the top drawing position. Every later
        /// draw goes to this page.
        /// </summary>
        private void createNewPage()
        {
            mRow = 800;
            mPage = mDoc.addPage(predefinedPageSize.pdfA4);
        }

        /// <summary>
        /// Borderless table with zero padding and black-on-white styles: Helvetica 8 for the header
        /// and Courier 8 for rows. The cells drawn above set their own fonts.
        /// </summary>
        private pdfTable newTable()
        {
            return new pdfTable(mDoc, 0, getPDFColor(Color.White), 0,
                            new pdfTableStyle(mFont, 8, getPDFColor(Color.Black), getPDFColor(Color.White)),
                            new pdfTableStyle(mDoc.getFontReference(predefinedFont.pdfCourier), 8, getPDFColor(Color.Black), getPDFColor(Color.White)));
        } 

        /// <summary>
        /// Two decimals, with a literal space in the integer pattern; for example, 1234.5 becomes
        /// "1 234.50".
        /// </summary>
        private string getAmountString(decimal pAmount)
        {
            return pAmount.ToString("# ##0.00");
        }

        /// <summary>
        /// Copies border, padding, styles and column layout but no rows, so addTable can fill one
        /// copy per page with the same look.
        /// </summary>
        private pdfTable createTempTable(pdfTable pTable)
        {
            pdfTable tbl = new pdfTable(mDoc, pTable.borderSize, pTable.borderColor, pTable.cellpadding, pTable.tableHeader.rowStyle, pTable.rowStyle);
            for (int i = 0; i < pTable.tableHeader.columnsCount; i++)
            {
                tbl.tableHeader.addColumn(pTable.tableHeader[i].columnWidth,
                    pTable.tableHeader[i].columnAlign, pTable.tableHeader[i].columnVerticalAlign);
            }
            return tbl;
        }

        private void addTable(pdfTable pTable, int pX)
        {
            addTable(pTable, pX, false, false);
        }

        /// <summary>
        /// Places pTable at x = pX from mRow downward and splits its rows across pages. It
        /// subtracts each row height from a running position, and when that falls below 30 it adds
        /// the rows gathered so far to the current page, opens a new page and continues in a fresh
        /// copy. Afterwards mRow moves down by the heights of the rows on the last page plus one
        /// extra last-row height as a gap. Example: three 13-point rows starting at 500 leave mRow
        /// at 448.
        /// </summary>
        private void addTable(pdfTable pTable, int pX, bool addTableLines, bool pHasHeader)
        {
            pdfTable temp = createTempTable(pTable);

            int subRow = mRow;
            for (int i = 0; i < pTable.rowsCount; i++)
            {
                subRow -= pTable[i].rowHeight;
                // The row that crosses the limit goes onto the new page. With pHasHeader, the new
                // copy starts with a fresh heading row.
                if (subRow < 30)
                {
                    temp.coordX = pX;
                    temp.coordY = mRow;
                    mPage.addTable(temp);

                    // With lines on, each page's part gets a rule 15 below its top, under the
                    // heading row.
                    if (addTableLines)
                    {
                        //Lines
                        drawLine(pX, mRow - 15, mMaxRight, mRow - 15);
                    }
                    createNewPage();
                    subRow = mRow;
                    temp = createTempTable(pTable);

                    if (pHasHeader)
                    {
                        temp.addRow(getTranHeader(temp));
                    }
                }
                temp.addRow(pTable[i]);
            }
            temp.coordX = pX;
            temp.coordY = mRow;

            mPage.addTable(temp);
            if (addTableLines)
            {
                //Lines
                drawLine(pX, mRow - 15, mMaxRight, mRow - 15);
            }
            // Only rows on the last page's part are counted. The final extra nextRow uses the last
            // row's height, or 0 if the table had no rows, in which case mRow is unchanged.
            int intHeight = 0;
            for (int i = 0; i < temp.rowsCount; i++)
            {
                intHeight = temp[i].rowHeight;
                nextRow(intHeight);
            }
            nextRow(intHeight);
        }
        #endregion

        /// <summary>
        /// Starts a new page once the cursor has dropped below 30. Only addText calls this;
        /// addTable does its own check for each row.
        /// </summary>
        private void checkPage()
        {
            //Check if the end of the page is reached
            if (mRow < 30)
            {
                createNewPage();
            }
        }
        #endregion
    }
}
