using System.Collections.Generic;
using System.Linq;
using QUADATO.Harness.ProjectCore.Occurrences;
using QUADATO.Harness.ProjectCore.Occurrences.Nailboard;
using QUADATO.Harness.ProjectCore.Organization;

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
			LayerMan = new LayerManager(this);
		}

		public LayerManager LayerMan { get; }

		public string RevisionText => CommonProps.RevisionText;

		public string ScaleText { get; set; }

		public FlexProject Project { get; set; }

		public CommonDocProps ProjCommonProps => Project?.CommonProps;

		public CommonDocProps VarCommonProps { get; set; }

		/// <summary>
		/// Props of the workspaces and workdesks the drawing belongs to
		/// </summary>
		public List<CommonDocProps> WorksCommonProps { get; set; } = new List<CommonDocProps>();

		/// <summary>
		/// Properties of the drawing's data sources, as last stored
		/// </summary>
		public List<DataSourceOffLineStorage> DataSourceOffLineStorageList { get; set; } = new List<DataSourceOffLineStorage>();

		/// <summary>
		/// Stores the current name of each data source that is loaded now
		/// </summary>
		public void StorePropertiesForOffLineUse(bool setModified = true)
		{
			foreach (DataSourceOffLineStorage storage in DataSourceOffLineStorageList)
			{
				BaseOccurrence source = SelfControler<BaseOccurrence>.FindInstance(storage.ReportedObjectID);
				if (source != null)
				{
					storage.ReportedObjectName = source.Name;
				}
			}
		}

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
