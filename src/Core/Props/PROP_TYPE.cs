namespace QUADATO.Harness.Core.Props
{
	/// <summary>
	/// Kind of a property's value
	/// </summary>
	public enum PROP_TYPE
	{
		Text,
		SimpleText
	}
}
