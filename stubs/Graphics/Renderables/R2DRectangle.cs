// Stand-in for the HOOPS renderer's 2D rectangle: its corners and style, as plain data.
using QUADATO.Harness.Graphics.NonInclude;
using QUADATO.Harness.MathLib;
using QUADATO.Harness.MathLib.Geometries;
using QUADATO.Harness.MathLib.Styling;

namespace QUADATO.Harness.Graphics.Renderables.Lib2D
{
	public class R2DRectangle : BaseRenderable_NI
	{
		private readonly Point3[] _corners;

		public R2DRectangle(Point3 p1, Point3 p2, Point3 p3, Point3 p4, bool selectable)
		{
			_corners = new[] { p1, p2, p3, p4 };
			Selectable = selectable;
		}

		public bool Selectable { get; }

		public float Transparency { get; set; }

		public FlexColor Color { get; set; }

		public FlexFill Fill { get; set; }

		public override Box BoundingBox
		{
			get
			{
				Box box = new Box();
				foreach (Point3 corner in _corners)
				{
					box.Add(corner);
				}
				return box;
			}
		}
	}
}
