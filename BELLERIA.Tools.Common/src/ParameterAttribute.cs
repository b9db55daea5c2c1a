using System;

namespace BELLERIA.Tools.Common
{
    /// <summary>
    /// Атрибут проверок параметров для дальнейшей возможной обработки, в частности контроля заполнения
    /// </summary>

    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Class, AllowMultiple = false)]
    public class ParameterAttribute : Attribute
    {
        /// <summary>
        ///  Параметр является файлом
        /// </summary>
        public Boolean File { get; set; }

        /// <summary>
        /// Параметр является директорией
        /// </summary>
        public Boolean Directory { get; set; }

        /// <summary>
        /// Cоздать файл (если не существует)
        /// </summary>
        public Boolean CreateFile { get; set; }

        /// <summary>
        /// Cоздать директорию (если не существует)
        /// </summary>
        public Boolean CreateDirectory { get; set; }

        /// <summary>
        /// Проверить существование файла или директории (пути)
        /// </summary>
        public Boolean CheckExist { get; set; }

        /// <summary>
        ///  Параметр является обязательным для заполнения
        /// </summary>
        public Boolean Mandatory { get; set; }

        /// <summary>
        /// Параметр является секретным (например пароль или токен) и не выводится на консоль или в лог
        /// </summary>
        public Boolean Secret { get; set; }

        /// <summary>
        /// All flags default to false, so a bare [Parameter] only marks a property for
        /// ParametersSet and the console listing.
        /// </summary>
        public ParameterAttribute()
        {
        }
    }
}
