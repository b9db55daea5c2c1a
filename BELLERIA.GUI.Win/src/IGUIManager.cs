using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Collections.Specialized;

using BELLERIA.BLL.Document;
using BELLERIA.Common;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.BLL;

namespace BELLERIA.GUI.Win
{
    /// <summary>
    /// Главный объект GUI
    /// </summary>
    /// <remarks>
    /// Содержит форму WorkPlace если существует
    /// Используемый GUIManager по умолчанию
    /// </remarks>
    public interface IGUIManager
    {
        /// <summary>
        /// Must be called before any document or dialog method is used.
        /// </summary>
        void Init(IDocumentManager manager);
        /// <summary>
        /// Сслыка на текущую рабочую область GUIManager-a
        /// </summary>
        IWorkPlace WorkPlace
        {
            // May be null when no WorkPlace form exists.
            get;
            set;
        }
        /// <summary>
        /// The setter lets the database manager be replaced after Init.
        /// </summary>
        IDocumentManager Manager
        {
            get;
            set;
        }
        /// <summary>
        /// Форму документа типа, отображает конкретную форму для документа типа если такойможно добавить в систему
        /// Для отображения надо вызвать метод .Show()
        /// </summary>
        IDocumentForm DocumentTypedForm(IDocument document, Boolean readOnly);
        /// <summary>
        /// The Mode overload picks a mode-specific form; the list of valid modes comes from
        /// DocumentModeList.
        /// </summary>
        IDocumentForm DocumentTypedForm(IDocument document, string Mode, Boolean readOnly);
        /// <summary>
        /// New marks a document that has just been created and has not been loaded from storage.
        /// </summary>
        IDocumentControl DocumentTypedControl(IDocument document, Boolean readOnly, Boolean New);
        /// <summary>
        /// Same as above, but with an explicit mode string.
        /// </summary>
        IDocumentControl DocumentTypedControl(IDocument document, String Mode, Boolean readOnly, bool New);

        /// <summary>
        /// Closes every open document form and control.
        /// </summary>
        void CloseAllDocuments();
        //------------------------------------------------------
        bool DocumentClose(IDocument document);
        /// <summary>
        /// Returns whether the form actually closed, since a before-close handler may cancel.
        /// </summary>
        Boolean DocumentClose(IDocumentForm document_form);
        /// <summary>
        /// Returns whether the control actually closed.
        /// </summary>
        Boolean DocumentClose(IDocumentControl document_control);


        /// <summary>
        /// Возвращает список режимов работы с документом
        /// </summary>
        StringCollection DocumentModeList(string TypeName);

        /// <summary>
        /// Opens a row form with no owning document control.
        /// </summary>
        IRowForm RowForm(IRow row, bool readOnly, string rowFormCaption);
        /// <summary>
        /// Passing the owning document control ties the row form to that document.
        /// </summary>
        IRowForm RowForm(IRow row, IDocumentControl document_control, bool readOnly, string rowFormCaption);

        /// <summary>
        /// Вызов диалога для выбора документа нужного типа TypeName
        /// в результате будет получен результат типа IDocumentInfo
        /// </summary>
        /// <param name="TypeName">Имя типа выбираемого документа</param>
        IDocumentInfo ShowDocumentReferenceDialog(string TypeName);
        /// <summary>
        /// Вызов диалога для выбора документа нужного типа TypeName
        /// в результате будет получен результат типа IDocumentInfo
        /// </summary>
        /// <param name="TypeName">Имя типа выбираемого документа</param>
        /// <param name="filter">Фильтр отбираемых документов</param>
        IDocumentInfo ShowDocumentReferenceDialog(string TypeName, IFDFilter filter);

        /// <summary>
        /// Вызов диалога для выбора документа нужного типа TypeName
        /// в результате будет получен результат типа IDocumentInfo
        /// </summary>
        /// <param name="TypeName">Имя типа выбираемого документа</param>
        /// <param name="filter">Фильтр отбираемых документов</param>
        /// <param name="Caption">Надпись для диалога выбора</param>
        IDocumentInfo ShowDocumentReferenceDialog(string TypeName, IFDFilter filter, string Caption);

        /// <summary>
        /// Вызов диалога для выбора документа нужного типа TypeName
        /// в результате будет получен результат типа IDocumentInfo
        /// </summary>
        /// <param name="TypeName">Имя типа выбираемого документа</param>
        /// <param name="filter">Фильтр отбираемых документов</param>
        /// <param name="Caption">Надпись для диалога выбора</param>
        /// <param name="ExtraInfo">Дополнительная информация</param>
        /// <param name="ExtraInfoSelectionStart">Выделяемый фрагмент текста, смещение относительно начала строки</param>
        /// <param name="ExtraInfoSelectionEnd">Выделяемый фрагмент текста, смещение относительно конца строки</param>
        IDocumentInfo ShowDocumentReferenceDialog(string TypeName, IFDFilter filter, string Caption, string ExtraInfo, int ExtraInfoSelectionStart = -1, int ExtraInfoSelectionEnd = -1);


        /// <summary>
        /// Вызов диалога для выбора документа нужного типа TypeName
        /// в результате будет получен результат типа IDocumentInfo
        /// </summary>
        /// <param name="TypeName">Имя типа выбираемого документа</param>
        /// <param name="filter">Фильтр отбираемых документов</param>
        /// <param name="resources">Переменный ресурс из внешней библиотеки</param>
        IDocumentInfo ShowDocumentReferenceDialog(string TypeName, IFDFilter filter, BELLERIA.Common.FDComponentResourceManager resources);

        /// <summary>
        /// Вызов диалога для выбора документа нужного типа TypeName
        /// в результате будет получен результат типа IDocumentInfo
        /// </summary>
        /// <param name="TypeName">Имя типа выбираемого документа</param>
        /// <param name="filter">Фильтр отбираемых документов</param>
        /// <param name="resources">Переменный ресурс из внешней библиотеки</param>
        /// <param name="ExtraInfo">Дополнительная информация</param>
        /// <param name="ExtraInfoSelectionStart">Выделяемый фрагмент текста, смещение относительно начала строки</param>
        /// <param name="ExtraInfoSelectionEnd">Выделяемый фрагмент текста, смещение относительно конца строки</param>
        IDocumentInfo ShowDocumentReferenceDialog(string TypeName, IFDFilter filter, BELLERIA.Common.FDComponentResourceManager resources, string ExtraInfo, int ExtraInfoSelectionStart = -1, int ExtraInfoSelectionEnd = -1);

        /// <summary>
        /// Вызов диалога для выбора документа без ограничения по типу
        /// в результате будет получен результат типа IDocumentInfo
        /// </summary>
        IDocumentInfo ShowDocumentReferenceDialog();

        /// <summary>
        /// Вызов диалога для выбора нескольких документов нужного типа TypeName
        /// в результате будет получен результат типа List[IDocumentInfo]
        /// </summary>
        /// <param name="TypeName">Имя типа выбираемого документа</param>
        List<IDocumentInfo> ShowMultiDocumentReferenceDialog(string TypeName);

        /// <summary>
        /// Вызов диалога для выбора нескольких документов нужного типа TypeName
        /// в результате будет получен результат типа List[IDocumentInfo]
        /// </summary>
        /// <param name="TypeName">Имя типа выбираемого документа</param>
        /// <param name="filter">Фильтр отбираемых документов</param>
        /// <param name="Caption">Надпись для диалога выбора</param>
        List<IDocumentInfo> ShowMultiDocumentReferenceDialog(string TypeName, IFDFilter filter, string Caption);

        /// <summary>
        /// Вызов диалога для выбора нескольких документов нужного типа TypeName
        /// в результате будет получен результат типа List[IDocumentInfo]
        /// </summary>
        /// <param name="TypeName">Имя типа выбираемого документа</param>
        /// <param name="filter">Фильтр отбираемых документов</param>
        /// <param name="Caption">Надпись для диалога выбора</param>
        /// <param name="ExtraInfo">Дополнительная информация</param>
        /// <param name="ExtraInfoSelectionStart">Выделяемый фрагмент текста, смещение относительно начала строки</param>
        /// <param name="ExtraInfoSelectionEnd">Выделяемый фрагмент текста, смещение относительно конца строки</param>
        List<IDocumentInfo> ShowMultiDocumentReferenceDialog(string TypeName, IFDFilter filter, string Caption, string ExtraInfo, int ExtraInfoSelectionStart = -1, int ExtraInfoSelectionEnd = -1);


        /// <summary>
        /// Вызов диалога для выбора нескольких документов нужного типа TypeName
        /// в результате будет получен результат типа List[IDocumentInfo]
        /// </summary>
        /// <param name="TypeName">Имя типа выбираемого документа</param>
        /// <param name="filter">Фильтр отбираемых документов</param>
        /// <param name="resources">Переменный ресурс из внешней библиотеки</param>
        List<IDocumentInfo> ShowMultiDocumentReferenceDialog(string TypeName, IFDFilter filter, BELLERIA.Common.FDComponentResourceManager resources);

        /// <summary>
        /// Вызов диалога для выбора документа нужного типа TypeName
        /// в результате будет получен результат типа List[IDocumentInfo]
        /// </summary>
        /// <param name="TypeName">Имя типа выбираемого документа</param>
        /// <param name="filter">Фильтр отбираемых документов</param>
        /// <param name="resources">Переменный ресурс из внешней библиотеки</param>
        /// <param name="ExtraInfo">Дополнительная информация</param>
        /// <param name="ExtraInfoSelectionStart">Выделяемый фрагмент текста, смещение относительно начала строки</param>
        /// <param name="ExtraInfoSelectionEnd">Выделяемый фрагмент текста, смещение относительно конца строки</param>
        List<IDocumentInfo> ShowMultiDocumentReferenceDialog(string TypeName, IFDFilter filter, BELLERIA.Common.FDComponentResourceManager resources, string ExtraInfo, int ExtraInfoSelectionStart = -1, int ExtraInfoSelectionEnd = -1);

        /// <summary>
        /// Вызов диалога для выбора нескольких документов без ограничения по типу
        /// в результате будет получен результат типа List[IDocumentInfo]
        /// </summary>
        List<IDocumentInfo> ShowMultiDocumentReferenceDialog();


        /// <summary>
        /// Вызов диалога для выбора строки нужного типа RowType, из Документа нужного типа DocumentTypeName
        /// в результате будет получен результат типа IRowInfo
        /// </summary>
        /// <param name="DocumentTypeName">Имя типа документа</param>
        /// <param name="RowType">Имя типа строки документа</param>
        IRowInfo ShowRowReferenceDialog(string DocumentTypeName, string RowType);

        /// <summary>
        /// Вызов диалога для выбора строки нужного типа RowType, из Документа нужного типа DocumentTypeName
        /// в результате будет получен результат типа IRowInfo
        /// </summary>
        /// <param name="DocumentTypeName">Имя типа документа</param>
        /// <param name="RowType">Имя типа строки документа</param>
        /// <param name="filter">Фильтр отбираемых документов</param>
        IRowInfo ShowRowReferenceDialog(string DocumentTypeName, string RowType, IFDFilter filter);
        
        /// <summary>
        /// Вызов диалога для выбора строки нужного типа RowType, из Документа нужного типа DocumentTypeName
        /// в результате будет получен результат типа IRowInfo
        /// </summary>
        /// <param name="DocumentTypeName">Имя типа документа</param>
        /// <param name="RowType">Имя типа строки документа</param>
        /// <param name="filter">Фильтр отбираемых документов</param>
        /// <param name="resources">Переменный ресурс из внешней библиотеки</param>
        IRowInfo ShowRowReferenceDialog(string DocumentTypeName, string RowType, IFDFilter filter, BELLERIA.Common.FDComponentResourceManager resources);

        /// <summary>
        /// Вызов диалога для выбора строки нужного типа RowType, из Документа нужного типа DocumentTypeName
        /// в результате будет получен результат типа IRowInfo
        /// </summary>
        /// <param name="DocumentTypeName">Имя типа документа</param>
        /// <param name="RowType">Имя типа строки документа</param>
        /// <param name="filter">Фильтр отбираемых документов</param>
        /// <param name="resources">Переменный ресурс из внешней библиотеки</param>
        /// <param name="ExtraInfo">Дополнительная информация</param>
        /// <param name="ExtraInfoSelectionStart">Выделяемый фрагмент текста, смещение относительно начала строки</param>
        /// <param name="ExtraInfoSelectionEnd">Выделяемый фрагмент текста, смещение относительно конца строки</param>
        IRowInfo ShowRowReferenceDialog(string DocumentTypeName, string RowType, IFDFilter filter, BELLERIA.Common.FDComponentResourceManager resources, string ExtraInfo, int ExtraInfoSelectionStart = -1, int ExtraInfoSelectionEnd = -1);


        /// <summary>
        /// Вызов диалога для выбора строки нужного типа RowType, из Документа нужного типа DocumentTypeName
        /// в результате будет получен результат типа IRowInfo
        /// </summary>
        /// <param name="DocumentTypeName">Имя типа документа</param>
        /// <param name="RowType">Имя типа строки документа</param>
        /// <param name="filter">Фильтр отбираемых документов</param>
        /// <param name="Caption">Строку заголовка</param>
        IRowInfo ShowRowReferenceDialog(string DocumentTypeName, string RowType, IFDFilter filter, string Caption);

        /// <summary>
        /// Вызов диалога для выбора строки нужного типа RowType, из Документа нужного типа DocumentTypeName
        /// в результате будет получен результат типа IRowInfo
        /// </summary>
        /// <param name="DocumentTypeName">Имя типа документа</param>
        /// <param name="RowType">Имя типа строки документа</param>
        /// <param name="filter">Фильтр отбираемых документов</param>
        /// <param name="Caption">Строку заголовка</param>
        /// <param name="ExtraInfo">Дополнительная информация</param>
        /// <param name="ExtraInfoSelectionStart">Выделяемый фрагмент текста, смещение относительно начала строки</param>
        /// <param name="ExtraInfoSelectionEnd">Выделяемый фрагмент текста, смещение относительно конца строки</param>
        IRowInfo ShowRowReferenceDialog(string DocumentTypeName, string RowType, IFDFilter filter, string Caption, string ExtraInfo, int ExtraInfoSelectionStart = -1, int ExtraInfoSelectionEnd = -1);

        /// <summary>
        /// Вызов диалога для выбора нескольких строк нужного типа RowType, из Документа нужного типа DocumentTypeName
        /// в результате будет получен результат типа List[IRowInfo]
        /// </summary>
        /// <param name="DocumentTypeName">Имя типа документа</param>
        /// <param name="RowType">Имя типа строки документа</param>
        /// <param name="filter">Фильтр отбираемых документов</param>
        /// <param name="multiselect">Множественный выбор</param>
        List<IRowInfo> ShowRowReferenceDialog(string DocumentTypeName, string RowType, IFDFilter filter, bool multiselect);

        /// <summary>
        /// Вызов диалога для выбора нескольких строк нужного типа RowType, из Документа нужного типа DocumentTypeName
        /// в результате будет получен результат типа List[IRowInfo]
        /// </summary>
        /// <param name="DocumentTypeName">Имя типа документа</param>
        /// <param name="RowType">Имя типа строки документа</param>
        /// <param name="filter">Фильтр отбираемых документов</param>
        /// <param name="multiselect">Множественный выбор</param>
        /// <param name="Caption">Строку заголовка</param>
        List<IRowInfo> ShowRowReferenceDialog(string DocumentTypeName, string RowType, IFDFilter filter, bool multiselect, string Caption);

        /// <summary>
        /// Вызов диалога для выбора нескольких строк нужного типа RowType, из Документа нужного типа DocumentTypeName
        /// в результате будет получен результат типа List[IRowInfo]
        /// </summary>
        /// <param name="DocumentTypeName">Имя типа документа</param>
        /// <param name="RowType">Имя типа строки документа</param>
        /// <param name="filter">Фильтр отбираемых документов</param>
        /// <param name="multiselect">Множественный выбор</param>
        /// <param name="showcheckboxes">Отобразить чекбоксы для выбора строк</param>
        List<IRowInfo> ShowRowReferenceDialog(string DocumentTypeName, string RowType, IFDFilter filter, bool multiselect, bool showcheckboxes);

        /// <summary>
        /// Вызов диалога для выбора нескольких строк нужного типа RowType, из Документа нужного типа DocumentTypeName
        /// в результате будет получен результат типа List[IRowInfo]
        /// </summary>
        /// <param name="DocumentTypeName">Имя типа документа</param>
        /// <param name="RowType">Имя типа строки документа</param>
        /// <param name="filter">Фильтр отбираемых документов</param>
        /// <param name="multiselect">Множественный выбор</param>
        /// <param name="showcheckboxes">Отобразить чекбоксы для выбора строк</param>
        /// <param name="Caption">Строку заголовка</param>
        List<IRowInfo> ShowRowReferenceDialog(string DocumentTypeName, string RowType, IFDFilter filter, bool multiselect, bool showcheckboxes, string Caption);

        /// <summary>
        /// Вызов диалога для выбора нескольких строк нужного типа RowType, из Документа нужного типа DocumentTypeName
        /// в результате будет получен результат типа List[IRowInfo]
        /// </summary>
        /// <param name="DocumentTypeName">Имя типа документа</param>
        /// <param name="RowType">Имя типа строки документа</param>
        /// <param name="filter">Фильтр отбираемых документов</param>
        /// <param name="multiselect">Множественный выбор</param>
        /// <param name="showcheckboxes">Отобразить чекбоксы для выбора строк</param>
        /// <param name="Caption">Строку заголовка</param>
        /// <param name="ExtraInfo">Дополнительная информация</param>
        /// <param name="ExtraInfoSelectionStart">Выделяемый фрагмент текста, смещение относительно начала строки</param>
        /// <param name="ExtraInfoSelectionEnd">Выделяемый фрагмент текста, смещение относительно конца строки</param>
        List<IRowInfo> ShowRowReferenceDialog(string DocumentTypeName, string RowType, IFDFilter filter, bool multiselect, bool showcheckboxes, string Caption, string ExtraInfo, int ExtraInfoSelectionStart = -1, int ExtraInfoSelectionEnd = -1);



        /// <summary>
        /// Диалоговое отображение журнала который задается как ViewName
        /// </summary>
        void ShowJournalDialog(String ViewName);

        /// <summary>
        /// Отобразить журнал
        /// </summary>
        void ShowJournal(String ViewName);

        /// <summary>
        /// Opens the custom-attributes editor for the given file.
        /// </summary>
        void CustomAttributesEdit(string fileName);

        /// <summary>
        /// The theme is typed as object, so the implementation decides which types it accepts.
        /// </summary>
        void SetDefaultTheme(Object theme);

        /// <summary>
        /// Returns the object last set by SetDefaultTheme, or an implementation default.
        /// </summary>
        Object GetDefaultTheme();
    };
}
