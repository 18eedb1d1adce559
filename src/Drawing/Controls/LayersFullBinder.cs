/*
 * Extends the layer grid binder with a read-only TYPES column showing each layer's OccLayerTypes
 * as text, and turns on the name editing that the base binder leaves off. The base columns are
 * created first, then TYPES is appended.
 */
using System.Windows.Forms;
using QUADATO.Harness.Primitives.Grids;
using C1.Win.C1FlexGrid;
using QUADATO.Harness.Core;
using QUADATO.Harness.ProjectCore;
using QUADATO.Harness.Primitives.Grids.FlexGrid.Binders;
using QUADATO.Harness.Primitives.Grids.FlexGrid;
using QUADATO.Harness.Drawing.Controls;
using QUADATO.Harness.Core.Interfaces;
using QUADATO.Harness.Common;
using QUADATO.Harness.Common.LrsSystem;
using QUADATO.Harness.Common.Events;

namespace QUADATO.Harness.Drawing.Controls
{
	public class LayersFullBinder : LayersLightBinder
	{
		public LayersFullBinder(LayerManager layerMan)
			: base(layerMan) { }

		protected override void SetRowData(Layer data, Row R, RowData<Layer> RD)
		{
			base.SetRowData(data, R, RD);
			// Indexed by the EditColumnNames.TYPES value, so that value must equal the position
			// TYPES takes after the base columns.
			R[(int)EditColumnNames.TYPES] = data.OccLayerTypes.ToString();
		}

		protected override void SetColumns()
		{
			base.SetColumns();

			Column c4 = _grid.Cols.Add();
			c4.Name = "TYPES";
			c4.Caption = Singleton<LRS>.Instance["Types", "Types"];
			c4.AllowSorting = true;
			c4.AllowEditing = false;
			c4.DataType = typeof(string);
			// Called again because the base call ran before TYPES existed.
			CopySortingFlagsFromColumnsAllowSortingAttribute();
		}


		protected override bool AllowEditName()
		{
			return true;
		}
	}

}
