using QUADATO.Harness.Core.LibEntities.Enums;

namespace QUADATO.Harness.ProjectCore.Occurrences.CableDrawing
{
	/// <summary>
	/// An insulator of a cable drawing
	/// </summary>
	public class OccCInsulator : OccCControlPath
	{
		public OccCInsulator(string id)
			: base(id, OCC_TYPE.OCC_INSULATOR)
		{
		}
	}
}
