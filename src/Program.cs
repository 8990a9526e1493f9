/*
 * Runs RFID_Main as the main form on an STA thread, with visual styles and GDI-based text
 * rendering.
 */
using System;
using System.Windows.Forms;

namespace RFID_Utility
{
	internal static class Program
	{
		[STAThread()]
		private static void Main()
		{
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new RFID_Main());
        }
	}
}
