namespace BELLERIA.BLL.Objects.STDLegalEntity.Resources
{
    /// <summary>
    /// The resource set STDLegalEntityOfficialAddress_DefView: the strings the type's code reads by key (captions, the views' column
    /// headers); the keys that are not shipped read as null.
    /// </summary>
    internal class STDLegalEntityOfficialAddress_DefView
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new global::System.Resources.ResourceManager("BELLERIA.BLL.Objects.STDLegalEntity.Resources.STDLegalEntityOfficialAddress_DefView", typeof(STDLegalEntityOfficialAddress_DefView).Assembly);
                return resourceMan;
            }
        }
    }
}
