/*
 * Hosts the ribbon and the booking calendar and wires their static events to its own handlers.
 * Search requests open modal dialogs. Calendar clicks, and reservation requests from the calendar,
 * group and synchronise forms, open a modeless SulReservationForm. Closing any such form refreshes
 * the calendar's bookings. LoggedOff tells the caller whether the window closed through the
 * ribbon's log-off. The constructor reads AppConfig's active channel and venue and
 * SdlCache.ActiveUser, so these must be set before it runs.
 */
using System;
using System.Windows.Forms;
using SdlDefault;

namespace ElteZo
{
	/// <summary>
	/// The main window: the ribbon above the booking calendar. It opens the forms that the ribbon's and the
	/// calendar's events ask for, and refreshes the calendar when a reservation form closes.
	/// </summary>
	public class SulMainForm : System.Windows.Forms.Form
	{
		private SulRibbon Ribbon;
		private SulCalndrControl Calendar;
		private bool mLoggedOff;

		public bool LoggedOff {get {return mLoggedOff;}}

		public SulMainForm()
		{
			InitializeComponent();
			Text = "Lordalia - " + AppConfig.ActiveChannel.Name + " - " + AppConfig.ActiveVenue.Name + " - " + SdlCache.ActiveUser.DisplayName;
			SulRibbon.OpenSearchResForm += openSearchReservations;
			SulRibbon.OpenSearchContactForm += openSearchContact;
			// The print event is bound to this form's own Calendar instance.
			SulRibbon.printCalander += Calendar.SulCalndr_PrintScreen;
			SulRibbon.callerclickFunctionLogOff += logOff;
			SulCalndrControl.callerClickFunc += newReservation;
			SulCalndrControl.callerOpenResFunc += openReservation;
			SulGroupForm.callerOpenResFunc += openReservation;
			SulSynchronise.callerOpenResFunc += openReservation;
			Calendar.SuhCalndrActivate();
		}

		private void InitializeComponent()
		{
			this.Ribbon = new SulRibbon();
			this.Calendar = new SulCalndrControl();
			this.SuspendLayout();
			// 
			// Ribbon
			// 
			this.Ribbon.Dock = System.Windows.Forms.DockStyle.Top;
			this.Ribbon.Name = "Ribbon";
			// 
			// Calendar
			// 
			this.Calendar.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Calendar.Name = "Calendar";
			// 
			// SulMainForm
			// 
			this.ClientSize = new System.Drawing.Size(1200, 800);
			this.Controls.Add(this.Calendar);
			this.Controls.Add(this.Ribbon);
			this.Name = "SulMainForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.ResumeLayout(false);
		}

		protected override void Dispose(bool disposing)
		{
			// The events are static, so without these removals they would keep the disposed form
			// alive and go on calling its handlers, for example when a later main form is opened
			// after a log-off.
			if (disposing)
			{
				SulRibbon.OpenSearchResForm -= openSearchReservations;
				SulRibbon.OpenSearchContactForm -= openSearchContact;
				SulRibbon.printCalander -= Calendar.SulCalndr_PrintScreen;
				SulRibbon.callerclickFunctionLogOff -= logOff;
				SulCalndrControl.callerClickFunc -= newReservation;
				SulCalndrControl.callerOpenResFunc -= openReservation;
				SulGroupForm.callerOpenResFunc -= openReservation;
				SulSynchronise.callerOpenResFunc -= openReservation;
			}
			base.Dispose(disposing);
		}

		private void openSearchReservations()
		{
			new SulSearchReservations(false).ShowDialog(this);
		}

		private void openSearchContact()
		{
			new SulSearchContactForm(-1, -1).ShowDialog(this);
		}

		private void logOff()
		{
			// The flag is set before Close so that the caller can read it once the form has
			// closed.
			mLoggedOff = true;
			Close();
		}

		private void newReservation(SuhWhere pWhere)
		{
			show(new SulReservationForm(pWhere));
		}

		private void openReservation(int pReservationID, bool pReserExist)
		{
			show(new SulReservationForm(pReservationID, pReserExist));
		}

		private void show(SulReservationForm pForm)
		{
			// The forms are shown modeless, so several can be open at once; each one refreshes the
			// calendar when it closes.
			pForm.FormClosed += delegate { Calendar.SulCalndr_UploadBooksDisplay(); };
			pForm.Show(this);
		}
	}
}
