/*
 * Dialog that shows drawing header items in an editable grid through a DrawingHeaderFillBinder.
 * CreateNewDrawingHeaderFillBinder has to run before DHItems is set, because the setter hands the
 * list straight to the binder, which then fills the grid. OK ends any open cell edit and then
 * closes with DialogResult.OK.
 */
using System;
using System.Windows.Forms;
using QUADATO.Harness.Primitives.Forms;
using QUADATO.Harness.Primitives.Grids.FlexGrid;
using QUADATO.Harness.Primitives.Utils;
using QUADATO.Harness.ProjectCore.Occurrences.Nailboard;

namespace QUADATO.Harness.Nailboard.Forms
{
	/// <summary>
	/// Asks the values of the drawing headers' items before the headers are filled
	/// </summary>
	public class DHEditorForm : FlexForm
	{
		private System.ComponentModel.IContainer components;
		private FlexFlexGrid flexItems;
		private DevComponents.DotNetBar.ButtonX btnOK;
		private DevComponents.DotNetBar.ButtonX btnCancel;
		private DHItemsList _dhItems;

		public DHEditorForm()
		{
			InitializeComponent();
			BackColor = ControlUtils.GetFormBGColor();
			flexItems.Load2007Style();
		}

		public DrawingHeaderFillBinder DHFillBinder { get; private set; }

		/// <summary>
		/// The items to fill
		/// </summary>
		public DHItemsList DHItems
		{
			get { return _dhItems; }
			set
			{
				_dhItems = value;
				// Setting the binder's data source fills the grid again from this list.
				DHFillBinder.DataSource = value;
			}
		}

		public void CreateNewDrawingHeaderFillBinder()
		{
			DHFillBinder = new DrawingHeaderFillBinder();
			DHFillBinder.Grid = flexItems;
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			flexItems.FinishEditing();
			// OK has no DialogResult of its own, so the result is set here, after the edit has
			// ended.
			DialogResult = DialogResult.OK;
		}

		protected override void Dispose(bool disposing)
		{
			// The binder is not held in components, so it is disposed separately here.
			DHFillBinder?.Dispose();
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
			this.flexItems = new QUADATO.Harness.Primitives.Grids.FlexGrid.FlexFlexGrid();
			this.btnOK = new DevComponents.DotNetBar.ButtonX();
			this.btnCancel = new DevComponents.DotNetBar.ButtonX();
			((System.ComponentModel.ISupportInitialize)(this.flexItems)).BeginInit();
			this.SuspendLayout();
			// 
			// flexItems
			// 
			this.flexItems.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
			| System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.flexItems.AllowEditing = true;
			this.flexItems.ExtendLastCol = true;
			this.flexItems.Location = new System.Drawing.Point(12, 12);
			this.flexItems.Name = "flexItems";
			this.flexItems.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Cell;
			this.flexItems.Size = new System.Drawing.Size(376, 244);
			this.flexItems.TabIndex = 0;
			// 
			// btnOK
			// 
			this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
			this.btnOK.Location = new System.Drawing.Point(188, 266);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(96, 28);
			this.btnOK.TabIndex = 1;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(292, 266);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(96, 28);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "Cancel";
			// 
			// DHEditorForm
			// 
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(400, 306);
			this.Controls.Add(this.flexItems);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DHEditorForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Fill Drawing Header";
			((System.ComponentModel.ISupportInitialize)(this.flexItems)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
