/*
 * Builds a filter panel for a journal out of three field controls that the designer code places on
 * panelFilter. Init stores the parameters container, and then InitFields creates a field model for
 * each control, binds it with ControlInit and adds it to Field_controls. After all three are
 * bound, saved layout settings are read from the container's filter file and applied to the panel,
 * with each control matched by its name through FieldHashTable. DesignFilter opens the layout
 * editor over the same panel, and doLocalize reapplies resource strings to the control and its
 * three fields.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using BELLERIA.BLL;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Fields;

using BELLERIA.GUI.Win;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Win.Common.FormLayout;


namespace BELLERIA.GUI.Win.Journal.journal_viewIXRIFEN_REPORT_RULE__GENERATED
{
	public class JournalFilterUserControl: LocalizableControlBase
	{
		private System.Windows.Forms.Panel panelFilter;

		public BELLERIA.GUI.Win.Fields.FieldControlDocument fieldControlReportTemplate;
		public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlIsActive;
		public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlCreatedByAcc;
		public BELLERIA.IFDFilter Filter
		{
			get { return this.filter_; }
			set { this.filter_ = value; }
		}
		/// <summary>
		/// InitFields fills this list in a fixed order. Once it holds anything, later InitFields
		/// calls return at once, so each field is bound only once per instance.
		/// </summary>
		public List<BELLERIA.GUI.Win.Fields.IFieldControl> Field_controls = new List<BELLERIA.GUI.Win.Fields.IFieldControl>();
		IFDJournalParametersContainer journalParametersContainer_ = null;

		protected BELLERIA.IFDFilter filter_ = null;
		protected string settingsFileName_ = string.Empty;
		/// <summary>
		/// FieldHashTable builds this table on first access and never rebuilds it, so it reflects
		/// Field_controls as they were at that moment.
		/// </summary>
		Hashtable fieldHashTable_= null;

		public JournalFilterUserControl()
		{
			InitializeComponent();
			this.Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
		}

		public string SettingsFileName
		{
			get
			{
				// Before Init there is no container, so callers get an empty name and
				// FormSettingsSetFromFile finds no file.
				if (null == journalParametersContainer_) return string.Empty;
				// The first non-blank name from the container is cached. A blank name is fetched
				// again on every read.
				if (!string.IsNullOrWhiteSpace(this.settingsFileName_)) return settingsFileName_;
				this.settingsFileName_ = journalParametersContainer_.SettingsFilterFile;
				return settingsFileName_;
			}
		}
		public Hashtable FieldHashTable
		{
			get
			{
				if (null != fieldHashTable_) return fieldHashTable_;

				// Keys are control names, which the settings loader uses to find each field.
				// Hashtable.Add throws if two controls share a name.
				fieldHashTable_ = new Hashtable();
				foreach (var field in this.Field_controls)
				{
					fieldHashTable_.Add((field as Control).Name, field as FieldControlBase);
				}
				return fieldHashTable_;
			}
		}
		public void DesignFilter(string file_name)
		{
			// Delegates with no icon dictionary, so the editor receives null for allIconList.
			this.DesignFilter(file_name, null);
		}
		public void DesignFilter(string file_name, Dictionary<string, Icon> icons)
		{
			var source = this.panelFilter;
			// The layout editor opens only while the panel is visible; otherwise the call does
			// nothing.
			if (source.Visible)
			{
				bool buttonSaveAndCloseVisible = false;

				var ldp = new LayoutFormProviderProperties();
				ldp.sourceControl = source;
				ldp.fileNameProperties = file_name;
				ldp.buttonSaveAndCloseVisible = buttonSaveAndCloseVisible;

				ldp.allIconList = icons;
				ldp.controlsHandOperated = new System.Collections.Hashtable();

				LayoutFormProvider.Edit(ldp);
			}
		}
		public void Init(IFDJournalParametersContainer journalParametersContainer)
		{
			this.journalParametersContainer_ = journalParametersContainer;
			// The fields need the container's managers, so the container has to be stored before
			// InitFields runs.
			this.InitFields();
		}
		private void InitFields()
		{
			var manager = journalParametersContainer_.DocumentManager;
			var resources = new System.ComponentModel.ComponentResourceManager(typeof(JournalFilterUserControl));

			// Returns before any field is created if controls are already registered, so repeated
			// Init calls don't add duplicates.
			if ((Field_controls != null) && (Field_controls.Count > 0))
				return;

			GalbeTec fieldControlReportTemplate_field = null;
			fieldControlReportTemplate_field = (new BELLERIA.BLL.Fields.GalbeTec("ReportTemplate", "PRIVONEX", null, System.Guid.Empty));

			// Each caption comes from this control's resources and is also passed to ControlInit.
			fieldControlReportTemplate_field.Caption = resources.GetString("fieldControlReportTemplate.FieldCaption");
			fieldControlReportTemplate_field.ParentRow = null;

			 this.fieldControlReportTemplate.ControlInit(journalParametersContainer_.GUIManager, null, fieldControlReportTemplate_field, false, journalParametersContainer_.DocumentManager, true, fieldControlReportTemplate_field.Caption, null, string.Empty, string.Empty);
			Field_controls.Add(fieldControlReportTemplate);
			FieldEnum fieldControlIsActive_field = null;
			fieldControlIsActive_field = (new BELLERIA.BLL.Fields.FieldEnum("IsActive",  - 1));

			// The choices for this enum field come from the manager's Boolean enumerator, turned
			// into a DataTable.
			fieldControlIsActive_field.DataTable = manager.EnumeratorToDataTable("Boolean", false);
			fieldControlIsActive_field.Caption = resources.GetString("fieldControlIsActive.FieldCaption");
			fieldControlIsActive_field.ParentRow = null;

			 this.fieldControlIsActive.ControlInit(journalParametersContainer_.GUIManager, null, fieldControlIsActive_field, false, journalParametersContainer_.DocumentManager, true, fieldControlIsActive_field.Caption, null, string.Empty, string.Empty);
			Field_controls.Add(fieldControlIsActive);
			FieldRow fieldControlCreatedByAcc_field = null;
			fieldControlCreatedByAcc_field = (new BELLERIA.BLL.Fields.FieldRow("CreatedByAcc", System.Guid.Empty, manager, "Users", string.Empty, null));

			fieldControlCreatedByAcc_field.Caption = resources.GetString("fieldControlCreatedByAcc.FieldCaption");
			fieldControlCreatedByAcc_field.ParentRow = null;

			 this.fieldControlCreatedByAcc.ControlInit(journalParametersContainer_.GUIManager, null, fieldControlCreatedByAcc_field, false, journalParametersContainer_.DocumentManager, true, fieldControlCreatedByAcc_field.Caption, null, string.Empty, string.Empty);
			Field_controls.Add(fieldControlCreatedByAcc);
			// Runs only after all three controls are in Field_controls, so the FieldHashTable
			// built during loading includes every one of them.
			this.FormSettingsSetFromFile(this.SettingsFileName);
		}
		private bool FormSettingsSetFromFile(string fileName)
		{
			bool ok = false;
			// File.Exists is false for an empty name, so an unset settings file leaves the
			// designer layout as it is.
			if (File.Exists (fileName))
			{
				// Any exception while reading, parsing or applying the settings is swallowed and
				// shows up only as a false result.
				try{
					var str = File.ReadAllText(fileName);
					var ss = ControlSettingsCollection.LoadSettings(str);
					if (null != ss)
					{
						ss.ControlSettingsCollectionWrite(ss, this.panelFilter, this.FieldHashTable);
						ok = true;
					}
				}catch{
				}
			}
			return ok;
		}



		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			// Resources are reapplied only when interface localization is requested; otherwise the
			// control is left unchanged.
			if (localizeParameters.LocalizeInterface) {
				var resources = new System.ComponentModel.ComponentResourceManager(typeof(JournalFilterUserControl));
				resources.ApplyResources(this, "$this");
				resources.ApplyResources(this.fieldControlReportTemplate, "fieldControlReportTemplate");
				resources.ApplyResources(this.fieldControlIsActive, "fieldControlIsActive");
				resources.ApplyResources(this.fieldControlCreatedByAcc, "fieldControlCreatedByAcc");
			}
		}


 
 #region Component Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}


		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;



		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.panelFilter = new System.Windows.Forms.Panel();
			this.fieldControlReportTemplate = new BELLERIA.GUI.Win.Fields.FieldControlDocument();
			this.fieldControlIsActive = new BELLERIA.GUI.Win.Fields.FieldControlEnum();
			this.fieldControlCreatedByAcc = new BELLERIA.GUI.Win.Fields.FieldControlRow();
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
			this.panelFilter.Controls.Add(this.fieldControlReportTemplate);
			this.panelFilter.Controls.Add(this.fieldControlIsActive);
			this.panelFilter.Controls.Add(this.fieldControlCreatedByAcc);
			this.panelFilter.Name = "panelFilter";
			// 
			// fieldControlReportTemplate
			// 
			this.fieldControlReportTemplate.AllowNull = true;
			this.fieldControlReportTemplate.IsFieldReadOnly = false;
			this.fieldControlReportTemplate.FilterMode = true;
			this.fieldControlReportTemplate.Location = new System.Drawing.Point(20, 20);
			this.fieldControlReportTemplate.Name = "fieldControlReportTemplate";
			this.fieldControlReportTemplate.Size = new System.Drawing.Size(220, 50);
			this.fieldControlReportTemplate.TabIndex = 0;
			// 
			// fieldControlIsActive
			// 
			this.fieldControlIsActive.AllowNull = true;
			this.fieldControlIsActive.IsFieldReadOnly = false;
			this.fieldControlIsActive.FilterMode = true;
			this.fieldControlIsActive.Location = new System.Drawing.Point(20, 70);
			this.fieldControlIsActive.Name = "fieldControlIsActive";
			this.fieldControlIsActive.Size = new System.Drawing.Size(220, 50);
			this.fieldControlIsActive.TabIndex = 0;
			// 
			// fieldControlCreatedByAcc
			// 
			this.fieldControlCreatedByAcc.AllowNull = true;
			this.fieldControlCreatedByAcc.IsFieldReadOnly = false;
			this.fieldControlCreatedByAcc.FilterMode = true;
			this.fieldControlCreatedByAcc.Location = new System.Drawing.Point(20, 120);
			this.fieldControlCreatedByAcc.Name = "fieldControlCreatedByAcc";
			this.fieldControlCreatedByAcc.Size = new System.Drawing.Size(220, 50);
			this.fieldControlCreatedByAcc.TabIndex = 0;
			 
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



	} // public class JournalFilterUserControl extends LocalizableControlBase
} // namespace BELLERIA.GUI.Win.Journal.journal_viewIXRIFEN_REPORT_RULE__GENERATED
