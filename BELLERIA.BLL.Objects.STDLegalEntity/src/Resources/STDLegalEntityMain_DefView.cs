namespace BELLERIA.BLL.Objects.STDLegalEntity.Resources
{
    /// <summary>
    /// The resource set STDLegalEntityMain_DefView: the strings the type's code reads by key (captions, the views' column
    /// headers); the keys that are not shipped read as null.
    /// </summary>
    internal class STDLegalEntityMain_DefView
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new global::System.Resources.ResourceManager("BELLERIA.BLL.Objects.STDLegalEntity.Resources.STDLegalEntityMain_DefView", typeof(STDLegalEntityMain_DefView).Assembly);
                return resourceMan;
            }
        }
    }
}
