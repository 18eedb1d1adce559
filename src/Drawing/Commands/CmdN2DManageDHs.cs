/*
 * Opens the drawing-header management dialog for every header occurrence in the drawing and makes
 * the outcome undoable. Execute gathers the headers and clones their item lists. It then shows the
 * dialog modally and acts on the result. OK records the edited items. Yes also fills each header
 * one by one and keeps the old and new fill data for each header. Any other result breaks the
 * command. Undo reverts the fill first and then restores the item snapshots, and Redo applies the
 * same steps in reverse order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using QUADATO.Harness.Core.Controls;
using QUADATO.Harness.Nailboard.Forms;
using QUADATO.Harness.ProjectCore;
using QUADATO.Harness.ProjectCore.Occurrences;
using QUADATO.Harness.ProjectCore.Occurrences.Nailboard;

namespace QUADATO.Harness.Drawing.Commands
{
	public class CmdN2DManageDHs : BaseN2DDHSupportCmd
	{
		/// <summary>
		/// Set only in the Yes branch. It is exposed through ExecuteFillCommand and decides whether
		/// Undo and Redo replay the fill.
		/// </summary>
		private bool _savefill;

		private List<OccNDrawingHeader> _occsDH;
		
		private List<DHItemsList> _dhsOld;
		private List<DHItemsList> _dhsNew;

		/// <summary>
		/// One entry for each header filled successfully, in _occsDH order, so the count of these
		/// lists is the length of a prefix of _occsDH.
		/// </summary>
		private List<DHItemsList> _oldDHsItems;
		private List<DHItemsList> _newDHsItems;

		private bool _newFullDate;

		private List<bool> _oldFullDates;

		public bool ExecuteFillCommand
		{
			get
			{
				return _savefill;
			}
		}

		public CmdN2DManageDHs(Flex2DDrawing drawing): base(drawing)
		{
			_savefill = false;
			_oldDHsItems = _newDHsItems = null;
			_oldFullDates = null;
			_newFullDate = false;
		}

		public override void Dispose()
		{
			_occsDH = null;

			_dhsOld = null;
			_dhsNew = null;

			_oldDHsItems = _newDHsItems = null;

			_oldFullDates = null;

			base.Dispose();
		}

		public override void Execute()
		{
			base.Execute();

			if (Drawing != null)
					Drawing.StorePropertiesForOffLineUse(false);
			FilterDHOccurrences();

			// Keep the items; undo puts them back
			_dhsOld = StoreDHItems();

			ManageDHs manageDHDlg = new ManageDHs(Drawing, _occsDH, Drawing.ProjCommonProps, Drawing.VarCommonProps, Drawing.WorksCommonProps, Drawing.CommonProps);

			DialogResult result = manageDHDlg.ShowDialog();

			// FullDate is read before the dialog is disposed, and any exception raised during
			// disposal is ignored.
			_newFullDate = manageDHDlg.FullDate;

			try
			{
				manageDHDlg.Dispose();
			}
			catch (Exception)
			{
				//ignore
			}

			switch (result)
			{
				case DialogResult.OK:

					_dhsNew = StoreDHItems();
					Finish();

					break;
				case DialogResult.Yes:

					_dhsNew = StoreDHItems();

					_savefill = true;
					
					_oldFullDates = new List<bool>();

					_oldDHsItems = new List<DHItemsList>();
					_newDHsItems = new List<DHItemsList>();

					foreach (OccNDrawingHeader occ in _occsDH)
					{
						List<DHItemsList> oldDHsItems;
						List<bool> oldFullDates;
						List<DHItemsList> newDHsItems;

						// Headers are filled one at a time. Example: with three headers where the
						// second fails, the lists hold one entry, the loop stops and Break is
						// called.
						if (FillDrawingHeaders(new List<OccNDrawingHeader> { occ }, out oldDHsItems, out oldFullDates, out newDHsItems, _newFullDate))
						{
							_oldDHsItems.Add(oldDHsItems.First());
							_oldFullDates.Add(oldFullDates.First());
							// If the fill returns no new items, an empty DHItemsList takes its
							// place so that the list stays aligned with the old entries.
							_newDHsItems.Add(newDHsItems.FirstOrDefault() ?? new DHItemsList());
						}
						else
						{
							Break();
							break;
						}
					}

					_drawing?.CurrentView?.Render();

					Finish();
					break;

				default :
					Break();

					break;
			}
		}

		public override void Undo()
		{
			if (_savefill)
			{
				// Take pairs the old fill data with only the headers that were filled
				// successfully.
				FillUndo(_occsDH.Take(_oldDHsItems.Count).ToList(), _oldDHsItems, _oldFullDates);
				_drawing.CurrentView.Render();
			}

			// Indexed by _occsDH, which relies on _dhsOld having been built from that same list by
			// StoreDHItems.
			for (int i = 0; i < _occsDH.Count; i++)
			{
				_occsDH[i].DHItems = _dhsOld[i];
			}
		}

		public override void Redo()
		{
			for (int i = 0; i < _occsDH.Count; i++)
			{
				_occsDH[i].DHItems = _dhsNew[i];
			}

			if (_savefill)
			{
				FillRedo(_occsDH.Take(_newDHsItems.Count).ToList(), _newDHsItems, _newFullDate);
				_drawing.CurrentView.Render();
			}
		}

		public override object Clone()
		{
			// Returns a new command for the same drawing that carries none of this instance's
			// recorded state.
			return new CmdN2DManageDHs(_drawing);
		}

		private void FilterDHOccurrences()
		{
			_occsDH = _drawing.GetOrganizerOccurrences<OccNDrawingHeader, OccNDrawingHeader>().ToList();
		}

		private List<DHItemsList> StoreDHItems()
		{
			List<DHItemsList> dhsItems = new List<DHItemsList>();

			foreach (OccNDrawingHeader occDH in _occsDH)
			{
				// The items are cloned so that later edits in the dialog cannot change the
				// snapshot.
				dhsItems.Add(occDH.DHItems.Clone());
			}

			return dhsItems;
		}
	}
}
