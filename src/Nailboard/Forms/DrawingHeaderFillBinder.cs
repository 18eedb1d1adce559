/*
 * Grid binder for drawing header items. Each row shows an item's name in a read-only column and
 * its value in an editable column. An item is drawn in italics when
 * DHItemMultipleValuesModificator maps its name to true. When the user edits a value, UpdateValue
 * writes it into the item and records that item once in DHItemsModified, so callers can apply only
 * the items that changed.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using C1.Win.C1FlexGrid;
using QUADATO.Harness.Common;
using QUADATO.Harness.Common.LrsSystem;
using QUADATO.Harness.Primitives.Grids;
using QUADATO.Harness.Primitives.Grids.FlexGrid.Binders;
using QUADATO.Harness.ProjectCore.Occurrences.Nailboard;

namespace QUADATO.Harness.Nailboard.Forms
{
	/// <summary>
	/// Shows the items to fill with their values; the user edits the values
	/// </summary>
	public class DrawingHeaderFillBinder : FlexBinderRowUpdatable<DHItemsList, DHItem>
	{
		private CellStyle _multipleStyle;

		public DrawingHeaderFillBinder()
		{
			DHItemMultipleValuesModificator = new Dictionary<string, bool>();
			DHItemsModified = new DHItemsList();
		}

		/// <summary>
		/// For each item name, whether the headers hold different values
		/// </summary>
		public Dictionary<string, bool> DHItemMultipleValuesModificator { get; set; }

		/// <summary>
		/// The items whose value the user changed
		/// </summary>
		public DHItemsList DHItemsModified { get; }

		protected override void SetColumns()
		{
			Column name = _grid.Cols.Add();
			name.Name = "DH_ITEM";
			name.Caption = Singleton<LRS>.Instance["Nailboard", "DHItem", "DHItem"];
			name.AllowEditing = false;
			name.DataType = typeof(String);

			Column value = _grid.Cols.Add();
			value.Name = "DH_VALUE";
			value.Caption = Singleton<LRS>.Instance["Nailboard", "DHValue", "DHValue"];
			value.AllowEditing = true;
			value.DataType = typeof(String);

			// Named style that SetRowData gives to the rows of items whose headers hold different
			// values.
			_multipleStyle = _grid.Styles.Add("DH_MULTIPLE");
			_multipleStyle.Font = new Font(_multipleStyle.Font, FontStyle.Italic);
			base.SetColumns();
		}

		protected override void SetRowData(DHItem data, Row R, RowData<DHItem> RD)
		{
			bool multiple;
			// Items missing from the dictionary, or mapped to false, keep the grid's default row
			// style.
			if (DHItemMultipleValuesModificator.TryGetValue(data.Name, out multiple) && multiple)
			{
				R.Style = _multipleStyle;
			}
			// Column 0 is DH_ITEM and column 1 is DH_VALUE, in the order SetColumns added them.
			R[0] = data.Name;
			R[1] = data.Value;
		}

		protected override RowData<DHItem> CreateNewRowData(DHItem D)
		{
			return new RowData<DHItem>(D, 0);
		}

		protected override bool UpdateValue(DHItem data, string columnName, object value, int row, int col)
		{
			// Convert.ToString turns a null cell value into an empty string, and the Contains
			// check keeps each item in the modified list only once, however often it is edited.
			data.Value = Convert.ToString(value);
			if (!DHItemsModified.Contains(data))
			{
				DHItemsModified.Add(data);
			}
			return true;
		}

		protected override string GetSortingIdentifier()
		{
			return ToString();
		}
	}
}
