using System;
using System.Windows.Forms;
using System.Collections.Specialized;

using BELLERIA.BLL.Document;
using BELLERIA.Common;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.BLL;

namespace BELLERIA.GUI.Win
{
    /// <summary>
    /// Глобальный объект GUI для управления деталями
    /// </summary>
    public interface IGUIObjectManager
    {
        /// <summary>
        /// Список режимов работы с документом
        /// </summary>
        StringCollection ModeList { get; }
        /// <summary>
        /// Возвращает режим редактирования конкретного типа документов
        /// </summary>
        IDocumentControl GetDocumentControl(String Mode);
        /// <summary>
        /// Возвращает режим  редактирования типа по умолчанию
        /// </summary>
        IDocumentControl GetDefaultDocumentControl();
        /// <summary>
        /// Получить контрол деталей
        /// </summary>
        IFieldControl GetFieldControl(string PieceName, string DocumentStructName, string DocumentTypeMode, string FieldName);
    }
}
