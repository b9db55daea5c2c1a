namespace BELLERIA.GUI.Win.Objects.RALDEVIK
{
    /// <summary>
    /// Tab of the report header in RO mode.
    /// </summary>
    public class RALDEVIK_INFOControlTab_RO : RALDEVIK_INFOControlTab
    {
        public RALDEVIK_INFOControlTab_RO() : this(null, null)
        {
        }

        public RALDEVIK_INFOControlTab_RO(IGUIObjectManager guiObjectManager, IDocumentControl documentControl) : base(guiObjectManager, documentControl)
        {
        }
    }
}
