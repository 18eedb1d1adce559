/*
 * Drives the header dialogs and commands of a nailboard drawing through their real forms. Each
 * test builds a FlexNailboard whose project, variant, workspace and workdesk all carry names, then
 * adds OccNDrawingHeader occurrences made of DHItem entries. It answers ManageDHs or DHEditorForm
 * from Ui.WhenShown callbacks while a CommandInvoker executes CmdN2DManageDHs or CmdN2DFillDH. It
 * then checks item types, values and texts, and undoes and redoes through the same invoker to show
 * the changes go back and come again as one step. xUnit builds a new instance per test, so the
 * drawing and invoker fields start fresh each time. The last test calls
 * DHItemsList.FindDHItemsIntersection directly, with no UI.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using C1.Win.C1FlexGrid;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using QUADATO.Harness.Core.Commands;
using QUADATO.Harness.Core.LibEntities.Enums;
using QUADATO.Harness.Core.Props;
using QUADATO.Harness.Drawing.Commands;
using QUADATO.Harness.Graphics.Hoops.NonIncludes;
using QUADATO.Harness.Nailboard.Forms;
using QUADATO.Harness.Primitives.Grids.FlexGrid;
using QUADATO.Harness.ProjectCore;
using QUADATO.Harness.ProjectCore.Occurrences;
using QUADATO.Harness.ProjectCore.Occurrences.Nailboard;
using QUADATO.Harness.ProjectCore.Organization;
using Xunit;
using Type = QUADATO.Harness.ProjectCore.Occurrences.Nailboard.DHItem.DHItemType;

namespace QUADATO.Harness.Studio.Tests
{
	public class DrawingHeaderTests
	{
		/// <summary>
		/// Kept in a field so the fill test can compare the CRDT item's text with
		/// Created.ToString().
		/// </summary>
		private static readonly DateTime Created = new DateTime(2024, 5, 6, 7, 8, 9);
		/// <summary>
		/// The view and project are set here so that commands and the property tree have both to
		/// work with; the tree shows the project as its own root node.
		/// </summary>
		private readonly FlexNailboard _drawing = new FlexNailboard(null) { CurrentView = new HoopsControl2D_NI(), Project = new FlexProject(null) };
		/// <summary>
		/// Undo and Redo act on the commands executed through this invoker, most recent first.
		/// </summary>
		private readonly CommandInvoker _invoker = new CommandInvoker();

		/// <summary>
		/// Every property group gets its own name, so the tree's root nodes read "Nailboard
		/// [NB-1]", "Project [Proj]", "Variant [V1]", "Workspace [WS]" and "Workdesk [WD]".
		/// </summary>
		public DrawingHeaderTests()
		{
			_drawing.CommonProps.Name = "NB-1";
			_drawing.CommonProps.CreatedDate = Created;
			_drawing.Project.CommonProps.Name = "Proj";
			_drawing.VarCommonProps = new CommonDocProps("var", FlexDocType.VARIANT) { Name = "V1" };
			_drawing.WorksCommonProps.Add(new CommonDocProps("ws", FlexDocType.WORKSPACE) { Name = "WS" });
			_drawing.WorksCommonProps.Add(new CommonDocProps("wd", FlexDocType.WORKDESK) { Name = "WD" });
		}

		/// <summary>
		/// The item is bound to no entity: its entity type is NONE, it has no related id, and its
		/// property id is a text id keyed by key, which is empty by default. Value and Text both
		/// start as value.
		/// </summary>
		private static DHItem Item(string name, string value, Type type = Type.FREETEXT, string key = "")
		{
			return new DHItem(name, value, value, type, DHItem.DHEntityType.NONE, null, new PropID(PROP_TYPE.Text, key, UNIT_CLASS.UNIT_CLASS_NOTHING));
		}

		/// <summary>
		/// A PROPERTY item bound to the drawing's own id. Its key names the drawing property, such
		/// as NAME or CRBY, that a fill reads back; for example, a NAME item holding "stale"
		/// becomes "NB-1".
		/// </summary>
		private DHItem DrawingProp(string name, string key, string value)
		{
			return new DHItem(name, value, value, Type.PROPERTY, DHItem.DHEntityType.NAILBOARD, _drawing.ID, new PropID(PROP_TYPE.Text, key, UNIT_CLASS.UNIT_CLASS_NOTHING));
		}

		/// <summary>
		/// The items are wrapped in a DHItemsList, and the header is added to the drawing, where
		/// the dialogs list it under its name.
		/// </summary>
		private OccNDrawingHeader AddHeader(string name, params DHItem[] items)
		{
			OccNDrawingHeader dh = new OccNDrawingHeader(null, _drawing) { Name = name, DHItems = new DHItemsList(items) };
			_drawing.AddOccurrence(dh);
			return dh;
		}

		/// <summary>
		/// Types through the grid's editor, so the grid's own start and finish editing handling
		/// runs.
		/// </summary>
		private static void Edit(C1FlexGrid grid, int row, int col, string text)
		{
			grid.StartEditing(row, col);
			grid.Editor.Text = text;
			grid.FinishEditing();
		}

		/// <summary>
		/// Pairs each item's Type with its Value; the assertions compare these pairs before and
		/// after undo.
		/// </summary>
		private static IEnumerable<(Type, string)> Types(OccNDrawingHeader dh) => dh.DHItems.Select(i => (i.Type, i.Value));

		private static IEnumerable<string> Shown(OccNDrawingHeader dh) => dh.DHItems.Select(i => i.Text);

		/// <summary>
		/// Row 0 is skipped as the fixed row. The method returns the first tree row whose DHItem
		/// has a related property named key; First throws if no row matches.
		/// </summary>
		private static int PropRow(FlexFlexGridTreeSupport props, string key)
		{
			return Enumerable.Range(1, props.Rows.Count - 1).First(r => (props.Rows[r].UserData as DHItem)?.RelProp.Name == key);
		}

		[Fact]
		public void Manage_dialog_assigns_customs_holds_and_drops_items_with_undo_and_redo()
		{
			// Item 2 shows "2020" while its value is "d". After Hold its value reads "2020", so
			// holding keeps the shown text.
			OccNDrawingHeader dh = AddHeader("DH1", Item("Title", "t"), DrawingProp("Drawn", "CRBY", "me"), Item("Date", "d"), Item("Old", "o"));
			dh.DHItems[2].Text = "2020";

			// The callback is registered first, and it drives the dialog that the command opens
			// below.
			Ui.Run(() =>
			{
				Ui.WhenShown<ManageDHs>(dlg =>
				{
					FlexFlexGrid grid = Ui.Field<FlexFlexGrid>(dlg, "flexDH");
					FlexFlexGridTreeSupport props = Ui.Field<FlexFlexGridTreeSupport>(dlg, "flexProps");
					// The combo lists header names only, here the single DH1.
					Assert.Equal(new object[] { "DH1" }, Ui.Field<ComboBoxEx>(dlg, "cmbDHs").Items.Cast<object>());
					// Level 0 nodes are the group nodes, one per property group, listed in the
					// order set up in the constructor.
					Assert.Equal(new[] { "Nailboard [NB-1]", "Project [Proj]", "Variant [V1]", "Workspace [WS]", "Workdesk [WD]" },
						Enumerable.Range(1, props.Rows.Count - 1).Where(r => props.Rows[r].Node.Level == 0).Select(r => props[r, 0]));
					// The property item shows its value "me" in column 1 of row 2.
					Assert.Equal("me", grid[2, 1]);

					// Row 1 is a group node, so selecting it is refused and Row falls back to -1.
					props.Row = 1;
					Assert.Equal(-1, props.Row);
					// Assign needs both a header row and a property row. Item 1 is bound to the
					// drawing's NAME, so its value becomes "NB-1" and its type PROPERTY.
					grid.Row = 1;
					props.Row = PropRow(props, "NAME");
					Ui.Field<ButtonItem>(dlg, "btnAssign").PerformClick();
					// Custom turns the property item back into a free text with an empty value.
					grid.Row = 2;
					Ui.Field<ButtonItem>(dlg, "btnCustom").PerformClick();
					grid.Row = 3;
					Ui.Field<ButtonItem>(dlg, "btnHold").PerformClick();
					// Redundant marks the last item REDUNDANT and empties its value.
					grid.Row = 4;
					Ui.Field<ButtonItem>(dlg, "btnRedundant").PerformClick();
					// The assigned row shows the item name, the new value, and a source built from
					// the entity type and the property key.
					Assert.Equal(new object[] { "Title", "NB-1", "NAILBOARD: NAME" }, Enumerable.Range(0, 3).Select(c => grid[1, c]));
					// Each state gets its own row style, which is how the dialog marks pending
					// changes before OK.
					Assert.Equal(new[] { "DH_ASSIGNED", "DH_CUSTOM", "DH_HOLD", "DH_REDUNDANT" }, Enumerable.Range(1, 4).Select(r => grid.Rows[r].Style.Name));

					// Only OK applies the marked changes; the cancel test shows they are dropped
					// otherwise.
					Ui.Field<ButtonX>(dlg, "btnOK").PerformClick();
				});
				_invoker.ExecuteCommand(new CmdN2DManageDHs(_drawing));
			});

			var after = new[] { (Type.PROPERTY, "NB-1"), (Type.FREETEXT, ""), (Type.HOLDED, "2020"), (Type.REDUNDANT, "") };
			Assert.Equal(after, Types(dh));
			// Assign also binds the item to the drawing's id.
			Assert.Equal(_drawing.ID, dh.DHItems[0].RelId);
			// One undo restores all four items, including the original CRBY property item with
			// "me".
			_invoker.Undo();
			Assert.Equal(new[] { (Type.FREETEXT, "t"), (Type.PROPERTY, "me"), (Type.FREETEXT, "d"), (Type.FREETEXT, "o") }, Types(dh));
			_invoker.Redo();
			Assert.Equal(after, Types(dh));
		}

		[Fact]
		public void Cancel_in_the_manage_dialog_leaves_the_headers()
		{
			OccNDrawingHeader dh = AddHeader("DH1", Item("Title", "t"));
			CmdN2DManageDHs cmd = new CmdN2DManageDHs(_drawing);

			Ui.Run(() =>
			{
				Ui.WhenShown<ManageDHs>(dlg =>
				{
					Ui.Field<FlexFlexGrid>(dlg, "flexDH").Row = 1;
					Ui.Field<ButtonItem>(dlg, "btnRedundant").PerformClick();
					// The change is marked and then cancelled, so the command stays unfinished and
					// the item stays a free text.
					Ui.Field<ButtonX>(dlg, "btnCancel").PerformClick();
				});
				_invoker.ExecuteCommand(cmd);
			});

			Assert.False(cmd.IsFinished);
			Assert.Equal(new[] { (Type.FREETEXT, "t") }, Types(dh));
		}

		[Fact]
		public void Fill_button_asks_free_texts_rereads_properties_and_fills_with_undo_and_redo()
		{
			// When Fill rereads an item bound to CRBY, this is the value it reads.
			_drawing.CommonProps.CreatedBy = "jane";
			// The items cover each case the fill meets: a free text to ask for, a stale NAME
			// property, a CRDT property, a free text that gets CRBY assigned below, a held item
			// and a redundant one.
			OccNDrawingHeader dh = AddHeader("DH1", Item("Title", "t"), DrawingProp("Drawing", "NAME", "stale"), DrawingProp("Created", "CRDT", Created.ToString()), Item("Owner", "nobody"),
				Item("Kept", "k", Type.HOLDED), Item("Dropped", "x", Type.REDUNDANT));
			// This SOURCE_NAME property with data source DS_ALL is filled from the storage entry
			// for the harness below.
			DHItem source = DrawingProp("Source", "SOURCE_NAME", "");
			source.DataSourceID = "DS_ALL";
			dh.DHItems.Add(source);
			// The fill yields "W1", the occurrence's own Name, not the "old" name kept in the
			// storage entry.
			BaseOccurrence harness = new BaseOccurrence(null, OCC_TYPE.OCC_W_HARNESS) { Name = "W1" };
			_drawing.DataSourceOffLineStorageList.Add(new DataSourceOffLineStorage { ReportedObjectID = harness.ID, ReportedObjectName = "old" });
			CmdN2DManageDHs cmd = new CmdN2DManageDHs(_drawing);

			Ui.Run(() =>
			{
				Ui.WhenShown<ManageDHs>(dlg =>
				{
					// The editor opens during the fill to ask for free texts; row 1 is Title.
					Ui.WhenShown<DHEditorForm>(editor =>
					{
						Edit(Ui.Field<FlexFlexGrid>(editor, "flexItems"), 1, 1, "New title");
						Ui.Field<ButtonX>(editor, "btnOK").PerformClick();
					});
					FlexFlexGridTreeSupport props = Ui.Field<FlexFlexGridTreeSupport>(dlg, "flexProps");
					// Row 4 is "Owner". Assigning CRBY to it before filling makes the fill read
					// CreatedBy into it.
					Ui.Field<FlexFlexGrid>(dlg, "flexDH").Row = 4;
					props.Row = PropRow(props, "CRBY");
					Ui.Field<ButtonItem>(dlg, "btnAssign").PerformClick();
					// With the full-date box checked, the CRDT item is filled with
					// Created.ToString().
					Ui.Field<CheckBoxX>(dlg, "chkFullDate").Checked = true;
					Ui.Field<ButtonX>(dlg, "btnFill").PerformClick();
				});
				_invoker.ExecuteCommand(cmd);
			});

			// These are the expected texts in item order: the edited title, the current name, the
			// creation date, CreatedBy, the held "k" untouched, the redundant item emptied, and
			// the source name.
			string[] filled = { "New title", "NB-1", Created.ToString(), "jane", "k", "", "W1" };
			// The manage command records that it went on to the fill.
			Assert.True(cmd.ExecuteFillCommand);
			Assert.Equal(filled, Shown(dh));
			// One undo takes back both the assignment and the fill, so Owner is again a FREETEXT
			// showing "nobody".
			_invoker.Undo();
			Assert.Equal(new[] { "t", "stale", Created.ToString(), "nobody", "k", "x", "" }, Shown(dh));
			Assert.Equal(Type.FREETEXT, dh.DHItems[3].Type);
			_invoker.Redo();
			Assert.Equal(filled, Shown(dh));
		}

		[Fact]
		public void Fill_button_keeps_the_headers_filled_before_a_cancelled_editor_as_one_command()
		{
			OccNDrawingHeader dh1 = AddHeader("DH1", Item("Title", "a"));
			OccNDrawingHeader dh2 = AddHeader("DH2", Item("Title", "b"));
			CmdN2DManageDHs cmd = new CmdN2DManageDHs(_drawing);

			Ui.Run(() =>
			{
				Ui.WhenShown<ManageDHs>(dlg =>
				{
					Ui.WhenShown<DHEditorForm>(editor =>
					{
						// The editor opens once per header. This nested handler cancels the second
						// one, for DH2, after DH1 was filled with "A".
						Ui.WhenShown<DHEditorForm>(second => Ui.Field<ButtonX>(second, "btnCancel").PerformClick());
						Edit(Ui.Field<FlexFlexGrid>(editor, "flexItems"), 1, 1, "A");
						Ui.Field<ButtonX>(editor, "btnOK").PerformClick();
					});
					Ui.Field<ButtonX>(dlg, "btnFill").PerformClick();
				});
				_invoker.ExecuteCommand(cmd);
			});

			// Cancelling the later editor still finishes the command. DH1 keeps "A", DH2 keeps
			// "b", and the result undoes and redoes as a single step.
			Assert.True(cmd.IsFinished);
			Assert.Equal(new[] { "A" }, Shown(dh1));
			Assert.Equal(new[] { "b" }, Shown(dh2));
			_invoker.Undo();
			Assert.Equal(new[] { "a" }, Shown(dh1));
			_invoker.Redo();
			Assert.Equal(new[] { "A" }, Shown(dh1));
		}

		[Fact]
		public void Fill_editor_marks_differing_values_and_its_cancel_stops_the_fill()
		{
			OccNDrawingHeader dh1 = AddHeader("DH1", Item("Title", "a"), Item("Rev", "1"));
			OccNDrawingHeader dh2 = AddHeader("DH2", Item("Title", "b"), Item("Rev", "1"), Item("Own", "x"));
			// Both headers are filled directly, without the manage dialog.
			CmdN2DFillDH cmd = new CmdN2DFillDH(_drawing, new List<OccNDrawingHeader> { dh1, dh2 }, false);

			Ui.Run(() =>
			{
				Ui.WhenShown<DHEditorForm>(editor =>
				{
					FlexFlexGrid grid = Ui.Field<FlexFlexGrid>(editor, "flexItems");
					// Only Title and Rev are in both headers, so the grid has the fixed row plus 2
					// rows, 3 in all.
					Assert.Equal(3, grid.Rows.Count);
					// Title is "a" in one header and "b" in the other, so its row is styled
					// DH_MULTIPLE. Rev is "1" in both and has no style.
					Assert.Equal("DH_MULTIPLE", grid.Rows[1].Style?.Name);
					Assert.Null(grid.Rows[2].Style);
					Ui.Field<ButtonX>(editor, "btnCancel").PerformClick();
				});
				_invoker.ExecuteCommand(cmd);
			});

			// Cancel in the editor stops the fill: the command is unfinished and DH1 keeps "a" and
			// "1".
			Assert.False(cmd.IsFinished);
			Assert.Equal(new[] { "a", "1" }, Shown(dh1));
		}

		/// <summary>
		/// With withItems false, DH2 has no items and the refusal is dhCannotBeModified. With true,
		/// both headers have items but share no name, and the refusal is dhNoCommonItem.
		/// </summary>
		[Theory]
		[InlineData(false, "dhCannotBeModified")]
		[InlineData(true, "dhNoCommonItem")]
		public void Fill_refuses_headers_without_items_or_without_common_items(bool withItems, string expected)
		{
			OccNDrawingHeader dh1 = AddHeader("DH1", Item("Title", "a"));
			OccNDrawingHeader dh2 = withItems ? AddHeader("DH2", Item("Other", "b")) : AddHeader("DH2");
			CmdN2DFillDH cmd = new CmdN2DFillDH(_drawing, new List<OccNDrawingHeader> { dh1, dh2 }, false);
			string message = null;

			Ui.Run(() =>
			{
				// The message box text is captured and answered with OK, so the command can
				// return.
				Ui.AnswerMessage("OK", text => message = text);
				_invoker.ExecuteCommand(cmd);
			});

			Assert.Equal(expected, message);
			Assert.False(cmd.IsFinished);
		}

		[Fact]
		public void Intersection_keeps_items_of_every_list_and_tells_which_values_differ()
		{
			// The first list holds A, B and C; the second holds B and A, with A set to "2". Only A
			// and B are in both.
			DHItemsList first = new DHItemsList { Item("A", "1"), Item("B", "1"), Item("C", "1") };
			DHItemsList second = new DHItemsList { Item("B", "1"), Item("A", "2") };

			DHItemsList common = DHItemsList.FindDHItemsIntersection(new List<DHItemsList> { first, second },
				out Dictionary<string, bool> multiple, out List<DHItemsList> clones);

			// The result keeps the order of the first list.
			Assert.Equal(new[] { "A", "B" }, common.Select(i => i.Name));
			// The result holds copies of the items, not the first list's own objects.
			Assert.NotSame(first[0], common[0]);
			// The dictionary is keyed by name. A has "1" and "2", so it maps to true; B is "1" in
			// both, so it maps to false.
			Assert.Equal(new Dictionary<string, bool> { { "A", true }, { "B", false } }, multiple);
			// clones[0] copies the whole first list, all three items with their values unchanged.
			Assert.Equal(new[] { "1", "1", "1" }, clones[0].Select(i => i.Value));
			Assert.NotSame(second, clones[1]);
		}
	}
}
