using System.Windows.Forms;

namespace QUADATO.Harness.AppCore.StudioCommon.TreeView
{
	/// <summary>
	/// A tree node that stands for one object
	/// </summary>
	public class DatTreeNodeEx<T> : TreeNode
	{
		public DatTreeNodeEx(T data, string text)
			: base(text)
		{
			// Fixed at creation; EntityTreeViewEx finds a node by comparing this reference.
			Data = data;
		}

		public T Data { get; }
	}
}
