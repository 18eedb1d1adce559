using System;
using System.Collections.Generic;

namespace QUADATO.Harness.Core.Interfaces
{
	/// <summary>
	/// A list that tells its viewers when its data changed
	/// </summary>
	public interface IReportable<T> : IList<T>
	{
		event EventHandler DataChanged;

		void OnDataChange();
	}
}
