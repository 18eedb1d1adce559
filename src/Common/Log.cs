using System.Diagnostics;

namespace QUADATO.Harness.Common
{
	/// <summary>
	/// The studio's log, written through the trace listeners
	/// </summary>
	public static class Log
	{
		public enum VerbosityLevel
		{
			Error,
			Warning,
			Info
		}

		public static void Write(string message, VerbosityLevel level)
		{
			Trace.WriteLine(message, level.ToString());
		}
	}
}
