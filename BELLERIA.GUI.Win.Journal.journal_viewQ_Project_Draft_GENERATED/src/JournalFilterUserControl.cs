/*
 * Builds a filter panel of eleven field controls and applies saved settings to it. The constructor
 * lays out the controls and localizes them. Init must then be called: it stores the parameters
 * container, which SettingsFileName and InitFields both read. InitFields binds each designer
 * control to a new business field with a localized caption, records it in Field_controls, and then
 * loads the saved settings file. That load finds controls through FieldHashTable, which is built
 * once from Field_controls, keyed by control name. DesignFilter opens the layout editor on the
 * same panel.
 */
namespace BELLERIA.GUI.Win.Journal.journal_viewQ_Project_Draft_GENERATED
{
    using System;
    using System.Windows.Forms;
    using BELLERIA.GUI.Win.Fields;
    using BELLERIA.GUI.Win.Journal;
    using BELLERIA.GUI.Win.Common.FormLayout;
    using System.Collections.Generic;

    public partial class JournalFilterUserControl : BELLERIA.GUI.Win.Common.LocalizableControlBase
    {
        public JournalFilterUserControl()
        {
            InitializeComponent();            
            // Localization runs after InitializeComponent, so the field controls that doLocalize
            // passes to ApplyResources already exist.
            Localize(new BELLERIA.GUI.Win.LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
        }

        /// <summary>
        /// Returns an empty string until Init supplies a container. After that it caches the
        /// container's SettingsFilterFile on first read. A cached value that is null or whitespace
        /// is not trusted, so the container is asked again on the next read.
        /// </summary>
        public String SettingsFileName
        {
            get
            {
                if (journalParametersContainer_ == null) return String.Empty;

                if (!String.IsNullOrWhiteSpace(settingsFileName_)) return settingsFileName_;

                settingsFileName_ = journalParametersContainer_.SettingsFilterFile;
                
                return settingsFileName_;
            }
        }

        /// <summary>
        /// Filled by InitFields in layout order. A non-empty list is what stops InitFields from
        /// binding the controls a second time.
        /// </summary>
        public List<IFieldControl> Field_controls = new List<IFieldControl>();
        BELLERIA.GUI.Win.IFDJournalParametersContainer journalParametersContainer_ = null;

        protected IFDFilter filter_ = null;
        protected String settingsFileName_ = String.Empty;

        public IFDFilter Filter 
        { 
            get { return filter_; } 
            set { filter_= value;} 
        }
        System.Collections.Hashtable fieldHashTable_ = null;

        /// <summary>
        /// Built lazily on the first read and then cached. A read before InitFields therefore
        /// caches an empty table, and controls added later never appear in it.
        /// </summary>
        public System.Collections.Hashtable FieldHashTable
        {
            get
            {
                if (fieldHashTable_ != null) return fieldHashTable_;

                fieldHashTable_ = new System.Collections.Hashtable();

                foreach (BELLERIA.GUI.Win.Fields.IFieldControl fieldCont in Field_controls)
                {                                                
                    // Keys are control names such as "fieldControlNumber", and values are cast to
                    // FieldControlBase. A second control with the same name would make
                    // Hashtable.Add throw ArgumentException.
                    fieldHashTable_.Add(((System.Windows.Forms.Control)fieldCont).Name, (BELLERIA.GUI.Win.Fields.FieldControlBase)fieldCont);
                }

                return fieldHashTable_;
            }

        }

        

        /// <summary>
        /// Same as the two-argument overload, with no icon dictionary.
        /// </summary>
        public void DesignFilter(String file_name)
        {
            DesignFilter(file_name, null);
        }

        public void DesignFilter(String file_name, Dictionary<String, System.Drawing.Icon> icons)
        {
            Control source_control = panelFilter;
            
            // A hidden panel means the layout editor is not opened at all.
            if (!source_control.Visible) return;
            
			bool buttonSaveAndCloseVisible = false;
            LayoutFormProviderProperties properties =
                new LayoutFormProviderProperties();
            properties.sourceControl = source_control;
            properties.fileNameProperties = file_name;

            // The save-and-close button is hidden in the editor opened from this control.
            properties.buttonSaveAndCloseVisible = buttonSaveAndCloseVisible;

            properties.allIconList = icons;
            
           
            // An empty table is passed, so no control is listed as hand operated.
            properties.controlsHandOperated = new System.Collections.Hashtable();            


            // Every setting above, including the target file name, goes to the editor in this one
            // properties object.
            LayoutFormProvider.Edit(properties);       
        }

        /// <summary>
        /// Must run before InitFields uses the container. A null argument would throw
        /// NullReferenceException when InitFields reads DocumentManager from it.
        /// </summary>
        public void Init(BELLERIA.GUI.Win.IFDJournalParametersContainer journalParametersContainer)
        {
            journalParametersContainer_ = journalParametersContainer;

            InitFields();
        }

        private void InitFields()
        {
            BELLERIA.BLL.IDocumentManager documentManager = journalParametersContainer_.DocumentManager;

            // Captions come from this control's resources under keys of the form
            // "<controlName>.FieldCaption".
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JournalFilterUserControl));

            if (Field_controls != null)
            {
                // A repeat call to Init returns here once Field_controls has entries, so no
                // control is bound twice. The settings file is then not reloaded either.
                if (Field_controls.Count > 0) return;
            }
            
            BELLERIA.BLL.Fields.FieldInt field;
            
            
            
            // Number
            field = new BELLERIA.BLL.Fields.FieldInt("Number", new object[] { 0 });
            // The integer field starts from 0. Its caption is read from the resources before the
            // control is initialized with it.
            field.Caption = resources.GetString("fieldControlNumber.FieldCaption");                               
            field.ParentRow = null;

            // Each control gets the same ControlInit argument pattern: GUIManager, the field,
            // DocumentManager and the field's caption. Only the field object and the caption
            // differ between controls.
            fieldControlNumber.ControlInit(journalParametersContainer_.GUIManager, null, field, false, journalParametersContainer_.DocumentManager, true, field.Caption, null,
                "",
                "");
            Field_controls.Add(fieldControlNumber);
            // ~Number

            
            // CreatedDT
            
            BELLERIA.BLL.Fields.FieldDateTime fieldDate;

            // Date fields are seeded with the local time at the moment InitFields runs. Each date
            // field below creates its own instance, so the seeds can differ slightly.
            fieldDate = new BELLERIA.BLL.Fields.FieldDateTime("CreatedDT", new object[] { DateTime.Now});
            fieldDate.Caption = resources.GetString("fieldControlCreatedDT.FieldCaption");
            fieldDate.ParentRow = null;

            fieldControlCreatedDT.ControlInit(journalParametersContainer_.GUIManager, null, fieldDate, false, journalParametersContainer_.DocumentManager, true, fieldDate.Caption, null,
                "",
                "");
            Field_controls.Add(fieldControlCreatedDT);
            
            // ~CreatedDT

            // CreatedBy
            BELLERIA.BLL.Fields.FieldRow fieldRow;
                                   
            // The row field starts at Guid.Empty and is built with the document manager and the
            // table name "STDAcc_Account". Owner below is built with exactly the same arguments.
            fieldRow = new BELLERIA.BLL.Fields.FieldRow("CreatedBy", new object[] { 
                Guid.Empty, documentManager, "STDAcc_Account", "",null
            });
            fieldRow.Caption = resources.GetString("fieldControlCreatedBy.FieldCaption");            
            fieldRow.ParentRow = null;

            fieldControlCreatedBy.ControlInit(journalParametersContainer_.GUIManager, null, fieldRow, false, journalParametersContainer_.DocumentManager, true, fieldRow.Caption, null,
                "",
                "");
            Field_controls.Add(fieldControlCreatedBy);
            
            // ~CreatedBy


            #region Name
            BELLERIA.BLL.Fields.FieldString fieldStr;

            fieldStr = new BELLERIA.BLL.Fields.FieldString("Name", new object[] { "" });
            fieldStr.Caption = resources.GetString("fieldControlName.FieldCaption");
            fieldStr.ParentRow = null;

            fieldControlName.ControlInit(journalParametersContainer_.GUIManager, null, fieldStr, false, journalParametersContainer_.DocumentManager, true, fieldStr.Caption, null,
                "",
                "");
            Field_controls.Add(fieldControlName);
            #endregion            
            
            // IsActive
            BELLERIA.BLL.Fields.FieldEnum fieldEnum;
            

            // The enum field starts at -1. Its list of options comes from the document manager's
            // "Boolean" enumerator, converted to a DataTable before the control is initialized.
            fieldEnum = new BELLERIA.BLL.Fields.FieldEnum("IsActive", new object[] { -1 });
            fieldEnum.DataTable = documentManager.EnumeratorToDataTable("Boolean", false);

            fieldEnum.Caption = resources.GetString("fieldControlIsActive.FieldCaption");
            fieldEnum.ParentRow = null;

            fieldControlIsActive.ControlInit(journalParametersContainer_.GUIManager, null, fieldEnum, false, journalParametersContainer_.DocumentManager, true, fieldEnum.Caption, null,
                "",
                "");

            Field_controls.Add(fieldControlIsActive);
            
            // ~IsActive


            
            // Owner
            
            


            BELLERIA.BLL.Fields.FieldRow fieldRow1;

            // Same construction as CreatedBy, with a separate FieldRow instance, so the two
            // controls do not share a field object.
            fieldRow1 = new BELLERIA.BLL.Fields.FieldRow("Owner", new object[] { 
                Guid.Empty, documentManager, "STDAcc_Account", "",null
            });
            fieldRow1.Caption = resources.GetString("fieldControlOwner.FieldCaption");
            

            fieldRow1.ParentRow = null;

            fieldControlOwner.ControlInit(journalParametersContainer_.GUIManager, null, fieldRow1, false, journalParametersContainer_.DocumentManager, true, fieldRow1.Caption, null,
                "",
                "");
            
            Field_controls.Add(fieldControlOwner);
            
            // Owner                              



            
            // StartDatePlan
            
            
            fieldDate = new BELLERIA.BLL.Fields.FieldDateTime("StartDatePlan", new object[] { DateTime.Now});

            fieldDate.Caption = resources.GetString("fieldControlStartDatePlan.FieldCaption");
            
            fieldDate.ParentRow = null;

            fieldControlStartDatePlan.ControlInit(journalParametersContainer_.GUIManager, null, fieldDate, false, journalParametersContainer_.DocumentManager, true, fieldDate.Caption, null,
                "",
                "");
            Field_controls.Add(fieldControlStartDatePlan);
            
            // ~StartDatePlan 
            // StartDateActual
            
            fieldDate = new BELLERIA.BLL.Fields.FieldDateTime("StartDateActual", new object[] { DateTime.Now});            

            fieldDate.Caption = resources.GetString("fieldControlStartDateActual.FieldCaption");                        

            fieldDate.ParentRow = null;

            fieldControlStartDateActual.ControlInit(journalParametersContainer_.GUIManager, null, fieldDate, false, journalParametersContainer_.DocumentManager, true, fieldDate.Caption, null,
                "",
                "");
            Field_controls.Add(fieldControlStartDateActual);
            
            // ~StartDateActual 

            // FinishDatePlan
            
            fieldDate = new BELLERIA.BLL.Fields.FieldDateTime("FinishDatePlan", new object[] { DateTime.Now});

            fieldDate.Caption = resources.GetString("fieldControlFinishDatePlan.FieldCaption");

            fieldDate.ParentRow = null;

            fieldControlFinishDatePlan.ControlInit(journalParametersContainer_.GUIManager, null, fieldDate, false, journalParametersContainer_.DocumentManager, true, fieldDate.Caption, null,
                "",
                "");
            Field_controls.Add(fieldControlFinishDatePlan);
            
            
            // ~FinishDatePlan 
            // FinishDateActual
            
            fieldDate = new BELLERIA.BLL.Fields.FieldDateTime("FinishDateActual", new object[] { DateTime.Now});

            fieldDate.Caption = resources.GetString("fieldControlFinishDateActual.FieldCaption");

            
            fieldDate.ParentRow = null;

            fieldControlFinishDateActual.ControlInit(journalParametersContainer_.GUIManager, null, fieldDate, false, journalParametersContainer_.DocumentManager, true, fieldDate.Caption, null,
                "",
                "");
            Field_controls.Add(fieldControlFinishDateActual);
            
            // ~FinishDateActual 
            // DeadLine
            
            fieldDate = new BELLERIA.BLL.Fields.FieldDateTime("DeadLine", new object[] { DateTime.Now});

            fieldDate.Caption = resources.GetString("fieldControlDeadLine.FieldCaption");

            fieldDate.ParentRow = null;

            fieldControlDeadLine.ControlInit(journalParametersContainer_.GUIManager, null, fieldDate, false, journalParametersContainer_.DocumentManager, true, fieldDate.Caption, null,
                "",
                "");
            // DeadLine is the last control registered. The settings load that follows is the first
            // read of FieldHashTable, so the cached table holds all eleven controls.
            Field_controls.Add(fieldControlDeadLine);
            
            // ~DeadLine                    

            FormSettingsSetFromFile(this.SettingsFileName);
        }        

        /// <summary>
        /// Returns true only when the file exists, its text parses to a non-null collection, and
        /// writing it to the panel completes. An empty or missing path makes File.Exists return
        /// false, so the method returns false without reading.
        /// </summary>
        bool FormSettingsSetFromFile(string fileName)
        {
            bool retVal = false;
            if (!System.IO.File.Exists(fileName)) 
            {                
                return retVal;                                
            } 

            // Any exception from reading, parsing or writing the settings is swallowed. The
            // control then keeps its designer layout and the method returns false.
            try
            {
                String sett = System.IO.File.ReadAllText(fileName);
                
                BELLERIA.GUI.Win.Fields.ControlSettingsCollection controlSettingsCollection = BELLERIA.GUI.Win.Fields.ControlSettingsCollection.LoadSettings(sett);

                if (controlSettingsCollection != null)
                {
                   // Settings are written to panelFilter. Individual field controls are found by
                   // name through FieldHashTable.
                   controlSettingsCollection.ControlSettingsCollectionWrite(
                       controlSettingsCollection, panelFilter, FieldHashTable
                       );
                   retVal = true;
                }
            } catch {}            
            return retVal;
        }

        /// <summary>
        /// Does nothing unless LocalizeInterface is set.
        /// </summary>
        protected override void doLocalize(BELLERIA.GUI.Win.LocalizeParameters localizeParameters)
        {
            
            if (localizeParameters.LocalizeInterface)
            {
                System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JournalFilterUserControl));

                                // Resources for the control itself ("$this") are applied first.
                                // Each field control then gets its own resources under its
                                // designer name.
                                resources.ApplyResources(this, "$this");
                                                    resources.ApplyResources(this.fieldControlNumber, "fieldControlNumber");
                        resources.ApplyResources(this.fieldControlCreatedDT, "fieldControlCreatedDT");
                        resources.ApplyResources(this.fieldControlCreatedBy, "fieldControlCreatedBy");
                        resources.ApplyResources(this.fieldControlName, "fieldControlName");
                        resources.ApplyResources(this.fieldControlIsActive, "fieldControlIsActive");
                        resources.ApplyResources(this.fieldControlOwner, "fieldControlOwner");
                        resources.ApplyResources(this.fieldControlStartDatePlan, "fieldControlStartDatePlan");
                        resources.ApplyResources(this.fieldControlStartDateActual, "fieldControlStartDateActual");
                        resources.ApplyResources(this.fieldControlFinishDatePlan, "fieldControlFinishDatePlan");
                        resources.ApplyResources(this.fieldControlFinishDateActual, "fieldControlFinishDateActual");
                        resources.ApplyResources(this.fieldControlDeadLine, "fieldControlDeadLine");
                

                return;                                                                                    
            }                        
            
        }
    }
}
