using System.Windows.Forms;
using System.Drawing;
using QUADATO.Harness.Primitives.Grids;
using C1.Win.C1FlexGrid;
using QUADATO.Harness.Core;
using QUADATO.Harness.ProjectCore;
using QUADATO.Harness.Primitives.Grids.FlexGrid.Binders;
using QUADATO.Harness.Primitives.Grids.FlexGrid;
using QUADATO.Harness.Drawing.Controls;
using QUADATO.Harness.Core.Interfaces;
using QUADATO.Harness.Common;
using QUADATO.Harness.Common.LrsSystem;
using QUADATO.Harness.Common.Events;

namespace QUADATO.Harness.Drawing.Controls
{
	/// <summary>
	/// Layer grid control. It registers DefaultLayerStyle at construction so that binders can
	/// highlight the default layer's row.
	/// </summary>
	public class LayersEditor : FlexFlexGrid
	{
		public C1.Win.C1FlexGrid.CellStyle DefaultLayerStyle;
		private System.ComponentModel.IContainer components;

		public LayersEditor()
		{
			InitializeComponent();
			AddStyles();
		}

		public LayersEditor(System.ComponentModel.IContainer container)
		{
			// Required for Windows.Forms Class Composition Designer support
			container.Add(this);
			InitializeComponent();
			AddStyles();
		}

		private void AddStyles()
		{
			// Both constructors call this after InitializeComponent. LayersLightBinder casts its
			// grid to LayersEditor and reads this style while filling rows, so the style must
			// exist before data is bound.
			DefaultLayerStyle = this.Styles.Add("DEFAULT_LAYER");
			DefaultLayerStyle.BackColor = Color.Orange;
		}



		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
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
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			this.SuspendLayout();
			// 
			// LayersEditor
			// 
			this.ColumnInfo = "10,0,0,0,0,85,Columns:";
			this.Rows.DefaultSize = 17;
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
