/*
 * Shows a document's standard props and its description in a side-bar panel. The constructor
 * stores the organizer before building the controls, then fills the controls from the organizer's
 * common props. With a null organizer, as from the protected parameterless constructor, the
 * controls keep their designer values. DocCreatedBy and Description read back from the controls,
 * so they return what is shown, including the user's edits to the description.
 */
using System;
using System.Windows.Forms;
using QUADATO.Harness.Common;
using QUADATO.Harness.Common.LrsSystem;
using QUADATO.Harness.Primitives;
using QUADATO.Harness.ProjectCore;

namespace QUADATO.Harness.AppCore.Navigators
{
	/// <summary>
	/// Side-bar navigator with a document's standard props and its description
	/// </summary>
	public class NvgGeneralInfo : UserControl
	{
		public event EventHandler ContentChanged;

		protected FlexBaseOrganizer _commonProps;

		/// <summary>
		/// Passes null, so SetControlsFromEntity is skipped and _commonProps stays null.
		/// </summary>
		protected NvgGeneralInfo()
			: this(null)
		{
		}

		public NvgGeneralInfo(FlexBaseOrganizer organizer)
		{
			_commonProps = organizer;

			InitializeComponent();

			if (organizer != null)
			{
				SetControlsFromEntity();
			}
		}

		public string DocCreatedBy
		{
			get { return comDocProps.CreatedBy; }
		}

		public string Description
		{
			get { return txtDescription.Text; }
		}

		protected override void OnCreateControl()
		{
			base.OnCreateControl();

			// The label text comes from LRS under the Controls namespace, and is set only once the
			// control is created.
			lblDescription.Text = Singleton<LRS>.Instance["Controls", "Description", "Description:"];
		}

		/// <summary>
		/// Fills the controls from the document
		/// </summary>
		protected virtual void SetControlsFromEntity()
		{
			comDocProps.SetControlsFromEntity(_commonProps.CommonProps);
			txtDescription.Text = _commonProps.CommonProps.Description;
		}

		/// <summary>
		/// Shows the document's standard props as they are now, after a save
		/// </summary>
		public void RefreshDocProps()
		{
			// Refreshes only the standard props, so the description box keeps the user's unsaved
			// text.
			comDocProps.SetControlsFromEntity(_commonProps.CommonProps);
		}

		protected virtual void OnContentChanged()
		{
			ContentChanged?.Invoke(this, EventArgs.Empty);
		}

		#region Component Designer generated code
		private System.ComponentModel.IContainer components;
		protected CommonDocPropsUI comDocProps;
		protected DevComponents.DotNetBar.Controls.TextBoxX txtDescription;
		protected DevComponents.DotNetBar.LabelX lblDescription;
		protected System.Windows.Forms.Panel pnlDescription;
		protected LangRes langRes1;

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.comDocProps = new QUADATO.Harness.Primitives.CommonDocPropsUI();
			this.pnlDescription = new System.Windows.Forms.Panel();
			this.lblDescription = new DevComponents.DotNetBar.LabelX();
			this.txtDescription = new DevComponents.DotNetBar.Controls.TextBoxX();
			this.langRes1 = new QUADATO.Harness.Common.LrsSystem.LangRes(this.components);
			((System.ComponentModel.ISupportInitialize)(this.langRes1)).BeginInit();
			this.pnlDescription.SuspendLayout();
			this.SuspendLayout();
			// 
			// comDocProps
			// 
			this.comDocProps.Dock = System.Windows.Forms.DockStyle.Top;
			this.comDocProps.Location = new System.Drawing.Point(0, 0);
			this.comDocProps.Name = "comDocProps";
			this.comDocProps.TabIndex = 0;
			// 
			// pnlDescription
			// 
			this.pnlDescription.Controls.Add(this.txtDescription);
			this.pnlDescription.Controls.Add(this.lblDescription);
			this.pnlDescription.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlDescription.Name = "pnlDescription";
			this.pnlDescription.TabIndex = 1;
			// 
			// lblDescription
			// 
			this.lblDescription.AutoSize = true;
			this.lblDescription.Location = new System.Drawing.Point(12, 0);
			this.langRes1.SetLRSable(this.lblDescription, LRSOption.AllOrNone);
			this.lblDescription.Name = "lblDescription";
			this.lblDescription.TabIndex = 0;
			this.lblDescription.Text = "Description:";
			// 
			// txtDescription
			// 
			this.txtDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.txtDescription.Location = new System.Drawing.Point(12, 20);
			this.txtDescription.Multiline = true;
			this.txtDescription.Name = "txtDescription";
			this.txtDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtDescription.TabIndex = 1;
			// 
			// langRes1
			// 
			this.langRes1.Namespace = "Controls";
			this.langRes1.Parent = this;
			// 
			// NvgGeneralInfo
			// 
			this.Controls.Add(this.pnlDescription);
			this.Controls.Add(this.comDocProps);
			this.Name = "NvgGeneralInfo";
			this.Size = new System.Drawing.Size(255, 455);
			((System.ComponentModel.ISupportInitialize)(this.langRes1)).EndInit();
			this.pnlDescription.ResumeLayout(false);
			this.pnlDescription.PerformLayout();
			this.ResumeLayout(false);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion
	}
}
