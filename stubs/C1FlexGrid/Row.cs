// Stand-in for ComponentOne FlexGrid (C1.Win.C1FlexGrid): a small working replacement
// written from how this project calls it, not from ComponentOne's code.
using System;
using System.Collections.Generic;

namespace C1.Win.C1FlexGrid
{
    /// <summary>
    /// Cells live in a list that grows only on write, so unwritten cells read null; any column
    /// index outside the grid's Cols.Count throws; SetVisible, used by Node when expanding or
    /// collapsing, changes visibility without telling the grid.
    /// </summary>
    public class Row
    {
        private readonly C1FlexGrid _grid;
        private readonly List<object> _cells = new List<object>();
        private CellStyle _style;
        private bool _allowMerging;
        private bool _visible = true;

        internal Row(C1FlexGrid grid)
        {
            _grid = grid;
        }

        public object this[int col]
        {
            get
            {
                CheckCol(col);
                return col < _cells.Count ? _cells[col] : null;
            }
            set
            {
                CheckCol(col);
                while (_cells.Count <= col)
                {
                    _cells.Add(null);
                }
                _cells[col] = value;
                _grid.Invalidate();
            }
        }

        public object UserData { get; set; }

        public int Index { get; internal set; }

        public Node Node { get; private set; }

        public bool IsNode => Node != null;

        public CellStyle Style
        {
            get { return _style; }
            set
            {
                _style = value;
                _grid.Invalidate();
            }
        }

        public bool AllowMerging
        {
            get { return _allowMerging; }
            set
            {
                _allowMerging = value;
                _grid.Invalidate();
            }
        }

        public bool Visible
        {
            get { return _visible; }
            set
            {
                if (_visible != value)
                {
                    _visible = value;
                    _grid.OnStructureChanged();
                }
            }
        }

        internal C1FlexGrid Grid => _grid;

        internal void SetVisible(bool visible)
        {
            _visible = visible;
        }

        internal void MakeNode(int level)
        {
            Node = new Node(this, level);
        }

        internal void TrimCells(int count)
        {
            if (_cells.Count > count)
            {
                _cells.RemoveRange(count, _cells.Count - count);
            }
        }

        private void CheckCol(int col)
        {
            if (col < 0 || col >= _grid.Cols.Count)
            {
                throw new IndexOutOfRangeException("Column index " + col + " is out of range.");
            }
        }
    }
}
