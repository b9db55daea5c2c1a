namespace BELLERIA.BLL.Objects.STDLegalEntity.Resources
{
    /// <summary>
    /// The resource set viewSTDLegalEntityMain: the strings the type's code reads by key (captions, the views' column
    /// headers); the keys that are not shipped read as null.
    /// </summary>
    internal class viewSTDLegalEntityMain
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new global::System.Resources.ResourceManager("BELLERIA.BLL.Objects.STDLegalEntity.Resources.viewSTDLegalEntityMain", typeof(viewSTDLegalEntityMain).Assembly);
                return resourceMan;
            }
        }
    }
}
