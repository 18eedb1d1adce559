/*
 * Keeps the occurrences selected in a document in the order they were added. Add and Clear change
 * the list and then raise SelectionChanged. Readers get either a copied array or the selected
 * items that are also renderables.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using QUADATO.Harness.Graphics.Renderables.Common;
using QUADATO.Harness.ProjectCore.Occurrences;

namespace QUADATO.Harness.ProjectCore
{
	/// <summary>
	/// The occurrences selected in a document
	/// </summary>
	public class SelectSet
	{
		/// <summary>
		/// Duplicates are not checked, so one occurrence can appear twice.
		/// </summary>
		private readonly List<BaseOccurrence> _items = new List<BaseOccurrence>();

		public event EventHandler SelectionChanged;

		public int Count => _items.Count;

		/// <summary>
		/// The first selected occurrence, null when nothing is selected
		/// </summary>
		public BaseOccurrence SelectedItem => _items.FirstOrDefault();

		public void Add(BaseOccurrence occ)
		{
			_items.Add(occ);
			SelectionChanged?.Invoke(this, EventArgs.Empty);
		}

		public void Clear()
		{
			_items.Clear();
			SelectionChanged?.Invoke(this, EventArgs.Empty);
		}

		public BaseOccurrence[] GetSelectionArray()
		{
			return _items.ToArray();
		}

		public IEnumerable<IRenderable> GetSelectedRenderablesFromSelectedOccurrences()
		{
			return _items.OfType<IRenderable>();
		}
	}
}
