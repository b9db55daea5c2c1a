namespace BELLERIA.BLL.Objects.STDNumerator.Resources
{
    /// <summary>
    /// The resource set Num_zones_DefView: the strings the type's code reads by key (Document_Constants, the views'
    /// column headers); the keys that are not shipped read as null.
    /// </summary>
    internal class Num_zones_DefView
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new global::System.Resources.ResourceManager("BELLERIA.BLL.Objects.STDNumerator.Resources.Num_zones_DefView", typeof(Num_zones_DefView).Assembly);
                return resourceMan;
            }
        }
    }
}
