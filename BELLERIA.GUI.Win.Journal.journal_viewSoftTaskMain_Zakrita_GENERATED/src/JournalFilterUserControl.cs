/*
 * Builds a journal filter panel with ten field controls, each bound in filter mode to a newly
 * created BLL field that has no parent row. A caller runs Init with a journal parameters
 * container. Init stores the container, and InitFields creates the fields, binds each control,
 * lists it in Field_controls, and then applies saved layout settings from the settings file.
 * FieldHashTable maps each control's Name to the control so the settings writer can find controls
 * by name. DesignFilter opens the layout editor over the same panel. The constructor applies
 * localization of captions and layout.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Journal;
using BELLERIA.Constants;
using BELLERIA.GUI.Win.Common.FormLayout;


namespace BELLERIA.GUI.Win.Journal.journal_viewSoftTaskMain_Zakrita_GENERATED
{
/// <summary>
/// Панель фильтра журнала
/// </summary>
public class JournalFilterUserControl:BELLERIA.GUI.Win.Common.LocalizableControlBase
	{
        /// <summary>
        /// Holds all ten field controls. It is the target when saved settings are applied and the
        /// source control handed to the layout editor.
        /// </summary>
        private Panel panelFilter;
		/// <summary>
		/// The field controls are created in InitializeComponent but get their fields only in
		/// InitFields, so they have nothing bound until Init runs.
		/// </summary>
		public BELLERIA.GUI.Win.Fields.FieldControlInt fieldControlSequence;
		public BELLERIA.GUI.Win.Fields.FieldControlDateTime fieldControlDateOfCreation;
		public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlCreator;
		public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlName;
		public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlResponsible;
		public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlPerformer;
		public BELLERIA.GUI.Win.Fields.FieldControlDateTime fieldControlDateOfEnd;
		public BELLERIA.GUI.Win.Fields.FieldControlInt fieldControlWeight;
		public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlIsQuick;
		public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlIsImportant;

        /// <summary>
        /// Выбранный для фильтра документ
        /// </summary>
        public BELLERIA.IFDFilter Filter { get { return filter_; } set { filter_ = value; } }

        /// <summary>
        /// Массив для filterControl'ов
        /// </summary>
        public List<BELLERIA.GUI.Win.Fields.IFieldControl> Field_controls = new List<BELLERIA.GUI.Win.Fields.IFieldControl>();
	
		/// <summary>
		/// Объект с параметрами журнала
		/// </summary>
		private BELLERIA.GUI.Win.IFDJournalParametersContainer journalParametersContainer_ = null;

		/// <summary>
		/// Выбранный для фильтра документ
		/// </summary>
		protected BELLERIA.IFDFilter filter_ = null;
		
		/// <summary>
		/// файл настроек элемента для фильтра
		/// </summary>
		protected string settingsFileName_ = string.Empty;
		
		/// <summary>
		/// HashTable fields field полей документа
		/// </summary>
		private Hashtable fieldHashTable_ = null;
		
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Панель фильтра журнала
		/// </summary>
		public JournalFilterUserControl()
		{
			// Must come before Localize, because doLocalize applies resources to the field
			// controls that InitializeComponent creates.
			InitializeComponent();
			// Локализация
			Localize(new BELLERIA.GUI.Win.LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
		}
		
		/// <summary>
		/// Файл настроек для фильтра
		/// </summary>
		public string SettingsFileName
		{
			get
			{
                // Before Init there is no container, so this returns an empty name without caching
                // it.
                if (journalParametersContainer_ == null)
                    return string.Empty;

				// если у settingsFileName_ назначено значение - оно не перетирается
				if (!string.IsNullOrWhiteSpace(settingsFileName_))
					return settingsFileName_;

				// The first non-blank value is cached and kept, even if Init later supplies
				// another container. A blank value is re-read from the container on the next call.
				settingsFileName_ = journalParametersContainer_.SettingsFilterFile;
				
				return settingsFileName_;
			}
		}
		
		/// <summary>
		/// HashTable fields полей документа
		/// </summary>
		public Hashtable FieldHashTable
		{
			get
			{
				// Once built, the table is never rebuilt, so it reflects Field_controls as it was
				// at the first read. InitFields reads it only after adding all ten controls.
				if (fieldHashTable_ != null)
					return fieldHashTable_;
				
				fieldHashTable_ = new Hashtable();
				// Hashtable.Add throws on a duplicate key, so every control needs a distinct Name.
				// The cast also requires each entry to derive from FieldControlBase.
				foreach (var x in Field_controls)
					fieldHashTable_.Add(((Control)x).Name, (BELLERIA.GUI.Win.Fields.FieldControlBase)x);
				
				return fieldHashTable_;
			}
		}
		
		/// <summary>
		/// Дизайнер формы для фильтра
		/// </summary>
		public void DesignFilter(string file_name)
		{
			// With no icon dictionary, the editor's allIconList is null.
			DesignFilter(file_name, null);
		}
		
		/// <summary>
		/// Дизайнер формы для фильтра
		/// </summary>
		public void DesignFilter(string file_name, Dictionary<string,System.Drawing.Icon> icons)
		{
			Control settingsControl = panelFilter;
			
			// WinForms reports Visible as false when any parent is hidden, so the editor opens
			// only while the panel is actually shown.
			if (!settingsControl.Visible)
				return;
			
			// The editor is opened without the save-and-close button.
			bool buttonSaveAndCloseVisible = false;
			
			LayoutFormProviderProperties properties = new LayoutFormProviderProperties();
			
			properties.sourceControl = settingsControl;
			properties.fileNameProperties = file_name;
			properties.buttonSaveAndCloseVisible = buttonSaveAndCloseVisible;
			properties.allIconList = icons;
			// An empty table, so no controls are marked as hand-operated.
			properties.controlsHandOperated = new Hashtable();
			BELLERIA.GUI.Win.Common.FormLayout.LayoutFormProvider.Edit(properties);
		}

		/// <summary>
		/// Инициализация filterControl'ов
		/// </summary>
		/// <param name="journalParametersContainer">Объект с параметрами журнала</param>
		public void Init(BELLERIA.GUI.Win.IFDJournalParametersContainer journalParametersContainer)
		{
			// Stored before InitFields because InitFields and SettingsFileName both read it. A
			// second Init replaces the container, but InitFields then returns early, so the
			// controls stay bound to the first container's managers.
			journalParametersContainer_ = journalParametersContainer;
			
			InitFields();
		}
		
		/// <summary>
		/// Инициализация полей документа
		/// </summary>
		private void InitFields()
		{
			// Supplies the Users lookups for the row fields and the YesNo tables for the enum
			// fields.
			var document_manager = journalParametersContainer_.DocumentManager; 
			
			// Captions are read under the key "<control name>.FieldCaption".
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JournalFilterUserControl));
			
			// Makes initialization run once. After the first pass the list is non-empty and no
			// control is rebound.
			if (Field_controls != null && Field_controls.Count > 0)
				return;

			// Each block follows the same pattern. It creates a field named after the filtered
			// column with an initial value, sets the caption from resources, detaches it from any
			// row, binds it to its control with the GUI and document managers, and appends the
			// control. The append order is the order of Field_controls.
			BELLERIA.BLL.Fields.FieldInt fieldSequence = null;
			fieldSequence = new BELLERIA.BLL.Fields.FieldInt(@"Sequence", 0);
			fieldSequence.Caption = resources.GetString(@"fieldControlSequence.FieldCaption");
			fieldSequence.ParentRow = null;
			fieldControlSequence.ControlInit(journalParametersContainer_.GUIManager, null, fieldSequence, false, journalParametersContainer_.DocumentManager, true, fieldSequence.Caption, null, string.Empty, string.Empty);
			Field_controls.Add(fieldControlSequence);

			BELLERIA.BLL.Fields.FieldDateTime fieldDateOfCreation = null;
			// The initial date is the moment InitFields runs, not a fixed date.
			fieldDateOfCreation = new BELLERIA.BLL.Fields.FieldDateTime(@"DateOfCreation", System.DateTime.Now);
			fieldDateOfCreation.Caption = resources.GetString(@"fieldControlDateOfCreation.FieldCaption");
			fieldDateOfCreation.ParentRow = null;
			fieldControlDateOfCreation.ControlInit(journalParametersContainer_.GUIManager, null, fieldDateOfCreation, false, journalParametersContainer_.DocumentManager, true, fieldDateOfCreation.Caption, null, string.Empty, string.Empty);
			Field_controls.Add(fieldControlDateOfCreation);

			BELLERIA.BLL.Fields.FieldRow fieldCreator = null;
			// Row field over "Users" starting at Guid.Empty. Responsible and Performer repeat this
			// setup.
			fieldCreator = new BELLERIA.BLL.Fields.FieldRow(@"Creator", System.Guid.Empty, document_manager, "Users", string.Empty, null);  
			fieldCreator.Caption = resources.GetString(@"fieldControlCreator.FieldCaption");
			fieldCreator.ParentRow = null;
			fieldControlCreator.ControlInit(journalParametersContainer_.GUIManager, null, fieldCreator, false, journalParametersContainer_.DocumentManager, true, fieldCreator.Caption, null, string.Empty, string.Empty);
			Field_controls.Add(fieldControlCreator);

			BELLERIA.BLL.Fields.FieldStringLocalized fieldName = null;
			// The Name column uses a localized string field, bound to a plain string control.
			fieldName = new BELLERIA.BLL.Fields.FieldStringLocalized(@"Name", string.Empty);
			fieldName.Caption = resources.GetString(@"fieldControlName.FieldCaption");
			fieldName.ParentRow = null;
			fieldControlName.ControlInit(journalParametersContainer_.GUIManager, null, fieldName, false, journalParametersContainer_.DocumentManager, true, fieldName.Caption, null, string.Empty, string.Empty);
			Field_controls.Add(fieldControlName);

			BELLERIA.BLL.Fields.FieldRow fieldResponsible = null;
			fieldResponsible = new BELLERIA.BLL.Fields.FieldRow(@"Responsible", System.Guid.Empty, document_manager, "Users", string.Empty, null);  
			fieldResponsible.Caption = resources.GetString(@"fieldControlResponsible.FieldCaption");
			fieldResponsible.ParentRow = null;
			fieldControlResponsible.ControlInit(journalParametersContainer_.GUIManager, null, fieldResponsible, false, journalParametersContainer_.DocumentManager, true, fieldResponsible.Caption, null, string.Empty, string.Empty);
			Field_controls.Add(fieldControlResponsible);

			BELLERIA.BLL.Fields.FieldRow fieldPerformer = null;
			fieldPerformer = new BELLERIA.BLL.Fields.FieldRow(@"Performer", System.Guid.Empty, document_manager, "Users", string.Empty, null);  
			fieldPerformer.Caption = resources.GetString(@"fieldControlPerformer.FieldCaption");
			fieldPerformer.ParentRow = null;
			fieldControlPerformer.ControlInit(journalParametersContainer_.GUIManager, null, fieldPerformer, false, journalParametersContainer_.DocumentManager, true, fieldPerformer.Caption, null, string.Empty, string.Empty);
			Field_controls.Add(fieldControlPerformer);

			BELLERIA.BLL.Fields.FieldDateTime fieldDateOfEnd = null;
			fieldDateOfEnd = new BELLERIA.BLL.Fields.FieldDateTime(@"DateOfEnd", System.DateTime.Now);
			fieldDateOfEnd.Caption = resources.GetString(@"fieldControlDateOfEnd.FieldCaption");
			fieldDateOfEnd.ParentRow = null;
			fieldControlDateOfEnd.ControlInit(journalParametersContainer_.GUIManager, null, fieldDateOfEnd, false, journalParametersContainer_.DocumentManager, true, fieldDateOfEnd.Caption, null, string.Empty, string.Empty);
			Field_controls.Add(fieldControlDateOfEnd);

			BELLERIA.BLL.Fields.FieldInt fieldWeight = null;
			fieldWeight = new BELLERIA.BLL.Fields.FieldInt(@"Weight", 0);
			fieldWeight.Caption = resources.GetString(@"fieldControlWeight.FieldCaption");
			fieldWeight.ParentRow = null;
			fieldControlWeight.ControlInit(journalParametersContainer_.GUIManager, null, fieldWeight, false, journalParametersContainer_.DocumentManager, true, fieldWeight.Caption, null, string.Empty, string.Empty);
			Field_controls.Add(fieldControlWeight);

			BELLERIA.BLL.Fields.FieldEnum fieldIsQuick = null;
			// Starts at -1, with its choices taken from the "YesNo" enumerator table. IsImportant
			// gets its own separately built table.
			fieldIsQuick = new BELLERIA.BLL.Fields.FieldEnum(@"IsQuick", -1);
			fieldIsQuick.DataTable = document_manager.EnumeratorToDataTable("YesNo", false);
			fieldIsQuick.Caption = resources.GetString(@"fieldControlIsQuick.FieldCaption");
			fieldIsQuick.ParentRow = null;
			fieldControlIsQuick.ControlInit(journalParametersContainer_.GUIManager, null, fieldIsQuick, false, journalParametersContainer_.DocumentManager, true, fieldIsQuick.Caption, null, string.Empty, string.Empty);
			Field_controls.Add(fieldControlIsQuick);

			BELLERIA.BLL.Fields.FieldEnum fieldIsImportant = null;
			fieldIsImportant = new BELLERIA.BLL.Fields.FieldEnum(@"IsImportant", -1);
			fieldIsImportant.DataTable = document_manager.EnumeratorToDataTable("YesNo", false);
			fieldIsImportant.Caption = resources.GetString(@"fieldControlIsImportant.FieldCaption");
			fieldIsImportant.ParentRow = null;
			fieldControlIsImportant.ControlInit(journalParametersContainer_.GUIManager, null, fieldIsImportant, false, journalParametersContainer_.DocumentManager, true, fieldIsImportant.Caption, null, string.Empty, string.Empty);
			Field_controls.Add(fieldControlIsImportant);

			// Runs last because ControlSettingsCollectionWrite receives FieldHashTable, which
			// caches on first read and must see all ten controls. The bool result is discarded
			// here.
			FormSettingsSetFromFile(SettingsFileName);
		}
		
		/// <summary>
		/// Инициализация Control'ов параметрами из файла
		/// </summary>
		private bool FormSettingsSetFromFile(string fileName)
		{
			bool is_read = false;
			
			// File.Exists returns false for an empty or null name, so before a settings file is
			// known nothing is applied and the result is false.
			if (System.IO.File.Exists(fileName))
			{
				// Any exception from reading, parsing or applying is swallowed, and the method
				// returns false.
				try
				{
					string fileContent = System.IO.File.ReadAllText(fileName);
					
					// Parses the whole file text. A null result leaves the controls untouched and
					// the method returns false.
					BELLERIA.GUI.Win.Fields.ControlSettingsCollection control_settings_collection = BELLERIA.GUI.Win.Fields.ControlSettingsCollection.LoadSettings(fileContent);
					
					if (control_settings_collection != null)
					{
						// The collection is passed to its own write method together with the panel
						// and the name-to-control table.
						control_settings_collection.ControlSettingsCollectionWrite(
							control_settings_collection,
							panelFilter,
							FieldHashTable);
							
						// Set only after the write returns without throwing.
						is_read = true;
					}
				}
				catch
				{}
			}
			
			return is_read;
		}

		/// <summary>
		/// Локализация
		/// </summary>
		protected override void doLocalize(BELLERIA.GUI.Win.LocalizeParameters localizeParameters)
		{
			// Only interface localization is handled. Other options in the parameters have no
			// effect here.
			if (localizeParameters.LocalizeInterface)
			{
				System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JournalFilterUserControl));
				// "$this" applies the resources recorded for the control itself.
				resources.ApplyResources(this, "$this");
				// Each resource key equals the control's Name, which is also the prefix of its
				// FieldCaption key in InitFields.
				resources.ApplyResources(fieldControlSequence, @"fieldControlSequence");
				resources.ApplyResources(fieldControlDateOfCreation, @"fieldControlDateOfCreation");
				resources.ApplyResources(fieldControlCreator, @"fieldControlCreator");
				resources.ApplyResources(fieldControlName, @"fieldControlName");
				resources.ApplyResources(fieldControlResponsible, @"fieldControlResponsible");
				resources.ApplyResources(fieldControlPerformer, @"fieldControlPerformer");
				resources.ApplyResources(fieldControlDateOfEnd, @"fieldControlDateOfEnd");
				resources.ApplyResources(fieldControlWeight, @"fieldControlWeight");
				resources.ApplyResources(fieldControlIsQuick, @"fieldControlIsQuick");
				resources.ApplyResources(fieldControlIsImportant, @"fieldControlIsImportant");
			}
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Components are disposed only on an explicit dispose and only when a container
			// exists.
			if( disposing && components != null )
			{
				components.Dispose();
			}
			// The base dispose always runs, whatever the flags.
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
		    this.panelFilter = new System.Windows.Forms.Panel();
		    this.fieldControlSequence = new BELLERIA.GUI.Win.Fields.FieldControlInt();
		    this.fieldControlDateOfCreation = new BELLERIA.GUI.Win.Fields.FieldControlDateTime();
		    this.fieldControlCreator = new BELLERIA.GUI.Win.Fields.FieldControlRow();
		    this.fieldControlName = new BELLERIA.GUI.Win.Fields.FieldControlString();
		    this.fieldControlResponsible = new BELLERIA.GUI.Win.Fields.FieldControlRow();
		    this.fieldControlPerformer = new BELLERIA.GUI.Win.Fields.FieldControlRow();
		    this.fieldControlDateOfEnd = new BELLERIA.GUI.Win.Fields.FieldControlDateTime();
		    this.fieldControlWeight = new BELLERIA.GUI.Win.Fields.FieldControlInt();
		    this.fieldControlIsQuick = new BELLERIA.GUI.Win.Fields.FieldControlEnum();
		    this.fieldControlIsImportant = new BELLERIA.GUI.Win.Fields.FieldControlEnum();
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
		        panelFilter.AutoScroll = true;
		    
		        panelFilter.Controls.Add(this.fieldControlSequence);
		        panelFilter.Controls.Add(this.fieldControlDateOfCreation);
		        panelFilter.Controls.Add(this.fieldControlCreator);
		        panelFilter.Controls.Add(this.fieldControlName);
		        panelFilter.Controls.Add(this.fieldControlResponsible);
		        panelFilter.Controls.Add(this.fieldControlPerformer);
		        panelFilter.Controls.Add(this.fieldControlDateOfEnd);
		        panelFilter.Controls.Add(this.fieldControlWeight);
		        panelFilter.Controls.Add(this.fieldControlIsQuick);
		        panelFilter.Controls.Add(this.fieldControlIsImportant);
		        panelFilter.Name = "panelFilter";
		    // 
		    // fieldControlSequence
		    // 
		    this.fieldControlSequence.AllowNull = true;
		    this.fieldControlSequence.IsFieldReadOnly = false;
		    this.fieldControlSequence.FilterMode = true;
		    this.fieldControlSequence.Location = new System.Drawing.Point(20, 20);

		    this.fieldControlSequence.Name = "fieldControlSequence";
		    this.fieldControlSequence.Size = new System.Drawing.Size(220, 50);
		    this.fieldControlSequence.TabIndex = 0;
		    // 
		    // fieldControlDateOfCreation
		    // 
		    this.fieldControlDateOfCreation.AllowNull = true;
		    this.fieldControlDateOfCreation.IsFieldReadOnly = false;
		    this.fieldControlDateOfCreation.FilterMode = true;
		    this.fieldControlDateOfCreation.Location = new System.Drawing.Point(20, 70);

		    this.fieldControlDateOfCreation.Name = "fieldControlDateOfCreation";
		    this.fieldControlDateOfCreation.Size = new System.Drawing.Size(220, 50);
		    this.fieldControlDateOfCreation.TabIndex = 0;
		    // 
		    // fieldControlCreator
		    // 
		    this.fieldControlCreator.AllowNull = true;
		    this.fieldControlCreator.IsFieldReadOnly = false;
		    this.fieldControlCreator.FilterMode = true;
		    this.fieldControlCreator.Location = new System.Drawing.Point(20, 120);

		    this.fieldControlCreator.Name = "fieldControlCreator";
		    this.fieldControlCreator.Size = new System.Drawing.Size(220, 50);
		    this.fieldControlCreator.TabIndex = 0;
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
		    // fieldControlResponsible
		    // 
		    this.fieldControlResponsible.AllowNull = true;
		    this.fieldControlResponsible.IsFieldReadOnly = false;
		    this.fieldControlResponsible.FilterMode = true;
		    this.fieldControlResponsible.Location = new System.Drawing.Point(20, 220);

		    this.fieldControlResponsible.Name = "fieldControlResponsible";
		    this.fieldControlResponsible.Size = new System.Drawing.Size(220, 50);
		    this.fieldControlResponsible.TabIndex = 0;
		    // 
		    // fieldControlPerformer
		    // 
		    this.fieldControlPerformer.AllowNull = true;
		    this.fieldControlPerformer.IsFieldReadOnly = false;
		    this.fieldControlPerformer.FilterMode = true;
		    this.fieldControlPerformer.Location = new System.Drawing.Point(20, 270);

		    this.fieldControlPerformer.Name = "fieldControlPerformer";
		    this.fieldControlPerformer.Size = new System.Drawing.Size(220, 50);
		    this.fieldControlPerformer.TabIndex = 0;
		    // 
		    // fieldControlDateOfEnd
		    // 
		    this.fieldControlDateOfEnd.AllowNull = true;
		    this.fieldControlDateOfEnd.IsFieldReadOnly = false;
		    this.fieldControlDateOfEnd.FilterMode = true;
		    this.fieldControlDateOfEnd.Location = new System.Drawing.Point(20, 320);

		    this.fieldControlDateOfEnd.Name = "fieldControlDateOfEnd";
		    this.fieldControlDateOfEnd.Size = new System.Drawing.Size(220, 50);
		    this.fieldControlDateOfEnd.TabIndex = 0;
		    // 
		    // fieldControlWeight
		    // 
		    this.fieldControlWeight.AllowNull = true;
		    this.fieldControlWeight.IsFieldReadOnly = false;
		    this.fieldControlWeight.FilterMode = true;
		    this.fieldControlWeight.Location = new System.Drawing.Point(20, 370);

		    this.fieldControlWeight.Name = "fieldControlWeight";
		    this.fieldControlWeight.Size = new System.Drawing.Size(220, 50);
		    this.fieldControlWeight.TabIndex = 0;
		    // 
		    // fieldControlIsQuick
		    // 
		    this.fieldControlIsQuick.AllowNull = true;
		    this.fieldControlIsQuick.IsFieldReadOnly = false;
		    this.fieldControlIsQuick.FilterMode = true;
		    this.fieldControlIsQuick.Location = new System.Drawing.Point(20, 420);

		    this.fieldControlIsQuick.Name = "fieldControlIsQuick";
		    this.fieldControlIsQuick.Size = new System.Drawing.Size(220, 50);
		    this.fieldControlIsQuick.TabIndex = 0;
		    // 
		    // fieldControlIsImportant
		    // 
		    this.fieldControlIsImportant.AllowNull = true;
		    this.fieldControlIsImportant.IsFieldReadOnly = false;
		    this.fieldControlIsImportant.FilterMode = true;
		    this.fieldControlIsImportant.Location = new System.Drawing.Point(20, 470);

		    this.fieldControlIsImportant.Name = "fieldControlIsImportant";
		    this.fieldControlIsImportant.Size = new System.Drawing.Size(220, 50);
		    this.fieldControlIsImportant.TabIndex = 0;
		    // 
		    // JournalFilterUserControl
		    // 
		    this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		    this.ClientSize = new System.Drawing.Size(623, 438);
		    this.Controls.Add(this.panelFilter);
		    this.Name = "JournalFilterForm";
		    this.panelFilter.ResumeLayout(false);
		    this.ResumeLayout(false);
		}
	}
}
