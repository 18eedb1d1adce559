using QUADATO.Harness.Core.LibEntities.Enums;

namespace QUADATO.Harness.ProjectCore.Occurrences.Nailboard
{
	/// <summary>
	/// A table on a 2D drawing that lists the drawing's surface protections
	/// </summary>
	public class OccNSurfProtectionTable : BaseDrawingOccurrence
	{
		private readonly Flex2DDrawing _drawing;

		public OccNSurfProtectionTable(string id, Flex2DDrawing drawing)
			: base(id, OCC_TYPE.OCC_TABLE)
		{
			_drawing = drawing;
			TableConfigurationUI = new TableConfigurationUI();
		}

		public TableConfigurationUI TableConfigurationUI { get; }

		/// <summary>
		/// Keeps the header row and lists the drawing's current surface protections below it
		/// </summary>
		public void RebindContentPreserveHeader()
		{
			TableConfigurationUI.RebindContentPreserveHeader(_drawing.GetOrganizerOccurrences<OccNSurfProtection, OccNSurfProtection>(true), (occ, name) => occ.GetValue(name));
		}

		public void SetTableContent(string[,] content)
		{
			TableConfigurationUI.TContent = content;
		}
	}
}
