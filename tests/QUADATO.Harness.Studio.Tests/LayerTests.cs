/*
 * Tests a drawing's LayerManager both directly and through its user interface: the NvgLayers
 * navigator on a plain form, the EditLayers dialog opened by CmdN2DEditLayers, and
 * CmdN2DSortOccsToLayers. Most tests start from the Default layer plus a "Wires" layer added by
 * AddWiresLayer, and place occurrences on layers through LayerId. UI steps run through a shared
 * CommandInvoker, so undo and redo can be checked against the layer list, the default index, and
 * the occurrences' layer, visibility and selectability.
 */
using System.Linq;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using DevComponents.DotNetBar;
using QUADATO.Harness.Core.Commands;
using QUADATO.Harness.Core.LibEntities.Enums;
using QUADATO.Harness.Drawing.Commands;
using QUADATO.Harness.Drawing.Controls;
using QUADATO.Harness.Drawing.Forms;
using QUADATO.Harness.Graphics.Hoops.NonIncludes;
using QUADATO.Harness.ProjectCore;
using QUADATO.Harness.ProjectCore.Enums;
using QUADATO.Harness.ProjectCore.Occurrences;
using Xunit;

namespace QUADATO.Harness.Studio.Tests
{
	public class LayerTests
	{
		/// <summary>
		/// The drawing starts with a single layer, Default, at index 0 and marked as the default.
		/// </summary>
		private readonly Flex2DDrawing _drawing = new Flex2DDrawing(null, FlexDocType.NAILBOARD) { CurrentView = new HoopsControl2D_NI() };
		private readonly CommandInvoker _invoker = new CommandInvoker();

		private LayerManager Layers => _drawing.LayerMan;

		/// <summary>
		/// The default layer and a "Wires" layer that takes wires
		/// </summary>
		private Layer AddWiresLayer()
		{
			// AddLayer appends, so the new layer is index 1, after Default at 0.
			Layers.AddLayer();
			Layer wires = Layers.Layers[1];
			wires.Name = "Wires";
			// Wires makes this layer the target for wire occurrences when sorting.
			wires.OccLayerTypes = OccLayerTypes.Wires;
			return wires;
		}

		private BaseDrawingOccurrence AddOcc(OCC_TYPE type, Layer layer)
		{
			// The layer is given by its id before the occurrence joins the drawing.
			BaseDrawingOccurrence occ = new BaseDrawingOccurrence(null, type) { LayerId = layer.ID };
			_drawing.AddOccurrence(occ);
			return occ;
		}

		/// <summary>
		/// EditColumnNames values are used as grid column indexes.
		/// </summary>
		private static void Edit(C1FlexGrid grid, int row, EditColumnNames col, string text)
		{
			grid.StartEditing(row, (int)col);
			grid.Editor.Text = text;
			grid.FinishEditing();
		}

		/// <summary>
		/// Hosts a navigator bound to the shared drawing and invoker on a shown form, and hands the
		/// action both the navigator and its LayersEditor grid. The form is disposed after the
		/// action runs.
		/// </summary>
		private void WithNavigator(System.Action<NvgLayers, LayersEditor> act)
		{
			using (Form form = new Form())
			{
				NvgLayers nvg = new NvgLayers(_drawing, _invoker) { Dock = DockStyle.Fill };
				form.Controls.Add(nvg);
				form.Show();
				act(nvg, Ui.Field<LayersEditor>(nvg, "layDisplay"));
			}
		}

		[Fact]
		public void Navigator_lists_the_layers_and_follows_the_manager()
		{
			AddWiresLayer();
			Ui.Run(() => WithNavigator((nvg, grid) =>
			{
				// Row 0 is the fixed row, and rows 1 and 2 are Default and Wires. The Default row
				// reads true, true, "Default" across its first three columns.
				Assert.Equal(3, grid.Rows.Count);
				Assert.Equal(new object[] { true, true, "Default" }, Enumerable.Range(0, 3).Select(c => grid[1, c]));
				Assert.Equal("Wires", grid[2, (int)EditColumnNames.NAME]);
				// The default layer's row takes the grid's DefaultLayerStyle.
				Assert.Same(grid.DefaultLayerStyle, grid.Rows[1].Style);

				// The manager is changed through CopyFrom from an edited clone, and the grid gains
				// a row without being told to refresh.
				LayerManager edited = Layers.Clone();
				edited.AddLayer();
				Layers.CopyFrom(edited);
				Assert.Equal(4, grid.Rows.Count);
			}));
		}

		[Fact]
		public void Ticking_visible_hides_the_layers_occurrences_with_undo_and_redo()
		{
			Layer wires = AddWiresLayer();
			BaseDrawingOccurrence wire = AddOcc(OCC_TYPE.OCC_N_WIRE, wires);
			BaseDrawingOccurrence other = AddOcc(OCC_TYPE.OCC_N_CONNECTOR, Layers.DefaultLayer);
			int dirty = 0;

			Ui.Run(() => WithNavigator((nvg, grid) =>
			{
				nvg.DirtyChanged += (s, e) => dirty++;
				// Starting an edit on the VISIBLE cell of row 2 toggles it at once; no
				// FinishEditing is needed.
				grid.StartEditing(2, (int)EditColumnNames.VISIBLE);

				// DirtyChanged fires once for the toggle, and the command goes to the invoker.
				Assert.Equal(1, dirty);
				Assert.False(wires.Visibility);
				// The wire on Wires is hidden by both flags, while the connector on Default stays
				// visible.
				Assert.False(wire.Visible || wire.VisibleByUser);
				Assert.True(other.Visible);

				// Undo shows the layer and the wire again, and the grid cell is ticked again.
				_invoker.Undo();
				Assert.True(Layers.GetLayer(wires.ID).Visibility && wire.Visible);
				Assert.Equal(true, grid[2, (int)EditColumnNames.VISIBLE]);

				_invoker.Redo();
				Assert.False(Layers.GetLayer(wires.ID).Visibility || wire.Visible);
			}));
		}

		[Fact]
		public void Default_button_sets_the_default_layer_which_cannot_be_selected()
		{
			AddWiresLayer();
			Ui.Run(() => WithNavigator((nvg, grid) =>
			{
				// Row 2 is Wires at index 1. The Default button makes it the default layer, and
				// its row takes the default style.
				grid.Row = 2;
				Ui.Field<ButtonItem>(nvg, "btnDefault").PerformClick();
				Assert.Equal(1, Layers.DefaultLayerIndex);
				Assert.Same(grid.DefaultLayerStyle, grid.Rows[2].Style);

				// The default layer's row cannot be selected, so Row returns to -1.
				grid.Row = 2;
				Assert.Equal(-1, grid.Row);

				_invoker.Undo();
				Assert.Equal(0, Layers.DefaultLayerIndex);
				_invoker.Redo();
				Assert.Equal(1, Layers.DefaultLayerIndex);
			}));
		}

		[Fact]
		public void Layer_manager_edits_a_copy_and_applies_it_on_ok()
		{
			Layer wires = AddWiresLayer();
			BaseDrawingOccurrence wire = AddOcc(OCC_TYPE.OCC_N_WIRE, wires);
			string refused = null;

			Ui.Run(() =>
			{
				Ui.WhenShown<EditLayers>(form =>
				{
					LayersEditor grid = Ui.Field<LayersEditor>(form, "layEdit");
					ButtonItem remove = Ui.Field<ButtonItem>(form, "btnRemove");

					// With no row selected, Remove shows "No layer is selected." and does nothing.
					Ui.AnswerMessage("OK", text => refused = text);
					remove.PerformClick();

					// Removing row 2, Wires, leaves only Default; Add then appends a layer and
					// selects it as row 2.
					grid.Row = 2;
					remove.PerformClick();
					Ui.Field<ButtonItem>(form, "btnAdd").PerformClick();
					Assert.Equal(2, grid.Row);
					Edit(grid, 2, EditColumnNames.NAME, "Connectors");

					// This handler is registered before the button that opens the types dialog,
					// and it ticks Connectors.
					Ui.WhenShown<EditLayersTypes>(types =>
					{
						CheckedListBox list = Ui.Field<CheckedListBox>(types, "lstTypes");
						list.SetItemChecked(list.Items.IndexOf(OccLayerTypes.Connectors), true);
						Ui.Field<ButtonX>(types, "btnOK").PerformClick();
					});
					Ui.Field<ButtonItem>(form, "btnEditTypes").PerformClick();
					Assert.Equal("Connectors", grid[2, (int)EditColumnNames.TYPES]);

					// Row 1 is Default, where Remove and Forward are disabled. Backward moves it
					// to row 2, and the selection follows it.
					grid.Row = 1;
					Assert.False(remove.Enabled);
					Assert.False(Ui.Field<ButtonItem>(form, "btnForward").Enabled);
					Ui.Field<ButtonItem>(form, "btnBackward").PerformClick();
					Assert.Equal(2, grid.Row);

					Ui.Field<ButtonX>(form, "btnOK").PerformClick();
				});
				_invoker.ExecuteCommand(new CmdN2DEditLayers(_drawing));
			});

			// The edits reach the drawing together on OK. The order is swapped, the default index
			// follows Default to 1, and the wire moves to the default layer because its Wires
			// layer was removed.
			Assert.Equal("No layer is selected.", refused);
			Assert.Equal(new[] { "Connectors", "Default" }, Layers.Layers.Select(l => l.Name));
			Assert.Equal(1, Layers.DefaultLayerIndex);
			Assert.Equal(Layers.DefaultLayer.ID, wire.LayerId);

			// One undo brings back both layers and the wire's original layer.
			Ui.Run(() => _invoker.Undo());
			Assert.Equal(new[] { "Default", "Wires" }, Layers.Layers.Select(l => l.Name));
			Assert.Equal(wires.ID, wire.LayerId);
			Ui.Run(() => _invoker.Redo());
			Assert.Equal(2, Layers.LayersCount);
			Assert.Equal(Layers.DefaultLayer.ID, wire.LayerId);
		}

		[Fact]
		public void Layer_manager_refuses_duplicate_names_and_cancel_changes_nothing()
		{
			AddWiresLayer();
			string error = null;

			Ui.Run(() =>
			{
				Ui.WhenShown<EditLayers>(form =>
				{
					// Renaming Wires to "Default" makes two layers share a name.
					Edit(Ui.Field<LayersEditor>(form, "layEdit"), 2, EditColumnNames.NAME, "Default");
					Ui.AnswerMessage("OK", text => error = text);
					// OK is refused with LayersNamesError and the form stays open; Cancel then
					// closes it.
					Ui.Field<ButtonX>(form, "btnOK").PerformClick();
					Assert.True(form.Visible);
					Ui.Field<ButtonX>(form, "btnCancel").PerformClick();
				});
				CmdN2DEditLayers cmd = new CmdN2DEditLayers(_drawing);
				_invoker.ExecuteCommand(cmd);
				// Cancel leaves the command unfinished, and the invoker has nothing to undo.
				Assert.False(cmd.IsFinished);
			});

			Assert.Equal("LayersNamesError", error);
			Assert.Equal(new[] { "Default", "Wires" }, Layers.Layers.Select(l => l.Name));
			Assert.False(_invoker.CanUndo);
		}

		[Fact]
		public void Sort_moves_occurrences_to_the_layers_of_their_types_and_states_with_undo()
		{
			Layer wires = AddWiresLayer();
			// Both flags are turned off so the test can see that a moved occurrence takes its new
			// layer's visibility and selectability.
			wires.Visibility = wires.Selectability = false;
			// Each occurrence starts on the layer that does not match its type.
			BaseDrawingOccurrence wire = AddOcc(OCC_TYPE.OCC_N_WIRE, Layers.DefaultLayer);
			BaseDrawingOccurrence connector = AddOcc(OCC_TYPE.OCC_N_CONNECTOR, wires);
			string message = null;

			Ui.Run(() =>
			{
				Ui.AnswerMessage("OK", text => message = text);
				_invoker.ExecuteCommand(new CmdN2DSortOccsToLayers(_drawing));
			});

			// The wire moves to Wires and becomes invisible and unselectable, while the connector
			// goes to Default.
			Assert.Equal("SortToLayersOK", message);
			Assert.Equal(wires.ID, wire.LayerId);
			Assert.False(wire.Visible || wire.Selectable);
			Assert.Equal(Layers.DefaultLayer.ID, connector.LayerId);
			// Undo puts both occurrences back and makes the wire visible and selectable again.
			_invoker.Undo();
			Assert.Equal(Layers.DefaultLayer.ID, wire.LayerId);
			Assert.True(wire.Visible && wire.Selectable);
			Assert.Equal(wires.ID, connector.LayerId);
			_invoker.Redo();
			Assert.Equal(wires.ID, wire.LayerId);
			Assert.False(wire.Visible || wire.Selectable);
		}

		[Fact]
		public void Layer_manager_refuses_bad_steps_and_keeps_the_default_on_its_layer()
		{
			AddWiresLayer();
			Layer defaultLayer = Layers.DefaultLayer;

			// The default layer at index 0 cannot be removed. Index 0 cannot go forward, and the
			// last index, 1, cannot go backward.
			Assert.False(Layers.RemoveLayer(0));
			Assert.False(Layers.SendForward(0));
			Assert.False(Layers.SendBackward(1));
			// Index 5 is out of range, so the assignment is ignored and the index stays 0.
			Layers.DefaultLayerIndex = 5;
			Assert.Equal(0, Layers.DefaultLayerIndex);

			// Backward moves Default to index 1. DefaultLayer still returns the same object, so
			// the default follows the layer rather than the index.
			Assert.True(Layers.SendBackward(0));
			Assert.Same(defaultLayer, Layers.DefaultLayer);
			// Wires, now at index 0, can be removed, and the default index drops back to 0.
			Assert.True(Layers.RemoveLayer(0));
			Assert.Equal(0, Layers.DefaultLayerIndex);
			Assert.Same(defaultLayer, Layers.DefaultLayer);
		}

		[Fact]
		public void A_layer_has_types_available_only_while_other_layers_leave_some()
		{
			AddWiresLayer();
			// -1 sets every flag bit, so layer 1 claims all types.
			Layers.Layers[1].OccLayerTypes = (OccLayerTypes)(-1);
			// Layer 0 finds no type left, since layer 1 holds them all; layer 1 still finds types
			// because layer 0 leaves them.
			Assert.False(Layers.IsAnyTypeAvailbale(0));
			Assert.True(Layers.IsAnyTypeAvailbale(1));
		}
	}
}
