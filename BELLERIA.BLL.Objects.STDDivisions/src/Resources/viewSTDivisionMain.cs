namespace BELLERIA.BLL.Objects.STDDivisions.Resources
{
    /// <summary>
    /// The resource set viewSTDivisionMain: the strings the type's code reads by key (captions, the views' column
    /// headers); the keys that are not shipped read as null.
    /// </summary>
    internal class viewSTDivisionMain
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new global::System.Resources.ResourceManager("BELLERIA.BLL.Objects.STDDivisions.Resources.viewSTDivisionMain", typeof(viewSTDivisionMain).Assembly);
                return resourceMan;
            }
        }
    }
}
