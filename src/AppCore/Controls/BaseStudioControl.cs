using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using QUADATO.Harness.Actuator.Commands.BaseCommands;
using QUADATO.Harness.AppCore.Shared;
using QUADATO.Harness.AppCore.StudioCommon.TreeView;
using QUADATO.Harness.AppCore.UIProvider;
using QUADATO.Harness.Common.IoC;
using QUADATO.Harness.Core.Commands;
using QUADATO.Harness.Core.Commands.Events;
using QUADATO.Harness.Core.UIFactory;
using QUADATO.Harness.Graphics.GraphicsControls;
using QUADATO.Harness.Primitives.ActionControls;
using QUADATO.Harness.ProjectCore;
using QUADATO.Harness.ProjectCore.Occurrences;
using Action = QUADATO.Harness.Common.Actions.Action;

namespace QUADATO.Harness.AppCore.Controls
{
	/// <summary>
	/// Base of the studio's document controls: the view of a document, its actions, its occurrence tree and its commands
	/// </summary>
	public partial class BaseStudioControl : UserControl
	{
		#region Fields

		protected BaseUIProvider _uiProvider;
		protected FlexBaseOrganizer _organizer;
		protected CommandInvoker _commandInvoker;
		protected EntityTreeViewEx _occTreeView;
		/// <summary>
		/// A derived control adds its own action controls here; ExposedActions lists them after the
		/// base ones, and RunCommand checks and unchecks the radios among them.
		/// </summary>
		protected readonly Dictionary<Action, ActionControlBase> _actionControlsDict = new Dictionary<Action, ActionControlBase>();
		protected string _lrsNamespace = "Studio";

		/// <summary>
		/// Empty until SetUp replaces it, so ExposedActions read before SetUp holds only the values
		/// of _actionControlsDict.
		/// </summary>
		private List<ActionControlBase> _exposedActions = new List<ActionControlBase>();
		/// <summary>
		/// Makes ActivateControlOnce run on the first Activate only.
		/// </summary>
		private bool _activatedOnce;
		/// <summary>
		/// Set on each node hover and drawn by ToolTipInfo_Draw; null draws the text alone.
		/// </summary>
		private Image _hoverImage;

		#endregion

		#region Constructors

		/// <summary>
		/// Leaves the organizer and the command invoker null; SetUp, Activate and BeforeDestroy
		/// need the other constructor.
		/// </summary>
		public BaseStudioControl()
		{
			InitializeComponent();
		}

		public BaseStudioControl(BaseUIProvider uiProvider, FlexBaseOrganizer organizer)
			: this()
		{
			_uiProvider = uiProvider;
			_organizer = organizer;
			_commandInvoker = new CommandInvoker();
			// Every handler hooked here is unhooked in BeforeDestroy; a new one needs both places.
			_commandInvoker.CommandFinished += _CommandInvoker_CommandFinished;
			_commandInvoker.AfterCmdUndo += _CommandInvoker_AfterCmdUndo;
			_organizer.SelectSet.SelectionChanged += SelectSet_SelectionChanged;
			_organizer.TreeViewReloadRequired += Organizer_TreeViewReloadRequired;

			// Runs the derived override from the base constructor, before the derived constructor
			// body, so the override can't rely on fields that body sets.
			CreateTreeView();
			// Stays null when the derived control makes no tree.
			if (_occTreeView != null)
			{
				_occTreeView.NodeMouseHover += OccTreeView_NodeMouseHover;
			}
			// Needs _organizer set above, since it registers under the organizer's ID.
			RegisterToIoC();
		}

		#endregion

		#region Properties

		/// <summary>
		/// The document has changes not yet saved
		/// </summary>
		public bool Modified { get; set; }

		public bool IsControlActive { get; private set; }

		public IGraphicsControl GraphicsControl => grphControl_x;

		/// <summary>
		/// Runs the document's commands; Undo and Redo of the Edit menu go to it
		/// </summary>
		public CommandInvoker CommandInvoker => _commandInvoker;

		/// <summary>
		/// The actions that the main window's menu offers, once the control is set up
		/// </summary>
		public IEnumerable<ActionControlBase> ExposedActions => _exposedActions.Concat(_actionControlsDict.Values);

		#endregion

		#region Lifecycle

		/// <summary>
		/// Joins the control to its views and sets up its actions for the empty selection; called once, when the document is opened
		/// </summary>
		public void SetUp(bool libraryExists, bool readOnly)
		{
			// The graphics control gets the organizer before anything else in the setup uses it.
			OnCI_AttachControls();
			_exposedActions = CreateExposedActionList();
			SetUpUI(libraryExists, readOnly);
			// The designer leaves the selection actions disabled; calling the handler matches them
			// to the selection as it is now, which need not be empty.
			SelectSet_SelectionChanged(_organizer.SelectSet, EventArgs.Empty);
		}

		/// <summary>
		/// Called when the document becomes the active one
		/// </summary>
		public void Activate()
		{
			if (!_activatedOnce)
			{
				_activatedOnce = true;
				// Runs before ActivateControl, so the first render comes before the tree is
				// attached.
				ActivateControlOnce();
			}
			IsControlActive = true;
			ActivateControl();
		}

		/// <summary>
		/// Called when another document becomes the active one
		/// </summary>
		public void Deactivate()
		{
			IsControlActive = false;
			DeactivateControl();
		}

		protected virtual void OnCI_AttachControls()
		{
			grphControl_x.Organizer = _organizer;
		}

		protected virtual void SetUpUI(bool libraryexists, bool Readonly)
		{
			// A derived control sets _lrsNamespace and overrides GetLrsName before SetUp for its
			// own texts.
			langRes1.Namespace = _lrsNamespace;
			langRes1.ControlClass = GetLrsName();
		}

		public virtual void ActivateControlOnce()
		{
			// Needs a current view, unlike the command handlers below.
			_organizer.CurrentView.Render();
		}

		protected virtual void ActivateControl()
		{
			// Attaching also rebuilds the tree from the document.
			_occTreeView?.Attach();
		}

		protected virtual void DeactivateControl()
		{
			_occTreeView?.Detach();
		}

		public virtual IEnumerable<SideBarItem> GetSideBarItems()
		{
			return Enumerable.Empty<SideBarItem>();
		}

		/// <summary>
		/// The base actions' controls; a derived control puts its own in _actionControlsDict
		/// </summary>
		protected virtual List<ActionControlBase> CreateExposedActionList()
		{
			return new List<ActionControlBase>
			{
				new ActionControlButton(acHide, "View", "Hide"),
				new ActionControlButton(acShow, "View", "Show"),
				new ActionControlButton(acHideAllNotMe, "View", "HideAllNotMe"),
				new ActionControlButton(acShowAllHidden, "View", "ShowAllHidden"),
				new ActionControlButton(acZoomEntity, "View", "ZoomEntity"),
				new ActionControlButton(acFitScene, "View", "FitScene"),
				new ActionControlButton(acPrint, "Tools", "Print")
			};
		}

		/// <summary>
		/// Takes the content of the navigators into the document before it is saved
		/// </summary>
		public virtual bool ValidateContent(StringBuilder errorMsg, StringBuilder warn)
		{
			return true;
		}

		/// <summary>
		/// Called before the document is closed
		/// </summary>
		public virtual void BeforeDestroy()
		{
			if (IsControlActive)
			{
				// Deactivating first detaches the tree from the occurrence events.
				Deactivate();
			}
			_commandInvoker.CommandFinished -= _CommandInvoker_CommandFinished;
			_commandInvoker.AfterCmdUndo -= _CommandInvoker_AfterCmdUndo;
			_organizer.SelectSet.SelectionChanged -= SelectSet_SelectionChanged;
			_organizer.TreeViewReloadRequired -= Organizer_TreeViewReloadRequired;
			if (_occTreeView != null)
			{
				_occTreeView.NodeMouseHover -= OccTreeView_NodeMouseHover;
			}
		}

		#endregion

		#region Hooks

		protected virtual string GetLrsName()
		{
			return "BaseStudioControl";
		}

		protected virtual void CreateTreeView()
		{
		}

		protected virtual UserControlFactory CreateUserControlFactory()
		{
			return new UserControlFactory();
		}

		/// <summary>
		/// Registers the factory of the controls the document's commands ask for
		/// </summary>
		protected virtual void RegisterToIoC()
		{
			// Registered with the organizer's ID, so each open document has its own factory.
			SimpleIoCContainer.Register(typeof(UserControlFactory), LifeDefinition.Singleton, CreateUserControlFactory, _organizer.ID);
		}

		protected virtual Image GetHoverImage(BaseOccurrence occ)
		{
			// Null shows the tooltip without an image.
			return null;
		}

		/// <summary>
		/// Runs a command of the document; the radio of the tool in use is the checked one
		/// </summary>
		protected void RunCommand(BasePointCommand cmd, ActionControlBase actionControl = null)
		{
			foreach (ActionControlRadio radio in _actionControlsDict.Values.OfType<ActionControlRadio>())
			{
				// A null actionControl unchecks every radio.
				radio.Checked = radio == actionControl;
			}
			_commandInvoker.ExecuteCommand(cmd);
		}

		#endregion

		#region Event Handlers

		protected virtual void _CommandInvoker_CommandFinished(object sender, CommandFinishedEventArgs e)
		{
			// The current view may be null here, so nothing is rendered then.
			_organizer.CurrentView?.Render();
		}

		protected virtual void _CommandInvoker_AfterCmdUndo(object sender, CommandStatusChanges e)
		{
			_organizer.CurrentView?.Render();
		}

		protected virtual void SelectSet_SelectionChanged(object sender, EventArgs e)
		{
			bool any = _organizer.SelectSet.Count > 0;
			// Hide, Show, HideAllNotMe and ZoomEntity need a selection; ShowAllHidden and FitScene
			// stay enabled.
			acHide.Enabled = acShow.Enabled = acHideAllNotMe.Enabled = acZoomEntity.Enabled = any;
		}

		protected virtual void Organizer_TreeViewReloadRequired(object sender)
		{
			_occTreeView?.Reload();
		}

		private void OccTreeView_NodeMouseHover(object sender, TreeNodeMouseHoverEventArgs e)
		{
			// Set before SetToolTip, so the draw handler sees the image of this node; nodes of
			// another kind get none.
			_hoverImage = e.Node is DatTreeNodeEx<BaseOccurrence> node ? GetHoverImage(node.Data) : null;
			_toolTipInfo.SetToolTip(_occTreeView, e.Node.Text);
		}

		private void ToolTipInfo_Popup(object sender, PopupEventArgs e)
		{
			// Adds 20 pixels of width for the image column and keeps the height at 20 or more;
			// 80x14 becomes 100x20.
			e.ToolTipSize = new Size(e.ToolTipSize.Width + 20, Math.Max(e.ToolTipSize.Height, 20));
		}

		private void ToolTipInfo_Draw(object sender, DrawToolTipEventArgs e)
		{
			e.DrawBackground();
			e.DrawBorder();
			if (_hoverImage != null)
			{
				e.Graphics.DrawImage(_hoverImage, e.Bounds.X + 2, e.Bounds.Y + 2);
			}
			// The text starts 20 pixels in, right of the image drawn at 2.
			TextRenderer.DrawText(e.Graphics, e.ToolTipText, e.Font, new Point(e.Bounds.X + 20, e.Bounds.Y + 3), SystemColors.InfoText);
		}

		#endregion

		#region Actions

		private void SetVisibility(IEnumerable<BaseOccurrence> occs, bool visible)
		{
			// Takes a snapshot first, so the loop doesn't enumerate a lazy sequence, such as the
			// Except of HideAllNotMe, while visibilities change.
			foreach (BaseOccurrence occ in occs.ToList())
			{
				occ.SetVisibility(visible, _organizer.CurrentView);
			}
		}

		private void acHide_Execute(object sender, EventArgs e)
		{
			SetVisibility(_organizer.SelectSet.GetSelectionArray(), false);
		}

		private void acShow_Execute(object sender, EventArgs e)
		{
			SetVisibility(_organizer.SelectSet.GetSelectionArray(), true);
		}

		private void acHideAllNotMe_Execute(object sender, EventArgs e)
		{
			// Except also drops duplicates among the occurrences.
			SetVisibility(_organizer.GetOrganizerOccurrences().Except(_organizer.SelectSet.GetSelectionArray()), false);
		}

		private void acShowAllHidden_Execute(object sender, EventArgs e)
		{
			SetVisibility(_organizer.GetOrganizerOccurrences(), true);
		}

		private void acZoomEntity_Execute(object sender, EventArgs e)
		{
			_organizer.CurrentView.Camera.Update(true, true);
		}

		protected virtual void acFitScene_Execute(object sender, EventArgs e)
		{
			_organizer.CurrentView.Camera.Update(true, true);
		}

		protected virtual void acPrint_Execute(object sender, EventArgs e)
		{
		}

		#endregion
	}
}
