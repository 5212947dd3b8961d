/*
 * Edits four free texts of a reservation, labelled from the settings. The caller sets the
 * ReservationText properties, shows the dialog, and copies the texts back only if DoSave is true.
 */
using System;
using System.Windows.Forms;

namespace ElteZo
{
    /// <summary>
    /// The reservation's four extra texts, under the labels the settings give them. DoSave when OK was pressed.
    /// </summary>
    public class SulExtraInfo : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label labelText1;
        private System.Windows.Forms.TextBox textBoxText1;
        private System.Windows.Forms.Label labelText2;
        private System.Windows.Forms.TextBox textBoxText2;
        private System.Windows.Forms.Label labelText3;
        private System.Windows.Forms.TextBox textBoxText3;
        private System.Windows.Forms.Label labelText4;
        private System.Windows.Forms.TextBox textBoxText4;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        /// <summary>
        /// Set only by the OK button; Cancel, Escape or closing the window leave it false.
        /// </summary>
        private bool mDoSave = false;

        public bool DoSave { get { return mDoSave; } }
        /// <summary>
        /// These read and write the text boxes directly, so values set before showing become the
        /// starting text.
        /// </summary>
        public string ReservationText1 { get { return textBoxText1.Text; } set { textBoxText1.Text = value; } }
        public string ReservationText2 { get { return textBoxText2.Text; } set { textBoxText2.Text = value; } }
        public string ReservationText3 { get { return textBoxText3.Text; } set { textBoxText3.Text = value; } }
        public string ReservationText4 { get { return textBoxText4.Text; } set { textBoxText4.Text = value; } }

        public SulExtraInfo()
        {
            InitializeComponent();
            // Labels and boxes are matched by position, so index 0 pairs the first setting with
            // labelText1.
            string[] labels = { SdlCache.ReservationText1Label, SdlCache.ReservationText2Label, SdlCache.ReservationText3Label, SdlCache.ReservationText4Label };
            Label[] boxes = { labelText1, labelText2, labelText3, labelText4 };
            for (int i = 0; i < 4; i++)
                boxes[i].Text = (string.IsNullOrEmpty(labels[i]) ? "Text " + (i + 1) : labels[i]) + " :";
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Pressing Enter also lands here, since buttonOK is the form's AcceptButton.
            mDoSave = true;
            DialogResult = DialogResult.OK;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.labelText1 = new System.Windows.Forms.Label();
            this.textBoxText1 = new System.Windows.Forms.TextBox();
            this.labelText2 = new System.Windows.Forms.Label();
            this.textBoxText2 = new System.Windows.Forms.TextBox();
            this.labelText3 = new System.Windows.Forms.Label();
            this.textBoxText3 = new System.Windows.Forms.TextBox();
            this.labelText4 = new System.Windows.Forms.Label();
            this.textBoxText4 = new System.Windows.Forms.TextBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelText1
            // 
            this.labelText1.AutoSize = true;
            this.labelText1.Location = new System.Drawing.Point(12, 15);
            this.labelText1.Name = "labelText1";
            // 
            // textBoxText1
            // 
            this.textBoxText1.Location = new System.Drawing.Point(130, 12);
            this.textBoxText1.Name = "textBoxText1";
            this.textBoxText1.Size = new System.Drawing.Size(240, 20);
            this.textBoxText1.TabIndex = 0;
            // 
            // labelText2
            // 
            this.labelText2.AutoSize = true;
            this.labelText2.Location = new System.Drawing.Point(12, 42);
            this.labelText2.Name = "labelText2";
            // 
            // textBoxText2
            // 
            this.textBoxText2.Location = new System.Drawing.Point(130, 39);
            this.textBoxText2.Name = "textBoxText2";
            this.textBoxText2.Size = new System.Drawing.Size(240, 20);
            this.textBoxText2.TabIndex = 1;
            // 
            // labelText3
            // 
            this.labelText3.AutoSize = true;
            this.labelText3.Location = new System.Drawing.Point(12, 69);
            this.labelText3.Name = "labelText3";
            // 
            // textBoxText3
            // 
            this.textBoxText3.Location = new System.Drawing.Point(130, 66);
            this.textBoxText3.Name = "textBoxText3";
            this.textBoxText3.Size = new System.Drawing.Size(240, 20);
            this.textBoxText3.TabIndex = 2;
            // 
            // labelText4
            // 
            this.labelText4.AutoSize = true;
            this.labelText4.Location = new System.Drawing.Point(12, 96);
            this.labelText4.Name = "labelText4";
            // 
            // textBoxText4
            // 
            this.textBoxText4.Location = new System.Drawing.Point(130, 93);
            this.textBoxText4.Name = "textBoxText4";
            this.textBoxText4.Size = new System.Drawing.Size(240, 20);
            this.textBoxText4.TabIndex = 3;
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(214, 124);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 25);
            this.buttonOK.TabIndex = 4;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(295, 124);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 25);
            this.buttonCancel.TabIndex = 5;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // SulExtraInfo
            // 
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(384, 161);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Extra Information";
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.textBoxText4);
            this.Controls.Add(this.labelText4);
            this.Controls.Add(this.textBoxText3);
            this.Controls.Add(this.labelText3);
            this.Controls.Add(this.textBoxText2);
            this.Controls.Add(this.labelText2);
            this.Controls.Add(this.textBoxText1);
            this.Controls.Add(this.labelText1);
            this.Name = "SulExtraInfo";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
