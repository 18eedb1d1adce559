using System;

namespace QUADATO.Harness.Core.Graphicals
{
	/// <summary>
	/// Actions an occurrence does not allow on itself
	/// </summary>
	[Flags]
	public enum DisabledActionsEnum
	{
		None = 0,
		NotAllowedFlipHorizontal = 1,
		NotAllowedFlipVertical = 2
	}
}
