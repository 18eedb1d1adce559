// Stand-in for the MathLib styling of the HOOPS renderer: the fill of a closed shape.
namespace QUADATO.Harness.MathLib.Styling
{
	public enum FPattern
	{
		SOLID_PATTERN
	}

	public class FlexFill
	{
		public FlexFill(bool filled, FPattern pattern, FlexColor foreColor, FlexColor backColor)
		{
			Filled = filled;
			Pattern = pattern;
			ForeColor = foreColor;
			BackColor = backColor;
		}

		public bool Filled { get; }

		public FPattern Pattern { get; }

		public FlexColor ForeColor { get; }

		public FlexColor BackColor { get; }
	}
}
