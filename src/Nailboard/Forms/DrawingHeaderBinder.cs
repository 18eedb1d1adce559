/*
 * Fills a read-only FlexGrid with drawing-header items, one row per item, in three string columns:
 * name, value and source. SetColumns builds the columns and the named cell styles. SetRowData then
 * picks each row's style and value text from the item's type. Free and Redundant items show an
 * empty value, Assigned items show Value, and Hold items show Text.
 */
using System;
using System.Drawing;
using QUADATO.Harness.Common;
using QUADATO.Harness.Graphics;
using QUADATO.Harness.Core;
using C1.Win.C1FlexGrid;
using QUADATO.Harness.Primitives.Grids;
using QUADATO.Harness.Common.LrsSystem;
using QUADATO.Harness.Primitives.Grids.FlexGrid.Binders;
using QUADATO.Harness.Core.Interfaces;
using QUADATO.Harness.ProjectCore;
using QUADATO.Harness.ProjectCore.Occurrences.Nailboard;

namespace QUADATO.Harness.Nailboard.Forms
{
    public class DrawingHeaderBinder : FlexBinderRowReadOnly<IReportable<DHItem>, DHItem>
    {
        private CellStyle _customStyle;
        private CellStyle _assignedStyle;
        private CellStyle _redundantStyle;
        private CellStyle _holdStyle;

        /// <summary>
        /// Each caption comes from the LRS resource lookup under the "Nailboard" section. The
        /// columns cannot be edited or sorted.
        /// </summary>
        protected override void SetColumns()
        {
            Column name = this._grid.Cols.Add();
            name.Name = "DH_ITEM";
            name.Caption = Singleton<LRS>.Instance["Nailboard", "DHItem", "DHItem"];
            name.AllowEditing = false;
            name.AllowSorting = false;
            name.DataType = typeof(String);

            Column value = this._grid.Cols.Add();
            value.Name = "DH_VALUE";
            value.Caption = Singleton<LRS>.Instance["Nailboard", "DHValue", "DHValue"];
            value.AllowEditing = false;
            value.AllowSorting = false;
            value.DataType = typeof(String);

            Column source = this._grid.Cols.Add();
            source.Name = "DH_SOURCE";
            source.Caption = Singleton<LRS>.Instance["Nailboard", "DHSource", "DHSource"];
            source.AllowEditing = false;
            source.AllowSorting = false;
            source.DataType = typeof(String);

            // The styles are created here so that they exist before any row is filled in
            // SetRowData.
            AddStyles();
            base.SetColumns();
        }

        protected override void SetRowData(DHItem data, Row R, RowData<DHItem> RD)
        {
            String valueStr = String.Empty;
            // For example, a Hold item named X gets X in column 0, its Text in column 1 and the
            // italic DH_HOLD style.
            switch (data.Type)
            {
                case DHItem.DHItemType.Free:
                    R.Style = this._customStyle;
                    break;
                case DHItem.DHItemType.Assigned:
                    valueStr = data.Value;
                    R.Style = this._assignedStyle;
                    break;
                case DHItem.DHItemType.Redundant:
                    R.Style = this._redundantStyle;
                    break;
                case DHItem.DHItemType.Hold:
                    valueStr = data.Text;
                    R.Style = this._holdStyle;
                    break;
            }

            // The cell indices follow the column order added in SetColumns.
            R[0] = data.Name;
            R[1] = valueStr;
            // The source column shows the item's translated relation text from TranslateRel.
            R[2] = data.TranslateRel();

        }

        /// <summary>
        /// Each row wraps its item with the value 0 as the second constructor argument.
        /// </summary>
        protected override RowData<DHItem> CreateNewRowData(DHItem D)
        {
            return new RowData<DHItem>(D, 0);
        }
        private void AddStyles()
        {
            // DH_CUSTOM keeps the grid's default look and is used for Free items.
            _customStyle = this._grid.Styles.Add("DH_CUSTOM");


            _assignedStyle = this._grid.Styles.Add("DH_ASSIGNED");
            _assignedStyle.Font = new Font(_assignedStyle.Font, FontStyle.Bold);

            _redundantStyle = this._grid.Styles.Add("DH_REDUNDANT");
            _redundantStyle.Font = new Font(_redundantStyle.Font, FontStyle.Strikeout);

            _holdStyle = this._grid.Styles.Add("DH_HOLD");
            // The hold font takes the redundant style's font as its prototype and sets the Italic
            // style on it.
            _holdStyle.Font = new Font(_redundantStyle.Font, FontStyle.Italic);
        }

        /// <summary>
        /// The binder's ToString result serves as the sorting key.
        /// </summary>
        protected override string GetSortingIdentifier()
        {
            return this.ToString(); 
        }
    }
}
