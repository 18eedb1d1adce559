// Stand-in for ComponentOne FlexGrid (C1.Win.C1FlexGrid): a small working replacement
// written from how this project calls it, not from ComponentOne's code.

namespace C1.Win.C1FlexGrid.Util.BaseControls
{
    public enum BorderStyleEnum
    {
        None,
        Flat,
        Light3D,
        Fixed3D
    }
}
