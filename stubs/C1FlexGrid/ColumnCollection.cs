// Stand-in for ComponentOne FlexGrid (C1.Win.C1FlexGrid): a small working replacement
// written from how this project calls it, not from ComponentOne's code.
using System;
using System.Collections.Generic;

namespace C1.Win.C1FlexGrid
{
    /// <summary>
    /// Keeps the columns in a list and renumbers each column's Index after every change before
    /// calling the grid's OnStructureChanged; shrinking Count also drops the trimmed columns' cells
    /// from every row, so columns added back read null.
    /// </summary>
    public class ColumnCollection
    {
        private readonly C1FlexGrid _grid;
        private readonly List<Column> _cols = new List<Column>();
        private int _fixed;

        internal ColumnCollection(C1FlexGrid grid)
        {
            _grid = grid;
        }

        public int Count
        {
            get { return _cols.Count; }
            set
            {
                if (value < 0)
                {
                    throw new ArgumentOutOfRangeException(nameof(value));
                }
                while (_cols.Count < value)
                {
                    _cols.Add(new Column(_grid));
                }
                if (_cols.Count > value)
                {
                    _cols.RemoveRange(value, _cols.Count - value);
                    _grid.Rows.TrimCells(value);
                }
                Changed();
            }
        }

        /// <summary>Number of header columns at the left.</summary>
        public int Fixed
        {
            get { return _fixed; }
            set
            {
                _fixed = Math.Max(0, value);
                if (_cols.Count < _fixed)
                {
                    Count = _fixed;
                }
                else
                {
                    Changed();
                }
            }
        }

        public Column this[int index] => _cols[index];

        public Column Add()
        {
            Column col = new Column(_grid);
            _cols.Add(col);
            Changed();
            return col;
        }

        private void Changed()
        {
            for (int i = 0; i < _cols.Count; i++)
            {
                _cols[i].Index = i;
            }
            _grid.OnStructureChanged();
        }
    }
}
