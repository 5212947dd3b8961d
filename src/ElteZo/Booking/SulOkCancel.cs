/*
 * Two buttons that raise mOKFunc and mCancelFunc and set no DialogResult, so the host form
 * subscribes and decides what happens. Changed is a flag for the host to set and read; nothing in
 * this control uses it.
 */
using System;
using System.Windows.Forms;

namespace ElteZo
{
	/// <summary>The OK and Cancel buttons of a form: each raises its event; the form decides what they do.</summary>
	public class SulOkCancel : System.Windows.Forms.UserControl
	{
		public delegate void SulOkCancelClickFunc();
		public event SulOkCancelClickFunc mOKFunc;
		public event SulOkCancelClickFunc mCancelFunc;

		private System.Windows.Forms.Button OkButton;
		private System.Windows.Forms.Button CancelDialogButton;

		/// <summary>Whether the form's values were changed.</summary>
		public bool Changed { get; set; }

		public SulOkCancel()
		{
			InitializeComponent();
		}

		private void OkButton_Click(object sender, EventArgs e)
		{
			// With no subscribers, the click does nothing.
			if (mOKFunc != null)
				mOKFunc();
		}

		private void CancelDialogButton_Click(object sender, EventArgs e)
		{
			if (mCancelFunc != null)
				mCancelFunc();
		}

		private void InitializeComponent()
		{
			this.OkButton = new System.Windows.Forms.Button();
			this.CancelDialogButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// OkButton
			// 
			this.OkButton.Location = new System.Drawing.Point(0, 0);
			this.OkButton.Name = "OkButton";
			this.OkButton.Size = new System.Drawing.Size(80, 25);
			this.OkButton.TabIndex = 0;
			this.OkButton.Text = "OK";
			this.OkButton.Click += new System.EventHandler(this.OkButton_Click);
			// 
			// CancelDialogButton
			// 
			this.CancelDialogButton.Location = new System.Drawing.Point(90, 0);
			this.CancelDialogButton.Name = "CancelDialogButton";
			this.CancelDialogButton.Size = new System.Drawing.Size(80, 25);
			this.CancelDialogButton.TabIndex = 1;
			this.CancelDialogButton.Text = "Cancel";
			this.CancelDialogButton.Click += new System.EventHandler(this.CancelDialogButton_Click);
			// 
			// SulOkCancel
			// 
			this.Controls.Add(this.OkButton);
			this.Controls.Add(this.CancelDialogButton);
			this.Name = "SulOkCancel";
			this.Size = new System.Drawing.Size(170, 25);
			this.ResumeLayout(false);
		}
	}
}
