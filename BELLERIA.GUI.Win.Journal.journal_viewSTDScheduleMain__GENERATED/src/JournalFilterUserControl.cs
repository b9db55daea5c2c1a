/*
 * Builds a filter panel for schedule records: ten field controls are placed on a scrolling panel,
 * then bound to field objects and saved settings. The constructor creates and localizes the
 * controls, and Init must be called next with a parameters container. Init stores the container,
 * binds each control to a new field with its default value and resource caption, and records the
 * control in Field_controls. It then loads layout settings from the container's filter settings
 * file. FieldHashTable indexes those controls by name so the settings loader and the layout editor
 * (DesignFilter) can find them.
 */
using BELLERIA.GUI.Win.Common.FormLayout;
using BELLERIA.GUI.Win.Fields;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using BELLERIA.GUI.Win.Common;
using System.Collections;
using BELLERIA.BLL.Fields;

namespace BELLERIA.GUI.Win.Journal.journal_viewSTDScheduleMain__GENERATED {
    public class JournalFilterUserControl : BELLERIA.GUI.Win.Common.LocalizableControlBase {
        #region controls
        Panel panelFilter;
        public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlScheduleName;
        public BELLERIA.GUI.Win.Fields.FieldControlDateTime fieldControlScheduleDateTime;
        public BELLERIA.GUI.Win.Fields.FieldControlMemo fieldControlScheduleNote;
        public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlScheduleType;
        public BELLERIA.GUI.Win.Fields.FieldControlDateTime fieldControlScheduleStart;
        public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlShceduleRepeat;
        public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlScheduleRepeatType;
        public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlScheduleRepeatPeriod;
        public BELLERIA.GUI.Win.Fields.FieldControlDateTime fieldControlScheduleStopDateTime;
        public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlScheduleStopAfter;
        #endregion controls
        /// <summary>
        /// Only exposes filter_; nothing in this control reads or assigns it.
        /// </summary>
        public BELLERIA.IFDFilter Filter { get => filter_; set => filter_ = value; }
        /// <summary>
        /// Stays null until Init runs, and until then SettingsFileName returns an empty string.
        /// </summary>
        BELLERIA.GUI.Win.IFDJournalParametersContainer journalParametersContainer_ = null;
        /// <summary>
        /// Filled by InitFields in the panel's top-to-bottom order; a non-empty list also marks the
        /// fields as already initialized.
        /// </summary>
        public List<BELLERIA.GUI.Win.Fields.IFieldControl> Field_controls = new List<Fields.IFieldControl>();
        protected BELLERIA.IFDFilter filter_ = null;
        /// <summary>
        /// Caches the settings path once the container gives a non-blank one.
        /// </summary>
        protected string settingsFileName_ = String.Empty;
        /// <summary>
        /// Built on first use of FieldHashTable and never rebuilt, so controls added to
        /// Field_controls afterwards are not in it.
        /// </summary>
        System.Collections.Hashtable fieldHashTable_ = null;
        private System.ComponentModel.IContainer components = null;

        public JournalFilterUserControl() {
            InitializeComponent();
            // Runs after InitializeComponent because doLocalize applies resources to the field
            // controls, which must already exist.
            this.Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
        }

        /// <summary>
        /// Gives the file path used for saved filter settings. If the container returns a blank
        /// path, nothing is cached and the container is asked again on the next read.
        /// </summary>
        public string SettingsFileName {
            get {
                if (journalParametersContainer_ == null) return String.Empty;

                if (!String.IsNullOrWhiteSpace(settingsFileName_)) return settingsFileName_;

                settingsFileName_ = journalParametersContainer_.SettingsFilterFile;

                return settingsFileName_;
            }
        }

        /// <summary>
        /// Maps each control's Name to the control, typed as FieldControlBase. Every entry in
        /// Field_controls must be a Control that derives from FieldControlBase and has a unique
        /// Name. Otherwise the cast fails or Hashtable.Add throws on the duplicate key.
        /// </summary>
        public System.Collections.Hashtable FieldHashTable {
            get {
                if (fieldHashTable_ != null) return fieldHashTable_;

                fieldHashTable_ = new System.Collections.Hashtable();

                foreach (BELLERIA.GUI.Win.Fields.IFieldControl p in Field_controls)
                    fieldHashTable_.Add((p as Control).Name, (BELLERIA.GUI.Win.Fields.FieldControlBase)p);

                return fieldHashTable_;
            }
        }

        /// <summary>
        /// Opens the layout editor without a custom icon set.
        /// </summary>
        public void DesignFilter(string file_name) {
            DesignFilter(file_name, null);
        }

        /// <summary>
        /// Hands the filter panel and the given layout file to LayoutFormProvider.Edit. Nothing
        /// happens if the panel is hidden. The save-and-close button is hidden, and the
        /// hand-operated control table is passed empty.
        /// </summary>
        public void DesignFilter(string file_name, Dictionary<string, System.Drawing.Icon> icons) {
            Panel sourceControl = this.panelFilter;

            if (!sourceControl.Visible)
                return;

            var save_and_close = false;
            var props = new LayoutFormProviderProperties();

            props.sourceControl = sourceControl;
            props.fileNameProperties = file_name;
            props.buttonSaveAndCloseVisible = save_and_close;
            props.allIconList = icons;
            props.controlsHandOperated = new System.Collections.Hashtable();

            LayoutFormProvider.Edit(props);
        }

        /// <summary>
        /// Must be called once before the fields are used, because InitFields reads the GUI and
        /// document managers from this container.
        /// </summary>
        public void Init(BELLERIA.GUI.Win.IFDJournalParametersContainer journalParametersContainer) {
            journalParametersContainer_ = journalParametersContainer;

            InitFields();
        }

        void InitFields() {
            // The container is dereferenced here, before the guard below, so a null container
            // throws even on a repeat call.
            var dm = journalParametersContainer_.DocumentManager;
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(JournalFilterUserControl));

            // A repeat call to Init returns here, so controls are not bound twice and not added to
            // the list twice.
            if (Field_controls != null && Field_controls.Count > 0)
                return;

            {
                // Every block follows the same steps: create a BLL field with the control's data
                // name and a one-item default-value array, then take its caption from the
                // "<control name>.FieldCaption" resource. Next clear its parent row and bind the
                // control through ControlInit with the GUI manager and document manager. Finally,
                // register the control.
                var field = new BELLERIA.BLL.Fields.FieldString("ScheduleName", new object[] { string.Empty });
                field.Caption = resources.GetString("fieldControlScheduleName.FieldCaption");
                field.ParentRow = null;
                fieldControlScheduleName.ControlInit(journalParametersContainer_.GUIManager, null, field, false, journalParametersContainer_.DocumentManager, true, field.Caption, null, string.Empty, string.Empty);
                Field_controls.Add(fieldControlScheduleName);
            }

            {
                // Date fields start at the local time when Init runs, not when the filter is
                // applied.
                var field = new BELLERIA.BLL.Fields.FieldDateTime("ScheduleDateTime", new object[] { DateTime.Now });
                field.Caption = resources.GetString("fieldControlScheduleDateTime.FieldCaption");
                field.ParentRow = null;
                fieldControlScheduleDateTime.ControlInit(journalParametersContainer_.GUIManager, null, field, false, journalParametersContainer_.DocumentManager, true, field.Caption, null, string.Empty, string.Empty);
                Field_controls.Add(fieldControlScheduleDateTime);
            }

            {
                var field = new BELLERIA.BLL.Fields.FieldMemo("ScheduleNote", new object[] { string.Empty });
                field.Caption = resources.GetString("fieldControlScheduleNote.FieldCaption");
                field.ParentRow = null;
                fieldControlScheduleNote.ControlInit(journalParametersContainer_.GUIManager, null, field, false, journalParametersContainer_.DocumentManager, true, field.Caption, null, string.Empty, string.Empty);
                Field_controls.Add(fieldControlScheduleNote);
            }


            {
                // Row fields get an empty Guid as their initial value, the document manager, and
                // the name of the table to look rows up in.
                var field = new BELLERIA.BLL.Fields.FieldRow("ScheduleType", new object[] { Guid.Empty, dm, "STDScheduleTypeMain", string.Empty, null });
                field.Caption = resources.GetString("fieldControlScheduleType.FieldCaption");
                field.ParentRow = null;
                fieldControlScheduleType.ControlInit(journalParametersContainer_.GUIManager, null, field, false, journalParametersContainer_.DocumentManager, true, field.Caption, null, string.Empty, string.Empty);
                Field_controls.Add(fieldControlScheduleType);
            }

            {
                var field = new BELLERIA.BLL.Fields.FieldDateTime("ScheduleStart", new object[] { DateTime.Now });
                field.Caption = resources.GetString("fieldControlScheduleStart.FieldCaption");
                field.ParentRow = null;
                fieldControlScheduleStart.ControlInit(journalParametersContainer_.GUIManager, null, field, false, journalParametersContainer_.DocumentManager, true, field.Caption, null, string.Empty, string.Empty);
                Field_controls.Add(fieldControlScheduleStart);
            }

            {
                // The enum field starts at -1, and its choices come from the "YesNo" enumerator
                // converted to a data table.
                var field = new BELLERIA.BLL.Fields.FieldEnum("ShceduleRepeat", new object[] { -1 });
                field.DataTable = dm.EnumeratorToDataTable("YesNo", false);
                field.Caption = resources.GetString("fieldControlShceduleRepeat.FieldCaption");
                field.ParentRow = null;
                fieldControlShceduleRepeat.ControlInit(journalParametersContainer_.GUIManager, null, field, false, journalParametersContainer_.DocumentManager, true, field.Caption, null, string.Empty, string.Empty);
                Field_controls.Add(fieldControlShceduleRepeat);
            }

            {
                var field = new BELLERIA.BLL.Fields.FieldRow("ScheduleRepeatType", new object[] { Guid.Empty, dm, "STDScheduleRepeatMain", string.Empty, null });
                field.Caption = resources.GetString("fieldControlScheduleRepeatType.FieldCaption");
                field.ParentRow = null;
                fieldControlScheduleRepeatType.ControlInit(journalParametersContainer_.GUIManager, null, field, false, journalParametersContainer_.DocumentManager, true, field.Caption, null, string.Empty, string.Empty);
                Field_controls.Add(fieldControlScheduleRepeatType);
            }

            {
                var field = new BELLERIA.BLL.Fields.FieldRow("ScheduleRepeatPeriod", new object[] { Guid.Empty, dm, "STDScheduleRepeatPeriodMain", string.Empty, null });
                field.Caption = resources.GetString("fieldControlScheduleRepeatPeriod.FieldCaption");
                field.ParentRow = null;
                fieldControlScheduleRepeatPeriod.ControlInit(journalParametersContainer_.GUIManager, null, field, false, journalParametersContainer_.DocumentManager, true, field.Caption, null, string.Empty, string.Empty);
                Field_controls.Add(fieldControlScheduleRepeatPeriod);
            }

            {
                var field = new BELLERIA.BLL.Fields.FieldDateTime("ScheduleStopDateTime", new object[] { DateTime.Now });
                field.Caption = resources.GetString("fieldControlScheduleStopDateTime.FieldCaption");
                field.ParentRow = null;
                fieldControlScheduleStopDateTime.ControlInit(journalParametersContainer_.GUIManager, null, field, false, journalParametersContainer_.DocumentManager, true, field.Caption, null, string.Empty, string.Empty);
                Field_controls.Add(fieldControlScheduleStopDateTime);
            }

            {
                var field = new BELLERIA.BLL.Fields.FieldRow("ScheduleStopAfter", new object[] { Guid.Empty, dm, "STDScheduleStopMain", string.Empty, null });
                field.Caption = resources.GetString("fieldControlScheduleStopAfter.FieldCaption");
                field.ParentRow = null;
                fieldControlScheduleStopAfter.ControlInit(journalParametersContainer_.GUIManager, null, field, false, journalParametersContainer_.DocumentManager, true, field.Caption, null, string.Empty, string.Empty);
                Field_controls.Add(fieldControlScheduleStopAfter);
            }

            // Runs last so every control is already in Field_controls when FieldHashTable is first
            // built inside the loader.
            FormSettingsSetFromFile(SettingsFileName);
        }

        /// <summary>
        /// Returns false when the file is missing (including a blank path), when LoadSettings
        /// yields null, or when reading, parsing or applying throws. Any exception is swallowed.
        /// True means the settings were written onto the panel controls found through
        /// FieldHashTable.
        /// </summary>
        bool FormSettingsSetFromFile(string fileName) {
            var result = false;

            if (!System.IO.File.Exists(fileName))
                return result;

            try {
                var xmlstring = System.IO.File.ReadAllText(fileName);
                var settings = ControlSettingsCollection.LoadSettings(xmlstring);

                if (settings != null) {
                    settings.ControlSettingsCollectionWrite(settings, panelFilter, FieldHashTable);
                    result = true;
                }
            } catch {
            }

            return result;
        }

        /// <summary>
        /// Reapplies localized resources only when interface localization is requested. The form
        /// itself uses the "$this" key, and each field control uses its own control name as the
        /// key.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters) {
            if (localizeParameters.LocalizeInterface) {
                var resources = new System.ComponentModel.ComponentResourceManager(typeof(JournalFilterUserControl));

                resources.ApplyResources(this, "$this");
                resources.ApplyResources(this.fieldControlScheduleName, "fieldControlScheduleName");
                resources.ApplyResources(this.fieldControlScheduleDateTime, "fieldControlScheduleDateTime");
                resources.ApplyResources(this.fieldControlScheduleNote, "fieldControlScheduleNote");
                resources.ApplyResources(this.fieldControlScheduleType, "fieldControlScheduleType");
                resources.ApplyResources(this.fieldControlScheduleStart, "fieldControlScheduleStart");
                resources.ApplyResources(this.fieldControlShceduleRepeat, "fieldControlShceduleRepeat");
                resources.ApplyResources(this.fieldControlScheduleRepeatType, "fieldControlScheduleRepeatType");
                resources.ApplyResources(this.fieldControlScheduleRepeatPeriod, "fieldControlScheduleRepeatPeriod");
                resources.ApplyResources(this.fieldControlScheduleStopDateTime, "fieldControlScheduleStopDateTime");
                resources.ApplyResources(this.fieldControlScheduleStopAfter, "fieldControlScheduleStopAfter");
            }
        }

        #region Components designer
        /// <summary>
        /// Disposes the designer components container only on an explicit dispose, then lets the
        /// base class release the controls.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the ten field controls in filter mode, allowing null and editable. They are
        /// stacked at x 20 from y 20 to y 470 in 50-pixel steps, each 220 by 50. The panel fills
        /// the control and scrolls, so the later rows that fall past its 372-pixel design height
        /// stay reachable. Control names set here are the keys used by FieldHashTable and by the
        /// localization resources.
        /// </summary>
        private void InitializeComponent() {
            this.panelFilter = new System.Windows.Forms.Panel();
            this.fieldControlScheduleName = new BELLERIA.GUI.Win.Fields.FieldControlString();
            this.fieldControlScheduleDateTime = new BELLERIA.GUI.Win.Fields.FieldControlDateTime();
            this.fieldControlScheduleNote = new BELLERIA.GUI.Win.Fields.FieldControlMemo();
            this.fieldControlScheduleType = new BELLERIA.GUI.Win.Fields.FieldControlRow();
            this.fieldControlScheduleStart = new BELLERIA.GUI.Win.Fields.FieldControlDateTime();
            this.fieldControlShceduleRepeat = new BELLERIA.GUI.Win.Fields.FieldControlEnum();
            this.fieldControlScheduleRepeatType = new BELLERIA.GUI.Win.Fields.FieldControlRow();
            this.fieldControlScheduleRepeatPeriod = new BELLERIA.GUI.Win.Fields.FieldControlRow();
            this.fieldControlScheduleStopDateTime = new BELLERIA.GUI.Win.Fields.FieldControlDateTime();
            this.fieldControlScheduleStopAfter = new BELLERIA.GUI.Win.Fields.FieldControlRow();
            this.panelFilter.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelFilter
            // 
            this.panelFilter.AutoScroll = true;
            this.panelFilter.Controls.Add(this.fieldControlScheduleName);
            this.panelFilter.Controls.Add(this.fieldControlScheduleDateTime);
            this.panelFilter.Controls.Add(this.fieldControlScheduleNote);
            this.panelFilter.Controls.Add(this.fieldControlScheduleType);
            this.panelFilter.Controls.Add(this.fieldControlScheduleStart);
            this.panelFilter.Controls.Add(this.fieldControlShceduleRepeat);
            this.panelFilter.Controls.Add(this.fieldControlScheduleRepeatType);
            this.panelFilter.Controls.Add(this.fieldControlScheduleRepeatPeriod);
            this.panelFilter.Controls.Add(this.fieldControlScheduleStopDateTime);
            this.panelFilter.Controls.Add(this.fieldControlScheduleStopAfter);
            this.panelFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelFilter.Location = new System.Drawing.Point(0, 0);
            this.panelFilter.Name = "panelFilter";
            this.panelFilter.Size = new System.Drawing.Size(623, 372);
            this.panelFilter.TabIndex = 1;
            // 
            // fieldControlScheduleName
            // 
            this.fieldControlScheduleName.AllowNull = true;
            this.fieldControlScheduleName.FilterMode = true;
            this.fieldControlScheduleName.IsFieldReadOnly = false;
            this.fieldControlScheduleName.Location = new System.Drawing.Point(20, 20);
            this.fieldControlScheduleName.Name = "fieldControlScheduleName";
            this.fieldControlScheduleName.Size = new System.Drawing.Size(220, 50);
            this.fieldControlScheduleName.TabIndex = 0;
            // 
            // fieldControlScheduleDateTime
            // 
            this.fieldControlScheduleDateTime.AllowNull = true;
            this.fieldControlScheduleDateTime.FilterMode = true;
            this.fieldControlScheduleDateTime.IsFieldReadOnly = false;
            this.fieldControlScheduleDateTime.Location = new System.Drawing.Point(20, 70);
            this.fieldControlScheduleDateTime.Name = "fieldControlScheduleDateTime";
            this.fieldControlScheduleDateTime.Size = new System.Drawing.Size(220, 50);
            this.fieldControlScheduleDateTime.TabIndex = 0;
            // 
            // fieldControlScheduleNote
            // 
            this.fieldControlScheduleNote.AllowNull = true;
            this.fieldControlScheduleNote.FilterMode = true;
            this.fieldControlScheduleNote.IsFieldReadOnly = false;
            this.fieldControlScheduleNote.Location = new System.Drawing.Point(20, 120);
            this.fieldControlScheduleNote.Name = "fieldControlScheduleNote";
            this.fieldControlScheduleNote.Size = new System.Drawing.Size(220, 50);
            this.fieldControlScheduleNote.TabIndex = 0;
            // 
            // fieldControlScheduleType
            // 
            this.fieldControlScheduleType.AllowNull = true;
            this.fieldControlScheduleType.FilterMode = true;
            this.fieldControlScheduleType.IsFieldReadOnly = false;
            this.fieldControlScheduleType.Location = new System.Drawing.Point(20, 170);
            this.fieldControlScheduleType.Name = "fieldControlScheduleType";
            this.fieldControlScheduleType.Size = new System.Drawing.Size(220, 50);
            this.fieldControlScheduleType.TabIndex = 0;
            // 
            // fieldControlScheduleStart
            // 
            this.fieldControlScheduleStart.AllowNull = true;
            this.fieldControlScheduleStart.FilterMode = true;
            this.fieldControlScheduleStart.IsFieldReadOnly = false;
            this.fieldControlScheduleStart.Location = new System.Drawing.Point(20, 220);
            this.fieldControlScheduleStart.Name = "fieldControlScheduleStart";
            this.fieldControlScheduleStart.Size = new System.Drawing.Size(220, 50);
            this.fieldControlScheduleStart.TabIndex = 0;
            // 
            // fieldControlShceduleRepeat
            // 
            this.fieldControlShceduleRepeat.AllowNull = true;
            this.fieldControlShceduleRepeat.FilterMode = true;
            this.fieldControlShceduleRepeat.IsFieldReadOnly = false;
            this.fieldControlShceduleRepeat.Location = new System.Drawing.Point(20, 270);
            this.fieldControlShceduleRepeat.Name = "fieldControlShceduleRepeat";
            this.fieldControlShceduleRepeat.Size = new System.Drawing.Size(220, 50);
            this.fieldControlShceduleRepeat.TabIndex = 0;
            // 
            // fieldControlScheduleRepeatType
            // 
            this.fieldControlScheduleRepeatType.AllowNull = true;
            this.fieldControlScheduleRepeatType.FilterMode = true;
            this.fieldControlScheduleRepeatType.IsFieldReadOnly = false;
            this.fieldControlScheduleRepeatType.Location = new System.Drawing.Point(20, 320);
            this.fieldControlScheduleRepeatType.Name = "fieldControlScheduleRepeatType";
            this.fieldControlScheduleRepeatType.Size = new System.Drawing.Size(220, 50);
            this.fieldControlScheduleRepeatType.TabIndex = 0;
            // 
            // fieldControlScheduleRepeatPeriod
            // 
            this.fieldControlScheduleRepeatPeriod.AllowNull = true;
            this.fieldControlScheduleRepeatPeriod.FilterMode = true;
            this.fieldControlScheduleRepeatPeriod.IsFieldReadOnly = false;
            this.fieldControlScheduleRepeatPeriod.Location = new System.Drawing.Point(20, 370);
            this.fieldControlScheduleRepeatPeriod.Name = "fieldControlScheduleRepeatPeriod";
            this.fieldControlScheduleRepeatPeriod.Size = new System.Drawing.Size(220, 50);
            this.fieldControlScheduleRepeatPeriod.TabIndex = 0;
            // 
            // fieldControlScheduleStopDateTime
            // 
            this.fieldControlScheduleStopDateTime.AllowNull = true;
            this.fieldControlScheduleStopDateTime.FilterMode = true;
            this.fieldControlScheduleStopDateTime.IsFieldReadOnly = false;
            this.fieldControlScheduleStopDateTime.Location = new System.Drawing.Point(20, 420);
            this.fieldControlScheduleStopDateTime.Name = "fieldControlScheduleStopDateTime";
            this.fieldControlScheduleStopDateTime.Size = new System.Drawing.Size(220, 50);
            this.fieldControlScheduleStopDateTime.TabIndex = 0;
            // 
            // fieldControlScheduleStopAfter
            // 
            this.fieldControlScheduleStopAfter.AllowNull = true;
            this.fieldControlScheduleStopAfter.FilterMode = true;
            this.fieldControlScheduleStopAfter.IsFieldReadOnly = false;
            this.fieldControlScheduleStopAfter.Location = new System.Drawing.Point(20, 470);
            this.fieldControlScheduleStopAfter.Name = "fieldControlScheduleStopAfter";
            this.fieldControlScheduleStopAfter.Size = new System.Drawing.Size(220, 50);
            this.fieldControlScheduleStopAfter.TabIndex = 0;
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
        #endregion Components designer
    }
}
