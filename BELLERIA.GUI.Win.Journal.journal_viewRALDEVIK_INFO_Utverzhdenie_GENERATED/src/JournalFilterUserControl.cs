/*
 * Builds the panel of journal filter fields and binds each control to a fresh BLL field that
 * starts at a default value. The constructor creates the designer controls and localizes them.
 * Init then stores the journal parameters container, and InitFields binds every control in filter
 * mode, appends it to Field_controls and finally restores saved layout from the settings file,
 * matched through FieldHashTable. The order matters: controls must exist before binding, and the
 * list must be complete before FieldHashTable is first read and cached. JournalFilterForm reads
 * Field_controls on OK, so the list order is the order of the resulting conditions.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Data;
using System.Windows.Forms;
using System.IO;
using System.Resources;
#region fd references

using BELLERIA.BLL;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Document;
using BELLERIA.GUI.Win;
using BELLERIA.GUI.Common.Types;
using BELLERIA.GUI.Win.Fields;
#endregion

namespace BELLERIA.GUI.Win.Journal.journal_viewRALDEVIK_INFO_Utverzhdenie_GENERATED
{
    /// <summary>Filter fields of the journal, one field control per filter column.</summary>
	public class JournalFilterUserControl : BELLERIA.GUI.Win.Common.LocalizableControlBase
	{			
		#region windows code
        /// <summary>
        /// The container whose layout the designer edits and the settings file restores. All filter
        /// controls are its direct children.
        /// </summary>
        private System.Windows.Forms.Panel panelFilter;
		#endregion
				
		#region  конструктор формы
		/// <summary>
		/// JournalFilterForm constructs this control in its own constructor and calls Init on it
		/// later from its own Init.
		/// </summary>
		public JournalFilterUserControl() {
			// Creates panelFilter and all field controls; doLocalize, called next, applies
			// resources to those control fields, so they must exist first.
			InitializeComponent();
			// Localization runs in the constructor, before Init. Captions and layout from
			// resources are therefore in place before fields are bound and before any saved
			// settings overwrite the layout.
			Localize(new BELLERIA.GUI.Win.LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
        }

        #endregion
        
        #region Поля
        
        /// <summary>
        /// Null until Init. While it is null, SettingsFileName returns an empty string.
        /// </summary>
        private IFDJournalParametersContainer journalParametersContainer_ = null;
        

        
        
        
        /// <summary>
        /// The field controls are public, so callers can read the entered filter values directly as
        /// well as through FieldHashTable.
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlDateTime fieldControlCreatedDT_From;
            
        /// <summary>
        /// JournalFilterForm reads the From/To pair as lower and upper bound on the single column
        /// "CreatedDT", after the _From or _To suffix is stripped from the field name.
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlDateTime fieldControlCreatedDT_To;
            
        /// <summary>
        /// Bound to a FieldRow over "STDAcc_Account"; when it is checked, JournalFilterForm filters
        /// the column "CreatedBy_ID" by the selected row id.
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlCreatedBy;
            
        /// <summary>
        /// Bound to a GalbeTec field; when it is checked, its DocumentID is matched on
        /// "QUAVEVIA_Ref_ID", or tested with equal_null when DocumentID is Guid.Empty.
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlDocument fieldControlQUAVEVIA_Ref;
            
        public BELLERIA.GUI.Win.Fields.FieldControlDocument fieldControlPrivoNexRef;
            
        /// <summary>
        /// With FinishedDT_To this forms the second range pair; both are FieldControlDateTime, as
        /// are the CreatedDT pair and DateOn.
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlDateTime fieldControlFinishedDT_From;
            
        public BELLERIA.GUI.Win.Fields.FieldControlDateTime fieldControlFinishedDT_To;
            
        /// <summary>
        /// The bound field name is plain "Year", with no suffix, so the form builds no range from
        /// it.
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlInterval fieldControlYear;
            
        /// <summary>
        /// Quarter and Month are enum controls; the form filters them by the chosen item's
        /// displayed text.
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlQuarter;
            
        public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlMonth;
            
        public BELLERIA.GUI.Win.Fields.FieldControlDateTime fieldControlDateOn;
            
        /// <summary>
        /// One of the six yes/no enum controls that InitFields binds to the "Boolean" enumerator.
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlIsYearSummary;
            
        public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlIsDelegated;
            
        /// <summary>
        /// One of three FieldControlDocument controls, each bound to a GalbeTec field; the form
        /// filters these on the field name plus "_ID".
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlDocument fieldControlDelegateApproverDRAROLIO;
            
        public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlIsSummary;
            
        /// <summary>
        /// One of three FieldControlRow controls, with CreatedBy and ApproverRef; each is bound to
        /// a FieldRow and filtered on its RowID.
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlReportTypeRef;
            
        public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlIsCalculated;
            
        public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlApproverRef;
            
        public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlIsSigned;
            
        public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlReportType;
            
        /// <summary>
        /// The only FieldControlString; a checked TagComment becomes a contains condition, so an
        /// empty entry still adds a contains condition with empty text.
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlTagComment;
            
        public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlIsSubSummary;
            
        /// <summary>
        /// Declared last, bound last and placed lowest, at y = 1120 in the designer layout.
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlInt fieldControlWeekNumber;
        

        /// <summary>
        /// Holds whatever filter the caller assigns, without checks. Nothing in this class reads or
        /// changes it.
        /// </summary>
        public IFDFilter Filter
        {
            get 
            {
      			return filter_;
            }
            set
            {
                filter_ = value;
            }
        }

        /// <summary>
        /// The list is filled by InitFields and is the source for FieldHashTable. Its order is the
        /// order the fields are bound below.
        /// </summary>
        public List<IFieldControl> Field_controls = new List<IFieldControl>();

        /// <summary>
        /// Null until a caller assigns Filter.
        /// </summary>
        protected IFDFilter filter_ = null;

        /// <summary>
        /// Полное имя файла, в котором храняться настройки фильтра журнала
        /// </summary>
        protected string settingsFileName_ = string.Empty;



        /// <summary>
        /// Lazily created by FieldHashTable and kept for the lifetime of the control.
        /// </summary>
        private Hashtable fieldHashTable_ = null;

        /// <summary>
        /// Stays null unless something assigns it; Dispose disposes it only when it is set.
        /// </summary>
        private System.ComponentModel.IContainer components = null;


        #endregion //Поля

        #region Свойство SettingsFileName
        /// <summary>
        /// Read during InitFields to locate the saved layout. The first non-blank name the
        /// container gives is cached in settingsFileName_, so a later Init with another container
        /// still returns that first name.
        /// </summary>
        public string SettingsFileName
        {
            get
            {
                // Before Init this returns an empty string. File.Exists then reports false for it,
                // so no settings are loaded.
                if (journalParametersContainer_ == null)
                    return (string.Empty);

                // A whitespace-only name counts as unset, so the container is asked again.
                if (!string.IsNullOrWhiteSpace(settingsFileName_))
                    return (settingsFileName_);

                // The container is cast to the BLL interface, so a container of any other type
                // throws InvalidCastException. If it returns null or blank, nothing is cached and
                // the container is asked again on the next read.
                settingsFileName_ = ((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).SettingsFilterFile; 

                // May be null if the container returns null; FormSettingsSetFromFile then finds no
                // file and applies nothing.
                return (settingsFileName_);

            }
        }
        #endregion

        #region Свойство FieldHashTable
        /// <summary>
        /// Хэш таблица для полей журнала.
        /// Ключь: Имя контрола, Объект: поле контрола
        /// </summary>
        public Hashtable FieldHashTable
        {
            get
            {
                if (null != fieldHashTable_)
                    return (fieldHashTable_);

                // Built once on first read and never rebuilt. Controls added to Field_controls
                // afterwards are not in the table.
                fieldHashTable_ = new Hashtable();
                // Iterates in Field_controls order, which is the order InitFields added the
                // controls.
                foreach (BELLERIA.GUI.Win.Fields.IFieldControl fieldControl in Field_controls)
                {
                    // The key is the control's Name, for example "fieldControlYear", and the value
                    // is the same control cast to FieldControlBase. Two controls with the same
                    // Name make Hashtable.Add throw ArgumentException. An entry that is not a
                    // Control makes the "as" cast yield null and the Name access throw.
                    fieldHashTable_.Add((fieldControl as System.Windows.Forms.Control).Name, (BELLERIA.GUI.Win.Fields.FieldControlBase)fieldControl);
                }

                // Every later read returns this same instance, so a change one caller makes to the
                // table is seen by all others, including the settings restore.
                return (fieldHashTable_);
            }
        }
        #endregion



        #region Public Methods


        /// <summary>
        /// Инициализация формы фильтра журнала.
        /// </summary>
        ///
        /// <param name="journalParametersContainer">Класс-контейнер параметров журнала</param>
        public void Init(IFDJournalParametersContainer journalParametersContainer)
        {
            // The container is stored before InitFields runs, because InitFields and
            // SettingsFileName both read it.
            journalParametersContainer_ = journalParametersContainer;
            InitFields();
        }

        #endregion

        #region Private Method
        /// <summary>
        /// Вариант с переносом части кода из конструктора формы в метод, что бы минимизировать объем доработки в коде
        /// </summary>
        private void InitFields()
        {
            // Both this manager and the DocumentManager passed to each ControlInit come from the
            // same cast. The container must implement IFDBLLJournalParametersContainer, or the
            // cast throws. A null container throws when DocumentManager is read.
            BELLERIA.BLL.IDocumentManager manager = ((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).DocumentManager;

            // Uses the same resource set as doLocalize, so field captions and control layout come
            // from one resource file.
            ResourceManager resourceManager = new System.ComponentModel.ComponentResourceManager(typeof(JournalFilterUserControl));

            // Controls are bound and registered only once. A second Init call replaces the stored
            // container but returns here, so the controls keep the fields and manager from the
            // first call, and the settings file is not read again. If a caller adds anything to
            // Field_controls before Init, this guard also skips all binding.
            if (Field_controls != null && Field_controls.Count > 0)
				return;

            
            // Every field below follows the same steps. The field name matches the filter column.
            // The caption is read from the resource key "<control name>.FieldCaption", and
            // ResourceManager returns null when that key is missing. The field has no parent row.
            // It is bound to its control in filter mode and then appended to Field_controls.
            BELLERIA.BLL.Fields.FieldDateTime field_CreatedDT_From = new BELLERIA.BLL.Fields.FieldDateTime("CreatedDT_From", DateTime.Now);
            // GetString without a culture argument looks up the thread's current UI culture; a
            // missing key yields a null caption, which is passed on to ControlInit as it is.
            field_CreatedDT_From.Caption = resourceManager.GetString("fieldControlCreatedDT_From.FieldCaption");
            field_CreatedDT_From.ParentRow = null;
            // Every ControlInit call here passes the same argument pattern; only the control, its
            // field and its caption change. FilterMode itself is already set in
            // InitializeComponent.
            this.fieldControlCreatedDT_From.ControlInit(journalParametersContainer_.GUIManager, null, field_CreatedDT_From, false,
                        ((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).DocumentManager, true, field_CreatedDT_From.Caption, null, string.Empty, string.Empty);
            // Add order fixes the order of Field_controls, the source FieldHashTable is built
            // from, and of the conditions the form adds to its AND group. After this first Add,
            // Count > 0 is what makes a second Init return early.
            Field_controls.Add(fieldControlCreatedDT_From);
            
            BELLERIA.BLL.Fields.FieldDateTime field_CreatedDT_To = new BELLERIA.BLL.Fields.FieldDateTime("CreatedDT_To", DateTime.Now);
            field_CreatedDT_To.Caption = resourceManager.GetString("fieldControlCreatedDT_To.FieldCaption");
            field_CreatedDT_To.ParentRow = null;
            this.fieldControlCreatedDT_To.ControlInit(journalParametersContainer_.GUIManager, null, field_CreatedDT_To, false,
                        ((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).DocumentManager, true, field_CreatedDT_To.Caption, null, string.Empty, string.Empty);
            Field_controls.Add(fieldControlCreatedDT_To);
            
            // Starts at Guid.Empty, so checking CreatedBy without choosing a row makes the form
            // add CreatedBy_ID equal_null rather than an id match.
            BELLERIA.BLL.Fields.FieldRow field_CreatedBy = new BELLERIA.BLL.Fields.FieldRow("CreatedBy", System.Guid.Empty, manager, "STDAcc_Account", string.Empty, null);
            field_CreatedBy.Caption = resourceManager.GetString("fieldControlCreatedBy.FieldCaption");
            field_CreatedBy.ParentRow = null;
            this.fieldControlCreatedBy.ControlInit(journalParametersContainer_.GUIManager, null, field_CreatedBy, false,
                        ((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).DocumentManager, true, field_CreatedBy.Caption, null, string.Empty, string.Empty);
            Field_controls.Add(fieldControlCreatedBy);
            
            // Starts with Guid.Empty as its document id; the form reads that id through
            // DocumentID.
            BELLERIA.BLL.Fields.GalbeTec field_QUAVEVIA_Ref = new BELLERIA.BLL.Fields.GalbeTec("QUAVEVIA_Ref", "QUAVEVIA", null, System.Guid.Empty);
            field_QUAVEVIA_Ref.Caption = resourceManager.GetString("fieldControlQUAVEVIA_Ref.FieldCaption");
            field_QUAVEVIA_Ref.ParentRow = null;
            this.fieldControlQUAVEVIA_Ref.ControlInit(journalParametersContainer_.GUIManager, null, field_QUAVEVIA_Ref, false,
                        ((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).DocumentManager, true, field_QUAVEVIA_Ref.Caption, null, string.Empty, string.Empty);
            Field_controls.Add(fieldControlQUAVEVIA_Ref);
            
            // Same pattern as QUAVEVIA_Ref but with "PRIVONEX" as the second argument; the form
            // filters it on "PrivoNexRef_ID".
            BELLERIA.BLL.Fields.GalbeTec field_PrivoNexRef = new BELLERIA.BLL.Fields.GalbeTec("PrivoNexRef", "PRIVONEX", null, System.Guid.Empty);
            field_PrivoNexRef.Caption = resourceManager.GetString("fieldControlPrivoNexRef.FieldCaption");
            field_PrivoNexRef.ParentRow = null;
            this.fieldControlPrivoNexRef.ControlInit(journalParametersContainer_.GUIManager, null, field_PrivoNexRef, false,
                        ((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).DocumentManager, true, field_PrivoNexRef.Caption, null, string.Empty, string.Empty);
            Field_controls.Add(fieldControlPrivoNexRef);
            
            // The FinishedDT pair works like the CreatedDT pair: both names strip to the column
            // "FinishedDT" in the form.
            BELLERIA.BLL.Fields.FieldDateTime field_FinishedDT_From = new BELLERIA.BLL.Fields.FieldDateTime("FinishedDT_From", DateTime.Now);
            field_FinishedDT_From.Caption = resourceManager.GetString("fieldControlFinishedDT_From.FieldCaption");
            field_FinishedDT_From.ParentRow = null;
            this.fieldControlFinishedDT_From.ControlInit(journalParametersContainer_.GUIManager, null, field_FinishedDT_From, false,
                        ((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).DocumentManager, true, field_FinishedDT_From.Caption, null, string.Empty, string.Empty);
            Field_controls.Add(fieldControlFinishedDT_From);
            
            BELLERIA.BLL.Fields.FieldDateTime field_FinishedDT_To = new BELLERIA.BLL.Fields.FieldDateTime("FinishedDT_To", DateTime.Now);
            field_FinishedDT_To.Caption = resourceManager.GetString("fieldControlFinishedDT_To.FieldCaption");
            field_FinishedDT_To.ParentRow = null;
            this.fieldControlFinishedDT_To.ControlInit(journalParametersContainer_.GUIManager, null, field_FinishedDT_To, false,
                        ((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).DocumentManager, true, field_FinishedDT_To.Caption, null, string.Empty, string.Empty);
            Field_controls.Add(fieldControlFinishedDT_To);
            
            // Year is the only field given a preset value range: the interval is limited to
            // -9999..9999 and starts at the current year. For example, a panel opened during year
            // Y shows Y, not the 0 passed to the constructor.
            BELLERIA.BLL.Fields.FieldInterval field_Year = new BELLERIA.BLL.Fields.FieldInterval("Year", 0);
            field_Year.MinimumValue= -9999;
            field_Year.MaximumValue= 9999;
            // Value is assigned after MinimumValue and MaximumValue, so the limits are already in
            // place when the current year is set.
            field_Year.Value= DateTime.Now.Year;
            field_Year.Caption = resourceManager.GetString("fieldControlYear.FieldCaption");
            field_Year.ParentRow = null;
            this.fieldControlYear.ControlInit(journalParametersContainer_.GUIManager, null, field_Year, false,
                        ((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).DocumentManager, true, field_Year.Caption, null, string.Empty, string.Empty);
            Field_controls.Add(fieldControlYear);
            
            // Enum fields start at -1 and take their choices from a named enumerator. Quarter uses
            // "Quarter" and Month uses "Months", and these names must match the enumerator names
            // exactly.
            BELLERIA.BLL.Fields.FieldEnum field_Quarter = new BELLERIA.BLL.Fields.FieldEnum("Quarter", -1);
            // The DataTable supplies the choices shown; the form later filters on the chosen
            // item's ViewValue text, not on the -1 start value.
            field_Quarter.DataTable = manager.EnumeratorToDataTable("Quarter", false);
            field_Quarter.Caption = resourceManager.GetString("fieldControlQuarter.FieldCaption");
            field_Quarter.ParentRow = null;
            this.fieldControlQuarter.ControlInit(journalParametersContainer_.GUIManager, null, field_Quarter, false,
                        ((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).DocumentManager, true, field_Quarter.Caption, null, string.Empty, string.Empty);
            Field_controls.Add(fieldControlQuarter);
            
            // The field name is "Month" while the enumerator is "Months"; the form filters the
            // column named by the field, "Month".
            BELLERIA.BLL.Fields.FieldEnum field_Month = new BELLERIA.BLL.Fields.FieldEnum("Month", -1);
            field_Month.DataTable = manager.EnumeratorToDataTable("Months", false);
            field_Month.Caption = resourceManager.GetString("fieldControlMonth.FieldCaption");
            field_Month.ParentRow = null;
            this.fieldControlMonth.ControlInit(journalParametersContainer_.GUIManager, null, field_Month, false,
                        ((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).DocumentManager, true, field_Month.Caption, null, string.Empty, string.Empty);
            Field_controls.Add(fieldControlMonth);
            
            // DateOn starts at DateTime.Now, time of day included. Unlike the CreatedDT and
            // FinishedDT pairs it has no _From/_To suffix, so the form builds no range from it.
            BELLERIA.BLL.Fields.FieldDateTime field_DateOn = new BELLERIA.BLL.Fields.FieldDateTime("DateOn", DateTime.Now);
            field_DateOn.Caption = resourceManager.GetString("fieldControlDateOn.FieldCaption");
            field_DateOn.ParentRow = null;
            this.fieldControlDateOn.ControlInit(journalParametersContainer_.GUIManager, null, field_DateOn, false,
                        ((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).DocumentManager, true, field_DateOn.Caption, null, string.Empty, string.Empty);
            Field_controls.Add(fieldControlDateOn);
            
            BELLERIA.BLL.Fields.FieldEnum field_IsYearSummary = new BELLERIA.BLL.Fields.FieldEnum("IsYearSummary", -1);
            // All yes/no flags share the "Boolean" enumerator. Each call builds its own DataTable,
            // so no flag's list is shared with another's.
            field_IsYearSummary.DataTable = manager.EnumeratorToDataTable("Boolean", false);
            field_IsYearSummary.Caption = resourceManager.GetString("fieldControlIsYearSummary.FieldCaption");
            field_IsYearSummary.ParentRow = null;
            this.fieldControlIsYearSummary.ControlInit(journalParametersContainer_.GUIManager, null, field_IsYearSummary, false,
                        ((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).DocumentManager, true, field_IsYearSummary.Caption, null, string.Empty, string.Empty);
            Field_controls.Add(fieldControlIsYearSummary);
            
            BELLERIA.BLL.Fields.FieldEnum field_IsDelegated = new BELLERIA.BLL.Fields.FieldEnum("IsDelegated", -1);
            field_IsDelegated.DataTable = manager.EnumeratorToDataTable("Boolean", false);
            field_IsDelegated.Caption = resourceManager.GetString("fieldControlIsDelegated.FieldCaption");
            field_IsDelegated.ParentRow = null;
            this.fieldControlIsDelegated.ControlInit(journalParametersContainer_.GUIManager, null, field_IsDelegated, false,
                        ((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).DocumentManager, true, field_IsDelegated.Caption, null, string.Empty, string.Empty);
            Field_controls.Add(fieldControlIsDelegated);
            
            // Uses "QUAVEVIA" like QUAVEVIA_Ref, but keeps its own field and its own column
            // "DelegateApproverDRAROLIO_ID" in the form's filter.
            BELLERIA.BLL.Fields.GalbeTec field_DelegateApproverDRAROLIO = new BELLERIA.BLL.Fields.GalbeTec("DelegateApproverDRAROLIO", "QUAVEVIA", null, System.Guid.Empty);
            field_DelegateApproverDRAROLIO.Caption = resourceManager.GetString("fieldControlDelegateApproverDRAROLIO.FieldCaption");
            field_DelegateApproverDRAROLIO.ParentRow = null;
            this.fieldControlDelegateApproverDRAROLIO.ControlInit(journalParametersContainer_.GUIManager, null, field_DelegateApproverDRAROLIO, false,
                        ((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).DocumentManager, true, field_DelegateApproverDRAROLIO.Caption, null, string.Empty, string.Empty);
            Field_controls.Add(fieldControlDelegateApproverDRAROLIO);
            
            BELLERIA.BLL.Fields.FieldEnum field_IsSummary = new BELLERIA.BLL.Fields.FieldEnum("IsSummary", -1);
            field_IsSummary.DataTable = manager.EnumeratorToDataTable("Boolean", false);
            field_IsSummary.Caption = resourceManager.GetString("fieldControlIsSummary.FieldCaption");
            field_IsSummary.ParentRow = null;
            this.fieldControlIsSummary.ControlInit(journalParametersContainer_.GUIManager, null, field_IsSummary, false,
                        ((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).DocumentManager, true, field_IsSummary.Caption, null, string.Empty, string.Empty);
            Field_controls.Add(fieldControlIsSummary);
            
            // A FieldRow over "SELTARA"; distinct from the ReportType enum further down, which
            // filters by text on the column "ReportType".
            BELLERIA.BLL.Fields.FieldRow field_ReportTypeRef = new BELLERIA.BLL.Fields.FieldRow("ReportTypeRef", System.Guid.Empty, manager, "SELTARA", string.Empty, null);
            field_ReportTypeRef.Caption = resourceManager.GetString("fieldControlReportTypeRef.FieldCaption");
            field_ReportTypeRef.ParentRow = null;
            this.fieldControlReportTypeRef.ControlInit(journalParametersContainer_.GUIManager, null, field_ReportTypeRef, false,
                        ((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).DocumentManager, true, field_ReportTypeRef.Caption, null, string.Empty, string.Empty);
            Field_controls.Add(fieldControlReportTypeRef);
            
            BELLERIA.BLL.Fields.FieldEnum field_IsCalculated = new BELLERIA.BLL.Fields.FieldEnum("IsCalculated", -1);
            field_IsCalculated.DataTable = manager.EnumeratorToDataTable("Boolean", false);
            field_IsCalculated.Caption = resourceManager.GetString("fieldControlIsCalculated.FieldCaption");
            field_IsCalculated.ParentRow = null;
            this.fieldControlIsCalculated.ControlInit(journalParametersContainer_.GUIManager, null, field_IsCalculated, false,
                        ((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).DocumentManager, true, field_IsCalculated.Caption, null, string.Empty, string.Empty);
            Field_controls.Add(fieldControlIsCalculated);
            
            // Same "STDAcc_Account" source as CreatedBy; the two differ only in field name and
            // therefore in filter column.
            BELLERIA.BLL.Fields.FieldRow field_ApproverRef = new BELLERIA.BLL.Fields.FieldRow("ApproverRef", System.Guid.Empty, manager, "STDAcc_Account", string.Empty, null);
            field_ApproverRef.Caption = resourceManager.GetString("fieldControlApproverRef.FieldCaption");
            field_ApproverRef.ParentRow = null;
            this.fieldControlApproverRef.ControlInit(journalParametersContainer_.GUIManager, null, field_ApproverRef, false,
                        ((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).DocumentManager, true, field_ApproverRef.Caption, null, string.Empty, string.Empty);
            Field_controls.Add(fieldControlApproverRef);
            
            BELLERIA.BLL.Fields.FieldEnum field_IsSigned = new BELLERIA.BLL.Fields.FieldEnum("IsSigned", -1);
            field_IsSigned.DataTable = manager.EnumeratorToDataTable("Boolean", false);
            field_IsSigned.Caption = resourceManager.GetString("fieldControlIsSigned.FieldCaption");
            field_IsSigned.ParentRow = null;
            this.fieldControlIsSigned.ControlInit(journalParametersContainer_.GUIManager, null, field_IsSigned, false,
                        ((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).DocumentManager, true, field_IsSigned.Caption, null, string.Empty, string.Empty);
            Field_controls.Add(fieldControlIsSigned);
            
            BELLERIA.BLL.Fields.FieldEnum field_ReportType = new BELLERIA.BLL.Fields.FieldEnum("ReportType", -1);
            // ReportType is the only enum here not built from "Boolean", "Quarter" or "Months".
            field_ReportType.DataTable = manager.EnumeratorToDataTable("RaldeVikInterval", false);
            field_ReportType.Caption = resourceManager.GetString("fieldControlReportType.FieldCaption");
            field_ReportType.ParentRow = null;
            this.fieldControlReportType.ControlInit(journalParametersContainer_.GUIManager, null, field_ReportType, false,
                        ((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).DocumentManager, true, field_ReportType.Caption, null, string.Empty, string.Empty);
            Field_controls.Add(fieldControlReportType);
            
            // Starts as an empty string; the form also turns a null FieldValue into an empty
            // string before the contains test.
            BELLERIA.BLL.Fields.FieldString field_TagComment = new BELLERIA.BLL.Fields.FieldString("TagComment", string.Empty);
            field_TagComment.Caption = resourceManager.GetString("fieldControlTagComment.FieldCaption");
            field_TagComment.ParentRow = null;
            this.fieldControlTagComment.ControlInit(journalParametersContainer_.GUIManager, null, field_TagComment, false,
                        ((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).DocumentManager, true, field_TagComment.Caption, null, string.Empty, string.Empty);
            Field_controls.Add(fieldControlTagComment);
            
            BELLERIA.BLL.Fields.FieldEnum field_IsSubSummary = new BELLERIA.BLL.Fields.FieldEnum("IsSubSummary", -1);
            field_IsSubSummary.DataTable = manager.EnumeratorToDataTable("Boolean", false);
            field_IsSubSummary.Caption = resourceManager.GetString("fieldControlIsSubSummary.FieldCaption");
            field_IsSubSummary.ParentRow = null;
            this.fieldControlIsSubSummary.ControlInit(journalParametersContainer_.GUIManager, null, field_IsSubSummary, false,
                        ((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).DocumentManager, true, field_IsSubSummary.Caption, null, string.Empty, string.Empty);
            Field_controls.Add(fieldControlIsSubSummary);
            
            // Starts at 0 with no range set, unlike Year.
            BELLERIA.BLL.Fields.FieldInt field_WeekNumber = new BELLERIA.BLL.Fields.FieldInt("WeekNumber", 0);
            field_WeekNumber.Caption = resourceManager.GetString("fieldControlWeekNumber.FieldCaption");
            field_WeekNumber.ParentRow = null;
            this.fieldControlWeekNumber.ControlInit(journalParametersContainer_.GUIManager, null, field_WeekNumber, false,
                        ((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).DocumentManager, true, field_WeekNumber.Caption, null, string.Empty, string.Empty);
            // WeekNumber is the last entry, so it is the last condition the form can add to its
            // AND group.
            Field_controls.Add(fieldControlWeekNumber);
            

            // Settings are applied only after every control is in Field_controls. FieldHashTable
            // is built from that list on first access and then cached, so reading it earlier would
            // freeze a partial table and the file's settings would miss the later controls.
            FormSettingsSetFromFile(SettingsFileName);
        }

        /// <summary>
        /// Восстановление состояния формы фильтра из файла fileName
        /// </summary>
        ///
        /// <param name="fileName">Имя файла, хранящего настройки нтерфейса формы журнала</param>
        ///
        /// <returns>true - в случае успеха, false - в случае ошибки</returns>
        private bool FormSettingsSetFromFile(string fileName)
        {
            // Stays false for a missing file, a null collection or any exception.
            bool resultValue = false;
            // File.Exists returns false rather than throwing for a null, empty or malformed path.
            // So a missing settings file name simply leaves the designer layout.
            if (File.Exists(fileName))
            {
                    // Any failure while reading or applying the settings is swallowed, and the
                    // method reports false. The panel then keeps the layout set in
                    // InitializeComponent and by localization.
                    try
                    {
                        // ReadAllText loads the whole file into one string, detecting the encoding
                        // from a byte order mark and otherwise reading UTF-8.
                        string settingsXMLString = File.ReadAllText(fileName);
                        // Parses that XML text; any exception thrown here lands in the catch
                        // below.
                        ControlSettingsCollection properties = ControlSettingsCollection.LoadSettings(settingsXMLString);
                        // A null collection is treated as "nothing to apply" rather than as an
                        // error, and the result stays false.
                        if (null != properties)
                        {
                            // Saved settings are matched to controls through FieldHashTable, so a
                            // control's Name must stay equal to the name stored in the settings
                            // file.
                            properties.ControlSettingsCollectionWrite(properties, panelFilter, FieldHashTable);
                            resultValue = true;
                        }
                    }
                    catch
                    {

                    }
            }
                // InitFields ignores this result, so a failed restore goes unreported.
                return (resultValue);
        }
        #endregion //Private Method

        #region Локализация формы
        /// <summary>
        /// Resources are applied only when the interface flag is set. Each control is looked up by
        /// its own name, so renaming a control also requires renaming its resource entries, and
        /// "$this" covers the control itself.
        /// </summary>
        protected override void doLocalize(BELLERIA.GUI.Win.LocalizeParameters localizeParameters)
        {
            // With the flag off nothing is applied, and the captions set through ControlInit stay
            // as they are.
            if (localizeParameters.LocalizeInterface)
            {
                // A new ComponentResourceManager is built on each call; ApplyResources looks up
                // the current UI culture's resources and falls back to the neutral ones.
                System.ComponentModel.ComponentResourceManager resourceManager = new System.ComponentModel.ComponentResourceManager(typeof(JournalFilterUserControl));
                // "$this" is applied first, so the control's own properties are set before those
                // of its children.
                resourceManager.ApplyResources(this, "$this");
                // Every field control declared above has one line here; a control left out would
                // keep only its designer values.
                resourceManager.ApplyResources(this.fieldControlCreatedDT_From, "fieldControlCreatedDT_From");
                resourceManager.ApplyResources(this.fieldControlCreatedDT_To, "fieldControlCreatedDT_To");
                resourceManager.ApplyResources(this.fieldControlCreatedBy, "fieldControlCreatedBy");
                resourceManager.ApplyResources(this.fieldControlQUAVEVIA_Ref, "fieldControlQUAVEVIA_Ref");
                resourceManager.ApplyResources(this.fieldControlPrivoNexRef, "fieldControlPrivoNexRef");
                resourceManager.ApplyResources(this.fieldControlFinishedDT_From, "fieldControlFinishedDT_From");
                resourceManager.ApplyResources(this.fieldControlFinishedDT_To, "fieldControlFinishedDT_To");
                resourceManager.ApplyResources(this.fieldControlYear, "fieldControlYear");
                resourceManager.ApplyResources(this.fieldControlQuarter, "fieldControlQuarter");
                resourceManager.ApplyResources(this.fieldControlMonth, "fieldControlMonth");
                resourceManager.ApplyResources(this.fieldControlDateOn, "fieldControlDateOn");
                resourceManager.ApplyResources(this.fieldControlIsYearSummary, "fieldControlIsYearSummary");
                resourceManager.ApplyResources(this.fieldControlIsDelegated, "fieldControlIsDelegated");
                resourceManager.ApplyResources(this.fieldControlDelegateApproverDRAROLIO, "fieldControlDelegateApproverDRAROLIO");
                resourceManager.ApplyResources(this.fieldControlIsSummary, "fieldControlIsSummary");
                resourceManager.ApplyResources(this.fieldControlReportTypeRef, "fieldControlReportTypeRef");
                resourceManager.ApplyResources(this.fieldControlIsCalculated, "fieldControlIsCalculated");
                resourceManager.ApplyResources(this.fieldControlApproverRef, "fieldControlApproverRef");
                resourceManager.ApplyResources(this.fieldControlIsSigned, "fieldControlIsSigned");
                resourceManager.ApplyResources(this.fieldControlReportType, "fieldControlReportType");
                resourceManager.ApplyResources(this.fieldControlTagComment, "fieldControlTagComment");
                resourceManager.ApplyResources(this.fieldControlIsSubSummary, "fieldControlIsSubSummary");
                resourceManager.ApplyResources(this.fieldControlWeekNumber, "fieldControlWeekNumber");
            }
        }
        #endregion

        #region windows code

        /// <summary> 
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            // Only the component container is released here. The child controls are disposed
            // through the base class with the rest of the control tree.
            if (disposing && (components != null))
            {
                // Runs only for an explicit Dispose call, not on the finalizer path, where
                // disposing is false.
                components.Dispose();
            }
            // Runs whether or not disposing is true.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Требуемый метод для поддержки конструктора - не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelFilter = new System.Windows.Forms.Panel();
            this.fieldControlCreatedDT_From = new BELLERIA.GUI.Win.Fields.FieldControlDateTime();
            this.fieldControlCreatedDT_To = new BELLERIA.GUI.Win.Fields.FieldControlDateTime();
            this.fieldControlCreatedBy = new BELLERIA.GUI.Win.Fields.FieldControlRow();
            this.fieldControlQUAVEVIA_Ref = new BELLERIA.GUI.Win.Fields.FieldControlDocument();
            this.fieldControlPrivoNexRef = new BELLERIA.GUI.Win.Fields.FieldControlDocument();
            this.fieldControlFinishedDT_From = new BELLERIA.GUI.Win.Fields.FieldControlDateTime();
            this.fieldControlFinishedDT_To = new BELLERIA.GUI.Win.Fields.FieldControlDateTime();
            this.fieldControlYear = new BELLERIA.GUI.Win.Fields.FieldControlInterval();
            this.fieldControlQuarter = new BELLERIA.GUI.Win.Fields.FieldControlEnum();
            this.fieldControlMonth = new BELLERIA.GUI.Win.Fields.FieldControlEnum();
            this.fieldControlDateOn = new BELLERIA.GUI.Win.Fields.FieldControlDateTime();
            this.fieldControlIsYearSummary = new BELLERIA.GUI.Win.Fields.FieldControlEnum();
            this.fieldControlIsDelegated = new BELLERIA.GUI.Win.Fields.FieldControlEnum();
            this.fieldControlDelegateApproverDRAROLIO = new BELLERIA.GUI.Win.Fields.FieldControlDocument();
            this.fieldControlIsSummary = new BELLERIA.GUI.Win.Fields.FieldControlEnum();
            this.fieldControlReportTypeRef = new BELLERIA.GUI.Win.Fields.FieldControlRow();
            this.fieldControlIsCalculated = new BELLERIA.GUI.Win.Fields.FieldControlEnum();
            this.fieldControlApproverRef = new BELLERIA.GUI.Win.Fields.FieldControlRow();
            this.fieldControlIsSigned = new BELLERIA.GUI.Win.Fields.FieldControlEnum();
            this.fieldControlReportType = new BELLERIA.GUI.Win.Fields.FieldControlEnum();
            this.fieldControlTagComment = new BELLERIA.GUI.Win.Fields.FieldControlString();
            this.fieldControlIsSubSummary = new BELLERIA.GUI.Win.Fields.FieldControlEnum();
            this.fieldControlWeekNumber = new BELLERIA.GUI.Win.Fields.FieldControlInt();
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
            this.panelFilter.Controls.Add(this.fieldControlCreatedDT_From);
            this.panelFilter.Controls.Add(this.fieldControlCreatedDT_To);
            this.panelFilter.Controls.Add(this.fieldControlCreatedBy);
            this.panelFilter.Controls.Add(this.fieldControlQUAVEVIA_Ref);
            this.panelFilter.Controls.Add(this.fieldControlPrivoNexRef);
            this.panelFilter.Controls.Add(this.fieldControlFinishedDT_From);
            this.panelFilter.Controls.Add(this.fieldControlFinishedDT_To);
            this.panelFilter.Controls.Add(this.fieldControlYear);
            this.panelFilter.Controls.Add(this.fieldControlQuarter);
            this.panelFilter.Controls.Add(this.fieldControlMonth);
            this.panelFilter.Controls.Add(this.fieldControlDateOn);
            this.panelFilter.Controls.Add(this.fieldControlIsYearSummary);
            this.panelFilter.Controls.Add(this.fieldControlIsDelegated);
            this.panelFilter.Controls.Add(this.fieldControlDelegateApproverDRAROLIO);
            this.panelFilter.Controls.Add(this.fieldControlIsSummary);
            this.panelFilter.Controls.Add(this.fieldControlReportTypeRef);
            this.panelFilter.Controls.Add(this.fieldControlIsCalculated);
            this.panelFilter.Controls.Add(this.fieldControlApproverRef);
            this.panelFilter.Controls.Add(this.fieldControlIsSigned);
            this.panelFilter.Controls.Add(this.fieldControlReportType);
            this.panelFilter.Controls.Add(this.fieldControlTagComment);
            this.panelFilter.Controls.Add(this.fieldControlIsSubSummary);
            this.panelFilter.Controls.Add(this.fieldControlWeekNumber);
            this.panelFilter.Name = "panelFilter";
            // 
            // fieldControlCreatedDT_From
            // 
            this.fieldControlCreatedDT_From.AllowNull = true;
            this.fieldControlCreatedDT_From.IsFieldReadOnly = false;
            this.fieldControlCreatedDT_From.FilterMode = true;
            this.fieldControlCreatedDT_From.Location = new System.Drawing.Point(20, 20);
            this.fieldControlCreatedDT_From.Name = "fieldControlCreatedDT_From";
            this.fieldControlCreatedDT_From.Size = new System.Drawing.Size(220, 50);
            this.fieldControlCreatedDT_From.TabIndex = 0;
            // 
            // fieldControlCreatedDT_To
            // 
            this.fieldControlCreatedDT_To.AllowNull = true;
            this.fieldControlCreatedDT_To.IsFieldReadOnly = false;
            this.fieldControlCreatedDT_To.FilterMode = true;
            this.fieldControlCreatedDT_To.Location = new System.Drawing.Point(20, 70);
            this.fieldControlCreatedDT_To.Name = "fieldControlCreatedDT_To";
            this.fieldControlCreatedDT_To.Size = new System.Drawing.Size(220, 50);
            this.fieldControlCreatedDT_To.TabIndex = 0;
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
            // fieldControlQUAVEVIA_Ref
            // 
            this.fieldControlQUAVEVIA_Ref.AllowNull = true;
            this.fieldControlQUAVEVIA_Ref.IsFieldReadOnly = false;
            this.fieldControlQUAVEVIA_Ref.FilterMode = true;
            this.fieldControlQUAVEVIA_Ref.Location = new System.Drawing.Point(20, 170);
            this.fieldControlQUAVEVIA_Ref.Name = "fieldControlQUAVEVIA_Ref";
            this.fieldControlQUAVEVIA_Ref.Size = new System.Drawing.Size(220, 50);
            this.fieldControlQUAVEVIA_Ref.TabIndex = 0;
            // 
            // fieldControlPrivoNexRef
            // 
            this.fieldControlPrivoNexRef.AllowNull = true;
            this.fieldControlPrivoNexRef.IsFieldReadOnly = false;
            this.fieldControlPrivoNexRef.FilterMode = true;
            this.fieldControlPrivoNexRef.Location = new System.Drawing.Point(20, 220);
            this.fieldControlPrivoNexRef.Name = "fieldControlPrivoNexRef";
            this.fieldControlPrivoNexRef.Size = new System.Drawing.Size(220, 50);
            this.fieldControlPrivoNexRef.TabIndex = 0;
            // 
            // fieldControlFinishedDT_From
            // 
            this.fieldControlFinishedDT_From.AllowNull = true;
            this.fieldControlFinishedDT_From.IsFieldReadOnly = false;
            this.fieldControlFinishedDT_From.FilterMode = true;
            this.fieldControlFinishedDT_From.Location = new System.Drawing.Point(20, 270);
            this.fieldControlFinishedDT_From.Name = "fieldControlFinishedDT_From";
            this.fieldControlFinishedDT_From.Size = new System.Drawing.Size(220, 50);
            this.fieldControlFinishedDT_From.TabIndex = 0;
            // 
            // fieldControlFinishedDT_To
            // 
            this.fieldControlFinishedDT_To.AllowNull = true;
            this.fieldControlFinishedDT_To.IsFieldReadOnly = false;
            this.fieldControlFinishedDT_To.FilterMode = true;
            this.fieldControlFinishedDT_To.Location = new System.Drawing.Point(20, 320);
            this.fieldControlFinishedDT_To.Name = "fieldControlFinishedDT_To";
            this.fieldControlFinishedDT_To.Size = new System.Drawing.Size(220, 50);
            this.fieldControlFinishedDT_To.TabIndex = 0;
            // 
            // fieldControlYear
            // 
            this.fieldControlYear.AllowNull = true;
            this.fieldControlYear.IsFieldReadOnly = false;
            this.fieldControlYear.FilterMode = true;
            this.fieldControlYear.Location = new System.Drawing.Point(20, 370);
            this.fieldControlYear.Name = "fieldControlYear";
            this.fieldControlYear.Size = new System.Drawing.Size(220, 50);
            this.fieldControlYear.TabIndex = 0;
            // 
            // fieldControlQuarter
            // 
            this.fieldControlQuarter.AllowNull = true;
            this.fieldControlQuarter.IsFieldReadOnly = false;
            this.fieldControlQuarter.FilterMode = true;
            this.fieldControlQuarter.Location = new System.Drawing.Point(20, 420);
            this.fieldControlQuarter.Name = "fieldControlQuarter";
            this.fieldControlQuarter.Size = new System.Drawing.Size(220, 50);
            this.fieldControlQuarter.TabIndex = 0;
            // 
            // fieldControlMonth
            // 
            this.fieldControlMonth.AllowNull = true;
            this.fieldControlMonth.IsFieldReadOnly = false;
            this.fieldControlMonth.FilterMode = true;
            this.fieldControlMonth.Location = new System.Drawing.Point(20, 470);
            this.fieldControlMonth.Name = "fieldControlMonth";
            this.fieldControlMonth.Size = new System.Drawing.Size(220, 50);
            this.fieldControlMonth.TabIndex = 0;
            // 
            // fieldControlDateOn
            // 
            this.fieldControlDateOn.AllowNull = true;
            this.fieldControlDateOn.IsFieldReadOnly = false;
            this.fieldControlDateOn.FilterMode = true;
            this.fieldControlDateOn.Location = new System.Drawing.Point(20, 520);
            this.fieldControlDateOn.Name = "fieldControlDateOn";
            this.fieldControlDateOn.Size = new System.Drawing.Size(220, 50);
            this.fieldControlDateOn.TabIndex = 0;
            // 
            // fieldControlIsYearSummary
            // 
            this.fieldControlIsYearSummary.AllowNull = true;
            this.fieldControlIsYearSummary.IsFieldReadOnly = false;
            this.fieldControlIsYearSummary.FilterMode = true;
            this.fieldControlIsYearSummary.Location = new System.Drawing.Point(20, 570);
            this.fieldControlIsYearSummary.Name = "fieldControlIsYearSummary";
            this.fieldControlIsYearSummary.Size = new System.Drawing.Size(220, 50);
            this.fieldControlIsYearSummary.TabIndex = 0;
            // 
            // fieldControlIsDelegated
            // 
            this.fieldControlIsDelegated.AllowNull = true;
            this.fieldControlIsDelegated.IsFieldReadOnly = false;
            this.fieldControlIsDelegated.FilterMode = true;
            this.fieldControlIsDelegated.Location = new System.Drawing.Point(20, 620);
            this.fieldControlIsDelegated.Name = "fieldControlIsDelegated";
            this.fieldControlIsDelegated.Size = new System.Drawing.Size(220, 50);
            this.fieldControlIsDelegated.TabIndex = 0;
            // 
            // fieldControlDelegateApproverDRAROLIO
            // 
            this.fieldControlDelegateApproverDRAROLIO.AllowNull = true;
            this.fieldControlDelegateApproverDRAROLIO.IsFieldReadOnly = false;
            this.fieldControlDelegateApproverDRAROLIO.FilterMode = true;
            this.fieldControlDelegateApproverDRAROLIO.Location = new System.Drawing.Point(20, 670);
            this.fieldControlDelegateApproverDRAROLIO.Name = "fieldControlDelegateApproverDRAROLIO";
            this.fieldControlDelegateApproverDRAROLIO.Size = new System.Drawing.Size(220, 50);
            this.fieldControlDelegateApproverDRAROLIO.TabIndex = 0;
            // 
            // fieldControlIsSummary
            // 
            this.fieldControlIsSummary.AllowNull = true;
            this.fieldControlIsSummary.IsFieldReadOnly = false;
            this.fieldControlIsSummary.FilterMode = true;
            this.fieldControlIsSummary.Location = new System.Drawing.Point(20, 720);
            this.fieldControlIsSummary.Name = "fieldControlIsSummary";
            this.fieldControlIsSummary.Size = new System.Drawing.Size(220, 50);
            this.fieldControlIsSummary.TabIndex = 0;
            // 
            // fieldControlReportTypeRef
            // 
            this.fieldControlReportTypeRef.AllowNull = true;
            this.fieldControlReportTypeRef.IsFieldReadOnly = false;
            this.fieldControlReportTypeRef.FilterMode = true;
            this.fieldControlReportTypeRef.Location = new System.Drawing.Point(20, 770);
            this.fieldControlReportTypeRef.Name = "fieldControlReportTypeRef";
            this.fieldControlReportTypeRef.Size = new System.Drawing.Size(220, 50);
            this.fieldControlReportTypeRef.TabIndex = 0;
            // 
            // fieldControlIsCalculated
            // 
            this.fieldControlIsCalculated.AllowNull = true;
            this.fieldControlIsCalculated.IsFieldReadOnly = false;
            this.fieldControlIsCalculated.FilterMode = true;
            this.fieldControlIsCalculated.Location = new System.Drawing.Point(20, 820);
            this.fieldControlIsCalculated.Name = "fieldControlIsCalculated";
            this.fieldControlIsCalculated.Size = new System.Drawing.Size(220, 50);
            this.fieldControlIsCalculated.TabIndex = 0;
            // 
            // fieldControlApproverRef
            // 
            this.fieldControlApproverRef.AllowNull = true;
            this.fieldControlApproverRef.IsFieldReadOnly = false;
            this.fieldControlApproverRef.FilterMode = true;
            this.fieldControlApproverRef.Location = new System.Drawing.Point(20, 870);
            this.fieldControlApproverRef.Name = "fieldControlApproverRef";
            this.fieldControlApproverRef.Size = new System.Drawing.Size(220, 50);
            this.fieldControlApproverRef.TabIndex = 0;
            // 
            // fieldControlIsSigned
            // 
            this.fieldControlIsSigned.AllowNull = true;
            this.fieldControlIsSigned.IsFieldReadOnly = false;
            this.fieldControlIsSigned.FilterMode = true;
            this.fieldControlIsSigned.Location = new System.Drawing.Point(20, 920);
            this.fieldControlIsSigned.Name = "fieldControlIsSigned";
            this.fieldControlIsSigned.Size = new System.Drawing.Size(220, 50);
            this.fieldControlIsSigned.TabIndex = 0;
            // 
            // fieldControlReportType
            // 
            this.fieldControlReportType.AllowNull = true;
            this.fieldControlReportType.IsFieldReadOnly = false;
            this.fieldControlReportType.FilterMode = true;
            this.fieldControlReportType.Location = new System.Drawing.Point(20, 970);
            this.fieldControlReportType.Name = "fieldControlReportType";
            this.fieldControlReportType.Size = new System.Drawing.Size(220, 50);
            this.fieldControlReportType.TabIndex = 0;
            // 
            // fieldControlTagComment
            // 
            this.fieldControlTagComment.AllowNull = true;
            this.fieldControlTagComment.IsFieldReadOnly = false;
            this.fieldControlTagComment.FilterMode = true;
            this.fieldControlTagComment.Location = new System.Drawing.Point(20, 1020);
            this.fieldControlTagComment.Name = "fieldControlTagComment";
            this.fieldControlTagComment.Size = new System.Drawing.Size(220, 50);
            this.fieldControlTagComment.TabIndex = 0;
            // 
            // fieldControlIsSubSummary
            // 
            this.fieldControlIsSubSummary.AllowNull = true;
            this.fieldControlIsSubSummary.IsFieldReadOnly = false;
            this.fieldControlIsSubSummary.FilterMode = true;
            this.fieldControlIsSubSummary.Location = new System.Drawing.Point(20, 1070);
            this.fieldControlIsSubSummary.Name = "fieldControlIsSubSummary";
            this.fieldControlIsSubSummary.Size = new System.Drawing.Size(220, 50);
            this.fieldControlIsSubSummary.TabIndex = 0;
            // 
            // fieldControlWeekNumber
            // 
            this.fieldControlWeekNumber.AllowNull = true;
            this.fieldControlWeekNumber.IsFieldReadOnly = false;
            this.fieldControlWeekNumber.FilterMode = true;
            this.fieldControlWeekNumber.Location = new System.Drawing.Point(20, 1120);
            this.fieldControlWeekNumber.Name = "fieldControlWeekNumber";
            this.fieldControlWeekNumber.Size = new System.Drawing.Size(220, 50);
            this.fieldControlWeekNumber.TabIndex = 0;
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
        #endregion //Windows code
	}
}
