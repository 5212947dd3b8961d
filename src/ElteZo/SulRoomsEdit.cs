/*
 * Lets the user change the name and description of the rooms held in SdlCache. loadRooms fills the
 * list from SdlCache.Rooms and keeps each SdlRoom in its row's Tag. Selecting a row copies that
 * room's name and description into the text boxes and enables Save. Save checks the trimmed name,
 * sends the serialized room to the service, then reloads both the cache and the list, which drops
 * the selection and disables Save again.
 */
using System;
using System.Windows.Forms;
using SdlDefault;
using SPMS2CRS;

namespace ElteZo
{
    /// <summary>Changes the name and description of the venue's rooms.</summary>
    public class SulRoomsEdit : Form
    {
        private ListView listViewRooms;
        private ColumnHeader columnHeaderRoom;
        private ColumnHeader columnHeaderDescription;
        private ColumnHeader columnHeaderType;
        private Label labelName;
        private Label labelDescription;
        private TextBox textBoxName;
        private TextBox textBoxDescription;
        private Button buttonSave;
        private Button buttonClose;

        public SulRoomsEdit()
        {
            InitializeComponent();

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
                    // The row holds the room object itself, so the selection and save handlers
                    // read it back from Tag without looking it up.
                    item.Tag = room;
                    this.listViewRooms.Items.Add(item);
                }

            this.listViewRooms.EndUpdate();
            // Clearing the items also drops any selection, so Save stays disabled until a row is
            // picked again.
            this.buttonSave.Enabled = false;
        }

        private void listViewRooms_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The event also fires when the selection is lost. The boxes then keep their last
            // text, but Save is disabled.
            this.buttonSave.Enabled = this.listViewRooms.SelectedItems.Count > 0;
            if (this.listViewRooms.SelectedItems.Count == 0)
                return;

            SdlRoom room = (SdlRoom)this.listViewRooms.SelectedItems[0].Tag;
            this.textBoxName.Text = room.ProductName;
            this.textBoxDescription.Text = room.Description;
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            // Save is enabled only while a row is selected, so SelectedItems[0] exists here.
            SdlRoom room = (SdlRoom)this.listViewRooms.SelectedItems[0].Tag;
            string name = this.textBoxName.Text.Trim();
            int sameName = SdlCache.GetProductID(name);
            // The name is refused if it is empty or if GetProductID finds a positive ID that
            // belongs to another room. A match with this room's own ID is allowed, so the user can
            // save a new description without renaming the room.
            if (name.Length == 0 || (sameName > 0 && sameName != room.ProductID))
            {
                MessageBox.Show(this, "Please enter a room name that the venue does not have yet !", "Lordalia", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            // The fields are set on the cached object because that object is what gets serialized
            // and sent.
            room.ProductName = name;
            room.Description = this.textBoxDescription.Text.Trim();
            if (!AppConfig.LITE2WEB.SaveRoom(DataConverter.Serialize(room)))
                MessageBox.Show(this, "Could not save room !", "Lordalia", MessageBoxButtons.OK, MessageBoxIcon.Hand);

            // The cache and the list are reloaded whether or not the save succeeded.
            SdlCache.ReloadRooms();
            loadRooms();
        }

        private void InitializeComponent()
        {
            this.listViewRooms = new ListView();
            this.columnHeaderRoom = new ColumnHeader();
            this.columnHeaderDescription = new ColumnHeader();
            this.columnHeaderType = new ColumnHeader();
            this.labelName = new Label();
            this.labelDescription = new Label();
            this.textBoxName = new TextBox();
            this.textBoxDescription = new TextBox();
            this.buttonSave = new Button();
            this.buttonClose = new Button();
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
            this.listViewRooms.MultiSelect = false;
            this.listViewRooms.Name = "listViewRooms";
            this.listViewRooms.Size = new System.Drawing.Size(456, 220);
            this.listViewRooms.TabIndex = 0;
            this.listViewRooms.UseCompatibleStateImageBehavior = false;
            this.listViewRooms.View = View.Details;
            this.listViewRooms.SelectedIndexChanged += new EventHandler(this.listViewRooms_SelectedIndexChanged);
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
            // labelName
            //
            this.labelName.AutoSize = true;
            this.labelName.Location = new System.Drawing.Point(12, 245);
            this.labelName.Name = "labelName";
            this.labelName.Text = "Name";
            //
            // labelDescription
            //
            this.labelDescription.AutoSize = true;
            this.labelDescription.Location = new System.Drawing.Point(12, 271);
            this.labelDescription.Name = "labelDescription";
            this.labelDescription.Text = "Description";
            //
            // textBoxName
            //
            this.textBoxName.Location = new System.Drawing.Point(87, 242);
            this.textBoxName.MaxLength = 20;
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.Size = new System.Drawing.Size(120, 20);
            this.textBoxName.TabIndex = 1;
            //
            // textBoxDescription
            //
            this.textBoxDescription.Location = new System.Drawing.Point(87, 268);
            this.textBoxDescription.MaxLength = 100;
            this.textBoxDescription.Name = "textBoxDescription";
            this.textBoxDescription.Size = new System.Drawing.Size(290, 20);
            this.textBoxDescription.TabIndex = 2;
            //
            // buttonSave
            //
            this.buttonSave.Location = new System.Drawing.Point(388, 266);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(80, 25);
            this.buttonSave.TabIndex = 3;
            this.buttonSave.Text = "Save";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new EventHandler(this.buttonSave_Click);
            //
            // buttonClose
            //
            this.buttonClose.DialogResult = DialogResult.OK;
            this.buttonClose.Location = new System.Drawing.Point(388, 304);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(80, 25);
            this.buttonClose.TabIndex = 4;
            this.buttonClose.Text = "Close";
            this.buttonClose.UseVisualStyleBackColor = true;
            //
            // SulRoomsEdit
            //
            this.CancelButton = this.buttonClose;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(480, 341);
            this.Controls.Add(this.listViewRooms);
            this.Controls.Add(this.labelName);
            this.Controls.Add(this.labelDescription);
            this.Controls.Add(this.textBoxName);
            this.Controls.Add(this.textBoxDescription);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.buttonClose);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SulRoomsEdit";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Change Rooms";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
