using System;
using System.Windows.Forms;

using BELLERIA.Common;
using BELLERIA.BLL.Document;
using BELLERIA.GUI.Common;
using BELLERIA.BLL;
using BELLERIA.GUI.Win.Fields;

namespace BELLERIA.GUI.Win
{
    /// <summary>
    /// Интерфейс для рдительской студии с какими то формами
    /// используется например в контроле для работы с документом
    /// Для поддержки обработки внутренних контролов внутри контроля отображения документа
    /// </summary>
    public interface IFormsHost
    {
        /// <summary>
        /// Открыть документ по GUID-у
        /// </summary>
        /// <param name="documentGuid">Открываемый ГУИД</param>
        /// <param name="documentTypeName">Имя типа документа</param>
        /// <param name="ExternalForm">Открывать отдельную форму</param>
        /// <param name="NewForm">Открывать новую форму</param>
        IDocumentControl ShowDocument(Guid documentGuid,
            string documentTypeName,
            string documentMode, bool ExternalForm, bool NewForm);

        /// <summary>
        /// Открыть документ по GUID-у
        /// </summary>
        /// <param name="document">Открываемый документ</param>
        /// <param name="ExternalForm">Открывать отдельную форму</param>
        /// <param name="NewForm">Открывать новую форму</param>
        IDocumentControl ShowDocument(IDocument document,
            string documentMode, bool ExternalForm, bool NewForm);

        /// <summary>
        /// Открыть журнал
        /// </summary>
        IJournalUserControl ShowJournal(Guid menuGuid,
            Guid journalGuid,
            string journalAlias,
            string journalCaption,
            string DocumentTypeName,
            bool ExternalForm, 
            bool NewForm);

        /// <summary>
        /// Ссылка на родителя для этого хоста
        /// </summary>
        IFormsHost Parent { get; set; }

        /// <summary>
        /// Отобразить по задачам
        /// </summary>
        /// <param name="control">Отображаемый контрол</param>
        /// <param name="menuGuid">Код для меню</param>
        /// <param name="Caption">Надпись</param>
        /// <param name="SingleInstance">Однократный показ</param>
        /// <param name="ExternalForm">Внешняя форма</param>
        /// <param name="IsDialog">Додальный диалог</param>
        void ShowControl(Control control, Guid menuGuid, String Caption, Boolean SingleInstance, Boolean ExternalForm, Boolean IsDialog);


    } // IFormsHost
}
