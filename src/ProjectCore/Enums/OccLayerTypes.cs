using System;

namespace QUADATO.Harness.ProjectCore.Enums
{
	/// <summary>
	/// Categories of drawing occurrences that a layer takes
	/// </summary>
	[Flags]
	public enum OccLayerTypes
	{
		None = 0,
		Connectors = 1,
		Wires = 2,
		Bundles = 4,
		Terminals = 8,
		Symbols = 16,
		Tables = 32,
		Texts = 64,
		Dimensions = 128,
		Geometry = 256,
		Images = 512,
		DrawingHeaders = 1024,
		Borders = 2048,
		PrintFrames = 4096
	}
}
