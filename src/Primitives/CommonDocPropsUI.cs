/*
 * Shows a document's name, creator, creation time and last-modified time in four label-and-box
 * rows, of which only the creator box can be edited. SetControlsFromEntity fills the boxes while
 * the _filling flag mutes the change handler; a user edit of the creator raises
 * BeforeContentChange, and a cancel puts back the last accepted text, kept in _createdBy.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using QUADATO.Harness.Common;
using QUADATO.Harness.Common.LrsSystem;
using QUADATO.Harness.ProjectCore.Organization;

namespace QUADATO.Harness.Primitives
{
	/// <summary>
	/// Shows a document's standard props: name, created by, created, last modified; created by can be edited
	/// </summary>
	public class CommonDocPropsUI : UserControl
	{
		public delegate void BeforeContentChangeEventHandler(object sender, CancelEventArgs e);

		/// <summary>
		/// Raised when the user edits a prop; a cancel puts the former value back
		/// </summary>
		public event BeforeContentChangeEventHandler BeforeContentChange;

		/// <summary>
		/// True while code sets box texts, so the TextChanged raised by those writes is ignored.
		/// </summary>
		private bool _filling;
		private string _createdBy = string.Empty;

		public CommonDocPropsUI()
		{
			InitializeComponent();
		}

		public string CreatedBy
		{
			get { return txtCreatedBy.Text; }
		}

		public void SetControlsFromEntity(CommonDocProps props)
		{
			_filling = true;
			txtName.Text = props.Name;
			// A null creator shows as empty and also becomes the value a cancel restores.
			txtCreatedBy.Text = _createdBy = props.CreatedBy ?? string.Empty;
			// "g" is the culture's short date and short time pattern.
			txtCreated.Text = props.CreatedDate.ToString("g");
			txtLastModified.Text = props.LastModified.ToString("g");
			_filling = false;
		}

		protected override void OnCreateControl()
		{
			base.OnCreateControl();

			lblName.Text = Singleton<LRS>.Instance["Controls", "Name", "Name:"];
			lblCreatedBy.Text = Singleton<LRS>.Instance["Controls", "CreatedBy", "Created by:"];
			lblCreated.Text = Singleton<LRS>.Instance["Controls", "Created", "Created:"];
			lblLastModified.Text = Singleton<LRS>.Instance["Controls", "LastModified", "Last modified:"];
		}

		private void txtCreatedBy_TextChanged(object sender, EventArgs e)
		{
			if (_filling)
			{
				return;
			}
			CancelEventArgs args = new CancelEventArgs();
			BeforeContentChange?.Invoke(this, args);
			if (args.Cancel)
			{
				// The flag stops the restoring write from raising BeforeContentChange again.
				_filling = true;
				txtCreatedBy.Text = _createdBy;
				_filling = false;
			}
			else
			{
				// The accepted text becomes the value a later cancel returns to.
				_createdBy = txtCreatedBy.Text;
			}
		}

		#region Component Designer generated code
		private DevComponents.DotNetBar.LabelX lblName;
		private DevComponents.DotNetBar.LabelX lblCreatedBy;
		private DevComponents.DotNetBar.LabelX lblCreated;
		private DevComponents.DotNetBar.LabelX lblLastModified;
		private DevComponents.DotNetBar.Controls.TextBoxX txtName;
		private DevComponents.DotNetBar.Controls.TextBoxX txtCreatedBy;
		private DevComponents.DotNetBar.Controls.TextBoxX txtCreated;
		private DevComponents.DotNetBar.Controls.TextBoxX txtLastModified;

		private void InitializeComponent()
		{
			this.lblName = new DevComponents.DotNetBar.LabelX();
			this.lblCreatedBy = new DevComponents.DotNetBar.LabelX();
			this.lblCreated = new DevComponents.DotNetBar.LabelX();
			this.lblLastModified = new DevComponents.DotNetBar.LabelX();
			this.txtName = new DevComponents.DotNetBar.Controls.TextBoxX();
			this.txtCreatedBy = new DevComponents.DotNetBar.Controls.TextBoxX();
			this.txtCreated = new DevComponents.DotNetBar.Controls.TextBoxX();
			this.txtLastModified = new DevComponents.DotNetBar.Controls.TextBoxX();
			this.SuspendLayout();
			// 
			// one label and one box a row; created by is the only editable box
			// 
			DevComponents.DotNetBar.LabelX[] labels = { this.lblName, this.lblCreatedBy, this.lblCreated, this.lblLastModified };
			DevComponents.DotNetBar.Controls.TextBoxX[] boxes = { this.txtName, this.txtCreatedBy, this.txtCreated, this.txtLastModified };
			string[] names = { "Name", "CreatedBy", "Created", "LastModified" };
			for (int i = 0; i < labels.Length; i++)
			{
				labels[i].Name = "lbl" + names[i];
				labels[i].Location = new System.Drawing.Point(12, 10 + i * 32);
				labels[i].Size = new System.Drawing.Size(80, 20);
				labels[i].TabIndex = 2 * i;
				boxes[i].Name = "txt" + names[i];
				boxes[i].Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
				boxes[i].Border.Class = "TextBoxBorder";
				boxes[i].Location = new System.Drawing.Point(95, 8 + i * 32);
				boxes[i].Size = new System.Drawing.Size(152, 20);
				boxes[i].ReadOnly = boxes[i] != this.txtCreatedBy;
				boxes[i].TabIndex = 2 * i + 1;
				this.Controls.Add(labels[i]);
				this.Controls.Add(boxes[i]);
			}
			this.txtCreatedBy.TextChanged += new System.EventHandler(this.txtCreatedBy_TextChanged);
			// 
			// CommonDocPropsUI
			// 
			this.Dock = System.Windows.Forms.DockStyle.Top;
			this.Name = "CommonDocPropsUI";
			this.Size = new System.Drawing.Size(255, 144);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
