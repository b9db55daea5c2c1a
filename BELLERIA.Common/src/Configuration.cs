using System.Globalization;

namespace BELLERIA.Common
{
    /// <summary>
    /// Settings of the client side of the program.
    /// </summary>
    public static class Configuration
    {
        /// <summary>
        /// The language the client works in: the name of the current UI culture (e.g. "ru-RU"),
        /// as journal columns take it for their language.
        /// </summary>
        public static string GetClientLanguagesSettings
        {
            get { return CultureInfo.CurrentUICulture.Name; }
        }
    }
}
