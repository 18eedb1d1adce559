namespace QUADATO.Harness.Primitives.Grids
{
	/// <summary>
	/// The item that a grid row shows, kept in the row's UserData
	/// </summary>
	public class RowData<T>
	{
		public RowData(T data, int status)
		{
			Data = data;
			Status = status;
		}

		public T Data { get; }

		public int Status { get; set; }
	}
}
