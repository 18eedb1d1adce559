/*
 * Lists a drawing's custom properties in a name/value grid and writes the user's edits into a
 * clone of that list, which callers read through PropertyList. The constructor takes the custom
 * props, the preview and the extended preview from the drawing's common props. It shows the
 * preview, then fills the grid. Each edit raises ContentChanged.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using QUADATO.Harness.Common;
using QUADATO.Harness.Common.LrsSystem;
using QUADATO.Harness.Core.Props;
using QUADATO.Harness.Primitives.Grids.FlexGrid;
using QUADATO.Harness.ProjectCore;

namespace QUADATO.Harness.AppCore.Navigators
{
	/// <summary>
	/// Side-bar navigator that lists a drawing's custom properties for editing and holds its preview images
	/// </summary>
	public class NvgProperties : UserControl
	{
		public event EventHandler ContentChanged;

		private readonly PropertyList _propertyList;

		public NvgProperties(Flex2DDrawing drawing)
		{
			InitializeComponent();

			// The grid's rows are filled from this clone in its own order, and grdProps_AfterEdit
			// maps rows back by index.
			_propertyList = drawing.CommonProps.CustomProps.Clone();
			Preview = drawing.CommonProps.Preview;
			ExtPreview = drawing.CommonProps.ExtPreview;
			picPreview.Image = Preview;
			FillGrid();
		}

		/// <summary>
		/// The edited custom properties
		/// </summary>
		public PropertyList PropertyList
		{
			get { return _propertyList; }
		}

		public Image Preview { get; }

		public Image ExtPreview { get; }

		protected override void OnCreateControl()
		{
			base.OnCreateControl();
			grdProps.Load2007Style();
		}

		private void FillGrid()
		{
			Column colName = grdProps.Cols.Add();
			colName.Name = "NAME";
			colName.Caption = Singleton<LRS>.Instance["Controls", "Name", "Name"];
			colName.Width = 110;
			// Only the value column accepts edits.
			colName.AllowEditing = false;
			Column colValue = grdProps.Cols.Add();
			colValue.Name = "VALUE";
			colValue.Caption = Singleton<LRS>.Instance["Controls", "Value", "Value"];
			colValue.Width = 130;
			colValue.DataType = typeof(string);

			foreach (Property prop in _propertyList)
			{
				// Rows follow the fixed header row in list order, so property 0 sits in row 1.
				Row row = grdProps.Rows.Add();
				row[0] = prop.PropDef.Name;
				row[1] = prop.ValueHolder.StrVal;
			}
		}

		private void grdProps_AfterEdit(object sender, RowColEventArgs e)
		{
			// An edit in row 3 writes to property 2; Convert.ToString turns a null cell into an
			// empty string.
			_propertyList[e.Row - 1].ValueHolder.StrVal = Convert.ToString(grdProps[e.Row, e.Col]);
			ContentChanged?.Invoke(this, EventArgs.Empty);
		}

		#region Component Designer generated code
		private FlexFlexGrid grdProps;
		private PictureBox picPreview;

		private void InitializeComponent()
		{
			this.grdProps = new QUADATO.Harness.Primitives.Grids.FlexGrid.FlexFlexGrid();
			this.picPreview = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.grdProps)).BeginInit();
			this.SuspendLayout();
			// 
			// grdProps
			// 
			this.grdProps.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grdProps.ExtendLastCol = true;
			this.grdProps.Name = "grdProps";
			this.grdProps.TabIndex = 0;
			this.grdProps.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.grdProps_AfterEdit);
			// 
			// picPreview
			// 
			this.picPreview.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.picPreview.Name = "picPreview";
			this.picPreview.Size = new System.Drawing.Size(255, 160);
			this.picPreview.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			// 
			// NvgProperties
			// 
			this.Controls.Add(this.grdProps);
			this.Controls.Add(this.picPreview);
			this.Name = "NvgProperties";
			this.Size = new System.Drawing.Size(255, 455);
			((System.ComponentModel.ISupportInitialize)(this.grdProps)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
