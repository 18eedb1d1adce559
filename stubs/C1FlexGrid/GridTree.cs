// Stand-in for ComponentOne FlexGrid (C1.Win.C1FlexGrid): a small working replacement
// written from how this project calls it, not from ComponentOne's code.

namespace C1.Win.C1FlexGrid
{
    public class GridTree
    {
        private readonly C1FlexGrid _grid;
        private int _column = -1;

        internal GridTree(C1FlexGrid grid)
        {
            _grid = grid;
        }

        /// <summary>Column that draws the tree indent and +/- glyphs; -1 for none.</summary>
        public int Column
        {
            get { return _column; }
            set
            {
                _column = value;
                _grid.Invalidate();
            }
        }
    }
}
