/*
 * Moves each occurrence that is organized by layers onto the layer the layer manager picks for it.
 * Execute computes the moves once and stores the old and new layer IDs, keyed by occurrence ID.
 * Undo and Redo replay those IDs by looking each occurrence up again, skipping any that can no
 * longer be found.
 */
using System.Windows.Forms;
using QUADATO.Harness.Core.Controls;
using QUADATO.Harness.ProjectCore;
using QUADATO.Harness.ProjectCore.Occurrences;

using QUADATO.Harness.Actuator.Commands.BaseCommands;
using System.Collections.Generic;


namespace QUADATO.Harness.Drawing.Commands
{
	public class CmdN2DSortOccsToLayers : BasePointCommand
	{
		private Flex2DDrawing _drawing;

		#region Run time vars
		/// <summary>
		/// Keyed by occurrence ID and holding only occurrences whose layer actually changes. Add
		/// throws if the same occurrence ID appears twice.
		/// </summary>
		private Dictionary<string, OccLayerStorage> _changedOccs;

		private struct OccLayerStorage
		{
			public string OldLayerID;
			public string NewLayerID;

			public OccLayerStorage(string oldLayerId, string newLayerId)
			{
				OldLayerID = oldLayerId;
				NewLayerID = newLayerId;
			}
		}
		#endregion

		public CmdN2DSortOccsToLayers(Flex2DDrawing drawing)
		{
			_drawing = drawing;
		}

		public override void Execute()
		{
			base.Execute();

			_changedOccs = new Dictionary<string, OccLayerStorage>();

			foreach (IDrawingOccurrence occ in _drawing.GetOrganizerOccurrencesIs<IDrawingOccurrence, IDrawingOccurrence>())
			{
				if (occ.IsOrganizedByLayers)
				{
					Layer newLayer = _drawing.LayerMan.GetLayerByOcc(occ);

					// Example: an occurrence on layer A that the manager assigns to B is stored as
					// the pair (A, B). One already on B is not recorded and is left untouched by
					// Undo and Redo.
					if (occ.LayerId != newLayer.ID)
					{
						_changedOccs.Add(occ.ID, new OccLayerStorage(occ.LayerId, newLayer.ID));
					}
				}

			}

			SetNewLayers();

			// The confirmation message is shown even when no occurrence changed layer.
			FlexMessageBox.Info("Nailboard", "SortToLayersOK");
			base.Finish();

			return;
		}

		public override void Undo()
		{
			BackOldLayers();
		}

		public override void Redo()
		{
			SetNewLayers();
		}

		private void SetNewLayers()
		{
			foreach (var kvp in _changedOccs)
			{
				// The occurrence is found by ID rather than by a held reference. A missing
				// instance, or one that is not an IDrawingOccurrence, gives null and is skipped.
				IDrawingOccurrence occ = SelfControler<BaseOccurrence>.FindInstance(kvp.Key) as IDrawingOccurrence;
				if (occ != null)
				{
					occ.LayerId = kvp.Value.NewLayerID;
				}
			}
		}

		private void BackOldLayers()
		{
			foreach (var kvp in _changedOccs)
			{
				IDrawingOccurrence occ = SelfControler<BaseOccurrence>.FindInstance(kvp.Key) as IDrawingOccurrence;
				if (occ != null)
				{
					occ.LayerId = kvp.Value.OldLayerID;
				}
			}
		}

		public override object Clone()
		{
			return null;
		}
	}
}
