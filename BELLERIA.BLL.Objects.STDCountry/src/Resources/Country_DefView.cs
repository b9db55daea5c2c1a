namespace BELLERIA.BLL.Objects.STDCountry.Resources
{
    /// <summary>
    /// The resource set Country_DefView: the strings the type's code reads by key (Document_Constants, the views'
    /// column headers); the keys that are not shipped read as null.
    /// </summary>
    internal class Country_DefView
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new global::System.Resources.ResourceManager("BELLERIA.BLL.Objects.STDCountry.Resources.Country_DefView", typeof(Country_DefView).Assembly);
                return resourceMan;
            }
        }
    }
}
