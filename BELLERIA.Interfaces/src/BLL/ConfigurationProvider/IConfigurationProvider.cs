using System.Collections.Generic;

namespace BELLERIA.BLL.ConfigurationProvider
{
    /// <summary>
    /// Loads and saves the list of site connection descriptions from a settings file.
    /// </summary>
    public interface IConfigurationProvider : IEventable
    {
        /// <summary>
        /// Все Site из файла настроек
        /// </summary>
        List<ISiteDescription> AllSites { get; set; }

        /// <summary>
        /// Занят ?
        /// </summary>
        bool Busy { get; set; }

        /// <summary>
        /// Имя файла из которого были считаны настройки
        /// </summary>
        string FileName { get; }

        /// <summary>
        /// Создать пустой файл
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="fileVersion"></param>
        /// <returns></returns>
        bool FileCreate(string fileName, string fileVersion);

        /// <summary>
        /// Наполняет классом Sites из Файла настроек
        /// </summary>
        /// <param name="fileName">Имя файла настроек</param>
        /// <returns></returns>
        bool RecordsLoad(string fileName);

        /// <summary>
        /// Сохраняет в файл <see cref="AllSites"/>
        /// </summary>
        /// <param name="fileName">Имя файла настроек</param>
        /// <param name="fileVersion">Версия файла</param>
        /// <returns></returns>
        bool RecordsSave(string fileName, string fileVersion);

        /// <summary>
        /// Проверяет можно ли работать с файлом настроек
        /// </summary>
        /// <param name="fileName">Имя файла настроек</param>
        /// <returns></returns>
        bool FileCheck(string fileName);

        /// <summary>
        /// Проверялся ли файл
        /// </summary>
        bool FileChecked { get; }

        /// <summary>
        /// Тек версия файла
        /// </summary>
        string FileVersion { get; }
    }
}
