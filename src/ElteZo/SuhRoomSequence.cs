/*
 * Lets the user reorder the venue's rooms and saves that order. The constructor fills a
 * single-select list from SdlCache.Rooms and tags each row with its room's ProductID. The Up and
 * Down buttons shift the selected row one place through moveRoom. Save sends the IDs in list order
 * and, on success, reloads the room cache and closes with OK.
 */
using System;
using System.Windows.Forms;
using SdlDefault;
using SPMS2CRS;

namespace ElteZo
{
    /// <summary>The order in which the calendar lists the venue's rooms.</summary>
    public class SuhRoomSequence : Form
    {
        private ListView listViewRooms;
        private ColumnHeader columnHeaderRoom;
        private ColumnHeader columnHeaderType;
        private Button buttonUp;
        private Button buttonDown;
        private Button buttonSave;
        private Button buttonCancel;

        public SuhRoomSequence()
        {
            InitializeComponent();

            if (SdlCache.Rooms != null)
                foreach (SdlRoom room in SdlCache.Rooms)
                {
                    ListViewItem item = new ListViewItem(room.ProductName);
                    item.SubItems.Add(SdlCache.GetRoomTypeName(room.ProductTypeID));
                    item.Tag = room.ProductID;
                    this.listViewRooms.Items.Add(item);
                }
        }

        /// <summary>
        /// Moves the selected row by pStep places; nothing happens with no selection or when the
        /// target falls outside the list. For rows A, B, C with B selected and pStep 1, the target
        /// is 2; removing B leaves A, C, and inserting at 2 gives A, C, B.
        /// </summary>
        private void moveRoom(int pStep)
        {
            if (this.listViewRooms.SelectedItems.Count == 0)
                return;

            ListViewItem item = this.listViewRooms.SelectedItems[0];
            int index = item.Index + pStep;
            if (index < 0 || index >= this.listViewRooms.Items.Count)
                return;

            this.listViewRooms.Items.Remove(item);
            this.listViewRooms.Items.Insert(index, item);
            // Selects the moved row again and scrolls to it, so repeated clicks keep moving the
            // same room.
            item.Selected = true;
            item.EnsureVisible();
        }

        private void buttonUp_Click(object sender, EventArgs e)
        {
            moveRoom(-1);
        }

        private void buttonDown_Click(object sender, EventArgs e)
        {
            moveRoom(1);
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            // Position in the list becomes position in the sequence; each tag is the ProductID set
            // in the constructor.
            int[] order = new int[this.listViewRooms.Items.Count];
            for (int i = 0; i < order.Length; i++)
                order[i] = (int)this.listViewRooms.Items[i].Tag;

            if (!AppConfig.LITE2WEB.SaveRoomSequence(AppConfig.ActiveVenueID, DataConverter.Serialize(order)))
            {
                MessageBox.Show(this, "Could not save the display sequence !", "Lordalia", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            SdlCache.ReloadRooms();
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void InitializeComponent()
        {
            this.listViewRooms = new ListView();
            this.columnHeaderRoom = new ColumnHeader();
            this.columnHeaderType = new ColumnHeader();
            this.buttonUp = new Button();
            this.buttonDown = new Button();
            this.buttonSave = new Button();
            this.buttonCancel = new Button();
            this.SuspendLayout();
            //
            // listViewRooms
            //
            this.listViewRooms.Columns.AddRange(new ColumnHeader[] {
                this.columnHeaderRoom,
                this.columnHeaderType});
            this.listViewRooms.FullRowSelect = true;
            this.listViewRooms.GridLines = true;
            this.listViewRooms.HideSelection = false;
            this.listViewRooms.Location = new System.Drawing.Point(12, 12);
            this.listViewRooms.MultiSelect = false;
            this.listViewRooms.Name = "listViewRooms";
            this.listViewRooms.Size = new System.Drawing.Size(260, 300);
            this.listViewRooms.TabIndex = 0;
            this.listViewRooms.UseCompatibleStateImageBehavior = false;
            this.listViewRooms.View = View.Details;
            //
            // columnHeaderRoom
            //
            this.columnHeaderRoom.Text = "Room";
            this.columnHeaderRoom.Width = 110;
            //
            // columnHeaderType
            //
            this.columnHeaderType.Text = "Room Type";
            this.columnHeaderType.Width = 125;
            //
            // buttonUp
            //
            this.buttonUp.Location = new System.Drawing.Point(282, 12);
            this.buttonUp.Name = "buttonUp";
            this.buttonUp.Size = new System.Drawing.Size(80, 25);
            this.buttonUp.TabIndex = 1;
            this.buttonUp.Text = "Move Up";
            this.buttonUp.UseVisualStyleBackColor = true;
            this.buttonUp.Click += new EventHandler(this.buttonUp_Click);
            //
            // buttonDown
            //
            this.buttonDown.Location = new System.Drawing.Point(282, 43);
            this.buttonDown.Name = "buttonDown";
            this.buttonDown.Size = new System.Drawing.Size(80, 25);
            this.buttonDown.TabIndex = 2;
            this.buttonDown.Text = "Move Down";
            this.buttonDown.UseVisualStyleBackColor = true;
            this.buttonDown.Click += new EventHandler(this.buttonDown_Click);
            //
            // buttonSave
            //
            this.buttonSave.Location = new System.Drawing.Point(282, 256);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(80, 25);
            this.buttonSave.TabIndex = 3;
            this.buttonSave.Text = "Save";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new EventHandler(this.buttonSave_Click);
            //
            // buttonCancel
            //
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(282, 287);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(80, 25);
            this.buttonCancel.TabIndex = 4;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            //
            // SuhRoomSequence
            //
            this.CancelButton = this.buttonCancel;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(374, 324);
            this.Controls.Add(this.listViewRooms);
            this.Controls.Add(this.buttonUp);
            this.Controls.Add(this.buttonDown);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SuhRoomSequence";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Room Display Sequence";
            this.ResumeLayout(false);
        }
    }
}
