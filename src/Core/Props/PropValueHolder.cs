namespace QUADATO.Harness.Core.Props
{
	/// <summary>
	/// The value of a property
	/// </summary>
	public class PropValueHolder
	{
		public PropValueHolder(string strVal)
		{
			StrVal = strVal;
		}

		public string StrVal { get; set; }
	}
}
