using QUADATO.Harness.Core.LibEntities.Enums;

namespace QUADATO.Harness.ProjectCore.Occurrences.Nailboard
{
	/// <summary>
	/// A table on a 2D drawing that lists the drawing's surface protections
	/// </summary>
	public class OccNSurfProtectionTable : BaseNListTable<OccNSurfProtection>
	{
		public OccNSurfProtectionTable(string id, Flex2DDrawing drawing)
			: base(id, OCC_TYPE.OCC_TABLE, drawing)
		{
		}
	}
}
