// Stand-in for the MathLib styling of the HOOPS renderer: a colour.
using System.Drawing;

namespace QUADATO.Harness.MathLib.Styling
{
	public class FlexColor
	{
		public static readonly FlexColor DarkRed = new FlexColor(Color.DarkRed);

		public FlexColor(Color color)
		{
			Color = color;
		}

		public Color Color { get; }
	}
}
