/*
 * Hosts a fixed set of journal filter field editors on one scrolling panel, and binds each editor
 * to a field model built from a journal parameters container. The constructor creates and
 * localizes the editors, but they stay unbound until Init is called. Init stores the container and
 * then runs InitFields once. InitFields binds every editor in designer order, records it in
 * Field_controls, and finally applies saved layout settings from the container's settings file.
 * The settings are matched to editors by control name through FieldHashTable. DesignFilter opens
 * the layout editor on the same panel.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Xml.Serialization;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields;
using static BELLERIA.Common.IconManager;
using BELLERIA.Constants;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Win.Common.FormLayout;
using BELLERIA.GUI.Win.Fields;
using System.Windows.Forms;
using BELLERIA.BLL;
using BELLERIA.GUI.Win.Journal;

namespace BELLERIA.GUI.Win.Journal.journal_viewQUAVEVIA_RPTCHECK__GENERATED
{
    public class JournalFilterUserControl : LocalizableControlBase
    {
        #region .Designer.

        private System.Windows.Forms.Panel panelFilter;

        /// <summary>
        /// Created in InitializeComponent but unusable as filters until InitFields has called
        /// ControlInit on each of them.
        /// </summary>
        public FieldControlDocument fieldControlDRAROLIORef;
        public FieldControlDocument fieldControlReportRef;
        public FieldControlString fieldControlCode;
        public FieldControlInterval fieldControlYear;
        public FieldControlEnum fieldControlQuarter;
        public FieldControlEnum fieldControlMonth;
        public FieldControlEnum fieldControlIsSummary;
        public FieldControlRow fieldControlCreatedBy;


        #endregion .Designer. 

        #region Filter 

         /// <summary>
         /// Only stores and returns filter_, with no other logic.
         /// </summary>
         public IFDFilter Filter
        {
            get => filter_;
            set
            {
                filter_ = value;
            }
        }
        /// <summary>
        /// Filled by InitFields in designer order. Once the list is non-empty, later InitFields
        /// calls return before binding anything.
        /// </summary>
        public List<IFieldControl> Field_controls = new List<IFieldControl>();
        
        /// <summary>
        /// Stays null until Init runs. While it is null, SettingsFileName yields an empty string.
        /// </summary>
        private IFDJournalParametersContainer journalParametersContainer_ = null;

        #endregion Filter 

        #region Settings
        protected IFDFilter filter_ = null;
        /// <summary>
        /// Caches the container's settings file name after the first non-blank read.
        /// </summary>
        protected string settingsFileName_ = string.Empty;
        /// <summary>
        /// Built lazily from Field_controls on first read and never rebuilt afterwards.
        /// </summary>
        Hashtable fieldHashTable_ = null;

        #endregion Settings

        #region Construct / Destruct

        /// <summary>
        /// Конструктор
        /// </summary>
        public JournalFilterUserControl()
        {
            InitializeComponent();

            Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));
        }

        #endregion  Construct / Destruct

        #region SettingsFileName

        /// <summary>
        /// Имя файла с настройками
        /// </summary>
        public string SettingsFileName
        {
            get
            {
                // Before Init there is no container, so the file name is empty and File.Exists
                // later fails.
                if (journalParametersContainer_ == null)
                    return string.Empty;
                if (!string.IsNullOrWhiteSpace(settingsFileName_))
                    return settingsFileName_;

                // A blank value from the container is stored but not treated as cached, so the
                // next read asks the container again.
                settingsFileName_ = journalParametersContainer_.SettingsFilterFile;

                return settingsFileName_;
            }
        }

        #endregion SettingsFileName

        #region FieldHashTable
        /// <summary>
        /// Хэш-таблица полей. Для удобства.
        /// </summary>
        public Hashtable FieldHashTable
        {
            get
            {
                if (fieldHashTable_ != null)
                    return fieldHashTable_;

                // The table is assigned before it is filled, so later reads reuse this instance.
                fieldHashTable_ = new Hashtable();

                foreach (IFieldControl component in Field_controls)
                {
                    // The key is the control's Name from InitializeComponent, for example
                    // "fieldControlCode". Hashtable.Add throws if two editors share a name.
                    fieldHashTable_.Add((component as Control).Name, (FieldControlBase)component);
                }
                return fieldHashTable_;
            }
        }

        #endregion FieldHashTable

        #region Дизайн фильтра

        public void DesignFilter(string file_name)
        {
            DesignFilter(file_name, null);
        }

        /// <summary>
        /// Opens the layout editor on panelFilter. The icons argument may be null, which is what
        /// the one-argument overload passes.
        /// </summary>
        public void DesignFilter(string file_name, Dictionary<string, Icon> icons)
        {
            var sourceControl = panelFilter;

            // A hidden panel means no layout editor is opened.
            if (!((Control)sourceControl).Visible) return;
            const bool buttonSaveAndCloseVisible = false;
            var prop = new LayoutFormProviderProperties
            {
                sourceControl = sourceControl,
                fileNameProperties = file_name,
                buttonSaveAndCloseVisible = buttonSaveAndCloseVisible,
                allIconList = icons,
                controlsHandOperated = new Hashtable()
            };
            LayoutFormProvider.Edit(prop);
        }

        #endregion Дизайн фильтра

        #region Init

        /// <summary>
        /// Call this after construction and before using the editors. A second call replaces the
        /// stored container, but InitFields keeps the editors bound to the first one.
        /// </summary>
        public void Init(BELLERIA.GUI.Win.IFDJournalParametersContainer journalParametersContainer)
        {
            journalParametersContainer_ = journalParametersContainer;
            InitFields();
        }

        private void InitFields()
        {
            // The document manager supplies the enumeration tables for the three enum editors and
            // the row source for the CreatedBy editor.
            var mngr = journalParametersContainer_.DocumentManager;
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(JournalFilterUserControl));
            // This guard makes binding happen only once per control instance.
            if (Field_controls != null && Field_controls.Count > 0) return;
            // Every editor follows the same steps. A field model is built and given a caption from
            // the resource key "<controlName>.FieldCaption" with no parent row. The editor is then
            // bound through ControlInit with the container's GUI and document managers. Finally it
            // is appended to Field_controls.
            GalbeTec field140 = null;
            // The two document-reference editors use GalbeTec models that start with Guid.Empty.
            field140 = new GalbeTec("DRAROLIORef", "QUAVEVIA", null, Guid.Empty);
                field140.Caption = resources.GetString("fieldControlDRAROLIORef.FieldCaption");
                field140.ParentRow = null;
                fieldControlDRAROLIORef.ControlInit(journalParametersContainer_.GUIManager,
                null, field140, false, 
                journalParametersContainer_.DocumentManager, true, field140.Caption, null, string.Empty, string.Empty);
            Field_controls.Add(fieldControlDRAROLIORef);
            GalbeTec field141 = null;
            field141 = new GalbeTec("ReportRef", "PRIVONEX", null, Guid.Empty);
                field141.Caption = resources.GetString("fieldControlReportRef.FieldCaption");
                field141.ParentRow = null;
                fieldControlReportRef.ControlInit(journalParametersContainer_.GUIManager,
                null, field141, false, 
                journalParametersContainer_.DocumentManager, true, field141.Caption, null, string.Empty, string.Empty);
            Field_controls.Add(fieldControlReportRef);
            FieldString field142 = null;
            // The Code filter starts as an empty string.
            field142 = new FieldString("Code", new object[] { string.Empty });
                field142.Caption = resources.GetString("fieldControlCode.FieldCaption");
                field142.ParentRow = null;
                fieldControlCode.ControlInit(journalParametersContainer_.GUIManager,
                null, field142, false, 
                journalParametersContainer_.DocumentManager, true, field142.Caption, null, string.Empty, string.Empty);
            Field_controls.Add(fieldControlCode);
            FieldInterval field143 = null;
            // The constructor's 0 is replaced a few lines below. The accepted range is -9999 to
            // 9999.
            field143 = new FieldInterval("Year", new object[] {0});
                field143.MinimumValue = -9999;
                field143.MaximumValue = 9999;
                // The Year filter defaults to the local clock's year at the time Init runs.
                field143.Value = DateTime.Now.Year;
                field143.Caption = resources.GetString("fieldControlYear.FieldCaption");
                field143.ParentRow = null;
                fieldControlYear.ControlInit(journalParametersContainer_.GUIManager,
                null, field143, false, 
                journalParametersContainer_.DocumentManager, true, field143.Caption, null, string.Empty, string.Empty);
            Field_controls.Add(fieldControlYear);
            FieldEnum field144 = null;
            // The Quarter, Month and IsSummary editors start at -1. Their choice lists are the
            // enumerations "Quarter", "Months" and "Boolean" loaded from the document manager.
            field144 = new FieldEnum("Quarter", new object[] {-1});
                field144.DataTable = mngr.EnumeratorToDataTable("Quarter", false);
                field144.Caption = resources.GetString("fieldControlQuarter.FieldCaption");
                field144.ParentRow = null;
                fieldControlQuarter.ControlInit(journalParametersContainer_.GUIManager,
                null, field144, false, 
                journalParametersContainer_.DocumentManager, true, field144.Caption, null, string.Empty, string.Empty);
            Field_controls.Add(fieldControlQuarter);
            FieldEnum field145 = null;
            field145 = new FieldEnum("Month", new object[] {-1});
                field145.DataTable = mngr.EnumeratorToDataTable("Months", false);
                field145.Caption = resources.GetString("fieldControlMonth.FieldCaption");
                field145.ParentRow = null;
                fieldControlMonth.ControlInit(journalParametersContainer_.GUIManager,
                null, field145, false, 
                journalParametersContainer_.DocumentManager, true, field145.Caption, null, string.Empty, string.Empty);
            Field_controls.Add(fieldControlMonth);
            FieldEnum field146 = null;
            field146 = new FieldEnum("IsSummary", new object[] {-1});
                field146.DataTable = mngr.EnumeratorToDataTable("Boolean", false);
                field146.Caption = resources.GetString("fieldControlIsSummary.FieldCaption");
                field146.ParentRow = null;
                fieldControlIsSummary.ControlInit(journalParametersContainer_.GUIManager,
                null, field146, false, 
                journalParametersContainer_.DocumentManager, true, field146.Caption, null, string.Empty, string.Empty);
            Field_controls.Add(fieldControlIsSummary);
            FieldRow field147 = null;
            // Looks up rows from "STDAcc_Account" and starts with Guid.Empty.
            field147 = new FieldRow("CreatedBy", Guid.Empty, mngr, "STDAcc_Account", string.Empty, null);
                field147.Caption = resources.GetString("fieldControlCreatedBy.FieldCaption");
                field147.ParentRow = null;
                fieldControlCreatedBy.ControlInit(journalParametersContainer_.GUIManager,
                null, field147, false, 
                journalParametersContainer_.DocumentManager, true, field147.Caption, null, string.Empty, string.Empty);
            Field_controls.Add(fieldControlCreatedBy);

            // This must come last. FieldHashTable is built from Field_controls on its first read,
            // so reading it before all eight editors are added would leave the missing ones out of
            // the cached table for good.
            FormSettingsSetFromFile(SettingsFileName);
        }
        #endregion Init

        #region Settings

        /// <summary>
        /// Returns true only when the file exists, its text parses to a non-null collection, and
        /// writing the settings to the panel completes. Any exception is swallowed and the method
        /// returns false.
        /// </summary>
        private bool FormSettingsSetFromFile(string fileName)
        {
            var readIsOk = false;

            if (File.Exists(fileName))
            {
                try
                {
                    var visualSettingsText = File.ReadAllText(fileName);
                    // The whole file text is parsed in one call. A null result means the panel is
                    // left unchanged.
                    var visualSettings = ControlSettingsCollection.LoadSettings(visualSettingsText);

                    if (visualSettings != null)
                    {
                        // Applies the parsed settings to panelFilter, using the name-keyed editor
                        // table to match entries to controls.
                        visualSettings.
                        ControlSettingsCollectionWrite(visualSettings, panelFilter, FieldHashTable);
                        readIsOk = true;
                    }

                }
                catch
                {
                }

            }
            return readIsOk;
        }

        #endregion Settings
        
        #region EventHandlers

       /// <summary>
        /// Обработчик локализации
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            
            // Does nothing unless interface localization is requested. The constructor's call sets
            // that flag.
            if (!localizeParameters.LocalizeInterface)
                return;
                 
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(JournalFilterUserControl));

            // "$this" applies the resources for the control itself, and each following call
            // applies the resources for one editor, keyed by its control name.
            resources.ApplyResources(this, "$this");
            resources.ApplyResources(fieldControlDRAROLIORef, "fieldControlDRAROLIORef");
            resources.ApplyResources(fieldControlReportRef, "fieldControlReportRef");
            resources.ApplyResources(fieldControlCode, "fieldControlCode");
            resources.ApplyResources(fieldControlYear, "fieldControlYear");
            resources.ApplyResources(fieldControlQuarter, "fieldControlQuarter");
            resources.ApplyResources(fieldControlMonth, "fieldControlMonth");
            resources.ApplyResources(fieldControlIsSummary, "fieldControlIsSummary");
            resources.ApplyResources(fieldControlCreatedBy, "fieldControlCreatedBy");
        }

        #endregion EventHandlers

        #region Dispose

        protected override void Dispose(bool disposing)
        {
            // Releases the designer container, if one exists, before the base class disposes the
            // control.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion Dispose

        #region .Designer.     

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Lays out the eight editors at x = 20, stepping y by 50 from 20 to 370, each 220 by 50
        /// with TabIndex 0. The panel fills the control and auto-scrolls, so editors below its
        /// visible height are reached by scrolling.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelFilter = new System.Windows.Forms.Panel();
            this.fieldControlDRAROLIORef = new BELLERIA.GUI.Win.Fields.FieldControlDocument();
            this.fieldControlReportRef = new BELLERIA.GUI.Win.Fields.FieldControlDocument();
            this.fieldControlCode = new BELLERIA.GUI.Win.Fields.FieldControlString();
            this.fieldControlYear = new BELLERIA.GUI.Win.Fields.FieldControlInterval();
            this.fieldControlQuarter = new BELLERIA.GUI.Win.Fields.FieldControlEnum();
            this.fieldControlMonth = new BELLERIA.GUI.Win.Fields.FieldControlEnum();
            this.fieldControlIsSummary = new BELLERIA.GUI.Win.Fields.FieldControlEnum();
            this.fieldControlCreatedBy = new BELLERIA.GUI.Win.Fields.FieldControlRow();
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
            this.panelFilter.Controls.Add(this.fieldControlDRAROLIORef);
            this.panelFilter.Controls.Add(this.fieldControlReportRef);
            this.panelFilter.Controls.Add(this.fieldControlCode);
            this.panelFilter.Controls.Add(this.fieldControlYear);
            this.panelFilter.Controls.Add(this.fieldControlQuarter);
            this.panelFilter.Controls.Add(this.fieldControlMonth);
            this.panelFilter.Controls.Add(this.fieldControlIsSummary);
            this.panelFilter.Controls.Add(this.fieldControlCreatedBy);
            this.panelFilter.Name = "panelFilter";
            // 
            // fieldControlDRAROLIORef
            // 
            this.fieldControlDRAROLIORef.AllowNull = true;
            this.fieldControlDRAROLIORef.IsFieldReadOnly = false;
            this.fieldControlDRAROLIORef.FilterMode = true;
            this.fieldControlDRAROLIORef.Location = new System.Drawing.Point(20, 20);
            this.fieldControlDRAROLIORef.Name = "fieldControlDRAROLIORef";
            this.fieldControlDRAROLIORef.Size = new System.Drawing.Size(220, 50);
            this.fieldControlDRAROLIORef.TabIndex = 0;
            // 
            // fieldControlReportRef
            // 
            this.fieldControlReportRef.AllowNull = true;
            this.fieldControlReportRef.IsFieldReadOnly = false;
            this.fieldControlReportRef.FilterMode = true;
            this.fieldControlReportRef.Location = new System.Drawing.Point(20, 70);
            this.fieldControlReportRef.Name = "fieldControlReportRef";
            this.fieldControlReportRef.Size = new System.Drawing.Size(220, 50);
            this.fieldControlReportRef.TabIndex = 0;
            // 
            // fieldControlCode
            // 
            this.fieldControlCode.AllowNull = true;
            this.fieldControlCode.IsFieldReadOnly = false;
            this.fieldControlCode.FilterMode = true;
            this.fieldControlCode.Location = new System.Drawing.Point(20, 120);
            this.fieldControlCode.Name = "fieldControlCode";
            this.fieldControlCode.Size = new System.Drawing.Size(220, 50);
            this.fieldControlCode.TabIndex = 0;
            // 
            // fieldControlYear
            // 
            this.fieldControlYear.AllowNull = true;
            this.fieldControlYear.IsFieldReadOnly = false;
            this.fieldControlYear.FilterMode = true;
            this.fieldControlYear.Location = new System.Drawing.Point(20, 170);
            this.fieldControlYear.Name = "fieldControlYear";
            this.fieldControlYear.Size = new System.Drawing.Size(220, 50);
            this.fieldControlYear.TabIndex = 0;
            // 
            // fieldControlQuarter
            // 
            this.fieldControlQuarter.AllowNull = true;
            this.fieldControlQuarter.IsFieldReadOnly = false;
            this.fieldControlQuarter.FilterMode = true;
            this.fieldControlQuarter.Location = new System.Drawing.Point(20, 220);
            this.fieldControlQuarter.Name = "fieldControlQuarter";
            this.fieldControlQuarter.Size = new System.Drawing.Size(220, 50);
            this.fieldControlQuarter.TabIndex = 0;
            // 
            // fieldControlMonth
            // 
            this.fieldControlMonth.AllowNull = true;
            this.fieldControlMonth.IsFieldReadOnly = false;
            this.fieldControlMonth.FilterMode = true;
            this.fieldControlMonth.Location = new System.Drawing.Point(20, 270);
            this.fieldControlMonth.Name = "fieldControlMonth";
            this.fieldControlMonth.Size = new System.Drawing.Size(220, 50);
            this.fieldControlMonth.TabIndex = 0;
            // 
            // fieldControlIsSummary
            // 
            this.fieldControlIsSummary.AllowNull = true;
            this.fieldControlIsSummary.IsFieldReadOnly = false;
            this.fieldControlIsSummary.FilterMode = true;
            this.fieldControlIsSummary.Location = new System.Drawing.Point(20, 320);
            this.fieldControlIsSummary.Name = "fieldControlIsSummary";
            this.fieldControlIsSummary.Size = new System.Drawing.Size(220, 50);
            this.fieldControlIsSummary.TabIndex = 0;
            // 
            // fieldControlCreatedBy
            // 
            this.fieldControlCreatedBy.AllowNull = true;
            this.fieldControlCreatedBy.IsFieldReadOnly = false;
            this.fieldControlCreatedBy.FilterMode = true;
            this.fieldControlCreatedBy.Location = new System.Drawing.Point(20, 370);
            this.fieldControlCreatedBy.Name = "fieldControlCreatedBy";
            this.fieldControlCreatedBy.Size = new System.Drawing.Size(220, 50);
            this.fieldControlCreatedBy.TabIndex = 0;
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

        #endregion .Designer.
    }
}
