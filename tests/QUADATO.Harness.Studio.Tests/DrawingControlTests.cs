/*
 * Tests for the nailboard drawing control. Each test adds occurrences to a fresh FlexNailboard and
 * then calls Open, which puts the control and its side-bar navigators in a window, runs SetUp and
 * Activate, and only then subscribes to CommandFinished, so _finished lists every command that
 * finishes afterwards. Tests drive named actions fetched by Ac, click side-bar fields, and check
 * enabled or visible states, checked radio controls, Modified, and which command types finished.
 * Dialog and message answers are registered before the action that raises them. Dispose tears down
 * the control, when one was opened, before the window.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using QUADATO.Harness.Actuator.Commands.BaseCommands;
using QUADATO.Harness.Actuator.Commands.CableDrawing;
using QUADATO.Harness.Actuator.Commands.Nailboard;
using QUADATO.Harness.AppCore.Navigators;
using QUADATO.Harness.AppCore.Shared;
using QUADATO.Harness.AppCore.StudioCommon.TreeView;
using QUADATO.Harness.AppCore.UIProvider;
using QUADATO.Harness.CableDrawing.Forms;
using QUADATO.Harness.Core.Graphicals;
using QUADATO.Harness.Core.Interfaces;
using QUADATO.Harness.Core.LibEntities.Enums;
using QUADATO.Harness.Core.Props;
using QUADATO.Harness.Core.Settings;
using QUADATO.Harness.Drawing.Commands;
using QUADATO.Harness.Drawing.Controls;
using QUADATO.Harness.Drawing.Forms;
using QUADATO.Harness.Graphics.GraphicsControls;
using QUADATO.Harness.Nailboard.Forms;
using QUADATO.Harness.Primitives.ActionControls;
using QUADATO.Harness.ProjectCore;
using QUADATO.Harness.ProjectCore.Occurrences;
using QUADATO.Harness.ProjectCore.Occurrences.CableDrawing;
using QUADATO.Harness.ProjectCore.Occurrences.Nailboard;
using Xunit;
using Action = QUADATO.Harness.Common.Actions.Action;

namespace QUADATO.Harness.Studio.Tests
{
	public class DrawingControlTests : IDisposable
	{
		/// <summary>
		/// The drawing has its project before any control exists; xUnit builds a new instance per
		/// test, so occurrences never carry over between tests.
		/// </summary>
		private readonly FlexNailboard _drawing = new FlexNailboard(null) { Project = new FlexProject(null) };
		private readonly List<BasePointCommand> _finished = new List<BasePointCommand>();
		private readonly Form _window = new Form();
		/// <summary>
		/// Stays null when a test never calls Open, which is why Dispose uses the null-conditional
		/// call.
		/// </summary>
		private NailboardControl _control;
		/// <summary>
		/// Indexes used below are 0 general info, 1 properties, 2 tree and 3 layers, the order the
		/// first test asserts.
		/// </summary>
		private List<SideBarItem> _sideBar;

		/// <summary>
		/// Opens the drawing as the start does: the control and its side bar in a window, set up, then activated
		/// </summary>
		private void Open(bool libraryExists = true)
		{
			_control = new NailboardControl(new BaseUIProvider(), _drawing) { Dock = DockStyle.Fill };
			_sideBar = _control.GetSideBarItems().ToList();
			// The side-bar controls share the window with the control, and the window is shown
			// before SetUp and Activate run.
			_window.Controls.AddRange(_sideBar.Select(i => i.Control).Concat(new Control[] { _control }).ToArray());
			_window.Show();
			_control.SetUp(libraryExists, false);
			_control.Activate();
			// The handler is attached last, so commands that finish during SetUp or Activate never
			// reach _finished.
			_control.CommandInvoker.CommandFinished += (s, e) => _finished.Add(e.Command);
		}

		/// <summary>
		/// Looks up an Action of the control by its field name through Ui.Field.
		/// </summary>
		private Action Ac(string name) => Ui.Field<Action>(_control, name);

		/// <summary>
		/// Returns the same occurrence with its own type, so a test can add it and keep a typed
		/// reference in one statement.
		/// </summary>
		private T Add<T>(T occ) where T : BaseOccurrence
		{
			_drawing.AddOccurrence(occ);
			return occ;
		}

		/// <summary>
		/// The tree is the first child control of the third side-bar item, so this only works after
		/// Open.
		/// </summary>
		private EntityTreeViewEx Tree => (EntityTreeViewEx)_sideBar[2].Control.Controls[0];

		public void Dispose()
		{
			Ui.Run(() =>
			{
				_control?.BeforeDestroy();
				_window.Dispose();
			});
		}

		/// <summary>
		/// A derived occurrence whose ParentID is the given document ID; it returns itself as its
		/// data source and exposes its base ID as IDW.
		/// </summary>
		private class DerivedOcc : BaseDrawingOccurrence, IDerivedDrawingOccurrence, IDataSource
		{
			public DerivedOcc(string sourceDocId)
				: base(null, OCC_TYPE.OCC_N_CONNECTOR)
			{
				ParentID = sourceDocId;
			}

			public string IDW => ID;

			public string ParentID { get; }

			public IDataSource GetSource() => this;
		}

		[Fact]
		public void SideBar_GivesFourNavigators_LayerButtonsRunTheLayerCommands_ChangesModify()
		{
			Ui.Run(() =>
			{
				Open();
				Assert.Equal(new[] { "General_Info", "Props", "Nailboard_Tree", "Layers" }, _sideBar.Select(i => i.ID));
				Assert.Equal(new[] { typeof(NvgGeneralInfoDrawing), typeof(NvgProperties), typeof(NvgTreeView), typeof(NvgLayers) }, _sideBar.Select(i => i.Control.GetType()));

				// Registered before the click that opens EditLayers, so the OK press answers that
				// dialog.
				Ui.WhenShown<EditLayers>(form => Ui.Field<ButtonX>(form, "btnOK").PerformClick());
				Ui.Field<ButtonItem>(_sideBar[3].Control, "btnManager").PerformClick();
				Assert.IsType<CmdN2DEditLayers>(_finished.Single());
				Assert.True(_control.Modified);

				// Reset first so the following assertion concerns the sort alone: answering its
				// message finishes the sort command but leaves Modified false.
				_control.Modified = false;
				Ui.AnswerMessage("OK");
				Ui.Field<ButtonItem>(_sideBar[3].Control, "btnSort").PerformClick();
				Assert.IsType<CmdN2DSortOccsToLayers>(_finished.Last());
				Assert.False(_control.Modified);

				Ui.Field<TextBoxX>(_sideBar[0].Control, "txtDescription").Text = "Door harness";
				Assert.True(_control.Modified);
			});
		}

		[Fact]
		public void Actions_EachHasItsControl_ToolActionsRunTheirCommands()
		{
			Ui.Run(() =>
			{
				Add(new OccNBorder(null));
				Open();
				// Selecting the border node gives the loop below a selection to work on.
				Tree.SelectedNode = Tree.Nodes[0];
				// Distinct makes an action listed twice count once.
				List<Action> all = Ui.Field<Common.Actions.ActionList>(_control, "alpBaseLC").Actions.Distinct().ToList();
				Dictionary<Action, ActionControlBase> exposed = _control.ExposedActions.ToDictionary(c => c.Action);
				// These five actions get no control; every other action of alpBaseLC must be
				// exposed, and ToDictionary would throw if one action had two controls.
				string[] unexposed = { "acCmdRecord", "acCmdPlay", "acCmdPlayOne", "acCmdStop", "acDBGBoundingBox" };
				Assert.Equal(all.Where(a => !unexposed.Contains(a.Name)).OrderBy(a => a.Name), exposed.Keys.OrderBy(a => a.Name));
				Assert.IsType<ActionControlRadio>(exposed[Ac("acAddLine")]);
				Assert.IsType<ActionControlButton>(exposed[Ac("acEditLayers")]);

				// These actions are left out of the loop; every other exposed action must finish
				// exactly one command from the Actuator command namespaces.
				string[] noTool = { "acHide", "acShow", "acHideAllNotMe", "acShowAllHidden", "acZoomEntity", "acFitScene", "acPrint", "acPrintN",
					"acHiddenSelectMode", "acEditLayers", "acSortOccs", "acEditDH", "acInsertNotesTable", "acGoToSource", "acExport2D" };
				foreach (Action action in exposed.Keys.Where(a => !noTool.Contains(a.Name)))
				{
					_finished.Clear();
					action.DoExecute();
					Assert.StartsWith("QUADATO.Harness.Actuator.Commands.", _finished.Single().GetType().Namespace);
				}
				// Running a radio action checks its control and unchecks the one acAddLine checked
				// in the loop.
				Ac("acInsertOuterDimension").DoExecute();
				Assert.True(((ActionControlRadio)exposed[Ac("acInsertOuterDimension")]).Checked);
				Assert.False(((ActionControlRadio)exposed[Ac("acAddLine")]).Checked);
			});
		}

		[Theory]
		[InlineData("btnOK", true)]
		[InlineData("btnCancel", false)]
		public void EditHeaders_RunsManageDHs_ModifiesWhenFinished(string button, bool modified)
		{
			Ui.Run(() =>
			{
				Open();
				Ui.WhenShown<ManageDHs>(dlg => Ui.Field<ButtonX>(dlg, button).PerformClick());
				Ac("acEditDH").DoExecute();
				Assert.Equal(modified, _control.Modified);
				// OK finishes one CmdN2DManageDHs and sets Modified; Cancel finishes none and
				// leaves Modified false.
				Assert.Equal(modified ? 1 : 0, _finished.OfType<CmdN2DManageDHs>().Count());
			});
		}

		[Fact]
		public void FinishedCommandAndUndo_RefreshTheWireRunTables()
		{
			Ui.Run(() =>
			{
				OccNWireRunTable table = Add(new OccNWireRunTable(null, _drawing));
				// A header row only, so the expected contents below are this row plus one row per
				// wire run name.
				table.SetTableContent(new[,] { { "Name" } });
				Add(new OccNWireRun(null)).Values["Name"] = "W1";
				Open();
				Ac("acAddLine").DoExecute();
				Assert.Equal(new[,] { { "Name" }, { "W1" } }, table.TableConfigurationUI.TContent);

				// W2 is added without any command; the tool commands' Undo changes nothing, so the
				// third row can only come from the refresh that the undo itself triggers.
				Add(new OccNWireRun(null)).Values["Name"] = "W2";
				_control.CommandInvoker.Undo();
				Assert.Equal(new[,] { { "Name" }, { "W1" }, { "W2" } }, table.TableConfigurationUI.TContent);
			});
		}

		[Theory]
		[InlineData("", false, false, false, false, false)]
		[InlineData("line", true, true, true, true, false)]
		[InlineData("line noFlipV", true, true, false, true, false)]
		[InlineData("noFlipH", true, false, true, true, false)]
		[InlineData("line grid", true, true, true, false, false)]
		[InlineData("frame", true, true, true, true, true)]
		[InlineData("frame line", true, true, true, true, false)]
		public void Selection_SetsZOrderFlipHideAllButMeAndPrintActions(string selection, bool zOrder, bool flipH, bool flipV, bool hideAllButMe, bool print)
		{
			Ui.Run(() =>
			{
				Open();
				// Each space-separated kind adds one selected occurrence: frame, grid, or a line,
				// with noFlipV and noFlipH giving a line with one flip disallowed. For example,
				// "line grid" keeps z-order and both flips but disables hide-all-but-me, and
				// acPrintN is visible only for "frame" alone.
				foreach (string kind in selection.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
				{
					BaseOccurrence occ = kind == "frame" ? new OccNPrintFrame(null) : kind == "grid" ? new OccNLocalGrid(null) : (BaseOccurrence)new BaseDrawingOccurrence(null, OCC_TYPE.OCC_LINE);
					occ.DisabledActions = kind == "noFlipV" ? DisabledActionsEnum.NotAllowedFlipVertical : kind == "noFlipH" ? DisabledActionsEnum.NotAllowedFlipHorizontal : DisabledActionsEnum.None;
					_drawing.SelectSet.Add(Add(occ));
				}

				Assert.All(new[] { "acBringFront", "acBringForward", "acSendBack", "acSendBackward" }, a => Assert.Equal(zOrder, Ac(a).Enabled));
				Assert.Equal(new[] { flipH, flipV, hideAllButMe, print }, new[] { Ac("acFlipHorizontal").Enabled, Ac("acFlipVertical").Enabled, Ac("acHideAllNotMe").Enabled, Ac("acPrintN").Visible });
			});
		}

		[Fact]
		public void TreePick_SelectsTheOccurrence_HideHidesIt()
		{
			Ui.Run(() =>
			{
				BaseDrawingOccurrence line = Add(new BaseDrawingOccurrence(null, OCC_TYPE.OCC_LINE));
				Open();
				Tree.SelectedNode = Tree.Nodes[0];
				// Picking a tree node makes that occurrence the whole selection, which enables the
				// z-order actions.
				Assert.Equal(new BaseOccurrence[] { line }, _drawing.SelectSet.GetSelectionArray());
				Assert.True(Ac("acBringFront").Enabled);

				Ac("acHide").DoExecute();
				Assert.False(line.Visible);
			});
		}

		[Fact]
		public void RasterAndBorder_SetPlaceRasterAndFitBackground_WhileActive()
		{
			Ui.Run(() =>
			{
				OccNRaster raster = Add(new OccNRaster(null));
				Open();
				// While active, acPlaceRaster is disabled as long as a raster exists, and
				// acFitBackground is enabled only while a border exists; both follow each add and
				// remove.
				Assert.False(Ac("acPlaceRaster").Enabled);
				Assert.False(Ac("acFitBackground").Enabled);

				OccNBorder border = Add(new OccNBorder(null));
				Assert.True(Ac("acFitBackground").Enabled);
				_drawing.RemoveOccurrence(raster);
				Assert.True(Ac("acPlaceRaster").Enabled);
				_drawing.RemoveOccurrence(border);
				Assert.False(Ac("acFitBackground").Enabled);

				// After Deactivate the states stop following the drawing: adding a raster leaves
				// acPlaceRaster enabled.
				_control.Deactivate();
				Add(new OccNRaster(null));
				Assert.True(Ac("acPlaceRaster").Enabled);
			});
		}

		[Fact]
		public void Print_PrintsTheFrameSelectedInTheTree_ElseTheDrawingsOnlyOne()
		{
			Ui.Run(() =>
			{
				OccNPrintFrame first = Add(new OccNPrintFrame(null));
				Open();
				// With one frame, acPrint prints it although nothing is selected.
				Ac("acPrint").DoExecute();
				Assert.IsType<CmdN2DPrint>(_finished.Single());

				Add(new OccNPrintFrame(null));
				// With two frames, the frame picked in the tree is printed, giving a second print
				// command.
				Tree.SelectedNode = Tree.Nodes.OfType<DatTreeNodeEx<BaseOccurrence>>().Single(n => n.Data == first);
				Ac("acPrint").DoExecute();
				Assert.Equal(2, _finished.OfType<CmdN2DPrint>().Count());
			});
		}

		[Theory]
		[InlineData(0, "Yes", 1)]
		[InlineData(0, "No", 0)]
		[InlineData(2, "OK", 2)]
		public void Print_WithoutAFrameOffersOne_WithSeveralAsksToSelectOne(int frames, string answer, int framesAfter)
		{
			Ui.Run(() =>
			{
				for (int i = 0; i < frames; i++)
				{
					Add(new OccNPrintFrame(null));
				}
				Open();
				string message = null;
				Ui.AnswerMessage(answer, text => message = text);
				Ac("acPrint").DoExecute();

				// No frame asks to create one, and Yes adds it while No adds none; two unselected
				// frames ask for a selection and add none. No print command finishes in any case.
				Assert.Equal(frames == 0 ? "CreateNewPrintFrame" : "PleaseSelectPrintFrame", message);
				Assert.Equal(framesAfter, _drawing.GetOrganizerOccurrences<OccNPrintFrame, OccNPrintFrame>().Count());
				Assert.Empty(_finished);
			});
		}

		[Fact]
		public void InsertNotesTable_NeedsTheNotesFile_ThenRunsItsTool()
		{
			Ui.Run(() =>
			{
				Open();
				string message = null;
				Ui.AnswerMessage("OK", text => message = text);
				Ac("acInsertNotesTable").DoExecute();
				Assert.Equal("No file for notes has been set.", message);
				Assert.Empty(_finished);

				// The path is cleared right after the call and before the assertion, so this
				// shared setting is not left set for later tests when the assertion fails.
				StudioSettings.Instance.CableDrawingNotesPath = "notes.txt";
				Ac("acInsertNotesTable").DoExecute();
				StudioSettings.Instance.CableDrawingNotesPath = null;
				Assert.IsType<CmdC2DInsertCuNotesTable<WizCreateNotesTable>>(_finished.Single());
			});
		}

		[Fact]
		public void Licence_RefusesExport2DAndGoToSource()
		{
			Ui.Run(() =>
			{
				FlexWorkspace workspace = new FlexWorkspace(null);
				// The occurrence's parent is a workspace ID; executing both actions finishes no
				// command and leaves both disabled.
				DerivedOcc derived = Add(new DerivedOcc(workspace.ID));
				Open();
				_drawing.SelectSet.Add(derived);
				Ac("acExport2D").DoExecute();
				Ac("acGoToSource").DoExecute();

				Assert.False(Ac("acExport2D").Enabled);
				Assert.False(Ac("acGoToSource").Enabled);
				Assert.Empty(_finished);
			});
		}

		[Fact]
		public void TreeNodes_TakeTheirIcon_RapidPrototypeFirst_ThenByOccurrence_ThenByType()
		{
			Ui.Run(() =>
			{
				// An end node with a control path and its own tree view type, so it can take a
				// different icon from the plain node after it.
				OccCNode endNode = new OccCNode(null) { ControlPath = new OccCTwist(null), TreeViewType = OCC_TYPE.DWG_OCC_V_NODE_END };
				BaseOccurrence[] occs =
				{
					new BaseDrawingOccurrence(null, OCC_TYPE.OCC_MECH_COMPONENT) { RapidPrototype = true },
					new OccCPin(null) { IsSuperPin = true, RapidPrototype = true },
					endNode,
					new OccCNode(null),
					new BaseDrawingOccurrence(null, OCC_TYPE.OCC_MECH_COMPONENT),
					new OccNPrintFrame(null)
				};
				foreach (BaseOccurrence occ in occs)
				{
					Add(occ);
				}
				Open();

				// One image index per node in the order added; the same occurrence type gets
				// different indexes with and without RapidPrototype, and the end node differs from
				// the plain node.
				Assert.Equal(new[] { 190, 246, 212, 213, 146, 152 }, Tree.Nodes.Cast<TreeNode>().Select(n => n.ImageIndex));
				// The list must be long enough for every index asserted above.
				Assert.True(Ui.Field<ImageList>(_control, "icons").Images.Count >= 259);
			});
		}

		[Fact]
		public void Save_TakesTheNavigatorsAndGridsIntoTheDrawing_OnlyWhenModified()
		{
			Ui.Run(() =>
			{
				_drawing.CommonProps.CustomProps.Add(new Property(new PropID(PROP_TYPE.Text, "Customer", UNIT_CLASS.UNIT_CLASS_NOTHING), "ACME"));
				OccNLocalGrid grid = Add(new OccNLocalGrid(null));
				Open();
				// The revision is typed and then Modified is cleared, so the first validation
				// copies nothing and RevisionText stays null.
				Ui.Field<TextBoxX>(_sideBar[0].Control, "txtRevison").Text = "C";
				_control.Modified = false;
				Assert.True(_control.ValidateContent(new StringBuilder(), new StringBuilder()));
				Assert.Null(_drawing.CommonProps.RevisionText);

				C1FlexGrid props = Ui.Field<C1FlexGrid>(_sideBar[1].Control, "grdProps");
				// The cell edited at row 1, column 1 lands in the single custom property, as the
				// final assertion on CustomProps[0] shows.
				props.StartEditing(1, 1);
				props.Editor.Text = "Umbrella";
				props.FinishEditing();
				Ui.Field<TextBoxX>(_sideBar[0].Control, "txtScale").Text = "1:2";
				Ui.Field<TextBoxX>(_sideBar[0].Control, "txtDescription").Text = "Door harness";
				// These edits set Modified again, so validation now copies all the text fields,
				// including the earlier revision "C", the edited property and the local grid into
				// the drawing.
				Assert.True(_control.ValidateContent(new StringBuilder(), new StringBuilder()));

				Assert.Equal(new[] { "C", "1:2", "Door harness", "Umbrella" }, new[] { _drawing.RevisionText, _drawing.ScaleText, _drawing.CommonProps.Description, _drawing.CommonProps.CustomProps[0].ValueHolder.StrVal });
				Assert.Equal(new BaseOccurrence[] { grid }, _drawing.Grids);
			});
		}

		[Fact]
		public void Opening_JoinsTheViewAndLayers_StartsFreeDrawing_LibraryEnablesPlacing()
		{
			Ui.Run(() =>
			{
				Add(new OccNBorder(null));
				Open(libraryExists: false);
				IGraphicsControl2D view = (IGraphicsControl2D)_control.GraphicsControl;
				// Opening makes the control's view the drawing's current view and gives the view
				// and the layer manager one z-order manager, switched on.
				Assert.Same(view, _drawing.CurrentView);
				Assert.Same(view.ZOrderMng, _drawing.LayerMan.ZOrderMan);
				Assert.True(view.ZOrderMng.SwitchOn);
				// Without a library, the four place actions are disabled, while fit-background (a
				// border exists) and place-raster (no raster yet) stay enabled.
				Assert.True(Ac("acFitBackground").Enabled);
				Assert.True(Ac("acPlaceRaster").Enabled);
				Assert.True(((ActionControlRadio)_control.ExposedActions.Single(c => c.Action == Ac("acDrawFree"))).Checked);
				Assert.All(new[] { "acPlacePartSymbol", "acPlaceDH", "acPlaceBorder", "acPlaceSymbol" }, a => Assert.False(Ac(a).Enabled));
			});
		}
	}
}
