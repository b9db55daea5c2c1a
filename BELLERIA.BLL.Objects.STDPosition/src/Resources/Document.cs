namespace BELLERIA.BLL.Objects.STDPosition.Resources
{
    /// <summary>
    /// The resource set Document: the strings the type's code reads by key (Document_Constants, the views'
    /// column headers); the keys that are not shipped read as null.
    /// </summary>
    internal class Document
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new global::System.Resources.ResourceManager("BELLERIA.BLL.Objects.STDPosition.Resources.Document", typeof(Document).Assembly);
                return resourceMan;
            }
        }
    }
}
