/*
 * Runs a modal dialog that edits the drawing layers of a LayerManager. Every edit goes to a clone,
 * never to the manager passed in. The grid is bound to the clone's layer list through a
 * LayersFullBinder. Each toolbar handler calls one clone operation, refreshes the binding and
 * moves the selection to follow the affected layer. OK copies the clone back only when all layer
 * names are non-blank and unique. Cancel discards the clone.
 */
using DevComponents.DotNetBar;
using QUADATO.Harness.Common.Events;
using QUADATO.Harness.Common.LrsSystem;
using QUADATO.Harness.Core;
using QUADATO.Harness.Core.Controls;
using QUADATO.Harness.Drawing.Controls;
using QUADATO.Harness.ProjectCore;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using QUADATO.Harness.Primitives;
using QUADATO.Harness.Primitives.Forms;
using QUADATO.Harness.Primitives.Utils;
using QUADATO.Harness.Primitives.Grids.FlexGrid.Binders;

namespace QUADATO.Harness.Drawing.Forms
{
	/// <summary>
	/// Summary description for EditLayers.
	/// </summary>
	public class EditLayers : FlexForm
	{
		/// <summary>
		/// Manager passed in by the caller; it is written only once, by CopyFrom in btnOK_Click.
		/// </summary>
		private LayerManager							_layerMan;
		/// <summary>
		/// Working copy that every grid edit and toolbar command changes.
		/// </summary>
		private LayerManager							_layerManOff; // copy of _layerMan
		/// <summary>
		/// Binds the working copy's layers to the grid; it is created only when a manager is given.
		/// </summary>
		private LayersFullBinder						_layerBinder;

		#region Form Components

		private System.ComponentModel.IContainer		components;
		private System.Windows.Forms.GroupBox			grbLayers;
		private DevComponents.DotNetBar.ButtonX			btnOK;
		private DevComponents.DotNetBar.ButtonX			btnCancel;
		private FlexHelpProvider						helpProvider1;
		private LangRes									langRes1;
		private DevComponents.DotNetBar.Bar				tlbLayers;
		private System.Windows.Forms.ImageList			imageList1;
		private DevComponents.DotNetBar.ButtonItem		btnAdd;
		private DevComponents.DotNetBar.ButtonItem		btnRemove;
		private DevComponents.DotNetBar.ButtonItem		btnSetDefault;
		private DevComponents.DotNetBar.ButtonItem		btnEditTypes;
		private DevComponents.DotNetBar.ButtonItem		btnForward;
		private DevComponents.DotNetBar.ButtonItem		btnBackward;
		private LayersEditor							layEdit;
		#endregion

		#region Constructor
		/// <summary>
		/// Parameterless constructor for the designer; it leaves the managers and binder null.
		/// </summary>
		protected EditLayers() : this(null)
		{
		}

		public EditLayers(LayerManager layerManager)
		{
			InitializeComponent();

			this.BackColor		= ControlUtils.GetFormBGColor();

			layEdit.Load2007Style();

			if (layerManager != null)
			{
				// reset references
				this._layerMan		= layerManager;
				// Cloning lets Cancel leave the caller's manager unchanged.
				this._layerManOff	= layerManager.Clone();

				// init binder
				this._layerBinder	= new LayersFullBinder(_layerManOff);
				_layerBinder.Grid	= layEdit;
				_layerBinder.DataSource = this._layerManOff.Layers;
				_layerBinder.ValueChanged += new LayersLightBinder.ValueUpdatedHandler(LayerBinder_ValueChanged);
				
				// Starts with no row selected.
				layEdit.Row = -1;
			}
		}
		#endregion

		#region executeCmd button methods
		/// <summary>
		/// Grid row N shows layer N-1, so each handler subtracts one from RowSel.
		/// </summary>
		private void btnSetDefault_Click(object sender, System.EventArgs e)
		{
			int rs				= layEdit.RowSel;
			this._layerManOff.DefaultLayerIndex = rs - 1;

			// Reads the property back to learn whether the setter accepted the index; if it kept
			// the old value, the manager's stored error is shown instead.
			if (this._layerManOff.DefaultLayerIndex == rs - 1)
			{
				this._layerBinder.DataSource.OnDataChange();
				layEdit.Row		= rs;
			}
			else
			{
				_layerManOff.ShowCurrentError();
			}
		}

		private void btnEditTypes_Click(object sender, System.EventArgs e)
		{
			int rs				= layEdit.RowSel;

			if (this._layerManOff.IsAnyTypeAvailbale(rs - 1) == true)
			{
				EditLayersTypes elt	= new EditLayersTypes(this._layerManOff, rs - 1);

				if (elt.ShowDialog(this) == DialogResult.OK)
				{
					// The new types are stored only if the dialog returns OK; the dialog is
					// disposed either way.
					this._layerManOff.Layers[rs - 1].OccLayerTypes	= elt.GetLayerTypes();
					
					this._layerBinder.DataSource.OnDataChange();
				}
				elt.Dispose();
			}
			else
			{
				_layerManOff.ShowCurrentError();
			}
		}

		private void btnAdd_Click(object sender, System.EventArgs e)
		{
			if (this._layerManOff.AddLayer() == true)
			{
				this._layerBinder.DataSource.OnDataChange();
				// Row LayersCount is the last layer's row, which is selected after adding.
				layEdit.Row		= this._layerManOff.LayersCount;
			}
			else
			{
				_layerManOff.ShowCurrentError();
			}
		}

		private void btnRemove_Click(object sender, System.EventArgs e)
		{
			int rs				= layEdit.RowSel;

			if (this._layerManOff.RemoveLayer(rs - 1) == true)
			{
				this._layerBinder.DataSource.OnDataChange();
				// The same row stays selected unless it is now past the end. For example, with 3
				// layers, removing row 3 leaves 2 layers, so row 2 is selected.
				layEdit.Row		= (rs <= this._layerManOff.LayersCount) ? rs : this._layerManOff.LayersCount;
			}
			else
			{
				_layerManOff.ShowCurrentError();
			}
		}

		private void btnForward_Click(object sender, System.EventArgs e)
		{
			int rs				= layEdit.RowSel;

			if (this._layerManOff.SendForward(rs - 1) == true)
			{
				this._layerBinder.DataSource.OnDataChange();
				// A layer sent forward moves to the lower index, so the selection moves up one
				// row.
				layEdit.Row		= rs - 1;
			}
			else
			{
				_layerManOff.ShowCurrentError();
			}
		}

		private void btnBackward_Click(object sender, System.EventArgs e)
		{
			int rs				= layEdit.RowSel;

			if (this._layerManOff.SendBackward(rs - 1) == true)
			{
				this._layerBinder.DataSource.OnDataChange();
				// A layer sent backward moves one index higher, so the selection moves down one
				// row.
				layEdit.Row		= rs + 1;
			}
			else
			{
				_layerManOff.ShowCurrentError();
			}
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			bool allOK				= true;
			Dictionary<string, string> layerNames	= new Dictionary<string, string>();
			
			foreach (Layer layer in this._layerManOff.Layers)
			{
				// empty or duplicate name
				if ((layer.Name.Trim() == "") || (layerNames.ContainsKey(layer.Name) == true))
				{
					allOK		= false;
					break;
				}
				else
				{
					layerNames.Add(layer.Name, layer.Name);
				}
			}

			if (allOK)
			{
				// The working copy is committed only after every name passes, and the dialog then
				// closes with OK.
				this._layerMan.CopyFrom(this._layerManOff);
				this.DialogResult	= DialogResult.OK;
			}
			else
			{
				FlexMessageBox.Error("Nailboard", "LayersNamesError");
			}
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.DialogResult	= DialogResult.Cancel;
		}

		private void LayerBinder_ValueChanged(object sender, EventArgs<LayerValueChanged> e)
		{
			// Carries a layer's dirty flag up to the working manager.
			if (e.Object.Dirty)
			{
				this._layerManOff.Dirty			= true;
			}
		}

		private void layEdit_SelChange(object sender, System.EventArgs e)
		{
			// Converts the selected grid row to a layer index.
			AccessButtons(layEdit.RowSel - 1);
		}
		#endregion

		#region FlexForm overrides

		protected override void OnCreateControl()
		{
			base.OnCreateControl();

			if (DesignMode == false)
			{
				// Restores the saved form layout under the type name; this is skipped in the
				// designer.
				UIFormSet.LoadForm(GetType().Name.ToString(), this);
			}
		}

		protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
		{
			// Saves the layout before closing, under the same key that OnCreateControl loads.
			UIFormSet.SaveForm(GetType().Name.ToString(), this);

			base.OnClosing(e);
		}

		protected override void OnClosed(EventArgs e)
		{
			base.OnClosed(e);
 		}


		#endregion

		#region private methods

		/// <summary>
		/// Enables the toolbar buttons for the selected layer index. For example, with 3 layers,
		/// default 0 and selRow 0, only Types and Backward are enabled. With selRow -1, nothing is
		/// enabled.
		/// </summary>
		private void AccessButtons(int selRow)
		{
			int highestRow		= this._layerManOff.Layers.Count - 1;
			int defaultRow		= this._layerManOff.DefaultLayerIndex;
			bool valid			= (selRow >= 0) && (selRow <= highestRow);
			
			// remove and setdefault not on default row
			this.btnRemove.Enabled		= valid && (selRow != defaultRow);
			this.btnSetDefault.Enabled	= valid && (selRow != defaultRow);

			// types each row
			this.btnEditTypes.Enabled	= valid;

			// forward from second row
			this.btnForward.Enabled		= valid && (selRow > 0);
			
			// backward up to last row
			this.btnBackward.Enabled	= valid && (selRow < highestRow);
		}

		#endregion

		private void EditLayers_SizeChanged(object sender, EventArgs e)
		{
			// Keeps the toolbar one pixel narrower than the grid as the form resizes.
			tlbLayers.Width				= layEdit.Width - 1;
		}

		#region Component Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The binder is unhooked and disposed whatever the value of disposing.
			if (this._layerBinder != null)
			{
				this._layerBinder.ValueChanged -= new LayersLightBinder.ValueUpdatedHandler(LayerBinder_ValueChanged);
				this._layerBinder.Dispose();
			}
			
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditLayers));
			this.grbLayers = new System.Windows.Forms.GroupBox();
			this.tlbLayers = new DevComponents.DotNetBar.Bar();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.btnAdd = new DevComponents.DotNetBar.ButtonItem();
			this.btnRemove = new DevComponents.DotNetBar.ButtonItem();
			this.btnSetDefault = new DevComponents.DotNetBar.ButtonItem();
			this.btnEditTypes = new DevComponents.DotNetBar.ButtonItem();
			this.btnForward = new DevComponents.DotNetBar.ButtonItem();
			this.btnBackward = new DevComponents.DotNetBar.ButtonItem();
			this.btnOK = new DevComponents.DotNetBar.ButtonX();
			this.btnCancel = new DevComponents.DotNetBar.ButtonX();
			this.helpProvider1 = new QUADATO.Harness.Core.FlexHelpProvider();
			this.langRes1 = new QUADATO.Harness.Common.LrsSystem.LangRes(this.components);
			this.layEdit = new QUADATO.Harness.Drawing.Controls.LayersEditor(this.components);
			this.grbLayers.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tlbLayers)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.langRes1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layEdit)).BeginInit();
			this.SuspendLayout();
			// 
			// grbLayers
			// 
			this.grbLayers.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.grbLayers.Controls.Add(this.tlbLayers);
			this.grbLayers.Controls.Add(this.layEdit);
			this.grbLayers.Location = new System.Drawing.Point(12, 12);
			this.langRes1.SetLRSable(this.grbLayers, QUADATO.Harness.Common.LrsSystem.LRSOption.LRSableOnLoad);
			this.grbLayers.Name = "grbLayers";
			this.grbLayers.Size = new System.Drawing.Size(501, 326);
			this.grbLayers.TabIndex = 0;
			this.grbLayers.TabStop = false;
			this.grbLayers.Text = "Edit layers";
			// 
			// tlbLayers
			// 
			this.tlbLayers.AccessibleDescription = "bar1 (tlbLayers)";
			this.tlbLayers.AccessibleName = "bar1";
			this.tlbLayers.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
			this.tlbLayers.DisabledImagesGrayScale = false;
			this.tlbLayers.Images = this.imageList1;
			this.tlbLayers.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnAdd,
            this.btnRemove,
            this.btnSetDefault,
            this.btnEditTypes,
            this.btnForward,
            this.btnBackward});
			this.tlbLayers.Location = new System.Drawing.Point(12, 20);
			this.langRes1.SetLRSable(this.tlbLayers, QUADATO.Harness.Common.LrsSystem.LRSOption.LRSableOnLoad);
			this.tlbLayers.Name = "tlbLayers";
			this.tlbLayers.RoundCorners = false;
			this.tlbLayers.Size = new System.Drawing.Size(482, 25);
			this.tlbLayers.Stretch = true;
			this.tlbLayers.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.tlbLayers.TabIndex = 2;
			this.tlbLayers.TabStop = false;
			this.tlbLayers.Text = "bar1";
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.langRes1.SetLRSable(this.imageList1, QUADATO.Harness.Common.LrsSystem.LRSOption.LRSableOnLoad);
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "16_AddLayer.ico");
			this.imageList1.Images.SetKeyName(1, "16_DefaultLayer.ico");
			this.imageList1.Images.SetKeyName(2, "16_NailboardLayers.ico");
			this.imageList1.Images.SetKeyName(3, "16_RemoveLayer.ico");
			this.imageList1.Images.SetKeyName(4, "16_SendBackward.ico");
			this.imageList1.Images.SetKeyName(5, "16_SendForward.ico");
			this.imageList1.Images.SetKeyName(6, "16_TypesToLayer.ico");
			// 
			// btnAdd
			// 
			this.btnAdd.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
			this.btnAdd.ImageIndex = 0;
			this.langRes1.SetLRSable(this.btnAdd, QUADATO.Harness.Common.LrsSystem.LRSOption.LRSableOnLoad);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Text = "Add";
			this.btnAdd.Tooltip = "a";
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			// 
			// btnRemove
			// 
			this.btnRemove.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
			this.btnRemove.ImageIndex = 3;
			this.langRes1.SetLRSable(this.btnRemove, QUADATO.Harness.Common.LrsSystem.LRSOption.LRSableOnLoad);
			this.btnRemove.Name = "btnRemove";
			this.btnRemove.Text = "Remove";
			this.btnRemove.Tooltip = "a";
			this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
			// 
			// btnSetDefault
			// 
			this.btnSetDefault.BeginGroup = true;
			this.btnSetDefault.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
			this.btnSetDefault.ImageIndex = 1;
			this.langRes1.SetLRSable(this.btnSetDefault, QUADATO.Harness.Common.LrsSystem.LRSOption.LRSableOnLoad);
			this.btnSetDefault.Name = "btnSetDefault";
			this.btnSetDefault.Text = "Default";
			this.btnSetDefault.Tooltip = "a";
			this.btnSetDefault.Click += new System.EventHandler(this.btnSetDefault_Click);
			// 
			// btnEditTypes
			// 
			this.btnEditTypes.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
			this.btnEditTypes.ImageIndex = 6;
			this.langRes1.SetLRSable(this.btnEditTypes, QUADATO.Harness.Common.LrsSystem.LRSOption.LRSableOnLoad);
			this.btnEditTypes.Name = "btnEditTypes";
			this.btnEditTypes.Text = "Types";
			this.btnEditTypes.Tooltip = "a";
			this.btnEditTypes.Click += new System.EventHandler(this.btnEditTypes_Click);
			// 
			// btnForward
			// 
			this.btnForward.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
			this.btnForward.ImageIndex = 5;
			this.langRes1.SetLRSable(this.btnForward, QUADATO.Harness.Common.LrsSystem.LRSOption.LRSableOnLoad);
			this.btnForward.Name = "btnForward";
			this.btnForward.Text = "Forward";
			this.btnForward.Tooltip = "a";
			this.btnForward.Click += new System.EventHandler(this.btnForward_Click);
			// 
			// btnBackward
			// 
			this.btnBackward.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
			this.btnBackward.ImageIndex = 4;
			this.langRes1.SetLRSable(this.btnBackward, QUADATO.Harness.Common.LrsSystem.LRSOption.LRSableOnLoad);
			this.btnBackward.Name = "btnBackward";
			this.btnBackward.Tag = "a";
			this.btnBackward.Text = "Backwards";
			this.btnBackward.Click += new System.EventHandler(this.btnBackward_Click);
			// 
			// btnOK
			// 
			this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.btnOK.Location = new System.Drawing.Point(298, 346);
			this.langRes1.SetLRSable(this.btnOK, QUADATO.Harness.Common.LrsSystem.LRSOption.LRSableOnLoad);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(96, 28);
			this.btnOK.TabIndex = 1;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(402, 346);
			this.langRes1.SetLRSable(this.btnCancel, QUADATO.Harness.Common.LrsSystem.LRSOption.LRSableOnLoad);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(96, 28);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// helpProvider1
			// 
			this.langRes1.SetLRSable(this.helpProvider1, QUADATO.Harness.Common.LrsSystem.LRSOption.NotLRSable);
			// 
			// langRes1
			// 
			this.langRes1.ControlClass = "EditLayers";
			this.langRes1.Namespace = "Nailboard";
			this.langRes1.Parent = this;
			// 
			// layEdit
			// 
			this.layEdit.AllowDeselect = true;
			this.layEdit.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
			this.layEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.layEdit.BackColor = System.Drawing.Color.WhiteSmoke;
			this.layEdit.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Flat;
			this.layEdit.ColumnInfo = "10,0,0,0,0,90,Columns:";
			this.layEdit.ExtendLastCol = true;
			this.layEdit.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
			this.layEdit.Location = new System.Drawing.Point(12, 44);
			this.langRes1.SetLRSable(this.layEdit, QUADATO.Harness.Common.LrsSystem.LRSOption.NotLRSable);
			this.layEdit.Name = "layEdit";
			this.layEdit.Rows.DefaultSize = 18;
			this.layEdit.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
			this.layEdit.Size = new System.Drawing.Size(482, 270);
			this.layEdit.StyleInfo = resources.GetString("layEdit.StyleInfo");
			this.layEdit.TabIndex = 0;
			this.layEdit.SelChange += new System.EventHandler(this.layEdit_SelChange);
			// 
			// EditLayers
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(525, 381);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.grbLayers);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.helpProvider1.SetHelpKeyword(this, "NLB_Layers.htm");
			this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			this.helpProvider1.SetHelpString(this, "NLB_Layers.htm");
			this.langRes1.SetLRSable(this, QUADATO.Harness.Common.LrsSystem.LRSOption.LRSableOnLoad);
			this.MaximizeBox = false;
			this.Name = "EditLayers";
			this.helpProvider1.SetShowHelp(this, true);
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "EditLayers";
			this.SizeChanged += new System.EventHandler(this.EditLayers_SizeChanged);
			this.grbLayers.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.tlbLayers)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.langRes1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layEdit)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
		#endregion
	}
}
