#pragma warning disable 109
using BELLERIA.BLL.Document;
using BELLERIA.GUI.GUIEvents;
using System;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;

using BELLERIA.BLL;
using BELLERIA.BLL.Objects.PRIVONEX;
using BELLERIA.Common;
using BELLERIA.Constants;
using BELLERIA.GUI.Common;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Common;
using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;

namespace BELLERIA.GUI.Win.Objects.PRIVONEX
{
    public class RALDEVIK_PIECEControlTab_EDIT : RowCollectionControlBase
    {
        private RALDEVIK_PIECEControlOnTab RALDEVIK_PIECEControl;
        private TabControl tabControlMain;
        private TabPage tabPageRALDEVIK_PIECEControl;
        private RALDEVIK_PIECERowControl_EDIT RALDEVIK_PIECERowControl_onTab;
        private TabPage tabPageLORRANIA_REPORT_TABLE;
        private LORRANIA_REPORT_TABLEControlTab_EDIT LORRANIA_REPORT_TABLEControl_onTab;
        public RALDEVIK_PIECEControlTab_EDIT()
            : this(null, null)
        {
            // nop
        }
        private BackgroundWorker init_worker = null;
        private Boolean tabControlsInited_ = false;
        private IRow last_row = null;
        public RALDEVIK_PIECEControlTab_EDIT(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
        {
            GUIObjectManager_ = guiObjectManager;
            documentControl_ = documentControl;

            if (!DesignMode && GUIObjectManager_ != null)
            {
                FDInitializeComponents();
            }
            else
            {
                InitializeComponent();
            }
        }
        private bool components_created = false;
        LocalizeParameters localizeParameters_in = null;
        private void FDInitializeComponents()
        {
            if (!components_created)
            {
                System.Diagnostics.Debug.WriteLine("RALDEVIK_PIECEControlTab_EDIT - controls created");
                InitializeComponent();
                if (localizeParameters_in != null)
                    laterDoLocalize();
                Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
                RALDEVIK_PIECEControl.OnLanguageChanged += Control_OnLanguageChanged;
                RALDEVIK_PIECERowControl_onTab.OnLanguageChanged += Control_OnLanguageChanged;
                LORRANIA_REPORT_TABLEControl_onTab.OnLanguageChanged += Control_OnLanguageChanged;
                components_created = true;
            }
        }
        private void Control_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            base.Rise_OnLanguageChanged(sender, e);
        }
        public delegate void OnEndHandler();
        private bool LORRANIA_REPORT_TABLETabInited = false;
        private Boolean loaded_ = false;
        public Boolean Loaded
        {
            get { return loaded_; }
        }

        public void ShowData()
        {
            ShowData(true);
        }
        public void ShowData(Boolean synchronized)
        {
            if (loaded_)
            {
                RALDEVIK_PIECEControl.Visible = true;
                tabControlMain.Visible = false;
                return;
            }
            if (synchronized)
            {
                InitFDControls();
            }
            else
            {
                if (init_worker == null)
                {
                    init_worker = new BackgroundWorker();
                    init_worker.DoWork += init_worker_DoWork;
                    init_worker.RunWorkerAsync();
                }
            }
        }
        private void init_worker_DoWork(object sender, DoWorkEventArgs e)
        {
            System.Windows.Forms.Application.CurrentCulture = Manager.InterfaceCultureInfo;
            Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
            Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;
            InitFDControls();
        }
        private void OnEnd_Loading()
        {
            if (InvokeRequired)
            {
                OnEndHandler d = new OnEndHandler(OnEnd_Loading);
                this.Invoke(d, new object[] 
					{ 
				    }
                );
            }
            else
            {
                RALDEVIK_PIECERowControl_onTab.Visible = true;
                loaded_ = true;
                this.Refresh();
                if (Focused)
                    base.Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
            }
        }
        private void InitFDControls()
        {
            FDInitializeComponents();
            checkAllows();
            this.SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\") ? (manager_.SessionInfo.PathLayouts + "PRIVONEX.RALDEVIK_PIECETabControl_" + this.documentControl_.Mode + "_.xml") : (manager_.SessionInfo.PathLayouts + "\\PRIVONEX.RALDEVIK_PIECETabControl_" + this.documentControl_.Mode + "_.xml");
            RALDEVIK_PIECEControl.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_PIECEControlTab));
            RALDEVIK_PIECEControl.Init(guiManager_, rowCollection_, documentControl_, readOnly_, true);

            ((IActiveItem)RALDEVIK_PIECEControl).OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);

            RALDEVIK_PIECEControl.OnExternalStartAdd += new RowEventHandler(RALDEVIK_PIECEControl_OnExternalStartAdd);
            RALDEVIK_PIECEControl.OnExternalStartEdit += new RowEventHandler(RALDEVIK_PIECEControl_OnExternalStartEdit);
            RALDEVIK_PIECEControl.OnExternalStartView += new RowEventHandler(RALDEVIK_PIECEControl_OnExternalStartView);

            Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, true, true, false, false));
            RALDEVIK_PIECEControl.ShowData();
            lock (this)
            {
                OnEnd_Loading();
            }
        }
        private void InitTabControls(IRow row)
        {
            FDInitializeComponents();
            checkAllows();
            RALDEVIK_PIECERowControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_PIECEControlTab));
            RALDEVIK_PIECERowControl_onTab.ParentRowCollectionControl = this;
            RALDEVIK_PIECERowControl_onTab.Init(guiManager_, row, rowCollection_, documentControl_, readOnly_);

            ((IActiveItem)RALDEVIK_PIECERowControl_onTab).OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);
            RALDEVIK_PIECERowControl_onTab.OnLanguageChanged += RALDEVIK_PIECERowControl_onTab_OnLanguageChanged;
            RALDEVIK_PIECERowControl_onTab.OnClose += RALDEVIK_PIECERowControl_onTab_OnClose;
            RALDEVIK_PIECERowControl_onTab.OnAfterSave += RALDEVIK_PIECERowControl_onTab_OnAfterSave;
            Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false, true));
            tabControlsInited_ = true;
            OnEnd_Loading();
        }
        private void InitLORRANIA_REPORT_TABLETab(IRow row)
        {
            LORRANIA_REPORT_TABLEControl_onTab.SettingsFile = (manager_.SessionInfo.PathLayouts.EndsWith("\\") ? (manager_.SessionInfo.PathLayouts + "PRIVONEX.LORRANIA_REPORT_TABLEOnTab_" + this.documentControl_.Mode + "_.xml") : (manager_.SessionInfo.PathLayouts + "\\PRIVONEX.LORRANIA_REPORT_TABLEOnTab_" + this.documentControl_.Mode + "_.xml"));
            LORRANIA_REPORT_TABLEControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(LORRANIA_REPORT_TABLEControlTab));
            LORRANIA_REPORT_TABLEControl_onTab.TypeName = "LORRANIA_REPORT_TABLE";
            LORRANIA_REPORT_TABLEControl_onTab.Init(guiManager_,
                                                 ((RALDEVIK_PIECE)row).LORRANIA_REPORT_TABLECollection,
                                                 documentControl_, readOnly_, immediatelySave_);
            ((IActiveItem)LORRANIA_REPORT_TABLEControl_onTab).OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);
            if (row.IsNew && row.IsSynthetic)
            {
                var current_row = row.GetLocalized(String.Empty);
                tabPageLORRANIA_REPORT_TABLE.Enabled = !current_row.IsNew;
            }
            else
                tabPageLORRANIA_REPORT_TABLE.Enabled = !row.IsNew;
            LORRANIA_REPORT_TABLETabInited = true;
        }

        private void ChangeLORRANIA_REPORT_TABLETab(IRow row)
        {
            LORRANIA_REPORT_TABLEControl_onTab.ChangeRowCollection(((RALDEVIK_PIECE)row).LORRANIA_REPORT_TABLECollection);
            if (row.IsNew && row.IsSynthetic)
            {
                var current_row = row.GetLocalized(String.Empty);
                tabPageLORRANIA_REPORT_TABLE.Enabled = !current_row.IsNew;
            }
            else
                tabPageLORRANIA_REPORT_TABLE.Enabled = !row.IsNew;
        }
        private void ChangeTabControls(IRow row)
        {
            RALDEVIK_PIECERowControl_onTab.ChangeRow(row, ReadOnly);
            tabControlMain.SelectedTab = tabPageRALDEVIK_PIECEControl;

        }


        private Boolean checkAllows()
        {
            if (currentAllows_ == null)
            {
                if (documentControl_ != null)
                {
                    if (documentControl_.AllowedCollections.ContainsKey(typeName_))
                    {
                        currentAllows_ = documentControl_.AllowedCollections[this.rowCollection_.TypeName];
                        if (!readOnly_)
                        {
                            readOnly_ = !currentAllows_.AllowEdit;
                        }
                    }
                }
            }
            if (currentAllows_ != null)
                return true;
            else
                return false;
        }


        private void Piece_OnItemSelect(object sender, ActiveItemArgument e)
        {
            base.Rise_OnItemSelect(e);
        }



        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            localizeParameters_in = localizeParameters;
            if (components_created)
                laterDoLocalize();
        }
        private void laterDoLocalize()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_PIECEControlTab));
            RALDEVIK_PIECEControl.Localize(localizeParameters_in);
            resources.ApplyResources(this.tabPageRALDEVIK_PIECEControl, "tabPageRALDEVIK_PIECEControl");
            RALDEVIK_PIECERowControl_onTab.Localize(localizeParameters_in);
            LORRANIA_REPORT_TABLEControl_onTab.Localize(localizeParameters_in);
            resources.ApplyResources(this.tabPageLORRANIA_REPORT_TABLE, "tabPageLORRANIA_REPORT_TABLE");

        }
        private void RALDEVIK_PIECEControl_OnExternalStartAdd(object sender, RowEventArgument e)
        {
            last_row = e.Row;
            is_new = true;
            is_edit = false;
            if (tabControlsInited_)
                ChangeTabControls(e.Row);
            else
                InitTabControls(e.Row);
            RALDEVIK_PIECEControl.Visible = false;
            tabControlMain.Visible = true;
            RALDEVIK_PIECERowControl_onTab.Focus();
        }
        private void RALDEVIK_PIECEControl_OnExternalStartEdit(object sender, RowEventArgument e)
        {
            last_row = e.Row;
            is_new = false;
            is_edit = true;
            if (tabControlsInited_)
                ChangeTabControls(e.Row);
            else
                InitTabControls(e.Row);
            RALDEVIK_PIECEControl.Visible = false;
            tabControlMain.Visible = true;
            RALDEVIK_PIECERowControl_onTab.Focus();
        }
        private void RALDEVIK_PIECEControl_OnExternalStartView(object sender, RowEventArgument e)
        {
            last_row = e.Row;
            is_new = false;
            is_edit = true;
            if (tabControlsInited_)
                ChangeTabControls(e.Row);
            else
                InitTabControls(e.Row);
            RALDEVIK_PIECEControl.Visible = false;
            tabControlMain.Visible = true;
            RALDEVIK_PIECERowControl_onTab.Focus();
        }

        GUIRowCollectionAccess currentAllows_ = null;
        private bool is_new = false;
        private bool is_edit = false;


        private void RALDEVIK_PIECERowControl_onTab_OnAfterSave(object sender, RowEventArgument e)
        {
            if (is_new)
            {
                tabPageLORRANIA_REPORT_TABLE.Enabled = true;
                RALDEVIK_PIECEControl.FinishAdd(e.Row, DialogResult.OK);
                is_new = false;
            }
            else
                RALDEVIK_PIECEControl.FinishEdit(e.Row, DialogResult.OK);
        }

        private void RALDEVIK_PIECERowControl_onTab_OnClose(object sender, EventArgs e)
        {
            last_row = null;
            is_new = false;
            is_edit = false;
            RALDEVIK_PIECEControl.Visible = true;
            tabControlMain.Visible = false;
        }
        private void tabPageLORRANIA_REPORT_TABLE_Enter(object sender, EventArgs e)
        {
            if (LORRANIA_REPORT_TABLETabInited && this.LORRANIA_REPORT_TABLEControl_onTab.Initialized)
                ChangeLORRANIA_REPORT_TABLETab(last_row);
            else
                InitLORRANIA_REPORT_TABLETab(last_row);
            LORRANIA_REPORT_TABLEControl_onTab.ShowData(true);
            LORRANIA_REPORT_TABLEControl_onTab.Focus();

        }
        private void tabPageRALDEVIK_PIECEControl_Validating(object sender, CancelEventArgs e)
        {
            if (!loaded_) return;
            if (RALDEVIK_PIECERowControl_onTab.CanChangeRow() == false)
                e.Cancel = true;
        }
        private void tabControlMain_Click(object sender, EventArgs e)
        {
            if (tabControlMain.SelectedTab.Equals(tabPageLORRANIA_REPORT_TABLE))
            {
                tabPageLORRANIA_REPORT_TABLE_Enter(sender, e);
            }

        }

        public override void ChangeRowCollection(IRowCollection rowCollection)
        {
            base.ChangeRowCollection(rowCollection);
            RALDEVIK_PIECEControl.ChangeRowCollection(rowCollection);
            RALDEVIK_PIECEControl.Visible = true;
            tabControlMain.Visible = false;
        }
        public override void ChangeRow(IRow row)
        {
            base.ChangeRow(row);
            RALDEVIK_PIECEControl.Visible = true;
            tabControlMain.Visible = false;
        }
        private void RALDEVIK_PIECERowControl_onTab_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            base.Rise_OnLanguageChanged(sender, e);

        }

        #region Код, автоматически созданный конструктором компонентов










        /// <summary>
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_PIECEControlTab_EDIT));
            this.RALDEVIK_PIECEControl = new BELLERIA.GUI.Win.Objects.PRIVONEX.RALDEVIK_PIECEControlOnTab(base.GUIObjectManager, base.DocumentControl);
            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.tabPageRALDEVIK_PIECEControl = new System.Windows.Forms.TabPage();
            this.tabPageRALDEVIK_PIECEControl.SuspendLayout();
            this.tabPageLORRANIA_REPORT_TABLE = new System.Windows.Forms.TabPage();
            this.tabPageLORRANIA_REPORT_TABLE.SuspendLayout();
            this.LORRANIA_REPORT_TABLEControl_onTab = new LORRANIA_REPORT_TABLEControlTab_EDIT(base.GUIObjectManager, base.DocumentControl);
            this.RALDEVIK_PIECERowControl_onTab = new BELLERIA.GUI.Win.Objects.PRIVONEX.RALDEVIK_PIECERowControl_EDIT(base.GUIObjectManager);
            this.tabControlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // RALDEVIK_PIECEControl
            // 
            this.RALDEVIK_PIECEControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RALDEVIK_PIECEControl.ExternalRowEditor = true;
            this.RALDEVIK_PIECEControl.Location = new System.Drawing.Point(0, 0);
            this.RALDEVIK_PIECEControl.Name = "RALDEVIK_PIECEControl";
            this.RALDEVIK_PIECEControl.Size = new System.Drawing.Size(518, 258);
            this.RALDEVIK_PIECEControl.TabIndex = 0;
            this.RALDEVIK_PIECEControl.Visible = true;
            // 
            // tabControlMain
            // 
            this.tabControlMain.Controls.Add(this.tabPageRALDEVIK_PIECEControl);
            this.tabControlMain.Controls.Add(this.tabPageLORRANIA_REPORT_TABLE);
            this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlMain.Location = new System.Drawing.Point(0, 0);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Size = new System.Drawing.Size(518, 258);
            this.tabControlMain.TabIndex = 0;
            this.tabControlMain.Visible = false;
            this.tabControlMain.Click += new System.EventHandler(this.tabControlMain_Click);
            // 
            // tabPageRALDEVIK_PIECEControl
            // 
            this.tabPageRALDEVIK_PIECEControl.Controls.Add(this.RALDEVIK_PIECERowControl_onTab);
            this.tabPageRALDEVIK_PIECEControl.Location = new System.Drawing.Point(4, 22);
            this.tabPageRALDEVIK_PIECEControl.Name = "tabPageRALDEVIK_PIECEControl";
            this.tabPageRALDEVIK_PIECEControl.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageRALDEVIK_PIECEControl.Size = new System.Drawing.Size(510, 232);
            this.tabPageRALDEVIK_PIECEControl.TabIndex = 0;
            this.tabPageRALDEVIK_PIECEControl.Text = "tabPageRALDEVIK_PIECEControl";
            this.tabPageRALDEVIK_PIECEControl.UseVisualStyleBackColor = true;
            this.tabPageRALDEVIK_PIECEControl.Validating += new System.ComponentModel.CancelEventHandler(this.tabPageRALDEVIK_PIECEControl_Validating);
            // 
            // tabPageLORRANIA_REPORT_TABLE
            // 
            this.tabPageLORRANIA_REPORT_TABLE.Controls.Add(this.LORRANIA_REPORT_TABLEControl_onTab);
            this.tabPageLORRANIA_REPORT_TABLE.Location = new System.Drawing.Point(4, 22);
            this.tabPageLORRANIA_REPORT_TABLE.Name = "tabPageLORRANIA_REPORT_TABLE";
            this.tabPageLORRANIA_REPORT_TABLE.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageLORRANIA_REPORT_TABLE.Size = new System.Drawing.Size(510, 232);
            this.tabPageLORRANIA_REPORT_TABLE.TabIndex = 1;
            this.tabPageLORRANIA_REPORT_TABLE.Text = "tabPageLORRANIA_REPORT_TABLE";
            this.tabPageLORRANIA_REPORT_TABLE.UseVisualStyleBackColor = true;
            this.tabPageLORRANIA_REPORT_TABLE.Enter += new System.EventHandler(this.tabPageLORRANIA_REPORT_TABLE_Enter);
            // 
            // LORRANIA_REPORT_TABLEControl_onTab
            // 
            this.LORRANIA_REPORT_TABLEControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LORRANIA_REPORT_TABLEControl_onTab.ExternalRowEditor = true;
            this.LORRANIA_REPORT_TABLEControl_onTab.Location = new System.Drawing.Point(3, 3);
            this.LORRANIA_REPORT_TABLEControl_onTab.Name = "LORRANIA_REPORT_TABLEControl_onTab";
            this.LORRANIA_REPORT_TABLEControl_onTab.Size = new System.Drawing.Size(504, 226);
            this.LORRANIA_REPORT_TABLEControl_onTab.TabIndex = 0;
            // 
            // RALDEVIK_PIECERowControl_onTab
            // 
            this.RALDEVIK_PIECERowControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RALDEVIK_PIECERowControl_onTab.Location = new System.Drawing.Point(3, 3);
            this.RALDEVIK_PIECERowControl_onTab.Name = "RALDEVIK_PIECERowControl_onTab";
            this.RALDEVIK_PIECERowControl_onTab.ShowClose = true;
            this.RALDEVIK_PIECERowControl_onTab.ShowSave = true;
            this.RALDEVIK_PIECERowControl_onTab.Size = new System.Drawing.Size(504, 226);
            this.RALDEVIK_PIECERowControl_onTab.TabIndex = 0;
            // 
            // RALDEVIK_PIECEControlTab_EDIT
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.RALDEVIK_PIECEControl);
            this.Controls.Add(this.tabControlMain);
            this.Name = "RALDEVIK_PIECEControlTab_EDIT";
            this.Size = new System.Drawing.Size(518, 258);
            this.RALDEVIK_PIECEControl.ResumeLayout(false);
            this.tabControlMain.ResumeLayout(false);
            this.tabPageRALDEVIK_PIECEControl.ResumeLayout(false);
            this.tabPageLORRANIA_REPORT_TABLE.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        #endregion


    }
}
