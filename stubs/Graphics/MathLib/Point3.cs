// Stand-in for the MathLib geometry of the HOOPS renderer: a plain 3D point.
namespace QUADATO.Harness.MathLib
{
	public struct Point3
	{
		public double x;
		public double y;
		public double z;

		public Point3(double x, double y, double z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}
}
