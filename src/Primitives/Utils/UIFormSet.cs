/*
 * Keeps form bounds by name for the session; LoadForm restores saved bounds and leaves a form with
 * an unknown name alone.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace QUADATO.Harness.Primitives.Utils
{
	/// <summary>
	/// Remembers where each kind of form was, for the session
	/// </summary>
	public static class UIFormSet
	{
		private static readonly Dictionary<string, Rectangle> _bounds = new Dictionary<string, Rectangle>();

		public static void LoadForm(string name, Form form)
		{
			Rectangle bounds;
			if (_bounds.TryGetValue(name, out bounds))
			{
				// Manual start position, so the form's default placement does not override the
				// bounds when shown.
				form.StartPosition = FormStartPosition.Manual;
				form.Bounds = bounds;
			}
		}

		public static void SaveForm(string name, Form form)
		{
			_bounds[name] = form.Bounds;
		}
	}
}
