/*
 * Runs the layer editing dialog as an undoable command on the drawing's live layer manager. A
 * clone is taken before the dialog opens and another after it closes with OK. Undo and Redo copy
 * the matching snapshot back into the manager. Each of Execute, Undo and Redo then reorders the
 * layers against the drawing's organizer occurrences and rerenders the view.
 */
using System;
using QUADATO.Harness.Actuator.Commands.BaseCommands;
using QUADATO.Harness.Drawing.Forms;
using QUADATO.Harness.ProjectCore;
using QUADATO.Harness.Common.Extensions;
using System.Linq;


namespace QUADATO.Harness.Drawing.Commands
{
    public class CmdN2DEditLayers : BasePointCommand
    {
        private readonly Flex2DDrawing _drawing;
        private LayerManager _layerManBegin;
        private LayerManager _layerManEnd;

        public CmdN2DEditLayers(Flex2DDrawing drawing)
            : base(drawing.CurrentView, null)
        {
            _drawing = drawing;
        }

        public override void Execute()
        {
            base.Execute();
            // The dialog is handed the live manager, so this snapshot has to be taken before it
            // opens or Undo would have nothing earlier to restore.
            _layerManBegin = _drawing.LayerMan.Clone();
            var layerForm = new EditLayers(_drawing.LayerMan);
            var result = layerForm.ShowDialog();
            try { layerForm.Dispose(); }
            catch (Exception) { }
            if (result == System.Windows.Forms.DialogResult.OK)
            {
                _layerManEnd = _drawing.LayerMan.Clone();
                // Copies the Dirty value from after the edit into the earlier snapshot, so both
                // snapshots carry the same flag.
                _layerManBegin.Dirty = _layerManEnd.Dirty;
                UpdateOccsByLayers();
                Finish();
            }
            else
            {
                // On cancel no end snapshot is taken, and the command ends through Break instead
                // of Finish.
                base.Break();
            }

        }
        public override void Undo()
        {
            _drawing.LayerMan.CopyFrom(_layerManBegin);
            UpdateOccsByLayers();
        }

        public override void Redo()
        {
            _drawing.LayerMan.CopyFrom(_layerManEnd);
            UpdateOccsByLayers();
        }

        public override object Clone()
        {
            return null;
        }

        /// <summary>
        /// Runs after every snapshot restore and after a confirmed edit, so the occurrences match
        /// the layer set now in place; the wait cursor covers the reorder only, and the render
        /// happens after the cursor is reset.
        /// </summary>
        private void UpdateOccsByLayers()
        {

            _drawing.CurrentView.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                var occs = _drawing.GetOrganizerOccurrences().ToList();
                _drawing.LayerMan.ReorderLayers(occs);
            _drawing.CurrentView.Cursor = System.Windows.Forms.Cursors.Default;
            _drawing.CurrentView.Render();
        }
    }
}
