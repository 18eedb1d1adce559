namespace QUADATO.Harness.Common.LrsSystem
{
	/// <summary>
	/// Language resource strings. There is no translation table, so a text is its default, else its key.
	/// </summary>
	public class LRS
	{
		public string this[string key, string defaultText]
		{
			get { return defaultText ?? key; }
		}

		public string this[string ns, string key, string defaultText]
		{
			get { return defaultText ?? key; }
		}
	}
}
