// Stand-in for ComponentOne FlexGrid (C1.Win.C1FlexGrid): a small working replacement
// written from how this project calls it, not from ComponentOne's code.
using System;

namespace C1.Win.C1FlexGrid
{
    /// <summary>A block of cells: (r1, c1) is the cursor end, (r2, c2) the other end.</summary>
    public struct CellRange
    {
        public int r1;
        public int c1;
        public int r2;
        public int c2;
        private readonly C1FlexGrid _grid;

        internal CellRange(C1FlexGrid grid, int row1, int col1, int row2, int col2)
        {
            _grid = grid;
            r1 = row1;
            c1 = col1;
            r2 = row2;
            c2 = col2;
        }

        public int TopRow => Math.Min(r1, r2);

        public int BottomRow => Math.Max(r1, r2);

        public int LeftCol => Math.Min(c1, c2);

        public int RightCol => Math.Max(c1, c2);

        /// <summary>True when the rows lie in the grid's scrollable (non-fixed) rows.</summary>
        public bool IsValid => _grid == null
            ? TopRow >= 0
            : TopRow >= _grid.Rows.Fixed && BottomRow < _grid.Rows.Count;

        internal bool SameAs(CellRange other)
        {
            return r1 == other.r1 && c1 == other.c1 && r2 == other.r2 && c2 == other.c2;
        }
    }
}
