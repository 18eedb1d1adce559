using System;
using System.Collections.Generic;
using QUADATO.Harness.Core.Interfaces;

namespace QUADATO.Harness.Core
{
	/// <summary>
	/// List that raises DataChanged when its owner reports a change
	/// </summary>
	public class ReportableList<T> : List<T>, IUpdatableReportable<T>
	{
		public ReportableList()
		{
		}

		public ReportableList(IEnumerable<T> items)
			: base(items)
		{
		}

		public event EventHandler DataChanged;

		public void OnDataChange()
		{
			DataChanged?.Invoke(this, EventArgs.Empty);
		}
	}
}
