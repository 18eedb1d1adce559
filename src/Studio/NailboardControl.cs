using System;
using QUADATO.Harness.Actuator.Commands.Common2D;
using QUADATO.Harness.AppCore.StudioCommon.TreeView;
using QUADATO.Harness.AppCore.UIProvider;
using QUADATO.Harness.Drawing.Controls;
using QUADATO.Harness.ProjectCore;

namespace QUADATO.Harness.Studio
{
	/// <summary>
	/// The drawing control of a nailboard: gives the occurrence tree, the document's ids and the outer dimension tool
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

		protected override void acInsertOuterDimension_Execute(object sender, EventArgs e)
		{
			RunCommand(new CmdN2DInsertDimension(Drawing, Drawing.CurrentView.Scene, Drawing.CurrentDisplayConfiguration), _actionControlsDict[InsertOuterDimensionAction]);
		}
	}
}
