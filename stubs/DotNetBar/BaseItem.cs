// Stand-in for DevComponents DotNetBar, written from its callers: an item that a Bar shows as a tool-strip item.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
	public class BaseItem : Component
	{
		private string _name = string.Empty;
		private string _text = string.Empty;
		private bool _enabled = true;
		private bool _visible = true;
		private string _tooltip = string.Empty;
		private bool _beginGroup;

		public event EventHandler Click;

		// Raised when something the owning Bar shows has changed.
		internal event EventHandler Changed;

		public string Name
		{
			get => _name;
			set
			{
				_name = value ?? string.Empty;
				OnChanged();
			}
		}

		public string Text
		{
			get => _text;
			set
			{
				_text = value ?? string.Empty;
				OnChanged();
			}
		}

		public bool Enabled
		{
			get => _enabled;
			set
			{
				_enabled = value;
				OnChanged();
			}
		}

		public bool Visible
		{
			get => _visible;
			set
			{
				_visible = value;
				OnChanged();
			}
		}

		public object Tag { get; set; }

		public string Tooltip
		{
			get => _tooltip;
			set
			{
				_tooltip = value ?? string.Empty;
				OnChanged();
			}
		}

		// Shows a separator before the item on its Bar.
		public bool BeginGroup
		{
			get => _beginGroup;
			set
			{
				_beginGroup = value;
				OnChanged();
			}
		}

		// How a Bar shows the item: it creates the strip item once, then updates it on every change.
		internal virtual ToolStripItem CreateStripItem()
		{
			return new ToolStripLabel();
		}

		internal virtual void UpdateStripItem(ToolStripItem stripItem, ImageList images)
		{
			stripItem.Name = _name;
			stripItem.Text = _text;
			stripItem.Enabled = _enabled;
			stripItem.Visible = _visible;
			stripItem.ToolTipText = _tooltip;
		}

		private protected void RaiseClickEvent()
		{
			Click?.Invoke(this, EventArgs.Empty);
		}

		private protected void OnChanged()
		{
			Changed?.Invoke(this, EventArgs.Empty);
		}
	}
}
