using System.Windows.Forms;

using BELLERIA.Common;
using BELLERIA.BLL.Document;
using BELLERIA.GUI.Common;
using BELLERIA.BLL;
using BELLERIA.GUI.Win.Fields;

namespace BELLERIA.GUI.Win
{
    /// <summary>
    /// Интерфэйс информирующий других о том что произошла смена языка системы
    /// </summary>
    public interface IControlLocalizator
    {
        /// <summary>
        /// Событие, возникающее при смене языка системы
        /// </summary>
        event GUIEvents.LanguageChanged OnLanguageChanged;
        /// <summary>
        /// Обработка события смены языка системы
        /// </summary>
        void Rise_OnLanguageChanged(object sender, GUIEvents.LanguageChangedArgument e);
    }
}
