/*
 * Provides a scrollable filter panel of six field controls for the Document journal: number,
 * creation date, creator, name, URL and main project. The constructor builds and localizes the
 * controls. Init stores the journal parameters container, and InitFields then binds each control
 * to a new field object through ControlInit. After that, InitFields applies a saved layout read
 * from the container's filter settings file. FieldHashTable maps each control's Name to the
 * control and is handed to the layout writer. DesignFilter opens the layout editor over the same
 * panel and file.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

using BELLERIA.Common;
using BELLERIA.BLL;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields;
using BELLERIA.Constants;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Win.Common.FormLayout;
using BELLERIA.GUI.Win.Fields;


namespace BELLERIA.GUI.Win.Journal.journal_viewQ_Document
{
    /// <summary>
    /// UserControl для отображения фильтра журнала "Документ".
    /// </summary>
    public class JournalFilterUserControl : LocalizableControlBase
    {
        /// <summary>
        /// Список контролов полей.
        /// </summary>
        public List<IFieldControl> Field_controls = new List<IFieldControl>();

        #region Private vars

        /// <summary>
        /// Assigned only by Init. InitFields dereferences it without a null check, so Init must run
        /// before any field setup.
        /// </summary>
        private IFDJournalParametersContainer journalParametersContainer_ = null;

        /// <summary>
        /// Фильтр.
        /// </summary>
        protected IFDFilter filter_ = null;

        /// <summary>
        /// Имя файла с настройками расположения элементов формы.
        /// </summary>
        protected string settingsFileName_ = String.Empty;

        #endregion Private vars

        #region Properties

        /// <summary>
        /// Получить или установить фильтр.
        /// </summary>
        public IFDFilter Filter
        {
            get { return filter_; }
            set { filter_ = value; }
        }

        #endregion


        #region Public properties

        /// <summary>
        /// Имя файла с настройками.
        /// </summary>
        public string SettingsFileName
        {
            get
            {
                // While no container is set, this returns an empty name without caching it, so a
                // later Init still takes effect.
                if (journalParametersContainer_ == null)
                    return String.Empty;

                // A whitespace-only cached name counts as unset. The container is queried again,
                // and a blank result from it is re-read on every call.
                if (!String.IsNullOrWhiteSpace(settingsFileName_))
                    return settingsFileName_;

                settingsFileName_ = journalParametersContainer_.SettingsFilterFile;

                return settingsFileName_;
            }
        }

        /// <summary>
        /// Хэш-таблица полей с именами.
        /// </summary>
        public Hashtable FieldHashTable
        {
            get
            {
                // The table is built once, from whatever Field_controls holds at first access. If
                // it is read before InitFields fills the list, the empty table stays cached.
                if (fieldHashTable_ != null)
                    return fieldHashTable_;

                fieldHashTable_ = new Hashtable();
                foreach (IFieldControl fc in Field_controls)
                {
                    // Keys are Control.Name values such as "fieldControlNumber". A duplicate name
                    // makes Hashtable.Add throw. An IFieldControl that is not a FieldControlBase
                    // fails the cast.
                    fieldHashTable_.Add(((Control)fc).Name, (FieldControlBase)fc);
                }

                return fieldHashTable_;
            }
        }

        /// <summary>
        /// Lazy cache behind FieldHashTable. Nothing in this class resets it.
        /// </summary>
        private Hashtable fieldHashTable_ = null;

        #endregion Public properties

        #region Constructor

        /// <summary>
        /// Конструктор.
        /// </summary>
        public JournalFilterUserControl()
        {
            // The controls must exist before Localize, because doLocalize applies resources to
            // each field control by reference.
            InitializeComponent();

            // Локализация интерфейса.
            Localize(new LocalizeParameters(
                System.Windows.Forms.Application.CurrentCulture,
                false, true, false
            ));
        }

        #endregion Constructor

        #region Public methods


        /// <summary>
        /// Позволить дизайнить фильтр.
        /// </summary>
        /// <param name="file_name"></param>
        public void DesignFilter(string file_name)
        {
            // Same as the two-argument overload with no icon dictionary.
            DesignFilter(file_name, null);
        }

        /// <summary>
        /// Позволить дизайнить фильтр.
        /// </summary>
        /// <param name="file_name"></param>
        /// <param name="icons"></param>
        public void DesignFilter(string file_name, Dictionary<string, System.Drawing.Icon> icons)
        {
            Control sourceControl = panelFilter;
            // A hidden panel makes this a no-op, so no editor opens.
            if (!sourceControl.Visible)
                return;

            bool buttonSaveAndCloseVisible = false;

            // The editor works directly on panelFilter and reads and writes layout properties
            // through file_name, with its save-and-close button hidden.
            LayoutFormProviderProperties editProperties = new LayoutFormProviderProperties()
            {
                sourceControl = sourceControl,
                fileNameProperties = file_name,
                buttonSaveAndCloseVisible = buttonSaveAndCloseVisible,
                allIconList = icons,
                controlsHandOperated = new Hashtable(),
            };
            
            LayoutFormProvider.Edit(editProperties);
        }

        /// <summary>
        /// Проинициализировать форму.
        /// </summary>
        /// <param name="journalParametersContainer"></param>
        public void Init(IFDJournalParametersContainer journalParametersContainer)
        {
            // A repeated call replaces the container, but InitFields returns early once controls
            // exist. The controls stay bound to the first container's managers.
            journalParametersContainer_ = journalParametersContainer;

            InitFields();
        }

        #endregion Public methods

        #region @Повторяющийся код

        /// <summary>
        /// Проинициализировать поля.
        /// </summary>
        void InitFields()
        {
            // This runs before the guard below, so a null container throws here even on a repeat
            // call.
            IDocumentManager documentManager = journalParametersContainer_.DocumentManager;

            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof(JournalFilterUserControl));


            // The guard makes field binding and settings loading happen only once per control
            // instance.
            if ((Field_controls != null) && (Field_controls.Count > 0))
                return;

            // Each of the six blocks follows one pattern. It creates a field with a name and
            // default value, takes its caption from the resource key "<controlName>.FieldCaption",
            // binds it through ControlInit with the GUI and document managers, and appends the
            // control to Field_controls.
            FieldInt _fieldNumber;
            _fieldNumber = new FieldInt(@"Number", new object[] { 0 });
            _fieldNumber.Caption = resources.GetString("fieldControlNumber.FieldCaption");
            _fieldNumber.ParentRow = null;

            fieldControlNumber.ControlInit(
                journalParametersContainer_.GUIManager,
                null,
                _fieldNumber,
                false,
                journalParametersContainer_.DocumentManager,
                true,
                _fieldNumber.Caption,
                null,
                string.Empty,
                string.Empty
            );
            Field_controls.Add(fieldControlNumber);
            FieldDateTime _fieldCreatedDT;
            // The default value is the clock time at the moment InitFields runs, not at the moment
            // the filter is used.
            _fieldCreatedDT = new FieldDateTime(@"CreatedDT", new object[] { DateTime.Now });
            _fieldCreatedDT.Caption = resources.GetString("fieldControlCreatedDT.FieldCaption");
            _fieldCreatedDT.ParentRow = null;

            fieldControlCreatedDT.ControlInit(
                journalParametersContainer_.GUIManager,
                null,
                _fieldCreatedDT,
                false,
                journalParametersContainer_.DocumentManager,
                true,
                _fieldCreatedDT.Caption,
                null,
                string.Empty,
                string.Empty
            );
            Field_controls.Add(fieldControlCreatedDT);
            FieldRow _fieldCreatedBy;
            // Unlike the other fields, this row field receives the document manager and the
            // "STDAcc_Account" name in its constructor arguments.
            _fieldCreatedBy = new FieldRow(@"CreatedBy", new object[] { Guid.Empty,
                documentManager, @"STDAcc_Account", string.Empty, null });
            _fieldCreatedBy.Caption = resources.GetString("fieldControlCreatedBy.FieldCaption");
            _fieldCreatedBy.ParentRow = null;

            fieldControlCreatedBy.ControlInit(
                journalParametersContainer_.GUIManager,
                null,
                _fieldCreatedBy,
                false,
                journalParametersContainer_.DocumentManager,
                true,
                _fieldCreatedBy.Caption,
                null,
                string.Empty,
                string.Empty
            );
            Field_controls.Add(fieldControlCreatedBy);
            FieldString _fieldName;
            _fieldName = new FieldString(@"Name", new object[] { string.Empty });
            _fieldName.Caption = resources.GetString("fieldControlName.FieldCaption");
            _fieldName.ParentRow = null;

            fieldControlName.ControlInit(
                journalParametersContainer_.GUIManager,
                null,
                _fieldName,
                false,
                journalParametersContainer_.DocumentManager,
                true,
                _fieldName.Caption,
                null,
                string.Empty,
                string.Empty
            );
            Field_controls.Add(fieldControlName);
            FieldString _fieldURL;
            _fieldURL = new FieldString(@"URL", new object[] { string.Empty });
            _fieldURL.Caption = resources.GetString("fieldControlURL.FieldCaption");
            _fieldURL.ParentRow = null;

            fieldControlURL.ControlInit(
                journalParametersContainer_.GUIManager,
                null,
                _fieldURL,
                false,
                journalParametersContainer_.DocumentManager,
                true,
                _fieldURL.Caption,
                null,
                string.Empty,
                string.Empty
            );
            Field_controls.Add(fieldControlURL);
            GalbeTec _fieldMainProject;
            // The main project field is built with "Q_Project", a null and Guid.Empty as its
            // arguments.
            _fieldMainProject = new GalbeTec(@"MainProject", new object[] { @"Q_Project",
                null, Guid.Empty });
            _fieldMainProject.Caption = resources.GetString("fieldControlMainProject.FieldCaption");
            _fieldMainProject.ParentRow = null;

            fieldControlMainProject.ControlInit(
                journalParametersContainer_.GUIManager,
                null,
                _fieldMainProject,
                false,
                journalParametersContainer_.DocumentManager,
                true,
                _fieldMainProject.Caption,
                null,
                string.Empty,
                string.Empty
            );
            Field_controls.Add(fieldControlMainProject);

            // This runs after all six controls are in Field_controls, so a first access to
            // FieldHashTable here includes every one of them. It also overrides positions set by
            // InitializeComponent and by localization.
            FormSettingsSetFromFile(SettingsFileName);
        }

        bool FormSettingsSetFromFile(string fileName)
        {
            bool result = false;
            // File.Exists returns false for a null or empty path, so an unset settings name simply
            // leaves the default layout.
            if (!System.IO.File.Exists(fileName))
                return result;

            // Read, parse or write errors are swallowed and give false, and the default layout is
            // kept. The result is ignored by InitFields.
            try
            {
                string blankXML = System.IO.File.ReadAllText(fileName);
                ControlSettingsCollection csc = ControlSettingsCollection.LoadSettings(blankXML);
                if (csc != null)
                {
                    // The collection writes its own settings into panelFilter, and the controls
                    // are resolved through the name-keyed table.
                    csc.ControlSettingsCollectionWrite(csc, panelFilter, FieldHashTable);
                    result = true;
                }
            }
            catch
            {
            }

            return result;
        }

        #endregion @Повторяющийся код

        #region Overriden 

        /// <summary>
        /// Локализовать.
        /// </summary>
        /// <param name="localizeParameters"></param>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            // Resources are applied to the control itself under "$this" and to each field control
            // under its own name as prefix. Any stored properties such as text or bounds replace
            // the values set in InitializeComponent.
            if (localizeParameters.LocalizeInterface)
            {
                System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JournalFilterUserControl));

                resources.ApplyResources(this, "$this");
                resources.ApplyResources(fieldControlNumber, "fieldControlNumber");
                resources.ApplyResources(fieldControlCreatedDT, "fieldControlCreatedDT");
                resources.ApplyResources(fieldControlCreatedBy, "fieldControlCreatedBy");
                resources.ApplyResources(fieldControlName, "fieldControlName");
                resources.ApplyResources(fieldControlURL, "fieldControlURL");
                resources.ApplyResources(fieldControlMainProject, "fieldControlMainProject");

            }
        }

        /// <summary>
        /// Освободить занятые ресурсы.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion Overriden

        /// <summary>
        /// Обязательная переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region   @Повторяющийся код

        /// <summary>
        /// The panel fills the control and scrolls. The six field controls sit at x = 20, each 220
        /// by 50, stacked 50 pixels apart from y = 20 to y = 270. All six are in filter mode and
        /// accept null.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelFilter = new System.Windows.Forms.Panel();
            this.fieldControlNumber = new BELLERIA.GUI.Win.Fields.FieldControlInt();
            this.fieldControlCreatedDT = new BELLERIA.GUI.Win.Fields.FieldControlDateTime();
            this.fieldControlCreatedBy = new BELLERIA.GUI.Win.Fields.FieldControlRow();
            this.fieldControlName = new BELLERIA.GUI.Win.Fields.FieldControlString();
            this.fieldControlURL = new BELLERIA.GUI.Win.Fields.FieldControlString();
            this.fieldControlMainProject = new BELLERIA.GUI.Win.Fields.FieldControlDocument();
            this.panelFilter.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelFilter
            // 
            this.panelFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelFilter.Location = new System.Drawing.Point(0, 0);
            this.panelFilter.Name = "panelFilter";
            this.panelFilter.Size = new System.Drawing.Size(623, 372);
            this.panelFilter.TabIndex = 1;
            this.panelFilter.AutoScroll = true;
            this.panelFilter.Controls.Add(this.fieldControlNumber);
            this.panelFilter.Controls.Add(this.fieldControlCreatedDT);
            this.panelFilter.Controls.Add(this.fieldControlCreatedBy);
            this.panelFilter.Controls.Add(this.fieldControlName);
            this.panelFilter.Controls.Add(this.fieldControlURL);
            this.panelFilter.Controls.Add(this.fieldControlMainProject);
            this.panelFilter.Name = "panelFilter";
            // 
            // fieldControlNumber
            // 
            this.fieldControlNumber.AllowNull = true;
            this.fieldControlNumber.IsFieldReadOnly = false;
            this.fieldControlNumber.FilterMode = true;
            this.fieldControlNumber.Location = new System.Drawing.Point(20, 20);
            this.fieldControlNumber.Name = "fieldControlNumber";
            this.fieldControlNumber.Size = new System.Drawing.Size(220, 50);
            this.fieldControlNumber.TabIndex = 0;
            // 
            // fieldControlCreatedDT
            // 
            this.fieldControlCreatedDT.AllowNull = true;
            this.fieldControlCreatedDT.IsFieldReadOnly = false;
            this.fieldControlCreatedDT.FilterMode = true;
            this.fieldControlCreatedDT.Location = new System.Drawing.Point(20, 70);
            this.fieldControlCreatedDT.Name = "fieldControlCreatedDT";
            this.fieldControlCreatedDT.Size = new System.Drawing.Size(220, 50);
            this.fieldControlCreatedDT.TabIndex = 0;
            // 
            // fieldControlCreatedBy
            // 
            this.fieldControlCreatedBy.AllowNull = true;
            this.fieldControlCreatedBy.IsFieldReadOnly = false;
            this.fieldControlCreatedBy.FilterMode = true;
            this.fieldControlCreatedBy.Location = new System.Drawing.Point(20, 120);
            this.fieldControlCreatedBy.Name = "fieldControlCreatedBy";
            this.fieldControlCreatedBy.Size = new System.Drawing.Size(220, 50);
            this.fieldControlCreatedBy.TabIndex = 0;
            // 
            // fieldControlName
            // 
            this.fieldControlName.AllowNull = true;
            this.fieldControlName.IsFieldReadOnly = false;
            this.fieldControlName.FilterMode = true;
            this.fieldControlName.Location = new System.Drawing.Point(20, 170);
            this.fieldControlName.Name = "fieldControlName";
            this.fieldControlName.Size = new System.Drawing.Size(220, 50);
            this.fieldControlName.TabIndex = 0;
            // 
            // fieldControlURL
            // 
            this.fieldControlURL.AllowNull = true;
            this.fieldControlURL.IsFieldReadOnly = false;
            this.fieldControlURL.FilterMode = true;
            this.fieldControlURL.Location = new System.Drawing.Point(20, 220);
            this.fieldControlURL.Name = "fieldControlURL";
            this.fieldControlURL.Size = new System.Drawing.Size(220, 50);
            this.fieldControlURL.TabIndex = 0;
            // 
            // fieldControlMainProject
            // 
            this.fieldControlMainProject.AllowNull = true;
            this.fieldControlMainProject.IsFieldReadOnly = false;
            this.fieldControlMainProject.FilterMode = true;
            this.fieldControlMainProject.Location = new System.Drawing.Point(20, 270);
            this.fieldControlMainProject.Name = "fieldControlMainProject";
            this.fieldControlMainProject.Size = new System.Drawing.Size(220, 50);
            this.fieldControlMainProject.TabIndex = 0;
            // 
            // JournalFilterForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(623, 438);
            this.Controls.Add(this.panelFilter);
            this.Name = "JournalFilterForm";
            this.panelFilter.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Each Name set in InitializeComponent doubles as the key for resources in doLocalize and
        /// for caption lookup in InitFields. It is also the key under which FieldHashTable passes
        /// the control to the layout writer.
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlInt fieldControlNumber;
        public BELLERIA.GUI.Win.Fields.FieldControlDateTime fieldControlCreatedDT;
        public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlCreatedBy;
        public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlName;
        public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlURL;
        public BELLERIA.GUI.Win.Fields.FieldControlDocument fieldControlMainProject;

        /// <summary>
        /// This panel is the one surface shared by DesignFilter and FormSettingsSetFromFile.
        /// Controls outside it are not edited or restored.
        /// </summary>
        private System.Windows.Forms.Panel panelFilter;

        #endregion   @Повторяющийся код
    }
}
