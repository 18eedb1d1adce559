/*
 * Runs the application's MainForm on a temporary project file written from an XML string. It then
 * reloads the file with a new ProjectStore to see what the save wrote. Two tests drive the form
 * inside Ui.Run and save through the mnuSave item of the first menu. One runs the form on its own
 * STA thread under Application.Run to check that closing it ends the message loop. Each test
 * deletes its file at the end.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using QUADATO.Harness.Nailboard.Forms;
using QUADATO.Harness.Primitives;
using QUADATO.Harness.Primitives.Grids.FlexGrid;
using QUADATO.Harness.Drawing.Controls;
using QUADATO.Harness.ProjectCore;
using QUADATO.Harness.ProjectCore.Occurrences;
using QUADATO.Harness.ProjectCore.Occurrences.Nailboard;
using QUADATO.Harness.Storage;
using Xunit;

namespace QUADATO.Harness.Studio.Tests
{
	public class StartupTests
	{
		/// <summary>
		/// The project holds one nailboard, the Default layer, a Wires layer and one wire run
		/// placed on Wires.
		/// </summary>
		private const string DrawingFile =
@"<project id='P1' name='Project'>
  <drawing id='N1' type='NAILBOARD' name='Nailboard 1' revision='A' scale='1:1'>
    <layer id='L0' name='Default' default='true' />
    <layer id='L1' name='Wires' types='Wires' />
    <occurrence id='R1' type='OCC_N_WIRE_RUN' name='W1' layer='L1' />
  </drawing>
</project>";

		/// <summary>
		/// The project holds one header with a single FREETEXT item that has no value.
		/// </summary>
		private const string HeaderFile =
@"<project id='P1' name='Project'>
  <drawing id='N1' type='NAILBOARD' name='Nailboard 1'>
    <drawingHeader id='D1' name='Title block'>
      <item name='Title' type='FREETEXT' />
    </drawingHeader>
  </drawing>
</project>";

		/// <summary>
		/// The search checks a control's direct children first, then each child's subtree in order.
		/// It returns the first T found, or null if there is none.
		/// </summary>
		private static T Find<T>(Control parent) where T : Control
		{
			return parent.Controls.OfType<T>().FirstOrDefault() ?? parent.Controls.Cast<Control>().Select(Find<T>).FirstOrDefault(c => c != null);
		}

		[Fact]
		public void Main_window_saves_a_layer_change_that_a_reload_shows()
		{
			string path = Path.GetTempFileName();
			File.WriteAllText(path, DrawingFile);

			Ui.Run(() =>
			{
				using (MainForm form = new MainForm(new ProjectStore(path)))
				{
					form.Show();
					Application.DoEvents();
					// Row 2 of the side bar's layer grid is the Wires layer; starting the edit
					// toggles its visibility before the save.
					Find<LayersEditor>(form).StartEditing(2, (int)EditColumnNames.VISIBLE);
					((ToolStripMenuItem)form.MainMenuStrip.Items[0]).DropDownItems["mnuSave"].PerformClick();
				}
			});

			// A fresh store reads the saved file, where L1 and its only occurrence are both
			// hidden.
			Flex2DDrawing reloaded = new ProjectStore(path).Drawing;
			Assert.False(reloaded.LayerMan.GetLayer("L1").Visibility);
			Assert.False(reloaded.GetOrganizerOccurrencesIs<IDrawingOccurrence, IDrawingOccurrence>().Single().Visible);
			File.Delete(path);
		}

		[Fact]
		public void Main_window_ends_when_closed_with_the_focus_in_the_side_bar()
		{
			string path = Path.GetTempFileName();
			File.WriteAllText(path, DrawingFile);

			// The thread runs in the background so a loop that never ends cannot keep the test
			// process alive. It is STA because Windows Forms requires it.
			Thread program = new Thread(() =>
			{
				MainForm form = new MainForm(new ProjectStore(path));
				form.Shown += (s, e) =>
				{
					// The form is closed while the focus is in a text box of the side bar.
					Find<TextBoxX>(form).Focus();
					form.Close();
				};
				Application.Run(form);
			}) { IsBackground = true };
			program.SetApartmentState(ApartmentState.STA);
			program.Start();

			// Join returns false after 30 seconds if Application.Run has not returned.
			Assert.True(program.Join(TimeSpan.FromSeconds(30)));
			File.Delete(path);
		}

		[Fact]
		public void Save_stamps_last_modified_and_a_held_field_that_was_never_filled_opens_again()
		{
			string path = Path.GetTempFileName();
			File.WriteAllText(path, HeaderFile);
			// This is the lower bound for LastModified; DateTime.Now after the reload is the upper
			// bound.
			DateTime start = DateTime.Now;
			string shown = null;

			Ui.Run(() =>
			{
				using (MainForm form = new MainForm(new ProjectStore(path)))
				{
					form.Show();
					// The only item is held and then Fill is clicked. It was never filled, so it
					// keeps a null text.
					Ui.WhenShown<ManageDHs>(dlg =>
					{
						Ui.Field<FlexFlexGrid>(dlg, "flexDH").Row = 1;
						Ui.Field<ButtonItem>(dlg, "btnHold").PerformClick();
						Ui.Field<ButtonX>(dlg, "btnFill").PerformClick();
					});
					// The acEditDH action is what opens ManageDHs here.
					Ui.Field<Common.Actions.Action>(Ui.Field<NailboardControl>(form, "_control"), "acEditDH").DoExecute();
					((ToolStripMenuItem)form.MainMenuStrip.Items[0]).DropDownItems["mnuSave"].PerformClick();
					// After the save, the side bar shows LastModified in the "g" format.
					shown = Ui.Field<TextBoxX>(Find<CommonDocPropsUI>(form), "txtLastModified").Text;
				}
			});

			Flex2DDrawing reloaded = new ProjectStore(path).Drawing;
			DHItem title = reloaded.GetOrganizerOccurrences<OccNDrawingHeader, OccNDrawingHeader>().Single().DHItems.Single();
			// The held state and the null text both survive the save and reload.
			Assert.Equal((DHItem.DHItemType.HOLDED, null), (title.Type, title.Text));
			Assert.InRange(reloaded.CommonProps.LastModified, start, DateTime.Now);
			Assert.Equal(reloaded.CommonProps.LastModified.ToString("g"), shown);
			File.Delete(path);
		}
	}
}
