/*
 * Changes the visibility and selectability of one layer and applies the same two flags to every
 * occurrence that is organized by that layer. The constructor records the flags from before and
 * after the edit. Execute writes only the new flags onto the occurrences. Undo and Redo write one
 * pair of flags back onto the layer through the layer manager and then update the occurrences.
 * Each update of the occurrences runs inside a scene edit with a wait cursor and ends with a
 * render.
 */
using System.Windows.Forms;
using QUADATO.Harness.ProjectCore;
using QUADATO.Harness.ProjectCore.Occurrences;


using QUADATO.Harness.Actuator.Commands.BaseCommands;

namespace QUADATO.Harness.Drawing.Commands
{
	public class CmdN2DLightEditLayer : BasePointCommand
	{
		private Flex2DDrawing _drawing;
		/// <summary>
		/// Only the new layer's ID is kept. The old layer contributes just its two flags, so both
		/// snapshots refer to the same layer ID, which is looked up again on every Undo and Redo.
		/// </summary>
		private string _layerId;

		private bool _oldLayerVis;
		private bool _oldLayerSel;
		private bool _newLayerVis;
		private bool _newLayerSel;

		public CmdN2DLightEditLayer(Flex2DDrawing drawing, Layer oldLayer, Layer newLayer)
			: base(drawing.CurrentView, null)
		{
			_drawing = drawing;

			_layerId = newLayer.ID;

			_oldLayerVis = oldLayer.Visibility;
			_oldLayerSel = oldLayer.Selectability;
			_newLayerVis = newLayer.Visibility;
			_newLayerSel = newLayer.Selectability;
		}


		public override void Execute()
		{
			base.Execute();

			UpdateOccsByLayers(_newLayerVis, _newLayerSel);

			base.Finish();

			return;
		}

		public override void Undo()
		{
			// The layer is updated first and its occurrences second, with the same flag pair, so
			// the layer and its members end up with matching values.
			UpdateLayerByProps(_oldLayerVis, _oldLayerSel);
			UpdateOccsByLayers(_oldLayerVis, _oldLayerSel);
		}

		public override void Redo()
		{
			UpdateLayerByProps(_newLayerVis, _newLayerSel);
			UpdateOccsByLayers(_newLayerVis, _newLayerSel);
		}

		private void UpdateLayerByProps(bool layerVis, bool layerSel)
		{
			Layer l = _drawing.LayerMan.GetLayer(_layerId);
			l.Visibility = layerVis;
			l.Selectability = layerSel;
			_drawing.LayerMan.Layers.OnDataChange();
		}

		private void UpdateOccsByLayers(bool layerVis, bool layerSel)
		{
			_drawing.CurrentView.Cursor = System.Windows.Forms.Cursors.WaitCursor;
			_drawing.CurrentView.Scene.BeginEdit();
			// Automatic visibility propagation is switched off while the flags are set on each
			// occurrence, and switched back on before the scene edit is closed.
			BaseOccurrence.AutoPropagateVisibility = false;

			// Get doc occurrences
			foreach (IDrawingOccurrence occ in _drawing.GetOrganizerOccurrencesIs<IDrawingOccurrence, IDrawingOccurrence>())
			{
				if (occ == null) continue;
				// Occurrences that are not organized by layers keep their own flags, even when
				// their LayerId matches.
				if (occ.IsOrganizedByLayers && occ.LayerId == _layerId)
				{
					occ.Visible = layerVis;
					// Visible and VisibleByUser both receive the layer's visibility, so a layer
					// change overrides any visibility the user set on a single occurrence.
					occ.VisibleByUser = layerVis;
					occ.Selectable = layerSel;
				}
			}

			BaseOccurrence.AutoPropagateVisibility = true;
			_drawing.CurrentView.Scene.EndEdit();
			_drawing.CurrentView.Cursor = System.Windows.Forms.Cursors.Default;
			_drawing.CurrentView.Render();
		}

		public override object Clone()
		{
			return null;
		}
	}
}
