/*
 * Dialog that lists, as check boxes, the occurrence categories that LayerManager.GetFreeTypes
 * returns for one layer index, with those the layer already owns checked. The window title is the
 * translated caption followed by the layer's name. After the dialog closes, GetLayerTypes joins
 * the checked items back into one OccLayerTypes flag value.
 */
using System.Linq;
using System.Windows.Forms;
using QUADATO.Harness.Common;
using QUADATO.Harness.Common.LrsSystem;
using QUADATO.Harness.ProjectCore;
using QUADATO.Harness.ProjectCore.Enums;
using QUADATO.Harness.Primitives.Forms;
using QUADATO.Harness.Primitives.Utils;

namespace QUADATO.Harness.Drawing.Forms
{
	/// <summary>
	/// Chooses the occurrence categories of one layer among those no other layer takes
	/// </summary>
	public class EditLayersTypes : FlexForm
	{
		private System.ComponentModel.IContainer components;
		private CheckedListBox lstTypes;
		private DevComponents.DotNetBar.ButtonX btnOK;
		private DevComponents.DotNetBar.ButtonX btnCancel;
		private LangRes langRes1;

		public EditLayersTypes(LayerManager layerManager, int layerIndex)
		{
			InitializeComponent();

			BackColor = ControlUtils.GetFormBGColor();
			Text = Singleton<LRS>.Instance["Nailboard", "LayerTypes", "Types of layer"] + " " + layerManager.Layers[layerIndex].Name;

			OccLayerTypes own = layerManager.Layers[layerIndex].OccLayerTypes;
			foreach (OccLayerTypes type in layerManager.GetFreeTypes(layerIndex))
			{
				// A category starts checked when it shares any bit with the layer's own flags, so
				// a layer owning A|B sees A and B checked and every other free category unchecked.
				lstTypes.Items.Add(type, (own & type) != 0);
			}
		}

		/// <summary>
		/// The checked categories
		/// </summary>
		public OccLayerTypes GetLayerTypes()
		{
			// Folds the checked items with OR, starting from None, so a list with nothing checked
			// gives None.
			return lstTypes.CheckedItems.Cast<OccLayerTypes>().Aggregate(OccLayerTypes.None, (all, type) => all | type);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.lstTypes = new System.Windows.Forms.CheckedListBox();
			this.btnOK = new DevComponents.DotNetBar.ButtonX();
			this.btnCancel = new DevComponents.DotNetBar.ButtonX();
			this.langRes1 = new QUADATO.Harness.Common.LrsSystem.LangRes(this.components);
			((System.ComponentModel.ISupportInitialize)(this.langRes1)).BeginInit();
			this.SuspendLayout();
			// 
			// lstTypes
			// 
			this.lstTypes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
			| System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.lstTypes.CheckOnClick = true;
			this.lstTypes.Location = new System.Drawing.Point(12, 12);
			this.langRes1.SetLRSable(this.lstTypes, QUADATO.Harness.Common.LrsSystem.LRSOption.NotLRSable);
			this.lstTypes.Name = "lstTypes";
			this.lstTypes.Size = new System.Drawing.Size(256, 244);
			this.lstTypes.TabIndex = 0;
			// 
			// btnOK
			// 
			this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(68, 266);
			this.langRes1.SetLRSable(this.btnOK, QUADATO.Harness.Common.LrsSystem.LRSOption.LRSableOnLoad);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(96, 28);
			this.btnOK.TabIndex = 1;
			this.btnOK.Text = "OK";
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(172, 266);
			this.langRes1.SetLRSable(this.btnCancel, QUADATO.Harness.Common.LrsSystem.LRSOption.LRSableOnLoad);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(96, 28);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "Cancel";
			// 
			// langRes1
			// 
			this.langRes1.ControlClass = "EditLayersTypes";
			this.langRes1.Namespace = "Nailboard";
			this.langRes1.Parent = this;
			// 
			// EditLayersTypes
			// 
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(280, 306);
			this.Controls.Add(this.lstTypes);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "EditLayersTypes";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			((System.ComponentModel.ISupportInitialize)(this.langRes1)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
