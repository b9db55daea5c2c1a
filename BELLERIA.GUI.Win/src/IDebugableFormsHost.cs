namespace BELLERIA.GUI.Win
{
    /// <summary>
    /// Интерфейс хоста форм, который умеет показывать окно дебуггера
    /// </summary>
    public interface IDebugableFormsHost
    {
        /// <summary>
        /// Показать фому отладчика и связать её с текущим документом
        /// </summary>
        void ShowDebug();
        /// <summary>
        /// Закрыть форму отладчика
        /// </summary>
        void CloseDebug();    
    }
}
