/*
 * Shows a scrollable panel of eight filter fields for user records and binds each one to a
 * business-layer field. The constructor lays out the controls and localizes them. Init must then
 * be called with a parameters container, because InitFields reads the document manager, GUI
 * manager and settings file name from it. InitFields binds each control, records it in
 * Field_controls, and finally applies saved layout settings. Those settings are matched to
 * controls through the lazily cached FieldHashTable. DesignFilter opens the layout editor over the
 * same panel.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using BELLERIA.Constants;
using BELLERIA.GUI.Common.Types;
using BELLERIA.GUI.Win;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Win.Common.FormLayout;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.GUI.Win.Journal;

using BELLERIA.BLL.Document;

namespace BELLERIA.GUI.Win.Journal.journal_viewD_User__GENERATED
{
    public partial class JournalFilterUserControl : LocalizableControlBase
    {
        /// <summary>
        /// Created in InitializeComponent and placed in panelFilter at x 20, with y rising from 20
        /// in steps of 50; they are public so callers can read the entered filter values.
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlDocument fieldControlAccountRef;
        public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlUserEmail;
        public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlUserPassword;
        public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlUserFirstName;
        public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlUserLastName;
        public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlUserGoogleAuthID;
        public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlUserLinkedinID;
        public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlUserRole;

        /// <summary>
        /// Filled by InitFields in binding order; a non-empty list tells InitFields the controls
        /// are already bound, so a repeated Init adds no duplicates.
        /// </summary>
        public List<IFieldControl> Field_controls = new List<IFieldControl>();

        /// <summary>
        /// Only stores the value; nothing in this class reads it.
        /// </summary>
        public IFDFilter Filter { get { return filter_; } set { filter_ = value; } }

        /// <summary>
        /// Set by Init; while it is null, SettingsFileName returns an empty string.
        /// </summary>
        private IFDJournalParametersContainer journalParametersContainer_ = null;
        protected IFDFilter filter_ = null;
        protected string settingsFileName_ = String.Empty;
        /// <summary>
        /// Built on the first read of FieldHashTable and reused afterwards.
        /// </summary>
        private Hashtable fieldHashTable_ = null;

        public string SettingsFileName
        {
            get
            {
                // Before Init this returns empty instead of throwing, so settings loading finds no
                // file.
                if (journalParametersContainer_ == null)
                    return String.Empty;

                // Once a non-whitespace name is cached, it is returned even if a later Init
                // supplies a different container; a whitespace-only value is fetched from the
                // container again.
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
                // The table is cached on first read, so controls added to Field_controls later
                // never appear in it. If it is read before InitFields runs, it stays empty.
                if (fieldHashTable_ != null)
                    return fieldHashTable_;

                fieldHashTable_ = new Hashtable();

                foreach (IFieldControl ctr1 in Field_controls)
                    fieldHashTable_.Add((ctr1 as Control).Name, (FieldControlBase)ctr1);

                return fieldHashTable_;
            }
        }

        public JournalFilterUserControl()
        {
            InitializeComponent();
            // doLocalize below applies resources only when these parameters have LocalizeInterface
            // set.
            Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));
        }

        public void DesignFilter(string file_name)
        {
            // Same as the two-argument overload, with no icon set.
            DesignFilter(file_name, null);
        }       

        public void DesignFilter(string file_name, Dictionary<string, Icon> icons)
        {
            Control sc = this.panelFilter;
            // Does nothing while the panel is hidden. Otherwise it opens the editor with the
            // save-and-close button hidden and an empty table of hand-operated controls.
            if (sc.Visible)
            {
                bool saveAndClose = false;
                LayoutFormProviderProperties formProviderProperties = new LayoutFormProviderProperties();
                formProviderProperties.sourceControl = sc;
                formProviderProperties.fileNameProperties = file_name;
                formProviderProperties.buttonSaveAndCloseVisible = saveAndClose;
                formProviderProperties.allIconList = icons;
                formProviderProperties.controlsHandOperated = new Hashtable();

                LayoutFormProvider.Edit(formProviderProperties);
            }
        }

        /// <summary>
        /// Must run before the fields hold bindings; a null container makes InitFields throw when
        /// it reads DocumentManager.
        /// </summary>
        public void Init(IFDJournalParametersContainer journalParametersContainer)
        {
            journalParametersContainer_ = journalParametersContainer;

            InitFields();
        }

        private void InitFields()
        {
            var dm = journalParametersContainer_.DocumentManager;
            ComponentResourceManager resources = new ComponentResourceManager(typeof(JournalFilterUserControl));

            // The guard comes after the container is read, so even a repeated call needs a
            // non-null container.
            if (Field_controls != null && Field_controls.Count > 0)
                return;

            BELLERIA.BLL.Fields.GalbeTec fieldAccountRef = null;
            // Each block below follows the same order: create the business field with its key
            // name, take Caption from the "<control name>.FieldCaption" resource, clear ParentRow,
            // bind the control through ControlInit with that caption, then append the control to
            // Field_controls.
            fieldAccountRef = new BELLERIA.BLL.Fields.GalbeTec("AccountRef", "Account", null, Guid.Empty);
            fieldAccountRef.Caption = resources.GetString("fieldControlAccountRef.FieldCaption");
            fieldAccountRef.ParentRow = null;
            fieldControlAccountRef.ControlInit(journalParametersContainer_.GUIManager, null, fieldAccountRef, false, journalParametersContainer_.DocumentManager, true, fieldAccountRef.Caption, null, string.Empty, string.Empty);
            Field_controls.Add(fieldControlAccountRef);

            BELLERIA.BLL.Fields.FieldString fieldUserEmail = null;
            fieldUserEmail = new BELLERIA.BLL.Fields.FieldString("UserEmail", string.Empty);
            fieldUserEmail.Caption = resources.GetString("fieldControlUserEmail.FieldCaption");
            fieldUserEmail.ParentRow = null;
            fieldControlUserEmail.ControlInit(journalParametersContainer_.GUIManager, null, fieldUserEmail, false, journalParametersContainer_.DocumentManager, true, fieldUserEmail.Caption, null, string.Empty, string.Empty);
            Field_controls.Add(fieldControlUserEmail);

            BELLERIA.BLL.Fields.FieldString fieldUserPassword = null;
            fieldUserPassword = new BELLERIA.BLL.Fields.FieldString("UserPassword", string.Empty);
            fieldUserPassword.Caption = resources.GetString("fieldControlUserPassword.FieldCaption");
            fieldUserPassword.ParentRow = null;
            fieldControlUserPassword.ControlInit(journalParametersContainer_.GUIManager, null, fieldUserPassword, false, journalParametersContainer_.DocumentManager, true, fieldUserPassword.Caption, null, string.Empty, string.Empty);
            Field_controls.Add(fieldControlUserPassword);

            BELLERIA.BLL.Fields.FieldString fieldUserFirstName = null;
            fieldUserFirstName = new BELLERIA.BLL.Fields.FieldString("UserFirstName", string.Empty);
            fieldUserFirstName.Caption = resources.GetString("fieldControlUserFirstName.FieldCaption");
            fieldUserFirstName.ParentRow = null;
            fieldControlUserFirstName.ControlInit(journalParametersContainer_.GUIManager, null, fieldUserFirstName, false, journalParametersContainer_.DocumentManager, true, fieldUserFirstName.Caption, null, string.Empty, string.Empty);
            Field_controls.Add(fieldControlUserFirstName);

            BELLERIA.BLL.Fields.FieldEnum fieldUserLastName = null;
            // Starts at -1 and takes its choices from the document manager's "AggregationType"
            // enumerator table.
            fieldUserLastName = new BELLERIA.BLL.Fields.FieldEnum("UserLastName", -1);
            fieldUserLastName.DataTable = dm.EnumeratorToDataTable("AggregationType", false);
            fieldUserLastName.Caption = resources.GetString("fieldControlUserLastName.FieldCaption");
            fieldUserLastName.ParentRow = null;
            fieldControlUserLastName.ControlInit(journalParametersContainer_.GUIManager, null, fieldUserLastName, false, journalParametersContainer_.DocumentManager, true, fieldUserLastName.Caption, null, string.Empty, string.Empty);
            Field_controls.Add(fieldControlUserLastName);

            BELLERIA.BLL.Fields.FieldString fieldUserGoogleAuthID = null;
            fieldUserGoogleAuthID = new BELLERIA.BLL.Fields.FieldString("UserGoogleAuthID", string.Empty);
            fieldUserGoogleAuthID.Caption = resources.GetString("fieldControlUserGoogleAuthID.FieldCaption");
            fieldUserGoogleAuthID.ParentRow = null;
            fieldControlUserGoogleAuthID.ControlInit(journalParametersContainer_.GUIManager, null, fieldUserGoogleAuthID, false, journalParametersContainer_.DocumentManager, true, fieldUserGoogleAuthID.Caption, null, string.Empty, string.Empty);
            Field_controls.Add(fieldControlUserGoogleAuthID);

            BELLERIA.BLL.Fields.FieldString fieldUserLinkedinID = null;
            fieldUserLinkedinID = new BELLERIA.BLL.Fields.FieldString("UserLinkedinID", string.Empty);
            fieldUserLinkedinID.Caption = resources.GetString("fieldControlUserLinkedinID.FieldCaption");
            fieldUserLinkedinID.ParentRow = null;
            fieldControlUserLinkedinID.ControlInit(journalParametersContainer_.GUIManager, null, fieldUserLinkedinID, false, journalParametersContainer_.DocumentManager, true, fieldUserLinkedinID.Caption, null, string.Empty, string.Empty);
            Field_controls.Add(fieldControlUserLinkedinID);

            BELLERIA.BLL.Fields.FieldRow fieldUserRole = null;
            // Row field whose initial value is an empty Guid, tied to "UserRolesDict" through the
            // document manager.
            fieldUserRole = new BELLERIA.BLL.Fields.FieldRow("UserRole", Guid.Empty, dm, "UserRolesDict", string.Empty, null);
            fieldUserRole.Caption = resources.GetString("fieldControlUserRole.FieldCaption");
            fieldUserRole.ParentRow = null;
            fieldControlUserRole.ControlInit(journalParametersContainer_.GUIManager, null, fieldUserRole, false, journalParametersContainer_.DocumentManager, true, fieldUserRole.Caption, null, string.Empty, string.Empty);
            Field_controls.Add(fieldControlUserRole);

            // Must come after every control is in Field_controls, because the settings write reads
            // FieldHashTable. If that table were first read earlier, it would be cached without
            // the later controls.
            FormSettingsSetFromFile(SettingsFileName);
        }

        private bool FormSettingsSetFromFile(string fileName)
        {
            // Если файл уже есть - загружаем данные с него
            bool res = false;
            // File.Exists returns false for an empty name, so before Init this returns false
            // without reading anything.
            if (System.IO.File.Exists(fileName))
            {
                // Any read or parse failure is swallowed and the method returns false, leaving the
                // designer layout unchanged.
                try
                {
                    string settingsStr = System.IO.File.ReadAllText(fileName);
                    ControlSettingsCollection settings = ControlSettingsCollection.LoadSettings(settingsStr);
                    if (settings != null)
                    {
                        // Writes the saved settings onto the panel's controls, finding each
                        // control through FieldHashTable by name.
                        settings.ControlSettingsCollectionWrite(settings, panelFilter, FieldHashTable);
                        // Returns true only when the file exists, parses to a non-null collection,
                        // and is applied without an exception.
                        res = true;
                    }
                }

                catch
                {
                }
            }
            return res;
        }

        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            // Interface resources are applied only when the parameters ask for them; otherwise the
            // call changes nothing.
            if (localizeParameters.LocalizeInterface)
            {
                ComponentResourceManager resources = new ComponentResourceManager(typeof(JournalFilterUserControl));
                // Applies the "$this" resources to the control itself first, then each field
                // control's resources under its own control name.
                resources.ApplyResources(this, "$this");


                resources.ApplyResources(fieldControlAccountRef, "fieldControlAccountRef");
                resources.ApplyResources(fieldControlUserEmail, "fieldControlUserEmail");
                resources.ApplyResources(fieldControlUserPassword, "fieldControlUserPassword");
                resources.ApplyResources(fieldControlUserFirstName, "fieldControlUserFirstName");
                resources.ApplyResources(fieldControlUserLastName, "fieldControlUserLastName");
                resources.ApplyResources(fieldControlUserGoogleAuthID, "fieldControlUserGoogleAuthID");
                resources.ApplyResources(fieldControlUserLinkedinID, "fieldControlUserLinkedinID");
                resources.ApplyResources(fieldControlUserRole, "fieldControlUserRole");
            }
        }
    }
}
