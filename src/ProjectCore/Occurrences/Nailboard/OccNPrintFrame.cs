using QUADATO.Harness.Core.LibEntities.Enums;

namespace QUADATO.Harness.ProjectCore.Occurrences.Nailboard
{
	/// <summary>
	/// The area of a nailboard that is printed
	/// </summary>
	public class OccNPrintFrame : BaseDrawingOccurrence
	{
		public OccNPrintFrame(string id)
			: base(id, OCC_TYPE.OCC_PRINT_FRAME)
		{
		}
	}
}
