// Stand-in for the HOOPS renderer's renderables: plain data with a bounding box.
using QUADATO.Harness.Graphics.Renderables.Common;
using QUADATO.Harness.MathLib.Geometries;

namespace QUADATO.Harness.Graphics.NonInclude
{
	public abstract class BaseRenderable_NI : IRenderable
	{
		public abstract Box BoundingBox { get; }

		public virtual void Dispose()
		{
		}
	}
}
