namespace BELLERIA.BLL.Objects.BRIVEVEL.Resources
{
    /// <summary>
    /// Strongly typed access to the resources "BELLERIA.BLL.Objects.BRIVEVEL.Resources.Document" (embedded from Document.resx).
    /// </summary>
    public class Document
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal Document()
        {
        }

        public static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("BELLERIA.BLL.Objects.BRIVEVEL.Resources.Document", typeof(Document).Assembly);
                }
                return resourceMan;
            }
        }
    }
}
