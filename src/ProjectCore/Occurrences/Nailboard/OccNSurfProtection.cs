using System.Collections.Generic;
using QUADATO.Harness.Core.LibEntities.Enums;

namespace QUADATO.Harness.ProjectCore.Occurrences.Nailboard
{
	/// <summary>
	/// A surface protection placed on a 2D drawing
	/// </summary>
	public class OccNSurfProtection : BaseDrawingOccurrence
	{
		public OccNSurfProtection(string id)
			: base(id, OCC_TYPE.OCC_N_SURF_PROTECTION)
		{
			Values = new Dictionary<string, string>();
		}

		/// <summary>
		/// The surface protection's values by name (the names a table's header cells hold)
		/// </summary>
		public Dictionary<string, string> Values { get; }

		public string GetValue(string name)
		{
			string value;
			return Values.TryGetValue(name, out value) ? value : string.Empty;
		}
	}
}
