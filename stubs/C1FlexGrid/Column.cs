// Stand-in for ComponentOne FlexGrid (C1.Win.C1FlexGrid): a small working replacement
// written from how this project calls it, not from ComponentOne's code.
using System;

namespace C1.Win.C1FlexGrid
{
    public enum TextAlignEnum
    {
        LeftTop,
        LeftCenter,
        LeftBottom,
        CenterTop,
        CenterCenter,
        CenterBottom,
        RightTop,
        RightCenter,
        RightBottom,
        GeneralTop,
        GeneralCenter,
        GeneralBottom
    }

    public class Column
    {
        private readonly C1FlexGrid _grid;
        private int _width = -1;
        private string _caption;
        private TextAlignEnum _textAlign = TextAlignEnum.GeneralCenter;

        internal Column(C1FlexGrid grid)
        {
            _grid = grid;
            AllowEditing = true;
            AllowSorting = true;
        }

        public string Name { get; set; }

        public int Index { get; internal set; }

        public bool AllowEditing { get; set; }

        public bool AllowSorting { get; set; }

        public Type DataType { get; set; }

        /// <summary>Header text: the cell of this column in row 0.</summary>
        public string Caption
        {
            get { return _grid.Rows.Count > 0 ? Convert.ToString(_grid.Rows[0][Index]) : _caption; }
            set
            {
                _caption = value;
                if (_grid.Rows.Count > 0)
                {
                    _grid.Rows[0][Index] = value;
                }
            }
        }

        /// <summary>Width in pixels; the grid's default width until set (set -1 to reset).</summary>
        public int Width
        {
            get { return _width >= 0 ? _width : _grid.DefaultColumnWidth; }
            set
            {
                _width = value;
                _grid.Invalidate();
            }
        }

        public TextAlignEnum TextAlign
        {
            get { return _textAlign; }
            set
            {
                _textAlign = value;
                _grid.Invalidate();
            }
        }
    }
}
