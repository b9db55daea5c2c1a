using System;

namespace BELLERIA
{
    /// <summary>
    /// Версия базы данных, может сравниваться с другой версией
    /// </summary>
    public interface IDBVersion: IComparable
    {

        /// <summary>
        /// Основная версия
        /// </summary>
        int Version { get; }

        /// <summary>
        /// Подверсия
        /// </summary>
        int Subversion { get; }

        /// <summary>
        /// Сборка
        /// </summary>
        int Build { get; }
        
        /// <summary>
        /// Строка версии
        /// </summary>
        string VersionString { get; }
        
        /// <summary>
        /// Комментарий
        /// </summary>
        string Comment { get; }
        
        /// <summary>
        /// Автор версии
        /// </summary>
        string Owner { get; }
        
        /// <summary>
        /// Мультиязычность
        /// </summary>
        bool MultiLanguage { get; }
    }
}
