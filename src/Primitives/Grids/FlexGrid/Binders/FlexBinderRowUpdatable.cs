using C1.Win.C1FlexGrid;
using QUADATO.Harness.Core.Interfaces;

namespace QUADATO.Harness.Primitives.Grids.FlexGrid.Binders
{
	/// <summary>
	/// A row binder whose grid edits go back to the items through UpdateValue
	/// </summary>
	public abstract class FlexBinderRowUpdatable<TSource, T> : FlexBinderRowReadOnly<TSource, T> where TSource : class, IUpdatableReportable<T>
	{
		public override C1FlexGrid Grid
		{
			get { return base.Grid; }
			set
			{
				if (_grid != null)
				{
					_grid.AfterEdit -= Grid_AfterEdit;
				}
				base.Grid = value;
				if (_grid != null)
				{
					_grid.AfterEdit += Grid_AfterEdit;
				}
			}
		}

		/// <summary>
		/// Writes an edited value into the row's item
		/// </summary>
		protected abstract bool UpdateValue(T data, string columnName, object value, int row, int col);

		public override void Dispose()
		{
			Grid = null;
			base.Dispose();
		}

		private void Grid_AfterEdit(object sender, RowColEventArgs e)
		{
			RowData<T> rowData = _grid.Rows[e.Row].UserData as RowData<T>;
			if (rowData != null)
			{
				UpdateValue(rowData.Data, _grid.Cols[e.Col].Name, _grid[e.Row, e.Col], e.Row, e.Col);
			}
		}
	}
}
