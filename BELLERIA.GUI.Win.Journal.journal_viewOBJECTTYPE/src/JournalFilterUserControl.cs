/*
 * Builds the filter panel for an object-type journal. The constructor lays out the eleven designer
 * field controls and localizes them. Init then stores the journal parameters container and runs
 * InitFields, which pairs each field control with a new field object, collects the controls in
 * Field_controls and applies saved layout settings read from the file named by SettingsFileName.
 * FieldHashTable indexes the collected controls by name for that settings step, and DesignFilter
 * opens an interactive layout editor over the same panel.
 */
using BELLERIA.GUI.Win.Common.FormLayout;
using BELLERIA.GUI.Win.Fields;

using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields;
using BELLERIA.GUI.Common;
using BELLERIA.GUI.Win.Common;

namespace BELLERIA.GUI.Win.Journal.journal_viewOBJECTTYPE
{
    public partial class JournalFilterUserControl : LocalizableControlBase
    {
        public IFDFilter Filter { get { return filter_; } set { filter_ = value; } }

        /// <summary>
        /// Filled by InitFields in a fixed order, with eleven entries. Once it is non-empty, later
        /// InitFields calls return early. FieldHashTable is built from its contents.
        /// </summary>
        public List<IFieldControl> Field_controls = new List<IFieldControl>();

        /// <summary>
        /// Stays null until Init. While null, SettingsFileName returns an empty string, and
        /// InitFields cannot run because it dereferences this container.
        /// </summary>
        private IFDJournalParametersContainer journalParametersContainer_ = null;

        protected IFDFilter filter_ = null;
        /// <summary>
        /// Cache for SettingsFileName; an empty or whitespace value means the path has not been
        /// fetched yet.
        /// </summary>
        protected string settingsFileName_ = string.Empty;

        public JournalFilterUserControl()
        {
            InitializeComponent();

            // Applies culture-specific resources right after the designer layout, through
            // doLocalize, so captions and positions are localized before Init is called.
            Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
        }

        public string SettingsFileName
        {
            get
            {
                // Without a container there is no path; FormSettingsSetFromFile then finds no file
                // and leaves the layout unchanged.
                if (journalParametersContainer_ == null)
                    return string.Empty;
                else if (!string.IsNullOrWhiteSpace(settingsFileName_))
                    return settingsFileName_;
                else
                {
                    // The path comes from the BLL view of the container. A whitespace-only result
                    // is not treated as cached, so it is fetched again on every read.
                    settingsFileName_ = ((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).SettingsFilterFile;
                    return settingsFileName_;
                }
            }
        }

        private Hashtable fieldHashTable_ = null;
        public Hashtable FieldHashTable
        {
            get
            {
                if (fieldHashTable_ != null)
                    return fieldHashTable_;
                else
                {
                    // Built on first read and never refreshed, so it should be read only after
                    // InitFields has filled Field_controls. Keys are control names such as
                    // "fieldControlPackage". Hashtable.Add throws on a duplicate name, and the
                    // cast throws if an entry is not a FieldControlBase.
                    fieldHashTable_ = new System.Collections.Hashtable();
                    foreach (var e in Field_controls)
                    {
                        fieldHashTable_.Add(((Control)e).Name, (FieldControlBase)e);
                    }
                    return fieldHashTable_;
                }
            }
        }
        public void DesignFilter(string file_name)
        {
            // Passes null for the icon dictionary.
            DesignFilter(file_name, null);
        }
        /// <summary>
        /// Открывает панель для настройки фильтра journalFilterControl на работающей программе
        /// </summary>
        public void DesignFilter(string file_name, Dictionary<string, System.Drawing.Icon> icons)
        {
            var source_control = this.panelFilter;
            // When the panel is hidden, the call does nothing.
            if (source_control.Visible)
            {
                var pr = new LayoutFormProviderProperties();
                pr.sourceControl = source_control;
                pr.fileNameProperties = file_name;
                pr.buttonSaveAndCloseVisible = false;
                pr.allIconList = icons;
                // Supplies an empty table of hand-operated controls, so the editor receives no
                // controls marked that way.
                pr.controlsHandOperated = new Hashtable();
                LayoutFormProvider.Edit(pr);
            }
        }

        public void Init(IFDJournalParametersContainer journalParametersContainer)
        {
            // Must be called before InitFields, which reads DocumentManager and GUIManager from
            // this container.
            this.journalParametersContainer_ = journalParametersContainer;
            this.InitFields();
        }

        private void InitFields()
        {

            // The document manager supplies the enumeration tables for the enum fields and is
            // handed to the row field for ChooseView.
            var dm = ((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).DocumentManager;

            // Caption strings are looked up under keys of the form "<controlName>.FieldCaption".
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BELLERIA.GUI.Win.Journal.journal_viewOBJECTTYPE.JournalFilterUserControl));

            // Guard against rebuilding: a repeated Init replaces the container but does not
            // recreate fields, re-add controls or reload settings.
            if (Field_controls != null && Field_controls.Count > 0)
                return;

            // Every field below follows the same four steps. It creates a field object named after
            // its column with a default value array, sets the resource caption and a null
            // ParentRow, calls ControlInit on the designer control with the GUI manager, document
            // manager and caption, and then adds the control to Field_controls.
            GalbeTec fieldControlPackage_field = null;
            fieldControlPackage_field = new GalbeTec("Package", new object[] { "FDApplication", null, Guid.Empty });
            fieldControlPackage_field.Caption = resources.GetString("fieldControlPackage.FieldCaption");
            fieldControlPackage_field.ParentRow = null;

            fieldControlPackage.ControlInit(journalParametersContainer_.GUIManager, null, fieldControlPackage_field, false, ((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).DocumentManager, true, fieldControlPackage_field.Caption, null, string.Empty, string.Empty);
            Field_controls.Add(fieldControlPackage);
            FieldStringLocalized fieldControlCaption_field = null;
            fieldControlCaption_field = new FieldStringLocalized("Caption", new object[] { string.Empty });
            fieldControlCaption_field.Caption = resources.GetString("fieldControlCaption.FieldCaption");
            fieldControlCaption_field.ParentRow = null;

            fieldControlCaption.ControlInit(journalParametersContainer_.GUIManager, null, fieldControlCaption_field, false, ((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).DocumentManager, true, fieldControlCaption_field.Caption, null, string.Empty, string.Empty);
            Field_controls.Add(fieldControlCaption);
            FieldString fieldControlName_field = null;
            fieldControlName_field = new FieldString("Name", new object[] { string.Empty });
            fieldControlName_field.Caption = resources.GetString("fieldControlName.FieldCaption");
            fieldControlName_field.ParentRow = null;

            fieldControlName.ControlInit(journalParametersContainer_.GUIManager, null, fieldControlName_field, false, ((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).DocumentManager, true, fieldControlName_field.Caption, null, string.Empty, string.Empty);
            Field_controls.Add(fieldControlName);
            FieldEnum fieldControlIsSingleInstance_field = null;
            // Enum fields start at -1 and take their choice list from a named enumeration table;
            // this one uses "Boolean", as do the other yes/no fields.
            fieldControlIsSingleInstance_field = new FieldEnum("IsSingleInstance", new object[] { -1 });
            fieldControlIsSingleInstance_field.DataTable = dm.EnumeratorToDataTable("Boolean", false);
            fieldControlIsSingleInstance_field.Caption = resources.GetString("fieldControlIsSingleInstance.FieldCaption");
            fieldControlIsSingleInstance_field.ParentRow = null;

            fieldControlIsSingleInstance.ControlInit(journalParametersContainer_.GUIManager, null, fieldControlIsSingleInstance_field, false, ((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).DocumentManager, true, fieldControlIsSingleInstance_field.Caption, null, string.Empty, string.Empty);
            Field_controls.Add(fieldControlIsSingleInstance);
            FieldRow fieldControlChooseView_field = null;
            // The row field starts at Guid.Empty and is given the document manager and the
            // "PARTVIEW" name, so its choices come from that source.
            fieldControlChooseView_field = new FieldRow("ChooseView", new object[] { Guid.Empty, dm, "PARTVIEW", string.Empty, null });
            fieldControlChooseView_field.Caption = resources.GetString("fieldControlChooseView.FieldCaption");
            fieldControlChooseView_field.ParentRow = null;

            fieldControlChooseView.ControlInit(journalParametersContainer_.GUIManager, null, fieldControlChooseView_field, false, ((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).DocumentManager, true, fieldControlChooseView_field.Caption, null, string.Empty, string.Empty);
            Field_controls.Add(fieldControlChooseView);
            FieldEnum fieldControlAllowRefToObject_field = null;
            fieldControlAllowRefToObject_field = new FieldEnum("AllowRefToObject", new object[] { -1 });
            fieldControlAllowRefToObject_field.DataTable = dm.EnumeratorToDataTable("Boolean", false);
            fieldControlAllowRefToObject_field.Caption = resources.GetString("fieldControlAllowRefToObject.FieldCaption");
            fieldControlAllowRefToObject_field.ParentRow = null;

            fieldControlAllowRefToObject.ControlInit(journalParametersContainer_.GUIManager, null, fieldControlAllowRefToObject_field, false, ((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).DocumentManager, true, fieldControlAllowRefToObject_field.Caption, null, string.Empty, string.Empty);
            Field_controls.Add(fieldControlAllowRefToObject);
            FieldEnum fieldControlAllowSearch_field = null;
            fieldControlAllowSearch_field = new FieldEnum("AllowSearch", new object[] { -1 });
            fieldControlAllowSearch_field.DataTable = dm.EnumeratorToDataTable("Boolean", false);
            fieldControlAllowSearch_field.Caption = resources.GetString("fieldControlAllowSearch.FieldCaption");
            fieldControlAllowSearch_field.ParentRow = null;

            fieldControlAllowSearch.ControlInit(journalParametersContainer_.GUIManager, null, fieldControlAllowSearch_field, false, ((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).DocumentManager, true, fieldControlAllowSearch_field.Caption, null, string.Empty, string.Empty);
            Field_controls.Add(fieldControlAllowSearch);
            FieldEnum fieldControlReplicaType_field = null;
            fieldControlReplicaType_field = new FieldEnum("ReplicaType", new object[] { -1 });
            // Unlike the other enum fields, this one lists values from the "ReplicationType"
            // enumeration.
            fieldControlReplicaType_field.DataTable = dm.EnumeratorToDataTable("ReplicationType", false);
            fieldControlReplicaType_field.Caption = resources.GetString("fieldControlReplicaType.FieldCaption");
            fieldControlReplicaType_field.ParentRow = null;

            fieldControlReplicaType.ControlInit(journalParametersContainer_.GUIManager, null, fieldControlReplicaType_field, false, ((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).DocumentManager, true, fieldControlReplicaType_field.Caption, null, string.Empty, string.Empty);
            Field_controls.Add(fieldControlReplicaType);
            FieldMemoLocalized fieldControlTheComment_field = null;
            fieldControlTheComment_field = new FieldMemoLocalized("TheComment", new object[] { string.Empty });
            fieldControlTheComment_field.Caption = resources.GetString("fieldControlTheComment.FieldCaption");
            fieldControlTheComment_field.ParentRow = null;

            fieldControlTheComment.ControlInit(journalParametersContainer_.GUIManager, null, fieldControlTheComment_field, false, ((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).DocumentManager, true, fieldControlTheComment_field.Caption, null, string.Empty, string.Empty);
            Field_controls.Add(fieldControlTheComment);
            FieldStringLocalized fieldControlshablonBrief_field = null;
            fieldControlshablonBrief_field = new FieldStringLocalized("shablonBrief", new object[] { string.Empty });
            fieldControlshablonBrief_field.Caption = resources.GetString("fieldControlshablonBrief.FieldCaption");
            fieldControlshablonBrief_field.ParentRow = null;

            fieldControlshablonBrief.ControlInit(journalParametersContainer_.GUIManager, null, fieldControlshablonBrief_field, false, ((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).DocumentManager, true, fieldControlshablonBrief_field.Caption, null, string.Empty, string.Empty);
            Field_controls.Add(fieldControlshablonBrief);
            FieldEnum fieldControlIsJournalChange_field = null;
            fieldControlIsJournalChange_field = new FieldEnum("IsJournalChange", new object[] { -1 });
            fieldControlIsJournalChange_field.DataTable = dm.EnumeratorToDataTable("Boolean", false);
            fieldControlIsJournalChange_field.Caption = resources.GetString("fieldControlIsJournalChange.FieldCaption");
            fieldControlIsJournalChange_field.ParentRow = null;

            fieldControlIsJournalChange.ControlInit(journalParametersContainer_.GUIManager, null, fieldControlIsJournalChange_field, false, ((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).DocumentManager, true, fieldControlIsJournalChange_field.Caption, null, string.Empty, string.Empty);
            Field_controls.Add(fieldControlIsJournalChange);

            // Runs last so that FieldHashTable, built lazily on this first use, includes all
            // eleven controls.
            FormSettingsSetFromFile(SettingsFileName);
        }
        private bool FormSettingsSetFromFile(string fileName)
        {
            bool result = false;
            // A missing file, including the empty path used when there is no container, returns
            // false and leaves the layout untouched.
            if (System.IO.File.Exists(fileName))
            {
                try
                {
                    string strDS = System.IO.File.ReadAllText(fileName);
                    // LoadSettings parses the file text. A null result is treated as no settings,
                    // and the method returns false.
                    var ds = BELLERIA.GUI.Win.Fields.ControlSettingsCollection.LoadSettings(strDS);
                    if (ds != null)
                    {
                        // Applies the stored settings to the panel, using the name table to match
                        // each entry to its field control.
                        ds.ControlSettingsCollectionWrite(ds, this.panelFilter, this.FieldHashTable);
                        // Set only after the write completes. An exception thrown during the write
                        // leaves the result false, even if some settings were already applied.
                        result = true;
                    }
                }
                catch { }
            }
            // Any failure while reading, parsing or applying the settings is absorbed by the empty
            // catch, so the caller sees only true or false.
            return result;

        }

        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            // Runs only when interface localization is requested. The constructor's Localize call
            // leads here, and other LocalizeParameters settings do nothing in this control.
            if (localizeParameters.LocalizeInterface)
            {
                System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BELLERIA.GUI.Win.Journal.journal_viewOBJECTTYPE.JournalFilterUserControl));
                // "$this" restores the control's own localized properties. Each field control is
                // then restored under its own name, which must match the resource keys.
                resources.ApplyResources(this, "$this");
                resources.ApplyResources(this.fieldControlPackage, "fieldControlPackage");
                resources.ApplyResources(this.fieldControlCaption, "fieldControlCaption");
                resources.ApplyResources(this.fieldControlName, "fieldControlName");
                resources.ApplyResources(this.fieldControlIsSingleInstance, "fieldControlIsSingleInstance");
                resources.ApplyResources(this.fieldControlChooseView, "fieldControlChooseView");
                resources.ApplyResources(this.fieldControlAllowRefToObject, "fieldControlAllowRefToObject");
                resources.ApplyResources(this.fieldControlAllowSearch, "fieldControlAllowSearch");
                resources.ApplyResources(this.fieldControlReplicaType, "fieldControlReplicaType");
                resources.ApplyResources(this.fieldControlTheComment, "fieldControlTheComment");
                resources.ApplyResources(this.fieldControlshablonBrief, "fieldControlshablonBrief");
                resources.ApplyResources(this.fieldControlIsJournalChange, "fieldControlIsJournalChange");
            }
        }
    }
}
