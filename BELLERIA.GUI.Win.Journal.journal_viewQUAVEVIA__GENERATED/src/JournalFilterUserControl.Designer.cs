using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.IO;
using System.Windows.Forms;
using BELLERIA.BLL;
using BELLERIA.BLL.Document;
using BELLERIA.GUI.Win;
using BELLERIA.GUI.Win.Common.FormLayout;
using BELLERIA.GUI.Win.Fields;

namespace BELLERIA.GUI.Win.Journal.journal_viewQUAVEVIA__GENERATED
{
    public class JournalFilterUserControl : BELLERIA.GUI.Win.Common.LocalizableControlBase
    {
        private System.Windows.Forms.Panel panelFilter;
        public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlCode;
        public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlName;
        public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlSydeVo;
        public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlQUAVEVIA_SE;
        public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlDRAVOBEXRef;
        public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlCitySelo;
        public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlStdName;
        public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlPhones;
        public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlemail;
        public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlDefaultDistrict;
        public BELLERIA.GUI.Win.Fields.FieldControlDocument fieldControlMainDRAROLIO;
        public BELLERIA.GUI.Win.Fields.FieldControlDocument fieldControlParentDRAROLIO;
        public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlIsMainReporter;
        public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlIsParentReporter;
        public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlOrgForm;
        public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlOwnForm;
        public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlOrgLeveling;
        public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlOrgOwning;
        public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlINN;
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
        public System.Collections.Generic.List<BELLERIA.GUI.Win.Fields.IFieldControl> Field_controls = new System.Collections.Generic.List<BELLERIA.GUI.Win.Fields.IFieldControl>();
        private IFDJournalParametersContainer journalParametersContainer_ = null;
        protected IFDFilter filter_ = null;
        protected string settingsFileName_ = String.Empty;
        private Hashtable fieldHashTable_ = null;
        private System.ComponentModel.IContainer components = null;
        public JournalFilterUserControl()
        {
            InitializeComponent();
            Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
        }
        public string SettingsFileName
        {
            get
            {
                if (journalParametersContainer_ == null)
                    return String.Empty;
                if (!String.IsNullOrWhiteSpace(settingsFileName_))
                    return settingsFileName_;
                settingsFileName_ = journalParametersContainer_.SettingsFilterFile;
                return settingsFileName_;
            }
        }
        public Hashtable FieldHashTable
        {
            get
            {
                if (fieldHashTable_ != null)
                    return fieldHashTable_;
                fieldHashTable_ = new Hashtable();
                foreach (IFieldControl control in Field_controls)
                {
                    fieldHashTable_.Add(((Control)control).Name, (FieldControlBase)control);
                }
                return fieldHashTable_;
            }
        }        
        public void DesignFilter(string file_name)
        {
            DesignFilter(file_name, null);
        }
        public void DesignFilter(string file_name, Dictionary<string, System.Drawing.Icon> icons)
        {
            Control sourceControl = panelFilter;
            if (sourceControl.Visible)
            {
                bool control_addremove_buttons_visible = false; 

                LayoutFormProviderProperties layoutFormProviderProperties = new LayoutFormProviderProperties();
                layoutFormProviderProperties.sourceControl = sourceControl;
                layoutFormProviderProperties.fileNameProperties = file_name;
                layoutFormProviderProperties.buttonSaveAndCloseVisible = control_addremove_buttons_visible;
                layoutFormProviderProperties.allIconList = icons;
                layoutFormProviderProperties.controlsHandOperated = new Hashtable();
                LayoutFormProvider.Edit(layoutFormProviderProperties);
            }
        }
        public void Init(IFDJournalParametersContainer journalParametersContainer)
        {
            journalParametersContainer_ = journalParametersContainer;
            InitFields();
        }
        private void InitFields()
        {
            IDocumentManager documentManager = journalParametersContainer_.DocumentManager;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(journal_viewQUAVEVIA__GENERATED.JournalFilterUserControl));
            // вызывать обратно (тот, кто вызвал InitFileds) только, если field_controls заполнен
            if (Field_controls != null && Field_controls.Count > 0)
                return;
            // Code

			BELLERIA.BLL.Fields.FieldString fieldCode = new BELLERIA.BLL.Fields.FieldString("Code", "");
            fieldCode.Caption = resources.GetString("fieldControlCode.FieldCaption");
			fieldCode.ParentRow = null;
			fieldControlCode.ControlInit(journalParametersContainer_.GUIManager, null, fieldCode, false, journalParametersContainer_.DocumentManager, true, fieldCode.Caption, null, string.Empty, string.Empty);
            Field_controls.Add(fieldControlCode);
			// Name

			BELLERIA.BLL.Fields.FieldString fieldName = new BELLERIA.BLL.Fields.FieldString("Name", "");
            fieldName.Caption = resources.GetString("fieldControlName.FieldCaption");
			fieldName.ParentRow = null;
			fieldControlName.ControlInit(journalParametersContainer_.GUIManager, null, fieldName, false, journalParametersContainer_.DocumentManager, true, fieldName.Caption, null, string.Empty, string.Empty);
            Field_controls.Add(fieldControlName);
			// SydeVo

			BELLERIA.BLL.Fields.FieldRow fieldSydeVo = new BELLERIA.BLL.Fields.FieldRow("SydeVo", System.Guid.Empty, documentManager, "SydeVo", "", null);
            fieldSydeVo.Caption = resources.GetString("fieldControlSydeVo.FieldCaption");
			fieldSydeVo.ParentRow = null;
			fieldControlSydeVo.ControlInit(journalParametersContainer_.GUIManager, null, fieldSydeVo, false, journalParametersContainer_.DocumentManager, true, fieldSydeVo.Caption, null, string.Empty, string.Empty);
            Field_controls.Add(fieldControlSydeVo);
			// QUAVEVIA_SE

			BELLERIA.BLL.Fields.FieldEnum fieldQUAVEVIA_SE = new BELLERIA.BLL.Fields.FieldEnum("QUAVEVIA_SE", -1);
			fieldQUAVEVIA_SE.DataTable = documentManager.EnumeratorToDataTable("QUAVEVIA_SE", false);
            fieldQUAVEVIA_SE.Caption = resources.GetString("fieldControlQUAVEVIA_SE.FieldCaption");
			fieldQUAVEVIA_SE.ParentRow = null;
			fieldControlQUAVEVIA_SE.ControlInit(journalParametersContainer_.GUIManager, null, fieldQUAVEVIA_SE, false, journalParametersContainer_.DocumentManager, true, fieldQUAVEVIA_SE.Caption, null, string.Empty, string.Empty);
            Field_controls.Add(fieldControlQUAVEVIA_SE);
			// DRAVOBEXRef

			BELLERIA.BLL.Fields.FieldRow fieldDRAVOBEXRef = new BELLERIA.BLL.Fields.FieldRow("DRAVOBEXRef", System.Guid.Empty, documentManager, "DRAVOBEX", "", null);
            fieldDRAVOBEXRef.Caption = resources.GetString("fieldControlDRAVOBEXRef.FieldCaption");
			fieldDRAVOBEXRef.ParentRow = null;
			fieldControlDRAVOBEXRef.ControlInit(journalParametersContainer_.GUIManager, null, fieldDRAVOBEXRef, false, journalParametersContainer_.DocumentManager, true, fieldDRAVOBEXRef.Caption, null, string.Empty, string.Empty);
            Field_controls.Add(fieldControlDRAVOBEXRef);
			// CitySelo

			BELLERIA.BLL.Fields.FieldEnum fieldCitySelo = new BELLERIA.BLL.Fields.FieldEnum("CitySelo", -1);
			fieldCitySelo.DataTable = documentManager.EnumeratorToDataTable("IXRIFEN_CITYTYPE", false);
            fieldCitySelo.Caption = resources.GetString("fieldControlCitySelo.FieldCaption");
			fieldCitySelo.ParentRow = null;
			fieldControlCitySelo.ControlInit(journalParametersContainer_.GUIManager, null, fieldCitySelo, false, journalParametersContainer_.DocumentManager, true, fieldCitySelo.Caption, null, string.Empty, string.Empty);
            Field_controls.Add(fieldControlCitySelo);
			// StdName

			BELLERIA.BLL.Fields.FieldString fieldStdName = new BELLERIA.BLL.Fields.FieldString("StdName", "");
            fieldStdName.Caption = resources.GetString("fieldControlStdName.FieldCaption");
			fieldStdName.ParentRow = null;
			fieldControlStdName.ControlInit(journalParametersContainer_.GUIManager, null, fieldStdName, false, journalParametersContainer_.DocumentManager, true, fieldStdName.Caption, null, string.Empty, string.Empty);
            Field_controls.Add(fieldControlStdName);
			// Phones

			BELLERIA.BLL.Fields.FieldString fieldPhones = new BELLERIA.BLL.Fields.FieldString("Phones", "");
            fieldPhones.Caption = resources.GetString("fieldControlPhones.FieldCaption");
			fieldPhones.ParentRow = null;
			fieldControlPhones.ControlInit(journalParametersContainer_.GUIManager, null, fieldPhones, false, journalParametersContainer_.DocumentManager, true, fieldPhones.Caption, null, string.Empty, string.Empty);
            Field_controls.Add(fieldControlPhones);
			// email

			BELLERIA.BLL.Fields.FieldString fieldemail = new BELLERIA.BLL.Fields.FieldString("email", "");
            fieldemail.Caption = resources.GetString("fieldControlemail.FieldCaption");
			fieldemail.ParentRow = null;
			fieldControlemail.ControlInit(journalParametersContainer_.GUIManager, null, fieldemail, false, journalParametersContainer_.DocumentManager, true, fieldemail.Caption, null, string.Empty, string.Empty);
            Field_controls.Add(fieldControlemail);
			// DefaultDistrict

			BELLERIA.BLL.Fields.FieldRow fieldDefaultDistrict = new BELLERIA.BLL.Fields.FieldRow("DefaultDistrict", System.Guid.Empty, documentManager, "IXRIFEN_DISTRICT_DICT", "", null);
            fieldDefaultDistrict.Caption = resources.GetString("fieldControlDefaultDistrict.FieldCaption");
			fieldDefaultDistrict.ParentRow = null;
			fieldControlDefaultDistrict.ControlInit(journalParametersContainer_.GUIManager, null, fieldDefaultDistrict, false, journalParametersContainer_.DocumentManager, true, fieldDefaultDistrict.Caption, null, string.Empty, string.Empty);
            Field_controls.Add(fieldControlDefaultDistrict);
			// MainDRAROLIO

			BELLERIA.BLL.Fields.GalbeTec fieldMainDRAROLIO = new BELLERIA.BLL.Fields.GalbeTec("MainDRAROLIO", "QUAVEVIA", null, System.Guid.Empty);
            fieldMainDRAROLIO.Caption = resources.GetString("fieldControlMainDRAROLIO.FieldCaption");
			fieldMainDRAROLIO.ParentRow = null;
			fieldControlMainDRAROLIO.ControlInit(journalParametersContainer_.GUIManager, null, fieldMainDRAROLIO, false, journalParametersContainer_.DocumentManager, true, fieldMainDRAROLIO.Caption, null, string.Empty, string.Empty);
            Field_controls.Add(fieldControlMainDRAROLIO);
			// ParentDRAROLIO

			BELLERIA.BLL.Fields.GalbeTec fieldParentDRAROLIO = new BELLERIA.BLL.Fields.GalbeTec("ParentDRAROLIO", "QUAVEVIA", null, System.Guid.Empty);
            fieldParentDRAROLIO.Caption = resources.GetString("fieldControlParentDRAROLIO.FieldCaption");
			fieldParentDRAROLIO.ParentRow = null;
			fieldControlParentDRAROLIO.ControlInit(journalParametersContainer_.GUIManager, null, fieldParentDRAROLIO, false, journalParametersContainer_.DocumentManager, true, fieldParentDRAROLIO.Caption, null, string.Empty, string.Empty);
            Field_controls.Add(fieldControlParentDRAROLIO);
			// IsMainReporter

			BELLERIA.BLL.Fields.FieldEnum fieldIsMainReporter = new BELLERIA.BLL.Fields.FieldEnum("IsMainReporter", -1);
			fieldIsMainReporter.DataTable = documentManager.EnumeratorToDataTable("Boolean", false);
            fieldIsMainReporter.Caption = resources.GetString("fieldControlIsMainReporter.FieldCaption");
			fieldIsMainReporter.ParentRow = null;
			fieldControlIsMainReporter.ControlInit(journalParametersContainer_.GUIManager, null, fieldIsMainReporter, false, journalParametersContainer_.DocumentManager, true, fieldIsMainReporter.Caption, null, string.Empty, string.Empty);
            Field_controls.Add(fieldControlIsMainReporter);
			// IsParentReporter

			BELLERIA.BLL.Fields.FieldEnum fieldIsParentReporter = new BELLERIA.BLL.Fields.FieldEnum("IsParentReporter", -1);
			fieldIsParentReporter.DataTable = documentManager.EnumeratorToDataTable("Boolean", false);
            fieldIsParentReporter.Caption = resources.GetString("fieldControlIsParentReporter.FieldCaption");
			fieldIsParentReporter.ParentRow = null;
			fieldControlIsParentReporter.ControlInit(journalParametersContainer_.GUIManager, null, fieldIsParentReporter, false, journalParametersContainer_.DocumentManager, true, fieldIsParentReporter.Caption, null, string.Empty, string.Empty);
            Field_controls.Add(fieldControlIsParentReporter);
			// OrgForm

			BELLERIA.BLL.Fields.FieldRow fieldOrgForm = new BELLERIA.BLL.Fields.FieldRow("OrgForm", System.Guid.Empty, documentManager, "BRIVETRO", "", null);
            fieldOrgForm.Caption = resources.GetString("fieldControlOrgForm.FieldCaption");
			fieldOrgForm.ParentRow = null;
			fieldControlOrgForm.ControlInit(journalParametersContainer_.GUIManager, null, fieldOrgForm, false, journalParametersContainer_.DocumentManager, true, fieldOrgForm.Caption, null, string.Empty, string.Empty);
            Field_controls.Add(fieldControlOrgForm);
			// OwnForm

			BELLERIA.BLL.Fields.FieldRow fieldOwnForm = new BELLERIA.BLL.Fields.FieldRow("OwnForm", System.Guid.Empty, documentManager, "IXRIFEN_OWNING_FORM", "", null);
            fieldOwnForm.Caption = resources.GetString("fieldControlOwnForm.FieldCaption");
			fieldOwnForm.ParentRow = null;
			fieldControlOwnForm.ControlInit(journalParametersContainer_.GUIManager, null, fieldOwnForm, false, journalParametersContainer_.DocumentManager, true, fieldOwnForm.Caption, null, string.Empty, string.Empty);
            Field_controls.Add(fieldControlOwnForm);
			// OrgLeveling

			BELLERIA.BLL.Fields.FieldRow fieldOrgLeveling = new BELLERIA.BLL.Fields.FieldRow("OrgLeveling", System.Guid.Empty, documentManager, "GALSANIA", "", null);
            fieldOrgLeveling.Caption = resources.GetString("fieldControlOrgLeveling.FieldCaption");
			fieldOrgLeveling.ParentRow = null;
			fieldControlOrgLeveling.ControlInit(journalParametersContainer_.GUIManager, null, fieldOrgLeveling, false, journalParametersContainer_.DocumentManager, true, fieldOrgLeveling.Caption, null, string.Empty, string.Empty);
            Field_controls.Add(fieldControlOrgLeveling);
			// OrgOwning

			BELLERIA.BLL.Fields.FieldRow fieldOrgOwning = new BELLERIA.BLL.Fields.FieldRow("OrgOwning", System.Guid.Empty, documentManager, "GALSANIA", "", null);
            fieldOrgOwning.Caption = resources.GetString("fieldControlOrgOwning.FieldCaption");
			fieldOrgOwning.ParentRow = null;
			fieldControlOrgOwning.ControlInit(journalParametersContainer_.GUIManager, null, fieldOrgOwning, false, journalParametersContainer_.DocumentManager, true, fieldOrgOwning.Caption, null, string.Empty, string.Empty);
            Field_controls.Add(fieldControlOrgOwning);
			// INN

			BELLERIA.BLL.Fields.FieldString fieldINN = new BELLERIA.BLL.Fields.FieldString("INN", "");
            fieldINN.Caption = resources.GetString("fieldControlINN.FieldCaption");
			fieldINN.ParentRow = null;
			fieldControlINN.ControlInit(journalParametersContainer_.GUIManager, null, fieldINN, false, journalParametersContainer_.DocumentManager, true, fieldINN.Caption, null, string.Empty, string.Empty);
            Field_controls.Add(fieldControlINN);

            FormSettingsSetFromFile(SettingsFileName);
            return;
        }
        private bool FormSettingsSetFromFile(string fileName)
        {
            bool success = false;
            if (File.Exists(fileName))
            {
                try
                {
                    string fileText = File.ReadAllText(fileName);
                    ControlSettingsCollection controlSettingsCollection = BELLERIA.GUI.Win.Fields.ControlSettingsCollection.LoadSettings(fileText);
                    if (controlSettingsCollection != null)
                    {
                        controlSettingsCollection.ControlSettingsCollectionWrite(controlSettingsCollection, panelFilter, FieldHashTable);
                        success = true;
                    }
                }
                catch { }
            }
            return success;
        }
        protected override void doLocalize(BELLERIA.GUI.Win.LocalizeParameters localizeParameters)
        {
            if (localizeParameters.LocalizeInterface)
            {
                System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(journal_viewQUAVEVIA__GENERATED.JournalFilterUserControl));
                resources.ApplyResources(this, "$this");
                resources.ApplyResources(this.fieldControlCode, "fieldControlCode");
                resources.ApplyResources(this.fieldControlName, "fieldControlName");
                resources.ApplyResources(this.fieldControlSydeVo, "fieldControlSydeVo");
                resources.ApplyResources(this.fieldControlQUAVEVIA_SE, "fieldControlQUAVEVIA_SE");
                resources.ApplyResources(this.fieldControlDRAVOBEXRef, "fieldControlDRAVOBEXRef");
                resources.ApplyResources(this.fieldControlCitySelo, "fieldControlCitySelo");
                resources.ApplyResources(this.fieldControlStdName, "fieldControlStdName");
                resources.ApplyResources(this.fieldControlPhones, "fieldControlPhones");
                resources.ApplyResources(this.fieldControlemail, "fieldControlemail");
                resources.ApplyResources(this.fieldControlDefaultDistrict, "fieldControlDefaultDistrict");
                resources.ApplyResources(this.fieldControlMainDRAROLIO, "fieldControlMainDRAROLIO");
                resources.ApplyResources(this.fieldControlParentDRAROLIO, "fieldControlParentDRAROLIO");
                resources.ApplyResources(this.fieldControlIsMainReporter, "fieldControlIsMainReporter");
                resources.ApplyResources(this.fieldControlIsParentReporter, "fieldControlIsParentReporter");
                resources.ApplyResources(this.fieldControlOrgForm, "fieldControlOrgForm");
                resources.ApplyResources(this.fieldControlOwnForm, "fieldControlOwnForm");
                resources.ApplyResources(this.fieldControlOrgLeveling, "fieldControlOrgLeveling");
                resources.ApplyResources(this.fieldControlOrgOwning, "fieldControlOrgOwning");
                resources.ApplyResources(this.fieldControlINN, "fieldControlINN");
            }
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.panelFilter = new System.Windows.Forms.Panel();
            this.fieldControlCode = new BELLERIA.GUI.Win.Fields.FieldControlString();
            this.fieldControlName = new BELLERIA.GUI.Win.Fields.FieldControlString();
            this.fieldControlSydeVo = new BELLERIA.GUI.Win.Fields.FieldControlRow();
            this.fieldControlQUAVEVIA_SE = new BELLERIA.GUI.Win.Fields.FieldControlEnum();
            this.fieldControlDRAVOBEXRef = new BELLERIA.GUI.Win.Fields.FieldControlRow();
            this.fieldControlCitySelo = new BELLERIA.GUI.Win.Fields.FieldControlEnum();
            this.fieldControlStdName = new BELLERIA.GUI.Win.Fields.FieldControlString();
            this.fieldControlPhones = new BELLERIA.GUI.Win.Fields.FieldControlString();
            this.fieldControlemail = new BELLERIA.GUI.Win.Fields.FieldControlString();
            this.fieldControlDefaultDistrict = new BELLERIA.GUI.Win.Fields.FieldControlRow();
            this.fieldControlMainDRAROLIO = new BELLERIA.GUI.Win.Fields.FieldControlDocument();
            this.fieldControlParentDRAROLIO = new BELLERIA.GUI.Win.Fields.FieldControlDocument();
            this.fieldControlIsMainReporter = new BELLERIA.GUI.Win.Fields.FieldControlEnum();
            this.fieldControlIsParentReporter = new BELLERIA.GUI.Win.Fields.FieldControlEnum();
            this.fieldControlOrgForm = new BELLERIA.GUI.Win.Fields.FieldControlRow();
            this.fieldControlOwnForm = new BELLERIA.GUI.Win.Fields.FieldControlRow();
            this.fieldControlOrgLeveling = new BELLERIA.GUI.Win.Fields.FieldControlRow();
            this.fieldControlOrgOwning = new BELLERIA.GUI.Win.Fields.FieldControlRow();
            this.fieldControlINN = new BELLERIA.GUI.Win.Fields.FieldControlString();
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
            this.panelFilter.Controls.Add(this.fieldControlCode);
            this.panelFilter.Controls.Add(this.fieldControlName);
            this.panelFilter.Controls.Add(this.fieldControlSydeVo);
            this.panelFilter.Controls.Add(this.fieldControlQUAVEVIA_SE);
            this.panelFilter.Controls.Add(this.fieldControlDRAVOBEXRef);
            this.panelFilter.Controls.Add(this.fieldControlCitySelo);
            this.panelFilter.Controls.Add(this.fieldControlStdName);
            this.panelFilter.Controls.Add(this.fieldControlPhones);
            this.panelFilter.Controls.Add(this.fieldControlemail);
            this.panelFilter.Controls.Add(this.fieldControlDefaultDistrict);
            this.panelFilter.Controls.Add(this.fieldControlMainDRAROLIO);
            this.panelFilter.Controls.Add(this.fieldControlParentDRAROLIO);
            this.panelFilter.Controls.Add(this.fieldControlIsMainReporter);
            this.panelFilter.Controls.Add(this.fieldControlIsParentReporter);
            this.panelFilter.Controls.Add(this.fieldControlOrgForm);
            this.panelFilter.Controls.Add(this.fieldControlOwnForm);
            this.panelFilter.Controls.Add(this.fieldControlOrgLeveling);
            this.panelFilter.Controls.Add(this.fieldControlOrgOwning);
            this.panelFilter.Controls.Add(this.fieldControlINN);
            this.panelFilter.Name = "panelFilter";
            // 
            // fieldControlCode
            // 
            this.fieldControlCode.AllowNull = true;
            this.fieldControlCode.IsFieldReadOnly = false;
            this.fieldControlCode.FilterMode = true;
            this.fieldControlCode.Location = new System.Drawing.Point(20, 20);
            this.fieldControlCode.Name = "fieldControlCode";
            this.fieldControlCode.Size = new System.Drawing.Size(220, 50);
            this.fieldControlCode.TabIndex = 0;
            // 
            // fieldControlName
            // 
            this.fieldControlName.AllowNull = true;
            this.fieldControlName.IsFieldReadOnly = false;
            this.fieldControlName.FilterMode = true;
            this.fieldControlName.Location = new System.Drawing.Point(20, 70);
            this.fieldControlName.Name = "fieldControlName";
            this.fieldControlName.Size = new System.Drawing.Size(220, 50);
            this.fieldControlName.TabIndex = 0;
            // 
            // fieldControlSydeVo
            // 
            this.fieldControlSydeVo.AllowNull = true;
            this.fieldControlSydeVo.IsFieldReadOnly = false;
            this.fieldControlSydeVo.FilterMode = true;
            this.fieldControlSydeVo.Location = new System.Drawing.Point(20, 120);
            this.fieldControlSydeVo.Name = "fieldControlSydeVo";
            this.fieldControlSydeVo.Size = new System.Drawing.Size(220, 50);
            this.fieldControlSydeVo.TabIndex = 0;
            // 
            // fieldControlQUAVEVIA_SE
            // 
            this.fieldControlQUAVEVIA_SE.AllowNull = true;
            this.fieldControlQUAVEVIA_SE.IsFieldReadOnly = false;
            this.fieldControlQUAVEVIA_SE.FilterMode = true;
            this.fieldControlQUAVEVIA_SE.Location = new System.Drawing.Point(20, 170);
            this.fieldControlQUAVEVIA_SE.Name = "fieldControlQUAVEVIA_SE";
            this.fieldControlQUAVEVIA_SE.Size = new System.Drawing.Size(220, 50);
            this.fieldControlQUAVEVIA_SE.TabIndex = 0;
            // 
            // fieldControlDRAVOBEXRef
            // 
            this.fieldControlDRAVOBEXRef.AllowNull = true;
            this.fieldControlDRAVOBEXRef.IsFieldReadOnly = false;
            this.fieldControlDRAVOBEXRef.FilterMode = true;
            this.fieldControlDRAVOBEXRef.Location = new System.Drawing.Point(20, 220);
            this.fieldControlDRAVOBEXRef.Name = "fieldControlDRAVOBEXRef";
            this.fieldControlDRAVOBEXRef.Size = new System.Drawing.Size(220, 50);
            this.fieldControlDRAVOBEXRef.TabIndex = 0;
            // 
            // fieldControlCitySelo
            // 
            this.fieldControlCitySelo.AllowNull = true;
            this.fieldControlCitySelo.IsFieldReadOnly = false;
            this.fieldControlCitySelo.FilterMode = true;
            this.fieldControlCitySelo.Location = new System.Drawing.Point(20, 270);
            this.fieldControlCitySelo.Name = "fieldControlCitySelo";
            this.fieldControlCitySelo.Size = new System.Drawing.Size(220, 50);
            this.fieldControlCitySelo.TabIndex = 0;
            // 
            // fieldControlStdName
            // 
            this.fieldControlStdName.AllowNull = true;
            this.fieldControlStdName.IsFieldReadOnly = false;
            this.fieldControlStdName.FilterMode = true;
            this.fieldControlStdName.Location = new System.Drawing.Point(20, 320);
            this.fieldControlStdName.Name = "fieldControlStdName";
            this.fieldControlStdName.Size = new System.Drawing.Size(220, 50);
            this.fieldControlStdName.TabIndex = 0;
            // 
            // fieldControlPhones
            // 
            this.fieldControlPhones.AllowNull = true;
            this.fieldControlPhones.IsFieldReadOnly = false;
            this.fieldControlPhones.FilterMode = true;
            this.fieldControlPhones.Location = new System.Drawing.Point(20, 370);
            this.fieldControlPhones.Name = "fieldControlPhones";
            this.fieldControlPhones.Size = new System.Drawing.Size(220, 50);
            this.fieldControlPhones.TabIndex = 0;
            // 
            // fieldControlemail
            // 
            this.fieldControlemail.AllowNull = true;
            this.fieldControlemail.IsFieldReadOnly = false;
            this.fieldControlemail.FilterMode = true;
            this.fieldControlemail.Location = new System.Drawing.Point(20, 420);
            this.fieldControlemail.Name = "fieldControlemail";
            this.fieldControlemail.Size = new System.Drawing.Size(220, 50);
            this.fieldControlemail.TabIndex = 0;
            // 
            // fieldControlDefaultDistrict
            // 
            this.fieldControlDefaultDistrict.AllowNull = true;
            this.fieldControlDefaultDistrict.IsFieldReadOnly = false;
            this.fieldControlDefaultDistrict.FilterMode = true;
            this.fieldControlDefaultDistrict.Location = new System.Drawing.Point(20, 470);
            this.fieldControlDefaultDistrict.Name = "fieldControlDefaultDistrict";
            this.fieldControlDefaultDistrict.Size = new System.Drawing.Size(220, 50);
            this.fieldControlDefaultDistrict.TabIndex = 0;
            // 
            // fieldControlMainDRAROLIO
            // 
            this.fieldControlMainDRAROLIO.AllowNull = true;
            this.fieldControlMainDRAROLIO.IsFieldReadOnly = false;
            this.fieldControlMainDRAROLIO.FilterMode = true;
            this.fieldControlMainDRAROLIO.Location = new System.Drawing.Point(20, 520);
            this.fieldControlMainDRAROLIO.Name = "fieldControlMainDRAROLIO";
            this.fieldControlMainDRAROLIO.Size = new System.Drawing.Size(220, 50);
            this.fieldControlMainDRAROLIO.TabIndex = 0;
            // 
            // fieldControlParentDRAROLIO
            // 
            this.fieldControlParentDRAROLIO.AllowNull = true;
            this.fieldControlParentDRAROLIO.IsFieldReadOnly = false;
            this.fieldControlParentDRAROLIO.FilterMode = true;
            this.fieldControlParentDRAROLIO.Location = new System.Drawing.Point(20, 570);
            this.fieldControlParentDRAROLIO.Name = "fieldControlParentDRAROLIO";
            this.fieldControlParentDRAROLIO.Size = new System.Drawing.Size(220, 50);
            this.fieldControlParentDRAROLIO.TabIndex = 0;
            // 
            // fieldControlIsMainReporter
            // 
            this.fieldControlIsMainReporter.AllowNull = true;
            this.fieldControlIsMainReporter.IsFieldReadOnly = false;
            this.fieldControlIsMainReporter.FilterMode = true;
            this.fieldControlIsMainReporter.Location = new System.Drawing.Point(20, 620);
            this.fieldControlIsMainReporter.Name = "fieldControlIsMainReporter";
            this.fieldControlIsMainReporter.Size = new System.Drawing.Size(220, 50);
            this.fieldControlIsMainReporter.TabIndex = 0;
            // 
            // fieldControlIsParentReporter
            // 
            this.fieldControlIsParentReporter.AllowNull = true;
            this.fieldControlIsParentReporter.IsFieldReadOnly = false;
            this.fieldControlIsParentReporter.FilterMode = true;
            this.fieldControlIsParentReporter.Location = new System.Drawing.Point(20, 670);
            this.fieldControlIsParentReporter.Name = "fieldControlIsParentReporter";
            this.fieldControlIsParentReporter.Size = new System.Drawing.Size(220, 50);
            this.fieldControlIsParentReporter.TabIndex = 0;
            // 
            // fieldControlOrgForm
            // 
            this.fieldControlOrgForm.AllowNull = true;
            this.fieldControlOrgForm.IsFieldReadOnly = false;
            this.fieldControlOrgForm.FilterMode = true;
            this.fieldControlOrgForm.Location = new System.Drawing.Point(20, 720);
            this.fieldControlOrgForm.Name = "fieldControlOrgForm";
            this.fieldControlOrgForm.Size = new System.Drawing.Size(220, 50);
            this.fieldControlOrgForm.TabIndex = 0;
            // 
            // fieldControlOwnForm
            // 
            this.fieldControlOwnForm.AllowNull = true;
            this.fieldControlOwnForm.IsFieldReadOnly = false;
            this.fieldControlOwnForm.FilterMode = true;
            this.fieldControlOwnForm.Location = new System.Drawing.Point(20, 770);
            this.fieldControlOwnForm.Name = "fieldControlOwnForm";
            this.fieldControlOwnForm.Size = new System.Drawing.Size(220, 50);
            this.fieldControlOwnForm.TabIndex = 0;
            // 
            // fieldControlOrgLeveling
            // 
            this.fieldControlOrgLeveling.AllowNull = true;
            this.fieldControlOrgLeveling.IsFieldReadOnly = false;
            this.fieldControlOrgLeveling.FilterMode = true;
            this.fieldControlOrgLeveling.Location = new System.Drawing.Point(20, 820);
            this.fieldControlOrgLeveling.Name = "fieldControlOrgLeveling";
            this.fieldControlOrgLeveling.Size = new System.Drawing.Size(220, 50);
            this.fieldControlOrgLeveling.TabIndex = 0;
            // 
            // fieldControlOrgOwning
            // 
            this.fieldControlOrgOwning.AllowNull = true;
            this.fieldControlOrgOwning.IsFieldReadOnly = false;
            this.fieldControlOrgOwning.FilterMode = true;
            this.fieldControlOrgOwning.Location = new System.Drawing.Point(20, 870);
            this.fieldControlOrgOwning.Name = "fieldControlOrgOwning";
            this.fieldControlOrgOwning.Size = new System.Drawing.Size(220, 50);
            this.fieldControlOrgOwning.TabIndex = 0;
            // 
            // fieldControlINN
            // 
            this.fieldControlINN.AllowNull = true;
            this.fieldControlINN.IsFieldReadOnly = false;
            this.fieldControlINN.FilterMode = true;
            this.fieldControlINN.Location = new System.Drawing.Point(20, 920);
            this.fieldControlINN.Name = "fieldControlINN";
            this.fieldControlINN.Size = new System.Drawing.Size(220, 50);
            this.fieldControlINN.TabIndex = 0;
            
			            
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
    }
}
