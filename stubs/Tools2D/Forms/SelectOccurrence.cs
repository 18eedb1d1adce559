// Stand-in for the dialog in which the 2D tools let the user pick occurrences of a drawing: a plain form.
using System;
using System.Windows.Forms;
using QUADATO.Harness.Core.Interfaces;
using QUADATO.Harness.Graphics.Renderables.Common;
using QUADATO.Harness.ProjectCore;
using QUADATO.Harness.ProjectCore.Occurrences;

namespace QUADATO.Harness.AppCore.ActuatorControls
{
	public class SelectOccurrence : Form, IfrmSelectEntity<IRenderable>
	{
		public SelectOccurrence(FlexBaseOrganizer organizer, Func<BaseOccurrence, int> imageIndexSelector, ImageList images)
		{
		}
	}
}
