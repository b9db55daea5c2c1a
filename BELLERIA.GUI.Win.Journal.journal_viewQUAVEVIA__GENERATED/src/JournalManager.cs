/*
 * Configures a journal over the "viewQUAVEVIA" data source and hands it to WinForms hosts as
 * forms, user controls and a filter dialog, with all of its Allow permissions switched off. The
 * document and GUI managers come from the constructor or Init. Each form or control accessor
 * returns null, or Cancel for the filter dialog, until both managers are set. The parameters
 * container is built once, on the first read of JournalParametersContainer, and then cached; that
 * build also creates the layout helpers and the BLL journal manager that other members read.
 * Setting CallerID renames the journal and points its settings files at caller-specific layouts,
 * so different callers keep separate settings.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Resources;


using BELLERIA.Constants;

using BELLERIA.BLL;
using BELLERIA.GUI.Win;
using BELLERIA.GUI.Win.Common;
using BELLERIA.BLL.Common;
using BELLERIA.GUI.Win.Journal;
using BELLERIA.BLL.Journal.journal_viewQUAVEVIA__GENERATED;
using BELLERIA.GUI.Win.Journal.journal_viewQUAVEVIA__GENERATED.Properties;


namespace BELLERIA.GUI.Win.Journal.journal_viewQUAVEVIA__GENERATED
{
    /// <summary>
    /// Implements IGUIJournalManager for this journal; an instance keeps one lazily built
    /// parameters container and shares it between the filter form, the filter control and CallerID
    /// changes.
    /// </summary>
    public class JournalManager : IGUIJournalManager
    {
        /// <summary>
        /// Cached result of the JournalParametersContainer getter. It is null until the first read;
        /// after that the getter returns it as is, and CallerID edits it in place.
        /// </summary>
        protected IFDJournalParametersContainer journalParametersContainer_ = null;

        protected IDocumentManager   manager_    = null;  // Менеджер документа
        protected IGUIManager        guiManager_ = null;  // Менеджер GUI документа
        protected string             documentType_ = string.Empty;   // тип документа
        /// <summary>
        /// Suffix appended to the journal code name and the layout names; with the empty default,
        /// those names end in a bare underscore.
        /// </summary>
        protected string             callerID_ = string.Empty;

        /// <summary>
        /// Layout helper for the main journal settings. Its FileName and FileNameExtraProperties
        /// become the container's SettingsFile and SettingsFilterFile, and it is replaced whenever
        /// the container is built or the caller ID changes.
        /// </summary>
        protected LayoutHelper layoutHelper_ = null;
        /// <summary>
        /// Second layout helper, created with a different layout type, whose FileName becomes the
        /// container's SettingsFilterDataFile.
        /// </summary>
        protected LayoutHelper layoutHelper_FilterData_ = null;

        /// <summary>
        /// Business-layer journal manager; it is assigned only while the parameters container is
        /// being built, so it stays null until JournalParametersContainer has been read once.
        /// </summary>
        protected IBLLJournalManager BLLJournalManager = null;

        /// <summary>
        /// Stores the managers without checking them; if either is null, every accessor below
        /// returns null until Init or the setters supply both.
        /// </summary>
        public JournalManager(IDocumentManager manager, IGUIManager guiManager)
        {
            manager_ = manager; guiManager_ = guiManager;
        }

        /// <summary>
        /// Unlike the constructor, this rejects nulls: if either argument is null it returns false
        /// and leaves the current managers untouched.
        /// </summary>
        public bool Init(IDocumentManager manager, IGUIManager guiManager)
        {
            if (manager == null || guiManager == null) return false;

            manager_ = manager; guiManager_ = guiManager; return true;
        }
        /// <summary>
        /// Returns without showing anything when either manager is missing; otherwise it opens a
        /// journal form modally.
        /// </summary>
        public void JournalFormShow()
        {
            if (manager_ == null || guiManager_ == null) return;

            // The property creates a fresh form on every read, so each call shows a new instance.
            Form f = JournalForm;
            f.ShowDialog();
        }
        /// <summary>
        /// Each read builds and initialises a new JournalForm bound to this manager; nothing is
        /// cached here, and the returned form is not kept by this class.
        /// </summary>
        public Form JournalForm
        {
            get
            {
                if (manager_ == null || guiManager_ == null) return null;

                JournalForm f = new JournalForm();
                f.Init(this);
                return f;
            }
        }
        public UserControl JournalUserControl
        {
            get
            {
                if (manager_ == null || guiManager_ == null) return null;

                JournalUserControl f = new JournalUserControl();
                // BLLJournalManager is passed as it stands at this moment. It is set only by the
                // JournalParametersContainer getter, so its value here depends on whether the
                // container has already been built.
                f.Init(this, BLLJournalManager);
                return f;
            }
        }
        /// <summary>
        /// Returns Cancel when either manager is missing; otherwise it returns the result of the
        /// modal filter dialog.
        /// </summary>
        public DialogResult JournalFilterFormShow()
        {
            if (manager_ == null || guiManager_ == null) return DialogResult.Cancel;

            Form f = JournalFilterForm;
            return f.ShowDialog();
        }

        public Form JournalFilterForm
        {
            get
            {
                if (manager_ == null || guiManager_ == null) return null;

                JournalFilterForm f = new JournalFilterForm();
                // Reading JournalParametersContainer here builds the container on first use, so
                // opening the filter form can be what triggers the whole column and source setup.
                f.Init(JournalParametersContainer);
                return f;
            }
        }
        public UserControl JournalFilterUserControl
        {
            get
            {
                if (manager_ == null || guiManager_ == null) return null;

                JournalFilterUserControl f = new JournalFilterUserControl();
                // Receives the same cached container instance as JournalFilterForm.
                f.Init(JournalParametersContainer);
                return f;
            }
        }

        /// <summary>
        /// The setters replace the managers without null checks. Once the container is built, it
        /// keeps the BLL manager that was created from the earlier document manager.
        /// </summary>
        public IDocumentManager Manager { get { return manager_; } set { manager_ = value; } }
        public IGUIManager GUIManager { get { return guiManager_; } set { guiManager_ = value; } }
        /// <summary>
        /// Returns documentType_, which this class leaves at its empty default.
        /// </summary>
        public string DocumentType { get { return documentType_; } }
        /// <summary>
        /// Setting the value first matters: if the container has not been built yet, the getter
        /// below builds it with this new caller ID, its CodeName already ends with "_" + callerID_,
        /// and the block is skipped. With an empty caller ID the suffix checked is just "_", which
        /// the default "journal_viewQUAVEVIA__GENERATED_" name already ends with.
        /// </summary>
        public string CallerID { get { return callerID_; } set { callerID_ = value; 
                // Reading the property here builds the container if needed, and that build
                // requires manager_ and its SessionInfo. For a second change, from "X" to "Y", the
                // name still ends with "_X" and not "_Y", so the block below renames it.
                if(!JournalParametersContainer.CodeName.EndsWith("_" + callerID_))
                {                    
                    // The caller ID is appended so that each caller gets its own journal name and
                    // its own layout files. For example, caller "X" yields
                    // "journal_viewQUAVEVIA__GENERATED_X".
                    JournalParametersContainer.CodeName = "journal_viewQUAVEVIA__GENERATED_" + callerID_;
                    // The helpers are rebuilt under the new name so that the file names copied
                    // into the container below change with it.
                    layoutHelper_   = null;
                    // The first argument casts a raw number to the layout type; the two helpers
                    // differ only in that value, 1 here and 7 for the filter-data helper.
                    layoutHelper_   = new LayoutHelper((LayoutHelper.LayoutTypeEnum)1, "journal_viewQUAVEVIA__GENERATED_" + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);
                    layoutHelper_FilterData_   = new LayoutHelper(( LayoutHelper.LayoutTypeEnum)7, "journal_viewQUAVEVIA__GENERATED_" + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);

                    // The field is used directly here because the getter call in the condition
                    // above has already built it, so it is not null at this point.
                    journalParametersContainer_.SettingsFile = layoutHelper_.FileName;
                    journalParametersContainer_.SettingsFilterFile = layoutHelper_.FileNameExtraProperties;
                    journalParametersContainer_.SettingsFilterDataFile = layoutHelper_FilterData_.FileName;

                }
            } 
        }

        /// <summary>
        ///  Параметры журнала для доступа из внешних модулей
        ///  В этом методе можно написать свои параметры журнала и создать контейнер параметров
        /// </summary>
        public IFDJournalParametersContainer JournalParametersContainer
        {
            // Builds the container only on the first read; later reads return the cached instance.
            // The caller ID at that moment fixes the initial names, and this class adds columns
            // and sources only during this first build.
            get
            {
                if (journalParametersContainer_ != null) return journalParametersContainer_;

                // Requires manager_ to be set, since its SessionInfo supplies the layout
                // directory; the null checks in the form accessors do not guard direct reads of
                // this property.
                layoutHelper_   = new LayoutHelper((LayoutHelper.LayoutTypeEnum)1, "journal_viewQUAVEVIA__GENERATED_" + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);
                layoutHelper_FilterData_   = new LayoutHelper(( LayoutHelper.LayoutTypeEnum)7, "journal_viewQUAVEVIA__GENERATED_" + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);

                // Header texts are looked up in JournalUserControl's resources, under keys of the
                // form "journal_viewQUAVEVIA__GENERATED_<column>.HeaderText".
                System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JournalUserControl));

                // The BLL manager holds the base parameters container. The GUI wrapper below is
                // created around it together with guiManager_, and the field is kept for
                // JournalUserControl.
                BLLJournalManager = new BELLERIA.BLL.Journal.journal_viewQUAVEVIA__GENERATED.JournalManager(manager_);

                journalParametersContainer_ = new BELLERIA.GUI.Common.Types.FDJournalParametersContainerEx(BLLJournalManager.JournalParametersContainer, guiManager_);

                // Разрешения
                journalParametersContainer_.AllowAdd = false;
                // Together with AllowAdd above, all eleven Allow flags are set to false here. A
                // host that wants any of them must set them on the returned container.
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

                // Колонки

                // Имя+класс сообщения журнала
                journalParametersContainer_.CodeName = "journal_viewQUAVEVIA__GENERATED_" + callerID_;
                // Имя журнала
                journalParametersContainer_.JournalName = "Медицинская организация";
                // Имя файла настроек
                journalParametersContainer_.SettingsFile = layoutHelper_.FileName;
                // The filter file comes from the main helper's extra-properties name, and the
                // filter-data file comes from the second helper; CallerID copies from these same
                // three sources when it renames.
                journalParametersContainer_.SettingsFilterFile = layoutHelper_.FileNameExtraProperties;
                journalParametersContainer_.SettingsFilterDataFile = layoutHelper_FilterData_.FileName;


                string headerText = string.Empty;

                // A lookup that throws is caught and ignored, and a missing or blank entry falls
                // back to the Russian literal, so resource problems do not interrupt the container
                // build.
                try{ headerText = resources.GetString("journal_viewQUAVEVIA__GENERATED_SydeVo.HeaderText");
                    if (string.IsNullOrWhiteSpace(headerText)) headerText = "Тип"; }
                catch { }
                // Each column is registered to sort as text. Its name must match a journal field
                // name passed to AddViewColumn below.
                journalParametersContainer_.AddJournalColumn("SydeVo", "Тип",
                    ColumnSortType.AsString, true, false, string.Empty);
                try{ headerText = resources.GetString("journal_viewQUAVEVIA__GENERATED_Name.HeaderText");
                    if (string.IsNullOrWhiteSpace(headerText)) headerText = "Краткое наименование"; }
                catch { }
                journalParametersContainer_.AddJournalColumn("Name", "Краткое наименование",
                    ColumnSortType.AsString, true, false, string.Empty);
                try{ headerText = resources.GetString("journal_viewQUAVEVIA__GENERATED_Code.HeaderText");
                    if (string.IsNullOrWhiteSpace(headerText)) headerText = "Код"; }
                catch { }
                journalParametersContainer_.AddJournalColumn("Code", "Код",
                    ColumnSortType.AsString, true, false, string.Empty);
                try{ headerText = resources.GetString("journal_viewQUAVEVIA__GENERATED_Phones.HeaderText");
                    if (string.IsNullOrWhiteSpace(headerText)) headerText = "Телефон(ы)"; }
                catch { }
                journalParametersContainer_.AddJournalColumn("Phones", "Телефон(ы)",
                    ColumnSortType.AsString, true, false, string.Empty);
                try{ headerText = resources.GetString("journal_viewQUAVEVIA__GENERATED_ParentDRAROLIO.HeaderText");
                    if (string.IsNullOrWhiteSpace(headerText)) headerText = "Родительское МО"; }
                catch { }
                journalParametersContainer_.AddJournalColumn("ParentDRAROLIO", "Родительское МО",
                    ColumnSortType.AsString, true, false, string.Empty);
                try{ headerText = resources.GetString("journal_viewQUAVEVIA__GENERATED_email.HeaderText");
                    if (string.IsNullOrWhiteSpace(headerText)) headerText = "E-Mail"; }
                catch { }
                journalParametersContainer_.AddJournalColumn("email", "E-Mail",
                    ColumnSortType.AsString, true, false, string.Empty);
                try{ headerText = resources.GetString("journal_viewQUAVEVIA__GENERATED_MainDRAROLIO.HeaderText");
                    if (string.IsNullOrWhiteSpace(headerText)) headerText = "Головная МО"; }
                catch { }
                journalParametersContainer_.AddJournalColumn("MainDRAROLIO", "Головная МО",
                    ColumnSortType.AsString, true, false, string.Empty);
                try{ headerText = resources.GetString("journal_viewQUAVEVIA__GENERATED_IsMainReporter.HeaderText");
                    if (string.IsNullOrWhiteSpace(headerText)) headerText = "Отчитывается за дочерние МО"; }
                catch { }
                journalParametersContainer_.AddJournalColumn("IsMainReporter", "Отчитывается за дочерние МО",
                    ColumnSortType.AsString, true, false, string.Empty);
                try{ headerText = resources.GetString("journal_viewQUAVEVIA__GENERATED_IsParentReporter.HeaderText");
                    if (string.IsNullOrWhiteSpace(headerText)) headerText = "Отчитывается за родительскую МО"; }
                catch { }
                journalParametersContainer_.AddJournalColumn("IsParentReporter", "Отчитывается за родительскую МО",
                    ColumnSortType.AsString, true, false, string.Empty);
                try{ headerText = resources.GetString("journal_viewQUAVEVIA__GENERATED_DefaultDistrict.HeaderText");
                    if (string.IsNullOrWhiteSpace(headerText)) headerText = "Основной район"; }
                catch { }
                journalParametersContainer_.AddJournalColumn("DefaultDistrict", "Основной район",
                    ColumnSortType.AsString, true, false, string.Empty);
                try{ headerText = resources.GetString("journal_viewQUAVEVIA__GENERATED_StdName.HeaderText");
                    if (string.IsNullOrWhiteSpace(headerText)) headerText = "Наименование"; }
                catch { }
                journalParametersContainer_.AddJournalColumn("StdName", "Наименование",
                    ColumnSortType.AsString, true, false, string.Empty);
                try{ headerText = resources.GetString("journal_viewQUAVEVIA__GENERATED_OrgForm.HeaderText");
                    if (string.IsNullOrWhiteSpace(headerText)) headerText = "Организационно правовая форма"; }
                catch { }
                journalParametersContainer_.AddJournalColumn("OrgForm", "Организационно правовая форма",
                    ColumnSortType.AsString, true, false, string.Empty);
                try{ headerText = resources.GetString("journal_viewQUAVEVIA__GENERATED_OrgLeveling.HeaderText");
                    if (string.IsNullOrWhiteSpace(headerText)) headerText = "Уровень МО по оказанию медицинской помощи"; }
                catch { }
                journalParametersContainer_.AddJournalColumn("OrgLeveling", "Уровень МО по оказанию медицинской помощи",
                    ColumnSortType.AsString, true, false, string.Empty);
                try{ headerText = resources.GetString("journal_viewQUAVEVIA__GENERATED_OrgOwning.HeaderText");
                    if (string.IsNullOrWhiteSpace(headerText)) headerText = "По подчиненности"; }
                catch { }
                journalParametersContainer_.AddJournalColumn("OrgOwning", "По подчиненности",
                    ColumnSortType.AsString, true, false, string.Empty);
                try{ headerText = resources.GetString("journal_viewQUAVEVIA__GENERATED_OwnForm.HeaderText");
                    if (string.IsNullOrWhiteSpace(headerText)) headerText = "Форма собственности"; }
                catch { }
                journalParametersContainer_.AddJournalColumn("OwnForm", "Форма собственности",
                    ColumnSortType.AsString, true, false, string.Empty);
                try{ headerText = resources.GetString("journal_viewQUAVEVIA__GENERATED_DRAVOBEXRef.HeaderText");
                    if (string.IsNullOrWhiteSpace(headerText)) headerText = "Тип структурного подразделения МО"; }
                catch { }
                journalParametersContainer_.AddJournalColumn("DRAVOBEXRef", "Тип структурного подразделения МО",
                    ColumnSortType.AsString, true, false, string.Empty);
                try{ headerText = resources.GetString("journal_viewQUAVEVIA__GENERATED_QUAVEVIA_SE.HeaderText");
                    if (string.IsNullOrWhiteSpace(headerText)) headerText = "Структурная единица"; }
                catch { }
                journalParametersContainer_.AddJournalColumn("QUAVEVIA_SE", "Структурная единица",
                    ColumnSortType.AsString, true, false, string.Empty);
                try{ headerText = resources.GetString("journal_viewQUAVEVIA__GENERATED_CitySelo.HeaderText");
                    if (string.IsNullOrWhiteSpace(headerText)) headerText = "Город/Село"; }
                catch { }
                journalParametersContainer_.AddJournalColumn("CitySelo", "Город/Село",
                    ColumnSortType.AsString, true, false, string.Empty);
                try{ headerText = resources.GetString("journal_viewQUAVEVIA__GENERATED_INN.HeaderText");
                    if (string.IsNullOrWhiteSpace(headerText)) headerText = "ИНН"; }
                catch { }
                journalParametersContainer_.AddJournalColumn("INN", "ИНН",
                    ColumnSortType.AsString, true, false, string.Empty);

                // Источники

                IFDFilter defaultFilter = null;

                // This is the only source, and it has no default filter; every view mapping below
                // refers to it by this name, so renaming it means changing all of them.
                journalParametersContainer_.AddSource("viewQUAVEVIA", defaultFilter);

                // Поля журнала <ИмяПоляДляПолучатораЖурнала> --> <Очередь вида {<ИмяПоляДляИсточника>,<ИмяИсточника>}>

                journalParametersContainer_.AddViewColumn("SydeVo", "viewQUAVEVIA", "SydeVo");
                // The nineteen mappings match the nineteen registered columns one to one, each
                // reading the source field of the same name; for example, the journal field "INN"
                // reads field "INN" of viewQUAVEVIA.
                journalParametersContainer_.AddViewColumn("Name", "viewQUAVEVIA", "Name");
                journalParametersContainer_.AddViewColumn("Code", "viewQUAVEVIA", "Code");
                journalParametersContainer_.AddViewColumn("Phones", "viewQUAVEVIA", "Phones");
                journalParametersContainer_.AddViewColumn("ParentDRAROLIO", "viewQUAVEVIA", "ParentDRAROLIO");
                journalParametersContainer_.AddViewColumn("email", "viewQUAVEVIA", "email");
                journalParametersContainer_.AddViewColumn("MainDRAROLIO", "viewQUAVEVIA", "MainDRAROLIO");
                journalParametersContainer_.AddViewColumn("IsMainReporter", "viewQUAVEVIA", "IsMainReporter");
                journalParametersContainer_.AddViewColumn("IsParentReporter", "viewQUAVEVIA", "IsParentReporter");
                journalParametersContainer_.AddViewColumn("DefaultDistrict", "viewQUAVEVIA", "DefaultDistrict");
                journalParametersContainer_.AddViewColumn("StdName", "viewQUAVEVIA", "StdName");
                journalParametersContainer_.AddViewColumn("OrgForm", "viewQUAVEVIA", "OrgForm");
                journalParametersContainer_.AddViewColumn("OrgLeveling", "viewQUAVEVIA", "OrgLeveling");
                journalParametersContainer_.AddViewColumn("OrgOwning", "viewQUAVEVIA", "OrgOwning");
                journalParametersContainer_.AddViewColumn("OwnForm", "viewQUAVEVIA", "OwnForm");
                journalParametersContainer_.AddViewColumn("DRAVOBEXRef", "viewQUAVEVIA", "DRAVOBEXRef");
                journalParametersContainer_.AddViewColumn("QUAVEVIA_SE", "viewQUAVEVIA", "QUAVEVIA_SE");
                journalParametersContainer_.AddViewColumn("CitySelo", "viewQUAVEVIA", "CitySelo");
                journalParametersContainer_.AddViewColumn("INN", "viewQUAVEVIA", "INN");

                // Форма фильтра
                JournalFilter filter = new JournalFilter();
                // The filter is initialised only after the columns, the source and the mappings
                // are registered, so it receives the fully populated container; it is then
                // attached as the container's filter form.
                filter.Init(journalParametersContainer_);
                journalParametersContainer_.FilterForm = filter;


                return journalParametersContainer_;
            }
        }

        /// <summary>
        /// Returns the project's Properties resource manager, which is separate from the
        /// JournalUserControl resources used for column headers during the container build.
        /// </summary>
        public System.Resources.ResourceManager JournalResourceManager
        {
            get
            {
                return BELLERIA.GUI.Win.Journal.journal_viewQUAVEVIA__GENERATED.Properties.Resources.ResourceManager;
            }
        }
    }
}
