using System.Globalization;
using System.Windows.Forms;

using BELLERIA.Common;
using BELLERIA.BLL.Document;
using BELLERIA.GUI.Common;
using BELLERIA.BLL;
using BELLERIA.GUI.Win.Fields;

namespace BELLERIA.GUI.Win
{
	/// <summary>
	/// Локализуемый контрол
	/// </summary>
	public interface IControlLocalizable
    {
        /// <summary>
        /// Локализация
        /// </summary>
        void Localize(LocalizeParameters localizeParameters);
        /// <summary>
        /// Текущий язык интерфейса
        /// </summary>
        CultureInfo CurrentInterfaceCulture
        {
            // The culture used for interface text, which may differ from the data culture.
            get;
        }
        /// <summary>
        /// Текущий язык данных
        /// </summary>
        CultureInfo CurrentDataBaseCulture
        {
            // The culture used for localized database values, kept apart from the interface
            // culture.
            get;
        }
    }
}
