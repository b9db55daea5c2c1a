namespace BELLERIA.BLL.ConfigurationProvider
{
    /// <summary>
    /// Параметры для инициализации окна запроса подключения
    /// </summary>
    public interface ILoginParameters
    {
        /// <summary>
        /// Settings file for logging in.
        /// </summary>
        string FileName { get; set; }

        /// <summary>
        /// When true, Login and Password are not used.
        /// </summary>
        bool Integrated { get; set; }

        string Login { get; set; }

        string Password { get; set; }

        /// <summary>
        /// Сохранить текстовый пароль в файл входа
        /// </summary>
        bool SavePassword { get; set; }

        /// <summary>
        /// Показывать поле для указания имени файла входа
        /// </summary>
        bool ShowFileName { get; set; }

        /// <summary>
        /// Показывать поле для указания имени сервера приложений
        /// </summary>
        bool ShowSiteName { get; set; }

        /// <summary>
        /// Показывать кнопку для запуска окна редактирования файла входа
        /// </summary>
        bool ShowXMLConfigureDialog { get; set; }

        /// <summary>
        /// Name of the site to connect to.
        /// </summary>
        string SiteName { get; set; }
    }
}
