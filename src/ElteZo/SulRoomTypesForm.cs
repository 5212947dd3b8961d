/*
 * Shows the cached room types in a single-select list and lets the user add, change, remove or
 * allocate rooms to one, and also opens the room sequence and room edit dialogs. loadRoomTypes
 * rebuilds the rows from SdlCache.RoomTypes, stores each SdlRoomType in its row's Tag, and runs
 * again after each dialog that can change room types returns. enableButtons ties Remove, Allocate
 * Rooms and Change to having a selection. Removal calls a remote delete, then reloads the cache
 * and rebuilds the list; closing the form also reloads the cache.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SdlDefault;
using SPMS2CRS;

namespace ElteZo
{
    public class SulRoomTypesForm : Form
    {
        // Fields
        private System.ComponentModel.IContainer components;
        private Button buttonClose;
        private Button buttonAllocateRooms;
        private Button buttonAdd;
        private Button buttonRemove;
        private Button buttonRoomSequence;
        private ListView listViewRoomTypes;
        /// <summary>
        /// Width is set to 0 in InitializeComponent, so the ID text is held in each row but not
        /// visible.
        /// </summary>
        private ColumnHeader columnHeaderProductTypeID;
        private ColumnHeader columnHeaderType;
        private ColumnHeader columnHeaderDescription;
        private ColumnHeader columnHeaderMaxPax;
        private ColumnHeader columnHeaderRoomsAllocated;
        private Button buttonChange;
        private Button buttonChangeRooms;

        // Methods

        public SulRoomTypesForm()
        {
            InitializeComponent();

            loadRoomTypes();
        }

        /// <summary>
        /// Clearing the items drops any selection, so enableButtons runs at the end to disable the
        /// selection-dependent buttons.
        /// </summary>
        private void loadRoomTypes()
        {
            base.Cursor = Cursors.WaitCursor;

            this.listViewRoomTypes.BeginUpdate();
            this.listViewRoomTypes.Items.Clear();

            ListViewItem item;
            // Reads the cached list as it stands; only Remove and Close call
            // SdlCache.ReloadRoomTypes, and Remove does so just before rebuilding.
            foreach (SdlRoomType roomType in SdlCache.RoomTypes)
            {
                item = new ListViewItem(roomType.ProductTypeID.ToString());
                item.SubItems.Add(roomType.ProductTypeName);
                item.SubItems.Add(roomType.ProductTypeDescription);
                item.SubItems.Add(roomType.MaxPax.ToString());
                item.SubItems.Add(roomType.RoomCount.ToString());
                // The handlers cast this Tag back to SdlRoomType to get the IDs and RoomCount.
                item.Tag = roomType;
                this.listViewRoomTypes.Items.Add(item);
            }

            this.listViewRoomTypes.EndUpdate();

            enableButtons();

            this.Cursor = Cursors.Default;
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            SdlCache.ReloadRoomTypes();
            this.Close();
        }

        private void buttonAllocateRooms_Click(object sender, EventArgs e)
        {
            if (this.listViewRoomTypes.SelectedItems.Count > 0)
            {
                // MultiSelect is false, so SelectedItems[0] is the one selected row; this form
                // receives RoomTypeID, while Remove sends ProductTypeID.
                SulAllocateRoomsForm form = new SulAllocateRoomsForm(((SdlRoomType)this.listViewRoomTypes.SelectedItems[0].Tag).RoomTypeID);
                form.ShowDialog(this);
                loadRoomTypes();
            }
        }

        private void buttonAdd_Click(object sender, EventArgs e)
        {
            // A null argument opens SulRoomTypeForm for a new type; Change passes the selected
            // SdlRoomType instead.
            SulRoomTypeForm form = new SulRoomTypeForm(null);
            form.ShowDialog(this);
            loadRoomTypes();
        }

        private void buttonRemove_Click(object sender, EventArgs e)
        {
            if (this.listViewRoomTypes.SelectedItems.Count <= 0)
                return;

            SdlRoomType roomType = (SdlRoomType)this.listViewRoomTypes.SelectedItems[0].Tag;
            // A type with any rooms allocated is refused before the confirmation prompt, and only
            // a RoomCount of 0 goes on to confirm.
            if (roomType.RoomCount > 0)
            {
                MessageBox.Show(this, "You may not remove room types with rooms allocated to them !\n\nPlease re-allocate rooms to another room type before removing this room type.", "Lordalia", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                unselectItems();
                return;
            }

            if (MessageBox.Show(this, "Are you sure you want to permanently remove this room type ?", "Lordalia", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != System.Windows.Forms.DialogResult.Yes)
            {
                unselectItems();
                return;
            }

            // The delete is scoped to the active venue's VenueID; on success the cache is reloaded
            // first so the rebuilt list no longer shows the type.
            if (SdlDefault.AppConfig.LITE2WEB.DeleteRoomType(roomType.ProductTypeID, SdlDefault.AppConfig.ActiveVenue.VenueID))
            {
                SdlCache.ReloadRoomTypes();
                loadRoomTypes();
            }
            else
            {
                MessageBox.Show(this, "Could not delete room type !", "Lordalia", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                unselectItems();
            }
        }

        private void buttonRoomSequence_Click(object sender, EventArgs e)
        {
            SuhRoomSequence form = new SuhRoomSequence();
            form.ShowDialog(this);
        }

        private void listViewRoomTypes_SelectedIndexChanged(object sender, EventArgs e)
        {
            enableButtons();
        }

        private void unselectItems()
        {
            foreach (object listItem in this.listViewRoomTypes.SelectedItems)
            {
                ((ListViewItem)listItem).Selected = false;
            }

            enableButtons();
        }

        private void enableButtons()
        {
            // Chained assignment gives all three buttons the same bool; Add New, Display Sequence,
            // Change Room and Close are not touched here.
            this.buttonRemove.Enabled = this.buttonAllocateRooms.Enabled = this.buttonChange.Enabled = this.listViewRoomTypes.SelectedItems.Count > 0;
        }

        private void buttonChange_Click(object sender, EventArgs e)
        {
            if (this.listViewRoomTypes.SelectedItems.Count <= 0)
                return;

            SulRoomTypeForm form = new SulRoomTypeForm((SdlRoomType)this.listViewRoomTypes.SelectedItems[0].Tag);
            form.ShowDialog(this);
            loadRoomTypes();
        }

        private void listViewRoomTypes_DoubleClick(object sender, EventArgs e)
        {
            // Reuses the Change handler, which returns early when nothing is selected.
            this.buttonChange.PerformClick();
        }

        private void buttonChangeRooms_Click(object sender, EventArgs e)
        {
            SulRoomsEdit form = new SulRoomsEdit();
            form.ShowDialog(this);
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
            this.buttonClose = new Button();
            this.buttonAllocateRooms = new Button();
            this.buttonAdd = new Button();
            this.buttonRemove = new Button();
            this.buttonRoomSequence = new Button();
            this.listViewRoomTypes = new ListView();
            this.columnHeaderProductTypeID = new ColumnHeader();
            this.columnHeaderType = new ColumnHeader();
            this.columnHeaderDescription = new ColumnHeader();
            this.columnHeaderMaxPax = new ColumnHeader();
            this.columnHeaderRoomsAllocated = new ColumnHeader();
            this.buttonChange = new Button();
            this.buttonChangeRooms = new Button();
            this.SuspendLayout();
            //
            // buttonClose
            //
            this.buttonClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buttonClose.Location = new System.Drawing.Point(648, 235);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(80, 25);
            this.buttonClose.TabIndex = 5;
            this.buttonClose.Text = "Close";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new EventHandler(this.buttonClose_Click);
            //
            // buttonAllocateRooms
            //
            this.buttonAllocateRooms.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.buttonAllocateRooms.Location = new System.Drawing.Point(270, 235);
            this.buttonAllocateRooms.Name = "buttonAllocateRooms";
            this.buttonAllocateRooms.Size = new System.Drawing.Size(120, 25);
            this.buttonAllocateRooms.TabIndex = 3;
            this.buttonAllocateRooms.Text = "Allocate Rooms";
            this.buttonAllocateRooms.UseVisualStyleBackColor = true;
            this.buttonAllocateRooms.Click += new EventHandler(this.buttonAllocateRooms_Click);
            //
            // buttonAdd
            //
            this.buttonAdd.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.buttonAdd.Location = new System.Drawing.Point(12, 235);
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.Size = new System.Drawing.Size(80, 25);
            this.buttonAdd.TabIndex = 1;
            this.buttonAdd.Text = "Add New";
            this.buttonAdd.UseVisualStyleBackColor = true;
            this.buttonAdd.Click += new EventHandler(this.buttonAdd_Click);
            //
            // buttonRemove
            //
            this.buttonRemove.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.buttonRemove.Location = new System.Drawing.Point(184, 235);
            this.buttonRemove.Name = "buttonRemove";
            this.buttonRemove.Size = new System.Drawing.Size(80, 25);
            this.buttonRemove.TabIndex = 2;
            this.buttonRemove.Text = "Remove";
            this.buttonRemove.UseVisualStyleBackColor = true;
            this.buttonRemove.Click += new EventHandler(this.buttonRemove_Click);
            //
            // buttonRoomSequence
            //
            this.buttonRoomSequence.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.buttonRoomSequence.Location = new System.Drawing.Point(522, 235);
            this.buttonRoomSequence.Name = "buttonRoomSequence";
            this.buttonRoomSequence.Size = new System.Drawing.Size(120, 25);
            this.buttonRoomSequence.TabIndex = 4;
            this.buttonRoomSequence.Text = "Display Sequence";
            this.buttonRoomSequence.UseVisualStyleBackColor = true;
            this.buttonRoomSequence.Click += new EventHandler(this.buttonRoomSequence_Click);
            //
            // listViewRoomTypes
            //
            this.listViewRoomTypes.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.listViewRoomTypes.Columns.AddRange(new ColumnHeader[] {
                this.columnHeaderProductTypeID,
                this.columnHeaderType,
                this.columnHeaderDescription,
                this.columnHeaderMaxPax,
                this.columnHeaderRoomsAllocated});
            this.listViewRoomTypes.FullRowSelect = true;
            this.listViewRoomTypes.GridLines = true;
            this.listViewRoomTypes.Location = new System.Drawing.Point(12, 12);
            this.listViewRoomTypes.MultiSelect = false;
            this.listViewRoomTypes.Name = "listViewRoomTypes";
            this.listViewRoomTypes.Size = new System.Drawing.Size(716, 217);
            this.listViewRoomTypes.TabIndex = 0;
            this.listViewRoomTypes.UseCompatibleStateImageBehavior = false;
            this.listViewRoomTypes.View = View.Details;
            this.listViewRoomTypes.SelectedIndexChanged += new EventHandler(this.listViewRoomTypes_SelectedIndexChanged);
            this.listViewRoomTypes.DoubleClick += new EventHandler(this.listViewRoomTypes_DoubleClick);
            //
            // columnHeaderProductTypeID
            //
            this.columnHeaderProductTypeID.Width = 0;
            //
            // columnHeaderType
            //
            this.columnHeaderType.Text = "Type";
            this.columnHeaderType.Width = 150;
            //
            // columnHeaderDescription
            //
            this.columnHeaderDescription.Text = "Description";
            this.columnHeaderDescription.Width = 345;
            //
            // columnHeaderMaxPax
            //
            this.columnHeaderMaxPax.Text = "Max Pax";
            this.columnHeaderMaxPax.Width = 95;
            //
            // columnHeaderRoomsAllocated
            //
            this.columnHeaderRoomsAllocated.Text = "Rooms Allocated";
            this.columnHeaderRoomsAllocated.Width = 95;
            //
            // buttonChange
            //
            this.buttonChange.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.buttonChange.Location = new System.Drawing.Point(98, 235);
            this.buttonChange.Name = "buttonChange";
            this.buttonChange.Size = new System.Drawing.Size(80, 25);
            this.buttonChange.TabIndex = 6;
            this.buttonChange.Text = "Change";
            this.buttonChange.UseVisualStyleBackColor = true;
            this.buttonChange.Click += new EventHandler(this.buttonChange_Click);
            //
            // buttonChangeRooms
            //
            this.buttonChangeRooms.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.buttonChangeRooms.Location = new System.Drawing.Point(396, 235);
            this.buttonChangeRooms.Name = "buttonChangeRooms";
            this.buttonChangeRooms.Size = new System.Drawing.Size(120, 25);
            this.buttonChangeRooms.TabIndex = 7;
            this.buttonChangeRooms.Text = "Change Room";
            this.buttonChangeRooms.UseVisualStyleBackColor = true;
            this.buttonChangeRooms.Click += new EventHandler(this.buttonChangeRooms_Click);
            //
            // SulRoomTypesForm
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(740, 272);
            this.ControlBox = false;
            this.Controls.Add(this.buttonChangeRooms);
            this.Controls.Add(this.buttonChange);
            this.Controls.Add(this.buttonRoomSequence);
            this.Controls.Add(this.buttonRemove);
            this.Controls.Add(this.buttonAdd);
            this.Controls.Add(this.buttonAllocateRooms);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.listViewRoomTypes);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "SulRoomTypesForm";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Room Types";
            this.ResumeLayout(false);
        }
    }
}
