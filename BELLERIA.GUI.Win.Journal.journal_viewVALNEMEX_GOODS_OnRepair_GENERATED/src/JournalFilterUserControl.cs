/*
 * Builds a journal filter panel from seven field controls that the designer code places in one
 * column on panelFilter. The constructor creates and localizes the controls. Init stores the
 * parameters container and runs InitFields once, which binds each control to a new BLL field with
 * a resource caption and adds it to Field_controls. InitFields then lays the saved settings file
 * over the designer layout, matching controls by name through the cached FieldHashTable.
 * DesignFilter opens the layout editor on the same panel.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BELLERIA.Constants;
using BELLERIA.BLL.Document;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Common.Types;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.GUI.Win.Common.FormLayout;
using static BELLERIA.GUI.Win.Common.CommonButtons;
using static BELLERIA.Common.IconManager;

namespace BELLERIA.GUI.Win.Journal.journal_viewVALNEMEX_GOODS_OnRepair_GENERATED
{
    /// <summary>
    /// Filter panel whose seven field controls are bound to filter fields in Init and whose layout
    /// can be overridden from a saved settings file.
    /// </summary>
    public class JournalFilterUserControl : LocalizableControlBase
    {
        /// <summary>
        /// Hosts every filter control. DesignFilter hands it to the layout editor, and
        /// FormSettingsSetFromFile applies saved settings to it.
        /// </summary>
        private System.Windows.Forms.Panel panelFilter;
        public BELLERIA.GUI.Win.Fields.FieldControlInt fieldControlSequence;
        public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlTheTypeRef;
        public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlName;
        public BELLERIA.GUI.Win.Fields.FieldControlDateTime fieldControlDTByedAt;
        public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlTheShopRef;
        public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlShopInfoEx;
        public BELLERIA.GUI.Win.Fields.FieldControlDateTime fieldControlWarrantyEnd;
        public IFDFilter Filter { get { return filter_; } set { filter_ = value; } }
        /// <summary>
        /// Filled by InitFields in designer order, Sequence first and WarrantyEnd last. It is
        /// non-empty after the first binding, which makes later InitFields calls return early.
        /// FieldHashTable is built from it.
        /// </summary>
        public List<BELLERIA.GUI.Win.Fields.IFieldControl> Field_controls = new List<BELLERIA.GUI.Win.Fields.IFieldControl>();
        /// <summary>
        /// Null until Init runs. SettingsFileName and InitFields both read it.
        /// </summary>
        private IFDJournalParametersContainer journalParametersContainer_ = null;
        protected IFDFilter filter_ = null;
        /// <summary>
        /// Cache for SettingsFileName. The empty starting value makes the first read after Init ask
        /// the container.
        /// </summary>
        protected string settingsFileName_ = string.Empty;
        /// <summary>
        /// Stays null until FieldHashTable is first read. After that it is never rebuilt.
        /// </summary>
        private Hashtable fieldHashTable_ = null;
        private System.ComponentModel.IContainer components = null;

        public JournalFilterUserControl()
        {
            // This must run before Localize. doLocalize passes each field control to
            // ApplyResources, which throws ArgumentNullException for a null control.
            InitializeComponent();
            // Applies the current UI culture right after the designer has created the controls.
            Localize(new BELLERIA.GUI.Win.LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
        }

        public string SettingsFileName
        {
            get
            {
                // Before Init this returns an empty string and caches nothing.
                if (journalParametersContainer_ == null)
                    return string.Empty;

                // A blank cached name counts as unset, so the container is asked again on the next
                // read.
                if (!string.IsNullOrWhiteSpace(settingsFileName_))
                    return settingsFileName_;

                // A null or blank name from the container still reaches FormSettingsSetFromFile,
                // where File.Exists returns false for it and the designer layout is kept.
                settingsFileName_ = journalParametersContainer_.SettingsFilterFile;
                return settingsFileName_;
            }
        }

        /// <summary>
        /// Maps each control's Name to the control itself, for ControlSettingsCollectionWrite.
        /// </summary>
        public Hashtable FieldHashTable
        {
            get
            {
                // The table reflects Field_controls at first access only. Reading it before
                // InitFields caches an empty table.
                if (fieldHashTable_ != null)
                    return fieldHashTable_;

                fieldHashTable_ = new Hashtable();

                foreach (var item in Field_controls)
                {
                    // Keys are control names, so two controls with the same Name make
                    // Hashtable.Add throw ArgumentException. Every item must be a Control and a
                    // FieldControlBase, or the cast fails.
                    fieldHashTable_.Add((item as System.Windows.Forms.Control).Name, (FieldControlBase)item);
                }
                return fieldHashTable_;
            }
        }

        public void DesignFilter(string file_name)
        {
            // Edits the layout with no icon list.
            DesignFilter(file_name, null);
        }

        /// <summary>
        /// icons may be null, as the single-argument overload passes.
        /// </summary>
        public void DesignFilter(string file_name,Dictionary<string,Icon> icons)
        {
            var container_panel = panelFilter;

            // Editing is offered only while the panel is visible. Otherwise the call does nothing.
            if (container_panel.Visible)
            {
                // The layout editor opens without its save-and-close button.
                var need_save_and_close_button_visible = false;

                // file_name is passed through as given, and nothing here compares it with
                // SettingsFileName.
                var properties = new LayoutFormProviderProperties
                {
                    sourceControl = container_panel,
                    fileNameProperties = file_name,
                    buttonSaveAndCloseVisible = need_save_and_close_button_visible,
                    allIconList = icons,
                    controlsHandOperated = new Hashtable()
                };

                LayoutFormProvider.Edit(properties);
            }
        }

        /// <summary>
        /// The container must be non-null. Its DocumentManager, GUIManager and SettingsFilterFile
        /// are all read during this call.
        /// </summary>
        public void Init(IFDJournalParametersContainer journalParametersContainer)
        {
            journalParametersContainer_ = journalParametersContainer;
            // The container is stored first because InitFields and SettingsFileName read it from
            // the field, not from a parameter.
            InitFields();
        }

        private void InitFields()
        {
            // Init must get a non-null container, or this line throws NullReferenceException.
            var documentManager = journalParametersContainer_.DocumentManager;

            // Supplies the captions below. The resources are those of this control type, the same
            // ones doLocalize applies.
            var resources = new ComponentResourceManager(typeof(JournalFilterUserControl));

            #region Init of controls filters

            // Controls are bound only once. A later Init call stores the new container but returns
            // here, so the controls keep their first fields and the settings file is not read
            // again.
            if (Field_controls != null && Field_controls.Count > 0)
                return;

            // Each of the seven blocks below follows the same order: create the field with its
            // name and starting value, set the caption, clear ParentRow, call ControlInit on the
            // matching designer control, then add that control to Field_controls.
            BELLERIA.BLL.Fields.FieldInt fieldSequence = null;
            // Each caption comes from the resource key "<control name>.FieldCaption".
            // ResourceManager.GetString returns null when that key is absent.
            fieldSequence = new BELLERIA.BLL.Fields.FieldInt("Sequence", 0);
            fieldSequence.Caption = resources.GetString("fieldControlSequence.FieldCaption");
            // No parent row is set, so each field stands alone as a filter value and is not tied
            // to a document row.
            fieldSequence.ParentRow = null;
            // The last three arguments are null and two empty strings, the same for all seven
            // controls, so only the control, field and caption differ between the blocks.
            fieldControlSequence.ControlInit(journalParametersContainer_.GUIManager, null, fieldSequence, false, journalParametersContainer_.DocumentManager, true, fieldSequence.Caption, null,  string.Empty, string.Empty);
            Field_controls.Add(fieldControlSequence);
            
            BELLERIA.BLL.Fields.FieldRow fieldTheTypeRef = null;
            // Row fields start at Guid.Empty and take the document manager read at the top of the
            // method, plus the string VALNEMEX_TYPE.
            fieldTheTypeRef = new BELLERIA.BLL.Fields.FieldRow("TheTypeRef", System.Guid.Empty, documentManager, "VALNEMEX_TYPE", string.Empty, null);
            fieldTheTypeRef.Caption = resources.GetString("fieldControlTheTypeRef.FieldCaption");
            fieldTheTypeRef.ParentRow = null;
            fieldControlTheTypeRef.ControlInit(journalParametersContainer_.GUIManager, null, fieldTheTypeRef, false, journalParametersContainer_.DocumentManager, true, fieldTheTypeRef.Caption, null,  string.Empty, string.Empty);
            Field_controls.Add(fieldControlTheTypeRef);
            
            BELLERIA.BLL.Fields.FieldString fieldName = null;
            // String fields start as the empty string.
            fieldName = new BELLERIA.BLL.Fields.FieldString("Name", string.Empty);
            fieldName.Caption = resources.GetString("fieldControlName.FieldCaption");
            fieldName.ParentRow = null;
            fieldControlName.ControlInit(journalParametersContainer_.GUIManager, null, fieldName, false, journalParametersContainer_.DocumentManager, true, fieldName.Caption, null,  string.Empty, string.Empty);
            Field_controls.Add(fieldControlName);
            
            BELLERIA.BLL.Fields.FieldDateTime fieldDTByedAt = null;
            // The starting value is the moment InitFields runs, not a fixed date.
            fieldDTByedAt = new BELLERIA.BLL.Fields.FieldDateTime("DTByedAt", DateTime.Now);
            fieldDTByedAt.Caption = resources.GetString("fieldControlDTByedAt.FieldCaption");
            fieldDTByedAt.ParentRow = null;
            fieldControlDTByedAt.ControlInit(journalParametersContainer_.GUIManager, null, fieldDTByedAt, false, journalParametersContainer_.DocumentManager, true, fieldDTByedAt.Caption, null,  string.Empty, string.Empty);
            Field_controls.Add(fieldControlDTByedAt);
            
            BELLERIA.BLL.Fields.FieldRow fieldTheShopRef = null;
            // Built like the TheTypeRef field except for the name and the string VALNEMEX_SHOP.
            fieldTheShopRef = new BELLERIA.BLL.Fields.FieldRow("TheShopRef", System.Guid.Empty, documentManager, "VALNEMEX_SHOP", string.Empty, null);
            fieldTheShopRef.Caption = resources.GetString("fieldControlTheShopRef.FieldCaption");
            fieldTheShopRef.ParentRow = null;
            fieldControlTheShopRef.ControlInit(journalParametersContainer_.GUIManager, null, fieldTheShopRef, false, journalParametersContainer_.DocumentManager, true, fieldTheShopRef.Caption, null,  string.Empty, string.Empty);
            Field_controls.Add(fieldControlTheShopRef);
            
            BELLERIA.BLL.Fields.FieldString fieldShopInfoEx = null;
            fieldShopInfoEx = new BELLERIA.BLL.Fields.FieldString("ShopInfoEx", string.Empty);
            fieldShopInfoEx.Caption = resources.GetString("fieldControlShopInfoEx.FieldCaption");
            fieldShopInfoEx.ParentRow = null;
            fieldControlShopInfoEx.ControlInit(journalParametersContainer_.GUIManager, null, fieldShopInfoEx, false, journalParametersContainer_.DocumentManager, true, fieldShopInfoEx.Caption, null,  string.Empty, string.Empty);
            Field_controls.Add(fieldControlShopInfoEx);
            
            BELLERIA.BLL.Fields.FieldDateTime fieldWarrantyEnd = null;
            // Like DTByedAt, this starts at the current local time when InitFields runs.
            fieldWarrantyEnd = new BELLERIA.BLL.Fields.FieldDateTime("WarrantyEnd", DateTime.Now);
            fieldWarrantyEnd.Caption = resources.GetString("fieldControlWarrantyEnd.FieldCaption");
            fieldWarrantyEnd.ParentRow = null;
            fieldControlWarrantyEnd.ControlInit(journalParametersContainer_.GUIManager, null, fieldWarrantyEnd, false, journalParametersContainer_.DocumentManager, true, fieldWarrantyEnd.Caption, null,  string.Empty, string.Empty);
            Field_controls.Add(fieldControlWarrantyEnd);
            

            #endregion

            // This must stay after every Field_controls.Add. FieldHashTable is built and cached on
            // first use, so controls added later would never be matched by the saved settings.
            FormSettingsSetFromFile(SettingsFileName);
        }

        /// <summary>
        /// Returns true only when the file exists, ReadAllText and LoadSettings succeed,
        /// LoadSettings gives a non-null collection, and the write returns without throwing.
        /// InitFields ignores the result.
        /// </summary>
        private bool FormSettingsSetFromFile(string fileName)
        {
            var result = false;
            // When the file is missing, the designer layout stays and the result is false.
            if (System.IO.File.Exists(fileName))
            {
                try
                {
                    var settingFile = System.IO.File.ReadAllText(fileName);
                    var collection = ControlSettingsCollection.LoadSettings(settingFile);
                    // A null collection leaves the layout unchanged and the result false.
                    if (collection != null)
                    {
                        // In the usual Init path this is the first read of FieldHashTable, so this
                        // call builds the name table from the seven bound controls.
                        collection.ControlSettingsCollectionWrite(collection, panelFilter, FieldHashTable);
                        // Set only after the write returns, so an exception thrown during the
                        // write leaves the result false.
                        result = true;
                    }
                }
                catch
                {
                    //Ignored
                }
            }

            return result;
        }

        /// <summary>
        /// Resources are reapplied only when the interface itself is localized. Each key must match
        /// the control's Name, and "$this" addresses this control.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            if (localizeParameters.LocalizeInterface)
            {
                // This is a new manager on each call, read from the same resources as the captions
                // in InitFields.
                ComponentResourceManager resources = new ComponentResourceManager(typeof(JournalFilterUserControl));
                resources.ApplyResources(this, "$this");

                // The seven calls follow the designer order. A control added to the panel needs
                // its own call here with its Name as the key, or it keeps its designer values on
                // relocalization.
                resources.ApplyResources(fieldControlSequence, "fieldControlSequence");
                resources.ApplyResources(fieldControlTheTypeRef, "fieldControlTheTypeRef");
                resources.ApplyResources(fieldControlName, "fieldControlName");
                resources.ApplyResources(fieldControlDTByedAt, "fieldControlDTByedAt");
                resources.ApplyResources(fieldControlTheShopRef, "fieldControlTheShopRef");
                resources.ApplyResources(fieldControlShopInfoEx, "fieldControlShopInfoEx");
                resources.ApplyResources(fieldControlWarrantyEnd, "fieldControlWarrantyEnd");
            }
        }

        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so with the designer code shown only
            // base.Dispose does any work.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelFilter = new System.Windows.Forms.Panel();
            this.fieldControlSequence = new BELLERIA.GUI.Win.Fields.FieldControlInt();
            this.fieldControlTheTypeRef = new BELLERIA.GUI.Win.Fields.FieldControlRow();
            this.fieldControlName = new BELLERIA.GUI.Win.Fields.FieldControlString();
            this.fieldControlDTByedAt = new BELLERIA.GUI.Win.Fields.FieldControlDateTime();
            this.fieldControlTheShopRef = new BELLERIA.GUI.Win.Fields.FieldControlRow();
            this.fieldControlShopInfoEx = new BELLERIA.GUI.Win.Fields.FieldControlString();
            this.fieldControlWarrantyEnd = new BELLERIA.GUI.Win.Fields.FieldControlDateTime();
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
            this.panelFilter.Controls.Add(this.fieldControlSequence);
            this.panelFilter.Controls.Add(this.fieldControlTheTypeRef);
            this.panelFilter.Controls.Add(this.fieldControlName);
            this.panelFilter.Controls.Add(this.fieldControlDTByedAt);
            this.panelFilter.Controls.Add(this.fieldControlTheShopRef);
            this.panelFilter.Controls.Add(this.fieldControlShopInfoEx);
            this.panelFilter.Controls.Add(this.fieldControlWarrantyEnd);
            this.panelFilter.Name = "panelFilter";
            this.fieldControlSequence.AllowNull = true;
            this.fieldControlSequence.IsFieldReadOnly = false;
            this.fieldControlSequence.FilterMode = true;
            this.fieldControlSequence.Location = new System.Drawing.Point(20, 20);
            this.fieldControlSequence.Name = "fieldControlSequence";
            this.fieldControlSequence.Size = new System.Drawing.Size(220, 50);
            this.fieldControlSequence.TabIndex = 0;
            this.fieldControlTheTypeRef.AllowNull = true;
            this.fieldControlTheTypeRef.IsFieldReadOnly = false;
            this.fieldControlTheTypeRef.FilterMode = true;
            this.fieldControlTheTypeRef.Location = new System.Drawing.Point(20, 70);
            this.fieldControlTheTypeRef.Name = "fieldControlTheTypeRef";
            this.fieldControlTheTypeRef.Size = new System.Drawing.Size(220, 50);
            this.fieldControlTheTypeRef.TabIndex = 0;
            this.fieldControlName.AllowNull = true;
            this.fieldControlName.IsFieldReadOnly = false;
            this.fieldControlName.FilterMode = true;
            this.fieldControlName.Location = new System.Drawing.Point(20, 120);
            this.fieldControlName.Name = "fieldControlName";
            this.fieldControlName.Size = new System.Drawing.Size(220, 50);
            this.fieldControlName.TabIndex = 0;
            this.fieldControlDTByedAt.AllowNull = true;
            this.fieldControlDTByedAt.IsFieldReadOnly = false;
            this.fieldControlDTByedAt.FilterMode = true;
            this.fieldControlDTByedAt.Location = new System.Drawing.Point(20, 170);
            this.fieldControlDTByedAt.Name = "fieldControlDTByedAt";
            this.fieldControlDTByedAt.Size = new System.Drawing.Size(220, 50);
            this.fieldControlDTByedAt.TabIndex = 0;
            this.fieldControlTheShopRef.AllowNull = true;
            this.fieldControlTheShopRef.IsFieldReadOnly = false;
            this.fieldControlTheShopRef.FilterMode = true;
            this.fieldControlTheShopRef.Location = new System.Drawing.Point(20, 220);
            this.fieldControlTheShopRef.Name = "fieldControlTheShopRef";
            this.fieldControlTheShopRef.Size = new System.Drawing.Size(220, 50);
            this.fieldControlTheShopRef.TabIndex = 0;
            this.fieldControlShopInfoEx.AllowNull = true;
            this.fieldControlShopInfoEx.IsFieldReadOnly = false;
            this.fieldControlShopInfoEx.FilterMode = true;
            this.fieldControlShopInfoEx.Location = new System.Drawing.Point(20, 270);
            this.fieldControlShopInfoEx.Name = "fieldControlShopInfoEx";
            this.fieldControlShopInfoEx.Size = new System.Drawing.Size(220, 50);
            this.fieldControlShopInfoEx.TabIndex = 0;
            this.fieldControlWarrantyEnd.AllowNull = true;
            this.fieldControlWarrantyEnd.IsFieldReadOnly = false;
            this.fieldControlWarrantyEnd.FilterMode = true;
            this.fieldControlWarrantyEnd.Location = new System.Drawing.Point(20, 320);
            this.fieldControlWarrantyEnd.Name = "fieldControlWarrantyEnd";
            this.fieldControlWarrantyEnd.Size = new System.Drawing.Size(220, 50);
            this.fieldControlWarrantyEnd.TabIndex = 0;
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
