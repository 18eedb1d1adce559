using System;
using System.Windows.Forms;
using QUADATO.Harness.Storage;

namespace QUADATO.Harness.Studio
{
	/// <summary>
	/// The start: opens the drawing file named on the command line in the main window
	/// </summary>
	public static class Program
	{
		[STAThread]
		public static int Main(string[] args)
		{
			if (args.Length != 1)
			{
				Console.Error.WriteLine("Usage: QUADATO.Harness.Studio.exe DRAWING.xml");
				return 2;
			}

			Application.EnableVisualStyles();
			Application.Run(new MainForm(new ProjectStore(args[0])));
			return 0;
		}
	}
}
