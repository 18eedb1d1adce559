// Stand-in for ComponentOne FlexGrid (C1.Win.C1FlexGrid): a small working replacement
// written from how this project calls it, not from ComponentOne's code.

namespace C1.Win.C1FlexGrid
{
    /// <summary>A row flagged as a tree node. Its children are the rows below it with a greater level.</summary>
    public class Node
    {
        private readonly Row _row;
        private readonly int _level;
        private bool _expanded = true;

        internal Node(Row row, int level)
        {
            _row = row;
            _level = level;
        }

        public Row Row => _row;

        public int Level => _level;

        public bool Expanded
        {
            get { return _expanded; }
            set
            {
                if (_expanded == value)
                {
                    return;
                }
                _expanded = value;
                if (!value)
                {
                    for (int i = _row.Index + 1; i < EndIndex(); i++)
                    {
                        _row.Grid.Rows[i].SetVisible(false);
                    }
                }
                else if (_row.Visible)
                {
                    ShowChildren();
                }
                _row.Grid.OnStructureChanged();
            }
        }

        internal static int LevelOf(Row row)
        {
            return row.IsNode ? row.Node.Level : int.MaxValue;
        }

        /// <summary>Index just past this node's last descendant.</summary>
        internal int EndIndex()
        {
            RowCollection rows = _row.Grid.Rows;
            int i = _row.Index + 1;
            while (i < rows.Count && LevelOf(rows[i]) > _level)
            {
                i++;
            }
            return i;
        }

        private void ShowChildren()
        {
            RowCollection rows = _row.Grid.Rows;
            int end = EndIndex();
            int i = _row.Index + 1;
            while (i < end)
            {
                Row child = rows[i];
                child.SetVisible(true);
                if (child.IsNode)
                {
                    if (child.Node.Expanded)
                    {
                        child.Node.ShowChildren();
                    }
                    i = child.Node.EndIndex();
                }
                else
                {
                    i++;
                }
            }
        }
    }
}
