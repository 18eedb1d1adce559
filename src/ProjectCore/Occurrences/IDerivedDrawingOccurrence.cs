using QUADATO.Harness.Core.Interfaces;

namespace QUADATO.Harness.ProjectCore.Occurrences
{
	/// <summary>
	/// A drawing occurrence derived from an occurrence of a design document
	/// </summary>
	public interface IDerivedDrawingOccurrence
	{
		/// <summary>
		/// ID of the design occurrence it was derived from
		/// </summary>
		string IDW { get; }

		IDataSource GetSource();
	}
}
