using BELLERIA.BLL.Document;
using BELLERIA.GUI.Common;
using BELLERIA.GUI.Win.Common.FormLayout;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.Resources;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
namespace BELLERIA.GUI.Win.Journal.journal_viewD_Sprint_Success_GENERATED
{
    public class JournalFilterUserControl : BELLERIA.GUI.Win.Common.LocalizableControlBase
    {
        private System.Windows.Forms.Panel panelFilter;
        public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlSprintName;
        public BELLERIA.GUI.Win.Fields.FieldControlDateTime fieldControlDeadlineDT;
        public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlThemeRef;
        public BELLERIA.GUI.Win.Fields.FieldControlDateTime fieldControlStartDT;
        public BELLERIA.GUI.Win.Fields.FieldControlDateTime fieldControlEndDT;
        public BELLERIA.GUI.Win.Fields.FieldControlDocument fieldControlOwnerRef;
        public BELLERIA.IFDFilter Filter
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
        public List<BELLERIA.GUI.Win.Fields.IFieldControl> Field_controls = new List<BELLERIA.GUI.Win.Fields.IFieldControl>();
        BELLERIA.GUI.Win.IFDJournalParametersContainer journalParametersContainer_ = null;
        protected BELLERIA.IFDFilter filter_ = null;
        protected string settingsFileName_ = string.Empty;
        Hashtable fieldHashTable_ = null;
        public JournalFilterUserControl()
        {
            InitializeComponent();
            Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));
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
                foreach (BELLERIA.GUI.Win.Fields.IFieldControl fc in Field_controls)
                {
                    fieldHashTable_.Add((fc as Control).Name, fc as BELLERIA.GUI.Win.Fields.FieldControlBase);
                }
                return fieldHashTable_;
            }
        }
        public void DesignFilter(string file_name)
        {
            DesignFilter(file_name, null);
        }
        public void DesignFilter(string file_name, Dictionary<String, Icon> icons)
        {
            var p = panelFilter;
            if (p.Visible)
            {
                bool saveAndCloseVisible = false;
                var par = new BELLERIA.GUI.Win.Common.FormLayout.LayoutFormProviderProperties();
                par.sourceControl = p;
                par.fileNameProperties = file_name;
                par.buttonSaveAndCloseVisible = saveAndCloseVisible;
                par.allIconList = icons;
                par.controlsHandOperated = new Hashtable();
                BELLERIA.GUI.Win.Common.FormLayout.LayoutFormProvider.Edit(par);
            }
        }
        public void Init(BELLERIA.GUI.Win.IFDJournalParametersContainer journalParametersContainer)
        {
            journalParametersContainer_ = journalParametersContainer;
            InitFields();
        }
        private void InitFields()
        {
            var dm = journalParametersContainer_.DocumentManager;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JournalFilterUserControl));
            if (Field_controls != null && Field_controls.Count > 0)
                return;
            BELLERIA.BLL.Fields.FieldStringLocalized fieldStringLocalized = null;
            fieldStringLocalized = new BELLERIA.BLL.Fields.FieldStringLocalized("SprintName", new object[] { string.Empty });
            fieldStringLocalized.Caption = resources.GetString("fieldControlSprintName.FieldCaption");
            fieldStringLocalized.ParentRow = null;
            this.fieldControlSprintName.ControlInit(journalParametersContainer_.GUIManager, null, fieldStringLocalized, false, journalParametersContainer_.DocumentManager, true, fieldStringLocalized.Caption, null, String.Empty, string.Empty);
            Field_controls.Add(fieldControlSprintName);
            BELLERIA.BLL.Fields.FieldDateTime fieldDateTime = null;
            fieldDateTime = new BELLERIA.BLL.Fields.FieldDateTime("DeadlineDT", new object[] { System.DateTime.Now });
            fieldDateTime.Caption = resources.GetString("fieldControlDeadlineDT.FieldCaption");
            fieldDateTime.ParentRow = null;
            this.fieldControlDeadlineDT.ControlInit(journalParametersContainer_.GUIManager, null, fieldDateTime, false, journalParametersContainer_.DocumentManager, true, fieldDateTime.Caption, null, String.Empty, string.Empty);
            Field_controls.Add(fieldControlDeadlineDT);
            BELLERIA.BLL.Fields.FieldRow fieldRow = null;
            fieldRow = new BELLERIA.BLL.Fields.FieldRow("ThemeRef", new object[] { System.Guid.Empty, dm, "SprintThemeDict", string.Empty, null });
            fieldRow.Caption = resources.GetString("fieldControlThemeRef.FieldCaption");
            fieldRow.ParentRow = null;
            this.fieldControlThemeRef.ControlInit(journalParametersContainer_.GUIManager, null, fieldRow, false, journalParametersContainer_.DocumentManager, true, fieldRow.Caption, null, String.Empty, string.Empty);
            Field_controls.Add(fieldControlThemeRef);
            BELLERIA.BLL.Fields.FieldDateTime fieldDateTime1 = null;
            fieldDateTime1 = new BELLERIA.BLL.Fields.FieldDateTime("StartDT", new object[] { System.DateTime.Now });
            fieldDateTime1.Caption = resources.GetString("fieldControlStartDT.FieldCaption");
            fieldDateTime1.ParentRow = null;
            this.fieldControlStartDT.ControlInit(journalParametersContainer_.GUIManager, null, fieldDateTime1, false, journalParametersContainer_.DocumentManager, true, fieldDateTime1.Caption, null, String.Empty, string.Empty);
            Field_controls.Add(fieldControlStartDT);
            BELLERIA.BLL.Fields.FieldDateTime fieldDateTime2 = null;
            fieldDateTime2 = new BELLERIA.BLL.Fields.FieldDateTime("EndDT", new object[] { System.DateTime.Now });
            fieldDateTime2.Caption = resources.GetString("fieldControlEndDT.FieldCaption");
            fieldDateTime2.ParentRow = null;
            this.fieldControlEndDT.ControlInit(journalParametersContainer_.GUIManager, null, fieldDateTime2, false, journalParametersContainer_.DocumentManager, true, fieldDateTime2.Caption, null, String.Empty, string.Empty);
            Field_controls.Add(fieldControlEndDT);
            BELLERIA.BLL.Fields.GalbeTec galbeTec = null;
            galbeTec = new BELLERIA.BLL.Fields.GalbeTec("OwnerRef", new object[] { "User", null, System.Guid.Empty });
            galbeTec.Caption = resources.GetString("fieldControlOwnerRef.FieldCaption");
            galbeTec.ParentRow = null;
            this.fieldControlOwnerRef.ControlInit(journalParametersContainer_.GUIManager, null, galbeTec, false, journalParametersContainer_.DocumentManager, true, galbeTec.Caption, null, String.Empty, string.Empty);
            Field_controls.Add(fieldControlOwnerRef);
            FormSettingsSetFromFile(SettingsFileName);

        }

        private bool FormSettingsSetFromFile(string fileName)
        {
            bool retVal = false;
            if (System.IO.File.Exists(fileName))
            {
                try
                {
                    var fileText = System.IO.File.ReadAllText(fileName);
                    ControlSettingsCollection fcsc = ControlSettingsCollection.LoadSettings(fileText);
                    if (fcsc != null)
                    {
                        fcsc.ControlSettingsCollectionWrite(fcsc, panelFilter, FieldHashTable);
                        retVal = true;
                    }
                }
                catch { }
            }
            return retVal;
        }
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            if (localizeParameters.LocalizeInterface)
            {
                System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JournalFilterUserControl));
                resources.ApplyResources(this, "$this");
                resources.ApplyResources(fieldControlSprintName, "fieldControlSprintName");
                resources.ApplyResources(fieldControlDeadlineDT, "fieldControlDeadlineDT");
                resources.ApplyResources(fieldControlThemeRef, "fieldControlThemeRef");
                resources.ApplyResources(fieldControlStartDT, "fieldControlStartDT");
                resources.ApplyResources(fieldControlEndDT, "fieldControlEndDT");
                resources.ApplyResources(fieldControlOwnerRef, "fieldControlOwnerRef");
            }
        }
        private System.ComponentModel.IContainer components = null;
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
            this.fieldControlSprintName = new BELLERIA.GUI.Win.Fields.FieldControlString();
            this.fieldControlDeadlineDT = new BELLERIA.GUI.Win.Fields.FieldControlDateTime();
            this.fieldControlThemeRef = new BELLERIA.GUI.Win.Fields.FieldControlRow();
            this.fieldControlStartDT = new BELLERIA.GUI.Win.Fields.FieldControlDateTime();
            this.fieldControlEndDT = new BELLERIA.GUI.Win.Fields.FieldControlDateTime();
            this.fieldControlOwnerRef = new BELLERIA.GUI.Win.Fields.FieldControlDocument();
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
            this.panelFilter.Name = "panelFilter";
            this.panelFilter.Controls.Add(this.fieldControlSprintName);
            this.panelFilter.Controls.Add(this.fieldControlDeadlineDT);
            this.panelFilter.Controls.Add(this.fieldControlThemeRef);
            this.panelFilter.Controls.Add(this.fieldControlStartDT);
            this.panelFilter.Controls.Add(this.fieldControlEndDT);
            this.panelFilter.Controls.Add(this.fieldControlOwnerRef);
            // 
            // fieldControlSprintName
            // 
            this.fieldControlSprintName.AllowNull = true;
            this.fieldControlSprintName.IsFieldReadOnly = false;
            this.fieldControlSprintName.FilterMode = true;
            this.fieldControlSprintName.Location = new System.Drawing.Point(20, 20);
            this.fieldControlSprintName.Name = "fieldControlSprintName";
            this.fieldControlSprintName.Size = new System.Drawing.Size(220, 50);
            this.fieldControlSprintName.TabIndex = 0;
            // 
            // fieldControlDeadlineDT
            // 
            this.fieldControlDeadlineDT.AllowNull = true;
            this.fieldControlDeadlineDT.IsFieldReadOnly = false;
            this.fieldControlDeadlineDT.FilterMode = true;
            this.fieldControlDeadlineDT.Location = new System.Drawing.Point(20, 70);
            this.fieldControlDeadlineDT.Name = "fieldControlDeadlineDT";
            this.fieldControlDeadlineDT.Size = new System.Drawing.Size(220, 50);
            this.fieldControlDeadlineDT.TabIndex = 0;
            // 
            // fieldControlThemeRef
            // 
            this.fieldControlThemeRef.AllowNull = true;
            this.fieldControlThemeRef.IsFieldReadOnly = false;
            this.fieldControlThemeRef.FilterMode = true;
            this.fieldControlThemeRef.Location = new System.Drawing.Point(20, 120);
            this.fieldControlThemeRef.Name = "fieldControlThemeRef";
            this.fieldControlThemeRef.Size = new System.Drawing.Size(220, 50);
            this.fieldControlThemeRef.TabIndex = 0;
            // 
            // fieldControlStartDT
            // 
            this.fieldControlStartDT.AllowNull = true;
            this.fieldControlStartDT.IsFieldReadOnly = false;
            this.fieldControlStartDT.FilterMode = true;
            this.fieldControlStartDT.Location = new System.Drawing.Point(20, 170);
            this.fieldControlStartDT.Name = "fieldControlStartDT";
            this.fieldControlStartDT.Size = new System.Drawing.Size(220, 50);
            this.fieldControlStartDT.TabIndex = 0;
            // 
            // fieldControlEndDT
            // 
            this.fieldControlEndDT.AllowNull = true;
            this.fieldControlEndDT.IsFieldReadOnly = false;
            this.fieldControlEndDT.FilterMode = true;
            this.fieldControlEndDT.Location = new System.Drawing.Point(20, 220);
            this.fieldControlEndDT.Name = "fieldControlEndDT";
            this.fieldControlEndDT.Size = new System.Drawing.Size(220, 50);
            this.fieldControlEndDT.TabIndex = 0;
            // 
            // fieldControlOwnerRef
            // 
            this.fieldControlOwnerRef.AllowNull = true;
            this.fieldControlOwnerRef.IsFieldReadOnly = false;
            this.fieldControlOwnerRef.FilterMode = true;
            this.fieldControlOwnerRef.Location = new System.Drawing.Point(20, 270);
            this.fieldControlOwnerRef.Name = "fieldControlOwnerRef";
            this.fieldControlOwnerRef.Size = new System.Drawing.Size(220, 50);
            this.fieldControlOwnerRef.TabIndex = 0;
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
