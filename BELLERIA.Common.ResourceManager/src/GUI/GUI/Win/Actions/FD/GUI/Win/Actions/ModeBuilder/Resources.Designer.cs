namespace BELLERIA.Common.ResourceManager.GUI.GUI.Win.Actions.FD.GUI.Win.Actions.ModeBuilder {
    /// <summary>
    ///   Класс ресурса: тексты лежат в Resources.resx рядом с этим файлом.
    /// </summary>
    internal class Resources {

        private static global::System.Resources.ResourceManager resourceMan;

        /// <summary>
        ///   Возвращает кэшированный экземпляр ResourceManager, использованный этим классом.
        /// </summary>
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("BELLERIA.Common.ResourceManager.GUI.GUI.Win.Actions.FD.GUI.Win.Actions.ModeBuilder.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }
    }
}
