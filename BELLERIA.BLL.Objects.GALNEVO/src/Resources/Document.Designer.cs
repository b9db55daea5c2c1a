namespace BELLERIA.BLL.Objects.GALNEVO.Resources
{
    /// <summary>
    /// Strongly typed access to the resources "BELLERIA.BLL.Objects.GALNEVO.Resources.Document" (embedded from Document.resx).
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
                    resourceMan = new global::System.Resources.ResourceManager("BELLERIA.BLL.Objects.GALNEVO.Resources.Document", typeof(Document).Assembly);
                }
                return resourceMan;
            }
        }
    }
}
