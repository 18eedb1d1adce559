// Stand-in for ComponentOne FlexGrid (C1.Win.C1FlexGrid): a small working replacement
// written from how this project calls it, not from ComponentOne's code.
using System.Drawing;

namespace C1.Win.C1FlexGrid
{
    public class CellStyle
    {
        private readonly C1FlexGrid _grid;
        private Color _backColor = Color.Empty;
        private Color _foreColor = Color.Empty;
        private Font _font;

        internal CellStyle(C1FlexGrid grid, string name)
        {
            _grid = grid;
            Name = name;
        }

        public string Name { get; private set; }

        public Color BackColor
        {
            get { return _backColor.IsEmpty ? _grid.BackColor : _backColor; }
            set
            {
                _backColor = value;
                _grid.Invalidate();
            }
        }

        public Color ForeColor
        {
            get { return _foreColor.IsEmpty ? _grid.ForeColor : _foreColor; }
            set
            {
                _foreColor = value;
                _grid.Invalidate();
            }
        }

        /// <summary>The style's font; the grid's font until set, never null.</summary>
        public Font Font
        {
            get { return _font ?? _grid.Font; }
            set
            {
                _font = value;
                _grid.Invalidate();
            }
        }
    }
}
