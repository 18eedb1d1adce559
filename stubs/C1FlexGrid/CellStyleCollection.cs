// Stand-in for ComponentOne FlexGrid (C1.Win.C1FlexGrid): a small working replacement
// written from how this project calls it, not from ComponentOne's code.
using System.Collections.Generic;

namespace C1.Win.C1FlexGrid
{
    public class CellStyleCollection
    {
        private readonly C1FlexGrid _grid;
        private readonly Dictionary<string, CellStyle> _styles = new Dictionary<string, CellStyle>();

        internal CellStyleCollection(C1FlexGrid grid)
        {
            _grid = grid;
        }

        /// <summary>Adds a named style (returns the existing one if the name is taken).</summary>
        public CellStyle Add(string name)
        {
            CellStyle style;
            if (!_styles.TryGetValue(name, out style))
            {
                style = new CellStyle(_grid, name);
                _styles.Add(name, style);
            }
            return style;
        }
    }
}
