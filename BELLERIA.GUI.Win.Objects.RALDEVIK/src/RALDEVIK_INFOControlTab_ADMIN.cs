namespace BELLERIA.GUI.Win.Objects.RALDEVIK
{
    /// <summary>
    /// Tab of the report header in ADMIN mode.
    /// </summary>
    public class RALDEVIK_INFOControlTab_ADMIN : RALDEVIK_INFOControlTab
    {
        public RALDEVIK_INFOControlTab_ADMIN() : this(null, null)
        {
        }

        public RALDEVIK_INFOControlTab_ADMIN(IGUIObjectManager guiObjectManager, IDocumentControl documentControl) : base(guiObjectManager, documentControl)
        {
        }
    }
}
