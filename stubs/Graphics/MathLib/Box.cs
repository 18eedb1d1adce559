// Stand-in for the MathLib geometry of the HOOPS renderer: an axis-aligned box, empty (not valid) until it holds a point.
namespace QUADATO.Harness.MathLib.Geometries
{
	public class Box
	{
		public Point3 min = new Point3(double.MaxValue, double.MaxValue, double.MaxValue);
		public Point3 max = new Point3(double.MinValue, double.MinValue, double.MinValue);

		public bool IsValid()
		{
			return min.x <= max.x && min.y <= max.y && min.z <= max.z;
		}

		public void Add(Point3 p)
		{
			min = new Point3(System.Math.Min(min.x, p.x), System.Math.Min(min.y, p.y), System.Math.Min(min.z, p.z));
			max = new Point3(System.Math.Max(max.x, p.x), System.Math.Max(max.y, p.y), System.Math.Max(max.z, p.z));
		}
	}
}
