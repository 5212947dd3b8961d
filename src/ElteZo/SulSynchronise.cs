/*
 * Shows two reservation lists from LITE2WEB and lets the user release held reservations or open
 * either kind. refreshLists is the one place that rebuilds both lists: sync reservations come from
 * LoadSyncReservations, and held reservations come from LoadHeldReservations for the active user,
 * or for all users when the admin-only checkbox is ticked. Release calls UnHoldReservation for
 * each selected held item, and a double click raises the static callerOpenResFunc with the item's
 * folio; both then refresh. Each item's Tag holds its folio number.
 */
namespace ElteZo
{
    using SdlDefault;
    using SPMS2CRS;
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Runtime.Serialization;
    using System.Runtime.Serialization.Formatters.Binary;
    using System.Windows.Forms;

    public class SulSynchronise : Form
    {
        private Button buttonRefresh;
        private Button buttonRelease;
        private Button Closebutton;
        private CheckBox checkBoxAllUsers;
        private IContainer components;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader10;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader4;
        private ColumnHeader columnHeader5;
        private ColumnHeader columnHeader6;
        private ColumnHeader columnHeader7;
        private ColumnHeader columnHeader8;
        private ColumnHeader columnHeader9;
        private ColumnHeader DateArrColumnHeader;
        private ColumnHeader DateDepColumnHeader;
        private ColumnHeader FolioColumnHeader;
        private ColumnHeader GuestNameColumnHeader;
        private Label label1;
        private Label label2;
        private ListView listViewHeld;
        private ListView listViewTransmitted;
        private ColumnHeader ProductNameColumnHeader;
        private ColumnHeader VenueColumnHeader;
        /// <summary>
        /// Static, so one handler list is shared by every instance of the form; openRes invokes it
        /// directly.
        /// </summary>
        public static event OpenResFunc callerOpenResFunc;

        public SulSynchronise()
        {
            this.InitializeComponent();
            // Non-admins can never tick the box, so they only see their own held reservations.
            this.checkBoxAllUsers.Enabled = SdlCache.ActiveUser.HasAdminRights;
            this.refreshLists();
        }

        private void buttonRefresh_Click(object sender, EventArgs e)
        {
            this.refreshLists();
        }

        private void buttonRelease_Click(object sender, EventArgs e)
        {
            if (this.listViewHeld.SelectedItems.Count > 0)
            {
                // Every selected item is processed in turn, and answering No to the prompt skips
                // only that item.
                foreach (ListViewItem item in this.listViewHeld.SelectedItems)
                {
                    int num;
                    if (item.Tag != null)
                    {
                        num = (int) item.Tag;
                        // Null tags and folios of zero or less are skipped without a message.
                        if (num > 0)
                        {
                            // A positive group folio makes the user confirm that the whole group
                            // will be released before UnHoldReservation is called; other
                            // reservations are released with no prompt.
                            if (AppConfig.LITE2WEB.GetGroupFolio(num) > 0)
                            {
                                if (MessageBox.Show(this, "It is not permitted to release a singe group booking, all will be released.\n\nContinue ?", "Lordalia", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) != DialogResult.Yes)
                                {
                                    continue;
                                }
                                AppConfig.LITE2WEB.UnHoldReservation(num);
                            }
                            else
                            {
                                AppConfig.LITE2WEB.UnHoldReservation(num);
                            }
                        }
                    }
                }
                // One refresh after the loop shows all releases together; with nothing selected,
                // nothing is called.
                this.refreshLists();
            }
        }

        private void checkBoxAllUsers_CheckedChanged(object sender, EventArgs e)
        {
            this.refreshLists();
        }

        private void Closebutton_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(SulSynchronise));
            this.listViewTransmitted = new ListView();
            this.FolioColumnHeader = new ColumnHeader();
            this.VenueColumnHeader = new ColumnHeader();
            this.GuestNameColumnHeader = new ColumnHeader();
            this.ProductNameColumnHeader = new ColumnHeader();
            this.columnHeader10 = new ColumnHeader();
            this.DateArrColumnHeader = new ColumnHeader();
            this.DateDepColumnHeader = new ColumnHeader();
            this.Closebutton = new Button();
            this.listViewHeld = new ListView();
            this.columnHeader1 = new ColumnHeader();
            this.columnHeader2 = new ColumnHeader();
            this.columnHeader7 = new ColumnHeader();
            this.columnHeader8 = new ColumnHeader();
            this.columnHeader9 = new ColumnHeader();
            this.columnHeader5 = new ColumnHeader();
            this.columnHeader6 = new ColumnHeader();
            this.columnHeader3 = new ColumnHeader();
            this.columnHeader4 = new ColumnHeader();
            this.label1 = new Label();
            this.label2 = new Label();
            this.buttonRefresh = new Button();
            this.buttonRelease = new Button();
            this.checkBoxAllUsers = new CheckBox();
            base.SuspendLayout();
            this.listViewTransmitted.AllowColumnReorder = true;
            manager.ApplyResources(this.listViewTransmitted, "listViewTransmitted");
            this.listViewTransmitted.Columns.AddRange(new ColumnHeader[] { this.FolioColumnHeader, this.VenueColumnHeader, this.GuestNameColumnHeader, this.ProductNameColumnHeader, this.columnHeader10, this.DateArrColumnHeader, this.DateDepColumnHeader });
            this.listViewTransmitted.FullRowSelect = true;
            this.listViewTransmitted.GridLines = true;
            this.listViewTransmitted.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            this.listViewTransmitted.MultiSelect = false;
            this.listViewTransmitted.Name = "listViewTransmitted";
            this.listViewTransmitted.UseCompatibleStateImageBehavior = false;
            this.listViewTransmitted.View = View.Details;
            this.listViewTransmitted.DoubleClick += new EventHandler(this.listViewTransmitted_DoubleClick);
            manager.ApplyResources(this.FolioColumnHeader, "FolioColumnHeader");
            manager.ApplyResources(this.VenueColumnHeader, "VenueColumnHeader");
            manager.ApplyResources(this.GuestNameColumnHeader, "GuestNameColumnHeader");
            manager.ApplyResources(this.ProductNameColumnHeader, "ProductNameColumnHeader");
            manager.ApplyResources(this.columnHeader10, "columnHeader10");
            manager.ApplyResources(this.DateArrColumnHeader, "DateArrColumnHeader");
            manager.ApplyResources(this.DateDepColumnHeader, "DateDepColumnHeader");
            manager.ApplyResources(this.Closebutton, "Closebutton");
            this.Closebutton.Name = "Closebutton";
            this.Closebutton.Click += new EventHandler(this.Closebutton_Click);
            this.listViewHeld.AllowColumnReorder = true;
            manager.ApplyResources(this.listViewHeld, "listViewHeld");
            this.listViewHeld.Columns.AddRange(new ColumnHeader[] { this.columnHeader1, this.columnHeader2, this.columnHeader7, this.columnHeader8, this.columnHeader9, this.columnHeader5, this.columnHeader6, this.columnHeader3, this.columnHeader4 });
            this.listViewHeld.FullRowSelect = true;
            this.listViewHeld.GridLines = true;
            this.listViewHeld.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            this.listViewHeld.Name = "listViewHeld";
            this.listViewHeld.UseCompatibleStateImageBehavior = false;
            this.listViewHeld.View = View.Details;
            this.listViewHeld.SelectedIndexChanged += new EventHandler(this.listViewHeld_SelectedIndexChanged);
            this.listViewHeld.DoubleClick += new EventHandler(this.listViewHeld_DoubleClick);
            manager.ApplyResources(this.columnHeader1, "columnHeader1");
            manager.ApplyResources(this.columnHeader2, "columnHeader2");
            manager.ApplyResources(this.columnHeader7, "columnHeader7");
            manager.ApplyResources(this.columnHeader8, "columnHeader8");
            manager.ApplyResources(this.columnHeader9, "columnHeader9");
            manager.ApplyResources(this.columnHeader5, "columnHeader5");
            manager.ApplyResources(this.columnHeader6, "columnHeader6");
            manager.ApplyResources(this.columnHeader3, "columnHeader3");
            manager.ApplyResources(this.columnHeader4, "columnHeader4");
            manager.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            manager.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            manager.ApplyResources(this.buttonRefresh, "buttonRefresh");
            this.buttonRefresh.Name = "buttonRefresh";
            this.buttonRefresh.Click += new EventHandler(this.buttonRefresh_Click);
            manager.ApplyResources(this.buttonRelease, "buttonRelease");
            this.buttonRelease.Name = "buttonRelease";
            this.buttonRelease.Click += new EventHandler(this.buttonRelease_Click);
            manager.ApplyResources(this.checkBoxAllUsers, "checkBoxAllUsers");
            this.checkBoxAllUsers.Name = "checkBoxAllUsers";
            this.checkBoxAllUsers.UseVisualStyleBackColor = true;
            this.checkBoxAllUsers.CheckedChanged += new EventHandler(this.checkBoxAllUsers_CheckedChanged);
            manager.ApplyResources(this, "$this");
            base.Controls.Add(this.checkBoxAllUsers);
            base.Controls.Add(this.buttonRelease);
            base.Controls.Add(this.buttonRefresh);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.listViewHeld);
            base.Controls.Add(this.Closebutton);
            base.Controls.Add(this.listViewTransmitted);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "SulSynchronise";
            base.ShowInTaskbar = false;
            base.SizeGripStyle = SizeGripStyle.Hide;
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        private void listViewHeld_DoubleClick(object sender, EventArgs e)
        {
            this.openRes(this.listViewHeld);
        }

        private void listViewHeld_SelectedIndexChanged(object sender, EventArgs e)
        {
            // refreshLists also recomputes this after rebuilding, since clearing the items drops
            // the selection.
            this.buttonRelease.Enabled = this.listViewHeld.SelectedItems.Count > 0;
        }

        private void listViewTransmitted_DoubleClick(object sender, EventArgs e)
        {
            this.openRes(this.listViewTransmitted);
        }

        private void openRes(ListView pSender)
        {
            if (pSender.SelectedItems.Count > 0)
            {
                // The folio is read from FocusedItem, which can differ from the selected items
                // when several are selected.
                if (pSender.FocusedItem.Tag != null)
                {
                    int num = (int) pSender.FocusedItem.Tag;
                    if (num > 0)
                    {
                        // Always passes false as the second argument; both lists are reloaded
                        // after the handler returns.
                        callerOpenResFunc.Invoke(num, false);
                        this.refreshLists();
                    }
                }
            }
        }

        private void refreshLists()
        {
            ArrayList list;
            SulWaitDiag diag = new SulWaitDiag("Refreshing Lists", "Refreshing");
            this.Cursor = Cursors.WaitCursor;
            // If this call fails, the transmitted list is still cleared and shown empty.
            if (AppConfig.LITE2WEB.LoadSyncReservations(AppConfig.ChannelID, out byte[] buffer))
            {
                MemoryStream serializationStream = new MemoryStream(buffer);
                list = (ArrayList) new BinaryFormatter { Binder = new HeldResBinder() }.Deserialize(serializationStream);
            }
            else
            {
                list = new ArrayList();
            }
            this.listViewTransmitted.BeginUpdate();
            this.listViewTransmitted.Items.Clear();
            if ((list != null) && (list.Count > 0))
            {
                foreach (SdlReservation.HeldRes res in list)
                {
                    ListViewItem item = new ListViewItem(res.Folio.ToString());
                    item.SubItems.Add(res.Venue);
                    item.SubItems.Add(res.Guest);
                    item.SubItems.Add(res.Product);
                    item.SubItems.Add(res.Group);
                    item.SubItems.Add(res.Arrival.ToString("dd/MM/yyyy"));
                    item.SubItems.Add(res.Departure.ToString("dd/MM/yyyy"));
                    item.Tag = res.Folio;
                    this.listViewTransmitted.Items.Add(item);
                }
            }
            this.listViewTransmitted.EndUpdate();
            // Reset so that a failed held load shows an empty list instead of the sync results.
            list = new ArrayList();
            int pUserID = SdlCache.ActiveUser.UserID;
            if (this.checkBoxAllUsers.Checked)
            {
                // -1 replaces the active user's id when all users are requested.
                pUserID = -1;
            }
            // The buffer filled by the first call is passed by ref into the second load.
            if (AppConfig.LITE2WEB.LoadHeldReservations(AppConfig.ChannelID, pUserID, ref buffer))
            {
                MemoryStream stream2 = new MemoryStream(buffer);
                list = (ArrayList) new BinaryFormatter { Binder = new HeldResBinder() }.Deserialize(stream2);
            }
            this.listViewHeld.BeginUpdate();
            this.listViewHeld.Items.Clear();
            if ((list != null) && (list.Count > 0))
            {
                foreach (SdlReservation.HeldRes res2 in list)
                {
                    ListViewItem item2 = new ListViewItem(res2.Folio.ToString());
                    item2.SubItems.Add(res2.Venue);
                    item2.SubItems.Add(res2.Guest);
                    item2.SubItems.Add(res2.Product);
                    item2.SubItems.Add(res2.Group);
                    item2.SubItems.Add(res2.Arrival.ToString("dd/MM/yyyy"));
                    item2.SubItems.Add(res2.Departure.ToString("dd/MM/yyyy"));
                    item2.SubItems.Add(res2.HeldBy);
                    // HeldFrom uses the default DateTime format of the current culture, unlike the
                    // dd/MM/yyyy arrival and departure columns.
                    item2.SubItems.Add(res2.HeldFrom.ToString());
                    item2.Tag = res2.Folio;
                    // Holds older than 30 minutes are shown in red: at 10:00 a hold from 09:20
                    // turns red, while one from 09:45 does not.
                    if (res2.HeldFrom < DateTime.Now.AddMinutes(-30.0))
                    {
                        item2.ForeColor = Color.Red;
                    }
                    this.listViewHeld.Items.Add(item2);
                }
            }
            this.listViewHeld.EndUpdate();
            // Items.Clear removed any selection and new items are added unselected, so this leaves
            // the release button disabled.
            this.buttonRelease.Enabled = this.listViewHeld.SelectedItems.Count > 0;
            this.Cursor = Cursors.Default;
            diag.kill();
        }

        /// <summary>
        /// openRes passes the folio taken from the item Tag as reservationID.
        /// </summary>
        public delegate void OpenResFunc(int reservationID, bool pReserExist);

        /// <summary>
        /// Accepts only ArrayList and HeldRes, matched on the full type name alone with the
        /// assembly name ignored; any other type throws SerializationException out of refreshLists.
        /// </summary>
        private sealed class HeldResBinder : SerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                if (typeName == typeof(ArrayList).FullName)
                {
                    return typeof(ArrayList);
                }
                if (typeName == typeof(SdlReservation.HeldRes).FullName)
                {
                    return typeof(SdlReservation.HeldRes);
                }
                throw new SerializationException("Unexpected type in reservation list: " + typeName);
            }
        }
    }
}
