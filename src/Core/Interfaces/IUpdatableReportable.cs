namespace QUADATO.Harness.Core.Interfaces
{
	/// <summary>
	/// A reportable list whose items its viewers may edit
	/// </summary>
	public interface IUpdatableReportable<T> : IReportable<T>
	{
	}
}
