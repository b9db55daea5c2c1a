/*
 * Carries the settings for a localization pass: the target culture, whether it recurses, and
 * whether interface and database localization apply. Every value is handed unchanged to the base
 * class.
 */
using System.Windows.Forms;
using System.Globalization;
using BELLERIA.GUI.Common;

namespace BELLERIA.GUI.Win
{
    /// <summary>
    /// Класс локализующий объекты
    /// </summary>
    public class LocalizeParameters : LocalizeParametersBase
    {
        /// <summary>
        /// Delegates to the five-argument constructor with forcibly set to false, so callers of
        /// this form always get non-forced localization.
        /// </summary>
        public LocalizeParameters(CultureInfo currentCulture, bool recursive, bool localizeInterface, bool localizeDataBase)
            : this(currentCulture, recursive, localizeInterface, localizeDataBase, false)
        {
        }
        public LocalizeParameters(CultureInfo currentCulture, bool recursive, bool localizeInterface, bool localizeDataBase, bool forcibly):
            base(currentCulture, recursive, localizeInterface, localizeDataBase, forcibly)
        { }
    }
}
