using System.Windows.Forms;

using BELLERIA.Common;
using BELLERIA.BLL.Document;
using BELLERIA.GUI.Common;
using BELLERIA.BLL;
using BELLERIA.GUI.Win.Fields;

namespace BELLERIA.GUI.Win
{
    /// <summary>
    /// Форма отображения (редактирования) данных документа
    /// </summary>
	public interface IDocumentForm : 
    IDocumentControl, IObjectUISubscriber, IActiveItem,
    IControlLocalizable, IControlLocalizator
	{
        /// <summary>
        /// Заголовок формы
        /// </summary>
		string FormText { set; }
        /// <summary>
        /// Отобразить
        /// </summary>
		DialogResult Show();
        /// <summary>
        /// Закрыть
        /// </summary>
		void Close();
        /// <summary>
        /// Отобразить модально
        /// </summary>
		DialogResult ShowDialog();

        /// <summary>
        /// Возвращает форму как форму виндовса
        /// </summary>
		Form GetWindowsForm();
    } // IDocumentForm
} // BELLERIA.GUI.Win
