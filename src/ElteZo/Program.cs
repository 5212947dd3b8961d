using System;
using System.Windows.Forms;
using SdlDefault;

namespace ElteZo
{
	/// <summary>
	/// The program's start: the settings, the log-on, then the main window until the user logs off or closes it.
	/// </summary>
	public static class Program
	{
		[STAThread]
		public static void Main()
		{
			Application.EnableVisualStyles();
			// An error in an event handler is shown and the program goes on, as under .NET (Mono would close it).
			Application.ThreadException += delegate(object sender, System.Threading.ThreadExceptionEventArgs e)
			{
				Console.Error.WriteLine(e.Exception);
				MessageBox.Show(e.Exception.Message, "Lordalia", MessageBoxButtons.OK, MessageBoxIcon.Error);
			};
			if (!AppConfig.Initialise())
			{
				MessageBox.Show("Could not load the channel and venue of the settings !", "Lordalia", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			SulMainForm main;
			do
			{
				if (new SulLogOn().ShowDialog() != DialogResult.OK)
					return;
				main = new SulMainForm();
				Application.Run(main);
			} while (main.LoggedOff);
		}
	}
}
