namespace QUADATO.Harness.AppCore.Controls
{
	partial class BaseStudioControl
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BaseStudioControl));
			this.alpBaseLC = new QUADATO.Harness.Common.Actions.ActionList(this.components);
			this.langRes1 = new QUADATO.Harness.Common.LrsSystem.LangRes(this.components);
			this.dotNetBarManager1 = new DevComponents.DotNetBar.DotNetBarManager(this.components);
			this.barProperties = new DevComponents.DotNetBar.Bar();
			this.dCIProps = new DevComponents.DotNetBar.DockContainerItem();
			this.dCICmd = new DevComponents.DotNetBar.DockContainerItem();
			this.dciViews = new DevComponents.DotNetBar.DockContainerItem();
			this.propEditGrp1 = new QUADATO.Harness.AppCore.Controls.PropEditGrp();
			this.viewsControl = new System.Windows.Forms.Panel();
			this.grphControl_x = new QUADATO.Harness.Graphics.Hoops.NonIncludes.HoopsControl2D_NI();
			this._toolTipInfo = new System.Windows.Forms.ToolTip(this.components);
			this.icons = new System.Windows.Forms.ImageList(this.components);
			this.acHide = new QUADATO.Harness.Common.Actions.Action(this.components);
			this.acShow = new QUADATO.Harness.Common.Actions.Action(this.components);
			this.acHideAllNotMe = new QUADATO.Harness.Common.Actions.Action(this.components);
			this.acShowAllHidden = new QUADATO.Harness.Common.Actions.Action(this.components);
			this.acZoomEntity = new QUADATO.Harness.Common.Actions.Action(this.components);
			this.acFitScene = new QUADATO.Harness.Common.Actions.Action(this.components);
			this.acPrint = new QUADATO.Harness.Common.Actions.Action(this.components);
			this.acHiddenSelectMode = new QUADATO.Harness.Common.Actions.Action(this.components);
			this.acCmdRecord = new QUADATO.Harness.Common.Actions.Action(this.components);
			this.acCmdPlay = new QUADATO.Harness.Common.Actions.Action(this.components);
			this.acCmdPlayOne = new QUADATO.Harness.Common.Actions.Action(this.components);
			this.acCmdStop = new QUADATO.Harness.Common.Actions.Action(this.components);
			((System.ComponentModel.ISupportInitialize)(this.barProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.alpBaseLC)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.langRes1)).BeginInit();
			this.viewsControl.SuspendLayout();
			this.SuspendLayout();
			// 
			// alpBaseLC
			// 
			this.alpBaseLC.Parent = this;
			this.alpBaseLC.Actions.Add(this.acHide);
			this.alpBaseLC.Actions.Add(this.acShow);
			this.alpBaseLC.Actions.Add(this.acHideAllNotMe);
			this.alpBaseLC.Actions.Add(this.acShowAllHidden);
			this.alpBaseLC.Actions.Add(this.acZoomEntity);
			this.alpBaseLC.Actions.Add(this.acFitScene);
			this.alpBaseLC.Actions.Add(this.acPrint);
			this.alpBaseLC.Actions.Add(this.acHiddenSelectMode);
			this.alpBaseLC.Actions.Add(this.acCmdRecord);
			this.alpBaseLC.Actions.Add(this.acCmdPlay);
			this.alpBaseLC.Actions.Add(this.acCmdPlayOne);
			this.alpBaseLC.Actions.Add(this.acCmdStop);
			// 
			// langRes1
			// 
			this.langRes1.ControlClass = "BaseStudioControl";
			this.langRes1.Namespace = "Studio";
			this.langRes1.Parent = this;
			// 
			// dotNetBarManager1
			// 
			this.dotNetBarManager1.ParentUserControl = this;
			this.dotNetBarManager1.Bars.Add(this.barProperties);
			// 
			// barProperties
			// 
			this.barProperties.Dock = System.Windows.Forms.DockStyle.Right;
			this.barProperties.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
			this.dCIProps,
			this.dCICmd,
			this.dciViews});
			this.barProperties.Name = "barProperties";
			this.barProperties.Text = "Properties";
			// 
			// dCIProps
			// 
			this.dCIProps.Control = this.propEditGrp1;
			this.dCIProps.Name = "dCIProps";
			this.dCIProps.Text = "Properties";
			// 
			// dCICmd
			// 
			this.dCICmd.Name = "dCICmd";
			this.dCICmd.Text = "Command";
			// 
			// dciViews
			// 
			this.dciViews.Name = "dciViews";
			this.dciViews.Text = "Views";
			// 
			// propEditGrp1
			// 
			this.propEditGrp1.Name = "propEditGrp1";
			// 
			// viewsControl
			// 
			this.viewsControl.Controls.Add(this.grphControl_x);
			this.viewsControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.viewsControl.Name = "viewsControl";
			// 
			// grphControl_x
			// 
			this.grphControl_x.BackColor = System.Drawing.Color.White;
			this.grphControl_x.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grphControl_x.Name = "grphControl_x";
			// 
			// _toolTipInfo
			// 
			this._toolTipInfo.OwnerDraw = true;
			this._toolTipInfo.Popup += new System.Windows.Forms.PopupEventHandler(this.ToolTipInfo_Popup);
			this._toolTipInfo.Draw += new System.Windows.Forms.DrawToolTipEventHandler(this.ToolTipInfo_Draw);
			// 
			// icons
			// 
			this.icons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("icons.ImageStream")));
			this.icons.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// acHide
			// 
			this.acHide.CParent = this.components;
			this.acHide.Enabled = false;
			this.acHide.Name = "acHide";
			this.acHide.Text = "Hide";
			this.acHide.ToolTipText = "Hide the selected objects";
			this.acHide.Execute += new System.EventHandler(this.acHide_Execute);
			// 
			// acShow
			// 
			this.acShow.CParent = this.components;
			this.acShow.Enabled = false;
			this.acShow.Name = "acShow";
			this.acShow.Text = "Show";
			this.acShow.ToolTipText = "Show the selected objects";
			this.acShow.Execute += new System.EventHandler(this.acShow_Execute);
			// 
			// acHideAllNotMe
			// 
			this.acHideAllNotMe.CParent = this.components;
			this.acHideAllNotMe.Enabled = false;
			this.acHideAllNotMe.Name = "acHideAllNotMe";
			this.acHideAllNotMe.Text = "Hide all but me";
			this.acHideAllNotMe.ToolTipText = "Hide all but the selected objects";
			this.acHideAllNotMe.Execute += new System.EventHandler(this.acHideAllNotMe_Execute);
			// 
			// acShowAllHidden
			// 
			this.acShowAllHidden.CParent = this.components;
			this.acShowAllHidden.Name = "acShowAllHidden";
			this.acShowAllHidden.Text = "Show all hidden";
			this.acShowAllHidden.ToolTipText = "Show all hidden objects";
			this.acShowAllHidden.Execute += new System.EventHandler(this.acShowAllHidden_Execute);
			// 
			// acZoomEntity
			// 
			this.acZoomEntity.CParent = this.components;
			this.acZoomEntity.Enabled = false;
			this.acZoomEntity.Name = "acZoomEntity";
			this.acZoomEntity.Text = "Zoom entity";
			this.acZoomEntity.ToolTipText = "Zoom to the selected objects";
			this.acZoomEntity.Execute += new System.EventHandler(this.acZoomEntity_Execute);
			// 
			// acFitScene
			// 
			this.acFitScene.CParent = this.components;
			this.acFitScene.Name = "acFitScene";
			this.acFitScene.Text = "Fit scene";
			this.acFitScene.ToolTipText = "Fit the view to the scene";
			this.acFitScene.Execute += new System.EventHandler(this.acFitScene_Execute);
			// 
			// acPrint
			// 
			this.acPrint.CParent = this.components;
			this.acPrint.Name = "acPrint";
			this.acPrint.Text = "Print";
			this.acPrint.ToolTipText = "Print";
			this.acPrint.Execute += new System.EventHandler(this.acPrint_Execute);
			// 
			// acHiddenSelectMode
			// 
			this.acHiddenSelectMode.CParent = this.components;
			this.acHiddenSelectMode.Name = "acHiddenSelectMode";
			this.acHiddenSelectMode.Text = "Hidden select mode";
			this.acHiddenSelectMode.ToolTipText = "Select hidden objects";
			// 
			// acCmdRecord
			// 
			this.acCmdRecord.CParent = this.components;
			this.acCmdRecord.Name = "acCmdRecord";
			this.acCmdRecord.Text = "Record";
			this.acCmdRecord.ToolTipText = "Record commands";
			// 
			// acCmdPlay
			// 
			this.acCmdPlay.CParent = this.components;
			this.acCmdPlay.Name = "acCmdPlay";
			this.acCmdPlay.Text = "Play";
			this.acCmdPlay.ToolTipText = "Play recorded commands";
			// 
			// acCmdPlayOne
			// 
			this.acCmdPlayOne.CParent = this.components;
			this.acCmdPlayOne.Name = "acCmdPlayOne";
			this.acCmdPlayOne.Text = "Play one";
			this.acCmdPlayOne.ToolTipText = "Play the next recorded command";
			// 
			// acCmdStop
			// 
			this.acCmdStop.CParent = this.components;
			this.acCmdStop.Name = "acCmdStop";
			this.acCmdStop.Text = "Stop";
			this.acCmdStop.ToolTipText = "Stop recording or playing";
			// 
			// BaseStudioControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.viewsControl);
			this.Controls.Add(this.barProperties);
			this.Name = "BaseStudioControl";
			this.Size = new System.Drawing.Size(800, 600);
			((System.ComponentModel.ISupportInitialize)(this.barProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.alpBaseLC)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.langRes1)).EndInit();
			this.viewsControl.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion

		protected QUADATO.Harness.Common.Actions.ActionList alpBaseLC;
		protected QUADATO.Harness.Common.LrsSystem.LangRes langRes1;
		protected DevComponents.DotNetBar.DotNetBarManager dotNetBarManager1;
		protected DevComponents.DotNetBar.Bar barProperties;
		protected DevComponents.DotNetBar.DockContainerItem dCIProps;
		protected DevComponents.DotNetBar.DockContainerItem dCICmd;
		protected DevComponents.DotNetBar.DockContainerItem dciViews;
		protected QUADATO.Harness.AppCore.Controls.PropEditGrp propEditGrp1;
		protected System.Windows.Forms.Panel viewsControl;
		protected QUADATO.Harness.Graphics.Hoops.NonIncludes.HoopsControl2D_NI grphControl_x;
		protected System.Windows.Forms.ToolTip _toolTipInfo;
		protected System.Windows.Forms.ImageList icons;
		protected QUADATO.Harness.Common.Actions.Action acHide;
		protected QUADATO.Harness.Common.Actions.Action acShow;
		protected QUADATO.Harness.Common.Actions.Action acHideAllNotMe;
		protected QUADATO.Harness.Common.Actions.Action acShowAllHidden;
		protected QUADATO.Harness.Common.Actions.Action acZoomEntity;
		protected QUADATO.Harness.Common.Actions.Action acFitScene;
		protected QUADATO.Harness.Common.Actions.Action acPrint;
		protected QUADATO.Harness.Common.Actions.Action acHiddenSelectMode;
		protected QUADATO.Harness.Common.Actions.Action acCmdRecord;
		protected QUADATO.Harness.Common.Actions.Action acCmdPlay;
		protected QUADATO.Harness.Common.Actions.Action acCmdPlayOne;
		protected QUADATO.Harness.Common.Actions.Action acCmdStop;
	}
}
