using System.Collections.Generic;
using System.Linq;
using QUADATO.Harness.Core;

namespace QUADATO.Harness.ProjectCore.Occurrences.Nailboard
{
	/// <summary>
	/// The items of a drawing header
	/// </summary>
	public class DHItemsList : ReportableList<DHItem>
	{
		public DHItemsList()
		{
		}

		public DHItemsList(IEnumerable<DHItem> items)
			: base(items)
		{
		}

		public DHItemsList Clone()
		{
			return new DHItemsList(this.Select(i => i.Clone()));
		}

		/// <summary>
		/// Clones of the first list's items that every list holds by name; for each, whether the lists' values differ.
		/// The lists' clones are kept for undo.
		/// </summary>
		public static DHItemsList FindDHItemsIntersection(List<DHItemsList> lists, out Dictionary<string, bool> multipleItemValues, out List<DHItemsList> listsClones)
		{
			listsClones = lists.Select(l => l.Clone()).ToList();
			multipleItemValues = new Dictionary<string, bool>();
			DHItemsList common = new DHItemsList();
			foreach (DHItem item in lists.FirstOrDefault() ?? new DHItemsList())
			{
				List<DHItem> same = lists.Select(l => l.FirstOrDefault(i => i.Name == item.Name)).ToList();
				if (same.All(i => i != null))
				{
					common.Add(item.Clone());
					multipleItemValues[item.Name] = same.Any(i => i.Value != item.Value);
				}
			}
			return common;
		}

		/// <summary>
		/// Takes the values of the same-named items of the list; gives a clone of the result
		/// </summary>
		public void UpdateItemsFromList(DHItemsList list, out DHItemsList newItemsList)
		{
			foreach (DHItem item in this)
			{
				DHItem source = list.FirstOrDefault(i => i.Name == item.Name);
				if (source != null)
				{
					item.Value = source.Value;
				}
			}
			newItemsList = Clone();
		}
	}
}
