namespace BELLERIA.GUI.Win.Objects.RALDEVIK
{
    /// <summary>
    /// Row control of a RALDEVIK_COLORS row in ADMIN mode.
    /// </summary>
    public class RALDEVIK_COLORSRowControl_ADMIN : RALDEVIKPieceRowControl
    {
        public RALDEVIK_COLORSRowControl_ADMIN() : this(null)
        {
        }

        public RALDEVIK_COLORSRowControl_ADMIN(IGUIObjectManager manager)
            : base(manager, "RALDEVIK_COLORS", "ADMIN", new string[] { "PieceCode", "TableCode", "HeaderCode", "RowCode", "ColorCode" })
        {
        }
    }
}
