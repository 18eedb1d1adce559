/*
 * A new layer gets a fresh GUID as its ID and starts visible, selectable and with no categories
 * taken.
 */
using System;
using QUADATO.Harness.ProjectCore.Enums;

namespace QUADATO.Harness.ProjectCore
{
	/// <summary>
	/// A layer of a 2D drawing
	/// </summary>
	public class Layer
	{
		public Layer(string name)
		{
			ID = Guid.NewGuid().ToString();
			Name = name;
			Visibility = true;
			Selectability = true;
		}

		public string ID { get; set; }

		public string Name { get; set; }

		public bool Visibility { get; set; }

		public bool Selectability { get; set; }

		public OccLayerTypes OccLayerTypes { get; set; }

		/// <summary>
		/// The copy keeps the same ID, so occurrences' LayerId values still find it.
		/// </summary>
		public Layer Clone()
		{
			return (Layer)MemberwiseClone();
		}
	}
}
