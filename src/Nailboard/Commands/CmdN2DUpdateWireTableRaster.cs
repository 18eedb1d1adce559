/*
 * Refreshes the contents of a drawing's wire-run and surface-protection tables as an undoable
 * command. Execute records each table's TContent before and after RebindContentPreserveHeader into
 * parallel lists that match the table lists by index. Undo and Redo write those snapshots back
 * through SetTableContent and re-render the drawing's current view. Execute must run before Undo
 * or Redo, because the snapshot lists are created only there.
 */
using System.Collections.Generic;

using QUADATO.Harness.Actuator.Commands;
using QUADATO.Harness.Actuator.Commands.BaseCommands;
using QUADATO.Harness.Core.Commands;
using QUADATO.Harness.Graphics.Renderables.Common;
using QUADATO.Harness.ProjectCore.Occurrences.Nailboard;
using QUADATO.Harness.Graphics;
using QUADATO.Harness.ProjectCore;

namespace QUADATO.Harness.Nailboard.Commands
{
    /// <summary>
    /// refresh the contents of wire run and surface protection tables of a 2D drawing
    /// </summary>
    public class CmdN2DUpdateWireTableRaster : BasePointCommand
    {
        Flex2DDrawing _drawing;
        List<OccNWireRunTable> _occWRTbls;
        /// <summary>
        /// Entry z holds the content of _occWRTbls[z], either before or after the rebind.
        /// </summary>
        List<string[,]> _oldContentsWR;
        List<string[,]> _newContentsWR;
        List<OccNSurfProtectionTable> _occSPTbls;
        List<string[,]> _oldContentsSP;
        List<string[,]> _newContentsSP;

        /// <summary>
        /// The base command is bound to the drawing's current view, so drawing must not be null
        /// here.
        /// </summary>
        public CmdN2DUpdateWireTableRaster(Flex2DDrawing drawing,List<OccNWireRunTable> occWRTbls, List<OccNSurfProtectionTable> occSPTbls)
            : base(drawing.CurrentView,null )
        {
            this._drawing = drawing;
            this._occWRTbls = occWRTbls;
            this._occSPTbls = occSPTbls;
        }

        public override void Dispose()
        {
            _drawing = null;
            _occWRTbls = null;
            _occSPTbls = null;
            _oldContentsWR = _newContentsWR = null;
            base.Dispose();
        }

        public override void Execute()
        {
            base.Execute();

            // The snapshot lists are created again on each Execute, so only the latest run can be
            // undone.
            _oldContentsWR = new List<string[,]>();
            _newContentsWR = new List<string[,]>();
            _oldContentsSP = new List<string[,]>();
            _newContentsSP = new List<string[,]>();

            foreach (OccNWireRunTable occ in _occWRTbls)
            {
                // The content is read before and after the rebind, and that pair is what Undo and
                // Redo switch between.
                _oldContentsWR.Add(occ.TableConfigurationUI.TContent);
                occ.RebindContentPreserveHeader();
                _newContentsWR.Add(occ.TableConfigurationUI.TContent);
            }

            foreach (OccNSurfProtectionTable occ in _occSPTbls)
            {
                _oldContentsSP.Add(occ.TableConfigurationUI.TContent);
                occ.RebindContentPreserveHeader();
                _newContentsSP.Add(occ.TableConfigurationUI.TContent);
            }

            // The view is rendered once, after both table kinds are updated.
            if (this._drawing != null) this._drawing.CurrentView.Render();
            this.Finish();
        }

        public override void Undo()
        {
            // Undo goes by the index of _occWRTbls, so a table added to the list after Execute has
            // no snapshot.
            for (int z = 0; z < _occWRTbls.Count; z++)
            {
                _occWRTbls[z].SetTableContent(_oldContentsWR[z]);
            }

            for (int z = 0; z < _occSPTbls.Count; z++)
            {
                _occSPTbls[z].SetTableContent(_oldContentsSP[z]);
            }

            if (this._drawing != null) this._drawing.CurrentView.Render();
        }



        public override void Redo()
        {
            // Redo restores the post-rebind content without rebinding again.
            for (int z = 0; z < _occWRTbls.Count; z++)
            {
                _occWRTbls[z].SetTableContent(_newContentsWR[z]);
            }

            for (int z = 0; z < _occSPTbls.Count; z++)
            {
                _occSPTbls[z].SetTableContent(_newContentsSP[z]);
            }

            if (this._drawing != null) this._drawing.CurrentView.Render();
        }

        public override object Clone()
        {
            return null;
        }
    }
}
