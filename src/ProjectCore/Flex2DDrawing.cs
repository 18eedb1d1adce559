using System.Collections.Generic;
using System.Linq;
using QUADATO.Harness.ProjectCore.Occurrences;
using QUADATO.Harness.ProjectCore.Occurrences.Nailboard;

namespace QUADATO.Harness.ProjectCore
{
	/// <summary>
	/// A 2D drawing: a nailboard or a cable drawing
	/// </summary>
	public class Flex2DDrawing : FlexBaseOrganizer
	{
		public Flex2DDrawing(string id, FlexDocType type)
			: base(id, type)
		{
			LayerMan = new LayerManager();
		}

		public LayerManager LayerMan { get; }

		public string RevisionText => CommonProps.RevisionText;

		public string ScaleText { get; set; }

		/// <summary>
		/// Name of the display configuration new dimensions take their style from
		/// </summary>
		public string CurrentDisplayConfiguration { get; set; }

		/// <summary>
		/// The grids of the drawing as last saved
		/// </summary>
		public List<BaseOccurrence> Grids { get; private set; } = new List<BaseOccurrence>();

		/// <summary>
		/// Puts the saved grids on the drawing
		/// </summary>
		public void LoadGrids()
		{
			foreach (BaseOccurrence grid in Grids.Where(g => !IsOccRegistered(g)))
			{
				AddOccurrence(grid);
			}
		}

		/// <summary>
		/// Keeps the grids now on the drawing
		/// </summary>
		public void SaveGrids()
		{
			Grids = GetOrganizerOccurrences().Where(o => o is OccNGlobalGrid || o is OccNLocalGrid).ToList();
		}

		public OccNPrintFrame GetDefaultPrintFrame()
		{
			return new OccNPrintFrame(null);
		}
	}
}
