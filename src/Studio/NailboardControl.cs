using QUADATO.Harness.AppCore.StudioCommon.TreeView;
using QUADATO.Harness.AppCore.UIProvider;
using QUADATO.Harness.Drawing.Controls;
using QUADATO.Harness.ProjectCore;

namespace QUADATO.Harness.Studio
{
	/// <summary>
	/// The drawing control of a nailboard: gives the occurrence tree and the document's ids
	/// </summary>
	public class NailboardControl : BaseDrawingControl
	{
		public NailboardControl(BaseUIProvider uiProvider, FlexNailboard drawing)
			: base(uiProvider, drawing)
		{
		}

		public override string DocumentTypeId => "Nailboard";

		public override string DocumentSideBarId => "Nailboard_Tree";

		protected override EntityTreeViewEx GetTreeviewInstance() => new EntityTreeViewEx(Drawing);
	}
}
