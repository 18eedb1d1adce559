// Stand-in for the HOOPS 2D view control: a plain control that repaints on Render, listing the drawing's
// visible occurrences; not a renderer.
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using QUADATO.Harness.Graphics.GraphicsControls;
using QUADATO.Harness.Graphics.Renderables.Common;
using QUADATO.Harness.ProjectCore;
using QUADATO.Harness.ProjectCore.Occurrences;

namespace QUADATO.Harness.Graphics.Hoops.NonIncludes
{
	public class HoopsControl2D_NI : Control, IGraphicsControl2D
	{
		public HoopsControl2D_NI()
		{
			Scene = new Scene();
			ZOrderMng = new ZOrderManager();
			Camera = new CameraBase(this);
		}

		public Scene Scene { get; }

		public ZOrderManager ZOrderMng { get; }

		public CameraBase Camera { get; }

		/// <summary>
		/// Helper objects drawn over the scene
		/// </summary>
		public List<IRenderable> EnvironmentObjects { get; } = new List<IRenderable>();

		/// <summary>
		/// The document the view shows
		/// </summary>
		public FlexBaseOrganizer Organizer { get; set; }

		public void Render()
		{
			Invalidate();
		}

		public void Render(bool immediately)
		{
			Invalidate();
			if (immediately)
			{
				Update();
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (Organizer == null)
			{
				return;
			}

			float y = 2;
			foreach (BaseOccurrence occ in Organizer.GetOrganizerOccurrences().Where(o => (o as IDrawingOccurrence)?.Visible == true))
			{
				e.Graphics.DrawString(occ.Name ?? occ.Type.ToString(), Font, SystemBrushes.ControlText, 2, y);
				y += Font.Height;
			}
		}
	}
}
