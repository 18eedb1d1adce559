using QUADATO.Harness.Core.LibEntities.Enums;

namespace QUADATO.Harness.ProjectCore.Occurrences.Nailboard
{
	/// <summary>
	/// The border (drawing frame) of a nailboard
	/// </summary>
	public class OccNBorder : BaseDrawingOccurrence
	{
		public OccNBorder(string id)
			: base(id, OCC_TYPE.OCC_N_BORDER)
		{
		}
	}
}
