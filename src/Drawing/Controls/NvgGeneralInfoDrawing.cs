/*
 * Adds revision and scale text boxes to the general-info navigator panel for a Flex2DDrawing,
 * filling them from the drawing and exposing their current text through RevisionText and
 * ScaleText. Edits to description, revision or scale call OnContentChanged, but only after
 * _cancelEvents is cleared at the end of the constructor, so text loaded during setup is not
 * reported as a change.
 */
using System;
using System.Windows.Forms;
using QUADATO.Harness.ProjectCore;
using QUADATO.Harness.Common.LrsSystem;
using QUADATO.Harness.Common;
using QUADATO.Harness.AppCore.Navigators;

namespace QUADATO.Harness.Drawing.Controls
{
	public class NvgGeneralInfoDrawing : NvgGeneralInfo
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel pnlProject;

		private Flex2DDrawing DrawingDocument
		{
			// Null when the base's _commonProps is not a Flex2DDrawing.
			get { return _commonProps as Flex2DDrawing; }
		}

		protected NvgGeneralInfoDrawing()
			: this(null)
		{ }

		/// <summary>
		/// Starts true so that TextChanged events fired while the designer code and
		/// SetControlsFromEntity fill the boxes are ignored.
		/// </summary>
		private bool _cancelEvents = true;

		public NvgGeneralInfoDrawing(Flex2DDrawing drawing)
			: base(drawing)
		{
			_cancelEvents = true;

			InitializeComponent();

			// With a null drawing, as from the protected constructor, the boxes keep their
			// designer text.
			if (drawing != null)
			{
				this.SetControlsFromEntity();
			}

			_cancelEvents = false;
		}

		protected override void OnCreateControl()
		{
			base.OnCreateControl();

			lblRevision.Text = Singleton<LRS>.Instance["Controls", "Revision", "Revison"];
			lblScale.Text = Singleton<LRS>.Instance["Controls", "Scale", "Scale"];
		}

		public string RevisionText
		{
			get { return txtRevison.Text; }
		}

		public string ScaleText
		{
			get { return txtScale.Text; }
		}

		private void comDocProps_BeforeContentChange(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Unlike the text handlers, this is not gated by _cancelEvents.
			base.OnContentChanged();
		}

		private void txtDescription_TextChanged(object sender, EventArgs e)
		{
			if (!_cancelEvents)
			{
				OnContentChanged();
			}
		}

		private void txtRevison_TextChanged(object sender, EventArgs e)
		{
			if (!_cancelEvents)
			{
				OnContentChanged();
			}
		}

		private void txtScale_TextChanged(object sender, EventArgs e)
		{
			if (!_cancelEvents)
			{
				OnContentChanged();
			}
		}

		protected override void OnLoad(EventArgs e)
		{
			lblDescription.Top = 0;
			base.OnLoad(e);
		}

		protected override void SetControlsFromEntity()
		{
			base.SetControlsFromEntity();

			// The boxes stay null until InitializeComponent runs, so these checks let the method
			// run before then.
			if (txtRevison != null)
			{
				txtRevison.Text = DrawingDocument.RevisionText;
			}
			if (txtScale != null)
			{
				txtScale.Text = DrawingDocument.ScaleText;
			}
		}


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
		private DevComponents.DotNetBar.LabelX lblRevision;
		private DevComponents.DotNetBar.Controls.TextBoxX txtRevison;
		private DevComponents.DotNetBar.Controls.TextBoxX txtScale;
		private DevComponents.DotNetBar.LabelX lblScale;

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblRevision = new DevComponents.DotNetBar.LabelX();
			this.pnlProject = new System.Windows.Forms.Panel();
			this.txtScale = new DevComponents.DotNetBar.Controls.TextBoxX();
			this.lblScale = new DevComponents.DotNetBar.LabelX();
			this.txtRevison = new DevComponents.DotNetBar.Controls.TextBoxX();
			((System.ComponentModel.ISupportInitialize)(this.langRes1)).BeginInit();
			this.pnlDescription.SuspendLayout();
			this.pnlProject.SuspendLayout();
			this.SuspendLayout();
			// 
			// comDocProps
			// 
			this.langRes1.SetLRSable(this.comDocProps, Common.LrsSystem.LRSOption.AllOrNone);
			this.comDocProps.Size = new System.Drawing.Size(255, 144);
			this.comDocProps.BeforeContentChange += new Harness.Primitives.CommonDocPropsUI.BeforeContentChangeEventHandler(this.comDocProps_BeforeContentChange);
			// 
			// txtDescription
			// 
			this.txtDescription.Border.Class = "TextBoxBorder";
			this.txtDescription.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.txtDescription.ButtonCustom.Tooltip = "";
			this.txtDescription.ButtonCustom2.Tooltip = "";
			this.langRes1.SetLRSable(this.txtDescription, Common.LrsSystem.LRSOption.Specific);
			this.txtDescription.Size = new System.Drawing.Size(239, 168);
			this.txtDescription.TextChanged += new System.EventHandler(this.txtDescription_TextChanged);
			// 
			// lblDescription
			// 
			this.lblDescription.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblDescription.Location = new System.Drawing.Point(12, 256);
			this.langRes1.SetLRSable(this.lblDescription, Common.LrsSystem.LRSOption.AllOrNone);
			// 
			// langRes1
			// 
			this.langRes1.ControlClass = "NvgGeneralInfoPrj";
			// 
			// pnlDescription
			// 
			this.pnlDescription.Location = new System.Drawing.Point(0, 257);
			this.pnlDescription.Size = new System.Drawing.Size(255, 198);
			// 
			// lblRevision
			// 
			this.lblRevision.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
			this.lblRevision.AutoSize = true;
			this.lblRevision.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblRevision.Location = new System.Drawing.Point(12, 10);
			this.langRes1.SetLRSable(this.lblRevision, Common.LrsSystem.LRSOption.Specific);
			this.lblRevision.Name = "lblRevision";
			this.lblRevision.Size = new System.Drawing.Size(48, 15);
			this.lblRevision.TabIndex = 9;
			this.lblRevision.Text = "Revision:";
			// 
			// pnlProject
			// 
			this.pnlProject.Controls.Add(this.txtScale);
			this.pnlProject.Controls.Add(this.lblScale);
			this.pnlProject.Controls.Add(this.txtRevison);
			this.pnlProject.Controls.Add(this.lblRevision);
			this.pnlProject.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlProject.Location = new System.Drawing.Point(0, 144);
			this.langRes1.SetLRSable(this.pnlProject, Common.LrsSystem.LRSOption.AllOrNone);
			this.pnlProject.Name = "pnlProject";
			this.pnlProject.Size = new System.Drawing.Size(255, 113);
			this.pnlProject.TabIndex = 11;
			// 
			// txtScale
			// 
			this.txtScale.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
			this.txtScale.Border.Class = "TextBoxBorder";
			this.txtScale.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.txtScale.ButtonCustom.Tooltip = "";
			this.txtScale.ButtonCustom2.Tooltip = "";
			this.txtScale.Location = new System.Drawing.Point(12, 74);
			this.langRes1.SetLRSable(this.txtScale, Common.LrsSystem.LRSOption.Specific);
			this.txtScale.Name = "txtScale";
			this.txtScale.Size = new System.Drawing.Size(235, 20);
			this.txtScale.TabIndex = 13;
			this.txtScale.TextChanged += new System.EventHandler(this.txtScale_TextChanged);
			// 
			// lblScale
			// 
			this.lblScale.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
			this.lblScale.AutoSize = true;
			this.lblScale.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblScale.Location = new System.Drawing.Point(12, 55);
			this.langRes1.SetLRSable(this.lblScale, Common.LrsSystem.LRSOption.Specific);
			this.lblScale.Name = "lblScale";
			this.lblScale.Size = new System.Drawing.Size(33, 15);
			this.lblScale.TabIndex = 12;
			this.lblScale.Text = "Scale:";
			// 
			// txtRevison
			// 
			this.txtRevison.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
			this.txtRevison.Border.Class = "TextBoxBorder";
			this.txtRevison.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.txtRevison.ButtonCustom.Tooltip = "";
			this.txtRevison.ButtonCustom2.Tooltip = "";
			this.txtRevison.Location = new System.Drawing.Point(12, 29);
			this.langRes1.SetLRSable(this.txtRevison, Common.LrsSystem.LRSOption.Specific);
			this.txtRevison.Name = "txtRevison";
			this.txtRevison.Size = new System.Drawing.Size(235, 20);
			this.txtRevison.TabIndex = 11;
			this.txtRevison.TextChanged += new System.EventHandler(this.txtRevison_TextChanged);
			// 
			// NvgGeneralInfoDrawing
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.pnlProject);
			this.langRes1.SetLRSable(this, Common.LrsSystem.LRSOption.AllOrNone);
			this.Name = "NvgGeneralInfoDrawing";
			this.Size = new System.Drawing.Size(255, 455);
			this.Controls.SetChildIndex(this.comDocProps, 0);
			this.Controls.SetChildIndex(this.pnlProject, 0);
			this.Controls.SetChildIndex(this.pnlDescription, 0);
			((System.ComponentModel.ISupportInitialize)(this.langRes1)).EndInit();
			this.pnlDescription.ResumeLayout(false);
			this.pnlProject.ResumeLayout(false);
			this.pnlProject.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

	}

}
