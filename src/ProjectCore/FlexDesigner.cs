namespace QUADATO.Harness.ProjectCore
{
	/// <summary>
	/// How far a document's data has been read
	/// </summary>
	public enum DataReaderStatus
	{
		NotRead,
		Completed
	}

	/// <summary>
	/// A design document (a workspace or a workdesk) from which drawings are derived
	/// </summary>
	public abstract class FlexDesigner : FlexBaseOrganizer
	{
		protected FlexDesigner(string id, FlexDocType type)
			: base(id, type)
		{
		}

		public DataReaderStatus ReaderStatus { get; set; }

		/// <summary>
		/// Fits the view to the selected occurrences
		/// </summary>
		public void FitToSelectSet()
		{
			CurrentView?.Camera.Update(true, true);
		}
	}
}
