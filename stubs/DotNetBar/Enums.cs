// Stand-in for DevComponents DotNetBar, written from its callers: the enums that the designer code sets.
namespace DevComponents.DotNetBar
{
	public enum eButtonStyle
	{
		Default,
		ImageAndText,
		TextOnlyAlways
	}

	public enum eButtonColor
	{
		BlueWithBackground,
		OrangeWithBackground,
		Orange,
		Blue
	}

	public enum eCornerType
	{
		Square,
		Rounded,
		Diagonal
	}

	public enum eDotNetBarStyle
	{
		VS2005,
		Office2003,
		Office2007,
		OfficeMobile2014,
		StyleManagerControlled
	}

	public enum eTabStripAlignment
	{
		Top,
		Bottom,
		Left,
		Right
	}
}
