// Stand-in for DevComponents DotNetBar, written from its callers: a tool bar, a Control that wraps a ToolStrip
// docked fill and shows its Items on it. The style properties are kept, not drawn.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
	/// <summary>
	/// Each item is mirrored by a ToolStrip item preceded by a separator, which shows only for a
	/// visible, non-first item with BeginGroup; the strip is rebuilt on every add or remove but not
	/// between BeginInit and EndInit, and an item's Changed event refreshes only that item.
	/// </summary>
	public class Bar : Control, ISupportInitialize
	{
		private readonly ToolStrip _strip;
		private readonly BarItemCollection _items;
		private readonly Dictionary<BaseItem, ToolStripItem> _stripItems = new Dictionary<BaseItem, ToolStripItem>();
		private readonly Dictionary<BaseItem, ToolStripSeparator> _separators = new Dictionary<BaseItem, ToolStripSeparator>();
		private ImageList _images;
		private bool _initializing;

		public Bar()
		{
			_strip = new ToolStrip
			{
				Dock = DockStyle.Fill,
				AutoSize = false,
				GripStyle = ToolStripGripStyle.Hidden
			};
			_items = new BarItemCollection(this);
			Controls.Add(_strip);
		}

		public BarItemCollection Items => _items;

		public ImageList Images
		{
			get => _images;
			set
			{
				_images = value;
				RefreshItems();
			}
		}

		public eDotNetBarStyle Style { get; set; }

		public bool Stretch { get; set; }

		public bool RoundCorners { get; set; } = true;

		public bool DisabledImagesGrayScale { get; set; } = true;

		public Color SingleLineColor { get; set; } = Color.Empty;

		public eTabStripAlignment DockTabAlignment { get; set; }

		public int SelectedDockTab { get; set; }

		protected override Size DefaultSize => new Size(200, 25);

		public void BeginInit()
		{
			_initializing = true;
		}

		// Designer code fills the image list after AddRange: the strip is built here, with the images.
		public void EndInit()
		{
			_initializing = false;
			RebuildStrip();
		}

		internal void AttachItem(BaseItem item)
		{
			item.Changed += OnItemChanged;
			RebuildStrip();
		}

		internal void DetachItem(BaseItem item)
		{
			item.Changed -= OnItemChanged;
			RebuildStrip();
		}

		protected override void OnFontChanged(EventArgs e)
		{
			base.OnFontChanged(e);
			_strip.Font = Font;
		}

		private void OnItemChanged(object sender, EventArgs e)
		{
			UpdateItem((BaseItem)sender);
		}

		private void RebuildStrip()
		{
			if (_initializing)
			{
				return;
			}

			_strip.SuspendLayout();
			_strip.Items.Clear();
			_stripItems.Clear();
			_separators.Clear();
			foreach (BaseItem item in _items)
			{
				var separator = new ToolStripSeparator();
				ToolStripItem stripItem = item.CreateStripItem();
				_strip.Items.Add(separator);
				_strip.Items.Add(stripItem);
				_separators[item] = separator;
				_stripItems[item] = stripItem;
				UpdateItem(item);
			}

			_strip.ResumeLayout();
		}

		private void RefreshItems()
		{
			foreach (BaseItem item in _items)
			{
				UpdateItem(item);
			}
		}

		private void UpdateItem(BaseItem item)
		{
			if (!_stripItems.TryGetValue(item, out ToolStripItem stripItem))
			{
				return;
			}

			item.UpdateStripItem(stripItem, _images);
			_separators[item].Visible = item.BeginGroup && item.Visible && _items.IndexOf(item) > 0;
		}
	}
}
