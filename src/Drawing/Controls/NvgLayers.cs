/*
 * Provides a panel listing the drawing's layers in a grid, with Manager, Sort and Default toolbar
 * buttons. Cell edits reach it through the binder's ValueChanged and are run as
 * CmdN2DLightEditLayer commands through the shared command invoker. Setting the default layer runs
 * CmdN2DSetDefaultLayer. Both of these actions then raise DirtyChanged, while Manager and Sort
 * only raise events for the host to handle. The grid is rebound whenever the layer manager reports
 * LayersChanged, and both subscriptions are removed in Dispose.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using QUADATO.Harness.Common.Events;
using QUADATO.Harness.Primitives.Grids.FlexGrid;
using QUADATO.Harness.ProjectCore;
using QUADATO.Harness.ProjectCore.Enums;
using QUADATO.Harness.Common.LrsSystem;
using QUADATO.Harness.Common.Extensions;
using QUADATO.Harness.Primitives.Grids;
using QUADATO.Harness.Core.Commands;
using QUADATO.Harness.Drawing.Commands;
using QUADATO.Harness.Actuator.Commands.BaseCommands;



namespace QUADATO.Harness.Drawing.Controls
{
    public class NvgLayers : UserControl
    {
        public delegate void ShowLayerManagerHandler(object sender, EventArgs e);

        public event ShowLayerManagerHandler ShowLayerManager;

        public delegate void SortOccsToLayersHandler(object sender, EventArgs e);

        public event SortOccsToLayersHandler SortOccsToLayers;

        public delegate void DirtyChangedHandler(object sender, EventArgs e);

        public event DirtyChangedHandler DirtyChanged;

        /// <summary>
        /// With a null drawing, _layerMan and _layerBinder stay null and only the grid is set up;
        /// Dispose and BeforeSelChange check for that.
        /// </summary>
        protected NvgLayers()
            : this(null, null)
        {

        }

        public NvgLayers(Flex2DDrawing drawing, CommandInvoker cmdInvoker)
        {
            InitializeComponent();
            _cmdInvoker = cmdInvoker;
            _drawing = drawing;

            if (drawing != null)
            {
                _layerMan = _drawing.LayerMan;
                _layerMan.LayersChanged += LayerMan_LayersChanged;
                _layerBinder = new LayersLightBinder(_layerMan) { Grid = layDisplay, DataSource = _layerMan.Layers };
                _layerBinder.ValueChanged += LayerBinder_ValueChanged;
            }
            SetGrid();
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            layDisplay.Load2007Style();
        }

        /// <summary>
        /// Each cell change becomes its own command carrying the old and new layer, so the invoker
        /// can undo it step by step.
        /// </summary>
        void LayerBinder_ValueChanged(object sender, EventArgs<LayerValueChanged> e)
        {
            CmdN2DLightEditLayer cmd = new CmdN2DLightEditLayer(_drawing, e.Object.OldLayer, e.Object.NewLayer);
            _cmdInvoker.ExecuteCommand(cmd);
            OnDirtyChanged();
        }

        private void LayerMan_LayersChanged(object sender, EventArgs e)
        {
            // Rebinding makes the grid show the manager's current Layers collection after any
            // change.
            _layerBinder.DataSource = _layerMan.Layers;
            
        }

        private void btnManager_Click_1(object sender, EventArgs e)
        {
            OnShowLayerManager();
        }



        private void btnSort_Click(object sender, EventArgs e)
        {
            OnSortOccsToLayers();
        }

        private void btnDefault_Click_1(object sender, EventArgs e)
        {
            SetDefaultLayer();
        }

        private void layDisplay_DoubleClick(object sender, EventArgs e)
        {
            SetDefaultLayer();
        }


        private void SetDefaultLayer()
        {
            // Grid row 0 is the header, so grid row r maps to layer index r - 1; selecting row 3,
            // for example, makes layer 2 the default. The current default index is passed along so
            // the command can restore it, and Row is set to -1 to clear the selection afterwards.
            if (layDisplay.RowSel > 0 && layDisplay.RowSel < layDisplay.Rows.Count)
            {
                var commandLayer = new CmdN2DSetDefaultLayer(_drawing, _layerMan.DefaultLayerIndex,
                    layDisplay.RowSel - 1);
                _cmdInvoker.ExecuteCommand(commandLayer);
                layDisplay.Row = -1;
                OnDirtyChanged();
            }
        }

        private void OnShowLayerManager()
        {
            if (ShowLayerManager != null)
            {
                ShowLayerManager(this, new EventArgs());
            }
        }

        private void OnSortOccsToLayers()
        {
            if (SortOccsToLayers != null)
            {
                SortOccsToLayers(this, new EventArgs());
            }
        }

        private void OnDirtyChanged()
        {
            if (DirtyChanged != null)
            {
                DirtyChanged(this, new EventArgs());
            }
        }

        /// <summary>
        /// Cancels any selection whose top row holds the current default layer. For example, with
        /// default index 0, selecting grid row 1 is refused, so the default layer cannot be picked
        /// again as the new default.
        /// </summary>
        private void layDisplay_BeforeSelChange(object sender, C1.Win.C1FlexGrid.RangeEventArgs e)
        {
            e.Cancel = _layerMan != null && (e.NewRange.TopRow - 1 == _layerMan.DefaultLayerIndex);
        }

        void SetGrid()
        {
            layDisplay.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            // The grid starts with no row selected, so Default does nothing until the user picks a
            // row.
            layDisplay.Row = -1;
        }

        /// <summary>
        /// The layer manager belongs to the drawing and can outlive this control, so its
        /// LayersChanged handler is detached here; otherwise the manager would keep referencing the
        /// control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (_layerBinder != null)
            {
                _layerBinder.ValueChanged -= LayerBinder_ValueChanged;
            }
            if (_layerMan != null)
                _layerMan.LayersChanged -= LayerMan_LayersChanged;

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
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QUADATO.Harness.Drawing.Controls.NvgLayers));
            this.langRes1 = new QUADATO.Harness.Common.LrsSystem.LangRes(this.components);
            this.barLayers = new DevComponents.DotNetBar.Bar();
            this.imlToolbar = new System.Windows.Forms.ImageList(this.components);
            this.btnManager = new DevComponents.DotNetBar.ButtonItem();
            this.btnSort = new DevComponents.DotNetBar.ButtonItem();
            this.btnDefault = new DevComponents.DotNetBar.ButtonItem();
            this.layDisplay = new QUADATO.Harness.Drawing.Controls.LayersEditor(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.langRes1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barLayers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layDisplay)).BeginInit();
            this.SuspendLayout();
            // 
            // langRes1
            // 
            this.langRes1.ControlClass = "NvgLayers";
            this.langRes1.Namespace = "Nailboard";
            this.langRes1.Parent = this;
            // 
            // barLayers
            // 
            this.barLayers.AccessibleDescription = "";
            this.barLayers.AccessibleName = "";
            this.barLayers.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
            this.barLayers.Dock = System.Windows.Forms.DockStyle.Top;
            this.barLayers.DockTabAlignment = DevComponents.DotNetBar.eTabStripAlignment.Top;
            this.barLayers.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.barLayers.Images = this.imlToolbar;
            this.barLayers.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnManager,
            this.btnSort,
            this.btnDefault});
            this.barLayers.Location = new System.Drawing.Point(0, 0);
            this.langRes1.SetLRSable(this.barLayers, QUADATO.Harness.Common.LrsSystem.LRSOption.True);
            this.barLayers.Name = "barLayers";
            this.barLayers.RoundCorners = false;
            this.barLayers.SingleLineColor = System.Drawing.Color.Transparent;
            this.barLayers.Size = new System.Drawing.Size(253, 25);
            this.barLayers.Stretch = true;
            this.barLayers.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            this.barLayers.TabIndex = 31;
            this.barLayers.TabStop = false;
            this.barLayers.Tag = "";
            this.barLayers.Text = "bar1";
            // 
            // imlToolbar
            // 
            this.imlToolbar.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imlToolbar.ImageStream")));
            this.langRes1.SetLRSable(this.imlToolbar, QUADATO.Harness.Common.LrsSystem.LRSOption.True);
            this.imlToolbar.TransparentColor = System.Drawing.Color.Transparent;
            this.imlToolbar.Images.SetKeyName(0, "16_LayersManager.ico");
            this.imlToolbar.Images.SetKeyName(1, "16_SortOccs2Layers.ico");
            this.imlToolbar.Images.SetKeyName(2, "16_DefaultLayer.ico");
            // 
            // btnManager
            // 
            this.btnManager.ImageIndex = 0;
            this.langRes1.SetLRSable(this.btnManager, QUADATO.Harness.Common.LrsSystem.LRSOption.True);
            this.btnManager.Name = "btnManager";
            this.btnManager.Text = "Manager";
            this.btnManager.Click += new System.EventHandler(this.btnManager_Click_1);
            // 
            // btnSort
            // 
            this.btnSort.ImageIndex = 1;
            this.langRes1.SetLRSable(this.btnSort, QUADATO.Harness.Common.LrsSystem.LRSOption.True);
            this.btnSort.Name = "btnSort";
            this.btnSort.Text = "Sort";
            this.btnSort.Click += new System.EventHandler(this.btnSort_Click);
            // 
            // btnDefault
            // 
            this.btnDefault.ImageIndex = 2;
            this.langRes1.SetLRSable(this.btnDefault, QUADATO.Harness.Common.LrsSystem.LRSOption.True);
            this.btnDefault.Name = "btnDefault";
            this.btnDefault.Text = "Default";
            this.btnDefault.Click += new System.EventHandler(this.btnDefault_Click_1);
            // 
            // layDisplay
            // 
            this.layDisplay.AllowDeselect = true;
            this.layDisplay.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.layDisplay.BackColor = System.Drawing.Color.WhiteSmoke;
            this.layDisplay.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Flat;
            this.layDisplay.ColumnInfo = "10,0,0,0,0,85,Columns:";
            this.layDisplay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layDisplay.ExtendLastCol = true;
            this.layDisplay.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.layDisplay.Location = new System.Drawing.Point(0, 25);
            this.langRes1.SetLRSable(this.layDisplay, QUADATO.Harness.Common.LrsSystem.LRSOption.Editable);
            this.layDisplay.Name = "layDisplay";
            this.layDisplay.Rows.DefaultSize = 17;
            this.layDisplay.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.layDisplay.Size = new System.Drawing.Size(253, 569);
            this.layDisplay.StyleInfo = resources.GetString("layDisplay.StyleInfo");
            this.layDisplay.TabIndex = 0;
            this.layDisplay.BeforeSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.layDisplay_BeforeSelChange);
            this.layDisplay.DoubleClick += new System.EventHandler(this.layDisplay_DoubleClick);
            // 
            // NvgLayers
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layDisplay);
            this.Controls.Add(this.barLayers);
            this.langRes1.SetLRSable(this, QUADATO.Harness.Common.LrsSystem.LRSOption.True);
            this.Name = "NvgLayers";
            this.Size = new System.Drawing.Size(253, 594);
            ((System.ComponentModel.ISupportInitialize)(this.langRes1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barLayers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layDisplay)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// The invoker is shared with the host, so commands run from this panel land on the same
        /// undo stack as the drawing's other commands.
        /// </summary>
        private LayersLightBinder _layerBinder;
        private LayerManager _layerMan;
        private Flex2DDrawing _drawing;
        private CommandInvoker _cmdInvoker;
        private System.ComponentModel.IContainer components;
        private LayersEditor layDisplay;
        private QUADATO.Harness.Common.LrsSystem.LangRes langRes1;
        private DevComponents.DotNetBar.Bar barLayers;
        private DevComponents.DotNetBar.ButtonItem btnManager;
        private DevComponents.DotNetBar.ButtonItem btnSort;
        private DevComponents.DotNetBar.ButtonItem btnDefault;
        private ImageList imlToolbar;

    }
}
