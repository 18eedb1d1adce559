/*
 * Checks two nailboard pieces. CmdN2DUpdateWireTableRaster refills wire-run and surface-protection
 * tables from the drawing's occurrences. NvgGeneralInfoDrawing shows a drawing's common properties
 * in text boxes and raises ContentChanged as they are typed over. Each control is placed on a
 * throwaway form and shown before it is exercised, and the table command is undone and redone
 * through its own CommandInvoker.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using QUADATO.Harness.Core.Commands;
using QUADATO.Harness.Drawing.Controls;
using QUADATO.Harness.Graphics.Hoops.NonIncludes;
using QUADATO.Harness.Nailboard.Commands;
using QUADATO.Harness.Primitives;
using QUADATO.Harness.ProjectCore;
using QUADATO.Harness.ProjectCore.Occurrences.Nailboard;
using Xunit;

namespace QUADATO.Harness.Studio.Tests
{
	public class TablesAndNavigatorsTests
	{
		/// <summary>
		/// Values are keyed by column heading, the names that head each table's first row.
		/// </summary>
		private static OccNWireRun AddRun(Flex2DDrawing drawing, string name, string color)
		{
			OccNWireRun run = new OccNWireRun(null);
			run.Values["Name"] = name;
			run.Values["Color"] = color;
			drawing.AddOccurrence(run);
			return run;
		}

		/// <summary>
		/// The form and the control on it are disposed once act returns.
		/// </summary>
		private static void Show(Control navigator, Action act)
		{
			using (Form form = new Form())
			{
				form.Controls.Add(navigator);
				form.Show();
				act();
			}
		}

		[Fact]
		public void UpdateCommand_RefreshesTablesAndRenders_UndoRedoSetTableContent()
		{
			Ui.Run(() =>
			{
				Flex2DDrawing drawing = new Flex2DDrawing(null, FlexDocType.NAILBOARD);
				HoopsControl2D_NI view = new HoopsControl2D_NI();
				drawing.CurrentView = view;
				OccNWireRunTable wrTable = new OccNWireRunTable(null, drawing);
				// The first row holds the column headings. The update adds one row per wire run,
				// in the order they were added, taking each cell from the run's value under that
				// heading.
				wrTable.SetTableContent(new[,] { { "Name", "Color" } });
				OccNSurfProtectionTable spTable = new OccNSurfProtectionTable(null, drawing);
				// The headings put Length before Name, so the new row reads "120", "Tape",
				// matching the headings rather than the order the values were set in.
				spTable.SetTableContent(new[,] { { "Length", "Name" } });
				drawing.AddOccurrence(wrTable);
				drawing.AddOccurrence(spTable);
				AddRun(drawing, "W1", "RD");
				AddRun(drawing, "W2", "BK");
				OccNSurfProtection sp = new OccNSurfProtection(null);
				sp.Values["Name"] = "Tape";
				sp.Values["Length"] = "120";
				drawing.AddOccurrence(sp);

				Show(view, () =>
				{
					int renders = 0;
					// Each invalidation of the view is counted as one render.
					view.Invalidated += (s, e) => renders++;
					CommandInvoker invoker = new CommandInvoker();

					invoker.ExecuteCommand(new CmdN2DUpdateWireTableRaster(drawing, new List<OccNWireRunTable> { wrTable }, new List<OccNSurfProtectionTable> { spTable }));

					Assert.Equal(new[,] { { "Name", "Color" }, { "W1", "RD" }, { "W2", "BK" } }, wrTable.TableConfigurationUI.TContent);
					Assert.Equal(new[,] { { "Length", "Name" }, { "120", "Tape" } }, spTable.TableConfigurationUI.TContent);
					// A single update renders once for both tables.
					Assert.Equal(1, renders);

					// Undo cuts both tables back to their heading rows.
					invoker.Undo();
					Assert.Equal(new[,] { { "Name", "Color" } }, wrTable.TableConfigurationUI.TContent);
					Assert.Equal(new[,] { { "Length", "Name" } }, spTable.TableConfigurationUI.TContent);

					invoker.Redo();
					Assert.Equal(new[,] { { "Name", "Color" }, { "W1", "RD" }, { "W2", "BK" } }, wrTable.TableConfigurationUI.TContent);
					Assert.Equal(new[,] { { "Length", "Name" }, { "120", "Tape" } }, spTable.TableConfigurationUI.TContent);
					// Undo and redo each render once more, so 1 + 1 + 1 = 3.
					Assert.Equal(3, renders);
				});
			});
		}

		[Fact]
		public void GeneralInfo_ShowsDrawingProps_TypingRaisesContentChanged()
		{
			Ui.Run(() =>
			{
				Flex2DDrawing drawing = new Flex2DDrawing(null, FlexDocType.NAILBOARD);
				drawing.CommonProps.Name = "NB-1";
				drawing.CommonProps.CreatedBy = "anna";
				drawing.CommonProps.CreatedDate = new DateTime(2024, 5, 6);
				drawing.CommonProps.Description = "Door harness";
				drawing.CommonProps.RevisionText = "B";
				drawing.ScaleText = "1:1";
				NvgGeneralInfoDrawing nvg = new NvgGeneralInfoDrawing(drawing);
				int changes = 0;
				// The handler is subscribed before the control is shown, so any event raised while
				// loading the values would be counted.
				nvg.ContentChanged += (s, e) => changes++;

				Show(nvg, () =>
				{
					CommonDocPropsUI docProps = Ui.Field<CommonDocPropsUI>(nvg, "comDocProps");
					TextBoxX createdBy = Ui.Field<TextBoxX>(docProps, "txtCreatedBy");
					TextBoxX description = Ui.Field<TextBoxX>(nvg, "txtDescription");
					TextBoxX revision = Ui.Field<TextBoxX>(nvg, "txtRevison");
					TextBoxX scale = Ui.Field<TextBoxX>(nvg, "txtScale");
					Assert.Equal("NB-1", Ui.Field<TextBoxX>(docProps, "txtName").Text);
					// The creation date is shown in the "g" format.
					Assert.Equal(new DateTime(2024, 5, 6).ToString("g"), Ui.Field<TextBoxX>(docProps, "txtCreated").Text);
					Assert.Equal(new[] { "anna", "Door harness", "B", "1:1" }, new[] { createdBy.Text, description.Text, revision.Text, scale.Text });
					Assert.Equal("Scale", Ui.Field<LabelX>(nvg, "lblScale").Text);
					// filling the controls raised nothing
					Assert.Equal(0, changes);

					// Each of the four edits raises ContentChanged once, and the new text reads
					// back through the navigator's properties.
					createdBy.Text = "bob";
					description.Text = "Rear door harness";
					revision.Text = "C";
					scale.Text = "1:2";

					Assert.Equal(4, changes);
					Assert.Equal(new[] { "bob", "Rear door harness", "C", "1:2" }, new[] { nvg.DocCreatedBy, nvg.Description, nvg.RevisionText, nvg.ScaleText });
				});
			});
		}
	}
}
