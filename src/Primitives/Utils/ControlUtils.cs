using System.Drawing;

namespace QUADATO.Harness.Primitives.Utils
{
	public static class ControlUtils
	{
		/// <summary>
		/// Background colour of the studio's forms
		/// </summary>
		public static Color GetFormBGColor()
		{
			return SystemColors.Control;
		}
	}
}
