namespace BELLERIA.GUI.Win.Journal.journal_viewD_NPS__GENERATED.Properties
{
    /// <summary>
    /// The journal's resources (JournalManager.JournalResourceManager); its column captions are those
    /// the journal manager gives.
    /// </summary>
    public class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        public static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new global::System.Resources.ResourceManager("BELLERIA.GUI.Win.Journal.journal_viewD_NPS__GENERATED.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }
    }
}
