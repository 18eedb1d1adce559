namespace QUADATO.Harness.Core.Interfaces
{
	/// <summary>
	/// The object a derived object was made from
	/// </summary>
	public interface IDataSource
	{
		/// <summary>
		/// ID of the document that holds the source
		/// </summary>
		string ParentID { get; }
	}
}
