using System;
using System.Collections.Generic;
using QUADATO.Harness.Core.Graphicals;
using QUADATO.Harness.Core.LibEntities.Enums;
using QUADATO.Harness.Graphics.GraphicsControls;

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

		/// <summary>
		/// The organizer the occurrence is registered in
		/// </summary>
		public FlexBaseOrganizer ParentOrganizer { get; set; }

		/// <summary>
		/// Made by the rapid prototyping of a part not yet in the library
		/// </summary>
		public bool RapidPrototype { get; set; }

		public DisabledActionsEnum DisabledActions { get; set; }

		/// <summary>
		/// Has user-value properties that the property grid shows
		/// </summary>
		public bool UvcCapable { get; set; }

		/// <summary>
		/// The context of the user-value properties the property grid shows for the occurrence
		/// </summary>
		public virtual string GetPropGridUvpContext()
		{
			return Type.ToString();
		}

		public FlexBaseOrganizer GetParentOrganizer()
		{
			return ParentOrganizer;
		}

		/// <summary>
		/// Shows or hides the occurrence as the user asked
		/// </summary>
		public virtual void SetVisibility(bool visible, IGraphicsControl view)
		{
		}
	}
}
