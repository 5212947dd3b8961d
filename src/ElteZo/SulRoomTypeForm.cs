/*
 * Edits one room type in a modal dialog: the constructor either wraps the given room type or
 * builds a new one for the active venue, then fills the controls from it. Pressing OK checks the
 * name, writes the trimmed control values back into that same object, serializes it and hands it
 * to LITE2WEB.SaveRoomType. Only a successful save refreshes the room type cache and closes the
 * dialog with DialogResult.OK, while Cancel closes it through its own DialogResult.
 */
using System;
using System.Windows.Forms;
using SdlDefault;
using SPMS2CRS;

namespace ElteZo
{
    /// <summary>Adds (null) or changes a room type of the active venue.</summary>
    public class SulRoomTypeForm : Form
    {
        private SdlRoomType mRoomType;
        private Label labelName;
        private Label labelDescription;
        private Label labelMaxPax;
        private TextBox textBoxName;
        private TextBox textBoxDescription;
        private NumericUpDown numericUpDownMaxPax;
        private Button buttonOK;
        private Button buttonCancel;

        public SulRoomTypeForm(SdlRoomType pRoomType)
        {
            InitializeComponent();

            // A null argument means a new room type tied to AppConfig.ActiveVenueID; otherwise
            // edits go straight into the caller's object.
            mRoomType = pRoomType ?? new SdlRoomType { VenueID = AppConfig.ActiveVenueID };
            this.Text = pRoomType == null ? "New Room Type" : "Change Room Type";
            this.textBoxName.Text = mRoomType.ProductTypeName;
            this.textBoxDescription.Text = mRoomType.ProductTypeDescription;
            this.numericUpDownMaxPax.Value = mRoomType.MaxPax;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            if (this.textBoxName.Text.Trim().Length == 0)
            {
                MessageBox.Show(this, "Please enter the room type's name !", "Lordalia", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            mRoomType.ProductTypeName = this.textBoxName.Text.Trim();
            mRoomType.ProductTypeDescription = this.textBoxDescription.Text.Trim();
            mRoomType.MaxPax = (int)this.numericUpDownMaxPax.Value;

            // If the save fails, the dialog stays open, but mRoomType already holds the new
            // values.
            if (!AppConfig.LITE2WEB.SaveRoomType(DataConverter.Serialize(mRoomType)))
            {
                MessageBox.Show(this, "Could not save room type !", "Lordalia", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            SdlCache.ReloadRoomTypes();
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void InitializeComponent()
        {
            this.labelName = new Label();
            this.labelDescription = new Label();
            this.labelMaxPax = new Label();
            this.textBoxName = new TextBox();
            this.textBoxDescription = new TextBox();
            this.numericUpDownMaxPax = new NumericUpDown();
            this.buttonOK = new Button();
            this.buttonCancel = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMaxPax)).BeginInit();
            this.SuspendLayout();
            //
            // labelName
            //
            this.labelName.AutoSize = true;
            this.labelName.Location = new System.Drawing.Point(12, 15);
            this.labelName.Name = "labelName";
            this.labelName.Text = "Name";
            //
            // labelDescription
            //
            this.labelDescription.AutoSize = true;
            this.labelDescription.Location = new System.Drawing.Point(12, 41);
            this.labelDescription.Name = "labelDescription";
            this.labelDescription.Text = "Description";
            //
            // labelMaxPax
            //
            this.labelMaxPax.AutoSize = true;
            this.labelMaxPax.Location = new System.Drawing.Point(12, 67);
            this.labelMaxPax.Name = "labelMaxPax";
            this.labelMaxPax.Text = "Max Pax";
            //
            // textBoxName
            //
            this.textBoxName.Location = new System.Drawing.Point(90, 12);
            this.textBoxName.MaxLength = 50;
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.Size = new System.Drawing.Size(200, 20);
            this.textBoxName.TabIndex = 0;
            //
            // textBoxDescription
            //
            this.textBoxDescription.Location = new System.Drawing.Point(90, 38);
            this.textBoxDescription.MaxLength = 200;
            this.textBoxDescription.Name = "textBoxDescription";
            this.textBoxDescription.Size = new System.Drawing.Size(300, 20);
            this.textBoxDescription.TabIndex = 1;
            //
            // numericUpDownMaxPax
            //
            this.numericUpDownMaxPax.Location = new System.Drawing.Point(90, 64);
            this.numericUpDownMaxPax.Minimum = 1;
            this.numericUpDownMaxPax.Name = "numericUpDownMaxPax";
            this.numericUpDownMaxPax.Size = new System.Drawing.Size(60, 20);
            this.numericUpDownMaxPax.TabIndex = 2;
            //
            // buttonOK
            //
            this.buttonOK.Location = new System.Drawing.Point(224, 98);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(80, 25);
            this.buttonOK.TabIndex = 3;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
            //
            // buttonCancel
            //
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(310, 98);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(80, 25);
            this.buttonCancel.TabIndex = 4;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            //
            // SulRoomTypeForm
            //
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(402, 135);
            this.Controls.Add(this.labelName);
            this.Controls.Add(this.labelDescription);
            this.Controls.Add(this.labelMaxPax);
            this.Controls.Add(this.textBoxName);
            this.Controls.Add(this.textBoxDescription);
            this.Controls.Add(this.numericUpDownMaxPax);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SulRoomTypeForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMaxPax)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
