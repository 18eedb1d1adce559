using System.Collections.Generic;
using QUADATO.Harness.ProjectCore.Occurrences;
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
			LayerMan = new LayerManager();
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
	}
}
