namespace BELLERIA.BLL.ConfigurationProvider
{
#nullable enable
    /// <summary>
    /// Интерфейс окна для редактирования описаний сайтов
    /// </summary>
    public interface ISiteDescriptionEditor
    {
        /// <summary>
        /// Description that the editor is currently working on; it may be null before Init.
        /// </summary>
        ISiteDescription? ISiteDescription { get; set; }

        /// <summary>
        /// True if the user confirmed the dialog; call Fill only in that case.
        /// </summary>
        bool IsOk();

        /// <summary>
        /// Инициализация свойств окна в соответствии с переданным в параметре свойствами
        /// </summary>
        /// <param name="siteDescription">Ссылку нельзя обнулять. Должен указывать на существующий объект описания</param>
        /// <returns></returns>
        bool Init(ISiteDescription siteDescription);

        /// <summary>
        /// Заполнить свойства переданного описания значениями из свойств текущего объекта
        /// </summary>
        /// <param name="siteDescription">Ссылка должна указывать на существующий объект описания</param>
        void Fill(ISiteDescription siteDescription);
    }
#nullable disable
}
