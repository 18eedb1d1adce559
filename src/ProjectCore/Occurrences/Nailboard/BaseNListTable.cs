using QUADATO.Harness.Core.LibEntities.Enums;

namespace QUADATO.Harness.ProjectCore.Occurrences.Nailboard
{
	/// <summary>
	/// A table on a 2D drawing that lists the drawing's occurrences of one kind, one a row
	/// </summary>
	public abstract class BaseNListTable<TOcc> : BaseDrawingOccurrence where TOcc : BaseDrawingOccurrence
	{
		private readonly Flex2DDrawing _drawing;

		protected BaseNListTable(string id, OCC_TYPE type, Flex2DDrawing drawing)
			: base(id, type)
		{
			_drawing = drawing;
			TableConfigurationUI = new TableConfigurationUI();
		}

		public TableConfigurationUI TableConfigurationUI { get; }

		/// <summary>
		/// Keeps the header row and lists the drawing's current occurrences below it
		/// </summary>
		public void RebindContentPreserveHeader()
		{
			TableConfigurationUI.RebindContentPreserveHeader(_drawing.GetOrganizerOccurrences<TOcc, TOcc>(true), (occ, name) => occ.GetValue(name));
		}

		public void SetTableContent(string[,] content)
		{
			TableConfigurationUI.TContent = content;
		}
	}
}
