using System.Windows.Forms;

using BELLERIA.Common;
using BELLERIA.BLL.Document;
using BELLERIA.GUI.Common;
using BELLERIA.BLL;
using BELLERIA.GUI.Win.Fields;

namespace BELLERIA.GUI.Win
{
	/// <summary>
	/// Отображающий контрол для работы с документом
    /// Контрол, реализующий вывод в себя элементов управления
	/// </summary>
	public interface IControl: IControlLocalizable
	{
        /// <summary>
        /// The GUI manager passed to Init; it is expected to be set only after Init has run.
        /// </summary>
        IGUIManager GUIManager { get; }

        /// <summary>
        /// The database manager passed to Init.
        /// </summary>
        IDocumentManager Manager { get; }

        /// <summary>
        /// Follows the ReadOnly argument of Init; the two-argument overload leaves the value to the
        /// implementation.
        /// </summary>
        bool ReadOnly { get; }
        /// <summary>
        /// Иницилизация
        /// </summary>
        /// <param name="guiManager">Менеджер GUI</param>
        /// <param name="manager">Реализация работы с БД</param>
        void Init(IGUIManager guiManager, IDocumentManager manager);
        /// <summary>
        /// Иницилизация
        /// </summary>
        /// <param name="guiManager">Менеджер GUI</param>
        /// <param name="manager">Реализация работы с БД</param>
        /// <param name="ReadOnly">Только для чтения</param>
        void Init(IGUIManager guiManager, IDocumentManager manager, bool ReadOnly);
	}
}
