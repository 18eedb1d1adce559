using System.Collections.Generic;
using QUADATO.Harness.Core.LibEntities.Enums;

namespace QUADATO.Harness.ProjectCore.Occurrences.Nailboard
{
	/// <summary>
	/// A wire run placed on a 2D drawing
	/// </summary>
	public class OccNWireRun : BaseDrawingOccurrence
	{
		public OccNWireRun(string id)
			: base(id, OCC_TYPE.OCC_N_WIRE_RUN)
		{
			Values = new Dictionary<string, string>();
		}

		/// <summary>
		/// The run's values by name (the names a table's header cells hold)
		/// </summary>
		public Dictionary<string, string> Values { get; }

		public string GetValue(string name)
		{
			string value;
			return Values.TryGetValue(name, out value) ? value : string.Empty;
		}
	}
}
