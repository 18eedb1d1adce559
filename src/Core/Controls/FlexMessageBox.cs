/*
 * Builds and shows a modal message form: Info and Error both go to Show, which makes a fixed
 * dialog with a label whose text comes from LRS and a panel of buttons, then blocks until the user
 * closes it. Info and Error differ only in name; both show a single OK button unless Info is given
 * other buttons.
 */
using System.Drawing;
using System.Windows.Forms;
using QUADATO.Harness.Common;
using QUADATO.Harness.Common.LrsSystem;

namespace QUADATO.Harness.Core.Controls
{
	/// <summary>
	/// Modal message with a text from LRS (the key where there is no default)
	/// </summary>
	public static class FlexMessageBox
	{
		public enum Buttons
		{
			OK,
			OKCancel,
			YesNo
		}

		public static DialogResult Info(string ns, string key, string defaultText = null)
		{
			return Show(Buttons.OK, ns, key, defaultText);
		}

		public static DialogResult Info(Buttons buttons, string ns, string key)
		{
			return Show(buttons, ns, key, null);
		}

		public static DialogResult Error(string ns, string key, string defaultText = null)
		{
			return Show(Buttons.OK, ns, key, defaultText);
		}

		private static DialogResult Show(Buttons buttons, string ns, string key, string defaultText)
		{
			// The using disposes the form, which ShowDialog does not do by itself.
			using (Form form = new Form())
			{
				form.Name = "FlexMessageBox";
				form.Text = Singleton<LRS>.Instance["Studio", "QuadatoHarness", "QUADATO Harness"];
				form.FormBorderStyle = FormBorderStyle.FixedDialog;
				form.StartPosition = FormStartPosition.CenterScreen;
				form.ClientSize = new Size(360, 110);
				form.ShowInTaskbar = false;

				Label label = new Label();
				// The key is passed as the default, so a missing text shows the key itself.
				label.Text = Singleton<LRS>.Instance[ns, key, defaultText ?? key];
				label.SetBounds(12, 12, 336, 50);
				form.Controls.Add(label);

				FlowLayoutPanel panel = new FlowLayoutPanel();
				// Right to left, so the first button added sits at the right edge: Cancel or No
				// ends up to the right of OK or Yes.
				panel.FlowDirection = FlowDirection.RightToLeft;
				panel.SetBounds(12, 70, 336, 32);
				form.Controls.Add(panel);

				switch (buttons)
				{
					case Buttons.OKCancel:
						AddButton(form, panel, "Cancel", DialogResult.Cancel);
						form.AcceptButton = AddButton(form, panel, "OK", DialogResult.OK);
						break;
					case Buttons.YesNo:
						AddButton(form, panel, "No", DialogResult.No);
						form.AcceptButton = AddButton(form, panel, "Yes", DialogResult.Yes);
						break;
					default:
						form.AcceptButton = AddButton(form, panel, "OK", DialogResult.OK);
						break;
				}

				// Returns the DialogResult of the clicked button; closing the form from its title
				// bar gives Cancel.
				return form.ShowDialog();
			}
		}

		private static Button AddButton(Form form, FlowLayoutPanel panel, string text, DialogResult result)
		{
			Button button = new Button();
			button.Name = "btn" + text;
			button.Text = Singleton<LRS>.Instance["Studio", text, text];
			button.DialogResult = result;
			panel.Controls.Add(button);
			return button;
		}
	}
}
