/*
 * Hosts a scrollable panel of fifteen filter field controls for a journal and binds each one to a
 * field object once a parameters container is supplied. The constructor builds and localizes the
 * controls. Init stores the container and calls InitFields, which gives every control a typed
 * field with a localized caption, appends it to Field_controls and then applies saved settings
 * from the file named by SettingsFileName. Those settings reach the controls through
 * FieldHashTable, a name-keyed view of Field_controls built on first use. DesignFilter hands the
 * same panel to LayoutFormProvider.Edit, and Filter holds a filter object for callers.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.IO;

using BELLERIA.GUI.Win.Fields;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Win.Common.FormLayout;

using BELLERIA.GUI.Common;
using BELLERIA.GUI.Common.Types;


using BELLERIA.Resources;
using BELLERIA.Constants;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL;

namespace BELLERIA.GUI.Win.Journal.journal_viewQ_Project_DOCS
{
    /// <summary>
    /// Форма фильтра для журнала
    /// </summary>
    public class JournalFilterUserControl : BELLERIA.GUI.Win.Common.LocalizableControlBase
    {
        /// <summary>
        /// Docked to fill and auto-scrolling, this panel is the parent of all fifteen field
        /// controls; the saved settings and DesignFilter both work on this panel rather than on the
        /// user control itself.
        /// </summary>
        private System.Windows.Forms.Panel panelFilter;

        /// <summary>
        /// Контрол поля Number
        /// </summary>

        public BELLERIA.GUI.Win.Fields.FieldControlInt fieldControlNumber;
    
        /// <summary>
        /// Контрол поля NumberDoc
        /// </summary>

        public BELLERIA.GUI.Win.Fields.FieldControlInt fieldControlNumberDoc;
    
        /// <summary>
        /// Контрол поля CreatedDT
        /// </summary>

        public BELLERIA.GUI.Win.Fields.FieldControlDateTime fieldControlCreatedDT;
    
        /// <summary>
        /// Контрол поля CreatedDTDoc
        /// </summary>

        public BELLERIA.GUI.Win.Fields.FieldControlDateTime fieldControlCreatedDTDoc;
    
        /// <summary>
        /// Контрол поля CreatedBy
        /// </summary>

        public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlCreatedBy;
    
        /// <summary>
        /// Контрол поля CreatedByDoc
        /// </summary>

        public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlCreatedByDoc;
    
        /// <summary>
        /// Контрол поля Name
        /// </summary>

        public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlName;
    
        /// <summary>
        /// Контрол поля DocumentRef
        /// </summary>

        public BELLERIA.GUI.Win.Fields.FieldControlDocument fieldControlDocumentRef;
    
        /// <summary>
        /// Контрол поля IsActive
        /// </summary>

        public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlIsActive;
    
        /// <summary>
        /// Контрол поля Owner
        /// </summary>

        public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlOwner;
    
        /// <summary>
        /// Контрол поля StartDatePlan
        /// </summary>

        public BELLERIA.GUI.Win.Fields.FieldControlDateTime fieldControlStartDatePlan;
    
        /// <summary>
        /// Контрол поля StartDateActual
        /// </summary>

        public BELLERIA.GUI.Win.Fields.FieldControlDateTime fieldControlStartDateActual;
    
        /// <summary>
        /// Контрол поля FinishDatePlan
        /// </summary>

        public BELLERIA.GUI.Win.Fields.FieldControlDateTime fieldControlFinishDatePlan;
    
        /// <summary>
        /// Контрол поля FinishDateActual
        /// </summary>

        public BELLERIA.GUI.Win.Fields.FieldControlDateTime fieldControlFinishDateActual;
    
        /// <summary>
        /// Контрол поля DeadLine
        /// </summary>

        public BELLERIA.GUI.Win.Fields.FieldControlDateTime fieldControlDeadLine;
    
        /// <summary>
        /// Фильтр журнала
        /// </summary>
        public IFDFilter Filter
        {
            get { return filter_; }
            set { filter_ = value; }
        }

        /// <summary>
        /// Контейнер полей формы.(т.е. список контролов полей формы)
        /// </summary>
        public List<IFieldControl> Field_controls = new List<IFieldControl>();

        /// <summary>
        /// Set by Init and read by InitFields and SettingsFileName; until Init runs,
        /// SettingsFileName returns an empty string.
        /// </summary>
        private IFDJournalParametersContainer journalParametersContainer_ = null;

        protected IFDFilter filter_ = null;

        /// <summary>
        /// Cache for SettingsFileName; it is only trusted once it holds a non-blank name.
        /// </summary>
        protected string settingsFileName_ = string.Empty;

        /// <summary>
        /// Built lazily by FieldHashTable and never rebuilt, so it reflects Field_controls as they
        /// were on first access.
        /// </summary>
        private Hashtable fieldHashTable_ = null;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        
        /// <summary>
        /// Конструктор формы фильтра
        /// </summary>
        public JournalFilterUserControl()
        {
            // Must come before Localize, because the field controls that doLocalize applies
            // resources to are created here.
            InitializeComponent();
            // Localizes against the current application culture right after construction, before
            // Init has supplied any container or fields.
            Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));
        }

        /// <summary>
        /// Файл настроек фильтра
        /// </summary>
        public string SettingsFileName
        {
            get
            {
                // Without a container there is no source for the name, so an empty string is
                // returned and nothing is cached. Once a non-blank name is cached, it is returned
                // on every later call even if the container's SettingsFilterFile changes.
                if (journalParametersContainer_ == null)
                    return string.Empty;
                else if (!string.IsNullOrWhiteSpace(settingsFileName_))
                    return settingsFileName_;

                // A null or blank SettingsFilterFile is stored as well, but the blank check above
                // makes the next call read the container again.
                settingsFileName_ = journalParametersContainer_.SettingsFilterFile;
                return settingsFileName_;
            }
        }

        public Hashtable FieldHashTable
        {
            get
            {
                // Example: if this is first read after InitFields has added all fifteen controls,
                // the table holds fifteen entries keyed by names such as fieldControlNumber. If it
                // is read while Field_controls is still empty, the empty table is cached for good.
                if (fieldHashTable_ != null) return fieldHashTable_;
                fieldHashTable_ = new Hashtable();
                
                // The as-cast yields null for an item that is not a Control, and reading Name on
                // it would throw. The explicit cast throws InvalidCastException for anything that
                // is not a FieldControlBase.
                foreach (IFieldControl fc in Field_controls)
                {
                    // Keys are the Control.Name values assigned in InitializeComponent.
                    // Hashtable.Add throws ArgumentException on a duplicate key, so every control
                    // in the list needs a distinct name.
                    fieldHashTable_.Add((fc as Control).Name, (FieldControlBase)fc);
                }
                return fieldHashTable_;
            }
        }
        /// <summary>
        /// Инициализация фильтра
        /// </summary>
        /// <param name="file_name">Наименование файла, из которого грузятся параметры ф-ии редактирования</param>

        public void DesignFilter(string file_name)
        {
            // Passes no icon map, so allIconList is null for the layout editor.
            DesignFilter(file_name, null);
        }

        /// <summary>
        /// Инициализация фильтра
        /// </summary>
        /// <param name="file_name">Наименование файла, из которого грузятся параметры ф-ии редактирования</param>

        public void DesignFilter(string file_name, Dictionary<string, Icon> icons)
        {
            // The editor is given the filter panel, not this user control, so only the field
            // controls inside the panel take part.
            var visibleControl = panelFilter;
            // A hidden panel is left alone, and no editor is opened.
            if (!visibleControl.Visible) return;

            var saveButtonVisible = false;

            var p = new LayoutFormProviderProperties();
            p.sourceControl = visibleControl;
            p.fileNameProperties = file_name;
            p.buttonSaveAndCloseVisible = saveButtonVisible;
            p.allIconList = icons;
            // Given a new empty table rather than null, so no control on the panel is listed
            // there.
            p.controlsHandOperated = new Hashtable();
            // Edit receives the panel, the file name passed in and the icon map;
            // buttonSaveAndCloseVisible is set to false.
            LayoutFormProvider.Edit(p);
        }

        /// <summary>
        /// Инициализация фильтра данными
        /// </summary>
        public void Init(IFDJournalParametersContainer journalParametersContainer)
        {
            // A later call replaces the container but does not rebuild the fields, because
            // InitFields returns early once Field_controls is filled. The new container only
            // affects SettingsFileName while no name is cached yet.
            journalParametersContainer_ = journalParametersContainer;
            InitFields();
        }

        /// <summary>
        /// Инициализация полей фильтра
        /// </summary>
        private void InitFields()
        {
            // The container is read before any check, so Init needs a non-null container; a null
            // one makes this line throw NullReferenceException.
            IDocumentManager dm = journalParametersContainer_.DocumentManager;
            ComponentResourceManager resources = new ComponentResourceManager(typeof(JournalFilterUserControl));
        
            // This guard makes field setup run only once. After the first pass Field_controls
            // holds fifteen controls, so later calls skip both binding and reloading settings from
            // file.
            if (Field_controls != null && Field_controls.Count > 0) return;
            
            #region Инициализация FieldControlNumber
            // Every region repeats the same steps: create a field whose name matches its control's
            // suffix, read the caption under the resource key made of the control name plus
            // .FieldCaption, leave ParentRow null, bind it to the designer-created control through
            // ControlInit with the container's GUIManager and DocumentManager, and append the
            // control. The append order fixes the order of Field_controls.
            FieldInt field_number = null;
            field_number = new FieldInt("Number", new object[] { 0 });
            field_number.Caption = resources.GetString("fieldControlNumber.FieldCaption");
            field_number.ParentRow = null;
            fieldControlNumber.ControlInit(journalParametersContainer_.GUIManager, null, field_number, false, journalParametersContainer_.DocumentManager, true, field_number.Caption, null, string.Empty, string.Empty);
            Field_controls.Add((IFieldControl)this.fieldControlNumber);
            #endregion
        
            #region Инициализация FieldControlNumberDoc
            FieldInt field_numberDoc = null;
            field_numberDoc = new FieldInt("NumberDoc", new object[] { 0 });
            field_numberDoc.Caption = resources.GetString("fieldControlNumberDoc.FieldCaption");
            field_numberDoc.ParentRow = null;
            fieldControlNumberDoc.ControlInit(journalParametersContainer_.GUIManager, null, field_numberDoc, false, journalParametersContainer_.DocumentManager, true, field_numberDoc.Caption, null, string.Empty, string.Empty);
            Field_controls.Add((IFieldControl)this.fieldControlNumberDoc);
            #endregion
        
            #region Инициализация FieldControlCreatedDT
            FieldDateTime field_CreatedDT = null;
            // The object array gets DateTime.Now as read when InitFields runs; each date field
            // below is built the same way.
            field_CreatedDT = new FieldDateTime("CreatedDT", new object[] { DateTime.Now });
            field_CreatedDT.Caption = resources.GetString("fieldControlCreatedDT.FieldCaption");
            field_CreatedDT.ParentRow = null;
            fieldControlCreatedDT.ControlInit(journalParametersContainer_.GUIManager, null, field_CreatedDT, false, journalParametersContainer_.DocumentManager, true, field_CreatedDT.Caption, null, string.Empty, string.Empty);
            Field_controls.Add((IFieldControl)this.fieldControlCreatedDT);
            #endregion
        
            #region Инициализация FieldControlCreatedDTDoc
            FieldDateTime field_CreatedDTDoc = null;
            field_CreatedDTDoc = new FieldDateTime("CreatedDTDoc", new object[] { DateTime.Now });
            field_CreatedDTDoc.Caption = resources.GetString("fieldControlCreatedDTDoc.FieldCaption");
            field_CreatedDTDoc.ParentRow = null;
            fieldControlCreatedDTDoc.ControlInit(journalParametersContainer_.GUIManager, null, field_CreatedDTDoc, false, journalParametersContainer_.DocumentManager, true, field_CreatedDTDoc.Caption, null, string.Empty, string.Empty);
            Field_controls.Add((IFieldControl)this.fieldControlCreatedDTDoc);
            #endregion
        
            #region Инициализация FieldControlCreatedBy
            FieldRow field_CreatedBy = null;
            // Row fields take the DocumentManager as a constructor argument, together with
            // Guid.Empty and the table name STDAcc_Account. CreatedByDoc and Owner are built with
            // the same arguments.
            field_CreatedBy = new FieldRow("CreatedBy", new object[] { Guid.Empty, dm, "STDAcc_Account", String.Empty, null });
            field_CreatedBy.Caption = resources.GetString("fieldControlCreatedBy.FieldCaption");
            field_CreatedBy.ParentRow = null;
            fieldControlCreatedBy.ControlInit(journalParametersContainer_.GUIManager, null, field_CreatedBy, false, journalParametersContainer_.DocumentManager, true, field_CreatedBy.Caption, null, string.Empty, string.Empty);
            Field_controls.Add((IFieldControl)this.fieldControlCreatedBy);
            #endregion
        
            #region Инициализация FieldControlCreatedByDoc
            FieldRow field_CreatedByDoc = null;
            field_CreatedByDoc = new FieldRow("CreatedByDoc", new object[] { Guid.Empty, dm, "STDAcc_Account", String.Empty, null });
            field_CreatedByDoc.Caption = resources.GetString("fieldControlCreatedByDoc.FieldCaption");
            field_CreatedByDoc.ParentRow = null;
            fieldControlCreatedByDoc.ControlInit(journalParametersContainer_.GUIManager, null, field_CreatedByDoc, false, journalParametersContainer_.DocumentManager, true, field_CreatedByDoc.Caption, null, string.Empty, string.Empty);
            Field_controls.Add((IFieldControl)this.fieldControlCreatedByDoc);
            #endregion
        
            #region Инициализация FieldControlName
            FieldString field_Name = null;
            field_Name = new FieldString("Name", new object[] { string.Empty });
            field_Name.Caption = resources.GetString("fieldControlName.FieldCaption");
            field_Name.ParentRow = null;
            fieldControlName.ControlInit(journalParametersContainer_.GUIManager, null, field_Name, false, journalParametersContainer_.DocumentManager, true, field_Name.Caption, null, string.Empty, string.Empty);
            Field_controls.Add((IFieldControl)this.fieldControlName);
            #endregion
        
            #region Инициализация FieldControlDocumentRef
            GalbeTec field_DocumentRef = null;
            // Built as GalbeTec with Q_Document, null and Guid.Empty, then bound to the
            // FieldControlDocument control.
            field_DocumentRef = new GalbeTec("DocumentRef", new object[] { "Q_Document", null, Guid.Empty });
            field_DocumentRef.Caption = resources.GetString("fieldControlDocumentRef.FieldCaption");
            field_DocumentRef.ParentRow = null;
            fieldControlDocumentRef.ControlInit(journalParametersContainer_.GUIManager, null, field_DocumentRef, false, journalParametersContainer_.DocumentManager, true, field_DocumentRef.Caption, null, string.Empty, string.Empty);
            Field_controls.Add((IFieldControl)this.fieldControlDocumentRef);
            #endregion
        
            #region Инициализация FieldControlIsActive
            FieldEnum field_IsActive = null;
            // The enum field starts from -1. Its DataTable, taken from the DocumentManager's
            // Boolean enumerator, is assigned before ControlInit, so the field already carries it
            // when it is bound.
            field_IsActive = new FieldEnum("IsActive", new object[] { -1 });
            field_IsActive.DataTable = dm.EnumeratorToDataTable("Boolean", false);
            field_IsActive.Caption = resources.GetString("fieldControlIsActive.FieldCaption");
            field_IsActive.ParentRow = null;
            fieldControlIsActive.ControlInit(journalParametersContainer_.GUIManager, null, field_IsActive, false, journalParametersContainer_.DocumentManager, true, field_IsActive.Caption, null, string.Empty, string.Empty);
            Field_controls.Add((IFieldControl)this.fieldControlIsActive);
            #endregion
        
            #region Инициализация FieldControlOwner
            FieldRow field_Owner = null;
            field_Owner = new FieldRow("Owner", new object[] { Guid.Empty, dm, "STDAcc_Account", String.Empty, null });
            field_Owner.Caption = resources.GetString("fieldControlOwner.FieldCaption");
            field_Owner.ParentRow = null;
            fieldControlOwner.ControlInit(journalParametersContainer_.GUIManager, null, field_Owner, false, journalParametersContainer_.DocumentManager, true, field_Owner.Caption, null, string.Empty, string.Empty);
            Field_controls.Add((IFieldControl)this.fieldControlOwner);
            #endregion
        
            #region Инициализация FieldControlStartDatePlan
            FieldDateTime field_StartDatePlan = null;
            field_StartDatePlan = new FieldDateTime("StartDatePlan", new object[] { DateTime.Now });
            field_StartDatePlan.Caption = resources.GetString("fieldControlStartDatePlan.FieldCaption");
            field_StartDatePlan.ParentRow = null;
            fieldControlStartDatePlan.ControlInit(journalParametersContainer_.GUIManager, null, field_StartDatePlan, false, journalParametersContainer_.DocumentManager, true, field_StartDatePlan.Caption, null, string.Empty, string.Empty);
            Field_controls.Add((IFieldControl)this.fieldControlStartDatePlan);
            #endregion
        
            #region Инициализация FieldControlStartDateActual
            FieldDateTime field_StartDateActual = null;
            field_StartDateActual = new FieldDateTime("StartDateActual", new object[] { DateTime.Now });
            field_StartDateActual.Caption = resources.GetString("fieldControlStartDateActual.FieldCaption");
            field_StartDateActual.ParentRow = null;
            fieldControlStartDateActual.ControlInit(journalParametersContainer_.GUIManager, null, field_StartDateActual, false, journalParametersContainer_.DocumentManager, true, field_StartDateActual.Caption, null, string.Empty, string.Empty);
            Field_controls.Add((IFieldControl)this.fieldControlStartDateActual);
            #endregion
        
            #region Инициализация FieldControlFinishDatePlan
            FieldDateTime field_FinishDatePlan = null;
            field_FinishDatePlan = new FieldDateTime("FinishDatePlan", new object[] { DateTime.Now });
            field_FinishDatePlan.Caption = resources.GetString("fieldControlFinishDatePlan.FieldCaption");
            field_FinishDatePlan.ParentRow = null;
            fieldControlFinishDatePlan.ControlInit(journalParametersContainer_.GUIManager, null, field_FinishDatePlan, false, journalParametersContainer_.DocumentManager, true, field_FinishDatePlan.Caption, null, string.Empty, string.Empty);
            Field_controls.Add((IFieldControl)this.fieldControlFinishDatePlan);
            #endregion
        
            #region Инициализация FieldControlFinishDateActual
            FieldDateTime field_FinishDateActual = null;
            field_FinishDateActual = new FieldDateTime("FinishDateActual", new object[] { DateTime.Now });
            field_FinishDateActual.Caption = resources.GetString("fieldControlFinishDateActual.FieldCaption");
            field_FinishDateActual.ParentRow = null;
            fieldControlFinishDateActual.ControlInit(journalParametersContainer_.GUIManager, null, field_FinishDateActual, false, journalParametersContainer_.DocumentManager, true, field_FinishDateActual.Caption, null, string.Empty, string.Empty);
            Field_controls.Add((IFieldControl)this.fieldControlFinishDateActual);
            #endregion
        
            #region Инициализация FieldControlDeadLine
            FieldDateTime field_DeadLine = null;
            field_DeadLine = new FieldDateTime("DeadLine", new object[] { DateTime.Now });
            field_DeadLine.Caption = resources.GetString("fieldControlDeadLine.FieldCaption");
            field_DeadLine.ParentRow = null;
            fieldControlDeadLine.ControlInit(journalParametersContainer_.GUIManager, null, field_DeadLine, false, journalParametersContainer_.DocumentManager, true, field_DeadLine.Caption, null, string.Empty, string.Empty);
            Field_controls.Add((IFieldControl)this.fieldControlDeadLine);
            #endregion
        
            // Runs after all fifteen controls are in Field_controls. If FieldHashTable has not
            // been read before, it is built during this call and so includes every control. The
            // bool result is ignored, so a missing or unreadable file leaves the controls with
            // their designer settings.
            FormSettingsSetFromFile(SettingsFileName);
        }
        /// <summary>
        /// Returns true only when the file exists, its text parses into a non-null
        /// ControlSettingsCollection, and writing that collection onto panelFilter completes. Any
        /// exception in reading, parsing or writing is caught and yields false.
        /// </summary>
        private bool FormSettingsSetFromFile(string fileName)
        {
            bool result = false;
            // File.Exists returns false for an empty or null name, so an unset settings file
            // simply returns false without touching the panel.
            if (File.Exists(fileName))
            {
                try
                {
                    var xeStr = File.ReadAllText(fileName);
                    var csCollection = ControlSettingsCollection.LoadSettings(xeStr);
                    // A null result from LoadSettings counts as failure and leaves the panel as it
                    // is.
                    if (csCollection != null)
                    {
                        // The parsed collection is passed both as the target and as the argument,
                        // along with the panel and the name-keyed FieldHashTable.
                        csCollection.ControlSettingsCollectionWrite(csCollection, panelFilter, FieldHashTable);
                        result = true;
                    }
                }
                catch { }
            }
            return result;
        }

        /// <summary>
        /// Локализация интерфейса
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {

            // Resources are applied only when interface localization is requested; otherwise this
            // override changes nothing.
            if (localizeParameters.LocalizeInterface)
            {
                // Each control's resources are looked up under its own field name, and $this
                // covers the user control itself. Field captions are read separately in InitFields
                // from the .FieldCaption keys.
                ComponentResourceManager resources = new ComponentResourceManager(typeof(JournalFilterUserControl));
                resources.ApplyResources(this, "$this");
                resources.ApplyResources(this.fieldControlNumber, "fieldControlNumber");
                resources.ApplyResources(this.fieldControlNumberDoc, "fieldControlNumberDoc");
                resources.ApplyResources(this.fieldControlCreatedDT, "fieldControlCreatedDT");
                resources.ApplyResources(this.fieldControlCreatedDTDoc, "fieldControlCreatedDTDoc");
                resources.ApplyResources(this.fieldControlCreatedBy, "fieldControlCreatedBy");
                resources.ApplyResources(this.fieldControlCreatedByDoc, "fieldControlCreatedByDoc");
                resources.ApplyResources(this.fieldControlName, "fieldControlName");
                resources.ApplyResources(this.fieldControlDocumentRef, "fieldControlDocumentRef");
                resources.ApplyResources(this.fieldControlIsActive, "fieldControlIsActive");
                resources.ApplyResources(this.fieldControlOwner, "fieldControlOwner");
                resources.ApplyResources(this.fieldControlStartDatePlan, "fieldControlStartDatePlan");
                resources.ApplyResources(this.fieldControlStartDateActual, "fieldControlStartDateActual");
                resources.ApplyResources(this.fieldControlFinishDatePlan, "fieldControlFinishDatePlan");
                resources.ApplyResources(this.fieldControlFinishDateActual, "fieldControlFinishDateActual");
                resources.ApplyResources(this.fieldControlDeadLine, "fieldControlDeadLine");

            }

        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are disposed only on an explicit dispose, while the base call
            // runs in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelFilter = new System.Windows.Forms.Panel();
            this.fieldControlNumber = new BELLERIA.GUI.Win.Fields.FieldControlInt();
            this.fieldControlNumberDoc = new BELLERIA.GUI.Win.Fields.FieldControlInt();
            this.fieldControlCreatedDT = new BELLERIA.GUI.Win.Fields.FieldControlDateTime();
            this.fieldControlCreatedDTDoc = new BELLERIA.GUI.Win.Fields.FieldControlDateTime();
            this.fieldControlCreatedBy = new BELLERIA.GUI.Win.Fields.FieldControlRow();
            this.fieldControlCreatedByDoc = new BELLERIA.GUI.Win.Fields.FieldControlRow();
            this.fieldControlName = new BELLERIA.GUI.Win.Fields.FieldControlString();
            this.fieldControlDocumentRef = new BELLERIA.GUI.Win.Fields.FieldControlDocument();
            this.fieldControlIsActive = new BELLERIA.GUI.Win.Fields.FieldControlEnum();
            this.fieldControlOwner = new BELLERIA.GUI.Win.Fields.FieldControlRow();
            this.fieldControlStartDatePlan = new BELLERIA.GUI.Win.Fields.FieldControlDateTime();
            this.fieldControlStartDateActual = new BELLERIA.GUI.Win.Fields.FieldControlDateTime();
            this.fieldControlFinishDatePlan = new BELLERIA.GUI.Win.Fields.FieldControlDateTime();
            this.fieldControlFinishDateActual = new BELLERIA.GUI.Win.Fields.FieldControlDateTime();
            this.fieldControlDeadLine = new BELLERIA.GUI.Win.Fields.FieldControlDateTime();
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
            this.panelFilter.Controls.Add(this.fieldControlNumberDoc);
            this.panelFilter.Controls.Add(this.fieldControlCreatedDT);
            this.panelFilter.Controls.Add(this.fieldControlCreatedDTDoc);
            this.panelFilter.Controls.Add(this.fieldControlCreatedBy);
            this.panelFilter.Controls.Add(this.fieldControlCreatedByDoc);
            this.panelFilter.Controls.Add(this.fieldControlName);
            this.panelFilter.Controls.Add(this.fieldControlDocumentRef);
            this.panelFilter.Controls.Add(this.fieldControlIsActive);
            this.panelFilter.Controls.Add(this.fieldControlOwner);
            this.panelFilter.Controls.Add(this.fieldControlStartDatePlan);
            this.panelFilter.Controls.Add(this.fieldControlStartDateActual);
            this.panelFilter.Controls.Add(this.fieldControlFinishDatePlan);
            this.panelFilter.Controls.Add(this.fieldControlFinishDateActual);
            this.panelFilter.Controls.Add(this.fieldControlDeadLine);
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
            // fieldControlNumberDoc
            // 
            this.fieldControlNumberDoc.AllowNull = true;
            this.fieldControlNumberDoc.IsFieldReadOnly = false;
            this.fieldControlNumberDoc.FilterMode = true;
            this.fieldControlNumberDoc.Location = new System.Drawing.Point(20, 70);
            this.fieldControlNumberDoc.Name = "fieldControlNumberDoc";
            this.fieldControlNumberDoc.Size = new System.Drawing.Size(220, 50);
            this.fieldControlNumberDoc.TabIndex = 0;
            // 
            // fieldControlCreatedDT
            // 
            this.fieldControlCreatedDT.AllowNull = true;
            this.fieldControlCreatedDT.IsFieldReadOnly = false;
            this.fieldControlCreatedDT.FilterMode = true;
            this.fieldControlCreatedDT.Location = new System.Drawing.Point(20, 120);
            this.fieldControlCreatedDT.Name = "fieldControlCreatedDT";
            this.fieldControlCreatedDT.Size = new System.Drawing.Size(220, 50);
            this.fieldControlCreatedDT.TabIndex = 0;
            // 
            // fieldControlCreatedDTDoc
            // 
            this.fieldControlCreatedDTDoc.AllowNull = true;
            this.fieldControlCreatedDTDoc.IsFieldReadOnly = false;
            this.fieldControlCreatedDTDoc.FilterMode = true;
            this.fieldControlCreatedDTDoc.Location = new System.Drawing.Point(20, 170);
            this.fieldControlCreatedDTDoc.Name = "fieldControlCreatedDTDoc";
            this.fieldControlCreatedDTDoc.Size = new System.Drawing.Size(220, 50);
            this.fieldControlCreatedDTDoc.TabIndex = 0;
            // 
            // fieldControlCreatedBy
            // 
            this.fieldControlCreatedBy.AllowNull = true;
            this.fieldControlCreatedBy.IsFieldReadOnly = false;
            this.fieldControlCreatedBy.FilterMode = true;
            this.fieldControlCreatedBy.Location = new System.Drawing.Point(20, 220);
            this.fieldControlCreatedBy.Name = "fieldControlCreatedBy";
            this.fieldControlCreatedBy.Size = new System.Drawing.Size(220, 50);
            this.fieldControlCreatedBy.TabIndex = 0;
            // 
            // fieldControlCreatedByDoc
            // 
            this.fieldControlCreatedByDoc.AllowNull = true;
            this.fieldControlCreatedByDoc.IsFieldReadOnly = false;
            this.fieldControlCreatedByDoc.FilterMode = true;
            this.fieldControlCreatedByDoc.Location = new System.Drawing.Point(20, 270);
            this.fieldControlCreatedByDoc.Name = "fieldControlCreatedByDoc";
            this.fieldControlCreatedByDoc.Size = new System.Drawing.Size(220, 50);
            this.fieldControlCreatedByDoc.TabIndex = 0;
            // 
            // fieldControlName
            // 
            this.fieldControlName.AllowNull = true;
            this.fieldControlName.IsFieldReadOnly = false;
            this.fieldControlName.FilterMode = true;
            this.fieldControlName.Location = new System.Drawing.Point(20, 320);
            this.fieldControlName.Name = "fieldControlName";
            this.fieldControlName.Size = new System.Drawing.Size(220, 50);
            this.fieldControlName.TabIndex = 0;
            // 
            // fieldControlDocumentRef
            // 
            this.fieldControlDocumentRef.AllowNull = true;
            this.fieldControlDocumentRef.IsFieldReadOnly = false;
            this.fieldControlDocumentRef.FilterMode = true;
            this.fieldControlDocumentRef.Location = new System.Drawing.Point(20, 370);
            this.fieldControlDocumentRef.Name = "fieldControlDocumentRef";
            this.fieldControlDocumentRef.Size = new System.Drawing.Size(220, 50);
            this.fieldControlDocumentRef.TabIndex = 0;
            // 
            // fieldControlIsActive
            // 
            this.fieldControlIsActive.AllowNull = true;
            this.fieldControlIsActive.IsFieldReadOnly = false;
            this.fieldControlIsActive.FilterMode = true;
            this.fieldControlIsActive.Location = new System.Drawing.Point(20, 420);
            this.fieldControlIsActive.Name = "fieldControlIsActive";
            this.fieldControlIsActive.Size = new System.Drawing.Size(220, 50);
            this.fieldControlIsActive.TabIndex = 0;
            // 
            // fieldControlOwner
            // 
            this.fieldControlOwner.AllowNull = true;
            this.fieldControlOwner.IsFieldReadOnly = false;
            this.fieldControlOwner.FilterMode = true;
            this.fieldControlOwner.Location = new System.Drawing.Point(20, 470);
            this.fieldControlOwner.Name = "fieldControlOwner";
            this.fieldControlOwner.Size = new System.Drawing.Size(220, 50);
            this.fieldControlOwner.TabIndex = 0;
            // 
            // fieldControlStartDatePlan
            // 
            this.fieldControlStartDatePlan.AllowNull = true;
            this.fieldControlStartDatePlan.IsFieldReadOnly = false;
            this.fieldControlStartDatePlan.FilterMode = true;
            this.fieldControlStartDatePlan.Location = new System.Drawing.Point(20, 520);
            this.fieldControlStartDatePlan.Name = "fieldControlStartDatePlan";
            this.fieldControlStartDatePlan.Size = new System.Drawing.Size(220, 50);
            this.fieldControlStartDatePlan.TabIndex = 0;
            // 
            // fieldControlStartDateActual
            // 
            this.fieldControlStartDateActual.AllowNull = true;
            this.fieldControlStartDateActual.IsFieldReadOnly = false;
            this.fieldControlStartDateActual.FilterMode = true;
            this.fieldControlStartDateActual.Location = new System.Drawing.Point(20, 570);
            this.fieldControlStartDateActual.Name = "fieldControlStartDateActual";
            this.fieldControlStartDateActual.Size = new System.Drawing.Size(220, 50);
            this.fieldControlStartDateActual.TabIndex = 0;
            // 
            // fieldControlFinishDatePlan
            // 
            this.fieldControlFinishDatePlan.AllowNull = true;
            this.fieldControlFinishDatePlan.IsFieldReadOnly = false;
            this.fieldControlFinishDatePlan.FilterMode = true;
            this.fieldControlFinishDatePlan.Location = new System.Drawing.Point(20, 620);
            this.fieldControlFinishDatePlan.Name = "fieldControlFinishDatePlan";
            this.fieldControlFinishDatePlan.Size = new System.Drawing.Size(220, 50);
            this.fieldControlFinishDatePlan.TabIndex = 0;
            // 
            // fieldControlFinishDateActual
            // 
            this.fieldControlFinishDateActual.AllowNull = true;
            this.fieldControlFinishDateActual.IsFieldReadOnly = false;
            this.fieldControlFinishDateActual.FilterMode = true;
            this.fieldControlFinishDateActual.Location = new System.Drawing.Point(20, 670);
            this.fieldControlFinishDateActual.Name = "fieldControlFinishDateActual";
            this.fieldControlFinishDateActual.Size = new System.Drawing.Size(220, 50);
            this.fieldControlFinishDateActual.TabIndex = 0;
            // 
            // fieldControlDeadLine
            // 
            this.fieldControlDeadLine.AllowNull = true;
            this.fieldControlDeadLine.IsFieldReadOnly = false;
            this.fieldControlDeadLine.FilterMode = true;
            this.fieldControlDeadLine.Location = new System.Drawing.Point(20, 720);
            this.fieldControlDeadLine.Name = "fieldControlDeadLine";
            this.fieldControlDeadLine.Size = new System.Drawing.Size(220, 50);
            this.fieldControlDeadLine.TabIndex = 0;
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
        #endregion

    }
}
