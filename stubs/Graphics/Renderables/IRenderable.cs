// Stand-in for the HOOPS renderer's renderables: something a view draws, as plain data.
using System;

namespace QUADATO.Harness.Graphics.Renderables.Common
{
	public interface IRenderable : IDisposable
	{
	}
}
