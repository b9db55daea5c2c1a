namespace BELLERIA.BLL.Objects.STDDivisions.Resources
{
    /// <summary>
    /// The resource set STDivisionMain_DefView: the strings the type's code reads by key (captions, the views' column
    /// headers); the keys that are not shipped read as null.
    /// </summary>
    internal class STDivisionMain_DefView
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new global::System.Resources.ResourceManager("BELLERIA.BLL.Objects.STDDivisions.Resources.STDivisionMain_DefView", typeof(STDivisionMain_DefView).Assembly);
                return resourceMan;
            }
        }
    }
}
