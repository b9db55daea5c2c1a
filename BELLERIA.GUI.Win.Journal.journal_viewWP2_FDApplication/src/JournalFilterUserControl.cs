/*
 * Hosts an auto-scrolling panel of thirteen field controls, placed in the designer in filter mode,
 * that let a user enter document-filter criteria for a journal. A caller must first call Init with
 * a journal parameters container; InitFields then builds one BLL field per control, binds it
 * through ControlInit, records the control in Field_controls, and finally applies a saved layout
 * read from the container's settings file. FieldHashTable is built lazily from Field_controls and
 * is what the layout loader uses to find controls by name. DesignFilter opens the layout editor
 * over the same panel, and doLocalize reapplies resource strings to the control and to each field
 * control.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.IO;
using System.Xml.Serialization;
using System.Text;
using System.Drawing;
using System.Collections;

using BELLERIA.BLL;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields;

using BELLERIA.GUI.Win.Fields;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Win.Common.FormLayout;

namespace BELLERIA.GUI.Win.Journal.journal_viewWP2_FDApplication
{
    public partial class JournalFilterUserControl : LocalizableControlBase
    {
        /// <summary>
        /// Фильтр
        /// </summary>
        public IFDFilter Filter
        {
            get
            {
                return filter_;
            }
            set
            {
                // The value is stored exactly as given, with no check, so null is accepted and
                // simply replaces the current filter.
                filter_ = value;
            }
        }
        /// <summary>
        /// Коллекция элементов управления для полей документа
        /// </summary>
        public List<IFieldControl> Field_controls = new List<IFieldControl>();
        #region ::Поля::

        /// <summary>
        /// Stays null until Init is called, and SettingsFileName returns an empty string while it
        /// is null.
        /// </summary>
        IFDJournalParametersContainer journalParametersContainer_ = null;

        /// <summary>
        /// Фильтр предварительного отбора документов
        /// </summary>
        protected IFDFilter filter_ = null;

        /// <summary>
        /// Caches the settings file path after the first lookup so the container is queried only
        /// once.
        /// </summary>
        protected string settingsFileName_ = string.Empty;
        #endregion
        #region ::Свойства::
        /// <summary>
        /// Файл настроек формы
        /// </summary>
        public string SettingsFileName
        {
            get
            {
                // Before Init there is no container, so the path is empty; File.Exists on an empty
                // string returns false, so no layout is loaded in that state.
                if (journalParametersContainer_ == null)
                    return string.Empty;

                // A whitespace-only cached value counts as not cached, so the container is asked
                // again on every read until it returns real text.
                if (!string.IsNullOrWhiteSpace(settingsFileName_))
                    return settingsFileName_;

                // The container must also implement IFDBLLJournalParametersContainer, otherwise
                // this cast throws InvalidCastException.
                settingsFileName_ = ((IFDBLLJournalParametersContainer)journalParametersContainer_).SettingsFilterFile;

                return settingsFileName_;
            }
        }

        /// <summary>
        /// Null until FieldHashTable is first read; after that the same table is returned every
        /// time.
        /// </summary>
        private Hashtable fieldHashTable_ = null;
        /// <summary>
        /// Коллекция полей ввода данных журнала
        /// </summary>
        public Hashtable FieldHashTable
        {
            get
            {
                // The table is built once, so any control added to Field_controls after the first
                // read of this property is not in it.
                if (fieldHashTable_ != null)
                    return fieldHashTable_;

                fieldHashTable_ = new Hashtable();

                foreach (IFieldControl fc in Field_controls)
                {
                    // Each entry must be both a Control (for its Name key) and a FieldControlBase,
                    // or the cast throws; Hashtable.Add throws ArgumentException on a duplicate
                    // Name, so every field control needs a distinct name.
                    fieldHashTable_.Add(((Control)fc).Name, (FieldControlBase)fc);
                }

                return fieldHashTable_;
            }
        }

        #endregion
        #region ::Конструктор::
        public JournalFilterUserControl()
        {
            // Must run before Localize, because doLocalize applies resources to the field controls
            // that InitializeComponent creates; before this call those fields are null.
            InitializeComponent();
            // Localization runs once at construction with the application's current culture;
            // doLocalize only does work when the parameters ask for interface localization.
            this.Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
        }
        #endregion
        #region ::Методы::
        /// <summary>
        /// Включить режим дизайна формы
        /// </summary>
        /// <param name="file_name">Имя файла конфигурации</param>
        public void DesignFilter(string file_name)
        {
            // Same as the two-argument overload with no icon list.
            DesignFilter(file_name, null);
        }

        public void DesignFilter(string file_name, Dictionary<string, System.Drawing.Icon> icons)
        {
            Panel sc = panelFilter;

            // When the panel is hidden this method does nothing, and the editor is not opened.
            if (sc.Visible)
            {
                // The save-and-close button of the layout editor is hidden.
                bool BtVisible = false;

                LayoutFormProviderProperties _fProperties = new LayoutFormProviderProperties();
                _fProperties.sourceControl = sc;
                _fProperties.fileNameProperties = file_name;
                _fProperties.buttonSaveAndCloseVisible = BtVisible;
                _fProperties.allIconList = icons;
                // An empty table, so no control is marked as hand-operated.
                _fProperties.controlsHandOperated = new Hashtable();

                // The editor works on the live panel, so layout changes show up directly on this
                // control; the file name tells it where the layout properties are kept.
                LayoutFormProvider.Edit(_fProperties);
            }
        }

        /// <summary>
        /// Must be called before the filter is used; the container supplies the GUI manager,
        /// document manager and settings file path that InitFields and SettingsFileName need.
        /// </summary>
        public void Init(IFDJournalParametersContainer journalParametersContainer)
        {
            // A second call replaces the container, but InitFields then returns at its guard, so
            // the controls keep their earlier binding and the cached settings path is not
            // refreshed.
            journalParametersContainer_ = journalParametersContainer;

            InitFields();
        }

        private void InitFields()
        {
            // A null container throws NullReferenceException here; dm is used below to build the
            // choice lists of the enum fields.
            IDocumentManager dm = ((IFDBLLJournalParametersContainer)journalParametersContainer_).DocumentManager;

            // Captions are read from this control's own resources, under keys of the form
            // "<controlName>.FieldCaption".
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JournalFilterUserControl));

            // Makes the method run only once: once any control has been registered, later calls
            // build nothing and reload no layout.
            if (Field_controls != null && Field_controls.Count > 0)
                return;

            // Each block below follows one pattern: create a BLL field with its name and
            // default-value array, take its caption from resources, leave ParentRow null so the
            // field belongs to no document row, bind it to the designer control with ControlInit,
            // then add the control to Field_controls.
            BELLERIA.BLL.Fields.FieldInt field_Sequence = null;

            field_Sequence = new BELLERIA.BLL.Fields.FieldInt("Sequence", new object[] { 0 });
            field_Sequence.Caption = resources.GetString("fieldControlSequence.FieldCaption");
            field_Sequence.ParentRow = null;

            fieldControlSequence.ControlInit(
                journalParametersContainer_.GUIManager,
                null,
                (BELLERIA.BLL.Fields.FieldInt)field_Sequence,
                false,
                ((IFDBLLJournalParametersContainer)journalParametersContainer_).DocumentManager,
                true,
                ((BELLERIA.BLL.Fields.FieldInt)field_Sequence).Caption,
                null,
                System.String.Empty,
                System.String.Empty);
            // The order of the Add calls sets the order of Field_controls and so the order in
            // which FieldHashTable is filled.
            Field_controls.Add(fieldControlSequence);

            BELLERIA.BLL.Fields.FieldString field_Name = null;

            field_Name = new BELLERIA.BLL.Fields.FieldString("Name", new object[] { string.Empty });
            field_Name.Caption = resources.GetString("fieldControlName.FieldCaption");
            field_Name.ParentRow = null;

            fieldControlName.ControlInit(
                journalParametersContainer_.GUIManager,
                null,
                (BELLERIA.BLL.Fields.FieldString)field_Name,
                false,
                ((IFDBLLJournalParametersContainer)journalParametersContainer_).DocumentManager,
                true,
                ((BELLERIA.BLL.Fields.FieldString)field_Name).Caption,
                null,
                System.String.Empty,
                System.String.Empty);
            Field_controls.Add(fieldControlName);

            BELLERIA.BLL.Fields.GalbeTec field_FDApplicationRef = null;

            // Same pattern as above, with a GalbeTec field built from its own argument array.
            field_FDApplicationRef = new BELLERIA.BLL.Fields.GalbeTec("FDApplicationRef", new object[] { "FDApplication", null, Guid.Empty });
            field_FDApplicationRef.Caption = resources.GetString("fieldControlFDApplicationRef.FieldCaption");
            field_FDApplicationRef.ParentRow = null;

            fieldControlFDApplicationRef.ControlInit(
                journalParametersContainer_.GUIManager,
                null,
                (BELLERIA.BLL.Fields.GalbeTec)field_FDApplicationRef,
                false,
                ((IFDBLLJournalParametersContainer)journalParametersContainer_).DocumentManager,
                true,
                ((BELLERIA.BLL.Fields.GalbeTec)field_FDApplicationRef).Caption,
                null,
                System.String.Empty,
                System.String.Empty);
            Field_controls.Add(fieldControlFDApplicationRef);

            BELLERIA.BLL.Fields.FieldStringLocalized field_Caption = null;

            field_Caption = new BELLERIA.BLL.Fields.FieldStringLocalized("Caption", new object[] { string.Empty });
            field_Caption.Caption = resources.GetString("fieldControlCaption.FieldCaption");
            field_Caption.ParentRow = null;

            fieldControlCaption.ControlInit(
                journalParametersContainer_.GUIManager,
                null,
                (BELLERIA.BLL.Fields.FieldStringLocalized)field_Caption,
                false,
                ((IFDBLLJournalParametersContainer)journalParametersContainer_).DocumentManager,
                true,
                ((BELLERIA.BLL.Fields.FieldStringLocalized)field_Caption).Caption,
                null,
                System.String.Empty,
                System.String.Empty);
            Field_controls.Add(fieldControlCaption);

            BELLERIA.BLL.Fields.FieldEnum field_ShowInWP = null;

            // For an enum field the default is -1, and its choice list is a DataTable that the
            // document manager builds from the "Boolean" enumerator.
            field_ShowInWP = (BELLERIA.BLL.Fields.FieldEnum)new BELLERIA.BLL.Fields.FieldEnum("ShowInWP", new object[] { -1 });
            ((BELLERIA.BLL.Fields.FieldEnum)field_ShowInWP).DataTable = dm.EnumeratorToDataTable("Boolean", false);
            field_ShowInWP.Caption = resources.GetString("fieldControlShowInWP.FieldCaption");
            field_ShowInWP.ParentRow = null;

            fieldControlShowInWP.ControlInit(
                journalParametersContainer_.GUIManager,
                null,
                (BELLERIA.BLL.Fields.FieldEnum)field_ShowInWP,
                false,
                ((IFDBLLJournalParametersContainer)journalParametersContainer_).DocumentManager,
                true,
                ((BELLERIA.BLL.Fields.FieldEnum)field_ShowInWP).Caption,
                null,
                System.String.Empty,
                System.String.Empty);
            Field_controls.Add(fieldControlShowInWP);

            BELLERIA.BLL.Fields.GalbeTec field_AWPActionsRef = null;

            field_AWPActionsRef = new BELLERIA.BLL.Fields.GalbeTec("AWPActionsRef", new object[] { "ActionsAWPBuilder", null, Guid.Empty });
            field_AWPActionsRef.Caption = resources.GetString("fieldControlAWPActionsRef.FieldCaption");
            field_AWPActionsRef.ParentRow = null;

            fieldControlAWPActionsRef.ControlInit(
                journalParametersContainer_.GUIManager,
                null,
                (BELLERIA.BLL.Fields.GalbeTec)field_AWPActionsRef,
                false,
                ((IFDBLLJournalParametersContainer)journalParametersContainer_).DocumentManager,
                true,
                ((BELLERIA.BLL.Fields.GalbeTec)field_AWPActionsRef).Caption,
                null,
                System.String.Empty,
                System.String.Empty);
            Field_controls.Add(fieldControlAWPActionsRef);

            BELLERIA.BLL.Fields.FieldMemoLocalized field_TheComment = null;

            // A localized memo field, so the comment text is entered through the memo control
            // rather than a single-line string control.
            field_TheComment = new BELLERIA.BLL.Fields.FieldMemoLocalized("TheComment", new object[] { string.Empty });
            field_TheComment.Caption = resources.GetString("fieldControlTheComment.FieldCaption");
            field_TheComment.ParentRow = null;

            fieldControlTheComment.ControlInit(
                journalParametersContainer_.GUIManager,
                null,
                (BELLERIA.BLL.Fields.FieldMemoLocalized)field_TheComment,
                false,
                ((IFDBLLJournalParametersContainer)journalParametersContainer_).DocumentManager,
                true,
                ((BELLERIA.BLL.Fields.FieldMemoLocalized)field_TheComment).Caption,
                null,
                System.String.Empty,
                System.String.Empty);
            Field_controls.Add(fieldControlTheComment);

            BELLERIA.BLL.Fields.FieldString field_BaseNameSpace = null;

            field_BaseNameSpace = new BELLERIA.BLL.Fields.FieldString("BaseNameSpace", new object[] { string.Empty });
            field_BaseNameSpace.Caption = resources.GetString("fieldControlBaseNameSpace.FieldCaption");
            field_BaseNameSpace.ParentRow = null;

            fieldControlBaseNameSpace.ControlInit(
                journalParametersContainer_.GUIManager,
                null,
                (BELLERIA.BLL.Fields.FieldString)field_BaseNameSpace,
                false,
                ((IFDBLLJournalParametersContainer)journalParametersContainer_).DocumentManager,
                true,
                ((BELLERIA.BLL.Fields.FieldString)field_BaseNameSpace).Caption,
                null,
                System.String.Empty,
                System.String.Empty);
            Field_controls.Add(fieldControlBaseNameSpace);

            BELLERIA.BLL.Fields.FieldEnum field_IsSystemApplication = null;

            // Built like ShowInWP above, with the same "Boolean" choice list.
            field_IsSystemApplication = (BELLERIA.BLL.Fields.FieldEnum)new BELLERIA.BLL.Fields.FieldEnum("IsSystemApplication", new object[] { -1 });
            ((BELLERIA.BLL.Fields.FieldEnum)field_IsSystemApplication).DataTable = dm.EnumeratorToDataTable("Boolean", false);
            field_IsSystemApplication.Caption = resources.GetString("fieldControlIsSystemApplication.FieldCaption");
            field_IsSystemApplication.ParentRow = null;

            fieldControlIsSystemApplication.ControlInit(
                journalParametersContainer_.GUIManager,
                null,
                (BELLERIA.BLL.Fields.FieldEnum)field_IsSystemApplication,
                false,
                ((IFDBLLJournalParametersContainer)journalParametersContainer_).DocumentManager,
                true,
                ((BELLERIA.BLL.Fields.FieldEnum)field_IsSystemApplication).Caption,
                null,
                System.String.Empty,
                System.String.Empty);
            Field_controls.Add(fieldControlIsSystemApplication);

            BELLERIA.BLL.Fields.FieldInt field_VersionMajor = null;

            field_VersionMajor = new BELLERIA.BLL.Fields.FieldInt("VersionMajor", new object[] { 0 });
            field_VersionMajor.Caption = resources.GetString("fieldControlVersionMajor.FieldCaption");
            field_VersionMajor.ParentRow = null;

            fieldControlVersionMajor.ControlInit(
                journalParametersContainer_.GUIManager,
                null,
                (BELLERIA.BLL.Fields.FieldInt)field_VersionMajor,
                false,
                ((IFDBLLJournalParametersContainer)journalParametersContainer_).DocumentManager,
                true,
                ((BELLERIA.BLL.Fields.FieldInt)field_VersionMajor).Caption,
                null,
                System.String.Empty,
                System.String.Empty);
            Field_controls.Add(fieldControlVersionMajor);

            BELLERIA.BLL.Fields.FieldInt field_VersionMinor = null;

            field_VersionMinor = new BELLERIA.BLL.Fields.FieldInt("VersionMinor", new object[] { 0 });
            field_VersionMinor.Caption = resources.GetString("fieldControlVersionMinor.FieldCaption");
            field_VersionMinor.ParentRow = null;

            fieldControlVersionMinor.ControlInit(
                journalParametersContainer_.GUIManager,
                null,
                (BELLERIA.BLL.Fields.FieldInt)field_VersionMinor,
                false,
                ((IFDBLLJournalParametersContainer)journalParametersContainer_).DocumentManager,
                true,
                ((BELLERIA.BLL.Fields.FieldInt)field_VersionMinor).Caption,
                null,
                System.String.Empty,
                System.String.Empty);
            Field_controls.Add(fieldControlVersionMinor);

            BELLERIA.BLL.Fields.FieldInt field_VersionBuild = null;

            field_VersionBuild = new BELLERIA.BLL.Fields.FieldInt("VersionBuild", new object[] { 0 });
            field_VersionBuild.Caption = resources.GetString("fieldControlVersionBuild.FieldCaption");
            field_VersionBuild.ParentRow = null;

            fieldControlVersionBuild.ControlInit(
                journalParametersContainer_.GUIManager,
                null,
                (BELLERIA.BLL.Fields.FieldInt)field_VersionBuild,
                false,
                ((IFDBLLJournalParametersContainer)journalParametersContainer_).DocumentManager,
                true,
                ((BELLERIA.BLL.Fields.FieldInt)field_VersionBuild).Caption,
                null,
                System.String.Empty,
                System.String.Empty);
            Field_controls.Add(fieldControlVersionBuild);

            BELLERIA.BLL.Fields.FieldInt field_VersionRevision = null;

            field_VersionRevision = new BELLERIA.BLL.Fields.FieldInt("VersionRevision", new object[] { 0 });
            field_VersionRevision.Caption = resources.GetString("fieldControlVersionRevision.FieldCaption");
            field_VersionRevision.ParentRow = null;

            fieldControlVersionRevision.ControlInit(
                journalParametersContainer_.GUIManager,
                null,
                (BELLERIA.BLL.Fields.FieldInt)field_VersionRevision,
                false,
                ((IFDBLLJournalParametersContainer)journalParametersContainer_).DocumentManager,
                true,
                ((BELLERIA.BLL.Fields.FieldInt)field_VersionRevision).Caption,
                null,
                System.String.Empty,
                System.String.Empty);
            // This is the last of the thirteen controls, so Field_controls is complete at this
            // point.
            Field_controls.Add(fieldControlVersionRevision);

            // Must come after every control is registered: FieldHashTable is built and cached on
            // its first read, which happens inside this call, so reading it earlier would leave
            // later controls out of the layout.
            FormSettingsSetFromFile(SettingsFileName);
        }

        /// <summary>
        /// Returns true only when the file exists, its text parses into a settings collection, and
        /// that collection is written to the panel without an exception.
        /// </summary>
        private bool FormSettingsSetFromFile(string fileName)
        {
            // Stays false on every failure path, so callers cannot tell a missing file from a
            // parse error.
            bool b = false;

            // A missing file or an empty path (before Init) skips loading and keeps the designer
            // layout.
            if (File.Exists(fileName))
            {
                // Any exception while reading, parsing or applying is swallowed, and the method
                // returns false with whatever part of the layout was already applied.
                try
                {
                    string s = File.ReadAllText(fileName);
                    // A null result means the text held no usable settings, and the method then
                    // returns false.
                    ControlSettingsCollection csc = ControlSettingsCollection.LoadSettings(s);
                    if (csc != null)
                    {
                        // Writes the saved settings onto the controls of panelFilter, using
                        // FieldHashTable to match saved entries to field controls by their Name.
                        csc.ControlSettingsCollectionWrite(csc, panelFilter, FieldHashTable);
                        b = true;
                    }
                }
                catch { }
            }

            return b;
        }
        #endregion

        #region ::Реализация интерфейса ILocalize::
        /// <summary>
        /// Only interface localization is handled here; parameters without LocalizeInterface leave
        /// the control unchanged.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            if (localizeParameters.LocalizeInterface)
            {
                ComponentResourceManager resources = new ComponentResourceManager(typeof(JournalFilterUserControl));
                // "$this" applies resources to the user control itself; each call below applies
                // the entries whose keys begin with the matching control name.
                resources.ApplyResources(this, "$this");

                resources.ApplyResources(fieldControlSequence, "fieldControlSequence");

                resources.ApplyResources(fieldControlName, "fieldControlName");

                resources.ApplyResources(fieldControlFDApplicationRef, "fieldControlFDApplicationRef");

                resources.ApplyResources(fieldControlCaption, "fieldControlCaption");

                resources.ApplyResources(fieldControlShowInWP, "fieldControlShowInWP");

                resources.ApplyResources(fieldControlAWPActionsRef, "fieldControlAWPActionsRef");

                resources.ApplyResources(fieldControlTheComment, "fieldControlTheComment");

                resources.ApplyResources(fieldControlBaseNameSpace, "fieldControlBaseNameSpace");

                resources.ApplyResources(fieldControlIsSystemApplication, "fieldControlIsSystemApplication");

                resources.ApplyResources(fieldControlVersionMajor, "fieldControlVersionMajor");

                resources.ApplyResources(fieldControlVersionMinor, "fieldControlVersionMinor");

                resources.ApplyResources(fieldControlVersionBuild, "fieldControlVersionBuild");

                // The field captions built in InitFields are read from resources only once, when
                // the fields are created.
                resources.ApplyResources(fieldControlVersionRevision, "fieldControlVersionRevision");

            }
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            // Frees the designer component container only on an explicit dispose, not during
            // finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base call disposes the control and, as usual for WinForms controls, its child
            // controls, including panelFilter and the field controls.
            base.Dispose(disposing);
        }
    }
}
