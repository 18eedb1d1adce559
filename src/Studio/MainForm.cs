/*
 * Builds the studio window around one NailboardControl for the store's drawing. Each side-bar item
 * becomes a tab on the left, a drawing document bound to the same control fills the right, and the
 * menus route to the control's commands and actions. The control is set up in the constructor,
 * activated only once the window is shown, and released on close before the side bar is emptied.
 * Save writes the store only after the control's content validates.
 */
using System.Linq;
using System.Text;
using System.Windows.Forms;
using QUADATO.Harness.AppCore.Navigators;
using QUADATO.Harness.AppCore.Shared;
using QUADATO.Harness.AppCore.UIProvider;
using QUADATO.Harness.Drawing.Documents;
using QUADATO.Harness.Primitives.ActionControls;
using QUADATO.Harness.Storage;

namespace QUADATO.Harness.Studio
{
	/// <summary>
	/// The studio's main window: the drawing's document with its side-bar navigators, a menu of its actions,
	/// File > Save and Edit > Undo / Redo
	/// </summary>
	public class MainForm : Form
	{
		private readonly ProjectStore _store;
		private readonly NailboardControl _control;
		private readonly TabControl _sideBar = new TabControl { Dock = DockStyle.Fill };

		public MainForm(ProjectStore store)
		{
			_store = store;
			BaseUIProvider uiProvider = new BaseUIProvider();
			_control = new NailboardControl(uiProvider, store.Drawing);
			// Runs before the side-bar items and exposed actions are read below.
			_control.SetUp(store.SymbolLibraryExists, false);

			Text = "QUADATO Harness - " + store.Drawing.CommonProps.Name;
			Size = new System.Drawing.Size(1200, 800);

			SplitContainer split = new SplitContainer { Dock = DockStyle.Fill, FixedPanel = FixedPanel.Panel1 };
			foreach (SideBarItem item in _control.GetSideBarItems())
			{
				TabPage page = new TabPage(item.Label) { Name = item.ID };
				item.Control.Dock = DockStyle.Fill;
				page.Controls.Add(item.Control);
				_sideBar.TabPages.Add(page);
			}
			split.Panel1.Controls.Add(_sideBar);
			// The document shares the control and the UI provider with the side bar.
			split.Panel2.Controls.Add(new BaseDrawingDoc(uiProvider, false) { Dock = DockStyle.Fill, StudioControl = _control });
			Controls.Add(split);
			// With Panel1 fixed, the side bar keeps this 280-pixel width when the window is
			// resized.
			split.SplitterDistance = 280;

			MenuStrip menu = new MenuStrip();
			menu.Items.Add(new ToolStripMenuItem("&File", null,
				new ToolStripMenuItem("&Save", null, (s, e) => Save(), Keys.Control | Keys.S) { Name = "mnuSave" },
				new ToolStripMenuItem("E&xit", null, (s, e) => Close())));
			menu.Items.Add(new ToolStripMenuItem("&Edit", null,
				new ToolStripMenuItem("&Undo", null, (s, e) => _control.CommandInvoker.Undo(), Keys.Control | Keys.Z) { Name = "mnuUndo" },
				new ToolStripMenuItem("&Redo", null, (s, e) => Redo(), Keys.Control | Keys.Y) { Name = "mnuRedo" }));
			menu.Items.Add(CreateActionsMenu());
			MainMenuStrip = menu;
			Controls.Add(menu);
		}

		protected override void OnShown(System.EventArgs e)
		{
			base.OnShown(e);
			_control.Activate();
			_store.Drawing.ReloadTreeViews();
		}

		protected override void OnFormClosed(FormClosedEventArgs e)
		{
			_control.BeforeDestroy();
			// The drawing control disposes the navigators: they leave the side bar first, focus and all
			_sideBar.TabPages.Clear();
			base.OnFormClosed(e);
		}

		/// <summary>
		/// The control's exposed actions by category; each item follows its action's state when the menu opens
		/// </summary>
		private ToolStripMenuItem CreateActionsMenu()
		{
			ToolStripMenuItem actions = new ToolStripMenuItem("&Actions");
			// Categories keep the order in which their first action appears.
			foreach (IGrouping<string, ActionControlBase> category in _control.ExposedActions.GroupBy(a => a.Category))
			{
				ToolStripMenuItem group = new ToolStripMenuItem(category.Key);
				foreach (ActionControlBase actionControl in category)
				{
					ToolStripMenuItem item = new ToolStripMenuItem(actionControl.Action.Text ?? actionControl.Name, null, (s, e) => actionControl.Action.DoExecute());
					// Every item adds its own handler to its group's submenu, so its enabled,
					// visible and checked state is read afresh each time that submenu opens; only
					// radio controls can show as checked.
					group.DropDownOpening += (s, e) =>
					{
						item.Enabled = actionControl.Action.Enabled;
						item.Visible = actionControl.Action.Visible;
						item.Checked = (actionControl as ActionControlRadio)?.Checked ?? false;
					};
					group.DropDownItems.Add(item);
				}
				actions.DropDownItems.Add(group);
			}
			return actions;
		}

		/// <summary>
		/// Redoes the last undone command; the view shows its result, as it does after an undo
		/// </summary>
		private void Redo()
		{
			_control.CommandInvoker.Redo();
			_control.GraphicsControl.Render();
		}

		private void Save()
		{
			StringBuilder errors = new StringBuilder();
			StringBuilder warnings = new StringBuilder();
			if (_control.ValidateContent(errors, warnings))
			{
				// Nothing is written, and Modified stays set, unless validation passes.
				_store.Save();
				_control.Modified = false;
				// Expects exactly one general-info navigator placed directly on a tab page; Single
				// throws otherwise.
				_sideBar.TabPages.Cast<TabPage>().SelectMany(p => p.Controls.OfType<NvgGeneralInfo>()).Single().RefreshDocProps();
			}
			else
			{
				// Errors come first, then warnings, joined with no separator added.
				MessageBox.Show(this, errors.Append(warnings).ToString(), Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
	}
}
