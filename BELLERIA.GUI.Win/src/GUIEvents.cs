using System;
using System.Windows.Forms;

namespace BELLERIA.GUI.Win
{
    /// <summary>
    /// Аргументы для события окрытия документа
    /// </summary>
    public class DocumentEventArgument : EventArgs
    {
        /// <summary>
        /// The fields are assigned only in the constructor and exposed through getters alone, so
        /// the arguments can't be changed after the event is raised.
        /// </summary>
        private Guid documentGuid;
        /// <summary>
        /// Идентификтаор документа, который требует открытия
        /// </summary>
        public Guid DocumentGuid
        {
            get { return this.documentGuid; }
        }
        private string documentTypeName;
        /// <summary>
        /// Имя типа открываемого документа
        /// </summary>
        public string DocumentTypeName
        {
            get { return this.documentTypeName; }
        }
        private string documentMode;
        /// <summary>
        /// Режим открываемого документа
        /// </summary>
        public string DocumentMode
        {
            get { return this.documentMode; }
        }
        /// <summary>
        /// InForm chooses between the current workspace area and an MDI child window.
        /// </summary>
        private bool inForm;
        /// <summary>
        /// Открыть форму внури текущей рабочей области приложения или в МДИ дочернем окне 
        /// </summary>
        public bool InForm
        {
            get { return this.inForm; }
        }
        /// <summary>
        /// NewForm chooses between opening a fresh form and reusing one already open for the
        /// document.
        /// </summary>
        private bool newForm;
        /// <summary>
        /// Открыть новую форму или открыть уже существующую
        /// </summary>
        public bool NewForm
        {
            get { return this.newForm; }
        }
        /// <summary>
        /// Конструктор аргументов события запроса открытия документа
        /// </summary>
        /// <param name="documentGuid">Идентификтаор документа, который требует открытия</param>
        /// <param name="documentTypeName">Имя типа открываемого документа</param>
        /// <param name="documentMode">Режим открываемого документа</param>
        /// <param name="inForm">Открыть форму внури текущей рабочей области приложения или в МДИ дочернем окне </param>
        /// <param name="newForm">Открыть новую форму или открыть уже существующую</param>
        public DocumentEventArgument(Guid documentGuid, string documentTypeName, string documentMode, bool inForm, bool newForm)
        {
            // Values are stored as passed, with no null or empty check on the type name or mode.
            this.documentGuid = documentGuid;
            this.documentTypeName = documentTypeName;
            this.documentMode = documentMode;
            this.inForm = inForm;
            this.newForm = newForm;
        }
    }
    /// <summary>
    /// Аргументы для события обработки рукой журнала
    /// </summary>
    public class JournalEventArgument : EventArgs
    {
        /// <summary>
        /// As in DocumentEventArgument, every value is set once in the constructor and then only
        /// read.
        /// </summary>
        private Guid menuGuid;
        /// <summary>
        /// Идентификатор меню
        /// </summary>
        public Guid MenuGuid
        {
            get { return this.menuGuid; }
        }
        private Guid journalGuid;
        /// <summary>
        /// Идентификатор журнала
        /// </summary>
        public Guid JournalGuid
        {
            get { return this.journalGuid; }
        }
        /// <summary>
        /// The alias and caption are stored without checks, so either may be null if the caller
        /// passed null.
        /// </summary>
        private string journalAlias;
        public string JournalAlias
        {
            get { return journalAlias; }
        }
        private string journalCaption;
        public string JournalCaption
        {
            get { return journalCaption; }
        }
        private string documentTypeName;
        /// <summary>
        /// Имя типа открываемого документа
        /// </summary>
        public string DocumentTypeName
        {
            get { return this.documentTypeName; }
        }
        private bool inForm;
        /// <summary>
        /// Открыть форму внури текущей рабочей области приложения или в МДИ дочернем окне 
        /// </summary>
        public bool InForm
        {
            get { return this.inForm; }
        }
        private bool newForm;
        /// <summary>
        /// Открыть новую форму или открыть уже существующую
        /// </summary>
        public bool NewForm
        {
            get { return this.newForm; }
        }
        /// <summary>
        /// Конструктор аргументов события обработки рукой журнала
        /// </summary>
        public JournalEventArgument(Guid menuGuid, Guid journalGuid, string journalAlias, string journalCaption, string documentTypeName, bool inForm, bool newForm)
        {
            // The constructor's parameter order matches IFormsHost.ShowJournal, so arguments can
            // be forwarded one for one.
            this.menuGuid = menuGuid;
            this.journalGuid = journalGuid;
            this.journalAlias = journalAlias;
            this.journalCaption = journalCaption;
            this.documentTypeName = documentTypeName;
            this.inForm = inForm;
            this.newForm = newForm;
        }
    }
    /// <summary>
    /// Делегат обработки события открытия документа
    /// </summary>
    public delegate void DocumentShowEventHandler(object sender, DocumentEventArgument e);
}
