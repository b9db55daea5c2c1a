namespace BELLERIA.GUI.Win.Journal.journal_viewSTDLegalEntityMain__GENERATED
{
    public class JournalFilterUserControl : BELLERIA.GUI.Win.Common.LocalizableControlBase
    {
        private System.Windows.Forms.Panel panelFilter;
        /// <summary>
        /// Контроллы полей
        /// </summary>
        public System.Collections.Generic.List<BELLERIA.GUI.Win.Fields.IFieldControl> Field_controls = new System.Collections.Generic.List<BELLERIA.GUI.Win.Fields.IFieldControl>();

        private BELLERIA.GUI.Win.IFDJournalParametersContainer journalParametersContainer_ = null;

        protected BELLERIA.IFDFilter filter_ = null;
        public BELLERIA.IFDFilter Filter { get { return this.filter_; } set { this.filter_ = value; } }
        public Fields.FieldControlString fieldControlEntityFullName;
        public Fields.FieldControlString fieldControlEntityShortName;
        public Fields.FieldControlMemo fieldControlEntityOfficialAddress;
        public Fields.FieldControlMemo fieldControlEntityAddress;
        public Fields.FieldControlString fieldControlEntityINN;
        public Fields.FieldControlString fieldControlEntityKPP;
        public Fields.FieldControlString fieldControlEntityOKPO;
        public Fields.FieldControlString fieldControlEntityOKOGU;
        public Fields.FieldControlString fieldControlEntityOKATO;
        public Fields.FieldControlMemo fieldControlEntityChief;
        public Fields.FieldControlMemo fieldControlEntityAccount;
        public Fields.FieldControlDocument fieldControlEntityDivision;

        public JournalFilterUserControl()
        {
            InitializeComponent();

            Localize(new BELLERIA.GUI.Win.LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
        }

        protected string settingsFileName_ = string.Empty;
        public string SettingsFileName
        {
            get
            {
                if (this.journalParametersContainer_ == null) return string.Empty;

                if (!string.IsNullOrWhiteSpace(this.settingsFileName_)) return this.settingsFileName_;

                this.settingsFileName_ = ((BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).SettingsFilterFile;

                return this.settingsFileName_;
            }
        }

        private System.Collections.Hashtable fieldHashTable_ = null;

        public System.Collections.Hashtable FieldHashTable
        {
            get
            {
                if (this.fieldHashTable_ != null) return this.fieldHashTable_;

                this.fieldHashTable_ = new System.Collections.Hashtable();

                foreach (GUI.Win.Fields.IFieldControl field_control in this.Field_controls)
                {
                    this.fieldHashTable_.Add((field_control as System.Windows.Forms.Control).Name, (GUI.Win.Fields.FieldControlBase)field_control);
                }

                return this.fieldHashTable_;
            }
        }

        public void DesignFilter(string file_name)
        {
            DesignFilter(file_name, null);
        }

        public void DesignFilter(string file_name, System.Collections.Generic.Dictionary<string, System.Drawing.Icon> icons)
        {
            System.Windows.Forms.Panel panel_fields = this.panelFilter;

            if (!panel_fields.Visible) return;

            bool buttonSaveAndCloseVisible    = false;

            BELLERIA.GUI.Win.Common.FormLayout.LayoutFormProviderProperties lfpp = new BELLERIA.GUI.Win.Common.FormLayout.LayoutFormProviderProperties();
            lfpp.sourceControl                    = panel_fields;
            lfpp.fileNameProperties               = file_name;
            lfpp.buttonSaveAndCloseVisible        = buttonSaveAndCloseVisible;
            lfpp.allIconList                      = icons;
            lfpp.controlsHandOperated             = new System.Collections.Hashtable();

            BELLERIA.GUI.Win.Common.FormLayout.LayoutFormProvider.Edit(lfpp);
        }

        #region INIT

        public void Init(BELLERIA.GUI.Win.IFDJournalParametersContainer journalParametersContainer)
        {
            this.journalParametersContainer_ = journalParametersContainer;

            InitFields();
        }

        private void InitFields()
        {
            BELLERIA.BLL.IDocumentManager mngr = ((BELLERIA.BLL.IFDBLLJournalParametersContainer)this.journalParametersContainer_).DocumentManager;

            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BELLERIA.GUI.Win.Journal.journal_viewSTDLegalEntityMain__GENERATED.JournalFilterUserControl));

            if (this.Field_controls != null && this.Field_controls.Count > 0) return;

            #region Add Field

            BLL.Fields.FieldStringLocalized field_EntityFullName = new BLL.Fields.FieldStringLocalized("EntityFullName", string.Empty);
            field_EntityFullName.Caption = resources.GetString("fieldControlEntityFullName.FieldCaption");
            field_EntityFullName.ParentRow = null;
            this.fieldControlEntityFullName.ControlInit(this.journalParametersContainer_.GUIManager, null, field_EntityFullName, false, ((BLL.IFDBLLJournalParametersContainer)this.journalParametersContainer_).DocumentManager, true, field_EntityFullName.Caption, null, string.Empty, string.Empty);
            this.Field_controls.Add(this.fieldControlEntityFullName);

            BLL.Fields.FieldStringLocalized field_EntityShortName = new BLL.Fields.FieldStringLocalized("EntityShortName", string.Empty);
            field_EntityShortName.Caption = resources.GetString("fieldControlEntityShortName.FieldCaption");
            field_EntityShortName.ParentRow = null;
            this.fieldControlEntityShortName.ControlInit(this.journalParametersContainer_.GUIManager, null, field_EntityShortName, false, ((BLL.IFDBLLJournalParametersContainer)this.journalParametersContainer_).DocumentManager, true, field_EntityShortName.Caption, null, string.Empty, string.Empty);
            this.Field_controls.Add(this.fieldControlEntityShortName);

            BLL.Fields.FieldMemoLocalized field_EntityOfficialAddress = new BLL.Fields.FieldMemoLocalized("EntityOfficialAddress", string.Empty);
            field_EntityOfficialAddress.Caption = resources.GetString("fieldControlEntityOfficialAddress.FieldCaption");
            field_EntityOfficialAddress.ParentRow = null;
            this.fieldControlEntityOfficialAddress.ControlInit(this.journalParametersContainer_.GUIManager, null, field_EntityOfficialAddress, false, ((BLL.IFDBLLJournalParametersContainer)this.journalParametersContainer_).DocumentManager, true, field_EntityOfficialAddress.Caption, null, string.Empty, string.Empty);
            this.Field_controls.Add(this.fieldControlEntityOfficialAddress);

            BLL.Fields.FieldMemoLocalized field_EntityAddress = new BLL.Fields.FieldMemoLocalized("EntityAddress", string.Empty);
            field_EntityAddress.Caption = resources.GetString("fieldControlEntityAddress.FieldCaption");
            field_EntityAddress.ParentRow = null;
            this.fieldControlEntityAddress.ControlInit(this.journalParametersContainer_.GUIManager, null, field_EntityAddress, false, ((BLL.IFDBLLJournalParametersContainer)this.journalParametersContainer_).DocumentManager, true, field_EntityAddress.Caption, null, string.Empty, string.Empty);
            this.Field_controls.Add(this.fieldControlEntityAddress);

            BLL.Fields.FieldString field_EntityINN = new BLL.Fields.FieldString("EntityINN", string.Empty);
            field_EntityINN.Caption = resources.GetString("fieldControlEntityINN.FieldCaption");
            field_EntityINN.ParentRow = null;
            this.fieldControlEntityINN.ControlInit(this.journalParametersContainer_.GUIManager, null, field_EntityINN, false, ((BLL.IFDBLLJournalParametersContainer)this.journalParametersContainer_).DocumentManager, true, field_EntityINN.Caption, null, string.Empty, string.Empty);
            this.Field_controls.Add(this.fieldControlEntityINN);

            BLL.Fields.FieldString field_EntityKPP = new BLL.Fields.FieldString("EntityKPP", string.Empty);
            field_EntityKPP.Caption = resources.GetString("fieldControlEntityKPP.FieldCaption");
            field_EntityKPP.ParentRow = null;
            this.fieldControlEntityKPP.ControlInit(this.journalParametersContainer_.GUIManager, null, field_EntityKPP, false, ((BLL.IFDBLLJournalParametersContainer)this.journalParametersContainer_).DocumentManager, true, field_EntityKPP.Caption, null, string.Empty, string.Empty);
            this.Field_controls.Add(this.fieldControlEntityKPP);

            BLL.Fields.FieldString field_EntityOKPO = new BLL.Fields.FieldString("EntityOKPO", string.Empty);
            field_EntityOKPO.Caption = resources.GetString("fieldControlEntityOKPO.FieldCaption");
            field_EntityOKPO.ParentRow = null;
            this.fieldControlEntityOKPO.ControlInit(this.journalParametersContainer_.GUIManager, null, field_EntityOKPO, false, ((BLL.IFDBLLJournalParametersContainer)this.journalParametersContainer_).DocumentManager, true, field_EntityOKPO.Caption, null, string.Empty, string.Empty);
            this.Field_controls.Add(this.fieldControlEntityOKPO);

            BLL.Fields.FieldString field_EntityOKOGU = new BLL.Fields.FieldString("EntityOKOGU", string.Empty);
            field_EntityOKOGU.Caption = resources.GetString("fieldControlEntityOKOGU.FieldCaption");
            field_EntityOKOGU.ParentRow = null;
            this.fieldControlEntityOKOGU.ControlInit(this.journalParametersContainer_.GUIManager, null, field_EntityOKOGU, false, ((BLL.IFDBLLJournalParametersContainer)this.journalParametersContainer_).DocumentManager, true, field_EntityOKOGU.Caption, null, string.Empty, string.Empty);
            this.Field_controls.Add(this.fieldControlEntityOKOGU);

            BLL.Fields.FieldString field_EntityOKATO = new BLL.Fields.FieldString("EntityOKATO", string.Empty);
            field_EntityOKATO.Caption = resources.GetString("fieldControlEntityOKATO.FieldCaption");
            field_EntityOKATO.ParentRow = null;
            this.fieldControlEntityOKATO.ControlInit(this.journalParametersContainer_.GUIManager, null, field_EntityOKATO, false, ((BLL.IFDBLLJournalParametersContainer)this.journalParametersContainer_).DocumentManager, true, field_EntityOKATO.Caption, null, string.Empty, string.Empty);
            this.Field_controls.Add(this.fieldControlEntityOKATO);

            BLL.Fields.FieldMemoLocalized field_EntityChief = new BLL.Fields.FieldMemoLocalized("EntityChief", string.Empty);
            field_EntityChief.Caption = resources.GetString("fieldControlEntityChief.FieldCaption");
            field_EntityChief.ParentRow = null;
            this.fieldControlEntityChief.ControlInit(this.journalParametersContainer_.GUIManager, null, field_EntityChief, false, ((BLL.IFDBLLJournalParametersContainer)this.journalParametersContainer_).DocumentManager, true, field_EntityChief.Caption, null, string.Empty, string.Empty);
            this.Field_controls.Add(this.fieldControlEntityChief);

            BLL.Fields.FieldMemoLocalized field_EntityAccount = new BLL.Fields.FieldMemoLocalized("EntityAccount", string.Empty);
            field_EntityAccount.Caption = resources.GetString("fieldControlEntityAccount.FieldCaption");
            field_EntityAccount.ParentRow = null;
            this.fieldControlEntityAccount.ControlInit(this.journalParametersContainer_.GUIManager, null, field_EntityAccount, false, ((BLL.IFDBLLJournalParametersContainer)this.journalParametersContainer_).DocumentManager, true, field_EntityAccount.Caption, null, string.Empty, string.Empty);
            this.Field_controls.Add(this.fieldControlEntityAccount);

            BLL.Fields.GalbeTec field_EntityDivision = new BLL.Fields.GalbeTec("EntityDivision", "STDDivisions", null, System.Guid.Empty);
            field_EntityDivision.Caption = resources.GetString("fieldControlEntityDivision.FieldCaption");
            field_EntityDivision.ParentRow = null;
            this.fieldControlEntityDivision.ControlInit(this.journalParametersContainer_.GUIManager, null, field_EntityDivision, false, ((BLL.IFDBLLJournalParametersContainer)this.journalParametersContainer_).DocumentManager, true, field_EntityDivision.Caption, null, string.Empty, string.Empty);
            this.Field_controls.Add(this.fieldControlEntityDivision);
            #endregion Add Field

            FormSettingsSetFromFile(this.SettingsFileName);
        }

        private bool FormSettingsSetFromFile(string fileName)
        {
            bool result = false;

            if (System.IO.File.Exists(fileName))
            {
                try
                {
                    string settingString = System.IO.File.ReadAllText(fileName);
                    BELLERIA.GUI.Win.Fields.ControlSettingsCollection settingsCollection = BELLERIA.GUI.Win.Fields.ControlSettingsCollection.LoadSettings(settingString);
                    if (settingsCollection != null)
                    {
                        settingsCollection.ControlSettingsCollectionWrite(settingsCollection, this.panelFilter, this.FieldHashTable);

                        result = true;
                    }
                }
                catch { }
            }

            return result;
        }

        #endregion INIT

        #region LOCALIZE
        
        /// <summary>
        /// Делает локализацию
        /// </summary>
        /// <param name="localizeParameters">Параметры локализации</param>
        protected override void doLocalize(BELLERIA.GUI.Win.LocalizeParameters localizeParameters)
        {
            if (localizeParameters.LocalizeInterface)
            {
                System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BELLERIA.GUI.Win.Journal.journal_viewSTDLegalEntityMain__GENERATED.JournalFilterUserControl));
                resources.ApplyResources(this, "$this");

                #region Локализуем поля
                resources.ApplyResources(this.fieldControlEntityFullName, "fieldControlEntityFullName");
                resources.ApplyResources(this.fieldControlEntityShortName, "fieldControlEntityShortName");
                resources.ApplyResources(this.fieldControlEntityOfficialAddress, "fieldControlEntityOfficialAddress");
                resources.ApplyResources(this.fieldControlEntityAddress, "fieldControlEntityAddress");
                resources.ApplyResources(this.fieldControlEntityINN, "fieldControlEntityINN");
                resources.ApplyResources(this.fieldControlEntityKPP, "fieldControlEntityKPP");
                resources.ApplyResources(this.fieldControlEntityOKPO, "fieldControlEntityOKPO");
                resources.ApplyResources(this.fieldControlEntityOKOGU, "fieldControlEntityOKOGU");
                resources.ApplyResources(this.fieldControlEntityOKATO, "fieldControlEntityOKATO");
                resources.ApplyResources(this.fieldControlEntityChief, "fieldControlEntityChief");
                resources.ApplyResources(this.fieldControlEntityAccount, "fieldControlEntityAccount");
                resources.ApplyResources(this.fieldControlEntityDivision, "fieldControlEntityDivision");
                #endregion Локализуем поля
            }
        }
        #endregion LOCALIZE

        #region INTERFACE

        private System.ComponentModel.IContainer components = null;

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

        #region Windows Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelFilter = new System.Windows.Forms.Panel();
            this.fieldControlEntityFullName = new Fields.FieldControlString();
            this.fieldControlEntityShortName = new Fields.FieldControlString();
            this.fieldControlEntityOfficialAddress = new Fields.FieldControlMemo();
            this.fieldControlEntityAddress = new Fields.FieldControlMemo();
            this.fieldControlEntityINN = new Fields.FieldControlString();
            this.fieldControlEntityKPP = new Fields.FieldControlString();
            this.fieldControlEntityOKPO = new Fields.FieldControlString();
            this.fieldControlEntityOKOGU = new Fields.FieldControlString();
            this.fieldControlEntityOKATO = new Fields.FieldControlString();
            this.fieldControlEntityChief = new Fields.FieldControlMemo();
            this.fieldControlEntityAccount = new Fields.FieldControlMemo();
            this.fieldControlEntityDivision = new Fields.FieldControlDocument();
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
            this.panelFilter.Controls.Add(this.fieldControlEntityFullName);
            this.panelFilter.Controls.Add(this.fieldControlEntityShortName);
            this.panelFilter.Controls.Add(this.fieldControlEntityOfficialAddress);
            this.panelFilter.Controls.Add(this.fieldControlEntityAddress);
            this.panelFilter.Controls.Add(this.fieldControlEntityINN);
            this.panelFilter.Controls.Add(this.fieldControlEntityKPP);
            this.panelFilter.Controls.Add(this.fieldControlEntityOKPO);
            this.panelFilter.Controls.Add(this.fieldControlEntityOKOGU);
            this.panelFilter.Controls.Add(this.fieldControlEntityOKATO);
            this.panelFilter.Controls.Add(this.fieldControlEntityChief);
            this.panelFilter.Controls.Add(this.fieldControlEntityAccount);
            this.panelFilter.Controls.Add(this.fieldControlEntityDivision);
            this.panelFilter.Name = "panelFilter";
            // 
            // FieldControlEntityFullName
            // 
            this.fieldControlEntityFullName.AllowNull = true;
            this.fieldControlEntityFullName.IsFieldReadOnly = false;
            this.fieldControlEntityFullName.FilterMode = true;
            this.fieldControlEntityFullName.Location = new System.Drawing.Point(20, 20);
            this.fieldControlEntityFullName.Name = "fieldControlEntityFullName";
            this.fieldControlEntityFullName.Size = new System.Drawing.Size(220, 50);
            this.fieldControlEntityFullName.TabIndex = 0;
            // 
            // FieldControlEntityShortName
            // 
            this.fieldControlEntityShortName.AllowNull = true;
            this.fieldControlEntityShortName.IsFieldReadOnly = false;
            this.fieldControlEntityShortName.FilterMode = true;
            this.fieldControlEntityShortName.Location = new System.Drawing.Point(20, 70);
            this.fieldControlEntityShortName.Name = "fieldControlEntityShortName";
            this.fieldControlEntityShortName.Size = new System.Drawing.Size(220, 50);
            this.fieldControlEntityShortName.TabIndex = 0;
            // 
            // FieldControlEntityOfficialAddress
            // 
            this.fieldControlEntityOfficialAddress.AllowNull = true;
            this.fieldControlEntityOfficialAddress.IsFieldReadOnly = false;
            this.fieldControlEntityOfficialAddress.FilterMode = true;
            this.fieldControlEntityOfficialAddress.Location = new System.Drawing.Point(20, 120);
            this.fieldControlEntityOfficialAddress.Name = "fieldControlEntityOfficialAddress";
            this.fieldControlEntityOfficialAddress.Size = new System.Drawing.Size(220, 50);
            this.fieldControlEntityOfficialAddress.TabIndex = 0;
            // 
            // FieldControlEntityAddress
            // 
            this.fieldControlEntityAddress.AllowNull = true;
            this.fieldControlEntityAddress.IsFieldReadOnly = false;
            this.fieldControlEntityAddress.FilterMode = true;
            this.fieldControlEntityAddress.Location = new System.Drawing.Point(20, 170);
            this.fieldControlEntityAddress.Name = "fieldControlEntityAddress";
            this.fieldControlEntityAddress.Size = new System.Drawing.Size(220, 50);
            this.fieldControlEntityAddress.TabIndex = 0;
            // 
            // FieldControlEntityINN
            // 
            this.fieldControlEntityINN.AllowNull = true;
            this.fieldControlEntityINN.IsFieldReadOnly = false;
            this.fieldControlEntityINN.FilterMode = true;
            this.fieldControlEntityINN.Location = new System.Drawing.Point(20, 220);
            this.fieldControlEntityINN.Name = "fieldControlEntityINN";
            this.fieldControlEntityINN.Size = new System.Drawing.Size(220, 50);
            this.fieldControlEntityINN.TabIndex = 0;
            // 
            // FieldControlEntityKPP
            // 
            this.fieldControlEntityKPP.AllowNull = true;
            this.fieldControlEntityKPP.IsFieldReadOnly = false;
            this.fieldControlEntityKPP.FilterMode = true;
            this.fieldControlEntityKPP.Location = new System.Drawing.Point(20, 270);
            this.fieldControlEntityKPP.Name = "fieldControlEntityKPP";
            this.fieldControlEntityKPP.Size = new System.Drawing.Size(220, 50);
            this.fieldControlEntityKPP.TabIndex = 0;
            // 
            // FieldControlEntityOKPO
            // 
            this.fieldControlEntityOKPO.AllowNull = true;
            this.fieldControlEntityOKPO.IsFieldReadOnly = false;
            this.fieldControlEntityOKPO.FilterMode = true;
            this.fieldControlEntityOKPO.Location = new System.Drawing.Point(20, 320);
            this.fieldControlEntityOKPO.Name = "fieldControlEntityOKPO";
            this.fieldControlEntityOKPO.Size = new System.Drawing.Size(220, 50);
            this.fieldControlEntityOKPO.TabIndex = 0;
            // 
            // FieldControlEntityOKOGU
            // 
            this.fieldControlEntityOKOGU.AllowNull = true;
            this.fieldControlEntityOKOGU.IsFieldReadOnly = false;
            this.fieldControlEntityOKOGU.FilterMode = true;
            this.fieldControlEntityOKOGU.Location = new System.Drawing.Point(20, 370);
            this.fieldControlEntityOKOGU.Name = "fieldControlEntityOKOGU";
            this.fieldControlEntityOKOGU.Size = new System.Drawing.Size(220, 50);
            this.fieldControlEntityOKOGU.TabIndex = 0;
            // 
            // FieldControlEntityOKATO
            // 
            this.fieldControlEntityOKATO.AllowNull = true;
            this.fieldControlEntityOKATO.IsFieldReadOnly = false;
            this.fieldControlEntityOKATO.FilterMode = true;
            this.fieldControlEntityOKATO.Location = new System.Drawing.Point(20, 420);
            this.fieldControlEntityOKATO.Name = "fieldControlEntityOKATO";
            this.fieldControlEntityOKATO.Size = new System.Drawing.Size(220, 50);
            this.fieldControlEntityOKATO.TabIndex = 0;
            // 
            // FieldControlEntityChief
            // 
            this.fieldControlEntityChief.AllowNull = true;
            this.fieldControlEntityChief.IsFieldReadOnly = false;
            this.fieldControlEntityChief.FilterMode = true;
            this.fieldControlEntityChief.Location = new System.Drawing.Point(20, 470);
            this.fieldControlEntityChief.Name = "fieldControlEntityChief";
            this.fieldControlEntityChief.Size = new System.Drawing.Size(220, 50);
            this.fieldControlEntityChief.TabIndex = 0;
            // 
            // FieldControlEntityAccount
            // 
            this.fieldControlEntityAccount.AllowNull = true;
            this.fieldControlEntityAccount.IsFieldReadOnly = false;
            this.fieldControlEntityAccount.FilterMode = true;
            this.fieldControlEntityAccount.Location = new System.Drawing.Point(20, 520);
            this.fieldControlEntityAccount.Name = "fieldControlEntityAccount";
            this.fieldControlEntityAccount.Size = new System.Drawing.Size(220, 50);
            this.fieldControlEntityAccount.TabIndex = 0;
            // 
            // FieldControlEntityDivision
            // 
            this.fieldControlEntityDivision.AllowNull = true;
            this.fieldControlEntityDivision.IsFieldReadOnly = false;
            this.fieldControlEntityDivision.FilterMode = true;
            this.fieldControlEntityDivision.Location = new System.Drawing.Point(20, 570);
            this.fieldControlEntityDivision.Name = "fieldControlEntityDivision";
            this.fieldControlEntityDivision.Size = new System.Drawing.Size(220, 50);
            this.fieldControlEntityDivision.TabIndex = 0;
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
        #endregion Windows Designer generated code
        #endregion INTERFACE

    }
}
