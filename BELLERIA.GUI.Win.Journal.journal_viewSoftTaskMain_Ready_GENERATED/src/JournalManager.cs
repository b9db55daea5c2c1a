/*
 * Sets up one journal of documents read from the viewSoftTaskMain source, kept to rows whose
 * Document_StatusID equals one fixed Guid, and hands out a form, a user control and filter views
 * bound to that setup. The constructor or Init stores a document manager and a GUI manager, and
 * every UI getter returns null, Abort or nothing until both are set. The
 * JournalParametersContainer getter builds the shared parameters container once, on first read. It
 * derives the layout settings file names from a code name that ends in the caller ID, creates the
 * business-layer journal manager, declares the columns, maps them to view fields, attaches the
 * status filter and attaches a filter form. Later reads return the cached container. Setting
 * CallerID renames that container and rebuilds the layout helpers and file names.
 */
using BELLERIA.BLL;
using BELLERIA.BLL.Common;
using BELLERIA.GUI.Common.Types;
using BELLERIA.GUI.Win;
using System;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace BELLERIA.GUI.Win.Journal.journal_viewSoftTaskMain_Ready_GENERATED
{
    /// <summary>
    /// Реализация журнала
    /// </summary>
    public class JournalManager : IGUIJournalManager
    {
        #region Поля класса
        /// <summary>
        /// Контейнер параметров журнала (GUI).
        /// </summary>
        protected BELLERIA.GUI.Win.IFDJournalParametersContainer journalParametersContainer_ = null;
        /// <summary>
        /// Менеджер документов.
        /// </summary>
        protected IDocumentManager manager_ = null;
        /// <summary>
        /// GUI менеджер.
        /// </summary>
        protected IGUIManager guiManager_ = null;
        /// <summary>
        /// Тип журнала в виде строки.
        /// </summary>
        protected string documentType_ = string.Empty;
        /// <summary>
        /// Идентификатор вызывающего компонента (owner журнала).
        /// </summary>
        protected string callerID_ = string.Empty;
        /// <summary>
        /// Менеджер по обработке разметки
        /// </summary>
        protected BELLERIA.BLL.Common.LayoutHelper layoutHelper_ = null;
        /// <summary>
        /// Менеджер по обработке разметки для свойств фильтра.
        /// </summary>
        protected BELLERIA.BLL.Common.LayoutHelper layoutHelper_FilterData_ = null;
        #endregion Поля класса

        #region Публичные свойства

        /// <summary>
        /// Менеджер документов.
        /// </summary>
        public BELLERIA.BLL.IDocumentManager Manager
        {
            get
            {
                // Returns whatever was stored last, whether by the constructor, Init or this
                // setter; it may be null.
                return manager_;
            }
            set
            {
                // Unlike Init, this setter does no null check. The container getter and the
                // CallerID setter both read manager_.SessionInfo, so a null value here makes them
                // throw.
                manager_ = value;
            }
        }

        /// <summary>
        /// GUI менеджер.
        /// </summary>
        public BELLERIA.GUI.Win.IGUIManager GUIManager
        {
            get
            {
                return guiManager_;
            }
            set
            {
                guiManager_ = value;
            }
        }

        /// <summary>
        /// Тип журнала.
        /// </summary>
        public string DocumentType
        {
            get
            {
                // Nothing in this class assigns documentType_, so this returns string.Empty unless
                // a derived class sets the protected field.
                return documentType_;
            }
        }

        /// <summary>
        /// Идентификатор вызывающего компонента (owner журнала).
        /// </summary>
        public string CallerID
        {
            get
            {
                return callerID_;
            }
            set
            {
                // The field is assigned before the container is read. If the container's first
                // read happens on the next line, it is built with the new ID, its CodeName already
                // ends with "_" plus that ID, and the rebuild branch is skipped.
                callerID_ = value;
                // The rebuild runs only when the cached container was built under a different
                // caller. Example: it was built with callerID_ empty, so CodeName ends in
                // "_GENERATED_". Setting "A" fails the EndsWith("_A") test and renames the
                // container to "..._GENERATED_A".
                if (!JournalParametersContainer.CodeName.EndsWith("_" + callerID_))
                {
                    JournalParametersContainer.CodeName = "journal_viewSoftTaskMain_Ready_GENERATED_" + callerID_;
                    layoutHelper_ = null;
                    // New layout helpers are created because the settings file names they expose
                    // depend on the code name. The three assignments below then point the
                    // container at the files for the new caller.
                    layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.Journal, "journal_viewSoftTaskMain_Ready_GENERATED_" + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);
                    layoutHelper_FilterData_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.JournalFilterData, "journal_viewSoftTaskMain_Ready_GENERATED_" + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);
                    journalParametersContainer_.SettingsFile = layoutHelper_.FileName;
                    journalParametersContainer_.SettingsFilterFile = layoutHelper_.FileNameExtraProperties;
                    journalParametersContainer_.SettingsFilterDataFile = layoutHelper_FilterData_.FileName;
                }
            }
        }

        /// <summary>
        /// Контейнер параметров журнала (GUI)
        /// </summary>
        public BELLERIA.GUI.Win.IFDJournalParametersContainer JournalParametersContainer
        {
            get
            {
                // The container is built only once per manager instance. Every later read,
                // including those from the filter form and filter control getters, gets the same
                // object, with the columns, source and filter form added below.
                if (journalParametersContainer_ != null)
                    return journalParametersContainer_;
                // This needs manager_ to be non-null with a SessionInfo, because the layouts path
                // is read from it. The code name combines the fixed journal prefix with the
                // current callerID_, and the same string is given to CodeName below.
                layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.Journal, "journal_viewSoftTaskMain_Ready_GENERATED_" + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);
                layoutHelper_FilterData_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.JournalFilterData, "journal_viewSoftTaskMain_Ready_GENERATED_" + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);
                var resources = new System.ComponentModel.ComponentResourceManager(typeof(JournalUserControl));
                string _headerText = string.Empty;
                _headerText = "SoftTask";
                // BLLJournalManager is set only here. Reading JournalUserControl before this
                // getter has run passes its initial null value to the control's Init.
                BLLJournalManager = new BELLERIA.BLL.Journal.journal_viewSoftTaskMain_Ready_GENERATED.JournalManager(manager_);
#pragma warning disable CS0618 // Тип или член устарел
                // The GUI container wraps the business-layer journal manager's own parameters
                // container together with the GUI manager. The rest of this getter configures that
                // wrapper.
                journalParametersContainer_ = new BELLERIA.GUI.Common.Types.FDJournalParametersContainerEx(BLLJournalManager.JournalParametersContainer, guiManager_);
#pragma warning restore CS0618 // Тип или член устарел
                // All eleven Allow flags below are set to false.
                journalParametersContainer_.AllowAdd = false;
                journalParametersContainer_.AllowOpen = false;
                journalParametersContainer_.AllowEdit = false;
                journalParametersContainer_.AllowDelete = false;
                journalParametersContainer_.AllowAction = false;
                journalParametersContainer_.AllowFilter = false;
                journalParametersContainer_.AllowReport = false;
                journalParametersContainer_.AllowSearch = false;
                journalParametersContainer_.AllowSettings = false;
                journalParametersContainer_.AllowDrop = false;
                journalParametersContainer_.AllowRefresh = false;
                journalParametersContainer_.CodeName = "journal_viewSoftTaskMain_Ready_GENERATED_" + callerID_;
                journalParametersContainer_.JournalName = "SoftTask:  'Готова'";
                // The file names come from the two layout helpers built above, so these
                // assignments must come after them.
                journalParametersContainer_.SettingsFile = layoutHelper_.FileName;
                journalParametersContainer_.SettingsFilterFile = layoutHelper_.FileNameExtraProperties;
                journalParametersContainer_.SettingsFilterDataFile = layoutHelper_FilterData_.FileName;
                string localResourceText = string.Empty;
                try
                {
                    localResourceText = resources.GetString("journal_viewSoftTaskMain_Ready_GENERATED_DateOfCreation.HeaderText");
                    if (string.IsNullOrWhiteSpace(localResourceText))
                    {
                        localResourceText = "Дата";
                    }
                }
                catch { }
                // Each column is registered under a key and a header text with a sort type. The
                // same key is mapped to a view field further down by AddViewColumn. Dates sort
                // AsDate, N and Weight sort AsNumeric, and the rest sort AsString.
                journalParametersContainer_.AddJournalColumn("DateOfCreation", "Дата", BELLERIA.BLL.ColumnSortType.AsDate, true, false, string.Empty);
                try
                {
                    localResourceText = resources.GetString("journal_viewSoftTaskMain_Ready_GENERATED_Name.HeaderText");
                    if (string.IsNullOrWhiteSpace(localResourceText))
                    {
                        localResourceText = "Кратко";
                    }
                }
                catch { }
                // Column "Name", header "Кратко", sorted as a string.
                journalParametersContainer_.AddJournalColumn("Name", "Кратко", BELLERIA.BLL.ColumnSortType.AsString, true, false, string.Empty);
                try
                {
                    localResourceText = resources.GetString("journal_viewSoftTaskMain_Ready_GENERATED_Creator.HeaderText");
                    if (string.IsNullOrWhiteSpace(localResourceText))
                    {
                        localResourceText = "Инициатор";
                    }
                }
                catch { }
                // Column "Creator", sorted as a string.
                journalParametersContainer_.AddJournalColumn("Creator", "Инициатор", BELLERIA.BLL.ColumnSortType.AsString, true, false, string.Empty);
                try
                {
                    localResourceText = resources.GetString("journal_viewSoftTaskMain_Ready_GENERATED_Responsible.HeaderText");
                    if (string.IsNullOrWhiteSpace(localResourceText))
                    {
                        localResourceText = "Ответственный";
                    }
                }
                catch { }
                // Column "Responsible", sorted as a string.
                journalParametersContainer_.AddJournalColumn("Responsible", "Ответственный", BELLERIA.BLL.ColumnSortType.AsString, true, false, string.Empty);
                try
                {
                    localResourceText = resources.GetString("journal_viewSoftTaskMain_Ready_GENERATED_DateOfEnd.HeaderText");
                    if (string.IsNullOrWhiteSpace(localResourceText))
                    {
                        localResourceText = "Нужно выполнить к сроку";
                    }
                }
                catch { }
                // Column "DateOfEnd", sorted as a date.
                journalParametersContainer_.AddJournalColumn("DateOfEnd", "Нужно выполнить к сроку", BELLERIA.BLL.ColumnSortType.AsDate, true, false, string.Empty);
                try
                {
                    localResourceText = resources.GetString("journal_viewSoftTaskMain_Ready_GENERATED_Sequence.HeaderText");
                    if (string.IsNullOrWhiteSpace(localResourceText))
                    {
                        localResourceText = "N";
                    }
                }
                catch { }
                // Column "Sequence", header "N", sorted as a number.
                journalParametersContainer_.AddJournalColumn("Sequence", "N", BELLERIA.BLL.ColumnSortType.AsNumeric, true, false, string.Empty);
                try
                {
                    localResourceText = resources.GetString("journal_viewSoftTaskMain_Ready_GENERATED_Performer.HeaderText");
                    if (string.IsNullOrWhiteSpace(localResourceText))
                    {
                        localResourceText = "Исполнитель";
                    }
                }
                catch { }
                // Column "Performer", sorted as a string.
                journalParametersContainer_.AddJournalColumn("Performer", "Исполнитель", BELLERIA.BLL.ColumnSortType.AsString, true, false, string.Empty);
                try
                {
                    localResourceText = resources.GetString("journal_viewSoftTaskMain_Ready_GENERATED_IsQuick.HeaderText");
                    if (string.IsNullOrWhiteSpace(localResourceText))
                    {
                        localResourceText = "Срочно";
                    }
                }
                catch { }
                // Column "IsQuick" is sorted as a string.
                journalParametersContainer_.AddJournalColumn("IsQuick", "Срочно", BELLERIA.BLL.ColumnSortType.AsString, true, false, string.Empty);
                try
                {
                    localResourceText = resources.GetString("journal_viewSoftTaskMain_Ready_GENERATED_Weight.HeaderText");
                    if (string.IsNullOrWhiteSpace(localResourceText))
                    {
                        localResourceText = "Оценка, в баллах";
                    }
                }
                catch { }
                // Column "Weight" is sorted numerically.
                journalParametersContainer_.AddJournalColumn("Weight", "Оценка, в баллах", BELLERIA.BLL.ColumnSortType.AsNumeric, true, false, string.Empty);
                try
                {
                    localResourceText = resources.GetString("journal_viewSoftTaskMain_Ready_GENERATED_IsImportant.HeaderText");
                    if (string.IsNullOrWhiteSpace(localResourceText))
                    {
                        localResourceText = "Важно";
                    }
                }
                catch { }
                // Column "IsImportant" is sorted as a string.
                journalParametersContainer_.AddJournalColumn("IsImportant", "Важно", BELLERIA.BLL.ColumnSortType.AsString, true, false, string.Empty);
                // CreateSimpleFilter is given a null existing filter. The result is assigned to
                // statusFilter and passed as the source filter, so viewSoftTaskMain rows are
                // limited to those whose Document_StatusID equals the Guid literal. The
                // AddViewColumn calls that follow map each journal column key to the field of the
                // same name in that source.
                BELLERIA.IFDFilter statusFilter = null;
                ((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddSource("viewSoftTaskMain", statusFilter = BELLERIA.BLL.Common.FilterHelper.CreateSimpleFilter(statusFilter, "Document_StatusID", BELLERIA.BLL.FDFilter_operand.equal, (object)new Guid("64f8993c-5630-43df-9da1-59f8494417e4")));
                ((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddViewColumn("DateOfCreation", "viewSoftTaskMain", "DateOfCreation");
                ((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddViewColumn("Name", "viewSoftTaskMain", "Name");
                ((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddViewColumn("Creator", "viewSoftTaskMain", "Creator");
                ((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddViewColumn("Responsible", "viewSoftTaskMain", "Responsible");
                ((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddViewColumn("DateOfEnd", "viewSoftTaskMain", "DateOfEnd");
                ((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddViewColumn("Sequence", "viewSoftTaskMain", "Sequence");
                ((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddViewColumn("Performer", "viewSoftTaskMain", "Performer");
                ((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddViewColumn("IsQuick", "viewSoftTaskMain", "IsQuick");
                ((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddViewColumn("Weight", "viewSoftTaskMain", "Weight");
                ((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddViewColumn("IsImportant", "viewSoftTaskMain", "IsImportant");
                // The filter form is created after the columns and source are added, so its Init
                // receives the container with them already in place.
                JournalFilter _JournalFilter = new JournalFilter();
                _JournalFilter.Init(journalParametersContainer_);
                journalParametersContainer_.FilterForm = _JournalFilter;
                return journalParametersContainer_;
            }
        }

        #endregion Публичные свойства

        #region Конструкторы класса

        /// <summary>
        /// Конструктор класса
        /// </summary>
        /// <param name="manager">Менеджер документов.</param>
        /// <param name="guiManager">GUI менеджер.</param>
        public JournalManager(BELLERIA.BLL.IDocumentManager manager, BELLERIA.GUI.Win.IGUIManager guiManager)
        {
            // Unlike Init, the constructor stores its arguments without checking them. Null values
            // simply make every UI getter return early.
            manager_ = manager;
            guiManager_ = guiManager;
        }

        #endregion Конструкторы класса

        #region Методы класса

        /// <summary>
        /// Инициализация менеджера журнала.
        /// </summary>
        /// <param name="manager">Менеджер документов.</param>
        /// <param name="guiManager">GUI менеджер.</param>
        /// <returns>True в случае успеха.</returns>
        public bool Init(BELLERIA.BLL.IDocumentManager manager, BELLERIA.GUI.Win.IGUIManager guiManager)
        {
            // When either argument is null, this returns false and keeps the managers that were
            // stored before.
            if (manager == null || guiManager == null)
                return false;
            else
            {
                manager_ = manager;
                guiManager_ = guiManager;
                return true;
            }
        }

        /// <summary>
        /// Логика получения журнала как формы.
        /// </summary>
        public void JournalFormShow()
        {
            // When the manager is not initialised, this returns without showing anything and
            // without signalling it to the caller.
            if (manager_ == null || guiManager_ == null)
                return;
            // Each read of JournalForm builds a new form, and ShowDialog blocks until the user
            // closes it.
            Form form = JournalForm;
            form.ShowDialog();
        }

        /// <summary>
        /// Журнал в виде формы
        /// </summary>
        public System.Windows.Forms.Form JournalForm
        {
            get
            {
                // This returns null rather than a form when either manager is missing.
                // JournalFormShow checks the same condition first, so it never calls ShowDialog on
                // null.
                if (manager_ == null || guiManager_ == null)
                    return null;
                // A new form is created on every read, and Init receives this whole manager
                // instead of only the parameters container.
                JournalForm journalForm = new JournalForm();
                journalForm.Init(this);
                return journalForm;
            }
        }

        /// <summary>
        /// Журнал в виде пользовательского контрола
        /// </summary>
        public System.Windows.Forms.UserControl JournalUserControl
        {
            get
            {
                if (manager_ == null || guiManager_ == null)
                    return null;
                JournalUserControl journalUserControl = new JournalUserControl();
                // The control gets this manager and the business-layer journal manager, which is
                // non-null only after JournalParametersContainer has been read.
                journalUserControl.Init(this, BLLJournalManager);
                return journalUserControl;
            }
        }

        /// <summary>
        /// Метод для показа формы фильтра журнала.
        /// </summary>
        /// <returns>Результат диалога.</returns>
        public DialogResult JournalFilterFormShow()
        {
            // Abort is returned as the result here, since no dialog was shown.
            if (manager_ == null || guiManager_ == null)
                return System.Windows.Forms.DialogResult.Abort;
            Form form = JournalFilterForm;
            // The caller receives the filter form's own dialog result.
            return form.ShowDialog();
        }

        /// <summary>
        /// Форма для фильтрации журнала
        /// </summary>
        public System.Windows.Forms.Form JournalFilterForm
        {
            get
            {
				if (manager_ == null || guiManager_ == null)
					return null;
				// Each read creates a new filter form, but its Init receives the shared parameters
				// container. The first call of either filter getter therefore triggers the
				// one-time build.
				JournalFilterForm journalFilterForm = new JournalFilterForm();
				journalFilterForm.Init(JournalParametersContainer);
				return journalFilterForm;
            }
        }

        /// <summary>
        /// Пользовательский контрол для фильтрации журнала
        /// </summary>
        public System.Windows.Forms.UserControl JournalFilterUserControl
        {
            get
            {
				if (manager_ == null || guiManager_ == null)
					return null;
				// The control is a new instance on every read and is bound to the same cached
				// parameters container as the filter form.
				JournalFilterUserControl journalFilterUserControl = new JournalFilterUserControl();
				journalFilterUserControl.Init(JournalParametersContainer);
				return journalFilterUserControl;
            }
        }

        /// <summary>
        /// Менеджер ресурсов журнала.
        /// </summary>
        public System.Resources.ResourceManager JournalResourceManager
        {
            get
            {
                // This returns the static resource manager of the project resources in this
                // namespace, whatever state the manager fields are in.
                return BELLERIA.GUI.Win.Journal.journal_viewSoftTaskMain_Ready_GENERATED.Properties.Resources.ResourceManager;
            }
        }
        #endregion Методы класса

        /// <summary>
        /// This field stays null until the JournalParametersContainer getter creates it. It is
        /// protected, so a derived class can also replace it.
        /// </summary>
        protected BELLERIA.BLL.IBLLJournalManager BLLJournalManager = null;
    }
}
