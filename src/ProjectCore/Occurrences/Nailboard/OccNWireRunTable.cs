using QUADATO.Harness.Core.LibEntities.Enums;

namespace QUADATO.Harness.ProjectCore.Occurrences.Nailboard
{
	/// <summary>
	/// A table on a 2D drawing that lists the drawing's wire runs
	/// </summary>
	public class OccNWireRunTable : BaseDrawingOccurrence
	{
		private readonly Flex2DDrawing _drawing;

		public OccNWireRunTable(string id, Flex2DDrawing drawing)
			: base(id, OCC_TYPE.OCC_N_WIRE_TABLE)
		{
			_drawing = drawing;
			TableConfigurationUI = new TableConfigurationUI();
		}

		public TableConfigurationUI TableConfigurationUI { get; }

		/// <summary>
		/// Keeps the header row and lists the drawing's current wire runs below it
		/// </summary>
		public void RebindContentPreserveHeader()
		{
			TableConfigurationUI.RebindContentPreserveHeader(_drawing.GetOrganizerOccurrences<OccNWireRun, OccNWireRun>(true), (occ, name) => occ.GetValue(name));
		}

		public void SetTableContent(string[,] content)
		{
			TableConfigurationUI.TContent = content;
		}
	}
}
