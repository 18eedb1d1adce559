// Stand-in for DevComponents DotNetBar, written from its callers: a Bar button, shown as a ToolStripButton.
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
	public class ButtonItem : BaseItem
	{
		private int _imageIndex = -1;
		private eButtonStyle _buttonStyle = eButtonStyle.Default;

		public int ImageIndex
		{
			get => _imageIndex;
			set
			{
				_imageIndex = value;
				OnChanged();
			}
		}

		public eButtonStyle ButtonStyle
		{
			get => _buttonStyle;
			set
			{
				_buttonStyle = value;
				OnChanged();
			}
		}

		// Raises Click, only while the item is enabled; a click on its strip button comes here too.
		public void PerformClick()
		{
			if (Enabled)
			{
				RaiseClickEvent();
			}
		}

		internal override ToolStripItem CreateStripItem()
		{
			var button = new ToolStripButton();
			button.Click += (sender, e) => PerformClick();
			return button;
		}

		internal override void UpdateStripItem(ToolStripItem stripItem, ImageList images)
		{
			base.UpdateStripItem(stripItem, images);
			bool hasImage = images != null && _imageIndex >= 0 && _imageIndex < images.Images.Count;
			stripItem.Image = hasImage ? images.Images[_imageIndex] : null;
			if (_buttonStyle == eButtonStyle.TextOnlyAlways || !hasImage)
			{
				stripItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
			}
			else if (_buttonStyle == eButtonStyle.ImageAndText)
			{
				stripItem.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
			}
			else
			{
				stripItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
			}
		}
	}
}
