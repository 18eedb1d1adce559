using System.Configuration;
using System.Drawing;

namespace QUADATO.Harness.Core.Settings
{
	/// <summary>
	/// The studio's settings, read from the appSettings of the program's .config
	/// </summary>
	public class StudioSettings
	{
		public static StudioSettings Instance { get; } = new StudioSettings();

		private StudioSettings()
		{
			CableDrawingNotesPath = ConfigurationManager.AppSettings["CableDrawingNotesPath"];
			CableDrawingSeparator = ConfigurationManager.AppSettings["CableDrawingSeparator"];
		}

		/// <summary>
		/// The file the notes tables of cable drawings are made from
		/// </summary>
		public string CableDrawingNotesPath { get; set; }

		/// <summary>
		/// The separator of the columns in the notes file
		/// </summary>
		public string CableDrawingSeparator { get; set; }

		public Font MeasureFont2D { get; } = SystemFonts.DefaultFont;
	}
}
