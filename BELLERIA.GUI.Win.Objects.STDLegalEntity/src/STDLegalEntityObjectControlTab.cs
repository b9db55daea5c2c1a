namespace BELLERIA.GUI.Win.Objects.STDLegalEntity
{
    /// <summary>
    /// The document controls that GUIObjectManager names for the WORK and CLOSED modes and for a
    /// mode outside its list: the legal entity's tabbed screen of the DRAFT mode, under the mode
    /// the manager gives it.
    /// </summary>
    public class STDLegalEntityObjectControlTab : STDLegalEntityObjectControlTab_DRAFT
    {
        public STDLegalEntityObjectControlTab(IGUIObjectManager manager) : base(manager) { Mode = string.Empty; }
    }

    public class STDLegalEntityObjectControlTab_WORK : STDLegalEntityObjectControlTab_DRAFT
    {
        public STDLegalEntityObjectControlTab_WORK(IGUIObjectManager manager) : base(manager) { Mode = "WORK"; }
    }

    public class STDLegalEntityObjectControlTab_CLOSED : STDLegalEntityObjectControlTab_DRAFT
    {
        public STDLegalEntityObjectControlTab_CLOSED(IGUIObjectManager manager) : base(manager) { Mode = "CLOSED"; }
    }
}
