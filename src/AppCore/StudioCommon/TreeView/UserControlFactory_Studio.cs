using System;
using QUADATO.Harness.Core.UIFactory;
using QUADATO.Harness.ProjectCore.Occurrences;

namespace QUADATO.Harness.AppCore.StudioCommon.TreeView
{
	/// <summary>
	/// The studio's factory of the controls commands ask for; knows the document's occurrence tree and its icons
	/// </summary>
	public class UserControlFactory_Studio : UserControlFactory
	{
		protected readonly Func<BaseOccurrence, int> _imageIndexSelector;
		protected readonly EntityTreeViewEx _treeView;

		/// <summary>
		/// The selector gives each occurrence's icon index; the tree view is the occurrence tree
		/// this factory's controls work with.
		/// </summary>
		public UserControlFactory_Studio(Func<BaseOccurrence, int> imageIndexSelector, EntityTreeViewEx treeView)
		{
			_imageIndexSelector = imageIndexSelector;
			_treeView = treeView;
		}
	}
}
