/*
 * A filter panel for a journal view: five field controls for company name, customer reference,
 * package reference and two yes/no choices, laid out on one docked, scrollable panel. The
 * constructor builds and localizes the controls, but they are inert until Init supplies a journal
 * parameters container. Init binds each control to a new field object captioned from resources,
 * records it in Field_controls, and then restores saved control settings from the file the
 * container names. FieldHashTable gives that settings loader a lookup of controls by name, and
 * DesignFilter opens a layout editor over the same panel.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Resources;


namespace BELLERIA.GUI.Win.Journal.journal_viewD_Company__GENERATED
{
    public class JournalFilterUserControl : BELLERIA.GUI.Win.Common.LocalizableControlBase
    {
        /// <summary>
        /// Parent of every field control; both the settings loader and the layout editor work on
        /// this panel.
        /// </summary>
        private Panel panelFilter;
        public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlCompanyName;
        public BELLERIA.GUI.Win.Fields.FieldControlDocument fieldControlCustomerRef;
        public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlPackageRef;
        public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlIsEnabled;
        public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlIsPaid;

        public BELLERIA.IFDFilter Filter{
            get{
                return filter_;
            }
            set{
                filter_=value;
            }
        }

        /// <summary>
        /// Filled once by InitFields; a non-empty list is what stops a second Init from binding the
        /// controls again.
        /// </summary>
        public List<BELLERIA.GUI.Win.Fields.IFieldControl> Field_controls = new List<BELLERIA.GUI.Win.Fields.IFieldControl>();

        /// <summary>
        /// Set by Init; until then SettingsFileName returns an empty string and InitFields cannot
        /// run.
        /// </summary>
        private BELLERIA.GUI.Win.IFDJournalParametersContainer journalParametersContainer_ = null;
        protected BELLERIA.IFDFilter filter_ = null;
        /// <summary>
        /// Cache for SettingsFileName.
        /// </summary>
        protected string settingsFileName_ = string.Empty;

        private System.ComponentModel.IContainer components = null;


        public JournalFilterUserControl()
        {
           
            InitializeComponent();
            // Localizes at construction so captions and layout resources apply before Init binds
            // any field.
            this.Localize(new BELLERIA.GUI.Win.LocalizeParameters(Application.CurrentCulture, false, true, false));
        }

        public string SettingsFileName
        {
            get{
                // Before Init there is no container to ask, so the result is empty and nothing is
                // cached.
                if (journalParametersContainer_ == null)
                    return string.Empty;

                // Only a non-blank name is cached; a blank value from the container is fetched
                // again on every read.
                if (!string.IsNullOrWhiteSpace(settingsFileName_))
                    return settingsFileName_;
  
                // Once cached, the name is kept even if Init is later called with another
                // container.
                settingsFileName_ = ((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).SettingsFilterFile;
                return settingsFileName_;
            }
        }

        private Hashtable fieldHashTable_ = null;
        /// <summary>
        /// Built once on first read from whatever Field_controls holds at that moment, so it must
        /// not be read before InitFields has filled the list, or the cached table stays empty; two
        /// controls with the same Name would make Hashtable.Add throw.
        /// </summary>
        public Hashtable FieldHashTable
        {
            get
            {
                if (fieldHashTable_ != null)
                    return fieldHashTable_;

                fieldHashTable_ = new Hashtable();

                foreach (BELLERIA.GUI.Win.Fields.IFieldControl item in Field_controls)
                {
                    fieldHashTable_.Add( ((Control)item).Name, (BELLERIA.GUI.Win.Fields.FieldControlBase)item);
                }

                return fieldHashTable_;
            }
        }


        /// <summary>
        /// Same as the two-argument form with no icon list.
        /// </summary>
        public void DesignFilter(string file_name)
        {
            DesignFilter(file_name, null);
        }

        public void DesignFilter(string file_name, Dictionary<string, Icon> icons)
        {
            Control sourceControl = this.panelFilter;

            // Visible is false while the panel or any parent is hidden, and then no editor is
            // opened.
            if (sourceControl.Visible)
            {
                bool buttonSaveAndClose = false;

                BELLERIA.GUI.Win.Common.FormLayout.LayoutFormProviderProperties layoutFormProviderProperties = new BELLERIA.GUI.Win.Common.FormLayout.LayoutFormProviderProperties();

                layoutFormProviderProperties.sourceControl = sourceControl;
                layoutFormProviderProperties.fileNameProperties = file_name;
                layoutFormProviderProperties.buttonSaveAndCloseVisible = buttonSaveAndClose;

                layoutFormProviderProperties.allIconList = icons;
                // An empty table: no control on the panel is marked as handled separately from the
                // editor.
                layoutFormProviderProperties.controlsHandOperated = new Hashtable();

                // The panel and the properties file name both go to the layout editor, which uses
                // them from here on.
                BELLERIA.GUI.Win.Common.FormLayout.LayoutFormProvider.Edit(layoutFormProviderProperties);
            }
        }

        /// <summary>
        /// Must run before the filter is used; it can be called again, but then only the stored
        /// container changes.
        /// </summary>
        public void Init(BELLERIA.GUI.Win.IFDJournalParametersContainer journalParametersContainer)
        {
            journalParametersContainer_ = journalParametersContainer;
            InitFields();
        }

        private void InitFields()
        {
            BELLERIA.BLL.IDocumentManager documentManager = ((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).DocumentManager;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JournalFilterUserControl));
            // Guard against binding twice; the resource manager and document manager above are
            // still created on a repeat call.
            if (this.Field_controls != null && this.Field_controls.Count > 0)
                return;


// Each of the five blocks follows the same steps: create a field with an initial value array,
// caption it from the resource key "<control name>.FieldCaption", leave it without a parent row,
// bind it with the container's GUIManager and DocumentManager, then add the control to
// Field_controls.
BELLERIA.BLL.Fields.FieldString filter_f_CompanyName = null;
filter_f_CompanyName = new BELLERIA.BLL.Fields.FieldString("CompanyName", new object[] {
                   ""});
filter_f_CompanyName.Caption = resources.GetString("fieldControlCompanyName.FieldCaption");
filter_f_CompanyName.ParentRow = null;
this.fieldControlCompanyName.ControlInit(journalParametersContainer_.GUIManager, null, filter_f_CompanyName, false, ((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).DocumentManager, true, filter_f_CompanyName.Caption, null, string.Empty, string.Empty);
this.Field_controls.Add(this.fieldControlCompanyName);


BELLERIA.BLL.Fields.GalbeTec filter_f_CustomerRef = null;
filter_f_CustomerRef = new BELLERIA.BLL.Fields.GalbeTec("CustomerRef", new object[] {
                   "Customer",        null,        global::System.Guid.Empty});
filter_f_CustomerRef.Caption = resources.GetString("fieldControlCustomerRef.FieldCaption");
filter_f_CustomerRef.ParentRow = null;
this.fieldControlCustomerRef.ControlInit(journalParametersContainer_.GUIManager, null, filter_f_CustomerRef, false, ((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).DocumentManager, true, filter_f_CustomerRef.Caption, null, string.Empty, string.Empty);
this.Field_controls.Add(this.fieldControlCustomerRef);


BELLERIA.BLL.Fields.FieldString filter_f_PackageRef = null;
filter_f_PackageRef = new BELLERIA.BLL.Fields.FieldString("PackageRef", new object[] {
                   ""});
filter_f_PackageRef.Caption = resources.GetString("fieldControlPackageRef.FieldCaption");
filter_f_PackageRef.ParentRow = null;
this.fieldControlPackageRef.ControlInit(journalParametersContainer_.GUIManager, null, filter_f_PackageRef, false, ((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).DocumentManager, true, filter_f_PackageRef.Caption, null, string.Empty, string.Empty);
this.Field_controls.Add(this.fieldControlPackageRef);


// Both enum fields take their choices from the "YesNo" enumerator table of the document manager.
BELLERIA.BLL.Fields.FieldEnum filter_f_IsEnabled = null;
filter_f_IsEnabled = new BELLERIA.BLL.Fields.FieldEnum("IsEnabled", new object[] {
                   -1});
filter_f_IsEnabled.DataTable =  documentManager.EnumeratorToDataTable("YesNo", false);
filter_f_IsEnabled.Caption = resources.GetString("fieldControlIsEnabled.FieldCaption");
filter_f_IsEnabled.ParentRow = null;
this.fieldControlIsEnabled.ControlInit(journalParametersContainer_.GUIManager, null, filter_f_IsEnabled, false, ((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).DocumentManager, true, filter_f_IsEnabled.Caption, null, string.Empty, string.Empty);
this.Field_controls.Add(this.fieldControlIsEnabled);


BELLERIA.BLL.Fields.FieldEnum filter_f_IsPaid = null;
filter_f_IsPaid = new BELLERIA.BLL.Fields.FieldEnum("IsPaid", new object[] {
                   -1});
filter_f_IsPaid.DataTable =  documentManager.EnumeratorToDataTable("YesNo", false);
filter_f_IsPaid.Caption = resources.GetString("fieldControlIsPaid.FieldCaption");
filter_f_IsPaid.ParentRow = null;
this.fieldControlIsPaid.ControlInit(journalParametersContainer_.GUIManager, null, filter_f_IsPaid, false, ((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).DocumentManager, true, filter_f_IsPaid.Caption, null, string.Empty, string.Empty);
this.Field_controls.Add(this.fieldControlIsPaid);


            // Runs last so that FieldHashTable is built from all five controls; the result is
            // ignored, so a missing or unreadable file just leaves the layout set in
            // InitializeComponent.
            FormSettingsSetFromFile(this.SettingsFileName);
        }
        
        /// <summary>
        /// Returns true only when the file exists, its content parses to a non-null collection, and
        /// writing it to the panel's controls raises no exception.
        /// </summary>
        private bool FormSettingsSetFromFile(string fileName)
        {
            bool result = false;

            // A null or empty name gives false here, which is the case before Init or when the
            // container names no file.
            if (File.Exists(fileName))
            {
                try
                {

                    string content = File.ReadAllText(fileName);
                    BELLERIA.GUI.Win.Fields.ControlSettingsCollection controlSettingsCollection = BELLERIA.GUI.Win.Fields.ControlSettingsCollection.LoadSettings(content);

                    if (controlSettingsCollection != null)
                    {
                        // Matches saved settings to the panel's controls through the name lookup.
                        controlSettingsCollection.ControlSettingsCollectionWrite(controlSettingsCollection, this.panelFilter, this.FieldHashTable);

                        result = true;
                    }
                }
                catch
                {
 
                }
            }

            return result;
        }

        protected override void doLocalize(BELLERIA.GUI.Win.LocalizeParameters localizeParameters)
        {
            // Runs only when interface localization is requested; resources are applied under the
            // same keys as the control names.
            if (localizeParameters.LocalizeInterface)
            {
                System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JournalFilterUserControl));

                // "$this" is the resource prefix for the control itself.
                resources.ApplyResources(this, "$this");
                resources.ApplyResources(this.fieldControlCompanyName, "fieldControlCompanyName");
                resources.ApplyResources(this.fieldControlCustomerRef, "fieldControlCustomerRef");
                resources.ApplyResources(this.fieldControlPackageRef, "fieldControlPackageRef");
                resources.ApplyResources(this.fieldControlIsEnabled, "fieldControlIsEnabled");
                resources.ApplyResources(this.fieldControlIsPaid, "fieldControlIsPaid");
            }
        }

        #region Disposes...

        protected override void Dispose(bool disposing)
        {
            // components is only disposed when not null; child controls are released by
            // base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion


        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
this.panelFilter = new System.Windows.Forms.Panel();
this.fieldControlCompanyName = new BELLERIA.GUI.Win.Fields.FieldControlString();
this.fieldControlCustomerRef = new BELLERIA.GUI.Win.Fields.FieldControlDocument();
this.fieldControlPackageRef = new BELLERIA.GUI.Win.Fields.FieldControlString();
this.fieldControlIsEnabled = new BELLERIA.GUI.Win.Fields.FieldControlEnum();
this.fieldControlIsPaid = new BELLERIA.GUI.Win.Fields.FieldControlEnum();
this.panelFilter.SuspendLayout();
this.SuspendLayout();

this.panelFilter.Dock = System.Windows.Forms.DockStyle.Fill;
this.panelFilter.Location = new System.Drawing.Point(0, 0);
this.panelFilter.Name = "panelFilter";
this.panelFilter.Size = new System.Drawing.Size(623, 372);
this.panelFilter.TabIndex = 1;
this.panelFilter.AutoScroll = true;
this.panelFilter.Controls.Add(this.fieldControlCompanyName);
this.panelFilter.Controls.Add(this.fieldControlCustomerRef);
this.panelFilter.Controls.Add(this.fieldControlPackageRef);
this.panelFilter.Controls.Add(this.fieldControlIsEnabled);
this.panelFilter.Controls.Add(this.fieldControlIsPaid);
this.panelFilter.Name = "panelFilter";

this.fieldControlCompanyName.AllowNull = true;
this.fieldControlCompanyName.IsFieldReadOnly = false;
this.fieldControlCompanyName.FilterMode = true;
this.fieldControlCompanyName.Location = new System.Drawing.Point(20, 20);
this.fieldControlCompanyName.Name = "fieldControlCompanyName";
this.fieldControlCompanyName.Size = new System.Drawing.Size(220, 50);
this.fieldControlCompanyName.TabIndex = 0;

this.fieldControlCustomerRef.AllowNull = true;
this.fieldControlCustomerRef.IsFieldReadOnly = false;
this.fieldControlCustomerRef.FilterMode = true;
this.fieldControlCustomerRef.Location = new System.Drawing.Point(20, 70);
this.fieldControlCustomerRef.Name = "fieldControlCustomerRef";
this.fieldControlCustomerRef.Size = new System.Drawing.Size(220, 50);
this.fieldControlCustomerRef.TabIndex = 0;

this.fieldControlPackageRef.AllowNull = true;
this.fieldControlPackageRef.IsFieldReadOnly = false;
this.fieldControlPackageRef.FilterMode = true;
this.fieldControlPackageRef.Location = new System.Drawing.Point(20, 120);
this.fieldControlPackageRef.Name = "fieldControlPackageRef";
this.fieldControlPackageRef.Size = new System.Drawing.Size(220, 50);
this.fieldControlPackageRef.TabIndex = 0;

this.fieldControlIsEnabled.AllowNull = true;
this.fieldControlIsEnabled.IsFieldReadOnly = false;
this.fieldControlIsEnabled.FilterMode = true;
this.fieldControlIsEnabled.Location = new System.Drawing.Point(20, 170);
this.fieldControlIsEnabled.Name = "fieldControlIsEnabled";
this.fieldControlIsEnabled.Size = new System.Drawing.Size(220, 50);
this.fieldControlIsEnabled.TabIndex = 0;

this.fieldControlIsPaid.AllowNull = true;
this.fieldControlIsPaid.IsFieldReadOnly = false;
this.fieldControlIsPaid.FilterMode = true;
this.fieldControlIsPaid.Location = new System.Drawing.Point(20, 220);
this.fieldControlIsPaid.Name = "fieldControlIsPaid";
this.fieldControlIsPaid.Size = new System.Drawing.Size(220, 50);
this.fieldControlIsPaid.TabIndex = 0;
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
