namespace BELLERIA.BLL.Objects.STDNumerator.Resources
{
    /// <summary>
    /// The resource set viewNum_head: the strings the type's code reads by key (Document_Constants, the views'
    /// column headers); the keys that are not shipped read as null.
    /// </summary>
    internal class viewNum_head
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new global::System.Resources.ResourceManager("BELLERIA.BLL.Objects.STDNumerator.Resources.viewNum_head", typeof(viewNum_head).Assembly);
                return resourceMan;
            }
        }
    }
}
