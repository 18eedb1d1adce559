using System;
using C1.Win.C1FlexGrid;
using QUADATO.Harness.Core.Interfaces;

namespace QUADATO.Harness.Primitives.Grids.FlexGrid.Binders
{
	/// <summary>
	/// Shows a reportable list in a grid, one item a row below the header row (item i on row i + 1),
	/// and fills the grid again whenever the list reports a change
	/// </summary>
	public abstract class FlexBinderRowReadOnly<TSource, T> : IDisposable where TSource : class, IReportable<T>
	{
		protected C1FlexGrid _grid;
		private TSource _dataSource;

		public bool RememberSorting { get; set; }

		public virtual C1FlexGrid Grid
		{
			get { return _grid; }
			set { _grid = value; }
		}

		public TSource DataSource
		{
			get { return _dataSource; }
			set
			{
				if (_dataSource != null)
				{
					_dataSource.DataChanged -= DataSource_DataChanged;
				}
				_dataSource = value;
				if (_dataSource != null)
				{
					_dataSource.DataChanged += DataSource_DataChanged;
				}
				Fill();
				AfterDataSourceChanged();
			}
		}

		/// <summary>
		/// Clears the grid to its header row; subclasses add their columns before calling it
		/// </summary>
		protected virtual void SetColumns()
		{
			_grid.Rows.Count = _grid.Rows.Fixed;
		}

		protected abstract void SetRowData(T data, Row R, RowData<T> RD);

		protected abstract RowData<T> CreateNewRowData(T D);

		protected virtual void AfterDataSourceChanged()
		{
		}

		protected abstract string GetSortingIdentifier();

		/// <summary>
		/// The grid does not sort, so the columns' sorting flags are not copied anywhere
		/// </summary>
		protected void CopySortingFlagsFromColumnsAllowSortingAttribute()
		{
		}

		public virtual void Dispose()
		{
			if (_dataSource != null)
			{
				_dataSource.DataChanged -= DataSource_DataChanged;
			}
			_dataSource = null;
			_grid = null;
		}

		private void DataSource_DataChanged(object sender, EventArgs e)
		{
			Fill();
		}

		private void Fill()
		{
			if (_grid == null)
			{
				return;
			}

			_grid.Rows.Fixed = 1;
			_grid.Cols.Fixed = 0;
			_grid.Cols.Count = 0;
			SetColumns();

			if (_dataSource == null)
			{
				return;
			}

			foreach (T item in _dataSource)
			{
				Row row = _grid.Rows.Add();
				RowData<T> rowData = CreateNewRowData(item);
				row.UserData = rowData;
				SetRowData(item, row, rowData);
			}
		}
	}
}
