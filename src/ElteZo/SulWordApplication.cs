/*
 * Lets a user pick a Word template from a local reports folder and produces a filled-in copy of it
 * for one reservation, shown in Word. The constructor gathers the reservation, its group members,
 * its booked-by and pay-by accounts, its contacts and its transactions through AppConfig.LITE2WEB,
 * deserializing each returned byte array, and loadReports lists the templates as a two-level tree.
 * Running a template goes through doWordAppMerge, which calls Open, createArray, doBookMarks and
 * FindAndReplace in that order. Open copies the template to a temp file and opens it, createArray
 * builds the placeholder list, doBookMarks fills bookmarked tables and appends money totals to
 * that list, and FindAndReplace swaps each placeholder for its value. The list, the running Word
 * instance and the opened document pass between these steps only through fields.
 */
using System;
using System.IO;
using System.Net;
using System.Drawing.Drawing2D;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.Serialization.Formatters.Binary;
using System.Reflection;

using Microsoft.Win32;
using Microsoft.Office.Interop.Word;

using SdlDefault;
using SPMS2CRS;

namespace ElteZo
{
    public partial class SulWordApplication : System.Windows.Forms.Form
    {
        /// <summary>
        /// Payload stored in each tree node's Tag. mIsReport is false on a category node and true
        /// on a template node, and only template nodes carry a file name.
        /// </summary>
        private struct ReportInfo
        {
            public bool mIsReport;
            /// <summary>
            /// Text shown for the node: the category prefix for a category node, or the part after
            /// the first underscore for a template node.
            /// </summary>
            public string mName;
            /// <summary>
            /// Template file name relative to the Reports\Custom folder, for example
            /// "Invoice_Standard.doc"; left empty on category nodes.
            /// </summary>
            public string mFilename;
        };

        /// <summary>
        /// One placeholder to replace: nameString is the text searched for in the document and
        /// valueObject is what it becomes after ToString; a null valueObject makes the placeholder
        /// disappear.
        /// </summary>
        private struct mergeStruct
        {
            public string nameString;
            public object valueObject;

        }

        /// <summary>
        /// Rebuilt from scratch by createArray on every merge, then extended with totals by
        /// doBookMarks and finally consumed by FindAndReplace, so it only ever holds the values of
        /// the latest merge.
        /// </summary>
        private List<mergeStruct> mWordArray; //set any parameters that need to be replaced in the word template
        private bool mIsEmail;
        /// <summary>
        /// File name of the chosen template; Open copies the file with this name, and
        /// addContactDetails compares it against one particular template name.
        /// </summary>
        private string mDocName;
        /// <summary>
        /// The temp copy opened by Open; FindAndReplace leaves it untouched when Word reports it as
        /// read-only.
        /// </summary>
        private Document mOutput;  //handles the docmuent that will be printed or emailed
        /// <summary>
        /// Created on the first merge and reused by later ones; reset to null when Word raises its
        /// Quit event, so the next merge starts a new instance instead of talking to a closed one.
        /// </summary>
        private ApplicationClass mWordApp;

        private SdlReservation mRes = null;
        /// <summary>
        /// All reservations of the group, either passed in or loaded by group id. When null, the
        /// group counts in createArray fall back to this reservation's own figures and the GR_LIST
        /// bookmark stays empty.
        /// </summary>
        private SdlReservation[] mReses = null;
        /// <summary>
        /// Transactions of the reservation, or computed rate transactions for a quick quote. When
        /// null, the transaction bookmarks are left empty and every money total merges as 0.00.
        /// </summary>
        private SdlTransaction[] mTrans = null;
        /// <summary>
        /// When true, loadReports lists only templates whose names start with "Group"; when false
        /// those templates are hidden.
        /// </summary>
        private bool mGroupDocs;
        /// <summary>
        /// setGlobals fills this field and the three after it, falling back to blank objects, so
        /// createArray can read their properties without null checks.
        /// </summary>
        private SdlContact mGuest = null;
        private SdlContact mBookByContact = null;
        private SdlAccount mBookBy = null;
        private SdlAccount mPayBy = null;

        /// <summary>
        /// Scratch value that loadReports reuses for every node and that ExecuteButton_Click
        /// overwrites from the selected node. Because it is a struct, each assignment to a Tag
        /// boxes a separate copy, so later changes do not affect nodes already built.
        /// </summary>
        private ReportInfo mReportInfo;

        /// <summary>
        /// pQuickQuote marks a reservation without stored transactions: contacts and booked-by
        /// account are blanked, rate transactions are computed from the reservations instead of
        /// loaded, and the template tree is not filled.
        /// </summary>
        public SulWordApplication(SdlReservation pRes, SdlReservation[] pReses, SdlTransaction[] pTrans, bool pGroupDocs, bool pQuickQuote)
        {
            // The form is built before the checks below, so an early return still leaves a usable
            // but empty dialog.
            this.InitializeComponent();

            // Without a reservation that has at least one contact nothing is loaded: mRes stays
            // null and the template tree stays empty.
            if (pRes == null) return;
            if (null == pRes.Contacts) return;
            if (pRes.Contacts.Length < 1) return;

            this.mRes = pRes;
            this.mReses = pReses;
            this.mTrans = pTrans;
            this.mGroupDocs = pGroupDocs;
            // Must run after mRes is assigned, because it looks up accounts and contacts by the
            // reservation's booked-by and pay-by names.
            this.setGlobals();
            if (pQuickQuote)
            {
                // For a quick quote the guest, booked-by account and booked-by contact found by
                // setGlobals are replaced with blank objects, so their placeholders merge as empty
                // text. mPayBy is kept.
                this.mGuest = new SdlContact();
                this.mBookBy = new SdlAccount();
                this.mBookByContact = new SdlContact();
            }

            if (this.mGuest == null) return;


            // When no group list was passed but the reservation belongs to a group, the group's
            // reservations are fetched; a null payload leaves mReses null and the merge then
            // treats the reservation as standing alone.
            if (this.mReses == null && this.mRes.CRS_GroupID > 0)
            {
                byte[] lGrpData = null;
                AppConfig.LITE2WEB.LoadGroup(this.mRes.CRS_GroupID, ref lGrpData);

                if (lGrpData != null)
                {
                    MemoryStream ms = new MemoryStream(lGrpData);
                    // ResponseDataBinder is set as the formatter's Binder, which BinaryFormatter
                    // consults to map serialized type names to types while deserializing.
                    BinaryFormatter bf = new BinaryFormatter() { Binder = new ResponseDataBinder() };
                    this.mReses = (SdlReservation[])bf.Deserialize(ms);
                }
            }

            if (this.mTrans == null)
            {
                byte[] lData;
                // For a quick quote the reservation list is serialized and sent in lData; the same
                // ref buffer comes back holding the rate transactions. For a stored reservation
                // lData starts null and is filled by LoadResTrans.
                if (pQuickQuote)
                {
                    MemoryStream ms = new MemoryStream();
                    BinaryFormatter bf = new BinaryFormatter();
                    bf.Serialize(ms, this.mReses);
                    lData = ms.ToArray();
                    ms.Close();
                }
                else lData = null;

                // The service call's result and a non-null payload must both hold before anything
                // is deserialized; on failure mTrans stays null and the transaction bookmarks
                // merge empty.
                if ((pQuickQuote ? AppConfig.LITE2WEB.GetRateTransactions(SdlCache.ActiveUser.UserID, SdlCache.GetCommissionTaxPercentage(),
                   SdlCache.GetAccommodationTaxPercentage(), SdlCache.Levy1Name, SdlCache.Levy2Name, SdlCache.Levy1Percentage,
                   SdlCache.Levy2Percentage, SdlCache.Levy1RateType, SdlCache.Levy2RateType, SdlCache.CurrencySymbol, ref lData) :
                   AppConfig.LITE2WEB.LoadResTrans(this.mRes.Row_ReservationID, ref lData)) && lData != null)
                {
                    MemoryStream ms = new MemoryStream(lData);
                    BinaryFormatter bf = new BinaryFormatter() { Binder = new ResponseDataBinder() };
                    this.mTrans = (SdlTransaction[])bf.Deserialize(ms);
                    ms.Close();
                }
            }
            // Fills the template tree only for stored reservations; for a quick quote the tree is
            // left empty.
            if (!pQuickQuote) this.loadReports();
        }
        /// <summary>
        /// Releases the designer container's components before the base form does its own disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private System.Windows.Forms.TreeView ReportTreeView;
        private System.Windows.Forms.Button ExecuteButton;
        private System.Windows.Forms.RadioButton DisplayRadioButton;
        private System.Windows.Forms.RadioButton EmailRadioButton;
        private System.Windows.Forms.Button buttonDownload;
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Builds the dialog: tree clicks enable the Execute button, a double-click runs it, and
        /// the Display option starts checked so merges show the document unless Email is chosen.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SulWordApplication));
            this.ReportTreeView = new System.Windows.Forms.TreeView();
            this.ExecuteButton = new System.Windows.Forms.Button();
            this.DisplayRadioButton = new System.Windows.Forms.RadioButton();
            this.EmailRadioButton = new System.Windows.Forms.RadioButton();
            this.buttonDownload = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // ReportTreeView
            // 
            resources.ApplyResources(this.ReportTreeView, "ReportTreeView");
            this.ReportTreeView.HideSelection = false;
            this.ReportTreeView.ItemHeight = 16;
            this.ReportTreeView.Name = "ReportTreeView";
            this.ReportTreeView.Click += new System.EventHandler(this.ReportTreeView_Click);
            this.ReportTreeView.DoubleClick += new System.EventHandler(this.ReportTreeView_DoubleClick);
            // 
            // ExecuteButton
            // 
            resources.ApplyResources(this.ExecuteButton, "ExecuteButton");
            this.ExecuteButton.Name = "ExecuteButton";
            this.ExecuteButton.Click += new System.EventHandler(this.ExecuteButton_Click);
            // 
            // DisplayRadioButton
            // 
            resources.ApplyResources(this.DisplayRadioButton, "DisplayRadioButton");
            this.DisplayRadioButton.Checked = true;
            this.DisplayRadioButton.Name = "DisplayRadioButton";
            this.DisplayRadioButton.TabStop = true;
            this.DisplayRadioButton.UseVisualStyleBackColor = false;
            // 
            // EmailRadioButton
            // 
            resources.ApplyResources(this.EmailRadioButton, "EmailRadioButton");
            this.EmailRadioButton.Name = "EmailRadioButton";
            this.EmailRadioButton.UseVisualStyleBackColor = false;
            // 
            // buttonDownload
            // 
            resources.ApplyResources(this.buttonDownload, "buttonDownload");
            this.buttonDownload.Name = "buttonDownload";
            this.buttonDownload.Click += new System.EventHandler(this.buttonDownload_Click);
            // 
            // SulWordApplication
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.buttonDownload);
            this.Controls.Add(this.ExecuteButton);
            this.Controls.Add(this.DisplayRadioButton);
            this.Controls.Add(this.EmailRadioButton);
            this.Controls.Add(this.ReportTreeView);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SulWordApplication";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// Rebuilds the template tree from the .doc files in Reports\Custom. Each name like
        /// "Invoice_Standard.doc" is split at its first underscore into a category node "Invoice"
        /// and a template child "Standard". Files without an underscore are skipped. The method
        /// relies on files with the same prefix arriving one after another, since it only compares
        /// each prefix with the previous one.
        /// </summary>
        private bool loadReports()
        {
            int lCount = 0;
            bool lFirstLoop = true;
            string lFilename;
            string lLastReport = "";
            string lReportName = "";
            string lThisReport = "";

            // BeginUpdate stops repainting while the nodes are rebuilt; the matching EndUpdate
            // follows the loop.
            this.ReportTreeView.BeginUpdate();

            this.ReportTreeView.Nodes.Clear();
            // Creates Reports and Reports\Custom when missing, because DirectoryInfo.GetFiles
            // throws on a folder that does not exist.
            if (!Directory.Exists(AppConfig.LocalFolder + "\\Reports\\"))
            {
                Directory.CreateDirectory(AppConfig.LocalFolder + "\\Reports\\");
            }
            if (!Directory.Exists(AppConfig.LocalFolder + "\\Reports\\Custom\\"))
            {
                Directory.CreateDirectory(AppConfig.LocalFolder + "\\Reports\\Custom\\");
            }
            string lFilter = "*.doc";
            DirectoryInfo di = new DirectoryInfo(AppConfig.LocalFolder + "\\Reports\\Custom\\");
            // Group mode narrows the search to names starting with "Group"; in normal mode those
            // names are filtered out inside the loop instead.
            if (this.mGroupDocs) lFilter = "Group*.doc";
            // Sorting by name, ignoring case, places files sharing a prefix next to each other,
            // which is what lets each category appear as one node with all its templates beneath
            // it.
            foreach (FileInfo fi in di.GetFiles(lFilter).OrderBy(f => f.Name, StringComparer.OrdinalIgnoreCase))
            {
                lFilename = fi.Name;
                // Drops the last four characters, the ".doc" extension, so "Invoice_Standard.doc"
                // becomes "Invoice_Standard".
                lReportName = lFilename.Substring(0, lFilename.Length - 4);
                if (!this.mGroupDocs && lReportName.StartsWith("Group")) continue;
                // A name without an underscore has no category part and is not listed.
                if (lReportName.IndexOf("_") == -1 || (!this.mGroupDocs && lReportName.StartsWith("Group"))) continue;


                // The category is the text before the first underscore: "Invoice_Standard" gives
                // "Invoice".
                this.mReportInfo.mName = lReportName.Substring(0, lReportName.IndexOf("_"));
                lThisReport = this.mReportInfo.mName;
                // A prefix that differs from the previous one starts a new category node. lCount
                // counts category nodes, so Nodes[lCount - 1] is always the category currently
                // being filled.
                if (lLastReport != lThisReport)
                {
                    this.ReportTreeView.Nodes.Add(this.mReportInfo.mName);
                    this.mReportInfo.mIsReport = false;
                    this.mReportInfo.mFilename = "";
                    // Category nodes carry mIsReport false and no file name, so
                    // ExecuteButton_Click does nothing for them.
                    this.ReportTreeView.Nodes[lCount].Tag = this.mReportInfo;
                    lLastReport = lThisReport;
                    lFirstLoop = true;
                    ++lCount;
                }

                this.mReportInfo.mIsReport = true;
                // The template label is everything after the first underscore, so
                // "Invoice_Per_Night" is listed as "Per_Night" under "Invoice".
                this.mReportInfo.mName = lReportName.Substring(lReportName.IndexOf("_") + 1);
                // The file name is rebuilt from the stem plus ".doc"; it is what Open later copies
                // from Reports\Custom.
                this.mReportInfo.mFilename = lReportName + ".doc";

                this.ReportTreeView.Nodes[lCount - 1].Nodes.Add(this.mReportInfo.mName);
                // The Tag goes onto the child just added, which is the last node of the current
                // category.
                this.ReportTreeView.Nodes[lCount - 1].Nodes[this.ReportTreeView.Nodes[lCount - 1].Nodes.Count - 1].Tag = this.mReportInfo;
                if (lFirstLoop) lFirstLoop = false;
            }
            this.ReportTreeView.EndUpdate();
            this.ReportTreeView.ExpandAll();
            // Selects the first category so the tree starts with a highlighted node; running a
            // category has no effect.
            if (this.ReportTreeView.Nodes.Count > 0) this.ReportTreeView.SelectedNode = this.ReportTreeView.Nodes[0];
            return true;
        }


        /// <summary>
        /// Handler for Word's Quit event. Clearing the reference makes doWordAppMerge start a new
        /// Word instance on the next merge rather than use one the user has closed.
        /// </summary>
        private void applicationEvents_Event_Quit()
        {
            this.mWordApp = null;
        }

        // Close an open copy of Word
        private void closeWord()
        {
            // Missing.Value leaves each of Quit's optional arguments at Word's default.
            if (this.mWordApp != null)
            {
                object lMissing = System.Reflection.Missing.Value;
                this.mWordApp.Quit(ref lMissing, ref lMissing, ref lMissing);
            }
        }
        // Open a Word Document in Readonly mode.
        // Specify the location of the document.
        private string Open()
        {
            // Missing.Value stands in for each optional COM argument left at its default in the
            // Open calls below.
            object lMissing = System.Reflection.Missing.Value;

            // The temp copy is named from the template stem, the reservation id, and the day,
            // month, year, hour, minute and second of now, joined with underscores and without
            // zero padding. For "Invoice_Standard.doc" and reservation 1234 the name starts
            // "Invoice_Standard_1234_" and ends with the time parts and ".doc". Two merges of the
            // same template within one second produce the same name.
            object lFilename = SdlDefault.AppConfig.LocalFolder + "\\Reports\\Custom\\Temp\\" + this.mDocName.Trim().Substring(0, this.mDocName.Trim().Length - 4) +
                "_";
            lFilename += this.mRes.Row_ReservationID + "_";
            lFilename += System.DateTime.Now.Day + "_";
            lFilename += System.DateTime.Now.Month + "_";
            lFilename += System.DateTime.Now.Year + "_";
            lFilename += System.DateTime.Now.Hour + "_";
            lFilename += System.DateTime.Now.Minute + "_";
            lFilename += System.DateTime.Now.Second.ToString();
            lFilename += ".doc";

            //create the temp folder if it does not exist
            if (!Directory.Exists(SdlDefault.AppConfig.LocalFolder + "\\Reports\\Custom\\Temp\\"))
            {
                // Creates the Temp folder on first use so File.Copy has a destination.
                Directory.CreateDirectory(SdlDefault.AppConfig.LocalFolder + "\\Reports\\Custom\\Temp\\");
            }

            //put the temp file in place to work on
            if (File.Exists(lFilename.ToString())) File.Delete(lFilename.ToString());

            // Only the copy is opened, so merging never modifies the template in Reports\Custom.
            File.Copy(SdlDefault.AppConfig.LocalFolder + "\\Reports\\Custom\\" + this.mDocName, lFilename.ToString());

            // The Version string decides which Documents open method is called; the argument
            // counts differ because each method has a different signature, with the final branch
            // taking the fewest arguments.
            if (this.mWordApp.Version == "9.0")
            {
                this.mOutput = this.mWordApp.Documents.Open2000(ref lFilename, ref lMissing, ref lMissing,
                ref lMissing, ref lMissing, ref lMissing, ref lMissing, ref lMissing, ref lMissing, ref lMissing,
                ref lMissing, ref lMissing);
            }
            else if (this.mWordApp.Version == "10.0")
            {
                this.mOutput = this.mWordApp.Documents.Open2002(ref lFilename, ref lMissing, ref lMissing,
                ref lMissing, ref lMissing, ref lMissing, ref lMissing, ref lMissing, ref lMissing, ref lMissing,
                ref lMissing, ref lMissing, ref lMissing, ref lMissing, ref lMissing);
            }
            else if (this.mWordApp.Version == "11.0")
            {
                this.mOutput = this.mWordApp.Documents.Open(ref lFilename, ref lMissing, ref lMissing,
                ref lMissing, ref lMissing, ref lMissing, ref lMissing, ref lMissing, ref lMissing, ref lMissing,
                ref lMissing, ref lMissing, ref lMissing, ref lMissing, ref lMissing, ref lMissing);
            }
            else
            {
                this.mOutput = this.mWordApp.Documents.OpenOld(ref lFilename, ref lMissing, ref lMissing,
                ref lMissing, ref lMissing, ref lMissing, ref lMissing, ref lMissing, ref lMissing, ref lMissing);
            }

            // Sets print layout for the active window; any exception is swallowed because the view
            // only affects how the document is displayed.
            try { this.mWordApp.ActiveWindow.View.Type = WdViewType.wdPrintView; }
            catch { }

            // Returns the full path of the temp copy.
            return lFilename.ToString();
        }

        /// <summary>
        /// Replaces each placeholder in mWordArray, in list order, with its value across the whole
        /// document. Values longer than 200 characters are split into pieces of 197 characters
        /// chained by a "#|#" marker, so no single replacement string exceeds 200 characters.
        /// Afterwards the insertion point is moved back to the start of the document.
        /// </summary>
        private void FindAndReplace()
        {
            bool lLong = false;
            string lTemp = "";
            object lFind = "";
            object lReplacement = "";
            object lReplace = 2;
            object lFalse = false;
            object lTrue = true;

            // A document that Word opened read-only is left exactly as the template was.
            if (this.mOutput.ReadOnly) return;

            // Nothing to replace when createArray has not run.
            if (this.mWordArray == null) return;
            foreach (mergeStruct lMergeStruct in mWordArray)
            {

                // A null value replaces the placeholder with empty text, so the placeholder
                // disappears from the document.
                if (lMergeStruct.valueObject == null)
                {
                    lReplacement = "";
                    lFind = lMergeStruct.nameString.Trim();
                    // Arguments in order: find text, match case off, whole word on, wildcards,
                    // sounds-like and all word forms off, forward on, then wrap, format, the
                    // replacement text and the replace mode. Whole-word matching stops
                    // "GuestAddress" from matching inside "GuestAddressCity".
                    this.mWordApp.Selection.Find.Execute(ref lFind, ref lFalse, ref lTrue, ref lFalse, ref lFalse, ref lFalse,
                        ref lTrue, ref lReplace, ref lFalse, ref lReplacement, ref lReplace, ref lFalse, ref lFalse, ref lFalse, ref lFalse);
                }
                else
                {
                    // Line feeds become carriage returns, the paragraph mark Word uses, and
                    // surrounding whitespace is trimmed; Remarks already has its carriage returns
                    // stripped in createArray, so a CRLF pair ends up as one paragraph break.
                    lReplacement = lMergeStruct.valueObject.ToString().Replace("\n", "\r").Trim();
                    lFind = lMergeStruct.nameString.Trim();
                    lTemp = "";
                    // Example: a 450-character value first replaces the placeholder with
                    // characters 0 to 196 plus "#|#" (200 characters), leaving 253 characters in
                    // lTemp for the loop below.
                    lLong = lReplacement.ToString().Length > 200;
                    if (lLong)
                    {
                        // lTemp keeps everything from index 197 onward, the part not yet written
                        // into the document.
                        lTemp = lReplacement.ToString().Substring(197, lReplacement.ToString().Length - 197);
                        lReplacement = lReplacement.ToString().Substring(0, 197) + "#|#";
                    }
                    // The chained pieces are written only when the first replacement found the
                    // placeholder; otherwise there is no marker to continue from.
                    if (this.mWordApp.Selection.Find.Execute(ref lFind, ref lFalse, ref lTrue, ref lFalse, ref lFalse, ref lFalse,
                        ref lTrue, ref lReplace, ref lFalse, ref lReplacement, ref lReplace, ref lFalse, ref lFalse, ref lFalse, ref lFalse)
                        && lLong)
                    {
                        // Each further step searches for the marker left by the previous piece.
                        // Continuing the 450-character example: 253 characters exceed 200, so the
                        // marker becomes the next 197 characters plus a new marker and 56 remain;
                        // then the marker becomes those 56 characters and the loop ends with 197 +
                        // 197 + 56 = 450.
                        lFind = "#|#";
                        while (lTemp.Length > 0)
                        {
                            if (lTemp.Length > 200)
                            {
                                lReplacement = lTemp.ToString().Substring(0, 197) + "#|#";
                                this.mWordApp.Selection.Find.Execute(ref lFind, ref lFalse, ref lTrue, ref lFalse, ref lFalse, ref lFalse,
                                    ref lTrue, ref lReplace, ref lFalse, ref lReplacement, ref lReplace, ref lFalse, ref lFalse, ref lFalse, ref lFalse);
                                // Removes the 197 characters just written from the remainder.
                                lTemp = lTemp.Substring(197, lTemp.Length - 197);
                            }
                            else
                            {
                                // The last piece carries no marker, which closes the chain.
                                lReplacement = lTemp.ToString();
                                this.mWordApp.Selection.Find.Execute(ref lFind, ref lFalse, ref lTrue, ref lFalse, ref lFalse, ref lFalse,
                                    ref lTrue, ref lReplace, ref lFalse, ref lReplacement, ref lReplace, ref lFalse, ref lFalse, ref lFalse, ref lFalse);
                                lTemp = "";
                            }
                        }
                    }

                }

            }
            object lUnit;
            object lCount;
            lUnit = Microsoft.Office.Interop.Word.WdUnits.wdStory;
            lCount = Microsoft.Office.Interop.Word.WdMovementType.wdMove;
            // HomeKey with story unit and move type puts the insertion point at the very start of
            // the document without selecting anything.
            this.mWordApp.Selection.HomeKey(ref lUnit, ref lCount);
        }


        private void ReportTreeView_Click(object sender, System.EventArgs e)
        {
            // Execute is available only while a node is selected.
            ExecuteButton.Enabled = (this.ReportTreeView.SelectedNode != null);
        }


        private void ExecuteButton_Click(object sender, System.EventArgs e)
        {
            if (this.ReportTreeView.SelectedNode == null) return;
            // Every node's Tag is set to a ReportInfo by loadReports, so this unboxing matches the
            // stored type.
            this.mReportInfo = (ReportInfo)this.ReportTreeView.SelectedNode.Tag;
            // Category nodes have mIsReport false, so choosing one does nothing.
            if (this.mReportInfo.mIsReport)
                this.GenerateDoc(this.EmailRadioButton.Checked, this.mReportInfo.mFilename, this.mReportInfo.mName);
        }


        /// <summary>
        /// Runs one merge for a template file name relative to Reports\Custom and leaves Word
        /// visible with the result; shows a wait cursor while the merge runs.
        /// </summary>
        public void GenerateDoc(bool pIsEmail, string pDocName, string pName)
        {
            Cursor = Cursors.WaitCursor;

            // store the templ name and the mIsEmail variables in the class
            this.mIsEmail = pIsEmail;
            this.mDocName = pDocName;
            // Passing true makes Word visible once the merge has finished.
            this.doWordAppMerge(true);

            Cursor = Cursors.Default;

        }

        // merge the reservation into a copy of the template and show it in Word
        private void doWordAppMerge(bool pVisible)
        {
            // Starts Word on the first merge and reuses that instance afterwards until Word
            // reports Quit.
            if (this.mWordApp == null)
            {
                this.mWordApp = new ApplicationClass();
                // Subscribing to Quit keeps mWordApp from pointing at a Word instance the user has
                // closed.
                this.mWordApp.ApplicationEvents4_Event_Quit += new ApplicationEvents4_QuitEventHandler(this.applicationEvents_Event_Quit);
            }
            // Order matters: Open makes the copy the active document that doBookMarks and
            // FindAndReplace work on, createArray must create mWordArray before doBookMarks
            // appends totals to it, and FindAndReplace must run last so those totals get replaced
            // too.
            this.Open();
            this.createArray();
            this.doBookMarks();
            this.FindAndReplace();
            // Word is shown only after all edits are done.
            this.mWordApp.Visible = pVisible;
        }
        /// <summary>
        /// Fills mBookBy, mBookByContact, mPayBy and mGuest for the current reservation. Accounts
        /// are found by name and loaded from the service; contacts fall back to the reservation's
        /// own contact list; anything still missing becomes a blank object so createArray never
        /// meets a null.
        /// </summary>
        private void setGlobals()
        {


            byte[] lData;
            // Account ids are looked up by the booked-by and pay-by names within the active
            // channel and venue; only ids greater than zero are treated as found.
            int lBookBy = AppConfig.LITE2WEB.GetRow_AccountID(AppConfig.ActiveChannel.IsLiteChannel, this.mRes.BookedByName, AppConfig.ChannelID, AppConfig.ActiveVenueID);
            int lPay = AppConfig.LITE2WEB.GetRow_AccountID(AppConfig.ActiveChannel.IsLiteChannel, this.mRes.PayByName, AppConfig.ChannelID, AppConfig.ActiveVenueID);
            // LoadAccount must also succeed before its payload is deserialized; otherwise the
            // account stays null until the blank fallback below.
            if (lBookBy > 0 && AppConfig.LITE2WEB.LoadAccount(lBookBy, out lData))
            {
                MemoryStream ms = new MemoryStream(lData);
                BinaryFormatter bf = new BinaryFormatter() { Binder = new ResponseDataBinder() };
                this.mBookBy = (SdlAccount)bf.Deserialize(ms);

                // Finds the booked-by contact by the contact person's name inside the booked-by
                // account and loads it only when an id greater than zero comes back.
                int l = AppConfig.LITE2WEB.GetAccountContactRowContactID(lBookBy, this.mRes.BookedByContactPerson);
                if (l > 0 && AppConfig.LITE2WEB.LoadContact(l, ref lData))
                {
                    ms = new MemoryStream(lData);
                    bf = new BinaryFormatter() { Binder = new ResponseDataBinder() };
                    this.mBookByContact = (SdlContact)bf.Deserialize(ms);
                }
            }

            if (lPay > 0 && AppConfig.LITE2WEB.LoadAccount(lPay, out lData))
            {
                MemoryStream ms = new MemoryStream(lData);
                BinaryFormatter bf = new BinaryFormatter() { Binder = new ResponseDataBinder() };
                this.mPayBy = (SdlAccount)bf.Deserialize(ms);
            }

            // Blank accounts keep createArray's reads of account fields from failing when no
            // account was found.
            if (this.mBookBy == null) this.mBookBy = new SdlAccount();
            if (this.mPayBy == null) this.mPayBy = new SdlAccount();

            // Without a contact from the booked-by account, the reservation's contact whose
            // Row_ContactID equals CRSContactID is used, or the first contact when none matches.
            // With contacts whose ids are 7 and 9 and a CRSContactID of 9, the second one is
            // chosen.
            if (this.mBookByContact == null && this.mRes.Contacts != null)
            {
                this.mBookByContact = this.mRes.Contacts[0];

                foreach (SdlContact lContact in this.mRes.Contacts)
                {
                    if (lContact.Row_ContactID == this.mRes.CRSContactID)
                    {
                        this.mBookByContact = lContact;
                        break;
                    }
                }
            }
            // The guest is chosen by the same rule: the contact matching CRSContactID, else the
            // first contact in the list.
            if (this.mRes.Contacts != null)
            {
                this.mGuest = this.mRes.Contacts[0];

                foreach (SdlContact lContact in this.mRes.Contacts)
                {
                    if (lContact.Row_ContactID == this.mRes.CRSContactID)
                    {
                        this.mGuest = lContact;
                        break;
                    }
                }
            }
            // Blank contacts are the last fallback, so both fields are set once this method
            // returns.
            if (this.mBookByContact == null) this.mBookByContact = new SdlContact();
            if (this.mGuest == null) this.mGuest = new SdlContact();
        }


        /// <summary>
        /// True when the reservation was booked by the guest, meaning the booked-by name is blank
        /// or equals "&lt;Guest&gt;" after trimming; false when there is no reservation.
        /// </summary>
        private bool guestBookedBy()
        {
            if (this.mRes == null) return false;
            // In that case createArray blanks the agent name and takes the agent address fields
            // from the booked-by contact instead of the account's postal address.
            if (this.mRes.BookedByName.Trim() == "" || this.mRes.BookedByName.Trim() == "<Guest>") return true;
            return false;
        }

        /// <summary>
        /// Builds the placeholder list for the current reservation from mRes, the looked-up
        /// accounts and contacts, the group reservations and cached settings. Dates, counts and
        /// contact details are converted to the values that will replace their placeholders.
        /// </summary>
        private void createArray()
        {


            this.mWordArray = new List<mergeStruct>();
            mergeStruct lMergeStruct;
            // Starts at 1 for a reservation without a group list; replaced by the number of group
            // reservations when mReses is set.
            int lProducts = 1;
            int lPax = this.mRes.Adults;
            int lChildren1 = this.mRes.Child1;
            int lChildren2 = this.mRes.Child2;
            int lChildren3 = this.mRes.Child3;

            lMergeStruct = new mergeStruct();
            lMergeStruct.nameString = "TimeArrival"; //add time of arrival
            // Arrival and departure times go in as stored and are turned into text by ToString in
            // FindAndReplace.
            lMergeStruct.valueObject = this.mRes.TimeArive;
            this.mWordArray.Add(lMergeStruct);

            lMergeStruct = new mergeStruct();
            lMergeStruct.nameString = "TimeDeparture"; //add time of departure
            lMergeStruct.valueObject = this.mRes.TimeDepart;
            this.mWordArray.Add(lMergeStruct);



            lMergeStruct = new mergeStruct();
            lMergeStruct.nameString = "BusSource"; //add source of business
            lMergeStruct.valueObject = this.mRes.MarketCode;
            this.mWordArray.Add(lMergeStruct);



            lMergeStruct = new mergeStruct();
            lMergeStruct.nameString = "DateCreatedShort";
            // "dd/MM/yyyy" always writes two-digit day and month and a four-digit year; the
            // separator follows the current culture's date separator.
            lMergeStruct.valueObject = this.mRes.CreatedOn.ToString("dd/MM/yyyy");
            this.mWordArray.Add(lMergeStruct);


            lMergeStruct = new mergeStruct();
            lMergeStruct.nameString = "DateArrivalShort";
            lMergeStruct.valueObject = this.mRes.DateArrival.ToString("dd/MM/yyyy");
            this.mWordArray.Add(lMergeStruct);


            lMergeStruct = new mergeStruct();
            lMergeStruct.nameString = "DateDepartureShort";
            lMergeStruct.valueObject = this.mRes.DateDeparture.ToString("dd/MM/yyyy");
            this.mWordArray.Add(lMergeStruct);

            lMergeStruct = new mergeStruct();
            lMergeStruct.nameString = "DateCreatedLong";
            // "dddd dd MMMM yyyy" writes the full day and month names of the current culture
            // before the numbers.
            lMergeStruct.valueObject = this.mRes.CreatedOn.ToString("dddd dd MMMM yyyy");
            this.mWordArray.Add(lMergeStruct);

            lMergeStruct = new mergeStruct();
            lMergeStruct.nameString = "VenueName"; //active venue name
            lMergeStruct.valueObject = SdlCache.GetVenueName(this.mRes.VenueID);
            this.mWordArray.Add(lMergeStruct);


            lMergeStruct = new mergeStruct();
            lMergeStruct.nameString = "BookedByAgentName"; //set the name of the agent or guest, does checking for 'Guest' BookedBy            
            // When the guest booked the reservation there is no agent, so the agent name merges as
            // empty.
            lMergeStruct.valueObject = this.guestBookedBy() ? "" : this.mRes.BookedByName;
            this.mWordArray.Add(lMergeStruct);


            lMergeStruct = new mergeStruct();
            lMergeStruct.nameString = "BookedByAgentContactName"; //set the booked by contact person
            lMergeStruct.valueObject = this.mRes.BookedByContactPerson;
            this.mWordArray.Add(lMergeStruct);


            lMergeStruct = new mergeStruct();
            lMergeStruct.nameString = "BookedByAgentTel"; //set the booked by contact tel no
            // The work number is preferred; an empty work number falls back to the home number.
            lMergeStruct.valueObject = (this.mBookByContact.TellWork == "" ? this.mBookByContact.TellHome : this.mBookByContact.TellWork);
            this.mWordArray.Add(lMergeStruct);


            lMergeStruct = new mergeStruct();
            lMergeStruct.nameString = "BookedByAgentCell"; //set the booked by contact cell no
            lMergeStruct.valueObject = this.mBookByContact.Cell;
            this.mWordArray.Add(lMergeStruct);


            lMergeStruct = new mergeStruct();
            lMergeStruct.nameString = "BookedByAgentFax"; // set the booked by contact fax no
            lMergeStruct.valueObject = this.mBookByContact.FaxHome;
            this.mWordArray.Add(lMergeStruct);


            lMergeStruct = new mergeStruct();
            lMergeStruct.nameString = "BookedByAgentEmail"; // set the booked by contact email
            lMergeStruct.valueObject = this.mBookByContact.Email;
            this.mWordArray.Add(lMergeStruct);


            lMergeStruct = new mergeStruct();
            lMergeStruct.nameString = "BookedByAgentAddressCity"; // set the booked by contact address
            // Guest bookings take the city from the booked-by contact; agent bookings take it from
            // the account's postal address. The next two entries follow the same rule.
            lMergeStruct.valueObject = this.guestBookedBy() ? this.mBookByContact.AddressCity : this.mBookBy.PostalAddresCity;
            this.mWordArray.Add(lMergeStruct);


            lMergeStruct = new mergeStruct();
            lMergeStruct.nameString = "BookedByAgentAddressCode"; // set the booked by contact address
            lMergeStruct.valueObject = this.guestBookedBy() ? this.mBookByContact.AddressCode : this.mBookBy.PostalAddressCode;
            this.mWordArray.Add(lMergeStruct);
            this.mWordArray.Add(lMergeStruct);

            lMergeStruct = new mergeStruct();
            lMergeStruct.nameString = "BookedByAgentAddress"; // set the booked by contact address
            lMergeStruct.valueObject = this.guestBookedBy() ? this.mBookByContact.Address : this.mBookBy.PostalAddress;
            this.mWordArray.Add(lMergeStruct);

            lMergeStruct = new mergeStruct();
            lMergeStruct.nameString = "BookedByAgentVatNo"; // set the booked by account tax number
            lMergeStruct.valueObject = this.mBookBy.TaxNumber;
            this.mWordArray.Add(lMergeStruct);

            lMergeStruct = new mergeStruct();
            lMergeStruct.nameString = "ResponsibleAgentName"; //set the company name of the paying account
            lMergeStruct.valueObject = this.mPayBy.CompanyName;
            this.mWordArray.Add(lMergeStruct);


            lMergeStruct = new mergeStruct();
            // Joins the booked-by contact's first and last name with one space.
            lMergeStruct.nameString = "ForAttention"; //set the 'For the attention of' when doing invoices
            lMergeStruct.valueObject = this.mBookByContact.FirstName + " " + this.mBookByContact.LastName;
            this.mWordArray.Add(lMergeStruct);

            lMergeStruct = new mergeStruct();
            // The deposit date starts as the arrival date and is then overwritten by one of the
            // two branches below.
            lMergeStruct.nameString = "DateDepositLong"; // set the deposit date
            lMergeStruct.valueObject = this.mRes.DateArrival.ToString("dddd dd MMMM yyyy");
            // DepositDueDays is added to the creation date when the deposit is counted from
            // creation; otherwise it is subtracted from the arrival date. With 14 days, a stay
            // arriving on the 20th gets a deposit date on the 6th of that month.
            if (SdlCache.DepositDueFromDateCreated)
                lMergeStruct.valueObject = this.mRes.CreatedOn.Date.AddDays(SdlCache.DepositDueDays).ToString("dddd dd MMMM yyyy");  //DateDepositDue_FromDateCreated = True
            else
                lMergeStruct.valueObject = this.mRes.DateArrival.Date.AddDays(SdlCache.DepositDueDays * (-1)).ToString("dddd dd MMMM yyyy"); // else calc from dateArrival with subtraction
            this.mWordArray.Add(lMergeStruct);

            lMergeStruct = new mergeStruct();
            lMergeStruct.nameString = "DateArrivalLong"; // set the date
            lMergeStruct.valueObject = this.mRes.DateArrival.ToString("dddd dd MMMM yyyy");
            this.mWordArray.Add(lMergeStruct);


            lMergeStruct = new mergeStruct();
            lMergeStruct.nameString = "DateDepartureLong"; // set the date
            lMergeStruct.valueObject = this.mRes.DateDeparture.ToString("dddd dd MMMM yyyy");
            this.mWordArray.Add(lMergeStruct);

            lMergeStruct = new mergeStruct();
            lMergeStruct.nameString = "DayCreated";
            // DayOfWeek values merge through their enum name, so a date falling on a Monday
            // produces "Monday", independent of culture.
            lMergeStruct.valueObject = this.mRes.CreatedOn.DayOfWeek;
            this.mWordArray.Add(lMergeStruct);



            lMergeStruct = new mergeStruct();
            lMergeStruct.nameString = "DayArrival";
            lMergeStruct.valueObject = this.mRes.DateArrival.DayOfWeek;
            this.mWordArray.Add(lMergeStruct);



            lMergeStruct = new mergeStruct();
            lMergeStruct.nameString = "DayDeparture";
            lMergeStruct.valueObject = this.mRes.DateDeparture.DayOfWeek;
            this.mWordArray.Add(lMergeStruct);



            lMergeStruct = new mergeStruct();
            lMergeStruct.nameString = "FolioNumber"; //FOLIO number
            // ReservationID and Row_ReservationID are two separate identifiers, each merged under
            // its own placeholder.
            lMergeStruct.valueObject = this.mRes.ReservationID;
            this.mWordArray.Add(lMergeStruct);

            lMergeStruct = new mergeStruct();
            lMergeStruct.nameString = "CRSFolioNumber"; //FOLIO number
            lMergeStruct.valueObject = this.mRes.Row_ReservationID;
            this.mWordArray.Add(lMergeStruct);


            lMergeStruct = new mergeStruct();
            lMergeStruct.nameString = "ReservationRatePerNight"; //rate per night
            // "0.00" gives two decimals without thousands separators, for example 1250.5 becomes
            // 1250.50.
            lMergeStruct.valueObject = this.mRes.RatePerNight.ToString("0.00");
            this.mWordArray.Add(lMergeStruct);


            lMergeStruct = new mergeStruct();
            lMergeStruct.nameString = "ReservationAdults"; //reservation number of adults
            lMergeStruct.valueObject = this.mRes.Adults;
            this.mWordArray.Add(lMergeStruct);


            lMergeStruct = new mergeStruct();
            lMergeStruct.nameString = "ReservationChild1"; //reservation number of Child 1
            lMergeStruct.valueObject = this.mRes.Child1;
            this.mWordArray.Add(lMergeStruct);


            lMergeStruct = new mergeStruct();
            lMergeStruct.nameString = "ReservationChild2"; //reservation number of Child 2
            lMergeStruct.valueObject = this.mRes.Child2;
            this.mWordArray.Add(lMergeStruct);


            lMergeStruct = new mergeStruct();
            lMergeStruct.nameString = "ReservationChild3"; //reservation number of Child 3
            lMergeStruct.valueObject = this.mRes.Child3;
            this.mWordArray.Add(lMergeStruct);


            lMergeStruct = new mergeStruct();
            lMergeStruct.nameString = "UserName"; //the display name of the logged in user
            lMergeStruct.valueObject = SdlCache.ActiveUser.DisplayName;
            this.mWordArray.Add(lMergeStruct);


            lMergeStruct = new mergeStruct();
            lMergeStruct.nameString = "ReservationNights";
            // Counts whole days between the departure and arrival dates with the time of day
            // removed: arriving at 14:00 on one day and leaving at 10:00 three days later gives 3.
            lMergeStruct.valueObject = ((System.TimeSpan)(this.mRes.DateDeparture.Date - this.mRes.DateArrival.Date)).Days;
            this.mWordArray.Add(lMergeStruct);


            lMergeStruct = new mergeStruct();
            lMergeStruct.nameString = "ReservationStatus"; //the status of the reservation unlocacalised
            // The status id is converted to its long text by SdlReservation.
            lMergeStruct.valueObject = SdlReservation.getStatusTextLong(this.mRes.ReservationStatusID);
            this.mWordArray.Add(lMergeStruct);


            lMergeStruct = new mergeStruct();
            lMergeStruct.nameString = "VoucherNumber";
            lMergeStruct.valueObject = this.mRes.Voucher;
            this.mWordArray.Add(lMergeStruct);


            lMergeStruct = new mergeStruct();
            lMergeStruct.nameString = "Remarks";
            // Carriage returns are removed here so that FindAndReplace's line-feed conversion
            // yields one paragraph break per line.
            lMergeStruct.valueObject = this.mRes.Remarks.Replace("\r", "");
            this.mWordArray.Add(lMergeStruct);


            lMergeStruct = new mergeStruct();
            lMergeStruct.nameString = "CreatedBy";
            lMergeStruct.valueObject = this.mRes.CreatedBy;
            this.mWordArray.Add(lMergeStruct);

            lMergeStruct = new mergeStruct();
            lMergeStruct.nameString = "Contact2Firstname"; // for cc1
            // The second contact's names merge only when the reservation has at least two
            // contacts; otherwise they become empty text.
            if (this.mRes.Contacts != null && this.mRes.Contacts.Length > 1) lMergeStruct.valueObject = this.mRes.Contacts[1].FirstName; else lMergeStruct.valueObject = "";
            this.mWordArray.Add(lMergeStruct);

            lMergeStruct = new mergeStruct();
            lMergeStruct.nameString = "Contact2Lastname"; // for cc1
            if (this.mRes.Contacts != null && this.mRes.Contacts.Length > 1) lMergeStruct.valueObject = this.mRes.Contacts[1].LastName; else lMergeStruct.valueObject = "";
            this.mWordArray.Add(lMergeStruct);

            // The same set of contact fields is added twice, once with the "Guest" prefix and once
            // with the "BookedByContact" prefix, giving placeholders like "GuestFirstName" and
            // "BookedByContactFirstName".
            this.addContactDetails(this.mGuest, "Guest");
            this.addContactDetails(this.mBookByContact, "BookedByContact");

            lMergeStruct = new mergeStruct();
            lMergeStruct.nameString = "GroupFolioNumber"; //the group folio number
            lMergeStruct.valueObject = this.mRes.GroupFolio;
            this.mWordArray.Add(lMergeStruct);

            lMergeStruct = new mergeStruct();
            lMergeStruct.nameString = "GroupMasterFolioNumber"; //the group folio number
            // The group id, 0 when the reservation has no group, merges as the master folio
            // number.
            lMergeStruct.valueObject = this.mRes.CRS_GroupID;
            this.mWordArray.Add(lMergeStruct);

            lMergeStruct = new mergeStruct();
            lMergeStruct.nameString = "GroupName"; //the group name
            lMergeStruct.valueObject = this.mRes.GroupName;
            this.mWordArray.Add(lMergeStruct);


            lMergeStruct = new mergeStruct();
            lMergeStruct.nameString = "GroupProducts"; //the group number of products
            // The number of reservations in the group when a group list exists, else 1.
            if (this.mReses != null) lProducts = this.mReses.Length;
            lMergeStruct.valueObject = lProducts;
            this.mWordArray.Add(lMergeStruct);

            lMergeStruct = new mergeStruct();
            lMergeStruct.nameString = "ProductType";
            lMergeStruct.valueObject = this.mRes.ProductTypeName;
            this.mWordArray.Add(lMergeStruct);

            lMergeStruct = new mergeStruct();
            lMergeStruct.nameString = "GroupAdults"; //the group number of adults
            // With a group list, adults are summed over all group reservations; otherwise the
            // reservation's own adult count is used. Two reservations with 2 and 3 adults give 5.
            if (this.mReses != null)
            {
                lPax = 0;
                foreach (SdlReservation lRes in this.mReses)
                {
                    lPax += lRes.Adults;
                }
            }
            lMergeStruct.valueObject = lPax;
            this.mWordArray.Add(lMergeStruct);

            lMergeStruct = new mergeStruct();
            lMergeStruct.nameString = "GroupChild1"; //the group number of children
            if (this.mReses != null)
            {
                lChildren1 = 0;
                foreach (SdlReservation lRes in this.mReses)
                {
                    lChildren1 += lRes.Child1;
                }
            }
            lMergeStruct.valueObject = lChildren1;
            this.mWordArray.Add(lMergeStruct);

            lMergeStruct = new mergeStruct();
            lMergeStruct.nameString = "GroupChild2"; //the group number of children
            if (this.mReses != null)
            {
                lChildren2 = 0;
                foreach (SdlReservation lRes in this.mReses)
                {
                    lChildren2 += lRes.Child2;
                }
            }
            lMergeStruct.valueObject = lChildren2;
            this.mWordArray.Add(lMergeStruct);

            lMergeStruct = new mergeStruct();
            lMergeStruct.nameString = "GroupChild3"; //the group number of children
            if (this.mReses != null)
            {
                lChildren3 = 0;
                foreach (SdlReservation lRes in this.mReses)
                {
                    lChildren3 += lRes.Child3;
                }
            }
            lMergeStruct.valueObject = lChildren3;
            this.mWordArray.Add(lMergeStruct);

            lMergeStruct = new mergeStruct();
            lMergeStruct.nameString = "GroupChildren"; //the group number of children
            // Adds the three child categories, which are group-wide sums when a group list exists.
            lMergeStruct.valueObject = lChildren1 + lChildren2 + lChildren3;
            this.mWordArray.Add(lMergeStruct);

            lMergeStruct = new mergeStruct();
            lMergeStruct.nameString = "GroupPax"; //the group number of pax
            // Adults plus all children: 5 adults and 1 child in the group give a GroupPax of 6.
            lMergeStruct.valueObject = lPax + lChildren1 + lChildren2 + lChildren3;
            this.mWordArray.Add(lMergeStruct);

            lMergeStruct = new mergeStruct();
            lMergeStruct.nameString = "ReservationAdults"; //the reservation number of adults
            lMergeStruct.valueObject = this.mRes.Adults;
            this.mWordArray.Add(lMergeStruct);

            lMergeStruct = new mergeStruct();
            lMergeStruct.nameString = "ReservationChildren"; //the reservation number of children
            // ReservationChildren and TotalChildren both hold this reservation's own child total,
            // never the group's.
            lMergeStruct.valueObject = this.mRes.Child1 + this.mRes.Child2 + this.mRes.Child3;
            this.mWordArray.Add(lMergeStruct);

            lMergeStruct = new mergeStruct();
            lMergeStruct.nameString = "TotalChildren"; //the reservation number of children
            lMergeStruct.valueObject = this.mRes.Child1 + this.mRes.Child2 + this.mRes.Child3;
            this.mWordArray.Add(lMergeStruct);

            lMergeStruct = new mergeStruct();
            lMergeStruct.nameString = "ReservationPax"; //the reservation number of pax
            // This reservation's adults plus its three child categories.
            lMergeStruct.valueObject = this.mRes.Adults + this.mRes.Child1 + this.mRes.Child2 + this.mRes.Child3;
            this.mWordArray.Add(lMergeStruct);

            lMergeStruct = new mergeStruct();
            lMergeStruct.nameString = "CurrentDateLong"; //system date
            // The current date in both formats reflects the moment of the merge, not any
            // reservation date.
            lMergeStruct.valueObject = System.DateTime.Now.ToString("dddd dd MMMM yyyy");
            this.mWordArray.Add(lMergeStruct);


            lMergeStruct = new mergeStruct();
            lMergeStruct.nameString = "CurrentDateShort"; //system date
            lMergeStruct.valueObject = System.DateTime.Now.ToString("dd/MM/yyyy");
            this.mWordArray.Add(lMergeStruct);

        }

        /// <summary>
        /// Adds one placeholder per contact field, each named pContactType followed by the field
        /// name. Null strings for card holder, card number, CVV and email become empty text and a
        /// null nationality becomes "Unspecified"; other fields pass through as they are.
        /// </summary>
        private void addContactDetails(SdlContact pContact, string pContactType)
        {
            mergeStruct lMergeStruct;

            lMergeStruct = new mergeStruct();
            lMergeStruct.nameString = pContactType + "CreditCardHolder";
            lMergeStruct.valueObject = pContact.CCardHolderName == null ? "" : pContact.CCardHolderName;
            this.mWordArray.Add(lMergeStruct);


            lMergeStruct = new mergeStruct();
            lMergeStruct.nameString = pContactType + "CreditCardNumber";
            // Numbers longer than six characters keep their start and end with five asterisks
            // between them. For 16 digits: 16 - 5 = 11, the first 5 and last 6 characters stay,
            // giving 5 + 5 + 6 = 16 characters. Six characters or fewer are merged unchanged.
            if (pContact.CCardNumber == null) lMergeStruct.valueObject = "";
            else if (pContact.CCardNumber.Length > 6)
            {
                int lPartlength = pContact.CCardNumber.Length - 5;
                int lFirstpart = lPartlength / 2;
                int lLastpart = lPartlength - lFirstpart;
                string lNewCcNumber = pContact.CCardNumber.Substring(0, lFirstpart) + "*****" + pContact.CCardNumber.Substring(pContact.CCardNumber.Length -
                    lLastpart, lLastpart);
                lMergeStruct.valueObject = lNewCcNumber;
            }
            else lMergeStruct.valueObject = pContact.CCardNumber;
            this.mWordArray.Add(lMergeStruct);


            lMergeStruct = new mergeStruct();
            lMergeStruct.nameString = pContactType + "CreditCardDate";
            // For the one template named here, an expiry of month 1 and year 2004 merges as empty
            // text; any other expiry is written as month, slash, year without zero padding.
            if (pContact.CCardExpMonth == 1 && pContact.CCardExpYear == 2004 && this.mDocName == "General_Registration form.doc") lMergeStruct.valueObject = "";
            else lMergeStruct.valueObject = pContact.CCardExpMonth + "/" + pContact.CCardExpYear;
            this.mWordArray.Add(lMergeStruct);


            lMergeStruct = new mergeStruct();
            lMergeStruct.nameString = pContactType + "CreditCardCVV";
            lMergeStruct.valueObject = pContact.CCardCVVCode == null ? "" : pContact.CCardCVVCode;
            this.mWordArray.Add(lMergeStruct);


            lMergeStruct = new mergeStruct();
            lMergeStruct.nameString = pContactType + "AddressCity";
            lMergeStruct.valueObject = pContact.AddressCity;
            this.mWordArray.Add(lMergeStruct);


            lMergeStruct = new mergeStruct();
            lMergeStruct.nameString = pContactType + "AddressCode";
            lMergeStruct.valueObject = pContact.AddressCode;
            this.mWordArray.Add(lMergeStruct);


            lMergeStruct = new mergeStruct();
            lMergeStruct.nameString = pContactType + "AddressProvince";
            lMergeStruct.valueObject = pContact.AddressProvince;
            this.mWordArray.Add(lMergeStruct);


            lMergeStruct = new mergeStruct();
            lMergeStruct.nameString = pContactType + "AddressCountry";
            lMergeStruct.valueObject = pContact.AddressCountry;
            this.mWordArray.Add(lMergeStruct);


            lMergeStruct = new mergeStruct();
            lMergeStruct.nameString = pContactType + "Address";
            lMergeStruct.valueObject = pContact.Address;
            this.mWordArray.Add(lMergeStruct);

            lMergeStruct = new mergeStruct();
            lMergeStruct.nameString = pContactType + "Nationality";
            lMergeStruct.valueObject = pContact.Nationality == null ? "Unspecified" : pContact.Nationality;
            this.mWordArray.Add(lMergeStruct);

            lMergeStruct = new mergeStruct();
            lMergeStruct.nameString = pContactType + "BirthDate";
            DateTime lTemp = pContact.BirthDate;
            // ToLongDateString uses the current culture's long date pattern.
            lMergeStruct.valueObject = pContact.BirthDate.ToLongDateString();
            this.mWordArray.Add(lMergeStruct);

            lMergeStruct = new mergeStruct();
            lMergeStruct.nameString = pContactType + "AnniversaryDate";
            lTemp = pContact.AnniversaryDate;
            lMergeStruct.valueObject = pContact.AnniversaryDate.ToLongDateString();
            this.mWordArray.Add(lMergeStruct);

            lMergeStruct = new mergeStruct();
            lMergeStruct.nameString = pContactType + "Email";
            lMergeStruct.valueObject = pContact.Email == null ? "" : pContact.Email;
            this.mWordArray.Add(lMergeStruct);

            lMergeStruct = new mergeStruct();
            lMergeStruct.nameString = pContactType + "FaxNumber";
            lMergeStruct.valueObject = pContact.FaxHome;
            this.mWordArray.Add(lMergeStruct);

            lMergeStruct = new mergeStruct();
            lMergeStruct.nameString = pContactType + "FirstName";
            lMergeStruct.valueObject = pContact.FirstName;
            this.mWordArray.Add(lMergeStruct);


            lMergeStruct = new mergeStruct();
            lMergeStruct.nameString = pContactType + "LastName";
            lMergeStruct.valueObject = pContact.LastName;
            this.mWordArray.Add(lMergeStruct);


            lMergeStruct = new mergeStruct();
            lMergeStruct.nameString = pContactType + "TelNumber";
            lMergeStruct.valueObject = pContact.TellHome;
            this.mWordArray.Add(lMergeStruct);


            lMergeStruct = new mergeStruct();
            lMergeStruct.nameString = pContactType + "Title";
            lMergeStruct.valueObject = pContact.Title;
            this.mWordArray.Add(lMergeStruct);


            lMergeStruct = new mergeStruct();
            lMergeStruct.nameString = pContactType + "Vehicle";
            lMergeStruct.valueObject = pContact.CarReg;
            this.mWordArray.Add(lMergeStruct);


            lMergeStruct = new mergeStruct();
            lMergeStruct.nameString = pContactType + "CellNumber";
            lMergeStruct.valueObject = pContact.Cell;
            this.mWordArray.Add(lMergeStruct);

            lMergeStruct = new mergeStruct();
            lMergeStruct.nameString = pContactType + "IDNumber";
            lMergeStruct.valueObject = pContact.IdentityNumber;
            this.mWordArray.Add(lMergeStruct);

            lMergeStruct = new mergeStruct();
            lMergeStruct.nameString = pContactType + "WorkTelNumber";
            lMergeStruct.valueObject = pContact.TellWork;
            this.mWordArray.Add(lMergeStruct);

        }

        /// <summary>
        /// Fills document areas marked by bookmarks, matched by name in any case. The TR_ bookmarks
        /// and TRANSACTIONS write transactions into table cells row by row, while GR_HD and GR_LIST
        /// write tab-separated group lines. Afterwards it sums all transactions and appends the
        /// totals to mWordArray, so it has to run after createArray and before FindAndReplace.
        /// </summary>
        private void doBookMarks()
        {
            // MoveRight by one cell with the plain move type steps the selection to the next table
            // cell, wrapping to the next row at the end of a row.
            object lDoOnce = 1;
            object lNumOfRows = 1;
            object lUnit = Microsoft.Office.Interop.Word.WdUnits.wdCell;
            object lMovedParagraphs = Microsoft.Office.Interop.Word.WdMovementType.wdMove;

            decimal lBalance= 0;
            decimal lTax= 0;
            decimal lCharges= 0;
            decimal lPayments= 0;

            bool lInsertRow = false;
            bool lTransRowAdded = false;

            // Bookmarks of the active document, which is the temp copy Open has just made active.
            foreach (Microsoft.Office.Interop.Word.Bookmark lWordBookMark in this.mWordApp.ActiveDocument.Bookmarks)
            {
                // Upper-casing the name makes the bookmark match independent of case, so
                // "Transactions" and "TRANSACTIONS" act the same.
                switch (lWordBookMark.Name.ToUpper())
                {
                    case "TR_GUEST":
                    case "TR_COMP":
                    case "TR_001":
                        lWordBookMark.Select();
                        // A continue inside the switch moves on to the next bookmark of the
                        // enclosing foreach, not the next case.
                        if (this.mTrans == null) continue;
                        foreach (SdlTransaction lTrans in this.mTrans)
                        {
                            // Only transactions belonging to this reservation are written into
                            // these tables.
                            if (this.mRes.Row_ReservationID != lTrans.Row_ReservationID) continue;
                            if (lWordBookMark.Name.ToUpper() == "TR_001")
                            {
                                // TR_001 shows on-account transactions when the account pays and
                                // the others when it does not; TR_COMP always takes on-account
                                // ones and TR_GUEST the rest.
                                if (this.mRes.AccountPays() && !lTrans.OnAccount) continue;
                                if (!this.mRes.AccountPays() && lTrans.OnAccount) continue;
                            }
                            else if ((lWordBookMark.Name.ToUpper() == "TR_COMP" && !lTrans.OnAccount) ||
                                (lWordBookMark.Name.ToUpper() == "TR_GUEST" && lTrans.OnAccount)) continue;

                            // The first written transaction uses the row the bookmark sits in;
                            // each later one adds a row below and steps into its first cell.
                            if (lInsertRow)
                            {
                                this.mWordApp.Selection.InsertRowsBelow(ref lNumOfRows);// for the first iteration we already have insertipon point

                                this.mWordApp.Selection.MoveRight(ref lUnit, ref lDoOnce, ref lMovedParagraphs);
                            }
                            lInsertRow = true;
                            // Four cells per row: date, comments, tax and amount. Payments show
                            // their bank date; other transactions show their effective date.
                            this.mWordApp.Selection.InsertAfter(lTrans.PaymentTypeID > 0 ? lTrans.BankDate.ToString("dd MMMM yyyy") : lTrans.DateEffective.ToString("dd MMMM yyyy"));
                            this.mWordApp.Selection.MoveRight(ref lUnit, ref lDoOnce, ref lMovedParagraphs);
                            this.mWordApp.Selection.InsertAfter(lTrans.Comments);
                            this.mWordApp.Selection.MoveRight(ref lUnit, ref lDoOnce, ref lMovedParagraphs);
                            this.mWordApp.Selection.InsertAfter(lTrans.Tax.ToString("0.00"));
                            this.mWordApp.Selection.MoveRight(ref lUnit, ref lDoOnce, ref lMovedParagraphs);
                            this.mWordApp.Selection.InsertAfter(lTrans.Amount.ToString("0.00"));

                        }
                        break;
                    // Writes a one-line header of four tab-separated column titles at the
                    // bookmark.
                    case "GR_HD":
                        lWordBookMark.Select();
                        this.mWordApp.Selection.InsertAfter("Room");
                        this.mWordApp.Selection.InsertAfter(System.Convert.ToChar(9).ToString());
                        this.mWordApp.Selection.InsertAfter("Guest Name");
                        this.mWordApp.Selection.InsertAfter(System.Convert.ToChar(9).ToString());
                        this.mWordApp.Selection.InsertAfter("Adults");
                        this.mWordApp.Selection.InsertAfter(System.Convert.ToChar(9).ToString());
                        this.mWordApp.Selection.InsertAfter("Children");
                        this.mWordApp.Selection.InsertAfter(System.Convert.ToChar(9).ToString());
                        break;
                    case "GR_LIST":
                        // One line per group reservation: product type, the main contact's title
                        // and names, adults, and the children total. Each line ends with a
                        // paragraph mark.
                        lWordBookMark.Select();
                        if (this.mReses == null) continue;
                        foreach (SdlReservation lReservation in this.mReses)
                        {
                            this.mWordApp.Selection.InsertAfter(lReservation.ProductTypeName);
                            this.mWordApp.Selection.InsertAfter(System.Convert.ToChar(9).ToString());
                            this.mWordApp.Selection.InsertAfter(lReservation.GetMainContact().GetTitleNameSurname());
                            this.mWordApp.Selection.InsertAfter(System.Convert.ToChar(9).ToString());
                            this.mWordApp.Selection.InsertAfter(lReservation.Adults.ToString());
                            this.mWordApp.Selection.InsertAfter(System.Convert.ToChar(9).ToString());
                            // The children column is the sum of the three child categories, so 1,
                            // 2 and 0 give 3.
                            int lChildren = lReservation.Child1 + lReservation.Child2 + lReservation.Child3;
                            this.mWordApp.Selection.InsertAfter(lChildren.ToString());
                            this.mWordApp.Selection.InsertAfter(System.Convert.ToChar(13).ToString());
                        }
                        break;
                    // Writes products first and then payments and expenses into the table at the
                    // bookmark, six cells per row: date, comments, quantity, unit price, tax and
                    // amount. Amounts use thousands separators and two decimals, for example
                    // 1234.5 becomes 1,234.50.
                    case "TRANSACTIONS":
                        lNumOfRows = 1;
                        lTransRowAdded = false;
                        lWordBookMark.Select();
                        if (this.mTrans == null) continue;
                        foreach (SdlTransaction lTrans in this.mTrans)
                        {
                            // Product transactions are written first; each one is followed by a
                            // new row that the selection steps into.
                            if (lTrans.ProductID > 0)
                            { // is product
                                this.mWordApp.Selection.InsertAfter(lTrans.DateEffective.ToString("dd MMMM yyyy"));
                                this.mWordApp.Selection.MoveRight(ref lUnit, ref lDoOnce, ref lMovedParagraphs);
                                this.mWordApp.Selection.InsertAfter(lTrans.Comments);
                                this.mWordApp.Selection.MoveRight(ref lUnit, ref lDoOnce, ref lMovedParagraphs);
                                this.mWordApp.Selection.InsertAfter(lTrans.Quantity.ToString(""));
                                this.mWordApp.Selection.MoveRight(ref lUnit, ref lDoOnce, ref lMovedParagraphs);
                                this.mWordApp.Selection.InsertAfter(lTrans.UnitPrice.ToString("#,##0.00")); ;
                                this.mWordApp.Selection.MoveRight(ref lUnit, ref lDoOnce, ref lMovedParagraphs);
                                this.mWordApp.Selection.InsertAfter(lTrans.Tax.ToString("#,##0.00"));
                                this.mWordApp.Selection.MoveRight(ref lUnit, ref lDoOnce, ref lMovedParagraphs);
                                this.mWordApp.Selection.InsertAfter(lTrans.Amount.ToString("#,##0.00"));

                                this.mWordApp.Selection.InsertRowsBelow(ref lNumOfRows);
                                this.mWordApp.Selection.MoveRight(ref lUnit, ref lDoOnce, ref lMovedParagraphs);
                                lTransRowAdded = true;

                            } // is product
                        }
                        foreach (SdlTransaction lTrans in this.mTrans)
                        {
                            // Payments and expenses follow; once any row has been written, each
                            // one first opens a new row below.
                            if (lTrans.PaymentTypeID > 0 || lTrans.ExpenseTypeID > 0)
                            { // is payment
                                if (lTransRowAdded)
                                {
                                    this.mWordApp.Selection.InsertRowsBelow(ref lNumOfRows);
                                    this.mWordApp.Selection.MoveRight(ref lUnit, ref lDoOnce, ref lMovedParagraphs);
                                }
                                this.mWordApp.Selection.InsertAfter(lTrans.PaymentTypeID > 0 ? lTrans.BankDate.ToString("dd MMMM yyyy") : lTrans.DateEffective.ToString("dd MMMM yyyy"));
                                this.mWordApp.Selection.MoveRight(ref lUnit, ref lDoOnce, ref lMovedParagraphs);

                                this.mWordApp.Selection.InsertAfter(lTrans.Comments);
                                this.mWordApp.Selection.MoveRight(ref lUnit, ref lDoOnce, ref lMovedParagraphs);
                                this.mWordApp.Selection.InsertAfter(lTrans.Quantity.ToString(""));
                                this.mWordApp.Selection.MoveRight(ref lUnit, ref lDoOnce, ref lMovedParagraphs);
                                this.mWordApp.Selection.InsertAfter(lTrans.UnitPrice.ToString("#,##0.00")); ;
                                this.mWordApp.Selection.MoveRight(ref lUnit, ref lDoOnce, ref lMovedParagraphs);
                                this.mWordApp.Selection.InsertAfter(lTrans.Tax.ToString("#,##0.00"));
                                this.mWordApp.Selection.MoveRight(ref lUnit, ref lDoOnce, ref lMovedParagraphs);
                                this.mWordApp.Selection.InsertAfter(lTrans.Amount.ToString("#,##0.00"));
                                lTransRowAdded = true;
                            }
                        }
                        break;
                    // Bookmarks with other names are skipped.
                    default:
                        continue;
                }
            }
            // Balance and tax are summed over every transaction, charges only over products and
            // payments only over payment transactions; expenses count toward the balance and tax
            // but not the payments.
            if (this.mTrans != null)
            foreach (SdlTransaction lTrans in this.mTrans)
            {
                lBalance += lTrans.Amount;
                lTax += lTrans.Tax;
                if (lTrans.ProductID > 0) lCharges += lTrans.Amount;
                if (lTrans.PaymentTypeID > 0) lPayments += lTrans.Amount;

            }

            // Each total is added under two placeholder names, so templates may use either name.
            this.mWordArray.Add(new mergeStruct { nameString = "ReservationBalance", valueObject = lBalance.ToString("0.00") });
            this.mWordArray.Add(new mergeStruct { nameString = "InvoiceTotal", valueObject = lBalance.ToString("0.00") });
            this.mWordArray.Add(new mergeStruct { nameString = "ReservationTaxes", valueObject = lTax.ToString("0.00") });
            this.mWordArray.Add(new mergeStruct { nameString = "InvoiceTaxTotal", valueObject = lTax.ToString("0.00") });
            this.mWordArray.Add(new mergeStruct { nameString = "ReservationPayments", valueObject = lPayments.ToString("0.00") });
            this.mWordArray.Add(new mergeStruct { nameString = "ReservationTotalPayments", valueObject = lPayments.ToString("0.00") });
            this.mWordArray.Add(new mergeStruct { nameString = "ReservationCharges", valueObject = lCharges.ToString("0.00") });
            this.mWordArray.Add(new mergeStruct { nameString = "ReservationTotalCharges", valueObject = lCharges.ToString("0.00") });
            // The deposit is DepositPerc times the charges: a DepositPerc of 0.5 with charges of
            // 1000 gives 500.00.
            this.mWordArray.Add(new mergeStruct { nameString = "OutstandingDeposit", valueObject = (System.Convert.ToDecimal(this.mRes.DepositPerc) * lCharges).ToString("0.00") });
        }

        private void ReportTreeView_DoubleClick(object sender, System.EventArgs e)
        {
            // A double-click runs the selected node exactly as the Execute button does.
            this.ExecuteButton.PerformClick();
        }

        /// <summary>
        /// Downloads the template archive and extracts it into Reports\Custom\Templates. It also
        /// extracts the archive into Reports\Custom and refreshes the tree, but only when that
        /// folder holds no .doc files, so existing templates there are left as they are. The button
        /// stays disabled while this runs.
        /// </summary>
        private void buttonDownload_Click(object sender, EventArgs e)
        {
            this.buttonDownload.Enabled = false;
            Cursor = Cursors.WaitCursor;
            string lPath = AppConfig.LocalFolder + "\\Reports\\Custom\\Templates\\";
            string lZipFile = lPath + "CustomDocs.zip";
            // The Templates folder is deleted and recreated first, so the archive is never found
            // locally and is downloaded each time.
            if (System.IO.Directory.Exists(lPath)) System.IO.Directory.Delete(lPath, true);
            System.IO.Directory.CreateDirectory(AppConfig.LocalFolder + "\\Reports\\Custom\\Templates\\");

            if (!System.IO.File.Exists(lZipFile))
            {
                // wait dialog
                SdlDefault.SulWaitDiag lWait = new SulWaitDiag("Downloading Documents\n\nPlease wait...", "");
                //definatly download it
                WebClient wc = new WebClient();
                // The download blocks until the file is written; the wait dialog is closed only
                // after it returns.
                wc.DownloadFile("https://www.vendor.example/download/deployment/customdocs.zip", lZipFile);
                lWait.kill();
            }
            // unzip it 
            if (System.IO.File.Exists(lZipFile))
            {
                // Extracts a fresh copy of the templates into the Templates folder.
                SdlDefault.AppConfig.unzipFile(lZipFile, lPath);
            }
            DirectoryInfo di = new DirectoryInfo(AppConfig.LocalFolder + "\\Reports\\Custom\\");
            // if no files inside this dir, unzip the downloaded documents into it
            if (di.GetFiles("*.doc").Length == 0)
            {
                // Reloads the tree only when extraction into Reports\Custom reports success.
                if (SdlDefault.AppConfig.unzipFile(lZipFile, di.FullName))
                {
                    this.loadReports();
                }
            }
            Cursor = Cursors.Default;
            this.buttonDownload.Enabled = true;
        }


    }
}
