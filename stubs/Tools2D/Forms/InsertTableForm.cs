// Stand-in for the form in which the insert-table tool picks a table configuration: a plain form.
using System.Collections.Generic;
using System.Windows.Forms;
using QUADATO.Harness.Core.Interfaces;
using QUADATO.Harness.Graphics.Renderables.Lib2D;

namespace QUADATO.Harness.AppCore.ActuatorControls._2D
{
	public class InsertTableForm : Form, IFlexDynamicControl
	{
		public InsertTableForm(List<TableConfiguration> configurations)
		{
		}
	}
}
