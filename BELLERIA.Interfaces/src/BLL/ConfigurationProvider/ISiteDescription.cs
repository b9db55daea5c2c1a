using System.Collections.Generic;

namespace BELLERIA.BLL.ConfigurationProvider
{
    /// <summary>
    /// Описание подключения Атрибуты к Site
    /// </summary>
    public interface ISiteDescription
    {
        /// <summary>
        /// Уровень защиты ARM
        /// </summary>
        bool ARMsecurity { get; set; }

        /// <summary>
        /// Шифрование паролей ?
        /// </summary>
        bool Crypted { get; set; }

        /// <summary>
        /// Name that identifies the site in AllSites.
        /// </summary>
        string Name { get; set; }

        /// <summary>
        /// NameDB and ServerDB give the database and its server.
        /// </summary>
        string NameDB { get; set; }

        /// <summary>
        /// Name of the data provider.
        /// </summary>
        string NameProvider { get; set; }

        /// <summary>
        /// Авторизация по доменным правам
        /// </summary>
        bool NTsecurity { get; set; }

        string PathImage { get; set; }

        string PathLayouts { get; set; }

        string PathTemp { get; set; }

        string ServerDB { get; set; }

        /// <summary>
        /// Used together with SQLuser when NTsecurity is off; it may be encrypted when Crypted is
        /// set.
        /// </summary>
        string SQLpassword { get; set; }

        string SQLuser { get; set; }

        /// <summary>
        /// Kept as text; its format is not fixed here.
        /// </summary>
        string Time { get; set; }

        /// <summary>
        /// Атрибуты сайта
        /// </summary>
        Dictionary<string, ISiteDescriptionAttribute> Attributes { get; }
    }
}
