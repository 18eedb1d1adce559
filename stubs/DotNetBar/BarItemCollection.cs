// Stand-in for DevComponents DotNetBar, written from its callers: the items of a Bar; each change rebuilds its strip.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace DevComponents.DotNetBar
{
	public class BarItemCollection : Collection<BaseItem>
	{
		private readonly Bar _owner;

		internal BarItemCollection(Bar owner)
		{
			_owner = owner;
		}

		public void AddRange(BaseItem[] items)
		{
			foreach (BaseItem item in items)
			{
				Add(item);
			}
		}

		protected override void InsertItem(int index, BaseItem item)
		{
			if (item == null)
			{
				throw new ArgumentNullException(nameof(item));
			}

			base.InsertItem(index, item);
			_owner.AttachItem(item);
		}

		protected override void SetItem(int index, BaseItem item)
		{
			if (item == null)
			{
				throw new ArgumentNullException(nameof(item));
			}

			BaseItem old = this[index];
			base.SetItem(index, item);
			_owner.DetachItem(old);
			_owner.AttachItem(item);
		}

		protected override void RemoveItem(int index)
		{
			BaseItem old = this[index];
			base.RemoveItem(index);
			_owner.DetachItem(old);
		}

		protected override void ClearItems()
		{
			var old = new List<BaseItem>(this);
			base.ClearItems();
			foreach (BaseItem item in old)
			{
				_owner.DetachItem(item);
			}
		}
	}
}
