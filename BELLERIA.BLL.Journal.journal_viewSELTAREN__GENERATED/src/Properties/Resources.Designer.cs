namespace BELLERIA.BLL.Journal.journal_viewSELTAREN__GENERATED.Properties {
    /// <summary>
    ///   The journal's resource class: the manager of its resources (column captions by key).
    /// </summary>
    public class Resources {
        private static global::System.Resources.ResourceManager resourceMan;

        internal Resources() {
        }

        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null))
                    resourceMan = new global::System.Resources.ResourceManager("BELLERIA.BLL.Journal.journal_viewSELTAREN__GENERATED.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }
    }
}
