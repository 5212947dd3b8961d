/*
 * Shows the groups arriving on a chosen date and attaches the reservation passed in to the group
 * the user picks. loadGroups fetches a serialized ArrayList of groupInfo from LITE2WEB for the
 * active venue and date. It stores that list in mGroups and fills the list view with one row per
 * group, each row's Tag holding the group id. Add or a double-click runs addToGroup, which finds
 * the groupInfo whose id matches the selected row's Tag. It copies that group's fields onto mRes,
 * serializes the whole reservation, sends it back and, on success, closes with DialogResult.Yes.
 */
namespace ElteZo
{
    using SdlDefault;
    using SPMS2CRS;
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.IO;
    using System.Runtime.Serialization.Formatters.Binary;
    using System.Windows.Forms;

    public class SulGroupsForm : Form
    {
        private IContainer components;
        private ListView GroupListView;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader4;
        private Button AddButton;
        private Button Close_Button;
        /// <summary>
        /// Holds the groupInfo entries from the last successful load; addToGroup searches this
        /// list, so it must match the rows currently shown.
        /// </summary>
        private ArrayList mGroups = new ArrayList();
        private SdlReservation mRes;
        private DateTimePicker dateTimePickerDateArrive;
        private Label labelArrivalDate;
        private SulWaitDiag splash;

        /// <summary>
        /// The first load uses DateTime.Now, time included, while later loads from the date picker
        /// pass only the date part.
        /// </summary>
        public SulGroupsForm(SdlReservation pRes)
        {
            this.InitializeComponent();
            if (pRes != null)
            {
                this.mRes = pRes;
            }
            else
            {
                base.Close();
            }
            this.loadGroups(DateTime.Now);
        }

        private void AddButton_Click(object sender, EventArgs e)
        {
            this.addToGroup();
        }

        private void addToGroup()
        {
            // Only the first selected row is used.
            if (this.GroupListView.SelectedItems.Count > 0)
            {
                // An invoiced reservation is refused before any field is changed.
                if (!this.mRes.IsInvoiced)
                {
                    foreach (SdlReservation.groupInfo info in this.mGroups)
                    {
                        // Tag was set to the boxed CRS_GroupReservationID in loadGroups, so this
                        // compares ids; if no entry matches, the loop ends without any message.
                        if (info.CRS_GroupReservationID == Convert.ToInt32(this.GroupListView.SelectedItems[0].Tag))
                        {
                            byte[] buffer = null;
                            this.mRes.CRS_GroupID = info.CRS_GroupReservationID;
                            this.mRes.CRS_GlobalGroupID = info.CRS_GlobalGroupID;
                            this.mRes.GroupFolio = info.GroupFolio;
                            this.mRes.GroupName = info.GroupName;
                            this.mRes.InternationalGroundHandler = info.InternationalGroundHandler;
                            this.mRes.ReservationStatusID = info.ReservationStatusID;
                            this.mRes.BookedByName = info.BookedByName;
                            this.mRes.BookedByContactPerson = info.BookedByContactPerson;
                            this.mRes.BookedByTell = info.BookedByTell;
                            this.mRes.PayByName = info.PayByName;
                            this.mRes.WebUpdated = false;
                            MemoryStream serializationStream = new MemoryStream();
                            BinaryFormatter formatter = new BinaryFormatter();
                            // BinaryFormatter writes the whole reservation, so the server receives
                            // the group fields just copied together with every other field.
                            formatter.Serialize(serializationStream, this.mRes);
                            buffer = serializationStream.ToArray();
                            this.Cursor = Cursors.WaitCursor;
                            // The cursor is reset in both branches because the wait cursor was set
                            // just before this call.
                            if (AppConfig.LITE2WEB.AddToGroup(buffer, SdlCache.ActiveUser.Held_UserID))
                            {
                                this.Cursor = Cursors.Default;
                                MessageBox.Show(this, "Reservation was successfully added to group.", "Lordalia", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                base.DialogResult = DialogResult.Yes;
                                base.Close();
                            }
                            else
                            {
                                this.Cursor = Cursors.Default;
                                MessageBox.Show(this, "Could not add reservation to group.", "Lordalia", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            }
                            // Stops after the first matching group, so only one group's fields are
                            // ever applied.
                            break;
                        }
                    }
                }
                else
                {
                    MessageBox.Show(this, "There are transactions from the selected reservation that are on an invoice. Please cancel the invoice before adding the reservation to this group", "Add to Group", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            else
            {
                MessageBox.Show(this, "No group has been selected. Please select a group to add the reservation to.", "Add to Group", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void Close_Button_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void dateTimePickerDateArrive_ValueChanged(object sender, EventArgs e)
        {
            // Passing Value.Date drops the time of day before the venue's groups are requested.
            this.loadGroups(this.dateTimePickerDateArrive.Value.Date);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void GroupListView_DoubleClick(object sender, EventArgs e)
        {
            this.addToGroup();
        }

        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(SulGroupsForm));
            this.GroupListView = new ListView();
            this.columnHeader1 = new ColumnHeader();
            this.columnHeader2 = new ColumnHeader();
            this.columnHeader3 = new ColumnHeader();
            this.columnHeader4 = new ColumnHeader();
            this.AddButton = new Button();
            this.Close_Button = new Button();
            this.labelArrivalDate = new Label();
            this.dateTimePickerDateArrive = new DateTimePicker();
            base.SuspendLayout();
            manager.ApplyResources(this.GroupListView, "GroupListView");
            this.GroupListView.Columns.AddRange(new ColumnHeader[] { this.columnHeader1, this.columnHeader2, this.columnHeader3, this.columnHeader4 });
            this.GroupListView.FullRowSelect = true;
            this.GroupListView.GridLines = true;
            this.GroupListView.Name = "GroupListView";
            this.GroupListView.UseCompatibleStateImageBehavior = false;
            this.GroupListView.View = View.Details;
            this.GroupListView.DoubleClick += new EventHandler(this.GroupListView_DoubleClick);
            manager.ApplyResources(this.columnHeader1, "columnHeader1");
            manager.ApplyResources(this.columnHeader2, "columnHeader2");
            manager.ApplyResources(this.columnHeader3, "columnHeader3");
            manager.ApplyResources(this.columnHeader4, "columnHeader4");
            manager.ApplyResources(this.AddButton, "AddButton");
            this.AddButton.Name = "AddButton";
            this.AddButton.Click += new EventHandler(this.AddButton_Click);
            manager.ApplyResources(this.Close_Button, "Close_Button");
            this.Close_Button.Name = "Close_Button";
            this.Close_Button.Click += new EventHandler(this.Close_Button_Click);
            manager.ApplyResources(this.labelArrivalDate, "labelArrivalDate");
            this.labelArrivalDate.Name = "labelArrivalDate";
            manager.ApplyResources(this.dateTimePickerDateArrive, "dateTimePickerDateArrive");
            this.dateTimePickerDateArrive.Format = DateTimePickerFormat.Short;
            this.dateTimePickerDateArrive.Name = "dateTimePickerDateArrive";
            this.dateTimePickerDateArrive.ValueChanged += new EventHandler(this.dateTimePickerDateArrive_ValueChanged);
            this.AutoScaleMode = AutoScaleMode.Inherit;
            manager.ApplyResources(this, "$this");
            this.ControlBox = false;
            base.Controls.Add(this.labelArrivalDate);
            base.Controls.Add(this.dateTimePickerDateArrive);
            base.Controls.Add(this.AddButton);
            base.Controls.Add(this.Close_Button);
            base.Controls.Add(this.GroupListView);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.Name = "SulGroupsForm";
            base.ShowInTaskbar = false;
            base.SizeGripStyle = SizeGripStyle.Hide;
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Replaces mGroups and the list rows with the groups for pDateArrive, showing a wait
        /// dialog during the call.
        /// </summary>
        private void loadGroups(DateTime pDateArrive)
        {
            this.splash = new SulWaitDiag("Loading Groups", "Loading");
            this.Cursor = Cursors.WaitCursor;
            // When the load fails, mGroups and the list keep their previous contents.
            if (AppConfig.LITE2WEB.LoadGroups(AppConfig.ActiveVenueID, pDateArrive, out byte[] buffer))
            {
                MemoryStream serializationStream = new MemoryStream(buffer);
                // ResponseDataBinder resolves the types during deserialization, and the cast
                // throws if the payload is not an ArrayList.
                this.mGroups = (ArrayList) new BinaryFormatter { Binder = new ResponseDataBinder() }.Deserialize(serializationStream);
                serializationStream.Close();
                // BeginUpdate holds back repainting until EndUpdate while every row is replaced.
                this.GroupListView.BeginUpdate();
                this.GroupListView.Items.Clear();
                // A null or empty result leaves the list cleared.
                if ((this.mGroups != null) && (this.mGroups.Count > 0))
                {
                    foreach (SdlReservation.groupInfo info in this.mGroups)
                    {
                        ListViewItem item = new ListViewItem(info.CRS_GroupReservationID.ToString());
                        item.SubItems.Add(info.GroupName);
                        // The pattern gives a two-digit day, the full month name and a four-digit
                        // year.
                        item.SubItems.Add(info.ArrivalDate.ToString("dd MMMM yyyy"));
                        item.SubItems.Add(info.DepartureDate.ToString("dd MMMM yyyy"));
                        // addToGroup reads this Tag back to find the matching groupInfo in
                        // mGroups.
                        item.Tag = info.CRS_GroupReservationID;
                        this.GroupListView.Items.Add(item);
                    }
                }
                this.GroupListView.EndUpdate();
            }
            this.Cursor = Cursors.Default;
            // The wait dialog is created and dismissed once per load.
            this.splash.kill();
        }
    }
}
