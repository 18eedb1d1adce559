using System;
using System.Collections.Generic;
using QUADATO.Harness.Core.LibEntities.Enums;

namespace QUADATO.Harness.ProjectCore.Occurrences
{
	/// <summary>
	/// An occurrence of an entity in a document
	/// </summary>
	public class BaseOccurrence
	{
		/// <summary>
		/// Off while a command sets the visibility of many occurrences at once
		/// </summary>
		public static bool AutoPropagateVisibility { get; set; } = true;

		public BaseOccurrence(string id, OCC_TYPE type)
		{
			ID = id ?? Guid.NewGuid().ToString();
			Type = type;
			TreeViewType = type;
			Parents = new List<BaseOccurrence>();
			SelfControler<BaseOccurrence>.Register(ID, this);
		}

		public string ID { get; }

		public string Name { get; set; }

		public OCC_TYPE Type { get; }

		public OCC_TYPE TreeViewType { get; set; }

		public List<BaseOccurrence> Parents { get; }
	}
}
