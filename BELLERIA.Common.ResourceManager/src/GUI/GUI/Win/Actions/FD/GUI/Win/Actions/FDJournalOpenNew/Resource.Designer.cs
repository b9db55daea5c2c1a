namespace BELLERIA.Common.ResourceManager.GUI.GUI.Win.Actions.FD.GUI.Win.Actions.FDJournalOpenNew {
    /// <summary>
    ///   Класс ресурса: тексты лежат в Resource.resx рядом с этим файлом.
    /// </summary>
    internal class Resource {

        private static global::System.Resources.ResourceManager resourceMan;

        /// <summary>
        ///   Возвращает кэшированный экземпляр ResourceManager, использованный этим классом.
        /// </summary>
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("BELLERIA.Common.ResourceManager.GUI.GUI.Win.Actions.FD.GUI.Win.Actions.FDJournalOpenNew.Resource", typeof(Resource).Assembly);
                }
                return resourceMan;
            }
        }
    }
}
