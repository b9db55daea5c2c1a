namespace BELLERIA.BLL.Journal.journal_viewSTDivisionMain__GENERATED.Properties
{
    /// <summary>
    /// The journal's resource set (JournalResourceManager): the column headers it reads by key; a key
    /// that is not shipped reads as null and the header the code gives stays.
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new global::System.Resources.ResourceManager("BELLERIA.BLL.Journal.journal_viewSTDivisionMain__GENERATED.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }
    }
}
