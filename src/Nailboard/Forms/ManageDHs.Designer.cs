using System;
using System.Collections.Generic;

using System.ComponentModel;

using System.Drawing;
using System.Windows.Forms;


using C1.Win.C1FlexGrid;

using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

using QUADATO.Harness.Common;
using QUADATO.Harness.Common.LrsSystem;
using QUADATO.Harness.Core;
using QUADATO.Harness.ProjectCore;
using QUADATO.Harness.ProjectCore.Organization;
using QUADATO.Harness.Primitives.Grids.FlexGrid;

namespace QUADATO.Harness.Nailboard.Forms
{
    partial class ManageDHs
    {
        #region Private identifiers
        /// <summary>
        /// References to original object
        /// </summary>
        private List<CommonDocProps> _worksProps;
        private CommonDocProps _projProps;
        private CommonDocProps _varProps;
        private CommonDocProps _drawingProps;
        private Flex2DDrawing _organizer;
        #endregion

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        private ButtonX btnCancel;
        private ButtonX btnOK;
        private GroupBox grbLayers;
        private SplitContainer splitDH;
        private LabelX lblDH;
        private LabelX lblDHs;
        private ComboBoxEx cmbDHs;
        private FlexFlexGrid flexDH;
        private FlexFlexGridTreeSupport flexProps;
        private LabelX lblSelectProp;
        private Panel pnlMain;
        private FlexHelpProvider helpProvider1;
        private LangRes langRes1;
        private ButtonX btnFill;
        private CheckBoxX chkFullDate;
        private Bar tlbDH;
        private ButtonItem btnAssign;
        private ButtonItem btnCustom;
        private ButtonItem btnHold;
        private ButtonItem btnRedundant;
        private System.Windows.Forms.ImageList imageList1;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ManageDHs));
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.btnOK = new DevComponents.DotNetBar.ButtonX();
            this.grbLayers = new System.Windows.Forms.GroupBox();
            this.tlbDH = new DevComponents.DotNetBar.Bar();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.btnAssign = new DevComponents.DotNetBar.ButtonItem();
            this.btnCustom = new DevComponents.DotNetBar.ButtonItem();
            this.btnHold = new DevComponents.DotNetBar.ButtonItem();
            this.btnRedundant = new DevComponents.DotNetBar.ButtonItem();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.splitDH = new System.Windows.Forms.SplitContainer();
            this.flexDH = new QUADATO.Harness.Primitives.Grids.FlexGrid.FlexFlexGrid();
            this.lblDH = new DevComponents.DotNetBar.LabelX();
            this.lblDHs = new DevComponents.DotNetBar.LabelX();
            this.cmbDHs = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.lblSelectProp = new DevComponents.DotNetBar.LabelX();
            this.flexProps = new QUADATO.Harness.Primitives.Grids.FlexGrid.FlexFlexGridTreeSupport();
            this.helpProvider1 = new QUADATO.Harness.Core.FlexHelpProvider();
            this.langRes1 = new QUADATO.Harness.Common.LrsSystem.LangRes(this.components);
            this.btnFill = new DevComponents.DotNetBar.ButtonX();
            this.chkFullDate = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.grbLayers.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tlbDH)).BeginInit();
            this.pnlMain.SuspendLayout();
            this.splitDH.Panel1.SuspendLayout();
            this.splitDH.Panel2.SuspendLayout();
            this.splitDH.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.flexDH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.flexProps)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.langRes1)).BeginInit();
            this.SuspendLayout();
            //
            // btnCancel
            //
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(660, 435);
            this.langRes1.SetLRSable(this.btnCancel, QUADATO.Harness.Common.LrsSystem.LRSOption.True);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(96, 28);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            //
            // btnOK
            //
            this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOK.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnOK.Location = new System.Drawing.Point(452, 436);
            this.langRes1.SetLRSable(this.btnOK, QUADATO.Harness.Common.LrsSystem.LRSOption.True);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(96, 28);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "Save";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            //
            // grbLayers
            //
            this.grbLayers.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right);
            this.grbLayers.Controls.Add(this.tlbDH);
            this.grbLayers.Controls.Add(this.pnlMain);
            this.grbLayers.Location = new System.Drawing.Point(12, 10);
            this.langRes1.SetLRSable(this.grbLayers, QUADATO.Harness.Common.LrsSystem.LRSOption.True);
            this.grbLayers.Name = "grbLayers";
            this.grbLayers.Size = new System.Drawing.Size(759, 417);
            this.grbLayers.TabIndex = 0;
            this.grbLayers.TabStop = false;
            this.grbLayers.Text = "Manage Drawing Header";
            //
            // tlbDH
            //
            this.tlbDH.DisabledImagesGrayScale = false;
            this.tlbDH.Images = this.imageList1;
            this.tlbDH.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnAssign,
            this.btnCustom,
            this.btnHold,
            this.btnRedundant});
            this.tlbDH.Location = new System.Drawing.Point(8, 20);
            this.langRes1.SetLRSable(this.tlbDH, QUADATO.Harness.Common.LrsSystem.LRSOption.True);
            this.tlbDH.Name = "tlbDH";
            this.tlbDH.RoundCorners = false;
            this.tlbDH.Size = new System.Drawing.Size(744, 25);
            this.tlbDH.Stretch = true;
            this.tlbDH.Style = DevComponents.DotNetBar.eDotNetBarStyle.OfficeMobile2014;
            this.tlbDH.TabIndex = 5;
            this.tlbDH.TabStop = false;
            this.tlbDH.Text = "bar1";
            //
            // imageList1
            //
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.langRes1.SetLRSable(this.imageList1, QUADATO.Harness.Common.LrsSystem.LRSOption.True);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "16_AssignProperty.ico");
            this.imageList1.Images.SetKeyName(1, "16_CustomField.ico");
            this.imageList1.Images.SetKeyName(2, "16_HoldText.ico");
            this.imageList1.Images.SetKeyName(3, "16_RedundantField.ico");
            //
            // btnAssign
            //
            this.btnAssign.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnAssign.ImageIndex = 0;
            this.langRes1.SetLRSable(this.btnAssign, QUADATO.Harness.Common.LrsSystem.LRSOption.True);
            this.btnAssign.Name = "btnAssign";
            this.btnAssign.Text = "Assign property";
            this.btnAssign.Click += new System.EventHandler(this.btnAssign_Click);
            //
            // btnCustom
            //
            this.btnCustom.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnCustom.ImageIndex = 1;
            this.langRes1.SetLRSable(this.btnCustom, QUADATO.Harness.Common.LrsSystem.LRSOption.True);
            this.btnCustom.Name = "btnCustom";
            this.btnCustom.Text = "Custom field";
            this.btnCustom.Click += new System.EventHandler(this.btnCustom_Click);
            //
            // btnHold
            //
            this.btnHold.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnHold.ImageIndex = 2;
            this.langRes1.SetLRSable(this.btnHold, QUADATO.Harness.Common.LrsSystem.LRSOption.True);
            this.btnHold.Name = "btnHold";
            this.btnHold.Text = "Hold text";
            this.btnHold.Click += new System.EventHandler(this.btnHold_Click);
            //
            // btnRedundant
            //
            this.btnRedundant.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnRedundant.ImageIndex = 3;
            this.langRes1.SetLRSable(this.btnRedundant, QUADATO.Harness.Common.LrsSystem.LRSOption.True);
            this.btnRedundant.Name = "btnRedundant";
            this.btnRedundant.Text = "Redundant field";
            this.btnRedundant.Click += new System.EventHandler(this.btnRedundant_Click);
            //
            // pnlMain
            //
            this.pnlMain.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right);
            this.pnlMain.Controls.Add(this.splitDH);
            this.pnlMain.Location = new System.Drawing.Point(8, 44);
            this.langRes1.SetLRSable(this.pnlMain, QUADATO.Harness.Common.LrsSystem.LRSOption.True);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(744, 370);
            this.pnlMain.TabIndex = 4;
            //
            // splitDH
            //
            this.splitDH.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitDH.Location = new System.Drawing.Point(0, 0);
            this.langRes1.SetLRSable(this.splitDH, QUADATO.Harness.Common.LrsSystem.LRSOption.True);
            this.splitDH.Name = "splitDH";
            //
            // splitDH.Panel1
            //
            this.splitDH.Panel1.Controls.Add(this.flexDH);
            this.splitDH.Panel1.Controls.Add(this.lblDH);
            this.splitDH.Panel1.Controls.Add(this.lblDHs);
            this.splitDH.Panel1.Controls.Add(this.cmbDHs);
            this.langRes1.SetLRSable(this.splitDH.Panel1, QUADATO.Harness.Common.LrsSystem.LRSOption.True);
            //
            // splitDH.Panel2
            //
            this.splitDH.Panel2.Controls.Add(this.lblSelectProp);
            this.splitDH.Panel2.Controls.Add(this.flexProps);
            this.langRes1.SetLRSable(this.splitDH.Panel2, QUADATO.Harness.Common.LrsSystem.LRSOption.True);
            this.splitDH.Size = new System.Drawing.Size(744, 370);
            this.splitDH.SplitterDistance = 320;
            this.splitDH.TabIndex = 0;
            //
            // flexDH
            //
            this.flexDH.AllowDeselect = true;
            this.flexDH.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.flexDH.Anchor = (System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            this.flexDH.BackColor = System.Drawing.Color.WhiteSmoke;
            this.flexDH.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Light3D;
            this.flexDH.ColumnInfo = "2,0,0,0,0,90,Columns:";
            this.flexDH.ExtendLastCol = true;
            this.flexDH.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.flexDH.Location = new System.Drawing.Point(8, 76);
            this.langRes1.SetLRSable(this.flexDH, QUADATO.Harness.Common.LrsSystem.LRSOption.Controlled);
            this.flexDH.Name = "flexDH";
            this.flexDH.Rows.DefaultSize = 18;
            this.flexDH.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
            this.flexDH.Size = new System.Drawing.Size(308, 287);
            this.flexDH.StyleInfo = resources.GetString("flexDH.StyleInfo");
            this.flexDH.TabIndex = 3;
            //
            // lblDH
            //
            this.lblDH.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            this.lblDH.AutoSize = true;
            this.lblDH.BackgroundStyle.Class = "";
            this.lblDH.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDH.Location = new System.Drawing.Point(16, 56);
            this.langRes1.SetLRSable(this.lblDH, QUADATO.Harness.Common.LrsSystem.LRSOption.True);
            this.lblDH.Name = "lblDH";
            this.lblDH.Size = new System.Drawing.Size(92, 16);
            this.lblDH.TabIndex = 2;
            this.lblDH.Text = "Manage DH items:";
            //
            // lblDHs
            //
            this.lblDHs.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            this.lblDHs.AutoSize = true;
            this.lblDHs.BackgroundStyle.Class = "";
            this.lblDHs.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDHs.Location = new System.Drawing.Point(16, 8);
            this.langRes1.SetLRSable(this.lblDHs, QUADATO.Harness.Common.LrsSystem.LRSOption.True);
            this.lblDHs.Name = "lblDHs";
            this.lblDHs.Size = new System.Drawing.Size(117, 16);
            this.lblDHs.TabIndex = 0;
            this.lblDHs.Text = "Select Drawing Header:";
            //
            // cmbDHs
            //
            this.cmbDHs.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            this.cmbDHs.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbDHs.FormattingEnabled = true;
            this.cmbDHs.ItemHeight = 15;
            this.cmbDHs.Location = new System.Drawing.Point(8, 28);
            this.langRes1.SetLRSable(this.cmbDHs, QUADATO.Harness.Common.LrsSystem.LRSOption.Controlled);
            this.cmbDHs.Name = "cmbDHs";
            this.cmbDHs.Size = new System.Drawing.Size(308, 21);
            this.cmbDHs.TabIndex = 1;
            this.cmbDHs.SelectedIndexChanged += new System.EventHandler(this.cmbDHs_SelectedIndexChanged);
            //
            // lblSelectProp
            //
            this.lblSelectProp.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            this.lblSelectProp.AutoSize = true;
            this.lblSelectProp.BackgroundStyle.Class = "";
            this.lblSelectProp.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblSelectProp.Location = new System.Drawing.Point(16, 8);
            this.langRes1.SetLRSable(this.lblSelectProp, QUADATO.Harness.Common.LrsSystem.LRSOption.True);
            this.lblSelectProp.Name = "lblSelectProp";
            this.lblSelectProp.Size = new System.Drawing.Size(104, 16);
            this.lblSelectProp.TabIndex = 0;
            this.lblSelectProp.Text = "Apply property from:";
            //
            // flexProps
            //
            this.flexProps.AllowDeselect = true;
            this.flexProps.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.flexProps.Anchor = (System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            this.flexProps.BackColor = System.Drawing.Color.WhiteSmoke;
            this.flexProps.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Light3D;
            this.flexProps.ColumnInfo = "3,0,0,0,0,90,Columns:";
            this.flexProps.DoubleClickTreeBehaviour = true;
            this.flexProps.ExtendLastCol = true;
            this.flexProps.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.flexProps.Location = new System.Drawing.Point(4, 28);
            this.langRes1.SetLRSable(this.flexProps, QUADATO.Harness.Common.LrsSystem.LRSOption.Controlled);
            this.flexProps.Name = "flexProps";
            this.flexProps.Rows.DefaultSize = 18;
            this.flexProps.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
            this.flexProps.Size = new System.Drawing.Size(409, 335);
            this.flexProps.StyleInfo = resources.GetString("flexProps.StyleInfo");
            this.flexProps.TabIndex = 1;
            this.flexProps.Tree.Column = 0;
            this.flexProps.BeforeSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.flexProps_BeforeSelChange);
            this.flexProps.DoubleClick += new System.EventHandler(this.flexProps_DoubleClick);
            //
            // helpProvider1
            //
            this.langRes1.SetLRSable(this.helpProvider1, QUADATO.Harness.Common.LrsSystem.LRSOption.Controlled);
            //
            // langRes1
            //
            this.langRes1.ControlClass = "ManageDHs";
            this.langRes1.Namespace = "Nailboard";
            this.langRes1.Parent = this;
            //
            // btnFill
            //
            this.btnFill.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnFill.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.btnFill.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnFill.Location = new System.Drawing.Point(556, 436);
            this.langRes1.SetLRSable(this.btnFill, QUADATO.Harness.Common.LrsSystem.LRSOption.True);
            this.btnFill.Name = "btnFill";
            this.btnFill.Size = new System.Drawing.Size(96, 28);
            this.btnFill.TabIndex = 3;
            this.btnFill.Text = "Fill";
            this.btnFill.Click += new System.EventHandler(this.btnFill_Click);
            //
            // chkFullDate
            //
            this.chkFullDate.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
            this.chkFullDate.AutoSize = true;
            this.chkFullDate.BackgroundStyle.Class = "";
            this.chkFullDate.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkFullDate.Location = new System.Drawing.Point(28, 440);
            this.langRes1.SetLRSable(this.chkFullDate, QUADATO.Harness.Common.LrsSystem.LRSOption.True);
            this.chkFullDate.Name = "chkFullDate";
            this.chkFullDate.Size = new System.Drawing.Size(64, 16);
            this.chkFullDate.TabIndex = 4;
            this.chkFullDate.Text = "Full date";
            //
            // ManageDHs
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6.0F, 13.0F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(783, 472);
            this.Controls.Add(this.chkFullDate);
            this.Controls.Add(this.btnFill);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.grbLayers);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.helpProvider1.SetHelpKeyword(this, "NLB_OBJ_Drawing_Header.htm");
            this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
            this.helpProvider1.SetHelpString(this, "NLB_OBJ_Drawing_Header.htm");
            this.KeyPreview = true;
            this.langRes1.SetLRSable(this, QUADATO.Harness.Common.LrsSystem.LRSOption.True);
            this.MaximizeBox = false;
            this.Name = "ManageDHs";
            this.helpProvider1.SetShowHelp(this, true);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Manage Drawing Headers";
            this.SizeChanged += new System.EventHandler(this.ManageDHs_SizeChanged);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ManageDHs_KeyUp);
            this.grbLayers.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tlbDH)).EndInit();
            this.pnlMain.ResumeLayout(false);
            this.splitDH.Panel1.ResumeLayout(false);
            this.splitDH.Panel1.PerformLayout();
            this.splitDH.Panel2.ResumeLayout(false);
            this.splitDH.Panel2.PerformLayout();
            this.splitDH.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.flexDH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.flexProps)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.langRes1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
