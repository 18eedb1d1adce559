namespace QUADATO.Harness.ProjectCore
{
	/// <summary>
	/// Columns of the layers grids
	/// </summary>
	public enum EditColumnNames
	{
		VISIBLE = 0,
		SELECTABLE = 1,
		NAME = 2,
		TYPES = 3
	}
}
