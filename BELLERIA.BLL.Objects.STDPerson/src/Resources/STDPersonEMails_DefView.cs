namespace BELLERIA.BLL.Objects.STDPerson.Resources
{
    /// <summary>
    /// The resource set STDPersonEMails_DefView: the strings the type's code reads by key (captions, the views' column
    /// headers); the keys that are not shipped read as null.
    /// </summary>
    internal class STDPersonEMails_DefView
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new global::System.Resources.ResourceManager("BELLERIA.BLL.Objects.STDPerson.Resources.STDPersonEMails_DefView", typeof(STDPersonEMails_DefView).Assembly);
                return resourceMan;
            }
        }
    }
}
