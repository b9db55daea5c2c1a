using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BELLERIA.Common;
using BELLERIA.BLL.Document;
using BELLERIA.GUI.Common;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.BLL;

namespace BELLERIA.GUI.Win
{
    /// <summary>
    /// Интерфейс контрола журнала
    /// </summary>
    public interface IJournal : IControlLocalizable, IFDJournalPermissions
    {

        /// <summary>
        /// Проверяет необходимо ли обновление журнала
        /// </summary>
        Boolean IsNeedRefresh();

        /// <summary>
        /// Вызывается набором форм документов для управления из журнала состоянием документа открытого в журнале
        /// необходимо чтобы новое состояние документа появилось в журнале
        /// </summary>
        void ControlDocument(IDocumentControl external_opened_document);
        /// <summary>
        /// Кодовое имя документа
        /// </summary>
        string CodeName
        {
            // The journal's code name, separate from the JournalName caption shown to the user.
            get;
            set;
        }
        /// <summary>
        /// Подпись для журнала
        /// </summary>
        string JournalName
        {
            // The caption shown to the user.
            get;
            set;
        }
        /// <summary>
        /// Обязательный фильтр который накладывается на журнал и не может быть удален 
        /// или изменен позже
        /// </summary>
        IFDFilter MandatoryFilter
        {
            // This filter is applied on top of any user filter and cannot be removed or changed
            // later.
            get;
            set;
        }

        /// <summary>
        /// СТрока меню для работы с журналом
        /// </summary>
        ToolStrip ToolStrip { get; }

        /// <summary>
        /// Строка меню для работы с журналом
        /// </summary>
        MenuStrip MenuStrip { get; }

        /// <summary>
        /// Строка состояния для работы с журналом
        /// </summary>
        StatusStrip StatusStrip { get; }

        /// <summary>
        /// Строка контейнер для всех меню и строк состояния 
        /// за исключением локальных меню выбора строк в таблице
        /// </summary>
        ToolStripContainer ToolStripContainer { get; }

        /// <summary>
        /// Коллекция выбранных строчек
        /// </summary>
        List<IRowInfo> SelectedRowsCollection
        {
            // Read-only; it is filled from the checkbox selection.
            get;
        }

        /// <summary>
        /// Работа с чекбоксами выбора строк журнала в двух вариантах
        /// Результат выбора идёт в переменную гуи менеджера List<IRowInfo> SelectedRowsCollection
        /// используется например при массовых операциях, когда для строк в журнале необходимо проставить 
        /// общий реквизит сразу для всех строк журнала
        /// например для корректировки какой либо закупки
        /// </summary>
        Boolean CheckBoxSelectColumn
        {
            // Turns on the checkbox column that is used for bulk operations on the selected rows.
            get;
            set;
        }

        /// <summary>
        /// The checked state of the checkbox column, either the default or the current value.
        /// </summary>
        Boolean CheckBoxSelectColumnSelected
        {
            get;
            set;
        }

        /// <summary>
        /// Требуется для WinProj, взять имя пассивной колонки, ссылки на список событий
        /// </summary>
        String SelectedColumnName { get; set; }

        /// <summary>
        /// Журнал инициализирован уже
        /// </summary>
        Boolean Initialized { get; }

        /// <summary>
        /// Сслыка на менеджер интерфейса пользователя
        /// </summary>
        IGUIManager GUIManager { get; }

        /// <summary>
        /// Ссылка на менеджер БД
        /// </summary>
        IDocumentManager Manager { get; }

        /// <summary>
        /// Прямая ссылка на форму фильтра
        /// </summary>
        IGUIFilter2 FilterForm
        {
            // The same filter form that is reachable through the journal parameters container.
            get;
            set;
        }

        /// <summary>
        /// Только для чтения
        /// </summary>
        Boolean ReadOnly { get; }

        /// <summary>
        /// Открыть документ в диалоговом режиме по умолчанию
        /// </summary>
		Boolean OpenDocumentDialogStyle { get; set; }

        /// <summary>
        /// Документ по умолчанию в журнале
        /// </summary>
        string DefaultDocumentType { get; set; }

        /// <summary>
        /// Обновлять строки журнала через RefreshInterval сек.
        /// </summary>
        int RefreshInterval { get; set; }

        /// <summary>
        /// Обновлять строки журнала через RefreshInterval сек.
        /// </summary>
        bool EnableAutoRefresh { get; set; }


        #region Управление колонками
        /// <summary>
        /// Добавление прав доступа к колекциям внутри документа
        /// Для каждого типа объекта колекции есть отдельная запись
        /// В случаем если процесс не производит установки прав
        /// значение этих свойств бдует true
        /// </summary>
        /// <remarks>
        /// если для типа документа и колекции выставлены права журнала
        /// они автоматически синхронизируются для процесса refreshView
        /// </remarks>
        void Init(IFDJournalParametersContainer journalParameters);
        #endregion

        /// <summary>
        /// Параметры журнала
        /// </summary>
        IFDJournalParametersContainer JournalParameters { get; }

        /// <summary>
        /// Добавить источник для журнала
        /// </summary>
        Boolean AddSource(String viewName);
        /// <summary>
        /// Добавить источник для журнала с заданным фильтром
        /// </summary>
        Boolean AddSource(String viewName, IFDFilter filter);
        /// <summary>
        /// Добавить источник для журнала с заданным фильтром и обязательным фильтром
        /// </summary>
        Boolean AddSource(String viewName, IFDFilter filter, IFDFilter mandatoryFilter);

        /// <summary>
        /// Добавить колонку из View
        /// </summary>
        /// <param name="view_name">имя представления (dataSource__name)</param>
        /// <param name="column_name">имя колонки</param>
        /// <param name="column_caption">Изменить наименование</param>
        /// <param name="Visible">Отображать ли</param>
        void AddColumn(String view_name, String column_name, String column_caption, Boolean Visible);

        /// <summary>
        /// Отобразить данные журнала в зависимости от типа журнала, JournalType
        /// </summary>
        JournalViewType JournalViewType
        {
            // Changing the view type changes how the journal displays its data.
            get;
            set;
        }

        /// <summary>
        /// Отобразить данные журнала
        /// </summary>
        Boolean RefreshJournal();

        /// <summary>
        /// Обработчик событиячерез внешний код для добавления в журнал
        /// необходимо включить событие OnNewExternalEvent , чтобы все условия на форме выполнялись
        /// </summary>
        Boolean NewExternalHandler { get; set; }
        /// <summary>
        /// Обработчик событиячерез внешний код для открытия выбранной записи в журнале
        /// необходимо включить событие OnOpenExternalEvent , чтобы все условия на форме выполнялись
        /// </summary>
        Boolean OpenExternalHandler { get; set; }
        /// <summary>
        /// Обработчик событиячерез внешний код для просмотра выбранной записи в журнале
        /// необходимо включить событие OnViewExternalEvent , чтобы все условия на форме выполнялись
        /// </summary>
        Boolean ViewExternalHandler { get; set; }
        /// <summary>
        /// Обработчик событиячерез внешний код для действий с выбранной записью в журнале
        /// необходимо включить событие OnActionExternalEvent , чтобы все условия на форме выполнялись
        /// </summary>
        Boolean ActionExternalHandler { get; set; }
        /// <summary>
        /// Обработчик событиячерез внешний код для Построения отчётов пор выбранной записи в журнале
        /// необходимо включить событие OnReportExternalEvent , чтобы все условия на форме выполнялись
        /// </summary>
        Boolean ReportExternalHandler { get; set; }
        /// <summary>
        /// Обработчик событиячерез внешний код для удаления выбранной записи в журнале
        /// необходимо включить событие OnNewDeletevent , чтобы все условия на форме выполнялись
        /// </summary>
        Boolean DeleteExternalHandler { get; set; }
        /// <summary>
        /// Обработчик событиячерез внешний код для экспорта в эксель выбранных записей в журнале
        /// необходимо включить событие OnExcelExternalevent , чтобы все условия на форме выполнялись
        /// </summary>
        Boolean ExportExcelExternalHandler { get; set; }

        /// <summary>
        /// The file holding this journal's settings.
        /// </summary>
        String SettingsFile
        {
            get;
            set;
        }

        /// <summary>
        /// Показ/сокрытие фильтрующей панели
        /// </summary>
        String SettingsFilterFile
        {
            // The file holding the filter settings, separate from SettingsFile.
            get;
            set;
        }

        /// <summary>
		/// Событие генерируется непосредственно перед обновлением работы с процессом PrepareViewData
		/// </summary>
		event EventHandler OnBeforeRefreshJournal;
		/// <summary>
		/// Обработка процесса события OnBeforeRefreshJournal
		/// </summary>
		void Rise_OnBeforeRefreshJournal(IJournal sender, EventArgs e);
		/// <summary>
		/// Событие генерируется сразу после обновления работы с процессом PrepareViewData
		/// </summary>
		event EventHandler OnAfterRefreshJournal;
		/// <summary>
		/// Обработка процесса события OnAfterRefreshJournal
		/// </summary>
		void Rise_OnAfterRefreshJournal(IJournal sender, EventArgs e);
        /// <summary>
        /// Событие генерируется сразу после инициализации журнала
        /// </summary>
        event EventHandler OnInitialize;
        /// <summary>
        /// Обработка процесса события OnInitialize
        /// </summary>
        void Rise_OnInitialize(IJournal sender, EventArgs e);

        /// <summary>
        /// Событие генерируется непосредственно перед созданием нового документа через журнал
        /// </summary>
        event GUIEvents.JournalRowCancelEventHandler OnBeforeNewJournalRow;
        /// <summary>
        /// Обработка процесса события OnBeforeNewJournalRow
        /// </summary>
        void Rise_OnBeforeNewJournalRow(IJournal sender, GUIEvents.JournalRowCancelEventArgument e);
        /// <summary>
        /// Событие генерируется непосредственно при создании нового документа через журнал
        /// </summary>
        event GUIEvents.JournalRowEventHandler DoNewJournalRow;
        /// <summary>
        /// Обработка процесса события DoNewJournalRow
        /// </summary>
        void Rise_DoNewJournalRow(IJournal sender, GUIEvents.JournalRowEventArgument e);
        /// <summary>
        /// Событие генерируется после создания нового документа через журнал, но до его показа
        /// </summary>
        event GUIEvents.DocumentCancelEventHandler OnAfterNewBeforeShowJournalRow;
        /// <summary>
        /// Обработка процесса события OnAfterNewBeforeShowJournalRow
        /// </summary>
        void Rise_OnAfterNewBeforeShowJournalRow(IJournal sender, GUIEvents.DocumentCancelEventArgument e);
        /// <summary>
        /// Событие генерируется непосредственно после создания нового документа через журнал
        /// </summary>
        event GUIEvents.JournalRowEventHandler OnAfterNewJournalRow;
        /// <summary>
        /// Обработка процесса события OnAfterNewJournalRow
        /// </summary>
        void Rise_OnAfterNewJournalRow(IJournal sender, GUIEvents.JournalRowEventArgument e);

        /// <summary>
        /// Событие генерируется непосредственно перед открытие документа через журнал
        /// </summary>
        event GUIEvents.JournalRowCancelEventHandler OnBeforeOpenJournalRow;
        /// <summary>
        /// Обработка процесса события OnBeforeOpenJournalRow
        /// </summary>
        void Rise_OnBeforeOpenJournalRow(IJournal sender, GUIEvents.JournalRowCancelEventArgument e);
        /// <summary>
        /// Событие генерируется непосредственно при открытии документа через журнал в обработчике 
        /// стандартного события открытия в журнале
        /// </summary>
        event GUIEvents.JournalRowEventHandler DoOpenJournalRow;
        /// <summary>
        /// Обработка процесса события DoOpenJournalRow
        /// </summary>
        void Rise_DoOpenJournalRow(IJournal sender, GUIEvents.JournalRowEventArgument e);
        /// <summary>
        /// Событие генерируется непосредственно после открытия нового документа через журнал
        /// </summary>
        event GUIEvents.JournalRowEventHandler OnAfterOpenJournalRow;
        /// <summary>
        /// Обработка процесса события OnAfterOpenJournalRow
        /// </summary>
        void Rise_OnAfterOpenJournalRow(IJournal sender, GUIEvents.JournalRowEventArgument e);

        /// <summary>
        /// Событие генерируется непосредственно перед открытием документа через журнал
        /// </summary>
        event GUIEvents.JournalRowCancelEventHandler OnBeforeViewJournalRow;
        /// <summary>
        /// Обработка процесса события OnBeforeViewJournalRow
        /// </summary>
        void Rise_OnBeforeViewJournalRow(IJournal sender, GUIEvents.JournalRowCancelEventArgument e);
        /// <summary>
        /// Событие генерируется непосредственно при открытии документа через журнал в обработчике 
        /// стандартного события открытия документа в нужном режиме через журнал
        /// </summary>
        event GUIEvents.JournalRowEventHandler DoViewJournalRow;
        /// <summary>
        /// Обработка процесса события DoViewJournalRow
        /// </summary>
        void Rise_DoViewJournalRow(IJournal sender, GUIEvents.JournalRowEventArgument e);
        /// <summary>
        /// Событие генерируется непосредственно после открытия нового документа через журнал в нужном режиме
        /// </summary>
        event GUIEvents.JournalRowEventHandler OnAfterViewJournalRow;
        /// <summary>
        /// Обработка процесса события OnAfterViewJournalRow
        /// </summary>
        void Rise_OnAfterViewJournalRow(IJournal sender, GUIEvents.JournalRowEventArgument e);


        /// <summary>
        /// Событие генерируется непосредственно перед открытием документа по событию действий
        /// через журнал
        /// </summary>
        event GUIEvents.JournalRowCancelEventHandler OnBeforeActionJournalRow;
        /// <summary>
        /// Обработка процесса события OnBeforeActionJournalRow
        /// </summary>
        void Rise_OnBeforeActionJournalRow(IJournal sender, GUIEvents.JournalRowCancelEventArgument e);
        /// <summary>
        /// Событие генерируется непосредственно при открытии документа по событию действий
        /// через журнал в обработчике 
        /// стандартного события открытия документа в нужном режиме через журнал
        /// </summary>
        event GUIEvents.JournalRowEventHandler DoActionJournalRow;
        /// <summary>
        /// Обработка процесса события DoActionJournalRow
        /// </summary>
        void Rise_DoActionJournalRow(IJournal sender, GUIEvents.JournalRowEventArgument e);
        /// <summary>
        /// Событие генерируется непосредственно после открытия нового документа по событию действий
        /// через журнал в нужном режиме
        /// </summary>
        event GUIEvents.JournalRowEventHandler OnAfterActionJournalRow;
        /// <summary>
        /// Обработка процесса события OnAfterActionJournalRow
        /// </summary>
        void Rise_OnAfterActionJournalRow(IJournal sender, GUIEvents.JournalRowEventArgument e);

        /// <summary>
        /// Событие генерируется непосредственно перед отчетом документа по событию отчетов
        /// через журнал
        /// </summary>
        event GUIEvents.JournalRowCancelEventHandler OnBeforeReportJournalRow;
        /// <summary>
        /// Обработка процесса события OnBeforeReportJournalRow
        /// </summary>
        void Rise_OnBeforeReportJournalRow(IJournal sender, GUIEvents.JournalRowCancelEventArgument e);
        /// <summary>
        /// Событие генерируется непосредственно при процессе отчета по данным документа по событию отчета
        /// через журнал в обработчике 
        /// стандартного события открытия документа в нужном режиме через журнал
        /// </summary>
        event GUIEvents.JournalRowEventHandler DoReportJournalRow;
        /// <summary>
        /// Обработка процесса события DoReportJournalRow
        /// </summary>
        void Rise_DoReportJournalRow(IJournal sender, GUIEvents.JournalRowEventArgument e);
        /// <summary>
        /// Событие генерируется непосредственно после построения отчета документа по событию отчета
        /// через журнал 
        /// </summary>
        event GUIEvents.JournalRowEventHandler OnAfterReportJournalRow;
        /// <summary>
        /// Обработка процесса события OnAfterReportJournalRow
        /// </summary>
        void Rise_OnAfterReportJournalRow(IJournal sender, GUIEvents.JournalRowEventArgument e);

        /// <summary>
        /// Событие генерируется непосредственно перед удалением документа
        /// через журнал
        /// </summary>
        event GUIEvents.JournalRowCancelEventHandler OnBeforeDeleteJournalRow;
        /// <summary>
        /// Обработка процесса события OnBeforeDeleteJournalRow
        /// </summary>
        void Rise_OnBeforeDeleteJournalRow(IJournal sender, GUIEvents.JournalRowCancelEventArgument e);
        /// <summary>
        /// Событие генерируется непосредственно при процессе удаления документа
        /// через журнал в обработчике 
        /// стандартного события удаления документа через журнал
        /// </summary>
        event GUIEvents.JournalRowEventHandler DoDeleteJournalRow;
        /// <summary>
        /// Обработка процесса события DoDeleteJournalRow
        /// </summary>
        void Rise_DoDeleteJournalRow(IJournal sender, GUIEvents.JournalRowEventArgument e);
        /// <summary>
        /// Событие генерируется непосредственно после удаления документа
        /// через журнал 
        /// </summary>
        event GUIEvents.JournalRowEventHandler OnAfterDeleteJournalRow;
        /// <summary>
        /// Обработка процесса события OnAfterDeleteJournalRow
        /// </summary>
        void Rise_OnAfterDeleteJournalRow(IJournal sender, GUIEvents.JournalRowEventArgument e);

        /// <summary>
        /// Событие генерируется непосредственно перед экспортом в эксель документа
        /// через журнал
        /// </summary>
        event GUIEvents.JournalRowCancelEventHandler OnBeforeExportExcelJournalRow;
        /// <summary>
        /// Обработка процесса события OnBeforeExportExcelJournalRow
        /// </summary>
        void Rise_OnBeforeExportExcelJournalRow(IJournal sender, GUIEvents.JournalRowCancelEventArgument e);
        /// <summary>
        /// Событие генерируется непосредственно при экспорта в эксель документа
        /// через журнал в обработчике 
        /// стандартного события экспорта в эксель документа через журнал
        /// </summary>
        event GUIEvents.JournalRowEventHandler DoExportExcelJournalRow;
        /// <summary>
        /// Обработка процесса события DoExportExcelJournalRow
        /// </summary>
        void Rise_DoExportExcelJournalRow(IJournal sender, GUIEvents.JournalRowEventArgument e);
        /// <summary>
        /// Событие генерируется непосредственно после экспорта в эксель документа
        /// через журнал 
        /// </summary>
        event GUIEvents.JournalRowEventHandler OnAfterExportExcelJournalRow;
        /// <summary>
        /// Обработка процесса события OnAfterExportExcelJournalRow
        /// </summary>
        void Rise_OnAfterExportExcelJournalRow(IJournal sender, GUIEvents.JournalRowEventArgument e);


        /// <summary>
        /// Событие генерируется непосредственно после смены выбранной строки
        /// </summary>
        event GUIEvents.JournalRowEventHandler SelectionChanged;
        /// <summary>
        /// Обработка процесса события SelectionChanged
        /// </summary>
        void Rise_SelectionChanged(IJournal sender, GUIEvents.JournalRowEventArgument e);
        /// <summary>
        /// Событие генерируется при закрытии формы
        /// </summary>
        event EventHandler OnClose;
        /// <summary>
        /// Обработка процесса события OnClose
        /// </summary>
        void Rise_OnClose(IJournal sender, EventArgs e);
    }
}
