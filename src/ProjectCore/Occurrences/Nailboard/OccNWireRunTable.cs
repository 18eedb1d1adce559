using QUADATO.Harness.Core.LibEntities.Enums;

namespace QUADATO.Harness.ProjectCore.Occurrences.Nailboard
{
	/// <summary>
	/// A table on a 2D drawing that lists the drawing's wire runs
	/// </summary>
	public class OccNWireRunTable : BaseNListTable<OccNWireRun>
	{
		public OccNWireRunTable(string id, Flex2DDrawing drawing)
			: base(id, OCC_TYPE.OCC_N_WIRE_TABLE, drawing)
		{
		}
	}
}
