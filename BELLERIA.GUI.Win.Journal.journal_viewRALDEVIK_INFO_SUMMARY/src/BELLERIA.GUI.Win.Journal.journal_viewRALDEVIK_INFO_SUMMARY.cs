/*
 * Builds and hosts a journal filter panel whose field controls are bound to business-layer field
 * objects. The constructor lays out the controls and localizes them. `Init` must then be called:
 * it stores the parameters container, and `InitFields` uses that container to create one field per
 * control, bind it with `ControlInit` and record it in `Field_controls`. Only after the list is
 * complete does `InitFields` restore the saved layout, reading it through `SettingsFileName` and
 * `FieldHashTable`. `DesignFilter` separately opens the layout editor on the same panel, writing
 * to a given properties file.
 */
#define TRACE

using BELLERIA.GUI.Win;
using BELLERIA.GUI.Common;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;
using BELLERIA.GUI.Win.Common.FormLayout;
using System.Resources;
using System.ComponentModel.Design;

namespace BELLERIA.GUI.Win.Journal.journal_viewRALDEVIK_INFO_SUMMARY
{
	public partial class JournalFilterUserControl : BELLERIA.GUI.Win.Common.LocalizableControlBase
	{
		/// <summary>
		/// Filled by `InitFields` in initialization order; a non-empty list is the signal that
		/// fields were already built, and `FieldHashTable` is derived from it.
		/// </summary>
		public List<BELLERIA.GUI.Win.Fields.IFieldControl> Field_controls = new List<BELLERIA.GUI.Win.Fields.IFieldControl>();
		/// <summary>
		/// Null until `Init` runs; while null, `SettingsFileName` returns an empty string.
		/// </summary>
		private BELLERIA.GUI.Win.IFDJournalParametersContainer journalParametersContainer_ = null;
		protected BELLERIA.IFDFilter filter_ = null;
		public BELLERIA.IFDFilter Filter { get { return filter_; } set { filter_ = value; } }

		/// <summary>
		/// Caches the resolved settings path; an empty or whitespace value means it has not been
		/// resolved yet.
		/// </summary>
		protected string settingsFileName_ = string.Empty;
		/// <summary>
		/// Built lazily by `FieldHashTable` and never rebuilt afterwards.
		/// </summary>
		private Hashtable fieldHashTable_ = null;

		/// <summary>
		/// `InitializeComponent` must run before `Localize`, because `doLocalize` applies resources
		/// to the field controls it creates.
		/// </summary>
		public JournalFilterUserControl()
		{
			InitializeComponent();
			Localize(new BELLERIA.GUI.Win.LocalizeParameters(Application.CurrentCulture, false, true, false));
			
		}

		/// <summary>
		/// Returns empty before `Init`. Otherwise it caches the container's `SettingsFilterFile` on
		/// first use, but only once that value is non-blank; a blank value is fetched again on
		/// every call.
		/// </summary>
		public string SettingsFileName
		{
			get
			{
				if (journalParametersContainer_ == null)
					return string.Empty;

				if (!string.IsNullOrWhiteSpace(settingsFileName_))
					return settingsFileName_;

				settingsFileName_ = journalParametersContainer_.SettingsFilterFile;

				return settingsFileName_;
			}
		}

		/// <summary>
		/// Maps each control's `Name` to the control, cast to `FieldControlBase`; the cast yields
		/// null for a control of another type. The table is built on first access from whatever
		/// `Field_controls` holds then, so reading it before `InitFields` finishes caches an
		/// incomplete table.
		/// </summary>
		public Hashtable FieldHashTable
		{
			get
			{
				if (fieldHashTable_ != null)
					return fieldHashTable_;

				fieldHashTable_ = new Hashtable();
				foreach (BELLERIA.GUI.Win.Fields.IFieldControl fldCtrl in Field_controls)
				{
					// `Hashtable.Add` throws `ArgumentException` on a duplicate key, so every
					// control in the list needs a distinct `Name`.
					fieldHashTable_.Add((fldCtrl as Control).Name, (fldCtrl as BELLERIA.GUI.Win.Fields.FieldControlBase));
				}

				return fieldHashTable_;
			}
		}

		/// <summary>
		/// Same as the two-argument overload, with no icon list.
		/// </summary>
		public void DesignFilter(string file_name)
		{
			DesignFilter(file_name, null);
		}

		/// <summary>
		/// Opens the layout editor on `panelFilter`, storing properties in `file_name`; nothing
		/// happens when the panel is hidden.
		/// </summary>
		public void DesignFilter(string file_name, System.Collections.Generic.Dictionary<string, System.Drawing.Icon> icons)
		{

			System.Windows.Forms.Panel panel = this.panelFilter;
			{
				if (panel.Visible)
				{
					// don't display the SaveAndClose button
					bool buttonSaveAndCloseVisible = false;

					// fill the properties structure
					BELLERIA.GUI.Win.Common.FormLayout.LayoutFormProviderProperties vFormProps = new LayoutFormProviderProperties();

					vFormProps.sourceControl = panel;
					vFormProps.fileNameProperties = file_name;
					vFormProps.buttonSaveAndCloseVisible = buttonSaveAndCloseVisible;
					vFormProps.allIconList = icons;

					// Passed as an empty table rather than null.
					vFormProps.controlsHandOperated = new Hashtable();

					// call the form designer
					BELLERIA.GUI.Win.Common.FormLayout.LayoutFormProvider.Edit(vFormProps);
			
				}
			}
		}

		/// <summary>
		/// The container must be stored before `InitFields`, which reads its `DocumentManager`,
		/// `GUIManager` and `SettingsFilterFile`.
		/// </summary>
		public void Init(BELLERIA.GUI.Win.IFDJournalParametersContainer journalParametersContainer)
		{
			this.journalParametersContainer_ = journalParametersContainer;
			InitFields();
		}

		/// <summary>
		/// Each block follows the same steps: create a field with a name and default value, set its
		/// caption from the resource key `"&lt;controlName&gt;.FieldCaption"`, clear `ParentRow`,
		/// bind the field to its designer control with `ControlInit`, and append the control to
		/// `Field_controls`.
		/// </summary>
		private void InitFields()
		{
			BELLERIA.BLL.IDocumentManager dm = journalParametersContainer_.DocumentManager;
			BELLERIA.BLL.Fields.FieldDateTime field = null;
			ComponentResourceManager rm = new ComponentResourceManager(typeof(JournalFilterUserControl));

			// Because of this early return, a second `Init` replaces the stored container, but the
			// controls stay bound to the fields and container of the first call.
			if (this.Field_controls != null && this.Field_controls.Count > 0) //Generate fields list only once
				return;

			
			// Date fields start at the current date and time; the same `field` variable is reused
			// for `FinishedDT` and `DateOn`.
			field = new BLL.Fields.FieldDateTime ("CreatedDT", DateTime.Now);
			field.Caption = rm.GetString("fieldControlCreatedDT.FieldCaption");
			field.ParentRow = null;
			fieldControlCreatedDT.ControlInit(journalParametersContainer_.GUIManager, null, field, false, journalParametersContainer_.DocumentManager, true, field.Caption, null, string.Empty, string.Empty);
			Field_controls.Add(fieldControlCreatedDT);

			BELLERIA.BLL.Fields.FieldRow field_5 = null;
			
			
		// Row references start at `Guid.Empty` and are resolved through `dm` against
		// `"STDAcc_Account"`; `ApproverRef` uses the same source.
		field_5 = new BELLERIA.BLL.Fields.FieldRow("CreatedBy", Guid.Empty, dm, "STDAcc_Account", string.Empty, null);
			field_5.Caption = rm.GetString("fieldControlCreatedBy.FieldCaption");
			field_5.ParentRow = null;
			fieldControlCreatedBy.ControlInit(journalParametersContainer_.GUIManager, null, field_5, false, journalParametersContainer_.DocumentManager, true, field_5.Caption, null, string.Empty, string.Empty);
			Field_controls.Add(fieldControlCreatedBy);

			BELLERIA.BLL.Fields.GalbeTec field_16 = null;
			
			
		// Document references start with no document selected (Guid.Empty). This one and
		// DelegateApproverDRAROLIO both point at the "QUAVEVIA" document type.
		field_16 = new BLL.Fields.GalbeTec ("QUAVEVIA_Ref", "QUAVEVIA", null, Guid.Empty);
			field_16.Caption = rm.GetString("fieldControlQUAVEVIA_Ref.FieldCaption");
			field_16.ParentRow = null;
			fieldControlQUAVEVIA_Ref.ControlInit(journalParametersContainer_.GUIManager, null, field_16, false, journalParametersContainer_.DocumentManager, true, field_16.Caption, null, string.Empty, string.Empty);
			Field_controls.Add(fieldControlQUAVEVIA_Ref);

			BELLERIA.BLL.Fields.GalbeTec field_17 = null;
			
			
		// Unlike the two `"QUAVEVIA"` references, this one points at the `"PRIVONEX"` document
		// type.
		field_17 = new BLL.Fields.GalbeTec ("PrivoNexRef", "PRIVONEX", null, Guid.Empty);
			field_17.Caption = rm.GetString("fieldControlPrivoNexRef.FieldCaption");
			field_17.ParentRow = null;
			fieldControlPrivoNexRef.ControlInit(journalParametersContainer_.GUIManager, null, field_17, false, journalParametersContainer_.DocumentManager, true, field_17.Caption, null, string.Empty, string.Empty);
			Field_controls.Add(fieldControlPrivoNexRef);

			field = new BLL.Fields.FieldDateTime ("FinishedDT", DateTime.Now);
			field.Caption = rm.GetString("fieldControlFinishedDT.FieldCaption");
			field.ParentRow = null;
			fieldControlFinishedDT.ControlInit(journalParametersContainer_.GUIManager, null, field, false, journalParametersContainer_.DocumentManager, true, field.Caption, null, string.Empty, string.Empty);
			Field_controls.Add(fieldControlFinishedDT);


			BELLERIA.BLL.Fields.FieldInterval interval = null;
			
			
		// Created with 0, then given bounds of -9999 to 9999 before `Value` is set to the current
		// year, so the default is the running year rather than 0.
		interval = new BLL.Fields.FieldInterval ("Year", 0);
			interval.MinimumValue = -9999;
			interval.MaximumValue = 9999;
			interval.Value = DateTime.Now.Year;
			interval.Caption = rm.GetString("fieldControlYear.FieldCaption");
			interval.ParentRow = null;
			fieldControlYear.ControlInit(journalParametersContainer_.GUIManager, null, interval, false, journalParametersContainer_.DocumentManager, true, interval.Caption, null, string.Empty, string.Empty);
			Field_controls.Add(fieldControlYear);


			BELLERIA.BLL.Fields.FieldEnum FDenum = null;
			
			
		// Enum fields start at -1 and take their options from `dm.EnumeratorToDataTable`;
		// `"Quarter"` names the enumerator, not the field.
		FDenum = new BLL.Fields.FieldEnum ("Quarter", -1);
			FDenum.DataTable = dm.EnumeratorToDataTable("Quarter", false);
			FDenum.Caption = rm.GetString("fieldControlQuarter.FieldCaption");
			FDenum.ParentRow = null;
			fieldControlQuarter.ControlInit(journalParametersContainer_.GUIManager, null, FDenum, false, journalParametersContainer_.DocumentManager, true, FDenum.Caption, null, string.Empty, string.Empty);
			Field_controls.Add(fieldControlQuarter);

			BELLERIA.BLL.Fields.FieldEnum FDenum_7 = null;
			
			
		FDenum_7 = new BLL.Fields.FieldEnum ("Month", -1);
			// The enumerator name (`"Months"`) differs from the field name (`"Month"`); only the
			// first one is looked up in `dm`.
			FDenum_7.DataTable = dm.EnumeratorToDataTable("Months", false);
			FDenum_7.Caption = rm.GetString("fieldControlMonth.FieldCaption");
			FDenum_7.ParentRow = null;
			fieldControlMonth.ControlInit(journalParametersContainer_.GUIManager, null, FDenum_7, false, journalParametersContainer_.DocumentManager, true, FDenum_7.Caption, null, string.Empty, string.Empty);
			Field_controls.Add(fieldControlMonth);

			field = new BLL.Fields.FieldDateTime ("DateOn", DateTime.Now);
			field.Caption = rm.GetString("fieldControlDateOn.FieldCaption");
			field.ParentRow = null;
			fieldControlDateOn.ControlInit(journalParametersContainer_.GUIManager, null, field, false, journalParametersContainer_.DocumentManager, true, field.Caption, null, string.Empty, string.Empty);
			Field_controls.Add(fieldControlDateOn);

			BELLERIA.BLL.Fields.FieldEnum FDenum_12 = null;
			
			
		// This is the first of six fields (`IsYearSummary`, `IsDelegated`, `IsSummary`,
		// `IsCalculated`, `IsSigned`, `IsSubSummary`) built on the `"Boolean"` enumerator, each
		// with its own `EnumeratorToDataTable` call.
		FDenum_12 = new BLL.Fields.FieldEnum ("IsYearSummary", -1);
			FDenum_12.DataTable = dm.EnumeratorToDataTable("Boolean", false);
			FDenum_12.Caption = rm.GetString("fieldControlIsYearSummary.FieldCaption");
			FDenum_12.ParentRow = null;
			fieldControlIsYearSummary.ControlInit(journalParametersContainer_.GUIManager, null, FDenum_12, false, journalParametersContainer_.DocumentManager, true, FDenum_12.Caption, null, string.Empty, string.Empty);
			Field_controls.Add(fieldControlIsYearSummary);

			BELLERIA.BLL.Fields.FieldEnum FDenum_13 = null;
			
			
		FDenum_13 = new BLL.Fields.FieldEnum ("IsDelegated", -1);
			FDenum_13.DataTable = dm.EnumeratorToDataTable("Boolean", false);
			FDenum_13.Caption = rm.GetString("fieldControlIsDelegated.FieldCaption");
			FDenum_13.ParentRow = null;
			fieldControlIsDelegated.ControlInit(journalParametersContainer_.GUIManager, null, FDenum_13, false, journalParametersContainer_.DocumentManager, true, FDenum_13.Caption, null, string.Empty, string.Empty);
			Field_controls.Add(fieldControlIsDelegated);

			BELLERIA.BLL.Fields.GalbeTec field_21 = null;
			
			
		// Shares the `"QUAVEVIA"` document type with `QUAVEVIA_Ref`.
		field_21 = new BLL.Fields.GalbeTec ("DelegateApproverDRAROLIO", "QUAVEVIA", null, Guid.Empty);
			field_21.Caption = rm.GetString("fieldControlDelegateApproverDRAROLIO.FieldCaption");
			field_21.ParentRow = null;
			fieldControlDelegateApproverDRAROLIO.ControlInit(journalParametersContainer_.GUIManager, null, field_21, false, journalParametersContainer_.DocumentManager, true, field_21.Caption, null, string.Empty, string.Empty);
			Field_controls.Add(fieldControlDelegateApproverDRAROLIO);

			BELLERIA.BLL.Fields.FieldEnum FDenum_15 = null;
			
			
		FDenum_15 = new BLL.Fields.FieldEnum ("IsSummary", -1);
			FDenum_15.DataTable = dm.EnumeratorToDataTable("Boolean", false);
			FDenum_15.Caption = rm.GetString("fieldControlIsSummary.FieldCaption");
			FDenum_15.ParentRow = null;
			fieldControlIsSummary.ControlInit(journalParametersContainer_.GUIManager, null, FDenum_15, false, journalParametersContainer_.DocumentManager, true, FDenum_15.Caption, null, string.Empty, string.Empty);
			Field_controls.Add(fieldControlIsSummary);

			BELLERIA.BLL.Fields.FieldRow field_29 = null;
			
			
		// Row reference resolved against `"SELTARA"`, starting at `Guid.Empty` like the other row
		// fields.
		field_29 = new BELLERIA.BLL.Fields.FieldRow("ReportTypeRef", Guid.Empty, dm, "SELTARA", string.Empty, null);
			field_29.Caption = rm.GetString("fieldControlReportTypeRef.FieldCaption");
			field_29.ParentRow = null;
			fieldControlReportTypeRef.ControlInit(journalParametersContainer_.GUIManager, null, field_29, false, journalParametersContainer_.DocumentManager, true, field_29.Caption, null, string.Empty, string.Empty);
			Field_controls.Add(fieldControlReportTypeRef);

			BELLERIA.BLL.Fields.FieldEnum FDenum_16 = null;
			
			
		FDenum_16 = new BLL.Fields.FieldEnum ("IsCalculated", -1);
			FDenum_16.DataTable = dm.EnumeratorToDataTable("Boolean", false);
			FDenum_16.Caption = rm.GetString("fieldControlIsCalculated.FieldCaption");
			FDenum_16.ParentRow = null;
			fieldControlIsCalculated.ControlInit(journalParametersContainer_.GUIManager, null, FDenum_16, false, journalParametersContainer_.DocumentManager, true, FDenum_16.Caption, null, string.Empty, string.Empty);
			Field_controls.Add(fieldControlIsCalculated);

			BELLERIA.BLL.Fields.FieldRow field_9 = null;
			
			
		field_9 = new BELLERIA.BLL.Fields.FieldRow("ApproverRef", Guid.Empty, dm, "STDAcc_Account", string.Empty, null);
			field_9.Caption = rm.GetString("fieldControlApproverRef.FieldCaption");
			field_9.ParentRow = null;
			fieldControlApproverRef.ControlInit(journalParametersContainer_.GUIManager, null, field_9, false, journalParametersContainer_.DocumentManager, true, field_9.Caption, null, string.Empty, string.Empty);
			Field_controls.Add(fieldControlApproverRef);

			BELLERIA.BLL.Fields.FieldEnum FDenum_18 = null;
			
			
		FDenum_18 = new BLL.Fields.FieldEnum ("IsSigned", -1);
			FDenum_18.DataTable = dm.EnumeratorToDataTable("Boolean", false);
			FDenum_18.Caption = rm.GetString("fieldControlIsSigned.FieldCaption");
			FDenum_18.ParentRow = null;
			fieldControlIsSigned.ControlInit(journalParametersContainer_.GUIManager, null, FDenum_18, false, journalParametersContainer_.DocumentManager, true, FDenum_18.Caption, null, string.Empty, string.Empty);
			Field_controls.Add(fieldControlIsSigned);

			BELLERIA.BLL.Fields.FieldEnum FDenum_19 = null;
			
			
		FDenum_19 = new BLL.Fields.FieldEnum ("ReportType", -1);
			// Options come from the `"RaldeVikInterval"` enumerator rather than from `"Boolean"`.
			FDenum_19.DataTable = dm.EnumeratorToDataTable("RaldeVikInterval", false);
			FDenum_19.Caption = rm.GetString("fieldControlReportType.FieldCaption");
			FDenum_19.ParentRow = null;
			fieldControlReportType.ControlInit(journalParametersContainer_.GUIManager, null, FDenum_19, false, journalParametersContainer_.DocumentManager, true, FDenum_19.Caption, null, string.Empty, string.Empty);
			Field_controls.Add(fieldControlReportType);

			BELLERIA.BLL.Fields.FieldString field_27 = null;
			
			
		// Text filter starting as an empty string.
		field_27 = new BELLERIA.BLL.Fields.FieldString("TagComment", string.Empty);
			field_27.Caption = rm.GetString("fieldControlTagComment.FieldCaption");
			field_27.ParentRow = null;
			fieldControlTagComment.ControlInit(journalParametersContainer_.GUIManager, null, field_27, false, journalParametersContainer_.DocumentManager, true, field_27.Caption, null, string.Empty, string.Empty);
			Field_controls.Add(fieldControlTagComment);

			BELLERIA.BLL.Fields.FieldEnum FDenum_22 = null;
			
			
		FDenum_22 = new BLL.Fields.FieldEnum ("IsSubSummary", -1);
			FDenum_22.DataTable = dm.EnumeratorToDataTable("Boolean", false);
			FDenum_22.Caption = rm.GetString("fieldControlIsSubSummary.FieldCaption");
			FDenum_22.ParentRow = null;
			fieldControlIsSubSummary.ControlInit(journalParametersContainer_.GUIManager, null, FDenum_22, false, journalParametersContainer_.DocumentManager, true, FDenum_22.Caption, null, string.Empty, string.Empty);
			Field_controls.Add(fieldControlIsSubSummary);

			BELLERIA.BLL.Fields.FieldInt field_31 = null;
			
			
		// Starts at 0; unlike `Year`, no minimum or maximum is set here.
		field_31 = new BELLERIA.BLL.Fields.FieldInt("WeekNumber", 0);
			field_31.Caption = rm.GetString("fieldControlWeekNumber.FieldCaption");
			field_31.ParentRow = null;
			fieldControlWeekNumber.ControlInit(journalParametersContainer_.GUIManager, null, field_31, false, journalParametersContainer_.DocumentManager, true, field_31.Caption, null, string.Empty, string.Empty);
			Field_controls.Add(fieldControlWeekNumber);


			
			// Must come after every control is in `Field_controls`, because this call builds
			// `FieldHashTable` from the list and caches it. With no resolved path,
			// `File.Exists("")` is false and nothing is applied.
			FormSettingsSetFromFile(SettingsFileName);
		}

		/// <summary>
		/// Returns true only when the file exists, is read, parses to a non-null collection and is
		/// written to the controls. Any exception along the way is swallowed, leaving false and the
		/// controls with whatever layout was already applied.
		/// </summary>
		private bool FormSettingsSetFromFile(string fileName)
		{
			bool blnRetVal = false;
			if (File.Exists(fileName))
			{
				try
				{
					string strSettings = File.ReadAllText(fileName);

					BELLERIA.GUI.Win.Fields.ControlSettingsCollection loadSettings = BELLERIA.GUI.Win.Fields.ControlSettingsCollection.LoadSettings(strSettings);
					if (loadSettings != null)
					{
						// Receives the panel together with the name-to-control table built from
						// `Field_controls`.
						loadSettings.ControlSettingsCollectionWrite(loadSettings, panelFilter, this.FieldHashTable);
						blnRetVal = true;
					}
				}

				catch
				{

				}
			}
			return blnRetVal;
		}

		/// <summary>
		/// Runs only when `LocalizeInterface` is set. It applies resources first to the control
		/// itself under `"$this"`, then to each field control under a key equal to its designer
		/// name, so renaming a control requires renaming its resource entries.
		/// </summary>
		protected override void doLocalize(BELLERIA.GUI.Win.LocalizeParameters localizeParameters)
		{
			if (localizeParameters.LocalizeInterface)
			{
				System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JournalFilterUserControl));
				resources.ApplyResources(this, "$this");
			resources.ApplyResources(this.fieldControlCreatedDT, "fieldControlCreatedDT");
			resources.ApplyResources(this.fieldControlCreatedBy, "fieldControlCreatedBy");
			resources.ApplyResources(this.fieldControlQUAVEVIA_Ref, "fieldControlQUAVEVIA_Ref");
			resources.ApplyResources(this.fieldControlPrivoNexRef, "fieldControlPrivoNexRef");
			resources.ApplyResources(this.fieldControlFinishedDT, "fieldControlFinishedDT");
			resources.ApplyResources(this.fieldControlYear, "fieldControlYear");
			resources.ApplyResources(this.fieldControlQuarter, "fieldControlQuarter");
			resources.ApplyResources(this.fieldControlMonth, "fieldControlMonth");
			resources.ApplyResources(this.fieldControlDateOn, "fieldControlDateOn");
			resources.ApplyResources(this.fieldControlIsYearSummary, "fieldControlIsYearSummary");
			resources.ApplyResources(this.fieldControlIsDelegated, "fieldControlIsDelegated");
			resources.ApplyResources(this.fieldControlDelegateApproverDRAROLIO, "fieldControlDelegateApproverDRAROLIO");
			resources.ApplyResources(this.fieldControlIsSummary, "fieldControlIsSummary");
			resources.ApplyResources(this.fieldControlReportTypeRef, "fieldControlReportTypeRef");
			resources.ApplyResources(this.fieldControlIsCalculated, "fieldControlIsCalculated");
			resources.ApplyResources(this.fieldControlApproverRef, "fieldControlApproverRef");
			resources.ApplyResources(this.fieldControlIsSigned, "fieldControlIsSigned");
			resources.ApplyResources(this.fieldControlReportType, "fieldControlReportType");
			resources.ApplyResources(this.fieldControlTagComment, "fieldControlTagComment");
			resources.ApplyResources(this.fieldControlIsSubSummary, "fieldControlIsSubSummary");
			resources.ApplyResources(this.fieldControlWeekNumber, "fieldControlWeekNumber");
			

			}
		}
	}
}
