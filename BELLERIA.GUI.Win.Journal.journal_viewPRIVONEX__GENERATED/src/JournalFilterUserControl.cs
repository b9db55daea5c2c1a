/*
 * Builds a scrollable panel of thirty filter field controls for a journal view and binds each one
 * to a business-layer field object. The constructor creates and localizes the controls. Init then
 * stores the parameters container and runs InitFields, which creates one captioned field per
 * control, calls ControlInit on it, adds it to Field_controls and finally tries to apply saved
 * control settings from the container's filter settings file. SettingsFileName and FieldHashTable
 * are lazily cached views over the container and Field_controls, so both depend on Init having run
 * first. DesignFilter hands the same panel to LayoutFormProvider.Edit together with a layout file
 * name.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;

using BELLERIA.BLL;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Journal.journal_viewPRIVONEX__GENERATED; 
using BELLERIA.Constants;
using BELLERIA.GUI.Common;
using BELLERIA.GUI.Common.Types;
using BELLERIA.GUI.Win;
using BELLERIA.GUI.Win.Common.FormLayout;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.Resources;

namespace BELLERIA.GUI.Win.Journal.journal_viewPRIVONEX__GENERATED
{
	/// <summary>
    /// Filter
	/// </summary>
    public partial class JournalFilterUserControl : BELLERIA.GUI.Win.Common.LocalizableControlBase
    {

        /// <summary>
        /// InitializeComponent must run before Localize, because doLocalize passes every field
        /// control to ApplyResources and those controls exist only once the designer method has
        /// created them. Resource values applied afterwards replace any designer-set property that
        /// also has a resource entry, so the control's resources can override positions, sizes or
        /// text set in InitializeComponent.
        /// </summary>
        public JournalFilterUserControl()
		{
			InitializeComponent();
            // Application.CurrentCulture is the current thread's culture, so it is the culture in
            // effect at construction time that is handed to Localize.
            Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));
        }


        /// <summary>
        /// Returns the path of the filter settings file, taken from the parameters container and
        /// cached after the first non-blank answer. Before Init it returns an empty string. If the
        /// container reports a null, empty or whitespace path, nothing is cached and the container
        /// is asked again on every read. Example: the first read gets "filter.xml" from the
        /// container and stores it, so a later change to the container's SettingsFilterFile is not
        /// seen.
        /// </summary>
        public string SettingsFileName
        {
            get
            {
                // No container means Init has not run. The empty result makes File.Exists return
                // false in FormSettingsSetFromFile, so no settings are loaded.
                if (this.journalParametersContainer_ == null) return string.Empty;
                
                if(!string.IsNullOrWhiteSpace(settingsFileName_))
                    return settingsFileName_;

                // The field is typed as the GUI interface, and this explicit cast to the BLL
                // interface throws InvalidCastException if the supplied container does not also
                // implement it. A null or blank result is returned as is and not cached.
                settingsFileName_ = ((BELLERIA.BLL.IFDBLLJournalParametersContainer)this.journalParametersContainer_).SettingsFilterFile;
                return settingsFileName_;
            }
        }

        /// <summary>
        /// Set only by Init. SettingsFileName and InitFields cast it to the BLL container interface
        /// to reach SettingsFilterFile and DocumentManager, while GUIManager is read through this
        /// GUI-typed reference.
        /// </summary>
        private BELLERIA.GUI.Win.IFDJournalParametersContainer journalParametersContainer_ = null;

        /// <summary>
        /// Filled by InitFields in panel order, one entry per field control, thirty after a full
        /// run. InitFields returns at once while this list has entries, so clearing it would let
        /// the controls be initialised again with new field objects.
        /// </summary>
        public List<IFieldControl> Field_controls = new List<IFieldControl>();

        /// <summary>
        /// Name-keyed lookup of the registered field controls, built on first read and then
        /// returned unchanged. The table is never rebuilt, so it must not be read before InitFields
        /// has filled Field_controls. In this class it is read only from FormSettingsSetFromFile,
        /// after all thirty controls have been added.
        /// </summary>
        public System.Collections.Hashtable FieldHashTable
        {
            get
            {
                if (fieldHashTable_ != null) return fieldHashTable_;

                fieldHashTable_ = new System.Collections.Hashtable();
                // Hashtable.Add throws ArgumentException on a duplicate key, so every control in
                // Field_controls needs a distinct Name. The designer gives each one a different
                // name. Each value is stored through an as-cast to FieldControlBase.
                foreach (IFieldControl fc in this.Field_controls)
                    fieldHashTable_.Add((fc as System.Windows.Forms.Control).Name, fc as FieldControlBase);

                return fieldHashTable_;
            }
        }


        /// <summary>
        /// Holds whatever filter object callers assign, through a plain get and set over filter_,
        /// with no validation.
        /// </summary>
        public BELLERIA.IFDFilter Filter
        {
            get { return filter_; }
            set { filter_ = value; }
        }



        protected BELLERIA.IFDFilter filter_ = null;

        #region Component Designer generated code

#pragma warning disable CS1591
        /// <summary>
        /// The controls are created and positioned in InitializeComponent. Each is 220 by 50 pixels
        /// at x = 20, stacked every 50 pixels from y = 20 down to y = 1470, inside panelFilter,
        /// whose AutoScroll lets the 372-pixel-high panel scroll through them. Every one has
        /// AllowNull and FilterMode set and IsFieldReadOnly cleared. Their names also serve as
        /// resource prefixes, caption keys and FieldHashTable keys.
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlName;
        public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlIsActive;
        public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlObjectTypeName;
        public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlSTDAccOwner;
        public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlTheIntervalStyle;
        public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlDayOfWeek;
        public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlAutoCreate;
        public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlReportTypeRef;
        public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlIsYearSummary;
        public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlIsAllowSubReports;
        public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlIsForceSubReports;
        public BELLERIA.GUI.Win.Fields.FieldControlInt fieldControlExcelPage;
        public BELLERIA.GUI.Win.Fields.FieldControlInt fieldControlExcelCol;
        public BELLERIA.GUI.Win.Fields.FieldControlInt fieldControlExcelRow;
        public BELLERIA.GUI.Win.Fields.FieldControlInt fieldControlExcelPageYear;
        public BELLERIA.GUI.Win.Fields.FieldControlInt fieldControlExcelColYear;
        public BELLERIA.GUI.Win.Fields.FieldControlInt fieldControlExcelRowYear;
        public BELLERIA.GUI.Win.Fields.FieldControlInt fieldControlExcelPageQarter;
        public BELLERIA.GUI.Win.Fields.FieldControlInt fieldControlExcelColQarter;
        public BELLERIA.GUI.Win.Fields.FieldControlInt fieldControlExcelRowQuarter;
        public BELLERIA.GUI.Win.Fields.FieldControlInt fieldControlExcelPageMonth;
        public BELLERIA.GUI.Win.Fields.FieldControlInt fieldControlExcelColMonth;
        public BELLERIA.GUI.Win.Fields.FieldControlInt fieldControlExcelRowMonth;
        public BELLERIA.GUI.Win.Fields.FieldControlInt fieldControlExcelPageDate;
        public BELLERIA.GUI.Win.Fields.FieldControlInt fieldControlExcelColDate;
        public BELLERIA.GUI.Win.Fields.FieldControlInt fieldControlExcelRowDate;
        public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlIsCalculated;
        public BELLERIA.GUI.Win.Fields.FieldControlDateTime fieldControlDateProceedFrom;
        public BELLERIA.GUI.Win.Fields.FieldControlDateTime fieldControlLastParsed;
        public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlControlCode;
        private System.Windows.Forms.Panel panelFilter;
#pragma warning restore CS1591
        #endregion

        /// <summary>
        /// Cache for SettingsFileName. It stays empty until the container first returns a non-blank
        /// path.
        /// </summary>
        protected string settingsFileName_ = string.Empty;


        /// <summary>
        /// Same as the two-argument overload, with no icon dictionary.
        /// </summary>
        public void DesignFilter(string file_name)
        {
            DesignFilter(file_name, null);
        }
        /// <summary>
        /// Gathers panelFilter, the layout properties file name and the optional icons into
        /// LayoutFormProviderProperties and passes them to LayoutFormProvider.Edit.
        /// </summary>
        public void DesignFilter(string file_name, Dictionary<string, Icon> icons)
        {
            

            BELLERIA.GUI.Win.Common.FormLayout.LayoutFormProviderProperties p;

            var source = this.panelFilter;

            // Nothing happens while the panel is not visible. In Windows Forms, Visible also reads
            // false when any parent is hidden, including a form that has not yet been shown.
            if (!source.Visible) return;

            // shwc is false, so buttonSaveAndCloseVisible is set to false for the edit.
            var shwc = false;


            p = new BELLERIA.GUI.Win.Common.FormLayout.LayoutFormProviderProperties();
            p.sourceControl = source;
            p.fileNameProperties = file_name;
            p.buttonSaveAndCloseVisible = shwc;
            p.allIconList = icons;
            // A new, empty table is passed on each call, and no entries are added to it here.
            p.controlsHandOperated = new System.Collections.Hashtable();

            BELLERIA.GUI.Win.Common.FormLayout.LayoutFormProvider.Edit(p);

        }

        /// <summary>
        /// Must be called after construction, before SettingsFileName or FieldHashTable are relied
        /// on. A null container makes InitFields throw NullReferenceException when it reads
        /// DocumentManager. A later call replaces the stored container, but InitFields returns as
        /// soon as Field_controls has entries, so the field controls keep the field objects and
        /// managers from the first call.
        /// </summary>
        public void Init(BELLERIA.GUI.Win.IFDJournalParametersContainer journalParametersContainer)
        {

            journalParametersContainer_ = journalParametersContainer;


            InitFields();
        }

        /// <summary>
        /// Builds one business-layer field per control, in panel order, binds it through
        /// ControlInit, and then tries to restore saved settings. Every block follows the same
        /// steps: create the field with its column name and start value, and for enumerations and
        /// row references supply a lookup source from the document manager. Then read the caption
        /// from the resource key "&lt;control name&gt;.FieldCaption", clear ParentRow, call
        /// ControlInit and register the control. Adding a field therefore takes a designer control,
        /// a block here, a caption resource entry and an ApplyResources line in doLocalize.
        /// </summary>
        void InitFields()
        {
            // dm is read before the guard below, so even a repeated call casts the container and
            // reads DocumentManager again.
            BELLERIA.BLL.IDocumentManager dm = ((BELLERIA.BLL.IFDBLLJournalParametersContainer)this.journalParametersContainer_).DocumentManager;
            
            // ResourceManager.GetString returns null for a missing key, so a field whose
            // "FieldCaption" entry is absent gets a null caption.
            System.ComponentModel.ComponentResourceManager res = new System.ComponentModel.ComponentResourceManager(typeof(JournalFilterUserControl));
            // Once any control is registered the method stops here, which also skips reloading the
            // settings file.
            if (Field_controls!=null && this.Field_controls.Count > 0) return;

            
            {
                // Text field bound to the Name column, starting from an empty string.
                BELLERIA.BLL.Fields.FieldString field = null;field = new FieldString("Name",string.Empty);
                field.Caption = res.GetString("fieldControlName.FieldCaption");
                field.ParentRow = null;
                // The same container is used twice: through the GUI interface for GUIManager and
                // through the BLL interface for DocumentManager. The other arguments are identical
                // for every field in this method, and field.Caption is passed again next to the
                // field itself.
                this.fieldControlName.ControlInit(journalParametersContainer_.GUIManager,
                    null,
                    field,
                    false,
                    ((BELLERIA.BLL.IFDBLLJournalParametersContainer)this.journalParametersContainer_).DocumentManager,
                    true,
                    field.Caption,
                    null,
                    string.Empty,
                    string.Empty);

                // The order of these Add calls fixes the order of Field_controls and so the order
                // in which FieldHashTable is filled.
                this.Field_controls.Add(this.fieldControlName);
            }

			{
				BELLERIA.BLL.Fields.FieldEnum field = null;
                // Every enumeration field in this method starts from -1 and gets its choice list
                // as a DataTable from dm.EnumeratorToDataTable.
                field = new FieldEnum("IsActive",-1);
				// The "Boolean" enumerator is shared by IsActive, AutoCreate, IsYearSummary,
				// IsAllowSubReports, IsForceSubReports and IsCalculated.
				field.DataTable = dm.EnumeratorToDataTable("Boolean",false);

                field.Caption = res.GetString("fieldControlIsActive.FieldCaption");
                field.ParentRow = null;
                this.fieldControlIsActive.ControlInit(journalParametersContainer_.GUIManager,
                    null,
                    field,
                    false,
                    ((BELLERIA.BLL.IFDBLLJournalParametersContainer)this.journalParametersContainer_).DocumentManager,
                    true,
                    field.Caption,
                    null,
                    string.Empty,
                    string.Empty);

                this.Field_controls.Add(this.fieldControlIsActive);
            }

            {
                BELLERIA.BLL.Fields.FieldString field = null;field = new FieldString("ObjectTypeName",string.Empty);
                field.Caption = res.GetString("fieldControlObjectTypeName.FieldCaption");
                field.ParentRow = null;
                this.fieldControlObjectTypeName.ControlInit(journalParametersContainer_.GUIManager,
                    null,
                    field,
                    false,
                    ((BELLERIA.BLL.IFDBLLJournalParametersContainer)this.journalParametersContainer_).DocumentManager,
                    true,
                    field.Caption,
                    null,
                    string.Empty,
                    string.Empty);

                this.Field_controls.Add(this.fieldControlObjectTypeName);
            }

			{
				BELLERIA.BLL.Fields.FieldRow field = null;
				// Row reference field starting from Guid.Empty. The FieldRow constructor receives
				// dm and the table name "STDAcc_Account" as its lookup source.
				field = new FieldRow("STDAccOwner", System.Guid.Empty , dm, "STDAcc_Account",string.Empty,null);

                field.Caption = res.GetString("fieldControlSTDAccOwner.FieldCaption");
                field.ParentRow = null;
                this.fieldControlSTDAccOwner.ControlInit(journalParametersContainer_.GUIManager,
                    null,
                    field,
                    false,
                    ((BELLERIA.BLL.IFDBLLJournalParametersContainer)this.journalParametersContainer_).DocumentManager,
                    true,
                    field.Caption,
                    null,
                    string.Empty,
                    string.Empty);

                this.Field_controls.Add(this.fieldControlSTDAccOwner);
            }

			{
				BELLERIA.BLL.Fields.FieldEnum field = null;
                field = new FieldEnum("TheIntervalStyle",-1);
				// The enumerator name differs from the column name here, as it does for DayOfWeek
				// with "DayInWeek", so the two are matched only by this call.
				field.DataTable = dm.EnumeratorToDataTable("RaldeVikInterval",false);

                field.Caption = res.GetString("fieldControlTheIntervalStyle.FieldCaption");
                field.ParentRow = null;
                this.fieldControlTheIntervalStyle.ControlInit(journalParametersContainer_.GUIManager,
                    null,
                    field,
                    false,
                    ((BELLERIA.BLL.IFDBLLJournalParametersContainer)this.journalParametersContainer_).DocumentManager,
                    true,
                    field.Caption,
                    null,
                    string.Empty,
                    string.Empty);

                this.Field_controls.Add(this.fieldControlTheIntervalStyle);
            }

			{
				BELLERIA.BLL.Fields.FieldEnum field = null;
                field = new FieldEnum("DayOfWeek",-1);
				field.DataTable = dm.EnumeratorToDataTable("DayInWeek",false);

                field.Caption = res.GetString("fieldControlDayOfWeek.FieldCaption");
                field.ParentRow = null;
                this.fieldControlDayOfWeek.ControlInit(journalParametersContainer_.GUIManager,
                    null,
                    field,
                    false,
                    ((BELLERIA.BLL.IFDBLLJournalParametersContainer)this.journalParametersContainer_).DocumentManager,
                    true,
                    field.Caption,
                    null,
                    string.Empty,
                    string.Empty);

                this.Field_controls.Add(this.fieldControlDayOfWeek);
            }

			{
				BELLERIA.BLL.Fields.FieldEnum field = null;
                field = new FieldEnum("AutoCreate",-1);
				field.DataTable = dm.EnumeratorToDataTable("Boolean",false);

                field.Caption = res.GetString("fieldControlAutoCreate.FieldCaption");
                field.ParentRow = null;
                this.fieldControlAutoCreate.ControlInit(journalParametersContainer_.GUIManager,
                    null,
                    field,
                    false,
                    ((BELLERIA.BLL.IFDBLLJournalParametersContainer)this.journalParametersContainer_).DocumentManager,
                    true,
                    field.Caption,
                    null,
                    string.Empty,
                    string.Empty);

                this.Field_controls.Add(this.fieldControlAutoCreate);
            }

			{
				BELLERIA.BLL.Fields.FieldRow field = null;
				// Same pattern as STDAccOwner, but the table name given is "SELTARA".
				field = new FieldRow("ReportTypeRef", System.Guid.Empty , dm, "SELTARA",string.Empty,null);

                field.Caption = res.GetString("fieldControlReportTypeRef.FieldCaption");
                field.ParentRow = null;
                this.fieldControlReportTypeRef.ControlInit(journalParametersContainer_.GUIManager,
                    null,
                    field,
                    false,
                    ((BELLERIA.BLL.IFDBLLJournalParametersContainer)this.journalParametersContainer_).DocumentManager,
                    true,
                    field.Caption,
                    null,
                    string.Empty,
                    string.Empty);

                this.Field_controls.Add(this.fieldControlReportTypeRef);
            }

			{
				BELLERIA.BLL.Fields.FieldEnum field = null;
                field = new FieldEnum("IsYearSummary",-1);
				field.DataTable = dm.EnumeratorToDataTable("Boolean",false);

                field.Caption = res.GetString("fieldControlIsYearSummary.FieldCaption");
                field.ParentRow = null;
                this.fieldControlIsYearSummary.ControlInit(journalParametersContainer_.GUIManager,
                    null,
                    field,
                    false,
                    ((BELLERIA.BLL.IFDBLLJournalParametersContainer)this.journalParametersContainer_).DocumentManager,
                    true,
                    field.Caption,
                    null,
                    string.Empty,
                    string.Empty);

                this.Field_controls.Add(this.fieldControlIsYearSummary);
            }

			{
				BELLERIA.BLL.Fields.FieldEnum field = null;
                field = new FieldEnum("IsAllowSubReports",-1);
				field.DataTable = dm.EnumeratorToDataTable("Boolean",false);

                field.Caption = res.GetString("fieldControlIsAllowSubReports.FieldCaption");
                field.ParentRow = null;
                this.fieldControlIsAllowSubReports.ControlInit(journalParametersContainer_.GUIManager,
                    null,
                    field,
                    false,
                    ((BELLERIA.BLL.IFDBLLJournalParametersContainer)this.journalParametersContainer_).DocumentManager,
                    true,
                    field.Caption,
                    null,
                    string.Empty,
                    string.Empty);

                this.Field_controls.Add(this.fieldControlIsAllowSubReports);
            }

			{
				BELLERIA.BLL.Fields.FieldEnum field = null;
                field = new FieldEnum("IsForceSubReports",-1);
				field.DataTable = dm.EnumeratorToDataTable("Boolean",false);

                field.Caption = res.GetString("fieldControlIsForceSubReports.FieldCaption");
                field.ParentRow = null;
                this.fieldControlIsForceSubReports.ControlInit(journalParametersContainer_.GUIManager,
                    null,
                    field,
                    false,
                    ((BELLERIA.BLL.IFDBLLJournalParametersContainer)this.journalParametersContainer_).DocumentManager,
                    true,
                    field.Caption,
                    null,
                    string.Empty,
                    string.Empty);

                this.Field_controls.Add(this.fieldControlIsForceSubReports);
            }

			{
				BELLERIA.BLL.Fields.FieldInt field = null;
                // Integer fields start at 0. The page, column and row triples for the plain, year,
                // quarter, month and date variants all repeat this block, with only the field name
                // and the control changing.
                field = new FieldInt("ExcelPage",0);

                field.Caption = res.GetString("fieldControlExcelPage.FieldCaption");
                field.ParentRow = null;
                this.fieldControlExcelPage.ControlInit(journalParametersContainer_.GUIManager,
                    null,
                    field,
                    false,
                    ((BELLERIA.BLL.IFDBLLJournalParametersContainer)this.journalParametersContainer_).DocumentManager,
                    true,
                    field.Caption,
                    null,
                    string.Empty,
                    string.Empty);

                this.Field_controls.Add(this.fieldControlExcelPage);
            }

			{
				BELLERIA.BLL.Fields.FieldInt field = null;
                field = new FieldInt("ExcelCol",0);

                field.Caption = res.GetString("fieldControlExcelCol.FieldCaption");
                field.ParentRow = null;
                this.fieldControlExcelCol.ControlInit(journalParametersContainer_.GUIManager,
                    null,
                    field,
                    false,
                    ((BELLERIA.BLL.IFDBLLJournalParametersContainer)this.journalParametersContainer_).DocumentManager,
                    true,
                    field.Caption,
                    null,
                    string.Empty,
                    string.Empty);

                this.Field_controls.Add(this.fieldControlExcelCol);
            }

			{
				BELLERIA.BLL.Fields.FieldInt field = null;
                field = new FieldInt("ExcelRow",0);

                field.Caption = res.GetString("fieldControlExcelRow.FieldCaption");
                field.ParentRow = null;
                this.fieldControlExcelRow.ControlInit(journalParametersContainer_.GUIManager,
                    null,
                    field,
                    false,
                    ((BELLERIA.BLL.IFDBLLJournalParametersContainer)this.journalParametersContainer_).DocumentManager,
                    true,
                    field.Caption,
                    null,
                    string.Empty,
                    string.Empty);

                this.Field_controls.Add(this.fieldControlExcelRow);
            }

			{
				BELLERIA.BLL.Fields.FieldInt field = null;
                field = new FieldInt("ExcelPageYear",0);

                field.Caption = res.GetString("fieldControlExcelPageYear.FieldCaption");
                field.ParentRow = null;
                this.fieldControlExcelPageYear.ControlInit(journalParametersContainer_.GUIManager,
                    null,
                    field,
                    false,
                    ((BELLERIA.BLL.IFDBLLJournalParametersContainer)this.journalParametersContainer_).DocumentManager,
                    true,
                    field.Caption,
                    null,
                    string.Empty,
                    string.Empty);

                this.Field_controls.Add(this.fieldControlExcelPageYear);
            }

			{
				BELLERIA.BLL.Fields.FieldInt field = null;
                field = new FieldInt("ExcelColYear",0);

                field.Caption = res.GetString("fieldControlExcelColYear.FieldCaption");
                field.ParentRow = null;
                this.fieldControlExcelColYear.ControlInit(journalParametersContainer_.GUIManager,
                    null,
                    field,
                    false,
                    ((BELLERIA.BLL.IFDBLLJournalParametersContainer)this.journalParametersContainer_).DocumentManager,
                    true,
                    field.Caption,
                    null,
                    string.Empty,
                    string.Empty);

                this.Field_controls.Add(this.fieldControlExcelColYear);
            }

			{
				BELLERIA.BLL.Fields.FieldInt field = null;
                field = new FieldInt("ExcelRowYear",0);

                field.Caption = res.GetString("fieldControlExcelRowYear.FieldCaption");
                field.ParentRow = null;
                this.fieldControlExcelRowYear.ControlInit(journalParametersContainer_.GUIManager,
                    null,
                    field,
                    false,
                    ((BELLERIA.BLL.IFDBLLJournalParametersContainer)this.journalParametersContainer_).DocumentManager,
                    true,
                    field.Caption,
                    null,
                    string.Empty,
                    string.Empty);

                this.Field_controls.Add(this.fieldControlExcelRowYear);
            }

			{
				BELLERIA.BLL.Fields.FieldInt field = null;
                // The resource key is spelled exactly as the control name, so
                // "fieldControlExcelPageQarter" must match the resources character for character.
                field = new FieldInt("ExcelPageQarter",0);

                field.Caption = res.GetString("fieldControlExcelPageQarter.FieldCaption");
                field.ParentRow = null;
                this.fieldControlExcelPageQarter.ControlInit(journalParametersContainer_.GUIManager,
                    null,
                    field,
                    false,
                    ((BELLERIA.BLL.IFDBLLJournalParametersContainer)this.journalParametersContainer_).DocumentManager,
                    true,
                    field.Caption,
                    null,
                    string.Empty,
                    string.Empty);

                this.Field_controls.Add(this.fieldControlExcelPageQarter);
            }

			{
				BELLERIA.BLL.Fields.FieldInt field = null;
                field = new FieldInt("ExcelColQarter",0);

                field.Caption = res.GetString("fieldControlExcelColQarter.FieldCaption");
                field.ParentRow = null;
                this.fieldControlExcelColQarter.ControlInit(journalParametersContainer_.GUIManager,
                    null,
                    field,
                    false,
                    ((BELLERIA.BLL.IFDBLLJournalParametersContainer)this.journalParametersContainer_).DocumentManager,
                    true,
                    field.Caption,
                    null,
                    string.Empty,
                    string.Empty);

                this.Field_controls.Add(this.fieldControlExcelColQarter);
            }

			{
				BELLERIA.BLL.Fields.FieldInt field = null;
                field = new FieldInt("ExcelRowQuarter",0);

                field.Caption = res.GetString("fieldControlExcelRowQuarter.FieldCaption");
                field.ParentRow = null;
                this.fieldControlExcelRowQuarter.ControlInit(journalParametersContainer_.GUIManager,
                    null,
                    field,
                    false,
                    ((BELLERIA.BLL.IFDBLLJournalParametersContainer)this.journalParametersContainer_).DocumentManager,
                    true,
                    field.Caption,
                    null,
                    string.Empty,
                    string.Empty);

                this.Field_controls.Add(this.fieldControlExcelRowQuarter);
            }
			{
				BELLERIA.BLL.Fields.FieldInt field = null;
                field = new FieldInt("ExcelPageMonth",0);

                field.Caption = res.GetString("fieldControlExcelPageMonth.FieldCaption");
                field.ParentRow = null;
                this.fieldControlExcelPageMonth.ControlInit(journalParametersContainer_.GUIManager,
                    null,
                    field,
                    false,
                    ((BELLERIA.BLL.IFDBLLJournalParametersContainer)this.journalParametersContainer_).DocumentManager,
                    true,
                    field.Caption,
                    null,
                    string.Empty,
                    string.Empty);

                this.Field_controls.Add(this.fieldControlExcelPageMonth);
            }

			{
				BELLERIA.BLL.Fields.FieldInt field = null;
                field = new FieldInt("ExcelColMonth",0);

                field.Caption = res.GetString("fieldControlExcelColMonth.FieldCaption");
                field.ParentRow = null;
                this.fieldControlExcelColMonth.ControlInit(journalParametersContainer_.GUIManager,
                    null,
                    field,
                    false,
                    ((BELLERIA.BLL.IFDBLLJournalParametersContainer)this.journalParametersContainer_).DocumentManager,
                    true,
                    field.Caption,
                    null,
                    string.Empty,
                    string.Empty);

                this.Field_controls.Add(this.fieldControlExcelColMonth);
            }

			{
				BELLERIA.BLL.Fields.FieldInt field = null;
                field = new FieldInt("ExcelRowMonth",0);

                field.Caption = res.GetString("fieldControlExcelRowMonth.FieldCaption");
                field.ParentRow = null;
                this.fieldControlExcelRowMonth.ControlInit(journalParametersContainer_.GUIManager,
                    null,
                    field,
                    false,
                    ((BELLERIA.BLL.IFDBLLJournalParametersContainer)this.journalParametersContainer_).DocumentManager,
                    true,
                    field.Caption,
                    null,
                    string.Empty,
                    string.Empty);

                this.Field_controls.Add(this.fieldControlExcelRowMonth);
            }

			{
				BELLERIA.BLL.Fields.FieldInt field = null;
                field = new FieldInt("ExcelPageDate",0);

                field.Caption = res.GetString("fieldControlExcelPageDate.FieldCaption");
                field.ParentRow = null;
                this.fieldControlExcelPageDate.ControlInit(journalParametersContainer_.GUIManager,
                    null,
                    field,
                    false,
                    ((BELLERIA.BLL.IFDBLLJournalParametersContainer)this.journalParametersContainer_).DocumentManager,
                    true,
                    field.Caption,
                    null,
                    string.Empty,
                    string.Empty);

                this.Field_controls.Add(this.fieldControlExcelPageDate);
            }

			{
				BELLERIA.BLL.Fields.FieldInt field = null;
                field = new FieldInt("ExcelColDate",0);

                field.Caption = res.GetString("fieldControlExcelColDate.FieldCaption");
                field.ParentRow = null;
                this.fieldControlExcelColDate.ControlInit(journalParametersContainer_.GUIManager,
                    null,
                    field,
                    false,
                    ((BELLERIA.BLL.IFDBLLJournalParametersContainer)this.journalParametersContainer_).DocumentManager,
                    true,
                    field.Caption,
                    null,
                    string.Empty,
                    string.Empty);

                this.Field_controls.Add(this.fieldControlExcelColDate);
            }

			{
				BELLERIA.BLL.Fields.FieldInt field = null;
                field = new FieldInt("ExcelRowDate",0);

                field.Caption = res.GetString("fieldControlExcelRowDate.FieldCaption");
                field.ParentRow = null;
                this.fieldControlExcelRowDate.ControlInit(journalParametersContainer_.GUIManager,
                    null,
                    field,
                    false,
                    ((BELLERIA.BLL.IFDBLLJournalParametersContainer)this.journalParametersContainer_).DocumentManager,
                    true,
                    field.Caption,
                    null,
                    string.Empty,
                    string.Empty);

                this.Field_controls.Add(this.fieldControlExcelRowDate);
            }

			{
				BELLERIA.BLL.Fields.FieldEnum field = null;
                field = new FieldEnum("IsCalculated",-1);
				field.DataTable = dm.EnumeratorToDataTable("Boolean",false);

                field.Caption = res.GetString("fieldControlIsCalculated.FieldCaption");
                field.ParentRow = null;
                this.fieldControlIsCalculated.ControlInit(journalParametersContainer_.GUIManager,
                    null,
                    field,
                    false,
                    ((BELLERIA.BLL.IFDBLLJournalParametersContainer)this.journalParametersContainer_).DocumentManager,
                    true,
                    field.Caption,
                    null,
                    string.Empty,
                    string.Empty);

                this.Field_controls.Add(this.fieldControlIsCalculated);
            }

			{
				BELLERIA.BLL.Fields.FieldDateTime field = null;
                // DateTime.Now is read when InitFields runs, so the start value is the moment of
                // initialisation, not of construction.
                field = new FieldDateTime("DateProceedFrom",DateTime.Now);

                field.Caption = res.GetString("fieldControlDateProceedFrom.FieldCaption");
                field.ParentRow = null;
                this.fieldControlDateProceedFrom.ControlInit(journalParametersContainer_.GUIManager,
                    null,
                    field,
                    false,
                    ((BELLERIA.BLL.IFDBLLJournalParametersContainer)this.journalParametersContainer_).DocumentManager,
                    true,
                    field.Caption,
                    null,
                    string.Empty,
                    string.Empty);

                this.Field_controls.Add(this.fieldControlDateProceedFrom);
            }

			{
				BELLERIA.BLL.Fields.FieldDateTime field = null;
                // Read a moment after the previous DateTime.Now, so the two start values can
                // differ slightly.
                field = new FieldDateTime("LastParsed",DateTime.Now);

                field.Caption = res.GetString("fieldControlLastParsed.FieldCaption");
                field.ParentRow = null;
                this.fieldControlLastParsed.ControlInit(journalParametersContainer_.GUIManager,
                    null,
                    field,
                    false,
                    ((BELLERIA.BLL.IFDBLLJournalParametersContainer)this.journalParametersContainer_).DocumentManager,
                    true,
                    field.Caption,
                    null,
                    string.Empty,
                    string.Empty);

                this.Field_controls.Add(this.fieldControlLastParsed);
            }
			{
				// This is the last block; after it, Field_controls holds all thirty controls.
				BELLERIA.BLL.Fields.FieldString field = null;field = new FieldString("ControlCode",string.Empty);
                field.Caption = res.GetString("fieldControlControlCode.FieldCaption");
                field.ParentRow = null;
                this.fieldControlControlCode.ControlInit(journalParametersContainer_.GUIManager,
                    null,
                    field,
                    false,
                    ((BELLERIA.BLL.IFDBLLJournalParametersContainer)this.journalParametersContainer_).DocumentManager,
                    true,
                    field.Caption,
                    null,
                    string.Empty,
                    string.Empty);

                this.Field_controls.Add(this.fieldControlControlCode);
            }



            // Saved settings are applied only after every control is registered, because
            // FormSettingsSetFromFile reads FieldHashTable, which is built once from
            // Field_controls on its first read. The method ends whatever the result, and a missing
            // or unreadable file leaves the designer layout in place.
            if (FormSettingsSetFromFile(SettingsFileName)) return;
            


        }

        /// <summary>
        /// Tries to apply the control settings saved in fileName to panelFilter and the registered
        /// field controls. It returns true only if the file exists, LoadSettings returns a
        /// collection and ControlSettingsCollectionWrite completes without throwing. File.Exists
        /// returns false for an empty or null path, so before Init nothing is attempted.
        /// </summary>
        private bool FormSettingsSetFromFile(string fileName)
        {
            bool f = false;
            if (System.IO.File.Exists(fileName))
            {
                // Any exception from reading, parsing or applying the settings is swallowed and
                // yields false. Settings already written before a failure stay applied.
                try
                {
                    string formSettings;
                    formSettings = System.IO.File.ReadAllText(fileName);
                    // LoadSettings receives the whole file text. A null result counts as failure
                    // without an exception.
                    var csc = BELLERIA.GUI.Win.Fields.ControlSettingsCollection.LoadSettings(formSettings);

                    if (csc != null)
                    {
                        // The collection is passed both as the receiver and as the first argument,
                        // together with the panel and the name-keyed table. Reading FieldHashTable
                        // here builds and caches it if this is its first use.
                        csc.ControlSettingsCollectionWrite(csc, panelFilter, this.FieldHashTable);
                        f = true;
                    }
                    

                }
                catch
                {
                }
            }

            return f;

        }

        /// <summary>
        /// Re-applies the type's resources to the control itself and to each of the thirty field
        /// controls, but only when LocalizeInterface is set. ApplyResources sets each property that
        /// has an entry under the given prefix, so every prefix must equal the control's name.
        /// panelFilter is not passed, so its designer values stay as they are.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            if (localizeParameters.LocalizeInterface)
            {
                // A new ComponentResourceManager is created on each call. The two-argument
                // ApplyResources overload resolves entries for the current UI culture.
                System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JournalFilterUserControl));
    			// "$this" is the Windows Forms designer's resource prefix for the control itself.
    			resources.ApplyResources(this, "$this");
    			resources.ApplyResources(this.fieldControlName, "fieldControlName");
                resources.ApplyResources(this.fieldControlIsActive, "fieldControlIsActive");
                resources.ApplyResources(this.fieldControlObjectTypeName, "fieldControlObjectTypeName");
                resources.ApplyResources(this.fieldControlSTDAccOwner, "fieldControlSTDAccOwner");
                resources.ApplyResources(this.fieldControlTheIntervalStyle, "fieldControlTheIntervalStyle");
                resources.ApplyResources(this.fieldControlDayOfWeek, "fieldControlDayOfWeek");
                resources.ApplyResources(this.fieldControlAutoCreate, "fieldControlAutoCreate");
                resources.ApplyResources(this.fieldControlReportTypeRef, "fieldControlReportTypeRef");
                resources.ApplyResources(this.fieldControlIsYearSummary, "fieldControlIsYearSummary");
                resources.ApplyResources(this.fieldControlIsAllowSubReports, "fieldControlIsAllowSubReports");
                resources.ApplyResources(this.fieldControlIsForceSubReports, "fieldControlIsForceSubReports");
                resources.ApplyResources(this.fieldControlExcelPage, "fieldControlExcelPage");
                resources.ApplyResources(this.fieldControlExcelCol, "fieldControlExcelCol");
                resources.ApplyResources(this.fieldControlExcelRow, "fieldControlExcelRow");
                resources.ApplyResources(this.fieldControlExcelPageYear, "fieldControlExcelPageYear");
                resources.ApplyResources(this.fieldControlExcelColYear, "fieldControlExcelColYear");
                resources.ApplyResources(this.fieldControlExcelRowYear, "fieldControlExcelRowYear");
                resources.ApplyResources(this.fieldControlExcelPageQarter, "fieldControlExcelPageQarter");
                resources.ApplyResources(this.fieldControlExcelColQarter, "fieldControlExcelColQarter");
                resources.ApplyResources(this.fieldControlExcelRowQuarter, "fieldControlExcelRowQuarter");
                resources.ApplyResources(this.fieldControlExcelPageMonth, "fieldControlExcelPageMonth");
                resources.ApplyResources(this.fieldControlExcelColMonth, "fieldControlExcelColMonth");
                resources.ApplyResources(this.fieldControlExcelRowMonth, "fieldControlExcelRowMonth");
                resources.ApplyResources(this.fieldControlExcelPageDate, "fieldControlExcelPageDate");
                resources.ApplyResources(this.fieldControlExcelColDate, "fieldControlExcelColDate");
                resources.ApplyResources(this.fieldControlExcelRowDate, "fieldControlExcelRowDate");
                resources.ApplyResources(this.fieldControlIsCalculated, "fieldControlIsCalculated");
                resources.ApplyResources(this.fieldControlDateProceedFrom, "fieldControlDateProceedFrom");
                resources.ApplyResources(this.fieldControlLastParsed, "fieldControlLastParsed");
                resources.ApplyResources(this.fieldControlControlCode, "fieldControlControlCode");
            }
        }
        /// <summary>
        /// Cache behind FieldHashTable. It is null until the first read and is never reset.
        /// </summary>
        Hashtable fieldHashTable_ = null;
    }
}
