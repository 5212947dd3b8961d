/*
 * Shows every cached room with its description and current room type. The user can move selected
 * rooms to the room type given to the constructor, or add new rooms of that type. Each change is
 * saved room by room through saveRoom, then reload refreshes the room and room type caches and
 * rebuilds the list from them.
 */
using System;
using System.Windows.Forms;
using SdlDefault;
using SPMS2CRS;

namespace ElteZo
{
    /// <summary>Allocates the venue's rooms to a room type, and adds new rooms to it.</summary>
    public class SulAllocateRoomsForm : Form
    {
        /// <summary>
        /// Room type that Allocate assigns and that new rooms receive; it stays the same for the
        /// life of the form.
        /// </summary>
        private int mRoomTypeID;
        private ListView listViewRooms;
        private ColumnHeader columnHeaderRoom;
        private ColumnHeader columnHeaderDescription;
        private ColumnHeader columnHeaderType;
        private Button buttonAllocate;
        private GroupBox groupBoxNewRoom;
        private Label labelName;
        private Label labelDescription;
        private TextBox textBoxName;
        private TextBox textBoxDescription;
        private Button buttonAddRoom;
        private Button buttonClose;

        public SulAllocateRoomsForm(int pRoomTypeID)
        {
            InitializeComponent();

            mRoomTypeID = pRoomTypeID;
            this.Text = "Allocate Rooms to " + SdlCache.GetRoomTypeName(pRoomTypeID);
            loadRooms();
        }

        private void loadRooms()
        {
            this.listViewRooms.BeginUpdate();
            this.listViewRooms.Items.Clear();

            if (SdlCache.Rooms != null)
                foreach (SdlRoom room in SdlCache.Rooms)
                {
                    ListViewItem item = new ListViewItem(room.ProductName);
                    item.SubItems.Add(room.Description);
                    item.SubItems.Add(SdlCache.GetRoomTypeName(room.ProductTypeID));
                    // The row keeps the room object, which Allocate changes and sends.
                    item.Tag = room;
                    this.listViewRooms.Items.Add(item);
                }

            this.listViewRooms.EndUpdate();
        }

        /// <summary>
        /// A failed save only shows a message; callers go on and reload either way.
        /// </summary>
        private void saveRoom(SdlRoom pRoom)
        {
            if (!AppConfig.LITE2WEB.SaveRoom(DataConverter.Serialize(pRoom)))
                MessageBox.Show(this, "Could not save room " + pRoom.ProductName + " !", "Lordalia", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }

        private void reload()
        {
            SdlCache.ReloadRooms();
            SdlCache.ReloadRoomTypes();
            loadRooms();
        }

        private void buttonAllocate_Click(object sender, EventArgs e)
        {
            // Several rows may be selected, since the list allows multiple selection. Each room is
            // saved on its own, so one failure does not stop the rest.
            foreach (ListViewItem item in this.listViewRooms.SelectedItems)
            {
                SdlRoom room = (SdlRoom)item.Tag;
                room.ProductTypeID = mRoomTypeID;
                saveRoom(room);
            }
            reload();
        }

        private void buttonAddRoom_Click(object sender, EventArgs e)
        {
            string name = this.textBoxName.Text.Trim();
            // The trimmed name must be non-empty and must not already give a positive product ID;
            // for example, "  Suite 3 " is checked as "Suite 3".
            if (name.Length == 0 || SdlCache.GetProductID(name) > 0)
            {
                MessageBox.Show(this, "Please enter a room name that the venue does not have yet !", "Lordalia", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            SdlRoom room = new SdlRoom();
            room.ProductName = name;
            room.Description = this.textBoxDescription.Text.Trim();
            room.ProductTypeID = mRoomTypeID;
            room.VenueID = AppConfig.ActiveVenueID;
            saveRoom(room);

            // The inputs are cleared after the save call, whatever it returned.
            this.textBoxName.Text = this.textBoxDescription.Text = "";
            reload();
        }

        private void InitializeComponent()
        {
            this.listViewRooms = new ListView();
            this.columnHeaderRoom = new ColumnHeader();
            this.columnHeaderDescription = new ColumnHeader();
            this.columnHeaderType = new ColumnHeader();
            this.buttonAllocate = new Button();
            this.groupBoxNewRoom = new GroupBox();
            this.labelName = new Label();
            this.labelDescription = new Label();
            this.textBoxName = new TextBox();
            this.textBoxDescription = new TextBox();
            this.buttonAddRoom = new Button();
            this.buttonClose = new Button();
            this.groupBoxNewRoom.SuspendLayout();
            this.SuspendLayout();
            //
            // listViewRooms
            //
            this.listViewRooms.Columns.AddRange(new ColumnHeader[] {
                this.columnHeaderRoom,
                this.columnHeaderDescription,
                this.columnHeaderType});
            this.listViewRooms.FullRowSelect = true;
            this.listViewRooms.GridLines = true;
            this.listViewRooms.HideSelection = false;
            this.listViewRooms.Location = new System.Drawing.Point(12, 12);
            this.listViewRooms.Name = "listViewRooms";
            this.listViewRooms.Size = new System.Drawing.Size(456, 220);
            this.listViewRooms.TabIndex = 0;
            this.listViewRooms.UseCompatibleStateImageBehavior = false;
            this.listViewRooms.View = View.Details;
            //
            // columnHeaderRoom
            //
            this.columnHeaderRoom.Text = "Room";
            this.columnHeaderRoom.Width = 100;
            //
            // columnHeaderDescription
            //
            this.columnHeaderDescription.Text = "Description";
            this.columnHeaderDescription.Width = 200;
            //
            // columnHeaderType
            //
            this.columnHeaderType.Text = "Room Type";
            this.columnHeaderType.Width = 130;
            //
            // buttonAllocate
            //
            this.buttonAllocate.Location = new System.Drawing.Point(12, 238);
            this.buttonAllocate.Name = "buttonAllocate";
            this.buttonAllocate.Size = new System.Drawing.Size(170, 25);
            this.buttonAllocate.TabIndex = 1;
            this.buttonAllocate.Text = "Allocate Selected Rooms";
            this.buttonAllocate.UseVisualStyleBackColor = true;
            this.buttonAllocate.Click += new EventHandler(this.buttonAllocate_Click);
            //
            // groupBoxNewRoom
            //
            this.groupBoxNewRoom.Controls.Add(this.labelName);
            this.groupBoxNewRoom.Controls.Add(this.labelDescription);
            this.groupBoxNewRoom.Controls.Add(this.textBoxName);
            this.groupBoxNewRoom.Controls.Add(this.textBoxDescription);
            this.groupBoxNewRoom.Controls.Add(this.buttonAddRoom);
            this.groupBoxNewRoom.Location = new System.Drawing.Point(12, 272);
            this.groupBoxNewRoom.Name = "groupBoxNewRoom";
            this.groupBoxNewRoom.Size = new System.Drawing.Size(456, 80);
            this.groupBoxNewRoom.TabIndex = 2;
            this.groupBoxNewRoom.TabStop = false;
            this.groupBoxNewRoom.Text = "New Room of this Type";
            //
            // labelName
            //
            this.labelName.AutoSize = true;
            this.labelName.Location = new System.Drawing.Point(10, 24);
            this.labelName.Name = "labelName";
            this.labelName.Text = "Name";
            //
            // labelDescription
            //
            this.labelDescription.AutoSize = true;
            this.labelDescription.Location = new System.Drawing.Point(10, 50);
            this.labelDescription.Name = "labelDescription";
            this.labelDescription.Text = "Description";
            //
            // textBoxName
            //
            this.textBoxName.Location = new System.Drawing.Point(85, 21);
            this.textBoxName.MaxLength = 20;
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.Size = new System.Drawing.Size(120, 20);
            this.textBoxName.TabIndex = 0;
            //
            // textBoxDescription
            //
            this.textBoxDescription.Location = new System.Drawing.Point(85, 47);
            this.textBoxDescription.MaxLength = 100;
            this.textBoxDescription.Name = "textBoxDescription";
            this.textBoxDescription.Size = new System.Drawing.Size(260, 20);
            this.textBoxDescription.TabIndex = 1;
            //
            // buttonAddRoom
            //
            this.buttonAddRoom.Location = new System.Drawing.Point(356, 45);
            this.buttonAddRoom.Name = "buttonAddRoom";
            this.buttonAddRoom.Size = new System.Drawing.Size(90, 25);
            this.buttonAddRoom.TabIndex = 2;
            this.buttonAddRoom.Text = "Add Room";
            this.buttonAddRoom.UseVisualStyleBackColor = true;
            this.buttonAddRoom.Click += new EventHandler(this.buttonAddRoom_Click);
            //
            // buttonClose
            //
            this.buttonClose.DialogResult = DialogResult.OK;
            this.buttonClose.Location = new System.Drawing.Point(388, 362);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(80, 25);
            this.buttonClose.TabIndex = 3;
            this.buttonClose.Text = "Close";
            this.buttonClose.UseVisualStyleBackColor = true;
            //
            // SulAllocateRoomsForm
            //
            this.CancelButton = this.buttonClose;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(480, 399);
            this.Controls.Add(this.listViewRooms);
            this.Controls.Add(this.buttonAllocate);
            this.Controls.Add(this.groupBoxNewRoom);
            this.Controls.Add(this.buttonClose);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SulAllocateRoomsForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.groupBoxNewRoom.ResumeLayout(false);
            this.groupBoxNewRoom.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
