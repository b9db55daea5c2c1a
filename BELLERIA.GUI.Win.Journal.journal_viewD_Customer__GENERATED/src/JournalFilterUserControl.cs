/*
 * A WinForms user control that puts four filter field controls on a scrolling panel for a journal
 * view and binds each one to a field object. Init stores the parameters container and runs
 * InitFields. InitFields builds each field, binds it with ControlInit and appends its control to
 * Field_controls, then loads saved layout settings from the container's settings file.
 * SettingsFileName and FieldHashTable are filled on first read and cached, so FieldHashTable must
 * not be read before Field_controls is complete. DesignFilter opens the layout editor on the same
 * panel whose settings the load writes back.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using WeifenLuo.WinFormsUI.Docking;

using BELLERIA.BLL;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Journal;
using BELLERIA.Common;
using BELLERIA.GUI.Common.Types;
using BELLERIA.GUI.Win;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Win.Common.FormLayout;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.GUI.Win.Journal;

namespace BELLERIA.GUI.Win.Journal.journal_viewD_Customer__GENERATED
{
    public class JournalFilterUserControl : LocalizableControlBase
    {
        /// <summary>
        /// Hosts all four field controls; DesignFilter edits this panel's layout and
        /// FormSettingsSetFromFile writes saved settings into it.
        /// </summary>
        private System.Windows.Forms.Panel panelFilter;
        public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlCustomerFirstName;
        public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlCustomerLastName;
        public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlCustomerEmail;
        public BELLERIA.GUI.Win.Fields.FieldControlDocument fieldControlAccountRef;

        /// <summary>
        /// Gets and sets filter_ directly, with no checks.
        /// </summary>
        public IFDFilter Filter
        {
            get { return filter_; }
            set { filter_ = value; }
        }

        /// <summary>
        /// InitFields fills this in the order first name, last name, email, account ref. A
        /// non-empty list makes InitFields return early, so the fields are bound only once.
        /// </summary>
        public List<IFieldControl> Field_controls = new List<IFieldControl>();

        #region Init



        #endregion
        public JournalFilterUserControl()
            : base()
        {
            // Must run before Localize, because doLocalize applies resources to the field controls
            // created here, which would otherwise still be null.
            InitializeComponent();

            // Localizes only this control's interface texts, not child controls recursively and
            // not database values.
            Localize(new LocalizeParameters(Application.CurrentCulture, recursive: false, localizeInterface: true, localizeDataBase: false));
        }

        #region Init members
        /// <summary>
        /// Stays null until Init; while it is null, SettingsFileName returns an empty string.
        /// </summary>
        IFDJournalParametersContainer journalParametersContainer_ = null;
        protected IFDFilter filter_ = null;

        protected string settingsFileName_ = string.Empty;
        public string SettingsFileName
        {
            // Caches only a non-blank value. If the container returns a blank name, it is read
            // again on every call until it returns a non-blank one.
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

        Hashtable fieldHashTable_ = null;
        public Hashtable FieldHashTable
        {
            // Built once on first read, so controls added to Field_controls later are missing from
            // it. Each entry must be both a Control and a FieldControlBase, and Hashtable.Add
            // throws on a duplicate Name.
            get
            {
                if (fieldHashTable_ != null)
                    return fieldHashTable_;

                fieldHashTable_ = new Hashtable();
                foreach (IFieldControl fieldControl in Field_controls)
                {
                    fieldHashTable_.Add((fieldControl as Control).Name, ((FieldControlBase)fieldControl));
                }
                return fieldHashTable_;
            }
        }

        #region DesignFilter
        public void DesignFilter(string file_name)
        {
            DesignFilter(file_name, null);
        }

        /// <summary>
        /// Does nothing while the panel is hidden. It passes an empty hand-operated control table
        /// and hides the save-and-close button; icons is null when the one-argument overload is
        /// used.
        /// </summary>
        public void DesignFilter(string file_name, Dictionary<string, System.Drawing.Icon> icons)
        {
            Panel sourcePanel = panelFilter;
            if (sourcePanel.Visible)
            {
                bool buttonSaveAndCloseVisible = false;

                BELLERIA.GUI.Win.Common.FormLayout.LayoutFormProviderProperties prop = new BELLERIA.GUI.Win.Common.FormLayout.LayoutFormProviderProperties();
                prop.sourceControl = sourcePanel;
                prop.fileNameProperties = file_name;
                prop.buttonSaveAndCloseVisible = buttonSaveAndCloseVisible;
                prop.allIconList = icons;
                prop.controlsHandOperated = new Hashtable();

                BELLERIA.GUI.Win.Common.FormLayout.LayoutFormProvider.Edit(prop);
            }
        }


        #endregion

        /// <summary>
        /// Must be called before the control is used. InitFields dereferences the container without
        /// a null check.
        /// </summary>
        public void Init(IFDJournalParametersContainer journalParametersContainer)
        {
            journalParametersContainer_ = journalParametersContainer;

            InitFields();
        }

        private void InitFields()
        {
            IDocumentManager docManager = journalParametersContainer_.DocumentManager;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JournalFilterUserControl));

            // This check comes after docManager is read, so a second Init still needs a non-null
            // container. When the list is already filled, it returns before any field is rebuilt
            // or any settings are reloaded.
            if (Field_controls != null && Field_controls.Count > 0) return;


            // Every field follows the same pattern: a name and a default-value array, a caption
            // read from the resource key "<control name>.FieldCaption", no parent row, then
            // ControlInit with the container's GUIManager and DocumentManager.
            var fieldCustomerFirstName = new FieldEnum("CustomerFirstName", new object[] { -1 });
            // The drop-down values come from the document manager's "AggregationType" enumerator,
            // converted to a DataTable.
            fieldCustomerFirstName.DataTable = docManager.EnumeratorToDataTable("AggregationType", false);
            fieldCustomerFirstName.Caption = resources.GetString("fieldControlCustomerFirstName.FieldCaption");
            fieldCustomerFirstName.ParentRow = null;
            fieldControlCustomerFirstName.ControlInit(journalParametersContainer_.GUIManager, null, fieldCustomerFirstName, false,
                                                                   journalParametersContainer_.DocumentManager,
                                                                   true, fieldCustomerFirstName.Caption, null, string.Empty,
                                                                   string.Empty);

            Field_controls.Add(fieldControlCustomerFirstName);

            var fieldCustomerLastName = new FieldString("CustomerLastName", new object[] { string.Empty });
            fieldCustomerLastName.Caption = resources.GetString("fieldControlCustomerLastName.FieldCaption");
            fieldCustomerLastName.ParentRow = null;
            fieldControlCustomerLastName.ControlInit(journalParametersContainer_.GUIManager, null, fieldCustomerLastName, false,
                                                                   journalParametersContainer_.DocumentManager,
                                                                   true, fieldCustomerLastName.Caption, null, string.Empty,
                                                                   string.Empty);

            Field_controls.Add(fieldControlCustomerLastName);

            var fieldCustomerEmail = new FieldString("CustomerEmail", new object[] { string.Empty });
            fieldCustomerEmail.Caption = resources.GetString("fieldControlCustomerEmail.FieldCaption");
            fieldCustomerEmail.ParentRow = null;
            fieldControlCustomerEmail.ControlInit(journalParametersContainer_.GUIManager, null, fieldCustomerEmail, false,
                                                                   journalParametersContainer_.DocumentManager,
                                                                   true, fieldCustomerEmail.Caption, null, string.Empty,
                                                                   string.Empty);

            Field_controls.Add(fieldControlCustomerEmail);

            var fieldAccountRef = new GalbeTec("AccountRef", new object[] { "D_Account", null, Guid.Empty });
            fieldAccountRef.Caption = resources.GetString("fieldControlAccountRef.FieldCaption");
            fieldAccountRef.ParentRow = null;
            fieldControlAccountRef.ControlInit(journalParametersContainer_.GUIManager, null, fieldAccountRef, false,
                                                                   journalParametersContainer_.DocumentManager,
                                                                   true, fieldAccountRef.Caption, null, string.Empty,
                                                                   string.Empty);

            Field_controls.Add(fieldControlAccountRef);

            // Runs last, so the first read of FieldHashTable happens here and includes all four
            // controls.
            FormSettingsSetFromFile(this.SettingsFileName);
        }

        /// <summary>
        /// Returns true only when the file exists, the settings parse to a non-null collection and
        /// the write to the panel completes. A missing file or an empty name gives false, and any
        /// exception is swallowed and also gives false.
        /// </summary>
        bool FormSettingsSetFromFile(string fileName)
        {
            bool result = false;

            if (System.IO.File.Exists(fileName))
            {
                try
                {
                    string xmlString = System.IO.File.ReadAllText(fileName);

                    ControlSettingsCollection controlSettingsCollection = ControlSettingsCollection.LoadSettings(xmlString);
                    if (controlSettingsCollection != null)
                    {
                        controlSettingsCollection.ControlSettingsCollectionWrite(controlSettingsCollection, panelFilter, FieldHashTable);
                        result = true;
                    }
                }
                catch
                {
                    return result;
                }
            }
            return result;
        }

        #endregion

        #region localize

        /// <summary>
        /// Does nothing unless LocalizeInterface is set. The key "$this" localizes the control
        /// itself, and each field control is then localized under its own name.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            if (localizeParameters.LocalizeInterface)
            {
                System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JournalFilterUserControl));

                resources.ApplyResources(this, "$this");

                resources.ApplyResources(fieldControlCustomerFirstName, "fieldControlCustomerFirstName");
                resources.ApplyResources(fieldControlCustomerLastName, "fieldControlCustomerLastName");
                resources.ApplyResources(fieldControlCustomerEmail, "fieldControlCustomerEmail");
                resources.ApplyResources(fieldControlAccountRef, "fieldControlAccountRef");
            }
        }

        #endregion

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the components container only on explicit disposal and only when it exists,
        /// then always defers to the base.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {

                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Stacks the controls at x=20 in 50-pixel steps (y = 20, 70, 120, 170). Each control is
        /// 220x50, so the controls sit edge to edge. Every field is nullable, editable and in
        /// filter mode. Layout is suspended while controls are added and resumed without forcing a
        /// layout pass.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelFilter = new System.Windows.Forms.Panel();
            this.fieldControlCustomerFirstName = new BELLERIA.GUI.Win.Fields.FieldControlEnum();
            this.fieldControlCustomerLastName = new BELLERIA.GUI.Win.Fields.FieldControlString();
            this.fieldControlCustomerEmail = new BELLERIA.GUI.Win.Fields.FieldControlString();
            this.fieldControlAccountRef = new BELLERIA.GUI.Win.Fields.FieldControlDocument();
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
            // 
            // panelFilter Controls
            // 
            this.panelFilter.Controls.Add(this.fieldControlCustomerFirstName);
            this.panelFilter.Controls.Add(this.fieldControlCustomerLastName);
            this.panelFilter.Controls.Add(this.fieldControlCustomerEmail);
            this.panelFilter.Controls.Add(this.fieldControlAccountRef);
            this.panelFilter.Name = "panelFilter";
            // 
            // fieldControlCustomerFirstName
            // 
            this.fieldControlCustomerFirstName.AllowNull = true;
            this.fieldControlCustomerFirstName.IsFieldReadOnly = false;
            this.fieldControlCustomerFirstName.FilterMode = true;
            this.fieldControlCustomerFirstName.Location = new System.Drawing.Point(20, 20);
            this.fieldControlCustomerFirstName.Name = "fieldControlCustomerFirstName";
            this.fieldControlCustomerFirstName.Size = new System.Drawing.Size(220, 50);
            this.fieldControlCustomerFirstName.TabIndex = 0;
            // 
            // fieldControlCustomerLastName
            // 
            this.fieldControlCustomerLastName.AllowNull = true;
            this.fieldControlCustomerLastName.IsFieldReadOnly = false;
            this.fieldControlCustomerLastName.FilterMode = true;
            this.fieldControlCustomerLastName.Location = new System.Drawing.Point(20, 70);
            this.fieldControlCustomerLastName.Name = "fieldControlCustomerLastName";
            this.fieldControlCustomerLastName.Size = new System.Drawing.Size(220, 50);
            this.fieldControlCustomerLastName.TabIndex = 0;
            // 
            // fieldControlCustomerEmail
            // 
            this.fieldControlCustomerEmail.AllowNull = true;
            this.fieldControlCustomerEmail.IsFieldReadOnly = false;
            this.fieldControlCustomerEmail.FilterMode = true;
            this.fieldControlCustomerEmail.Location = new System.Drawing.Point(20, 120);
            this.fieldControlCustomerEmail.Name = "fieldControlCustomerEmail";
            this.fieldControlCustomerEmail.Size = new System.Drawing.Size(220, 50);
            this.fieldControlCustomerEmail.TabIndex = 0;
            // 
            // fieldControlAccountRef
            // 
            this.fieldControlAccountRef.AllowNull = true;
            this.fieldControlAccountRef.IsFieldReadOnly = false;
            this.fieldControlAccountRef.FilterMode = true;
            this.fieldControlAccountRef.Location = new System.Drawing.Point(20, 170);
            this.fieldControlAccountRef.Name = "fieldControlAccountRef";
            this.fieldControlAccountRef.Size = new System.Drawing.Size(220, 50);
            this.fieldControlAccountRef.TabIndex = 0;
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
