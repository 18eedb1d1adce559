/*
 * Fills drawing header occurrences with the items they all have in common, as an undoable command.
 * CmdN2DFillDH hands its header list to FillDrawingHeaders in BaseN2DDHSupportCmd. That method
 * records each header's old items and full-date flag, and lets the user edit the common items in a
 * dialog when any item is of type fromUser. It then applies one full-date flag to every header,
 * refills them and records clones of the new items. Undo and Redo replay those lists index by
 * index through FillDHOcc, then rerender the current view.
 */
using System;
using System.ComponentModel;
using QUADATO.Harness.Actuator.Commands.BaseCommands;
using QUADATO.Harness.ProjectCore.Occurrences.Nailboard;
using System.Collections.Generic;
using QUADATO.Harness.ProjectCore;
using QUADATO.Harness.ProjectCore.Occurrences;
using QUADATO.Harness.ProjectCore.Organization;
using QUADATO.Harness.Core.Controls;
using QUADATO.Harness.Nailboard.Forms;
using System.Windows.Forms;
using System.Linq;



namespace QUADATO.Harness.Drawing.Commands
{
    public class CmdN2DFillDH : BaseN2DDHSupportCmd
    {
        private List<OccNDrawingHeader> _occDHs;
        /// <summary>
        /// Both lists run parallel to _occDHs, so entry i belongs to header i; FillDrawingHeaders
        /// sets them through its out parameters.
        /// </summary>
        private List<DHItemsList> _oldDHsItems, _newDHsItems;
        /// <summary>
        /// There is one old flag per header but only one new flag, because the fill writes the same
        /// full-date value to every header.
        /// </summary>
        private List<Boolean> _oldFullDate;
        private Boolean _newFullDate;

        public CmdN2DFillDH(Flex2DDrawing drawing, List<OccNDrawingHeader> occDHs, Boolean fullDate)
            : base(drawing)
        {
            _drawing = drawing;
            _occDHs = occDHs;
            _newFullDate = fullDate;
        }

        public override void Dispose()
        {
            _occDHs = null;
            _oldDHsItems = null;
            _newDHsItems = null;
            base.Dispose();
        }

        public override void Execute()
        {
            base.Execute();

            // A false result breaks the command, and it can arrive with some out lists null;
            // FillUndo and FillRedo then find null or mismatched lists and do nothing.
            if (FillDrawingHeaders(_occDHs, out _oldDHsItems, out _oldFullDate, out _newDHsItems, _newFullDate))
                base.Finish();
            else
                base.Break();
        }

        public override void Undo()
        {
            FillUndo(_occDHs, _oldDHsItems, _oldFullDate);
            _drawing.CurrentView.Render();
        }


        public override void Redo()
        {
            FillRedo(_occDHs, _newDHsItems, _newFullDate);
            _drawing.CurrentView.Render();
        }

        public override object Clone()
        {
            return null;
        }
    }

    /// <summary>
    /// Holds the fill, undo and redo logic shared by commands that fill drawing headers on a
    /// nailboard or cable drawing.
    /// </summary>
    public abstract class BaseN2DDHSupportCmd : BasePointCommand
    {

        protected Flex2DDrawing _drawing;
        public BaseN2DDHSupportCmd(Flex2DDrawing drawing)
        {
            _drawing = drawing;
        }

        public override void Dispose()
        {
            _drawing = null;

            base.Dispose();
        }

        /// <summary>
        /// Fill of drawing header on nailboard or channel drawing.
        /// All selected occurrences are taken in account and common items are used for filling.
        /// </summary>
        /// <returns>true - operation Fill of DH was completed; false - operation was not completed (common items was not found)</returns>
        protected Boolean FillDrawingHeaders(List<OccNDrawingHeader> occDHs, out List<DHItemsList> oldDHsItems,
            out List<Boolean> oldFullDates, out List<DHItemsList> newDHsItems, Boolean newFullDate)
        {
            // A single header with no items aborts the whole fill, with a message, before anything
            // has been read or changed.
            if (occDHs.Any(dh => !dh.DHItems.Any()))
            {
                FlexMessageBox.Info("Nailboard", "dhCannotBeModified");
                oldDHsItems = null;
                newDHsItems = null;
                oldFullDates = null; 
                return false;
            }

            Drawing?.StorePropertiesForOffLineUse();
            Boolean existDHOccsToModify = false;
            Dictionary<string, Boolean> multipleItemValues;
            DHItemsList DHItemsCommon;
            oldDHsItems = null;

            // The updated structures of all headers are intersected, which gives the shared items,
            // a per-item dictionary handed to the dialog and the old item lists that Undo needs.
            DHItemsCommon = DHItemsList.FindDHItemsIntersection(
                occDHs.Select(dh => dh.GetUpdatedDHStructure()).ToList(),
               out multipleItemValues, out oldDHsItems);

            // If the headers share no item the method stops here; no header has been modified yet.
            if (!DHItemsCommon.Any())
            {
                FlexMessageBox.Info("Nailboard", "dhNoCommonItem");
                oldFullDates = null;
                newDHsItems = null;
                return false;
            }

            #region Items of DHItems is in fixed StackPanle and Items to change is with INotifyPropertyChanged

            // The scan spans the items of every header and stops at the first fromUser item,
            // because one such item is enough to need the dialog.
            foreach (DHItem item in occDHs.SelectMany(dh => dh.DHItems))
            {
                if (item.Type == DHItem.DHItemType.fromUser)
                {
                    existDHOccsToModify = true;
                    break;
                }
            }

            // The old flags are captured before the final loop overwrites DHFullDate on every
            // header.
            oldFullDates = occDHs.Select(dh => dh.DHFullDate).ToList();

            DHEditorForm modifyDHForm = new DHEditorForm();
            modifyDHForm.CreateNewDrawingHeaderFillBinder();
            modifyDHForm.DHFillBinder.DHItemMultipleValuesModificator = multipleItemValues;

            newDHsItems = new List<DHItemsList>();

            if (existDHOccsToModify)
            {
                modifyDHForm.DHItems = DHItemsCommon;


                // On OK, the same modified item list is applied to every header, and the
                // newItemsList output is not used. On cancel the method returns false before any
                // header is touched.
                if (modifyDHForm.ShowDialog() == DialogResult.OK)
                {
                    foreach (OccNDrawingHeader occNDH in occDHs)
                    {
                        DHItemsList newItemsList;
                        occNDH.DHItems.UpdateItemsFromList(modifyDHForm.DHFillBinder.DHItemsModified, out newItemsList);
                    }
                }
                else
                {
                    modifyDHForm.Dispose();
                    return false;
                }
            }
            #endregion
            modifyDHForm.Dispose();

            // This loop runs when the dialog was accepted and also when no dialog was needed. Each
            // header gets the new flag, refreshed data and a refill, and a clone of its items is
            // stored for Redo.
            foreach (OccNDrawingHeader occNDH in occDHs)
            {
                occNDH.DHFullDate = newFullDate;
                occNDH.UpdateDrawingHeaderData();
                occNDH.FillDrawingHeader();
                newDHsItems.Add(occNDH.DHItems.Clone());
            }
            return true;
        }

        /// <summary>
        /// Update items of occurrences drawing header and fill the drawing header.
        /// </summary>
        protected void FillUndo(List<OccNDrawingHeader> occDHs, List<DHItemsList> oldDHsItems, List<Boolean> oldFullDates)
        {
            // The lists are paired purely by index, so they must keep the order they had in
            // Execute. A null list or a count mismatch skips the undo without a message.
            if (occDHs != null && oldDHsItems != null && occDHs.Count == oldDHsItems.Count)
                for (int i = 0; i < occDHs.Count; i++)
                {
                    FillDHOcc(occDHs[i], oldDHsItems[i], oldFullDates[i]);
                }
        }


        /// <summary>
        /// Fill the drawing header.
        /// </summary>
        protected void FillRedo(List<OccNDrawingHeader> occDHs, List<DHItemsList> newDHsItems, Boolean newFullDate)
        {
            if (occDHs != null && newDHsItems != null && occDHs.Count == newDHsItems.Count)
                for (int i = 0; i < occDHs.Count; i++)
                {
                    // Every header gets the single new full-date flag, matching what Execute
                    // wrote.
                    FillDHOcc(occDHs[i], newDHsItems[i], newFullDate);
                }
        }

        /// <summary>
        /// Unlike the Execute path, this does not call UpdateDrawingHeaderData. It only restores
        /// the items and the flag and then refills the header.
        /// </summary>
        private void FillDHOcc(OccNDrawingHeader occDH, DHItemsList DHsItems, Boolean fullDate)
        {
            DHItemsList newItemsList;
            occDH.DHItems.UpdateItemsFromList(DHsItems, out newItemsList);
            occDH.DHFullDate = fullDate;
            occDH.FillDrawingHeader();
        }



        /// <summary>
        /// This is null when the drawing is not a nailboard, and CableDrawing is likewise null when
        /// the drawing is not a cable drawing.
        /// </summary>
        public FlexNailboard Nailboard
        {
            get { return _drawing as FlexNailboard; }
        }




        public FlexCableDrawing CableDrawing
        {
            get { return _drawing as FlexCableDrawing; }
        }

        public Flex2DDrawing Drawing
        {
            get { return _drawing; }
        }

    }
}
