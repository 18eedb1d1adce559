/*
 * Binds Layer objects to a LayersEditor grid with Visible, Selectable and Name columns, and writes
 * grid edits back onto the layers. Each edit clones the layer first and raises ValueChanged with
 * the before and after copies, so listeners can react to or record the change. The layer manager
 * decides which row gets the orange default-layer style, and subclasses widen the columns and name
 * editing through SetColumns and AllowEditName.
 */
using System;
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
	public class LayersLightBinder : FlexBinderRowUpdatable<IUpdatableReportable<Layer>, Layer>
	{
		public delegate void ValueUpdatedHandler(object sender, EventArgs<LayerValueChanged> e);
		public event ValueUpdatedHandler ValueChanged;
		/// <summary>
		/// Must be set through the LayerManager constructor before rows are filled, since
		/// SetRowData reads its DefaultLayer.
		/// </summary>
		protected LayerManager _layerManager;


		public LayersLightBinder()
		{
			RememberSorting = true;
		}

		public LayersLightBinder(LayerManager layerMan)
			: this()
		{
			_layerManager = layerMan;
		}

		protected override void SetColumns()
		{
			Column c1 = _grid.Cols.Add();
			c1.Name = "VISIBLE";
			c1.Caption = Singleton<LRS>.Instance["Visible", "Visible"];
			c1.Width = 80;
			c1.AllowEditing = true;
			c1.AllowSorting = true;
			c1.DataType = typeof(bool);

			Column c2 = _grid.Cols.Add();
			c2.Name = "SELECTABLE";
			c2.Caption = Singleton<LRS>.Instance["Selectable", "Selectable"];
			c2.Width = 80;
			c2.AllowSorting = true;
			c2.AllowEditing = true;
			c2.DataType = typeof(bool);

			Column c3 = _grid.Cols.Add();
			c3.Name = "NAME";
			c3.Caption = Singleton<LRS>.Instance["Name", "Name"];
			c3.Width = 160;
			c3.AllowSorting = true;
			// False here, so names are read-only unless a subclass overrides AllowEditName.
			c3.AllowEditing = AllowEditName();
			c3.DataType = typeof(string);

			CopySortingFlagsFromColumnsAllowSortingAttribute();
			base.SetColumns();
		}

		protected override void SetRowData(Layer data, Row R, RowData<Layer> RD)
		{
			if (_layerManager.DefaultLayer == data)
			{
				// The cast needs the bound grid to be a LayersEditor, which owns this style.
				R.Style = ((LayersEditor)_grid).DefaultLayerStyle;
			}

			R[(int)EditColumnNames.VISIBLE] = data.Visibility;
			R[(int)EditColumnNames.SELECTABLE] = data.Selectability;
			R[(int)EditColumnNames.NAME] = data.Name;
		}

		#region Updaters

		protected override void AfterDataSourceChanged()
		{
			base.AfterDataSourceChanged();
		}

		protected override bool UpdateValue(Layer data, string columnName, object value, int row, int col)
		{
			// Snapshot taken before the switch mutates data, so the event can carry the old
			// values.
			Layer oldLayer = data.Clone();
			switch (columnName)
			{
				case "VISIBLE":
					data.Visibility = (bool)value;
					OnValueChanged(oldLayer, data, true);
					break;
				case "SELECTABLE":
					data.Selectability = (bool)value;
					OnValueChanged(oldLayer, data, true);
					break;
				case "NAME":
					data.Name = value.ToString();
					// A rename is reported with Dirty false, unlike the visibility and
					// selectability changes.
					OnValueChanged(oldLayer, data, false);
					break;
			}

			// An unmatched column name changes nothing but still reports success.
			return true;
		}

		protected override RowData<Layer> CreateNewRowData(Layer D)
		{
			return new RowData<Layer>(D, 0);
		}

		protected override string GetSortingIdentifier()
		{
			return this.ToString();
		}

		protected virtual bool AllowEditName()
		{
			return false;
		}

		private void OnValueChanged(Layer oldLayer, Layer newLayer, bool dirty)
		{
			if (ValueChanged != null)
			{
				LayerValueChanged layerChange = new LayerValueChanged();
				layerChange.OldLayer = oldLayer;
				layerChange.NewLayer = newLayer;
				layerChange.Dirty = dirty;
				ValueChanged(_grid, new EventArgs<LayerValueChanged>(layerChange));
			}
		}


		#endregion


	}

}
