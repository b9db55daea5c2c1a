/*
 * Provides a journal filter panel and the docking window that hosts a journal.
 * JournalFilterUserControl lays out six field controls in filter mode. After Init receives a
 * parameters container, InitFields binds each control to a field descriptor, collects the controls
 * in Field_controls and then applies saved layout settings from the container's filter settings
 * file through FieldHashTable. JournalForm fills itself with a DockPanel and docks a
 * JournalUserControl as its first tab; once Init has supplied a journal manager, it opens
 * documents as further tabs keyed by id, type name and mode. The window closes itself once the
 * journal tab has closed and no tracked document tab remains.
 */
#region usings

using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.ComponentModel;
using System.IO;
using System.Xml.Linq;
using System.Xml.Serialization;
using System.Resources;
using System.Drawing;


using BELLERIA.GUI.Win.Fields;
using BELLERIA.BLL.Common;
using BELLERIA.GUI.Common;
using BELLERIA.BLL;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Journal;
using BELLERIA.BLL.Document;

using BELLERIA.Resources;
using BELLERIA.GUI.Common.Types;
using BELLERIA.Constants;
using BELLERIA.BLL.Document.Events;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Win.Common.FormLayout;
using BELLERIA.GUI.Win.Journal;
using WeifenLuo.WinFormsUI.Docking;


#endregion usings

namespace BELLERIA.GUI.Win.Journal.journal_viewFDRolesActivity__GENERATED
{
    /// <summary>
    /// A localizable panel of filter fields: a name, a comment memo and four enumerations, each
    /// filled from the "Boolean" enumerator table. Init must be called with a container that
    /// implements IFDBLLJournalParametersContainer before the fields are bound, and DesignFilter
    /// can later open the layout editor on the panel.
    /// </summary>
    public class JournalFilterUserControl : BELLERIA.GUI.Win.Common.LocalizableControlBase
    {
        /// <summary>
        /// Docked to fill the control with auto-scroll; it is the parent of all field controls and
        /// the root that saved settings and the layout editor work on.
        /// </summary>
        private System.Windows.Forms.Panel panelFilter;     

        /// <summary>
        /// Public so outside code can read or set the filter value; like the other field controls
        /// it is created in InitializeComponent and bound to its field in InitFields.
        /// </summary>
        public FieldControlString fieldControlName;

        public FieldControlMemo fieldControlTheComment;

        public FieldControlEnum fieldControlAccessControlListDenied;

        public FieldControlEnum fieldControlFormSettingsDenied;

        public FieldControlEnum fieldControlJournalSettingsDenied;

        public FieldControlEnum fieldControlFileExchangeDenied;



        public IFDFilter Filter
        {
            get { return this.filter_; }
            set { this.filter_ = value; }
        }
        /// <summary>
        /// Filled by InitFields in the order the controls are bound; a non-empty list makes
        /// InitFields return early, so binding happens once per instance.
        /// </summary>
        public List<BELLERIA.GUI.Win.Fields.IFieldControl> Field_controls =
            new List<BELLERIA.GUI.Win.Fields.IFieldControl>();


        /// <summary>
        /// Set by Init and null until then; while it is null SettingsFileName returns an empty
        /// string.
        /// </summary>
        private IFDJournalParametersContainer journalParametersContainer_ = null;
        protected IFDFilter filter_ = null;


        public JournalFilterUserControl()
        {
            this.InitializeComponent();
            // Runs after InitializeComponent so the field controls already exist when resources
            // are applied to them.
            Localize(new BELLERIA.GUI.Win.LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
        }

        /// <summary>
        /// Returns the container's SettingsFilterFile, cached in settingsFileName_ once it is
        /// non-blank; a blank value is read again on each call. Without a container it returns an
        /// empty string, for which File.Exists is false, so no settings are applied.
        /// </summary>
        public string SettingsFileName
        {
            get
            {
                if (this.journalParametersContainer_ == null)
                    return string.Empty;

                if (!string.IsNullOrWhiteSpace(this.settingsFileName_))
                    return this.settingsFileName_;

                // The cast throws InvalidCastException if the container does not implement
                // IFDBLLJournalParametersContainer.
                this.settingsFileName_ = 
                    ((BELLERIA.BLL.IFDBLLJournalParametersContainer)this.journalParametersContainer_).SettingsFilterFile;

                return this.settingsFileName_;
            }
        }
        protected string settingsFileName_ = string.Empty;

        private System.Collections.Hashtable fieldHashTable_ = null;
        /// <summary>
        /// Built on first read from Field_controls, keyed by each control's Name, and then cached;
        /// controls added to Field_controls later are not in it, so it must be read only after
        /// InitFields has filled the list. Two controls with the same Name would make Hashtable.Add
        /// throw ArgumentException.
        /// </summary>
        public System.Collections.Hashtable FieldHashTable
        {
            get
            {
                if (this.fieldHashTable_ != null)
                    return this.fieldHashTable_;

                this.fieldHashTable_ = new Hashtable();
                foreach (BELLERIA.GUI.Win.Fields.IFieldControl ifc in this.Field_controls)
                {
                    this.fieldHashTable_.Add(
                        (ifc as System.Windows.Forms.Control).Name, (BELLERIA.GUI.Win.Fields.FieldControlBase)ifc);
                }
                return this.fieldHashTable_;
            }
        }


        /// <summary>
        /// Same as the overload below, with no icon dictionary.
        /// </summary>
        public void DesignFilter(string file_name)
        {
            this.DesignFilter(file_name, null);
        }
        /// <summary>
        /// Opens the layout editor on panelFilter with the given properties file, without a
        /// save-and-close button and with an empty table of hand-operated controls; when the panel
        /// is hidden it does nothing.
        /// </summary>
        public void DesignFilter(string file_name, Dictionary<string, System.Drawing.Icon> icons)
        {
            Panel LayouttedControl = this.panelFilter;
            if (LayouttedControl.Visible) 
            { 
                bool buttonSaveAndCloseVisible = false;

                LayoutFormProviderProperties parameters = new LayoutFormProviderProperties();
                parameters.sourceControl = LayouttedControl;
                parameters.fileNameProperties = file_name;
                parameters.buttonSaveAndCloseVisible = buttonSaveAndCloseVisible;
                parameters.allIconList = icons;
                parameters.controlsHandOperated = new Hashtable();
                LayoutFormProvider.Edit(parameters);
            }
        }

        #region INIT

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Stores the container and binds the fields; the container must be non-null, since
        /// InitFields reads its DocumentManager and GUIManager right away.
        /// </summary>
        public void Init(IFDJournalParametersContainer journalParametersContainer)
        {
            this.journalParametersContainer_ = journalParametersContainer;
            this.InitFields();
        }
        private void InitFields()
        {
            // A null container makes this line throw NullReferenceException, and a container of
            // another type throws InvalidCastException; both happen before the early-return check
            // below.
            BELLERIA.BLL.IDocumentManager documentManager = ((BELLERIA.BLL.IFDBLLJournalParametersContainer)this.journalParametersContainer_).DocumentManager;
            
            ComponentResourceManager resources;
            // Captions come from this control's own resources under the key "<control
            // name>.FieldCaption".
            resources = new ComponentResourceManager(typeof(JournalFilterUserControl));

                // A second Init call returns here, so fields are not bound twice and the settings
                // file is not read again, even though Init has already stored the new container.
                if (this.Field_controls != null && this.Field_controls.Count > 0) return;


                // Each field follows the same steps: create a descriptor with a field name and a
                // one-element initial value array, set its caption from resources, clear
                // ParentRow, bind it with ControlInit, then add the control to Field_controls.
                FieldStringLocalized FieldStringLocalized = new FieldStringLocalized("Name", new object[] { string.Empty });
                FieldStringLocalized.Caption = resources.GetString("fieldControlName.FieldCaption");

                FieldStringLocalized.ParentRow = null;
                fieldControlName.ControlInit(this.journalParametersContainer_.GUIManager, null, FieldStringLocalized,
                       false, documentManager,
                    true, FieldStringLocalized.Caption, null, string.Empty, string.Empty);


                this.Field_controls.Add(this.fieldControlName);

                FieldMemoLocalized FieldMemoLocalized = new FieldMemoLocalized("TheComment", new object[] { string.Empty });
                FieldMemoLocalized.Caption = resources.GetString("fieldControlTheComment.FieldCaption");

                FieldMemoLocalized.ParentRow = null;
                fieldControlTheComment.ControlInit(this.journalParametersContainer_.GUIManager, null, FieldMemoLocalized,
                       false, documentManager,
                    true, FieldMemoLocalized.Caption, null, string.Empty, string.Empty);


                this.Field_controls.Add(this.fieldControlTheComment);

                FieldEnum FieldEnum = new FieldEnum("AccessControlListDenied", new object[] { -1 });
                // Each of the four enumeration fields gets its own table, requested anew from
                // EnumeratorToDataTable.
                FieldEnum.DataTable = documentManager.EnumeratorToDataTable("Boolean", false);
                FieldEnum.Caption = resources.GetString("fieldControlAccessControlListDenied.FieldCaption");

                FieldEnum.ParentRow = null;
                fieldControlAccessControlListDenied.ControlInit(this.journalParametersContainer_.GUIManager, null, FieldEnum,
                       false, documentManager,
                    true, FieldEnum.Caption, null, string.Empty, string.Empty);


                this.Field_controls.Add(this.fieldControlAccessControlListDenied);

                FieldEnum FieldEnum1 = new FieldEnum("FormSettingsDenied", new object[] { -1 });
                FieldEnum1.DataTable = documentManager.EnumeratorToDataTable("Boolean", false);
                FieldEnum1.Caption = resources.GetString("fieldControlFormSettingsDenied.FieldCaption");

                FieldEnum1.ParentRow = null;
                fieldControlFormSettingsDenied.ControlInit(this.journalParametersContainer_.GUIManager, null, FieldEnum1,
                       false, documentManager,
                    true, FieldEnum1.Caption, null, string.Empty, string.Empty);


                this.Field_controls.Add(this.fieldControlFormSettingsDenied);

                FieldEnum FieldEnum2 = new FieldEnum("JournalSettingsDenied", new object[] { -1 });
                FieldEnum2.DataTable = documentManager.EnumeratorToDataTable("Boolean", false);
                FieldEnum2.Caption = resources.GetString("fieldControlJournalSettingsDenied.FieldCaption");

                FieldEnum2.ParentRow = null;
                fieldControlJournalSettingsDenied.ControlInit(this.journalParametersContainer_.GUIManager, null, FieldEnum2,
                       false, documentManager,
                    true, FieldEnum2.Caption, null, string.Empty, string.Empty);


                this.Field_controls.Add(this.fieldControlJournalSettingsDenied);

                FieldEnum FieldEnum3 = new FieldEnum("FileExchangeDenied", new object[] { -1 });
                FieldEnum3.DataTable = documentManager.EnumeratorToDataTable("Boolean", false);
                FieldEnum3.Caption = resources.GetString("fieldControlFileExchangeDenied.FieldCaption");

                FieldEnum3.ParentRow = null;
                fieldControlFileExchangeDenied.ControlInit(this.journalParametersContainer_.GUIManager, null, FieldEnum3,
                       false, documentManager,
                    true, FieldEnum3.Caption, null, string.Empty, string.Empty);


                this.Field_controls.Add(this.fieldControlFileExchangeDenied);

            // Runs last, because settings are matched to controls through FieldHashTable, which
            // takes its contents from Field_controls the first time it is read.
            this.FormSettingsSetFromFile(this.SettingsFileName);  
        }

        #region AdditionalSettingsStorage

        /// <summary>
        /// Reads the file, parses it with ControlSettingsCollection.LoadSettings and writes the
        /// settings onto panelFilter and the controls in FieldHashTable. Returns true only when the
        /// file exists, parses to a non-null collection and the write completes; a missing file, a
        /// null collection or any exception gives false, and exceptions are not passed on.
        /// InitFields ignores the result.
        /// </summary>
        private bool FormSettingsSetFromFile(string fileName)
        {
            bool result = false;
            if (File.Exists(fileName))
            {
                try
                {
                    string readText = File.ReadAllText(fileName);
                    ControlSettingsCollection settingsCollection = ControlSettingsCollection.LoadSettings(readText);

                    if (settingsCollection != null)
                    {
                        settingsCollection.ControlSettingsCollectionWrite(settingsCollection, this.panelFilter, this.FieldHashTable);
                        result = true;
                    }
                } 
                catch {}    
            }
            return result;
        }

        #endregion AdditionalSettingsStorage        

        #endregion INIT

        /// <summary>
        /// Only when LocalizeInterface is set does it reapply designer resources to the control and
        /// to each field control, under resource names equal to the control names; otherwise
        /// nothing changes.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            if (localizeParameters.LocalizeInterface)
            {
                System.ComponentModel.ComponentResourceManager resources;

                resources = new System.ComponentModel.ComponentResourceManager(typeof(JournalFilterUserControl));

                resources.ApplyResources(this, "$this");

                #region Field
                resources.ApplyResources(this.fieldControlName, "fieldControlName");
                resources.ApplyResources(this.fieldControlTheComment, "fieldControlTheComment");
                resources.ApplyResources(this.fieldControlAccessControlListDenied, "fieldControlAccessControlListDenied");
                resources.ApplyResources(this.fieldControlFormSettingsDenied, "fieldControlFormSettingsDenied");
                resources.ApplyResources(this.fieldControlJournalSettingsDenied, "fieldControlJournalSettingsDenied");
                resources.ApplyResources(this.fieldControlFileExchangeDenied, "fieldControlFileExchangeDenied");
                #endregion Field

            }

        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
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

            this.fieldControlName = new BELLERIA.GUI.Win.Fields.FieldControlString();

            this.fieldControlTheComment = new BELLERIA.GUI.Win.Fields.FieldControlMemo();

            this.fieldControlAccessControlListDenied = new BELLERIA.GUI.Win.Fields.FieldControlEnum();

            this.fieldControlFormSettingsDenied = new BELLERIA.GUI.Win.Fields.FieldControlEnum();

            this.fieldControlJournalSettingsDenied = new BELLERIA.GUI.Win.Fields.FieldControlEnum();

            this.fieldControlFileExchangeDenied = new BELLERIA.GUI.Win.Fields.FieldControlEnum();

                this.panelFilter.SuspendLayout(); this.SuspendLayout();            
            
            
            // panelFilter
            this.panelFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelFilter.Location = new System.Drawing.Point(0, 0);
            this.panelFilter.Name = "panelFilter";
            this.panelFilter.Size = new System.Drawing.Size(623, 372);
            this.panelFilter.TabIndex = 1;
            this.panelFilter.AutoScroll = true;

            this.panelFilter.Controls.Add(fieldControlName);

            this.panelFilter.Controls.Add(fieldControlTheComment);

            this.panelFilter.Controls.Add(fieldControlAccessControlListDenied);

            this.panelFilter.Controls.Add(fieldControlFormSettingsDenied);

            this.panelFilter.Controls.Add(fieldControlJournalSettingsDenied);

            this.panelFilter.Controls.Add(fieldControlFileExchangeDenied);


            this.panelFilter.Name = "panelFilter";
            


            #region Field



            // fieldControlName
            this.fieldControlName.AllowNull = true;
            this.fieldControlName.IsFieldReadOnly = false;
            this.fieldControlName.FilterMode = true;
            this.fieldControlName.Location = new System.Drawing.Point(20, 20);
		  this.fieldControlName.Name = "fieldControlName";
            this.fieldControlName.Size = new System.Drawing.Size(220, 50);
            this.fieldControlName.TabIndex = 0;



            // fieldControlTheComment
            this.fieldControlTheComment.AllowNull = true;
            this.fieldControlTheComment.IsFieldReadOnly = false;
            this.fieldControlTheComment.FilterMode = true;
            this.fieldControlTheComment.Location = new System.Drawing.Point(20, 70);
		  this.fieldControlTheComment.Name = "fieldControlTheComment";
            this.fieldControlTheComment.Size = new System.Drawing.Size(220, 50);
            this.fieldControlTheComment.TabIndex = 0;



            // fieldControlAccessControlListDenied
            this.fieldControlAccessControlListDenied.AllowNull = true;
            this.fieldControlAccessControlListDenied.IsFieldReadOnly = false;
            this.fieldControlAccessControlListDenied.FilterMode = true;
            this.fieldControlAccessControlListDenied.Location = new System.Drawing.Point(20, 120);
		  this.fieldControlAccessControlListDenied.Name = "fieldControlAccessControlListDenied";
            this.fieldControlAccessControlListDenied.Size = new System.Drawing.Size(220, 50);
            this.fieldControlAccessControlListDenied.TabIndex = 0;



            // fieldControlFormSettingsDenied
            this.fieldControlFormSettingsDenied.AllowNull = true;
            this.fieldControlFormSettingsDenied.IsFieldReadOnly = false;
            this.fieldControlFormSettingsDenied.FilterMode = true;
            this.fieldControlFormSettingsDenied.Location = new System.Drawing.Point(20, 170);
		  this.fieldControlFormSettingsDenied.Name = "fieldControlFormSettingsDenied";
            this.fieldControlFormSettingsDenied.Size = new System.Drawing.Size(220, 50);
            this.fieldControlFormSettingsDenied.TabIndex = 0;



            // fieldControlJournalSettingsDenied
            this.fieldControlJournalSettingsDenied.AllowNull = true;
            this.fieldControlJournalSettingsDenied.IsFieldReadOnly = false;
            this.fieldControlJournalSettingsDenied.FilterMode = true;
            this.fieldControlJournalSettingsDenied.Location = new System.Drawing.Point(20, 220);
		  this.fieldControlJournalSettingsDenied.Name = "fieldControlJournalSettingsDenied";
            this.fieldControlJournalSettingsDenied.Size = new System.Drawing.Size(220, 50);
            this.fieldControlJournalSettingsDenied.TabIndex = 0;



            // fieldControlFileExchangeDenied
            this.fieldControlFileExchangeDenied.AllowNull = true;
            this.fieldControlFileExchangeDenied.IsFieldReadOnly = false;
            this.fieldControlFileExchangeDenied.FilterMode = true;
            this.fieldControlFileExchangeDenied.Location = new System.Drawing.Point(20, 270);
		  this.fieldControlFileExchangeDenied.Name = "fieldControlFileExchangeDenied";
            this.fieldControlFileExchangeDenied.Size = new System.Drawing.Size(220, 50);
            this.fieldControlFileExchangeDenied.TabIndex = 0;


            #endregion Field



            // JournalFilterForm
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(623, 438);
            this.Controls.Add(this.panelFilter);
            this.Name = "JournalFilterForm";



            this.panelFilter.ResumeLayout(false); this.ResumeLayout(false);

        }
        #endregion
    } // JournalFilterUserControl()



    /// <summary>
    /// The journal window: an MDI-enabled form holding a DockPanel whose first tab hosts the
    /// JournalUserControl and whose further tabs host documents opened from the journal. It
    /// implements IFormsHost.Parent explicitly, which is why the code reaches the parent host
    /// through a cast to IFormsHost.
    /// </summary>
    public class JournalForm : BELLERIA.GUI.Win.Common.LocalizableFormBase, BELLERIA.GUI.Win.IJournalHost, BELLERIA.GUI.Win.IFormsHost
    {
        public BELLERIA.GUI.Win.IJournalUserControl IJournalUserControl 
        { get { return this.journalUserControl1; }}
    

        #region Internal Events


        #endregion Internal Events

        #region Variant

        protected BELLERIA.GUI.Win.IGUIJournalManager journalManager_ = null;
        protected BELLERIA.GUI.Win.IFDJournalParametersContainer journalParametersContainer_ = null;
        /// <summary>
        /// Public filter object; the constructor sets its culture to the application's current
        /// culture.
        /// </summary>
        public JournalFilter filter_ = new JournalFilter();
        #endregion Variant

        #region Interface



        protected JournalUserControl journalUserControl1 = null;
        #endregion Interface



        /// <summary>
        /// Fills the form; the journal tab and each document tab are shown on it.
        /// </summary>
        private DockPanel dockPanelJournal = new DockPanel();
        /// <summary>
        /// The content form made by the latest ShowDockControl call, which holds the journal
        /// control; F_FormClosed disposes it and sets it to null.
        /// </summary>
        private JournalDockContentForm f = null;
        /// <summary>
        /// Set when the journal tab closes; from then on Df_FormClosed closes the window as soon as
        /// the last tracked document tab closes.
        /// </summary>
        private bool JournalClosed = false;
        /// <summary>
        /// Maps the key built in ShowDocument (document id text, type name and mode) to its
        /// document tab, so a repeated request for the same document activates the open tab.
        /// </summary>
        private Dictionary<string, Form> OpenedNavigatorForms = new Dictionary<string, Form>();
        private System.ComponentModel.IContainer components = null;


        public JournalForm()
        {
            // InitializeComponent sets IsMdiContainer and wires Load and Shown before the dock
            // panel is added.
            InitializeComponent();
            this.SuspendLayout();
            this.dockPanelJournal.ShowDocumentIcon = true;
            this.dockPanelJournal.Dock = DockStyle.Fill;
            this.Controls.Add(this.dockPanelJournal);

            this.filter_.CurrentApplicationCulture = System.Windows.Forms.Application.CurrentCulture;
            // Created before the Localize call below, because doLocalize uses journalUserControl1
            // without a null check.
            this.journalUserControl1 = new JournalUserControl();
            this.ShowDockControl(this.journalUserControl1, "Журнал");


            this.Icon = BELLERIA.Common.IconExManager.Journal;
            this.Localize(new BELLERIA.GUI.Win.LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
            this.ResumeLayout();
        }



        #region BELLERIA.GUI.Win.IJournalControlHost Members
        /// <summary>
        /// Must run before documents are opened: GUIManager and Manager return null until
        /// journalManager_ is set here, and ShowDocument uses both.
        /// </summary>
        public void Init(BELLERIA.GUI.Win.IGUIJournalManager journalManager)
        {
            this.journalManager_ = journalManager;
            this.journalParametersContainer_ = this.journalManager_.JournalParametersContainer;

            // The user control is initialised with the manager first; its parent dock form and its
            // IJournal flag are set afterwards.
            this.journalUserControl1.Init(this.journalManager_);
            this.journalUserControl1.ParentDockForm = this;
            this.journalUserControl1.IJournal.NewExternalHandler = true;
        }

        #endregion BELLERIA.GUI.Win.IJournalControlHost Members
        #region Add Dock


        #endregion Add Dock



        public void ShowDockControl(System.Windows.Forms.Control controlToDoc, string Caption)
        {
            this.ShowDockControl(controlToDoc, Caption, null);
        }
        /// <summary>
        /// Each call makes a new content form, stores it in f, fills it with the control and shows
        /// it on dockPanelJournal; the icon is set only when one is given.
        /// </summary>
        public void ShowDockControl(System.Windows.Forms.Control controlToDoc, string Caption, System.Drawing.Icon defIcon)
        {
                this.f = new JournalDockContentForm();
                if (defIcon != null) this.f.Icon = defIcon;

                this.f.Text = Caption;
                // Set the document to fill the entire DocumentDockStrip container.
                controlToDoc.Dock = DockStyle.Fill;
                // Add the control into the controls collection of the document.
                this.f.Controls.Add(controlToDoc);



                // Display the document. You have to specify the DockPanel object to
                // indicate which DockPanel object the document should be displayed on.
                this.f.Show(this.dockPanelJournal);
                // Closing this tab leads to F_FormClosed, which may close the whole window.
                this.f.FormClosed 
                    += new FormClosedEventHandler(this.F_FormClosed);

                this.f.Dock = DockStyle.Fill;
        }
        /// <summary>
        /// Runs when the journal tab closes. With no tracked document tabs the whole window closes
        /// at once; otherwise it stays open and JournalClosed lets Df_FormClosed close it when the
        /// last tracked tab goes.
        /// </summary>
        private void F_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (this.OpenedNavigatorForms == null || this.OpenedNavigatorForms.Count == 0)
            {
                this.Close();
            }
            this.f.Dispose();
            this.f = null;
            this.JournalClosed = true;
        }
        #region IFormsHost Members

        public void ShowControl(System.Windows.Forms.Control control, System.Guid menuGuid, string Caption, 
            bool SingleInstance, bool ExternalForm, bool IsDialog)
        {
            // The parent host is reached through an explicit interface cast; without a parent host
            // this call throws NotImplementedException.
            if (((IFormsHost)this).Parent != null)
            {
                (((IFormsHost)this).Parent).ShowControl(control, menuGuid, Caption, SingleInstance, ExternalForm, IsDialog);
            }
            else
            {
                throw new System.NotImplementedException();
            }
        }

        /// <summary>
        /// Forwards the document's id and type name; ExternalForm is passed on as the InForm
        /// argument.
        /// </summary>
        public IDocumentControl ShowDocument(BELLERIA.BLL.Document.IDocument document, string documentMode, bool ExternalForm, bool NewForm)
        {
            return this.ShowDocument(document.DocumentID, document.TypeName, documentMode, ExternalForm, NewForm);
        }
        /// <summary>
        /// Hands the request to the parent host when InForm is true; otherwise opens the document
        /// in a docked tab here. Without NewForm an open tab with the same key is activated and
        /// null is returned; otherwise a new document control is built, wrapped in a
        /// JournalDockContentForm, shown, tracked and returned. It also returns null when no
        /// control is produced for the document.
        /// </summary>
        public IDocumentControl ShowDocument(Guid documentGuid, string documentTypeName, string documentMode, bool InForm, bool NewForm)
        {
            IDocumentControl DocumentControl = null;
            System.Windows.Forms.Cursor current = System.Windows.Forms.Cursor.Current;
            // The saved cursor is put back before each return of the local branch.
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

            // For example, a document of type "Order" opened in mode "Edit" gets a key made of its
            // id text followed by "OrderEdit"; a blank mode adds nothing.
            string key = documentGuid.ToString() + documentTypeName + documentMode;

            if (InForm)
            {
                if ((this as IFormsHost).Parent != null)
                {
                    // The parent host's result is returned unchanged.
                    return (this as IFormsHost).Parent.ShowDocument(documentGuid, documentTypeName, documentMode, InForm, NewForm);
                }
                else
                {
                    throw new System.NotImplementedException();
                }
            }
            else
            {
                if (!NewForm)
                {
                    // Reusing an open tab returns null rather than the open document control.
                    if (this.OpenedNavigatorForms.ContainsKey(key) && !NewForm)
                    {
                        Form f = this.OpenedNavigatorForms[key];
                        f.Activate();
                        System.Windows.Forms.Cursor.Current = current;
                        return DocumentControl;
                    }
                }


                IDocument Document = null;
                // An empty id asks the manager for the type's dictionary object; any other id
                // loads that document. Manager is null before Init, so this step needs Init to
                // have run.
                if (documentGuid.Equals(Guid.Empty))
                {
                    Document = this.Manager.DictionaryByTypeName(documentTypeName, false);
                }
                else
                {
                    Document = this.Manager.DocumentById(documentTypeName, documentGuid, false);
                }


                if (!InForm)
                {
                    IDocumentControl wfcd = null;

                    // A blank mode uses the journal control's GUI manager without a mode; a
                    // non-blank mode uses this window's GUIManager with the mode.
                    if (String.IsNullOrWhiteSpace(documentMode))
                    {
                        wfcd = this.journalUserControl1.GUIManager.DocumentTypedControl(Document,
                            false, NewForm);
                    }
                    else
                    {
                        wfcd = this.GUIManager.DocumentTypedControl(Document, documentMode,
                            false, NewForm);
                    }

                    if (wfcd != null)
                    {
                        DocumentControl = wfcd;


                        JournalDockContentForm Df = new JournalDockContentForm();

                        Df.Icon = null;
                        Df.Text = Document.Summary;
                        Df.Controls.Add(wfcd as Control);
                        (wfcd as Control).Dock = DockStyle.Fill;


                        // Closing the document control closes its hosting tab through
                        // DocumentUserControl_OnClose, which reaches Df as the control's parent.
                        wfcd.OnClose 
                            += new DocumentEvent(this.DocumentUserControl_OnClose);
                        wfcd.OnDelete 
                            += new DocumentEvent(this.DocumentUserControl_OnDelete);

                        wfcd.IFormHost = this;

                        Df.HostedDocument = wfcd;

                        this.journalUserControl1.IJournal.ControlDocument(wfcd);

                        if (this.journalManager_.GUIManager != null && this.journalManager_.GUIManager.WorkPlace != null)
                        {
                            // Icons are looked up by the trimmed lower-case type name and then by
                            // that name plus the status id, and the second match wins. For type "
                            // Order " with status 3 the keys are "order" and "order3".
                            if (this.journalManager_.GUIManager.WorkPlace.ActiveIcons.ContainsKey(documentTypeName.ToLower().Trim()))
                            {
                                Df.Icon = this.journalManager_.GUIManager.WorkPlace.ActiveIcons[documentTypeName.ToLower().Trim()];
                            }
                            if (this.journalManager_.GUIManager.WorkPlace.ActiveIcons.ContainsKey((documentTypeName.ToLower().Trim() + Document.StatusID.ToString()).ToLower()))
                            {
                                Df.Icon = this.journalManager_.GUIManager.WorkPlace.ActiveIcons[(documentTypeName.ToLower().Trim() + Document.StatusID.ToString()).ToLower()];
                            }
                        }

                        Df.FormClosed += new FormClosedEventHandler(this.Df_FormClosed);

                        Df.Show(this.dockPanelJournal);


                        // With NewForm a second tab may share a key; the first tab stays in the
                        // dictionary and the second is not tracked.
                        if (!this.OpenedNavigatorForms.ContainsKey(key))
                        {
                            this.OpenedNavigatorForms.Add(key, Df);
                        }

                        (wfcd as Control).Tag = key;
                        // Both the control and the tab carry the key; Df_FormClosed reads it back
                        // from the tab's Tag.
                        Df.Tag = key;
                    }
                }

                System.Windows.Forms.Cursor.Current = current;
                return DocumentControl;
            }
        }

        private void Df_OnClose(object sender, DocumentArgs e)
        {
            try
            {
                string SenderKey = (sender as Form).Tag.ToString();
                if (this.OpenedNavigatorForms.ContainsKey(SenderKey))
                {
                    this.OpenedNavigatorForms.Remove(SenderKey);
                }
            }
            catch {}
        }

        /// <summary>
        /// Removes the tab's entry only if it still points to this very tab, so closing an
        /// untracked duplicate opened with NewForm leaves the tracked tab's entry in place. Once
        /// the journal tab has closed, closing the last tracked tab closes the window.
        /// </summary>
        private void Df_FormClosed(object sender, FormClosedEventArgs e)
        {
            string SenderKey = (sender as Form).Tag.ToString();
            if (this.OpenedNavigatorForms.ContainsKey(SenderKey)
                && object.ReferenceEquals(this.OpenedNavigatorForms[SenderKey], sender))
            {
                this.OpenedNavigatorForms.Remove(SenderKey);
            }

            if (this.JournalClosed 
                && this.OpenedNavigatorForms.Count == 0)
            {
                this.Close();
            }
        }
        private void DocumentUserControl_OnDelete(object sender, DocumentArgs e)
        {
        }
        /// <summary>
        /// Closes the form that directly contains the document control; if the sender is not a
        /// control or its parent is not a form, the resulting exception is swallowed and nothing
        /// closes.
        /// </summary>
        private void DocumentUserControl_OnClose(object sender, DocumentArgs e)
        {
            try
            {
                ((sender as Control).Parent as Form).Close();
            }
            catch { }
        }

        #endregion

        #region IHost

        /// <summary>
        /// Null until Init supplies the journal manager.
        /// </summary>
        public BELLERIA.GUI.Win.IGUIManager GUIManager
        {
            get
            {
                if (this.journalManager_ != null)
                    return this.journalManager_.GUIManager;

                return null;
            }
        }
        public BELLERIA.GUI.Win.IJournal IJournal
        {
            get
            {
                if (this.journalUserControl1 != null)
                    return this.journalUserControl1.IJournal;

                return null;
            }
        }
        public BELLERIA.BLL.IDocumentManager Manager
        {
            get
            {
                if (this.journalManager_ != null)
                    return this.journalManager_.Manager;

                return null;
            }
        }
        #endregion


        #region LocalizeMethod
        /// <summary>
        /// The window caption is reloaded only when LocalizeInterface is set, but the parameters
        /// are always passed on to the journal control.
        /// </summary>
        protected override void doLocalize(BELLERIA.GUI.Win.LocalizeParameters localizeParameters)
        {
            if (localizeParameters.LocalizeInterface)
            {
                System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JournalForm));
                this.Text = resources.GetString("$this.Text");
            }
            this.journalUserControl1.Localize(localizeParameters);
        }
        #endregion LocalizeMethod

        #region BELLERIA.GUI.Win.IJournalControlHost Members


        public BELLERIA.GUI.Win.IJournalUserControl ShowJournal(System.Guid menulGuid, System.Guid journalGuid
            , string journalAlias, string journalCaption, string DocumentTypeName, bool ExternalForm, bool NewForm)
        {
            throw new System.NotImplementedException();
        }


        #endregion

        #region IFormsHost Members

        private BELLERIA.GUI.Win.IFormsHost parentFormsHost = null;
        /// <summary>
        /// Set by whoever hosts this window; ShowControl and ShowDocument use it to pass requests
        /// up.
        /// </summary>
        BELLERIA.GUI.Win.IFormsHost BELLERIA.GUI.Win.IFormsHost.Parent
        {
            get { return this.parentFormsHost; }
            set { this.parentFormsHost = value; }
        }

        #endregion

        #region Force right Icon
        /// <summary>
        /// When the journal control sits in a JournalDockContentForm, gives that tab the icon of
        /// the form returned by FindForm, then forwards the load to the journal control. Nothing
        /// happens if the control has no parent.
        /// </summary>
        private void JournalForm_Load(object sender, EventArgs e)
        {
            if (this.journalUserControl1 != null && ((Control)this.journalUserControl1).Parent != null && this.FindForm() != null)
            {
                if (((Control)this.journalUserControl1).Parent is JournalDockContentForm)
                {
                    ((Form)((Control)this.journalUserControl1).Parent as JournalDockContentForm).Icon
                        = this.FindForm().Icon;
                }

                this.journalUserControl1.JournalForm_Load(this, EventArgs.Empty);
            }



        }
        #endregion Force right Icon

        /// <summary>
        /// Undoes the Fill dock that ShowDockControl set on the journal tab, once the window is
        /// first shown; f must still be set at that point.
        /// </summary>
        private void JournalForm_Shown(object sender, EventArgs e)
        {
            this.f.Dock = DockStyle.None;
        }

        /// <summary>
        /// Reading Handle makes sure the window handle exists, which BeginInvoke needs.
        /// base.OnSizeChanged, and with it the SizeChanged event, then runs later from the message
        /// loop rather than during the resize. If either step throws, the exception is swallowed
        /// and the base call is skipped.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            try
            {
                IntPtr handle = this.Handle;
                this.BeginInvoke((MethodInvoker)delegate
                {
                    base.OnSizeChanged(e);
                });
            }
            catch
            {
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JournalForm));
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.IsMdiContainer = true;
            this.Text = resources.GetString("$this.Text");
            this.Load += new System.EventHandler(this.JournalForm_Load);
            this.Shown += new System.EventHandler(this.JournalForm_Shown);
            this.ClientSize = new System.Drawing.Size(800, 500);
        }
        #endregion

    }
}
