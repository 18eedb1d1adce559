// Stand-in for ComponentOne FlexGrid (C1.Win.C1FlexGrid): a small working replacement
// written from how this project calls it, not from ComponentOne's code.
using System;
using System.Collections.Generic;

namespace C1.Win.C1FlexGrid
{
    /// <summary>
    /// Each change to the list renumbers every row's Index and calls the grid's OnStructureChanged,
    /// so rows after an Insert shift by one; raising Fixed above Count adds rows, and setting
    /// DefaultSize to zero or less brings back the font-based height.
    /// </summary>
    public class RowCollection
    {
        private readonly C1FlexGrid _grid;
        private readonly List<Row> _rows = new List<Row>();
        private int _fixed;
        private int _defaultSize = -1;

        internal RowCollection(C1FlexGrid grid)
        {
            _grid = grid;
        }

        public int Count
        {
            get { return _rows.Count; }
            set
            {
                if (value < 0)
                {
                    throw new ArgumentOutOfRangeException(nameof(value));
                }
                while (_rows.Count < value)
                {
                    _rows.Add(new Row(_grid));
                }
                if (_rows.Count > value)
                {
                    _rows.RemoveRange(value, _rows.Count - value);
                }
                Changed();
            }
        }

        /// <summary>Number of header rows at the top.</summary>
        public int Fixed
        {
            get { return _fixed; }
            set
            {
                _fixed = Math.Max(0, value);
                if (_rows.Count < _fixed)
                {
                    Count = _fixed;
                }
                else
                {
                    Changed();
                }
            }
        }

        /// <summary>Row height in pixels (font height + 4 until set).</summary>
        public int DefaultSize
        {
            get { return _defaultSize > 0 ? _defaultSize : _grid.Font.Height + 4; }
            set
            {
                _defaultSize = value;
                Changed();
            }
        }

        public Row this[int index] => _rows[index];

        public Row Add()
        {
            return Insert(_rows.Count);
        }

        public Row Insert(int index)
        {
            Row row = new Row(_grid);
            _rows.Insert(index, row);
            Changed();
            return row;
        }

        public Node InsertNode(int index, int level)
        {
            Row row = Insert(index);
            row.MakeNode(level);
            return row.Node;
        }

        internal void TrimCells(int count)
        {
            foreach (Row row in _rows)
            {
                row.TrimCells(count);
            }
        }

        private void Changed()
        {
            for (int i = 0; i < _rows.Count; i++)
            {
                _rows[i].Index = i;
            }
            _grid.OnStructureChanged();
        }
    }
}
