using System.Collections.Generic;
using System.Linq;

namespace QUADATO.Harness.Core.Props
{
	/// <summary>
	/// The custom properties of a document
	/// </summary>
	public class PropertyList : List<Property>
	{
		public PropertyList()
		{
		}

		public PropertyList(IEnumerable<Property> properties)
			: base(properties)
		{
		}

		public PropertyList Clone()
		{
			return new PropertyList(this.Select(p => p.Clone()));
		}
	}
}
