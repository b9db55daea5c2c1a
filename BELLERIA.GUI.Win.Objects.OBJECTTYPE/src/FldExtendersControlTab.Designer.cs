using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

using BELLERIA.GUI;
using BELLERIA.GUI.Win.Common;

using BELLERIA.BLL;
using BELLERIA.BLL.Document;

namespace BELLERIA.GUI.Win.Objects.OBJECTTYPE
{
    public class FldExtendersControlTab : RowCollectionControlBase
    {
        private FldExtendersControlOnTab FldExtendersControl;
        private TabControl tabControlMain;
        private TabPage tabPageFldExtendersControl;
        private FldExtendersRowControl FldExtendersRowControl_onTab;

        public FldExtendersControlTab()
            : this(null, null)
        {
        }

        BackgroundWorker init_worker = null;
        public delegate void OnEndHandler();
        void init_worker_DoWork(object sender, DoWorkEventArgs e)
        {
            Application.CurrentCulture = Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;

            if (InvokeRequired) Invoke(new OnEndHandler(InitFDControls)); else InitFDControls();
        }

        void init_worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                Debug.WriteLine("FldExtendersControlTab - loading failed: " + e.Error);
                init_worker = null;
            }
        }

        bool tabControlsInited_ = false;
        IRow last_row = null;

        bool components_created = false;

        private System.ComponentModel.IContainer components = null;

        public FldExtendersControlTab(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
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

        private void FDInitializeComponents()
        {
            if (!components_created)
            {
                Debug.WriteLine("FldExtendersControlTab - controls created");

                InitializeComponent();

                if (localizeParameters_in != null) laterDoLocalize();

                this.Localize(new BELLERIA.GUI.Win.LocalizeParameters(Application.CurrentCulture, false, true, false));

                FldExtendersControl.OnLanguageChanged +=
                     new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
                FldExtendersRowControl_onTab.OnLanguageChanged +=
                     new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);

                components_created = true;
            }
        }

        void Control_OnLanguageChanged(object sender, GUIEvents.LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }

        public bool Loaded
        {
            get
            {
                return loaded_;
            }
        }

        public void ShowData()
        {
            ShowData(true);
        }

        public void ShowData(bool synchronized)
        {
            if (loaded_)
            {
                FldExtendersControl.Visible = true;
                tabControlMain.Visible = false;
            }
            else
            {
                if (synchronized)
                {
                    InitFDControls();
                }
                else
                {
                    if (init_worker == null)
                    {
                        init_worker = new BackgroundWorker();
                        init_worker.DoWork += new DoWorkEventHandler(init_worker_DoWork);
                        init_worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(init_worker_RunWorkerCompleted);
                        init_worker.RunWorkerAsync();
                    }
                }
            }
        }

        private void OnEnd_Loading()
        {
            if (InvokeRequired)
            {
                OnEndHandler c = new OnEndHandler(OnEnd_Loading);
                Invoke(c);
            }
            else
            {
                FldExtendersRowControl_onTab.Visible = true;

                loaded_ = true;

                Refresh();

                if (Focused) Rise_OnItemSelect(new GUIEvents.ActiveItemArgument(BELLERIA.GUI.GUIEvents.ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
            }
        }

        private void InitFDControls()
        {
            FDInitializeComponents();

            checkAllows();

            SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\") ?
                manager_.SessionInfo.PathLayouts + "OBJECTTYPE.FldExtendersTabControl_" + documentControl_.Mode + "_" + ".xml" :
                manager_.SessionInfo.PathLayouts + @"\OBJECTTYPE.FldExtendersTabControl_" + documentControl_.Mode + "_" + ".xml";

            this.InterfaceResourceSet = new global::System.ComponentModel.ComponentResourceManager(typeof(FldExtendersControlTab));

            FldExtendersControl.Init(guiManager_, rowCollection_, documentControl_, readOnly_, true);

            FldExtendersControl.OnItemSelect += new GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);

            FldExtendersControl.OnExternalStartAdd += new GUI.GUIEvents.RowEventHandler(FldExtendersControl_OnExternalStartAdd);
            FldExtendersControl.OnExternalStartEdit += new GUI.GUIEvents.RowEventHandler(FldExtendersControl_OnExternalStartEdit);
            FldExtendersControl.OnExternalStartView += new GUI.GUIEvents.RowEventHandler(FldExtendersControl_OnExternalStartView);

            this.Localize(new BELLERIA.GUI.Win.LocalizeParameters(Application.CurrentCulture, true, true, false, false));

            FldExtendersControl.ShowData();

            lock (this)
            {
                OnEnd_Loading();
            }
        }

        private void InitTabControls(IRow row)
        {
            FDInitializeComponents();

            checkAllows();

            FldExtendersRowControl_onTab.InterfaceResourceSet = new global::System.ComponentModel.ComponentResourceManager(typeof(FldExtendersControlTab));

            FldExtendersRowControl_onTab.ParentRowCollectionControl = this;

            FldExtendersRowControl_onTab.Init(guiManager_, row, rowCollection_, documentControl_, readOnly_);

            FldExtendersRowControl_onTab.OnItemSelect += new GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);

            FldExtendersRowControl_onTab.OnLanguageChanged +=
                 new BELLERIA.GUI.GUIEvents.LanguageChanged(FldExtendersRowControl_onTab_OnLanguageChanged);
            FldExtendersRowControl_onTab.OnClose += new EventHandler(FldExtendersRowControl_onTab_OnClose);
            FldExtendersRowControl_onTab.OnAfterSave += new GUI.GUIEvents.RowEventHandler(FldExtendersRowControl_onTab_OnAfterSave);

            this.Localize(new BELLERIA.GUI.Win.LocalizeParameters(Application.CurrentCulture, false, true, false, true));

            tabControlsInited_ = true;

            OnEnd_Loading();
        }

        private void ChangeTabControls(IRow row)
        {
            FldExtendersRowControl_onTab.ChangeRow(row, ReadOnly);

            tabControlMain.SelectedTab = tabPageFldExtendersControl;
        }

        private bool is_new = false;
        private bool is_edit = false;

        GUIRowCollectionAccess currentAllows = null;

        private bool checkAllows()
        {
            // Get current allows.
            if (currentAllows == null)
            {
                if (documentControl_ != null)
                {
                    if (documentControl_.AllowedCollections.ContainsKey(typeName_))
                    {
                        currentAllows = documentControl_.AllowedCollections[rowCollection_.TypeName];

                        if (!readOnly_)
                        {
                            readOnly_ = !currentAllows.AllowEdit;
                        }
                    }
                }
            }

            if (currentAllows != null) return true; else return false;
        }

        private void Piece_OnItemSelect(object sender, BELLERIA.GUI.GUIEvents.ActiveItemArgument e)
        {
            Rise_OnItemSelect(e);
        }

        bool loaded_ = false;

        LocalizeParameters localizeParameters_in = null;

        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            localizeParameters_in = localizeParameters;

            if (components_created) laterDoLocalize();
        }

        private void laterDoLocalize()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FldExtendersControlTab));

            FldExtendersControl.Localize(localizeParameters_in);

            resources.ApplyResources(this.tabPageFldExtendersControl, "tabPageFldExtendersControl");

            FldExtendersRowControl_onTab.Localize(localizeParameters_in);
        }

        private void FldExtendersControl_OnExternalStartAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            last_row = e.Row;

            is_new = true;
            is_edit = false;

            if (tabControlsInited_) ChangeTabControls(e.Row); else InitTabControls(e.Row);

            FldExtendersControl.Visible = false;
            tabControlMain.Visible = true;
            FldExtendersRowControl_onTab.Focus();
        }

        private void FldExtendersControl_OnExternalStartEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            last_row = e.Row;

            is_new = false;
            is_edit = true;

            if (tabControlsInited_) ChangeTabControls(e.Row); else InitTabControls(e.Row);

            FldExtendersControl.Visible = false;
            tabControlMain.Visible = true;
            FldExtendersRowControl_onTab.Focus();
        }

        private void FldExtendersControl_OnExternalStartView(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            last_row = e.Row;

            is_new = false;
            is_edit = true;

            if (tabControlsInited_) ChangeTabControls(e.Row); else InitTabControls(e.Row);

            FldExtendersControl.Visible = false;
            tabControlMain.Visible = true;
            FldExtendersRowControl_onTab.Focus();
        }

        void FldExtendersRowControl_onTab_OnAfterSave(object sender, GUI.GUIEvents.RowEventArgument e)
        {
            if (is_new)
            {
                FldExtendersControl.FinishAdd(e.Row, DialogResult.OK);
                is_new = false;
            }
            else
                FldExtendersControl.FinishEdit(e.Row, DialogResult.OK);
        }

        void FldExtendersRowControl_onTab_OnClose(object sender, EventArgs e)
        {
            last_row = null;
            is_new = false;
            is_edit = false;

            FldExtendersControl.Visible = true;
            tabControlMain.Visible = false;
        }

        private void tabPageFldExtendersControl_Validating(object sender, CancelEventArgs e)
        {
            if (!loaded_) return;

            if (!FldExtendersRowControl_onTab.CanChangeRow()) e.Cancel = true;
        }

        private void tabControlMain_Click(object sender, EventArgs e)
        {}
        
        public override void ChangeRowCollection(IRowCollection rowCollection)
        {
            base.ChangeRowCollection(rowCollection);
            FldExtendersControl.ChangeRowCollection(rowCollection);
            FldExtendersControl.Visible = true;
            tabControlMain.Visible = false;
        }

        public override void ChangeRow(IRow row)
        {
            base.ChangeRow(row);
            FldExtendersControl.Visible = true;
            tabControlMain.Visible = false;
        }

        void FldExtendersRowControl_onTab_OnLanguageChanged(object sender, GUIEvents.LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FldExtendersControlTab));

            this.FldExtendersControl = new FldExtendersControlOnTab(this.GUIObjectManager,
                this.DocumentControl);
            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.tabPageFldExtendersControl = new System.Windows.Forms.TabPage();
            this.tabPageFldExtendersControl.SuspendLayout();
            this.FldExtendersRowControl_onTab = new BELLERIA.GUI.Win.Objects.OBJECTTYPE.FldExtendersRowControl(this.GUIObjectManager);
            this.tabControlMain.SuspendLayout();
            this.SuspendLayout();

            //
            // FldExtendersControl
            //
            this.FldExtendersControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FldExtendersControl.Location = new System.Drawing.Point(0, 0);
            this.FldExtendersControl.Name = "FldExtendersControl";
            this.FldExtendersControl.Visible = true;
            this.FldExtendersControl.Size = new System.Drawing.Size(518, 258);
            this.FldExtendersControl.TabIndex = 0;
            this.FldExtendersControl.ExternalRowEditor = true;
            //
            // tabControlMain
            //
            this.tabControlMain.Controls.Add(this.tabPageFldExtendersControl);
            this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlMain.Location = new System.Drawing.Point(0, 0);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Visible = false;
            this.tabControlMain.Size = new System.Drawing.Size(518, 258);
            this.tabControlMain.TabIndex = 0;
            this.tabControlMain.Click += new System.EventHandler(tabControlMain_Click);
            //
            // tabPageFldExtendersControl
            //
            this.tabPageFldExtendersControl.Controls.Add(FldExtendersRowControl_onTab);
            this.tabPageFldExtendersControl.Location = new System.Drawing.Point(4, 22);
            this.tabPageFldExtendersControl.Name = "tabPageFldExtendersControl";
            this.tabPageFldExtendersControl.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageFldExtendersControl.Size = new System.Drawing.Size(510, 232);
            this.tabPageFldExtendersControl.TabIndex = 0;
            this.tabPageFldExtendersControl.Text = "tabPageFldExtendersControl";
            this.tabPageFldExtendersControl.UseVisualStyleBackColor = true;
            this.tabPageFldExtendersControl.Validating +=
                new System.ComponentModel.CancelEventHandler(this.tabPageFldExtendersControl_Validating);

            //
            // FldExtendersRowControl_onTab
            //
            this.FldExtendersRowControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FldExtendersRowControl_onTab.Location = new System.Drawing.Point(3, 3);
            this.FldExtendersRowControl_onTab.Name = "FldExtendersRowControl_onTab";
            this.FldExtendersRowControl_onTab.ShowClose = true;
            this.FldExtendersRowControl_onTab.ShowSave = true;
            this.FldExtendersRowControl_onTab.Size = new System.Drawing.Size(504, 226);
            this.FldExtendersRowControl_onTab.TabIndex = 0;
            //
            // FldExtendersControlTab
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.FldExtendersControl);
            this.Controls.Add(this.tabControlMain);
            this.Name = "FldExtendersControlTab";
            this.Size = new System.Drawing.Size(518, 258);
            this.FldExtendersControl.ResumeLayout(false);
            this.tabControlMain.ResumeLayout(false);
            this.tabPageFldExtendersControl.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
