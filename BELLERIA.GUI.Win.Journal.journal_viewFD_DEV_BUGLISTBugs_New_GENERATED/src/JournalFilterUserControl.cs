/*
 * Hosts fourteen filter field controls on panelFilter, binds each one to a new field object, and
 * restores their saved layout from a settings file. Init stores the parameters container and calls
 * InitFields. InitFields wires every designer-created control through ControlInit with the
 * container's GUI and document managers, appends it to Field_controls, and then applies the file
 * named by SettingsFileName. Applying that file goes through FieldHashTable, a name-keyed lookup
 * built lazily from Field_controls, so the list must be complete before the table is first read.
 * DesignFilter opens the layout editor over the same panel, and doLocalize applies resource
 * strings to the control and to each of its fields.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using BELLERIA.BLL;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields;
using BELLERIA.GUI.Win;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Win.Common.FormLayout;
using BELLERIA.GUI.Win.Fields;
namespace BELLERIA.GUI.Win.Journal.journal_viewFD_DEV_BUGLISTBugs_New_GENERATED
{
    /// <summary>
    /// Содержит поля фильтрации журнала "Учет неисправностей"
    /// </summary>
    public partial class JournalFilterUserControl : LocalizableControlBase
    {
        #region Field_Controls
        /// <summary>Контролы полей фильтрации</summary>
        public List<IFieldControl> Field_controls = new List<IFieldControl>();
        #endregion //Field_Controls

        /// <summary>
        /// Set only by Init. SettingsFileName and InitFields read it, and InitFields uses it
        /// without a null check, so Init must receive a non-null container before any field is
        /// built.
        /// </summary>
        private IFDJournalParametersContainer journalParametersContainer_ = null;
        /// <summary>Фильтр журнала "Учет неисправностей"</summary>
        protected IFDFilter filter_ = null;
        /// <summary>
        /// Plain pass-through to filter_. No other code in this class reads or assigns the filter,
        /// so the value is whatever an outside caller last stored here.
        /// </summary>
        public IFDFilter Filter
        {
            get { return filter_; }
            set { filter_ = value; }
        }
        /// <summary>Файл настроек фильтра журнала</summary>
        protected string settingsFileName_ = string.Empty;
        /// <summary>
        /// Path of the filter settings file, resolved lazily: it is taken from the container on
        /// first need and kept in settingsFileName_.
        /// </summary>
        public string SettingsFileName
        {
            get
            {
                // Before Init there is no container, so this returns an empty string and caches
                // nothing. A later read after Init still resolves the real path.
                if (journalParametersContainer_ == null)
                    return string.Empty;

                // A cached value is used only if it contains non-whitespace text. A blank cache
                // falls through, and the container is asked again.
                if (!string.IsNullOrWhiteSpace(settingsFileName_))
                    return settingsFileName_;

                // If the container returns null or blank text, that value is stored, but the check
                // above rejects it on the next read. The container is therefore queried on every
                // read until it yields a real path.
                settingsFileName_ = journalParametersContainer_.SettingsFilterFile;

                return settingsFileName_;
            }
        }

        /// <summary>
        /// Backing store for FieldHashTable. Once it is created, nothing in this class rebuilds or
        /// clears it.
        /// </summary>
        private Hashtable fieldHashTable_ = null;
        /// <summary>
        /// Таблица ID=>Control для поиска
        /// </summary>
        public Hashtable FieldHashTable
        {
            get
            {
                // Built on the first read only, so controls added to Field_controls after that are
                // missing from the table. InitFields reaches it, through FormSettingsSetFromFile,
                // only after all fourteen controls have been added.
                if (fieldHashTable_ != null)
                    return fieldHashTable_;

                fieldHashTable_ = new Hashtable();
                foreach (IFieldControl control in Field_controls)
                {
                    // The key is the control's WinForms Name and the value is the same object cast
                    // to FieldControlBase; for example, fieldControlSubject is stored under its
                    // own Name. Hashtable.Add throws on a repeated name. An item that is not a
                    // Control fails with NullReferenceException on the Name access, and one that
                    // is not a FieldControlBase fails the cast.
                    fieldHashTable_.Add((control as Control).Name, (FieldControlBase)control);
                }
                return fieldHashTable_;
            }
        }

        /// <summary>
        /// Localizes right after the designer setup, so resources for Application.CurrentCulture
        /// are applied before Init runs. The three booleans are handed to LocalizeParameters
        /// unchanged.
        /// </summary>
        public JournalFilterUserControl()
        {
            InitializeComponent();

            Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
        }
        /// <summary>
        /// Дизайн фильтра
        /// </summary>
        /// <param name="file_name"></param>
        public void DesignFilter(string file_name)
        {
            // Convenience overload that passes no icon dictionary to the layout editor.
            DesignFilter(file_name, null);
        }
        public void DesignFilter(string file_name, Dictionary<string, Icon> icons)
        {
            Control fieldsControl = panelFilter;
            // Layout editing is offered only while panelFilter is visible. For a hidden panel the
            // call returns without doing anything.
            if (fieldsControl.Visible)
            {
                // The editor works directly on panelFilter. It receives the given file as its
                // properties file, the optional icon set and an empty table of hand-operated
                // controls, and the save-and-close button is hidden.
                bool buttonSaveAndCloseVisible = false;
                LayoutFormProviderProperties lfpp = new LayoutFormProviderProperties()
                {
                    sourceControl = fieldsControl,
                    fileNameProperties = file_name,
                    buttonSaveAndCloseVisible = buttonSaveAndCloseVisible,
                    allIconList = icons,
                    controlsHandOperated = new Hashtable(),
                };
                // This control does not reload settings after editing. Settings are read only
                // once, at the end of InitFields.
                LayoutFormProvider.Edit(lfpp);
            }
        }
        /// <summary>
        /// Инициализация фильтра
        /// </summary>
        public void Init(IFDJournalParametersContainer journalParametersContainer)
        {
            // Replacing the container resets nothing. A cached settingsFileName_ stays, and
            // InitFields returns early when fields already exist, so a second Init with another
            // container keeps the first container's field bindings.
            journalParametersContainer_ = journalParametersContainer;

            InitFields();
        }
        /// <summary>
        /// Инициализация полей фильтрации
        /// </summary>
        private void InitFields()
        {
            // Fails with NullReferenceException if Init was given null. The document manager is
            // read once here and then placed in every FieldRow argument array below.
            IDocumentManager documentManager = journalParametersContainer_.DocumentManager;
            // Used only to look up the FieldCaption strings. ResourceManager.GetString returns
            // null for a missing key, so such a field would get a null caption.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JournalFilterUserControl));

            #region если на форме уже был фильтр - настой фильтра со старых значений - выходим
            // Guards against double initialization. Once Field_controls holds any control, the
            // method exits before creating fields or reloading the settings file, so values
            // already entered in the filter stay.
            if (Field_controls != null && Field_controls.Count > 0)
                return;
            #endregion //если на форме уже был фильтр - настой фильтра со старых значений - выходим

            #region создание контролов

            #region fieldControlSubject

            FieldString field_fieldControlSubject = null;
            // Every block follows the same steps: create a field object with a name and an
            // argument array, set its resource caption, clear its parent row, bind the designer
            // control through ControlInit, and record the control in Field_controls. The string
            // field starts with an empty value.
            field_fieldControlSubject = new FieldString("Subject", new object[] { string.Empty }) { Caption = resources.GetString("fieldControlSubject.FieldCaption") };
            field_fieldControlSubject.ParentRow = null;

            // ControlInit receives the container's GUI and document managers and the field's
            // caption. The remaining null, false, true and empty-string arguments are the same for
            // all fourteen fields, so a change for one field means editing only its own block.
            fieldControlSubject.ControlInit(journalParametersContainer_.GUIManager,
                                                                 null,
                                                                 field_fieldControlSubject,
                                                                 false,
                                                                 journalParametersContainer_.DocumentManager,
                                                                 true,
                                                                 field_fieldControlSubject.Caption, null, string.Empty, string.Empty);

            // Field_controls keeps creation order. FieldHashTable enumerates the list in that
            // order when it is built.
            Field_controls.Add(fieldControlSubject);
            #endregion // fieldControlSubject

            #region fieldControlBugDateOpen

            FieldDateTime field_fieldControlBugDateOpen = null;
            // The default is DateTime.Now taken when InitFields runs, not when the filter is later
            // applied.
            field_fieldControlBugDateOpen = new FieldDateTime("BugDateOpen", new object[] { System.DateTime.Now }) { Caption = resources.GetString("fieldControlBugDateOpen.FieldCaption") };
            field_fieldControlBugDateOpen.ParentRow = null;

            fieldControlBugDateOpen.ControlInit(journalParametersContainer_.GUIManager,
                                                                 null,
                                                                 field_fieldControlBugDateOpen,
                                                                 false,
                                                                 journalParametersContainer_.DocumentManager,
                                                                 true,
                                                                 field_fieldControlBugDateOpen.Caption, null, string.Empty, string.Empty);

            Field_controls.Add(fieldControlBugDateOpen);
            #endregion // fieldControlBugDateOpen

            #region fieldControlBugNumber

            FieldInt field_fieldControlBugNumber = null;
            // The integer filter field starts at 0.
            field_fieldControlBugNumber = new FieldInt("BugNumber", new object[] { 0 }) { Caption = resources.GetString("fieldControlBugNumber.FieldCaption") };
            field_fieldControlBugNumber.ParentRow = null;

            fieldControlBugNumber.ControlInit(journalParametersContainer_.GUIManager,
                                                                 null,
                                                                 field_fieldControlBugNumber,
                                                                 false,
                                                                 journalParametersContainer_.DocumentManager,
                                                                 true,
                                                                 field_fieldControlBugNumber.Caption, null, string.Empty, string.Empty);

            Field_controls.Add(fieldControlBugNumber);
            #endregion // fieldControlBugNumber

            #region fieldControlBugReporterUser

            FieldRow field_fieldControlBugReporterUser = null;
            // The argument array holds Guid.Empty, the document manager read above, the string
            // "Users", an empty string and null. BugCorrector further down uses the same "Users"
            // argument.
            field_fieldControlBugReporterUser = new FieldRow("BugReporterUser", new object[] { System.Guid.Empty, documentManager, "Users", string.Empty, null }) { Caption = resources.GetString("fieldControlBugReporterUser.FieldCaption") };
            field_fieldControlBugReporterUser.ParentRow = null;

            fieldControlBugReporterUser.ControlInit(journalParametersContainer_.GUIManager,
                                                                 null,
                                                                 field_fieldControlBugReporterUser,
                                                                 false,
                                                                 journalParametersContainer_.DocumentManager,
                                                                 true,
                                                                 field_fieldControlBugReporterUser.Caption, null, string.Empty, string.Empty);

            Field_controls.Add(fieldControlBugReporterUser);
            #endregion // fieldControlBugReporterUser

            #region fieldControlBugDateDetection

            FieldDateTime field_fieldControlBugDateDetection = null;
            // Same DateTime.Now default as BugDateOpen, read a moment later in the same call.
            field_fieldControlBugDateDetection = new FieldDateTime("BugDateDetection", new object[] { System.DateTime.Now }) { Caption = resources.GetString("fieldControlBugDateDetection.FieldCaption") };
            field_fieldControlBugDateDetection.ParentRow = null;

            fieldControlBugDateDetection.ControlInit(journalParametersContainer_.GUIManager,
                                                                 null,
                                                                 field_fieldControlBugDateDetection,
                                                                 false,
                                                                 journalParametersContainer_.DocumentManager,
                                                                 true,
                                                                 field_fieldControlBugDateDetection.Caption, null, string.Empty, string.Empty);

            Field_controls.Add(fieldControlBugDateDetection);
            #endregion // fieldControlBugDateDetection

            #region fieldControlApplicationErrorVersion

            FieldRow field_fieldControlApplicationErrorVersion = null;
            // ApplicationCorrectVersion below uses the same "FDApplicationVersion" argument. The
            // two blocks differ only in field name and caption key.
            field_fieldControlApplicationErrorVersion = new FieldRow("ApplicationErrorVersion", new object[] { System.Guid.Empty, documentManager, "FDApplicationVersion", string.Empty, null }) { Caption = resources.GetString("fieldControlApplicationErrorVersion.FieldCaption") };
            field_fieldControlApplicationErrorVersion.ParentRow = null;

            fieldControlApplicationErrorVersion.ControlInit(journalParametersContainer_.GUIManager,
                                                                 null,
                                                                 field_fieldControlApplicationErrorVersion,
                                                                 false,
                                                                 journalParametersContainer_.DocumentManager,
                                                                 true,
                                                                 field_fieldControlApplicationErrorVersion.Caption, null, string.Empty, string.Empty);

            Field_controls.Add(fieldControlApplicationErrorVersion);
            #endregion // fieldControlApplicationErrorVersion

            #region fieldControlImportanceRef

            FieldRow field_fieldControlImportanceRef = null;
            // Built like the other FieldRow blocks, with "FD_DEV_BUG_LIST_REF_Importance" as the
            // third array element.
            field_fieldControlImportanceRef = new FieldRow("ImportanceRef", new object[] { System.Guid.Empty, documentManager, "FD_DEV_BUG_LIST_REF_Importance", string.Empty, null }) { Caption = resources.GetString("fieldControlImportanceRef.FieldCaption") };
            field_fieldControlImportanceRef.ParentRow = null;

            fieldControlImportanceRef.ControlInit(journalParametersContainer_.GUIManager,
                                                                 null,
                                                                 field_fieldControlImportanceRef,
                                                                 false,
                                                                 journalParametersContainer_.DocumentManager,
                                                                 true,
                                                                 field_fieldControlImportanceRef.Caption, null, string.Empty, string.Empty);

            Field_controls.Add(fieldControlImportanceRef);
            #endregion // fieldControlImportanceRef

            #region fieldControlNotes

            FieldMemoLocalized field_fieldControlNotes = null;
            // FieldMemoLocalized gets the same single empty-string argument as the Subject field.
            field_fieldControlNotes = new FieldMemoLocalized("Notes", new object[] { string.Empty }) { Caption = resources.GetString("fieldControlNotes.FieldCaption") };
            field_fieldControlNotes.ParentRow = null;

            fieldControlNotes.ControlInit(journalParametersContainer_.GUIManager,
                                                                 null,
                                                                 field_fieldControlNotes,
                                                                 false,
                                                                 journalParametersContainer_.DocumentManager,
                                                                 true,
                                                                 field_fieldControlNotes.Caption, null, string.Empty, string.Empty);

            Field_controls.Add(fieldControlNotes);
            #endregion // fieldControlNotes

            #region fieldControlBugCorrector

            FieldRow field_fieldControlBugCorrector = null;
            // Same shape as BugReporterUser, with its own name and caption key.
            field_fieldControlBugCorrector = new FieldRow("BugCorrector", new object[] { System.Guid.Empty, documentManager, "Users", string.Empty, null }) { Caption = resources.GetString("fieldControlBugCorrector.FieldCaption") };
            field_fieldControlBugCorrector.ParentRow = null;

            fieldControlBugCorrector.ControlInit(journalParametersContainer_.GUIManager,
                                                                 null,
                                                                 field_fieldControlBugCorrector,
                                                                 false,
                                                                 journalParametersContainer_.DocumentManager,
                                                                 true,
                                                                 field_fieldControlBugCorrector.Caption, null, string.Empty, string.Empty);

            Field_controls.Add(fieldControlBugCorrector);
            #endregion // fieldControlBugCorrector

            #region fieldControlApplicationCorrectVersion

            FieldRow field_fieldControlApplicationCorrectVersion = null;
            field_fieldControlApplicationCorrectVersion = new FieldRow("ApplicationCorrectVersion", new object[] { System.Guid.Empty, documentManager, "FDApplicationVersion", string.Empty, null }) { Caption = resources.GetString("fieldControlApplicationCorrectVersion.FieldCaption") };
            field_fieldControlApplicationCorrectVersion.ParentRow = null;

            fieldControlApplicationCorrectVersion.ControlInit(journalParametersContainer_.GUIManager,
                                                                 null,
                                                                 field_fieldControlApplicationCorrectVersion,
                                                                 false,
                                                                 journalParametersContainer_.DocumentManager,
                                                                 true,
                                                                 field_fieldControlApplicationCorrectVersion.Caption, null, string.Empty, string.Empty);

            Field_controls.Add(fieldControlApplicationCorrectVersion);
            #endregion // fieldControlApplicationCorrectVersion

            #region fieldControlBugResolution

            FieldRow field_fieldControlBugResolution = null;
            // A FieldRow whose third array element is "FD_DEV_BUG_LIST_REF_Resolution". Everything
            // else follows the shared pattern.
            field_fieldControlBugResolution = new FieldRow("BugResolution", new object[] { System.Guid.Empty, documentManager, "FD_DEV_BUG_LIST_REF_Resolution", string.Empty, null }) { Caption = resources.GetString("fieldControlBugResolution.FieldCaption") };
            field_fieldControlBugResolution.ParentRow = null;

            fieldControlBugResolution.ControlInit(journalParametersContainer_.GUIManager,
                                                                 null,
                                                                 field_fieldControlBugResolution,
                                                                 false,
                                                                 journalParametersContainer_.DocumentManager,
                                                                 true,
                                                                 field_fieldControlBugResolution.Caption, null, string.Empty, string.Empty);

            Field_controls.Add(fieldControlBugResolution);
            #endregion // fieldControlBugResolution

            #region fieldControlComponent

            FieldRow field_fieldControlComponent = null;
            // Another FieldRow. Only the name, the caption key and the third array element differ
            // from the blocks above.
            field_fieldControlComponent = new FieldRow("Component", new object[] { System.Guid.Empty, documentManager, "FD_DEV_BUG_COMPONENT", string.Empty, null }) { Caption = resources.GetString("fieldControlComponent.FieldCaption") };
            field_fieldControlComponent.ParentRow = null;

            fieldControlComponent.ControlInit(journalParametersContainer_.GUIManager,
                                                                 null,
                                                                 field_fieldControlComponent,
                                                                 false,
                                                                 journalParametersContainer_.DocumentManager,
                                                                 true,
                                                                 field_fieldControlComponent.Caption, null, string.Empty, string.Empty);

            Field_controls.Add(fieldControlComponent);
            #endregion // fieldControlComponent

            #region fieldControlBugFixDate

            FieldDateTime field_fieldControlBugFixDate = null;
            // The third DateTime field, also defaulting to the current time at initialization.
            field_fieldControlBugFixDate = new FieldDateTime("BugFixDate", new object[] { System.DateTime.Now }) { Caption = resources.GetString("fieldControlBugFixDate.FieldCaption") };
            field_fieldControlBugFixDate.ParentRow = null;

            fieldControlBugFixDate.ControlInit(journalParametersContainer_.GUIManager,
                                                                 null,
                                                                 field_fieldControlBugFixDate,
                                                                 false,
                                                                 journalParametersContainer_.DocumentManager,
                                                                 true,
                                                                 field_fieldControlBugFixDate.Caption, null, string.Empty, string.Empty);

            Field_controls.Add(fieldControlBugFixDate);
            #endregion // fieldControlBugFixDate

            #region fieldControlApplicationRef

            GalbeTec field_fieldControlApplicationRef = null;
            // GalbeTec takes an array in a different order from FieldRow: the string first, then
            // null, then Guid.Empty, with no document manager. The document manager reaches this
            // control only through ControlInit.
            field_fieldControlApplicationRef = new GalbeTec("ApplicationRef", new object[] { "FDApplication", null, System.Guid.Empty }) { Caption = resources.GetString("fieldControlApplicationRef.FieldCaption") };
            field_fieldControlApplicationRef.ParentRow = null;

            fieldControlApplicationRef.ControlInit(journalParametersContainer_.GUIManager,
                                                                 null,
                                                                 field_fieldControlApplicationRef,
                                                                 false,
                                                                 journalParametersContainer_.DocumentManager,
                                                                 true,
                                                                 field_fieldControlApplicationRef.Caption, null, string.Empty, string.Empty);

            // The last of the fourteen controls. doLocalize applies resources to the same fourteen
            // controls by name.
            Field_controls.Add(fieldControlApplicationRef);
            #endregion // fieldControlApplicationRef

            #endregion //создание контролов

            #region устанавливаем настройки
            //устанавливаем настройки
            FormSettingsSetFromFile(SettingsFileName);
            #endregion //устанавливаем настройки
        }

        /// <summary>
        /// Reads the text of fileName, parses it with ControlSettingsCollection.LoadSettings, and
        /// applies the result to panelFilter, using FieldHashTable to find controls by name.
        /// Returns true only when settings were both parsed and applied. InitFields ignores the
        /// result.
        /// </summary>
        private bool FormSettingsSetFromFile(string fileName)
        {
            bool rBool = false;
            // A missing file yields false without touching any control. So does an empty path,
            // which is what SettingsFileName returns before Init, because File.Exists returns
            // false for it.
            if (System.IO.File.Exists(fileName))
            {
                try
                {
                    // Any exception from reading, parsing or applying is caught below and the
                    // method returns false. Settings written to controls before the exception are
                    // not rolled back.
                    string fileContents = System.IO.File.ReadAllText(fileName);
                    ControlSettingsCollection baseVisibleColumnsSettings = ControlSettingsCollection.LoadSettings(fileContents);
                    // A null parse result is handled like a missing file, and nothing is applied.
                    if (baseVisibleColumnsSettings != null)
                    {
                        // The collection is passed both as the instance and as the first argument.
                        // Reading FieldHashTable here builds the lookup if no earlier code has
                        // read it.
                        baseVisibleColumnsSettings.ControlSettingsCollectionWrite(baseVisibleColumnsSettings, this.panelFilter, this.FieldHashTable);
                        rBool = true;
                    }
                }
                catch
                {
                }
            }
            return rBool;
        }

        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            // Resources are applied only when interface localization is requested. The other
            // LocalizeParameters flags are not checked here.
            if (localizeParameters.LocalizeInterface)
            {
                System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JournalFilterUserControl));

                // Control-level resources come first under the "$this" key. Each field control
                // then uses a key equal to its control name, the same prefix as the FieldCaption
                // keys read in InitFields.
                resources.ApplyResources(this, "$this");

                // The fourteen keys here match the blocks in InitFields. Adding a filter field
                // means adding an entry in both places, or the new control misses either its
                // binding or its localized resources.
                resources.ApplyResources(this.fieldControlSubject, "fieldControlSubject");
                resources.ApplyResources(this.fieldControlBugDateOpen, "fieldControlBugDateOpen");
                resources.ApplyResources(this.fieldControlBugNumber, "fieldControlBugNumber");
                resources.ApplyResources(this.fieldControlBugReporterUser, "fieldControlBugReporterUser");
                resources.ApplyResources(this.fieldControlBugDateDetection, "fieldControlBugDateDetection");
                resources.ApplyResources(this.fieldControlApplicationErrorVersion, "fieldControlApplicationErrorVersion");
                resources.ApplyResources(this.fieldControlImportanceRef, "fieldControlImportanceRef");
                resources.ApplyResources(this.fieldControlNotes, "fieldControlNotes");
                resources.ApplyResources(this.fieldControlBugCorrector, "fieldControlBugCorrector");
                resources.ApplyResources(this.fieldControlApplicationCorrectVersion, "fieldControlApplicationCorrectVersion");
                resources.ApplyResources(this.fieldControlBugResolution, "fieldControlBugResolution");
                resources.ApplyResources(this.fieldControlComponent, "fieldControlComponent");
                resources.ApplyResources(this.fieldControlBugFixDate, "fieldControlBugFixDate");
                // ApplicationRef is the control bound to the GalbeTec field. Its resources are
                // applied the same way as for the FieldRow-backed controls above.
                resources.ApplyResources(this.fieldControlApplicationRef, "fieldControlApplicationRef");
            }
        }
    }
}
