// Stand-in for DevComponents DotNetBar, written from its callers: the designer's bar manager, which only keeps
// what it is given.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
	public class DotNetBarManager : Component
	{
		public DotNetBarManager()
		{
		}

		public DotNetBarManager(IContainer container)
		{
			if (container == null)
			{
				throw new ArgumentNullException(nameof(container));
			}

			container.Add(this);
		}

		public UserControl ParentUserControl { get; set; }

		public List<Bar> Bars { get; } = new List<Bar>();

		public eDotNetBarStyle Style { get; set; }
	}
}
