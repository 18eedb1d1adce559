using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace QUADATO.Harness.Common.LrsSystem
{
	/// <summary>
	/// How a component takes part in the translation of its form
	/// </summary>
	public enum LRSOption
	{
		None,
		True,
		Never,
		Editable,
		LRSableOnLoad,
		NotLRSable,
		Controlled,
		AllOrNone,
		Specific,
		MandatoryTranslation
	}

	/// <summary>
	/// Designer component that marks which components of a form or control are translated through LRS
	/// </summary>
	public class LangRes : Component, ISupportInitialize
	{
		private readonly Dictionary<object, LRSOption> _options = new Dictionary<object, LRSOption>();

		public LangRes()
		{
		}

		public LangRes(IContainer container)
		{
			container.Add(this);
		}

		public string ControlClass { get; set; }

		public string Namespace { get; set; }

		public Control Parent { get; set; }

		public void SetLRSable(object component, LRSOption option)
		{
			_options[component] = option;
		}

		public void BeginInit()
		{
		}

		/// <summary>
		/// Translates the texts of the marked controls
		/// </summary>
		public void EndInit()
		{
			foreach (KeyValuePair<object, LRSOption> kvp in _options)
			{
				Control control = kvp.Key as Control;
				if (control != null && kvp.Value != LRSOption.Never && kvp.Value != LRSOption.NotLRSable)
				{
					control.Text = Singleton<LRS>.Instance[Namespace, control.Name, control.Text];
				}
			}
		}
	}
}
