/*
 * A WinForms user control showing eight filter editors (two enum, five string, one int) on a
 * scrolling panel docked to the left. Init stores the parameters container, and InitFields binds
 * each editor to a new field object and adds it to Field_controls. It then applies layout settings
 * saved in a file whose path comes from the container. FieldHashTable indexes the editors by
 * control name for that settings writer, and DesignFilter opens a layout editor on the same panel.
 * Init must run before SettingsFileName yields a path or any editor is bound.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;

namespace BELLERIA.GUI.Win.Journal.journal_viewSTD_SMTPServerMain__GENERATED
{
    public class JournalFilterUserControl : BELLERIA.GUI.Win.Common.LocalizableControlBase
    {
        /// <summary>
        /// Single parent of every editor, so it is both the layout editor's source control and the
        /// target of saved settings.
        /// </summary>
        private System.Windows.Forms.Panel panelFilter;
        /// <summary>
        /// Editors are created in InitializeComponent with FilterMode and AllowNull on, but they
        /// stay unbound until InitFields calls ControlInit on each.
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlIsActive;
        public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlSMTPServer;
        public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlSMTPServerLogin;
        public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlSMTPServerPassword;
        public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlSMTPServerMailFrom;
        public BELLERIA.GUI.Win.Fields.FieldControlInt fieldControlSMTPPort;
        public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlIsSSL;
        public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlEMail;



        /// <summary>
        /// Plain accessor over filter_; no other member of this class reads or writes it.
        /// </summary>
        public BELLERIA.IFDFilter Filter
        {
            get { return filter_; }
            set { filter_ = value; }
        }

       /// <summary>
       /// Filled by InitFields in the order of its blocks. A non-empty list makes InitFields return
       /// early, which keeps a second Init from adding each editor twice.
       /// </summary>
       public List<BELLERIA.GUI.Win.Fields.IFieldControl> Field_controls = new List<Fields.IFieldControl>();

       /// <summary>
       /// Null until Init. InitFields and SettingsFileName cast it to
       /// IFDBLLJournalParametersContainer, so a container that is not also that type throws
       /// InvalidCastException.
       /// </summary>
       private BELLERIA.GUI.Win.IFDJournalParametersContainer journalParametersContainer_ = null;
       protected BELLERIA.IFDFilter filter_ = null;
       /// <summary>
       /// Caches the path from the container after the first non-blank read.
       /// </summary>
       protected string settingsFileName_ = string.Empty;
       /// <summary>
       /// Built on first access to FieldHashTable and never rebuilt afterwards.
       /// </summary>
       private Hashtable fieldHashTable_ = null;
       private System.ComponentModel.IContainer components = null;

        public JournalFilterUserControl()
        {
            InitializeComponent();

            // Must follow InitializeComponent, because the doLocalize override applies resources
            // to the field controls, which are null before it.
            this.Localize(new BELLERIA.GUI.Win.LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
        }
   

        public string SettingsFileName
        {
            get
            {
                // Before Init this gives an empty path, and File.Exists then returns false for it.
                if (journalParametersContainer_ == null) return string.Empty;

                // A blank cached value is not trusted, so a container that returns blank is asked
                // again on every call.
                if (!string.IsNullOrWhiteSpace(settingsFileName_)) return settingsFileName_;

                settingsFileName_ = ((BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).SettingsFilterFile;

                return settingsFileName_;
            }
        }

        public Hashtable FieldHashTable
        {
            get
            {
                // The table is cached, so editors added to Field_controls after the first access
                // are missing from it. InitFields therefore reads it only after all eight are
                // added.
                if (fieldHashTable_ != null) return fieldHashTable_;

                fieldHashTable_ = new Hashtable();

                foreach (var control in Field_controls)
                {
                    // Keys are the Name values set in InitializeComponent, for example
                    // "fieldControlSMTPPort". Hashtable.Add throws on a duplicate name, and both
                    // casts throw if an item is not a Control or not a FieldControlBase.
                    fieldHashTable_.Add(((System.Windows.Forms.Control)control).Name, (BELLERIA.GUI.Win.Fields.FieldControlBase)control);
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
            // If the panel is hidden, nothing happens and no editor opens.
            if (panelFilter.Visible)
            {
                bool bb1 = false;

                BELLERIA.GUI.Win.Common.FormLayout.LayoutFormProviderProperties config = new GUI.Win.Common.FormLayout.LayoutFormProviderProperties();

                config.sourceControl = panelFilter;
                config.fileNameProperties = file_name;
                // The editor is opened with its save-and-close button hidden; icons may be null
                // through the one-argument overload.
                config.buttonSaveAndCloseVisible = bb1;
                config.allIconList = icons;

                // An empty table, so no control on the panel is marked as handled separately.
                config.controlsHandOperated = new Hashtable();

                BELLERIA.GUI.Win.Common.FormLayout.LayoutFormProvider.Edit(config);
            }
        }

        /// <summary>
        /// Replaces the container on every call, but the editors are bound only on the first call
        /// because of the guard in InitFields.
        /// </summary>
        public void Init(BELLERIA.GUI.Win.IFDJournalParametersContainer journalParametersContainer)
        {
            this.journalParametersContainer_ = journalParametersContainer;

            InitFields();
        }

        private void InitFields()
        {
            // The document manager is read before the guard, so a container of the wrong type
            // throws even when the fields are already built.
            BELLERIA.BLL.IDocumentManager dm = ((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).DocumentManager;

            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JournalFilterUserControl));

            // Also protects FieldHashTable, whose cached keys would otherwise collide with
            // re-added editors.
            if (Field_controls != null && Field_controls.Count > 0) return;

            {
                // Each block builds a field with no parent row and takes its caption from resource
                // key "<controlName>.FieldCaption". It then binds the field to its editor through
                // ControlInit with the container's GUI and document managers, and appends the
                // editor to Field_controls.
                BELLERIA.BLL.Fields.FieldEnum fld = null;
                object[] param = new object[] { -1 };
                fld = new BELLERIA.BLL.Fields.FieldEnum("IsActive", param);
                // The choices come from the document manager's "Boolean" enumerator. The as cast
                // leaves DataTable null if that result is not a DataTable.
                fld.DataTable = dm.EnumeratorToDataTable("Boolean", false) as DataTable;
                fld.Caption = resources.GetString("fieldControlIsActive.FieldCaption");
                fld.ParentRow = null;

                this.fieldControlIsActive.ControlInit(
                this.journalParametersContainer_.GUIManager, null, (BELLERIA.BLL.Document.IField)fld, false, ((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).DocumentManager,
                true, fld.Caption, null, string.Empty, string.Empty);
                Field_controls.Add(this.fieldControlIsActive);
            }

            {
                BELLERIA.BLL.Fields.FieldString fld = null;
                object[] param = new object[] { string.Empty };
                fld = new BELLERIA.BLL.Fields.FieldString("SMTPServer", param);
                fld.Caption = resources.GetString("fieldControlSMTPServer.FieldCaption");
                fld.ParentRow = null;

                this.fieldControlSMTPServer.ControlInit(
                this.journalParametersContainer_.GUIManager, null, (BELLERIA.BLL.Document.IField)fld, false, ((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).DocumentManager,
                true, fld.Caption, null, string.Empty, string.Empty);
                Field_controls.Add(this.fieldControlSMTPServer);
            }

            {
                BELLERIA.BLL.Fields.FieldString fld = null;
                object[] param = new object[] { string.Empty };
                fld = new BELLERIA.BLL.Fields.FieldString("SMTPServerLogin", param);
                fld.Caption = resources.GetString("fieldControlSMTPServerLogin.FieldCaption");
                fld.ParentRow = null;

                this.fieldControlSMTPServerLogin.ControlInit(
                this.journalParametersContainer_.GUIManager, null, (BELLERIA.BLL.Document.IField)fld, false, ((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).DocumentManager,
                true, fld.Caption, null, string.Empty, string.Empty);
                Field_controls.Add(this.fieldControlSMTPServerLogin);
            }

            {
                BELLERIA.BLL.Fields.FieldString fld = null;
                object[] param = new object[] { string.Empty };
                fld = new BELLERIA.BLL.Fields.FieldString("SMTPServerPassword", param);
                fld.Caption = resources.GetString("fieldControlSMTPServerPassword.FieldCaption");
                fld.ParentRow = null;

                this.fieldControlSMTPServerPassword.ControlInit(
                this.journalParametersContainer_.GUIManager, null, (BELLERIA.BLL.Document.IField)fld, false, ((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).DocumentManager,
                true, fld.Caption, null, string.Empty, string.Empty);
                Field_controls.Add(this.fieldControlSMTPServerPassword);
            }

            {
                BELLERIA.BLL.Fields.FieldString fld = null;
                object[] param = new object[] { string.Empty };
                fld = new BELLERIA.BLL.Fields.FieldString("SMTPServerMailFrom", param);
                fld.Caption = resources.GetString("fieldControlSMTPServerMailFrom.FieldCaption");
                fld.ParentRow = null;

                this.fieldControlSMTPServerMailFrom.ControlInit(
                this.journalParametersContainer_.GUIManager, null, (BELLERIA.BLL.Document.IField)fld, false, ((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).DocumentManager,
                true, fld.Caption, null, string.Empty, string.Empty);
                Field_controls.Add(this.fieldControlSMTPServerMailFrom);
            }

            {
                // The port uses an integer field and editor; the constructor argument is 0 here,
                // where the string fields get an empty string.
                BELLERIA.BLL.Fields.FieldInt fld = null;
                object[] param = new object[] { 0 };
                fld = new BELLERIA.BLL.Fields.FieldInt("SMTPPort", param);
                fld.Caption = resources.GetString("fieldControlSMTPPort.FieldCaption");
                fld.ParentRow = null;

                this.fieldControlSMTPPort.ControlInit(
                this.journalParametersContainer_.GUIManager, null, (BELLERIA.BLL.Document.IField)fld, false, ((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).DocumentManager,
                true, fld.Caption, null, string.Empty, string.Empty);
                Field_controls.Add(this.fieldControlSMTPPort);
            }

            {
                BELLERIA.BLL.Fields.FieldEnum fld = null;
                object[] param = new object[] { -1 };
                fld = new BELLERIA.BLL.Fields.FieldEnum("IsSSL", param);
                // Takes its choices from the same "Boolean" enumerator as IsActive.
                fld.DataTable = dm.EnumeratorToDataTable("Boolean", false) as DataTable;
                fld.Caption = resources.GetString("fieldControlIsSSL.FieldCaption");
                fld.ParentRow = null;

                this.fieldControlIsSSL.ControlInit(
                this.journalParametersContainer_.GUIManager, null, (BELLERIA.BLL.Document.IField)fld, false, ((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).DocumentManager,
                true, fld.Caption, null, string.Empty, string.Empty);
                Field_controls.Add(this.fieldControlIsSSL);
            }

            {
                BELLERIA.BLL.Fields.FieldString fld = null;
                object[] param = new object[] { string.Empty };
                fld = new BELLERIA.BLL.Fields.FieldString("EMail", param);
                fld.Caption = resources.GetString("fieldControlEMail.FieldCaption");
                fld.ParentRow = null;

                this.fieldControlEMail.ControlInit(
                this.journalParametersContainer_.GUIManager, null, (BELLERIA.BLL.Document.IField)fld, false, ((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).DocumentManager,
                true, fld.Caption, null, string.Empty, string.Empty);
                Field_controls.Add(this.fieldControlEMail);
            }



            // Runs last, so FieldHashTable is first built here with all eight editors in it; its
            // boolean result is discarded.
            FormSettingsSetFromFile(SettingsFileName);

        }

        /// <summary>
        /// Returns true only when the file exists, its text parses to a non-null collection and
        /// writing to the panel completes. Any exception from reading, parsing or writing is
        /// swallowed and yields false, and the editors keep their designer layout.
        /// </summary>
        private bool FormSettingsSetFromFile(string fileName)
        {
            bool result = false;
            if (System.IO.File.Exists(fileName))
            {
                try
                {
                    string s = System.IO.File.ReadAllText(fileName);
                    BELLERIA.GUI.Win.Fields.ControlSettingsCollection css = BELLERIA.GUI.Win.Fields.ControlSettingsCollection.LoadSettings(s);

                    if (css != null)
                    {
                        // Settings are matched to editors by control name through FieldHashTable,
                        // with panelFilter as the container being laid out.
                        css.ControlSettingsCollectionWrite(css, panelFilter, this.FieldHashTable);

                        result = true;
                    }
                }
                catch { }
            }

            return result;
        }

        /// <summary>
        /// Does nothing unless LocalizeInterface is set. Otherwise it reapplies resources to the
        /// control ("$this") and to each editor under a key equal to its Name, so resource entries
        /// must follow those names.
        /// </summary>
        protected override void doLocalize(BELLERIA.GUI.Win.LocalizeParameters localizeParameters)
        {
            if (localizeParameters.LocalizeInterface)
            {
                System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JournalFilterUserControl));
                resources.ApplyResources(this, "$this");
                resources.ApplyResources(this.fieldControlIsActive, "fieldControlIsActive");
                resources.ApplyResources(this.fieldControlSMTPServer, "fieldControlSMTPServer");
                resources.ApplyResources(this.fieldControlSMTPServerLogin, "fieldControlSMTPServerLogin");
                resources.ApplyResources(this.fieldControlSMTPServerPassword, "fieldControlSMTPServerPassword");
                resources.ApplyResources(this.fieldControlSMTPServerMailFrom, "fieldControlSMTPServerMailFrom");
                resources.ApplyResources(this.fieldControlSMTPPort, "fieldControlSMTPPort");
                resources.ApplyResources(this.fieldControlIsSSL, "fieldControlIsSSL");
                resources.ApplyResources(this.fieldControlEMail, "fieldControlEMail");
            }
        }



        /// <summary>
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором компонентов

        /// <summary>
        /// Обязательный метод для поддержки конструктора - не изменяйте
        /// содержимое данного метода при помощи редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelFilter = new System.Windows.Forms.Panel();
            this.fieldControlIsActive = new BELLERIA.GUI.Win.Fields.FieldControlEnum();
            this.fieldControlSMTPServer = new BELLERIA.GUI.Win.Fields.FieldControlString();
            this.fieldControlSMTPServerLogin = new BELLERIA.GUI.Win.Fields.FieldControlString();
            this.fieldControlSMTPServerPassword = new BELLERIA.GUI.Win.Fields.FieldControlString();
            this.fieldControlSMTPServerMailFrom = new BELLERIA.GUI.Win.Fields.FieldControlString();
            this.fieldControlSMTPPort = new BELLERIA.GUI.Win.Fields.FieldControlInt();
            this.fieldControlIsSSL = new BELLERIA.GUI.Win.Fields.FieldControlEnum();
            this.fieldControlEMail = new BELLERIA.GUI.Win.Fields.FieldControlString();
            this.panelFilter.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelFilter
            // 
            this.panelFilter.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelFilter.Location = new System.Drawing.Point(0, 0);
            this.panelFilter.Name = "panelFilter";
            this.panelFilter.Size = new System.Drawing.Size(623, 372);
            this.panelFilter.TabIndex = 1;
            this.panelFilter.AutoScroll = true;
            this.panelFilter.Controls.Add(this.fieldControlIsActive);
            this.panelFilter.Controls.Add(this.fieldControlSMTPServer);
            this.panelFilter.Controls.Add(this.fieldControlSMTPServerLogin);
            this.panelFilter.Controls.Add(this.fieldControlSMTPServerPassword);
            this.panelFilter.Controls.Add(this.fieldControlSMTPServerMailFrom);
            this.panelFilter.Controls.Add(this.fieldControlSMTPPort);
            this.panelFilter.Controls.Add(this.fieldControlIsSSL);
            this.panelFilter.Controls.Add(this.fieldControlEMail);
            this.panelFilter.Name = "panelFilter";
            // 
            // fieldControlIsActive
            // 
            this.fieldControlIsActive.AllowNull = true;
            this.fieldControlIsActive.IsFieldReadOnly = false;
            this.fieldControlIsActive.FilterMode = true;
            this.fieldControlIsActive.Location = new System.Drawing.Point(20, 20);
            this.fieldControlIsActive.Name = "fieldControlIsActive";
            this.fieldControlIsActive.Size = new System.Drawing.Size(220, 50);
            this.fieldControlIsActive.TabIndex = 0;
            // 
            // fieldControlSMTPServer
            // 
            this.fieldControlSMTPServer.AllowNull = true;
            this.fieldControlSMTPServer.IsFieldReadOnly = false;
            this.fieldControlSMTPServer.FilterMode = true;
            this.fieldControlSMTPServer.Location = new System.Drawing.Point(20, 70);
            this.fieldControlSMTPServer.Name = "fieldControlSMTPServer";
            this.fieldControlSMTPServer.Size = new System.Drawing.Size(220, 50);
            this.fieldControlSMTPServer.TabIndex = 0;
            // 
            // fieldControlSMTPServerLogin
            // 
            this.fieldControlSMTPServerLogin.AllowNull = true;
            this.fieldControlSMTPServerLogin.IsFieldReadOnly = false;
            this.fieldControlSMTPServerLogin.FilterMode = true;
            this.fieldControlSMTPServerLogin.Location = new System.Drawing.Point(20, 120);
            this.fieldControlSMTPServerLogin.Name = "fieldControlSMTPServerLogin";
            this.fieldControlSMTPServerLogin.Size = new System.Drawing.Size(220, 50);
            this.fieldControlSMTPServerLogin.TabIndex = 0;
            // 
            // fieldControlSMTPServerPassword
            // 
            this.fieldControlSMTPServerPassword.AllowNull = true;
            this.fieldControlSMTPServerPassword.IsFieldReadOnly = false;
            this.fieldControlSMTPServerPassword.FilterMode = true;
            this.fieldControlSMTPServerPassword.Location = new System.Drawing.Point(20, 170);
            this.fieldControlSMTPServerPassword.Name = "fieldControlSMTPServerPassword";
            this.fieldControlSMTPServerPassword.Size = new System.Drawing.Size(220, 50);
            this.fieldControlSMTPServerPassword.TabIndex = 0;
            // 
            // fieldControlSMTPServerMailFrom
            // 
            this.fieldControlSMTPServerMailFrom.AllowNull = true;
            this.fieldControlSMTPServerMailFrom.IsFieldReadOnly = false;
            this.fieldControlSMTPServerMailFrom.FilterMode = true;
            this.fieldControlSMTPServerMailFrom.Location = new System.Drawing.Point(20, 220);
            this.fieldControlSMTPServerMailFrom.Name = "fieldControlSMTPServerMailFrom";
            this.fieldControlSMTPServerMailFrom.Size = new System.Drawing.Size(220, 50);
            this.fieldControlSMTPServerMailFrom.TabIndex = 0;
            // 
            // fieldControlSMTPPort
            // 
            this.fieldControlSMTPPort.AllowNull = true;
            this.fieldControlSMTPPort.IsFieldReadOnly = false;
            this.fieldControlSMTPPort.FilterMode = true;
            this.fieldControlSMTPPort.Location = new System.Drawing.Point(20, 270);
            this.fieldControlSMTPPort.Name = "fieldControlSMTPPort";
            this.fieldControlSMTPPort.Size = new System.Drawing.Size(220, 50);
            this.fieldControlSMTPPort.TabIndex = 0;
            // 
            // fieldControlIsSSL
            // 
            this.fieldControlIsSSL.AllowNull = true;
            this.fieldControlIsSSL.IsFieldReadOnly = false;
            this.fieldControlIsSSL.FilterMode = true;
            this.fieldControlIsSSL.Location = new System.Drawing.Point(20, 320);
            this.fieldControlIsSSL.Name = "fieldControlIsSSL";
            this.fieldControlIsSSL.Size = new System.Drawing.Size(220, 50);
            this.fieldControlIsSSL.TabIndex = 0;
            // 
            // fieldControlEMail
            // 
            this.fieldControlEMail.AllowNull = true;
            this.fieldControlEMail.IsFieldReadOnly = false;
            this.fieldControlEMail.FilterMode = true;
            this.fieldControlEMail.Location = new System.Drawing.Point(20, 370);
            this.fieldControlEMail.Name = "fieldControlEMail";
            this.fieldControlEMail.Size = new System.Drawing.Size(220, 50);
            this.fieldControlEMail.TabIndex = 0;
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
