using System;
using System.Drawing;
using QUADATO.Harness.Core.Props;

namespace QUADATO.Harness.ProjectCore.Organization
{
	/// <summary>
	/// The standard and custom properties of a document
	/// </summary>
	public class CommonDocProps
	{
		public CommonDocProps(string parentId, FlexDocType type)
		{
			ParentID = parentId;
			Type = type;
			CustomProps = new PropertyList();
		}

		/// <summary>
		/// ID of the document these props belong to
		/// </summary>
		public string ParentID { get; }

		public FlexDocType Type { get; }

		public string Name { get; set; }

		public string CreatedBy { get; set; }

		public DateTime CreatedDate { get; set; }

		public DateTime LastModified { get; set; }

		public string Description { get; set; }

		public string RevisionText { get; set; }

		public PropertyList CustomProps { get; set; }

		public Image Preview { get; set; }

		public Image ExtPreview { get; set; }
	}
}
