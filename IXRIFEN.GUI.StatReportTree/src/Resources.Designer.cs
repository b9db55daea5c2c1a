namespace IXRIFEN.GUI.StatReportTree {
    /// <summary>
    ///   The strings of the action: its name and caption.
    /// </summary>
    public class Resources {
        private static global::System.Resources.ResourceManager resourceMan;

        internal Resources() {
        }

        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((resourceMan == null))
                    resourceMan = new global::System.Resources.ResourceManager("IXRIFEN.GUI.StatReportTree.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        public static string Caption {
            get {
                return ResourceManager.GetString("Caption");
            }
        }

        public static string Name {
            get {
                return ResourceManager.GetString("Name");
            }
        }
    }
}
