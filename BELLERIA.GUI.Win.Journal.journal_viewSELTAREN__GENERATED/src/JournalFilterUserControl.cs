/*
 * Builds a journal filter panel of four field controls in filter mode: Name, AuthorRef,
 * TheShortName and Code. Each control is bound to a standalone BLL field, and the panel's layout
 * settings are restored from a file. The constructor creates and localizes the controls, and Init
 * must then be called with a parameters container; InitFields takes the GUI manager, the document
 * manager and the settings file path from that container. InitFields fills Field_controls, and on
 * first use FieldHashTable builds a name-to-control index from that list, which
 * FormSettingsSetFromFile passes to the settings writer together with panelFilter. DesignFilter
 * opens the layout editor on the same panel.
 */
namespace BELLERIA.GUI.Win.Journal.journal_viewSELTAREN__GENERATED
{
    using BELLERIA.BLL;
    using BELLERIA.BLL.Document;
    using BELLERIA.BLL.Fields;
    using BELLERIA.GUI.Win;
    using BELLERIA.GUI.Win.Common.FormLayout;
    using BELLERIA.GUI.Win.Fields;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Resources;
    using System.Windows.Forms;
    using System.Xml.Serialization;
    
    public class JournalFilterUserControl : BELLERIA.GUI.Win.Common.LocalizableControlBase
    {
        
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        
        /// <summary>
        /// Docked, auto-scrolling container of the four field controls; both the layout editor and
        /// the settings loader operate on it rather than on the user control itself.
        /// </summary>
        private System.Windows.Forms.Panel panelFilter;
        
        /// <summary>
        /// Название (Name)
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlName;
        
        /// <summary>
        /// Автор (AuthorRef)
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlAuthorRef;
        
        /// <summary>
        /// Сокращ.название (TheShortName)
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlTheShortName;
        
        /// <summary>
        /// Код (Code)
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlCode;
        
        public JournalFilterUserControl()
        {
            // InitializeComponent must run first so that the field controls exist before
            // doLocalize applies resources to them.
            this.InitializeComponent();
            this.Localize(new BELLERIA.GUI.Win.LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
        }
        
        /// <summary>
        /// Журнал вызвал фильтр на открытие . по контролам хранится значение фильтра
        /// </summary>
        public BELLERIA.IFDFilter Filter
        {
            // Filter only stores and returns filter_; nothing in this class reads or writes the
            // field controls through it.
            get
            {
                return this.filter_;
            }
            set
            {
                this.filter_ = value;
            }
        }
        
        public string SettingsFileName
        {
            get
            {
                // Returns empty until Init supplies a container. After that, the container's
                // SettingsFilterFile is cached on the first read that yields a non-blank value, so
                // a blank value is fetched again on every call, and once a path is cached a later
                // change on the container is not seen.
                if ((this.journalParametersContainer_ == null))
                {
                    return string.Empty;
                }
                else
                {
                    if (!string.IsNullOrWhiteSpace(this.settingsFileName_))
                    {
                        return this.settingsFileName_;
                    }
                    else
                    {
                        this.settingsFileName_ = this.journalParametersContainer_.SettingsFilterFile;
                        return this.settingsFileName_;
                    }
                }
            }
        }
        
        /// <summary>
        /// Filled by InitFields in the order Name, AuthorRef, TheShortName, Code; a non-empty list
        /// makes InitFields return early, so it also marks the controls as already bound.
        /// </summary>
        public System.Collections.Generic.List<BELLERIA.GUI.Win.Fields.IFieldControl> Field_controls = new System.Collections.Generic.List<BELLERIA.GUI.Win.Fields.IFieldControl>();
        
        public System.Collections.Hashtable FieldHashTable
        {
            get
            {
                // Built once from Field_controls and cached, keyed by each control's Name (for
                // example "fieldControlCode"), so controls added to the list afterwards are not
                // indexed. Each entry must be both a Control and a FieldControlBase, and
                // Hashtable.Add throws ArgumentException if two controls share a Name.
                if ((this.fieldHashTable_ != null))
                {
                    return this.fieldHashTable_;
                }
                else
                {
                    this.fieldHashTable_ = new System.Collections.Hashtable();
                    foreach (BELLERIA.GUI.Win.Fields.IFieldControl curControl in Field_controls)
                    {
                        this.fieldHashTable_.Add((curControl as Control).Name, ((BELLERIA.GUI.Win.Fields.FieldControlBase)(curControl)));
                    }
                    return this.fieldHashTable_;
                }
            }
        }
        
        /// <summary>
        /// Null until Init; SettingsFileName checks for that, while InitFields dereferences it
        /// directly.
        /// </summary>
        private BELLERIA.GUI.Win.IFDJournalParametersContainer journalParametersContainer_ = null;
        
        /// <summary>
        /// Журнал вызвал фильтр на открытие . по контролам хранится значение фильтра
        /// </summary>
        protected BELLERIA.IFDFilter filter_ = null;
        
        protected string settingsFileName_ = string.Empty;
        
        private System.Collections.Hashtable fieldHashTable_ = null;
        
        /// <summary>
        /// Opens the layout editor without an icon set by forwarding a null dictionary.
        /// </summary>
        public void DesignFilter(string file_name)
        {
            this.DesignFilter(file_name, ((Dictionary<string, System.Drawing.Icon>)(null)));
        }
        
        public void DesignFilter(string file_name, Dictionary<string, System.Drawing.Icon> icons)
        {
            System.Windows.Forms.Panel panelSource = this.panelFilter;
            // The editor opens only while panelFilter is visible; otherwise the call does nothing.
            if (panelSource.Visible)
            {
                // The editor gets panelFilter as its source, the file for its layout, no
                // Save-and-Close button and an empty table of hand-operated controls.
                bool saveAndCloseVisible = false;
                BELLERIA.GUI.Win.Common.FormLayout.LayoutFormProviderProperties layoutFormProviderProperties = new BELLERIA.GUI.Win.Common.FormLayout.LayoutFormProviderProperties();
                layoutFormProviderProperties.sourceControl = panelSource;
                layoutFormProviderProperties.fileNameProperties = file_name;
                layoutFormProviderProperties.buttonSaveAndCloseVisible = saveAndCloseVisible;
                layoutFormProviderProperties.allIconList = icons;
                layoutFormProviderProperties.controlsHandOperated = new System.Collections.Hashtable();
                BELLERIA.GUI.Win.Common.FormLayout.LayoutFormProvider.Edit(layoutFormProviderProperties);
            }
        }
        
        public void Init(BELLERIA.GUI.Win.IFDJournalParametersContainer journalParametersContainer)
        {
            // The container must be stored before InitFields, which reads the managers and the
            // settings path from it; a null container makes InitFields throw when it reads
            // DocumentManager.
            this.journalParametersContainer_ = journalParametersContainer;
            this.InitFields();
        }
        
        private void InitFields()
        {
            BELLERIA.BLL.IDocumentManager manager = journalParametersContainer_.DocumentManager;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JournalFilterUserControl));
            // Repeated Init calls bind nothing twice: once the list holds controls, the method
            // returns before creating fields or reading the settings file, although the newly
            // passed container stays stored.
            if (((Field_controls != null) 
                        && (Field_controls.Count > 0)))
            {
                return;
            }
            // Название Name
            BELLERIA.BLL.Fields.FieldString fieldName = null;
            // Each filter field is a standalone BLL field with no parent row, named after its
            // property and built from a constructor-argument array (an empty string for the text
            // fields). It is captioned from its control's resource entry and bound to that control
            // through ControlInit, and the control joins Field_controls only after binding.
            object[] fieldNameConstructorParams = new object[] {
                    string.Empty};
            fieldName = new BELLERIA.BLL.Fields.FieldString("Name", fieldNameConstructorParams);
            fieldName.Caption = resources.GetString("fieldControlName.FieldCaption");
            fieldName.ParentRow = ((BELLERIA.BLL.Document.IRow)(null));
            this.fieldControlName.ControlInit(this.journalParametersContainer_.GUIManager, ((BELLERIA.BLL.Document.IRow)(null)), fieldName, false, journalParametersContainer_.DocumentManager, true, fieldName.Caption, ((System.Windows.Forms.ToolTip)(null)), string.Empty, string.Empty);
            this.Field_controls.Add(fieldControlName);
            // Автор AuthorRef
            BELLERIA.BLL.Fields.FieldRow fieldAuthorRef = null;
            // The reference field's argument array also carries the document manager and the type
            // name "STDAcc_Account", besides an empty Guid, an empty string and a null.
            object[] fieldAuthorRefConstructorParams = new object[] {
                    System.Guid.Empty,
                    manager,
                    "STDAcc_Account",
                    string.Empty,
                    null};
            fieldAuthorRef = new BELLERIA.BLL.Fields.FieldRow("AuthorRef", fieldAuthorRefConstructorParams);
            fieldAuthorRef.Caption = resources.GetString("fieldControlAuthorRef.FieldCaption");
            fieldAuthorRef.ParentRow = ((BELLERIA.BLL.Document.IRow)(null));
            this.fieldControlAuthorRef.ControlInit(this.journalParametersContainer_.GUIManager, ((BELLERIA.BLL.Document.IRow)(null)), fieldAuthorRef, false, journalParametersContainer_.DocumentManager, true, fieldAuthorRef.Caption, ((System.Windows.Forms.ToolTip)(null)), string.Empty, string.Empty);
            this.Field_controls.Add(fieldControlAuthorRef);
            // Сокращ.название TheShortName
            BELLERIA.BLL.Fields.FieldString fieldTheShortName = null;
            object[] fieldTheShortNameConstructorParams = new object[] {
                    string.Empty};
            fieldTheShortName = new BELLERIA.BLL.Fields.FieldString("TheShortName", fieldTheShortNameConstructorParams);
            fieldTheShortName.Caption = resources.GetString("fieldControlTheShortName.FieldCaption");
            fieldTheShortName.ParentRow = ((BELLERIA.BLL.Document.IRow)(null));
            this.fieldControlTheShortName.ControlInit(this.journalParametersContainer_.GUIManager, ((BELLERIA.BLL.Document.IRow)(null)), fieldTheShortName, false, journalParametersContainer_.DocumentManager, true, fieldTheShortName.Caption, ((System.Windows.Forms.ToolTip)(null)), string.Empty, string.Empty);
            this.Field_controls.Add(fieldControlTheShortName);
            // Код Code
            BELLERIA.BLL.Fields.FieldString fieldCode = null;
            object[] fieldCodeConstructorParams = new object[] {
                    string.Empty};
            fieldCode = new BELLERIA.BLL.Fields.FieldString("Code", fieldCodeConstructorParams);
            fieldCode.Caption = resources.GetString("fieldControlCode.FieldCaption");
            fieldCode.ParentRow = ((BELLERIA.BLL.Document.IRow)(null));
            this.fieldControlCode.ControlInit(this.journalParametersContainer_.GUIManager, ((BELLERIA.BLL.Document.IRow)(null)), fieldCode, false, journalParametersContainer_.DocumentManager, true, fieldCode.Caption, ((System.Windows.Forms.ToolTip)(null)), string.Empty, string.Empty);
            this.Field_controls.Add(fieldControlCode);
            // Runs after all four controls are in Field_controls, so the FieldHashTable built here
            // indexes every one of them; the boolean result is not used.
            this.FormSettingsSetFromFile(this.SettingsFileName);
        }
        
        private bool FormSettingsSetFromFile(string fileName)
        {
            bool result = false;
            // File.Exists is false for an empty or missing path, so with no settings file the
            // method returns false and the designer layout stays in place.
            if (System.IO.File.Exists(fileName))
            {
                // Any failure while reading, parsing or applying the settings is swallowed and
                // reported only as false; true means LoadSettings returned a collection and
                // ControlSettingsCollectionWrite completed.
                try
                {
                    string text = System.IO.File.ReadAllText(fileName);
                    BELLERIA.GUI.Win.Fields.ControlSettingsCollection settingsListFromFile = BELLERIA.GUI.Win.Fields.ControlSettingsCollection.LoadSettings(text);
                    if ((settingsListFromFile != null))
                    {
                        // The loaded collection is passed both as receiver and as argument,
                        // together with panelFilter and the control table keyed by Name.
                        settingsListFromFile.ControlSettingsCollectionWrite(settingsListFromFile, this.panelFilter, this.FieldHashTable);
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
            // Resources are reapplied only on an interface pass; each key matches a designer
            // control name, with "$this" standing for the user control itself.
            if (localizeParameters.LocalizeInterface)
            {
                System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JournalFilterUserControl));
                resources.ApplyResources(this, "$this");
                resources.ApplyResources(this.fieldControlName, "fieldControlName");
                resources.ApplyResources(this.fieldControlAuthorRef, "fieldControlAuthorRef");
                resources.ApplyResources(this.fieldControlTheShortName, "fieldControlTheShortName");
                resources.ApplyResources(this.fieldControlCode, "fieldControlCode");
            }
        }
        
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // In the shown code components is never assigned, so only the base disposal runs.
            if ((disposing && (components != null)))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelFilter = new System.Windows.Forms.Panel();
            this.fieldControlName = new BELLERIA.GUI.Win.Fields.FieldControlString();
            this.fieldControlAuthorRef = new BELLERIA.GUI.Win.Fields.FieldControlRow();
            this.fieldControlTheShortName = new BELLERIA.GUI.Win.Fields.FieldControlString();
            this.fieldControlCode = new BELLERIA.GUI.Win.Fields.FieldControlString();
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
            // 
            // panelFilter.AutoScroll
            // 
            this.panelFilter.AutoScroll = true;
            this.panelFilter.Controls.Add(this.fieldControlName);
            this.panelFilter.Controls.Add(this.fieldControlAuthorRef);
            this.panelFilter.Controls.Add(this.fieldControlTheShortName);
            this.panelFilter.Controls.Add(this.fieldControlCode);
            this.panelFilter.Name = "panelFilter";
            // 
            // fieldControlName
            // 
            this.fieldControlName.AllowNull = true;
            this.fieldControlName.IsFieldReadOnly = false;
            this.fieldControlName.FilterMode = true;
            this.fieldControlName.Location = new System.Drawing.Point(20, 20);
            this.fieldControlName.Name = "fieldControlName";
            this.fieldControlName.Size = new System.Drawing.Size(220, 50);
            this.fieldControlName.TabIndex = 0;
            // 
            // fieldControlAuthorRef
            // 
            this.fieldControlAuthorRef.AllowNull = true;
            this.fieldControlAuthorRef.IsFieldReadOnly = false;
            this.fieldControlAuthorRef.FilterMode = true;
            this.fieldControlAuthorRef.Location = new System.Drawing.Point(20, 70);
            this.fieldControlAuthorRef.Name = "fieldControlAuthorRef";
            this.fieldControlAuthorRef.Size = new System.Drawing.Size(220, 50);
            this.fieldControlAuthorRef.TabIndex = 0;
            // 
            // fieldControlTheShortName
            // 
            this.fieldControlTheShortName.AllowNull = true;
            this.fieldControlTheShortName.IsFieldReadOnly = false;
            this.fieldControlTheShortName.FilterMode = true;
            this.fieldControlTheShortName.Location = new System.Drawing.Point(20, 120);
            this.fieldControlTheShortName.Name = "fieldControlTheShortName";
            this.fieldControlTheShortName.Size = new System.Drawing.Size(220, 50);
            this.fieldControlTheShortName.TabIndex = 0;
            // 
            // fieldControlCode
            // 
            this.fieldControlCode.AllowNull = true;
            this.fieldControlCode.IsFieldReadOnly = false;
            this.fieldControlCode.FilterMode = true;
            this.fieldControlCode.Location = new System.Drawing.Point(20, 170);
            this.fieldControlCode.Name = "fieldControlCode";
            this.fieldControlCode.Size = new System.Drawing.Size(220, 50);
            this.fieldControlCode.TabIndex = 0;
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
        #endregion
    }
}
