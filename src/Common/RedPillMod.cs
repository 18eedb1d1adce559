namespace QUADATO.Harness.Common
{
	/// <summary>
	/// Developer checks: a failed check is written to the log
	/// </summary>
	public static class RedPillMod
	{
		/// <summary>
		/// On in a developer's session; shows the debug actions
		/// </summary>
		public static bool IsActive { get; set; }

		public static void Assert(bool condition, string channel, string message, bool toLog, bool showMessage, bool breakIn)
		{
			if (!condition)
			{
				Log.Write(string.Format("[{0}] {1}", channel, message), Log.VerbosityLevel.Warning);
			}
		}

		public static void FailByPET(string message)
		{
			Log.Write(message, Log.VerbosityLevel.Error);
		}
	}
}
