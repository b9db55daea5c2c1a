using System;

namespace BELLERIA.GUI.Win.Objects.PRIVONEX
{
    public class LORRANIA_REPORT_TABLEControlTab : BELLERIA.GUI.Win.RowCollectionControlBase
    {

        public LORRANIA_REPORT_TABLEControlTab()
            : this(null, null)
        {
        }


		System.ComponentModel.BackgroundWorker init_worker = null;
	
        #region Component Designer generated code

        private System.ComponentModel.IContainer components = null;

        private LORRANIA_REPORT_TABLEControlOnTab LORRANIA_REPORT_TABLEControl;
        private System.Windows.Forms.TabControl tabControlMain;
        private System.Windows.Forms.TabPage tabPageLORRANIA_REPORT_TABLEControl;
            private LORRANIA_REPORT_TABLERowControl LORRANIA_REPORT_TABLERowControl_onTab;
        private System.Windows.Forms.TabPage tabPageLORRANIA_REPORT_TABLE_HEADER;
            private LORRANIA_REPORT_TABLE_HEADERControlTab LORRANIA_REPORT_TABLE_HEADERControl_onTab;
        private System.Windows.Forms.TabPage tabPageLORRANIA_REPORT_TABLE_ROW;
            private LORRANIA_REPORT_TABLE_ROWControlTab LORRANIA_REPORT_TABLE_ROWControl_onTab;
        private System.Windows.Forms.TabPage tabPageIXRIFEN_RPORT_EXTRA_CELLS;
            private IXRIFEN_RPORT_EXTRA_CELLSControlTab IXRIFEN_RPORT_EXTRA_CELLSControl_onTab;
        private System.Windows.Forms.TabPage tabPageRALDEVIK_CELL_COMMENT;
            private RALDEVIK_CELL_COMMENTControlTab RALDEVIK_CELL_COMMENTControl_onTab;
        private System.Windows.Forms.TabPage tabPageRALDEVIK_TREEHEADER;
            private RALDEVIK_TREEHEADERControlTab RALDEVIK_TREEHEADERControl_onTab;
        private System.Windows.Forms.TabPage tabPageRALDEVIK_TREEROWS;
            private RALDEVIK_TREEROWSControlTab RALDEVIK_TREEROWSControl_onTab;
        private System.Windows.Forms.TabPage tabPageRALDEVIK_TABLE_PREV;
            private RALDEVIK_TABLE_PREVControlTab RALDEVIK_TABLE_PREVControl_onTab;
        #endregion


        public LORRANIA_REPORT_TABLEControlTab(BELLERIA.GUI.Win.IGUIObjectManager guiObjectManager, BELLERIA.GUI.Win.IDocumentControl documentControl)
            : base()
        {
            GUIObjectManager_ = guiObjectManager;
                documentControl_ = documentControl;

			#region если режим дизайна или не передан параметр гуи менеджера - инициализимся сразу и создадим все контролы
            if (!DesignMode && (GUIObjectManager_ != null))
            {
                FDInitializeComponents();
            }
            else
            {
                InitializeComponent();
            }
			#endregion
		}

        private bool components_created = false;

        private BELLERIA.GUI.Win.LocalizeParameters localizeParameters_in = null;

		private void FDInitializeComponents()
		{
			if(!components_created)
			{
				System.Diagnostics.Debug.WriteLine("LORRANIA_REPORT_TABLEControlTab - controls created");
				InitializeComponent();
                if (localizeParameters_in != null)
                    laterDoLocalize();

                Localize(new BELLERIA.GUI.Win.LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));

                LORRANIA_REPORT_TABLEControl.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
                LORRANIA_REPORT_TABLERowControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
                LORRANIA_REPORT_TABLE_HEADERControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
                LORRANIA_REPORT_TABLE_ROWControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
                IXRIFEN_RPORT_EXTRA_CELLSControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
                RALDEVIK_CELL_COMMENTControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
                RALDEVIK_TREEHEADERControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
                RALDEVIK_TREEROWSControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
                RALDEVIK_TABLE_PREVControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
                components_created = true;
            }
		}

        private void Control_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }
        #region FDControl

        BELLERIA.BLL.Document.IRow last_row = null;



		bool tabControlsInited_ = false;

        

        public bool Loaded
        {
            get { return loaded_; }
        }



        public void ShowData()
        {
            ShowData(true);
        }

        public void ShowData(bool synchronized)
        {
            if (loaded_)
            {
                        LORRANIA_REPORT_TABLEControl.Visible = true;
                        tabControlMain.Visible = false;
                return;
            }

            if (synchronized)
            {
                InitFDControls();
                return;
            }
			
			if(init_worker == null)
			{
				init_worker = new System.ComponentModel.BackgroundWorker();
				init_worker.DoWork +=new System.ComponentModel.DoWorkEventHandler(init_worker_DoWork);
				init_worker.RunWorkerAsync();
			}

        }

        private void init_worker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            System.Windows.Forms.Application.CurrentCulture = Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;
            if (this.InvokeRequired) this.Invoke(new OnEndHandler(InitFDControls)); else InitFDControls();
        }

        bool loaded_ = false;

        public delegate void OnEndHandler();

        private void OnEnd_Loading()
        {
            if (this.InvokeRequired)
            {
                OnEndHandler end_handler = new OnEndHandler(OnEnd_Loading);
                this.Invoke(end_handler);
                return;
            }
			
                        LORRANIA_REPORT_TABLERowControl_onTab.Visible = true;
            loaded_ = true;
            this.Refresh();
			if(this.Focused)Rise_OnItemSelect(new BELLERIA.GUI.GUIEvents.ActiveItemArgument(BELLERIA.GUI.GUIEvents.ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
        }

        #region В связи с тем, что контрол теперь всегда не будет грузиться, а только по требованию - вся инициализация перенесена сюда.

        private void InitFDControls()
        {
            FDInitializeComponents();


            //можем ли мы работать с коллекцией
            checkAllows();

            this.SettingsFile = Manager.SessionInfo.PathLayouts.EndsWith("\\") ?
                Manager.SessionInfo.PathLayouts + "PRIVONEX.LORRANIA_REPORT_TABLETabControl_" + documentControl_.Mode + "_.xml" :
                Manager.SessionInfo.PathLayouts + "\\PRIVONEX.LORRANIA_REPORT_TABLETabControl_" + documentControl_.Mode + "_.xml";
            LORRANIA_REPORT_TABLEControl.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(BELLERIA.GUI.Win.Objects.PRIVONEX.LORRANIA_REPORT_TABLEControlTab));
            LORRANIA_REPORT_TABLEControl.Init(guiManager_, rowCollection_, documentControl_, readOnly_, true);
            LORRANIA_REPORT_TABLEControl.OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);

            LORRANIA_REPORT_TABLEControl.OnExternalStartAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(LORRANIA_REPORT_TABLEControl_OnExternalStartAdd);
            LORRANIA_REPORT_TABLEControl.OnExternalStartEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(LORRANIA_REPORT_TABLEControl_OnExternalStartEdit);
            LORRANIA_REPORT_TABLEControl.OnExternalStartView += new BELLERIA.GUI.GUIEvents.RowEventHandler(LORRANIA_REPORT_TABLEControl_OnExternalStartView);
            Localize(new BELLERIA.GUI.Win.LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, true, true, false, false));


            LORRANIA_REPORT_TABLEControl.ShowData();

            lock (this)
            {
                OnEnd_Loading();
            }

        }


        private void InitTabControls(BELLERIA.BLL.Document.IRow row)
        {
            FDInitializeComponents();


            //можем ли мы работать с коллекцией
            checkAllows();


            LORRANIA_REPORT_TABLERowControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(BELLERIA.GUI.Win.Objects.PRIVONEX.LORRANIA_REPORT_TABLEControlTab));
            LORRANIA_REPORT_TABLERowControl_onTab.ParentRowCollectionControl = this;
            LORRANIA_REPORT_TABLERowControl_onTab.Init(guiManager_, row, rowCollection_, documentControl_, readOnly_);
            LORRANIA_REPORT_TABLERowControl_onTab.OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);
            LORRANIA_REPORT_TABLERowControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(LORRANIA_REPORT_TABLERowControl_onTab_OnLanguageChanged);
            LORRANIA_REPORT_TABLERowControl_onTab.OnClose += new EventHandler(LORRANIA_REPORT_TABLERowControl_onTab_OnClose);
            LORRANIA_REPORT_TABLERowControl_onTab.OnAfterSave += new BELLERIA.GUI.GUIEvents.RowEventHandler(LORRANIA_REPORT_TABLERowControl_onTab_OnAfterSave);

            Localize(new BELLERIA.GUI.Win.LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false, true));

            tabControlsInited_ = true;

            OnEnd_Loading();
        }


        bool LORRANIA_REPORT_TABLE_HEADERTabInited = false;



        private void InitLORRANIA_REPORT_TABLE_HEADERTab(BELLERIA.BLL.Document.IRow row)
        {
            LORRANIA_REPORT_TABLE_HEADERControl_onTab.SettingsFile = Manager.SessionInfo.PathLayouts.EndsWith("\\") ? Manager.SessionInfo.PathLayouts + "PRIVONEX.LORRANIA_REPORT_TABLE_HEADEROnTab_" + documentControl_.Mode + "_.xml" : Manager.SessionInfo.PathLayouts + "\\PRIVONEX.LORRANIA_REPORT_TABLE_HEADEROnTab_" + documentControl_.Mode + "_.xml";
            LORRANIA_REPORT_TABLE_HEADERControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(BELLERIA.GUI.Win.Objects.PRIVONEX.LORRANIA_REPORT_TABLE_HEADERControlTab));
            LORRANIA_REPORT_TABLE_HEADERControl_onTab.TypeName = "LORRANIA_REPORT_TABLE_HEADER";
            LORRANIA_REPORT_TABLE_HEADERControl_onTab.Init(guiManager_, (BELLERIA.BLL.Document.IRowCollection)((BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE)(row)).LORRANIA_REPORT_TABLE_HEADERCollection, documentControl_, readOnly_, immediatelySave_);
            LORRANIA_REPORT_TABLE_HEADERControl_onTab.OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);

            if (row.IsNew && row.IsSynthetic)
            {
                BELLERIA.BLL.Document.IRow new_row = row.GetLocalized(String.Empty);
                tabPageLORRANIA_REPORT_TABLE_HEADER.Enabled = !new_row.IsNew;
            }
            else
                tabPageLORRANIA_REPORT_TABLE_HEADER.Enabled = !row.IsNew;

            LORRANIA_REPORT_TABLE_HEADERTabInited = true;
        }

        
        private void ChangeLORRANIA_REPORT_TABLE_HEADERTab(BELLERIA.BLL.Document.IRow row)
        {
            LORRANIA_REPORT_TABLE_HEADERControl_onTab.ChangeRowCollection((BELLERIA.BLL.Document.IRowCollection)((BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE)(row)).LORRANIA_REPORT_TABLE_HEADERCollection);

            if (row.IsNew && row.IsSynthetic)
            {
                BELLERIA.BLL.Document.IRow new_row = row.GetLocalized(String.Empty);
                tabPageLORRANIA_REPORT_TABLE_HEADER.Enabled = !new_row.IsNew;
            }
            else
                tabPageLORRANIA_REPORT_TABLE_HEADER.Enabled = !row.IsNew;

        }

        bool LORRANIA_REPORT_TABLE_ROWTabInited = false;



        private void InitLORRANIA_REPORT_TABLE_ROWTab(BELLERIA.BLL.Document.IRow row)
        {
            LORRANIA_REPORT_TABLE_ROWControl_onTab.SettingsFile = Manager.SessionInfo.PathLayouts.EndsWith("\\") ? Manager.SessionInfo.PathLayouts + "PRIVONEX.LORRANIA_REPORT_TABLE_ROWOnTab_" + documentControl_.Mode + "_.xml" : Manager.SessionInfo.PathLayouts + "\\PRIVONEX.LORRANIA_REPORT_TABLE_ROWOnTab_" + documentControl_.Mode + "_.xml";
            LORRANIA_REPORT_TABLE_ROWControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(BELLERIA.GUI.Win.Objects.PRIVONEX.LORRANIA_REPORT_TABLE_ROWControlTab));
            LORRANIA_REPORT_TABLE_ROWControl_onTab.TypeName = "LORRANIA_REPORT_TABLE_ROW";
            LORRANIA_REPORT_TABLE_ROWControl_onTab.Init(guiManager_, (BELLERIA.BLL.Document.IRowCollection)((BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE)(row)).LORRANIA_REPORT_TABLE_ROWCollection, documentControl_, readOnly_, immediatelySave_);
            LORRANIA_REPORT_TABLE_ROWControl_onTab.OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);

            if (row.IsNew && row.IsSynthetic)
            {
                BELLERIA.BLL.Document.IRow new_row = row.GetLocalized(String.Empty);
                tabPageLORRANIA_REPORT_TABLE_ROW.Enabled = !new_row.IsNew;
            }
            else
                tabPageLORRANIA_REPORT_TABLE_ROW.Enabled = !row.IsNew;

            LORRANIA_REPORT_TABLE_ROWTabInited = true;
        }

        
        private void ChangeLORRANIA_REPORT_TABLE_ROWTab(BELLERIA.BLL.Document.IRow row)
        {
            LORRANIA_REPORT_TABLE_ROWControl_onTab.ChangeRowCollection((BELLERIA.BLL.Document.IRowCollection)((BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE)(row)).LORRANIA_REPORT_TABLE_ROWCollection);

            if (row.IsNew && row.IsSynthetic)
            {
                BELLERIA.BLL.Document.IRow new_row = row.GetLocalized(String.Empty);
                tabPageLORRANIA_REPORT_TABLE_ROW.Enabled = !new_row.IsNew;
            }
            else
                tabPageLORRANIA_REPORT_TABLE_ROW.Enabled = !row.IsNew;

        }

        bool IXRIFEN_RPORT_EXTRA_CELLSTabInited = false;



        private void InitIXRIFEN_RPORT_EXTRA_CELLSTab(BELLERIA.BLL.Document.IRow row)
        {
            IXRIFEN_RPORT_EXTRA_CELLSControl_onTab.SettingsFile = Manager.SessionInfo.PathLayouts.EndsWith("\\") ? Manager.SessionInfo.PathLayouts + "PRIVONEX.IXRIFEN_RPORT_EXTRA_CELLSOnTab_" + documentControl_.Mode + "_.xml" : Manager.SessionInfo.PathLayouts + "\\PRIVONEX.IXRIFEN_RPORT_EXTRA_CELLSOnTab_" + documentControl_.Mode + "_.xml";
            IXRIFEN_RPORT_EXTRA_CELLSControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(BELLERIA.GUI.Win.Objects.PRIVONEX.IXRIFEN_RPORT_EXTRA_CELLSControlTab));
            IXRIFEN_RPORT_EXTRA_CELLSControl_onTab.TypeName = "IXRIFEN_RPORT_EXTRA_CELLS";
            IXRIFEN_RPORT_EXTRA_CELLSControl_onTab.Init(guiManager_, (BELLERIA.BLL.Document.IRowCollection)((BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE)(row)).IXRIFEN_RPORT_EXTRA_CELLSCollection, documentControl_, readOnly_, immediatelySave_);
            IXRIFEN_RPORT_EXTRA_CELLSControl_onTab.OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);

            if (row.IsNew && row.IsSynthetic)
            {
                BELLERIA.BLL.Document.IRow new_row = row.GetLocalized(String.Empty);
                tabPageIXRIFEN_RPORT_EXTRA_CELLS.Enabled = !new_row.IsNew;
            }
            else
                tabPageIXRIFEN_RPORT_EXTRA_CELLS.Enabled = !row.IsNew;

            IXRIFEN_RPORT_EXTRA_CELLSTabInited = true;
        }

        
        private void ChangeIXRIFEN_RPORT_EXTRA_CELLSTab(BELLERIA.BLL.Document.IRow row)
        {
            IXRIFEN_RPORT_EXTRA_CELLSControl_onTab.ChangeRowCollection((BELLERIA.BLL.Document.IRowCollection)((BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE)(row)).IXRIFEN_RPORT_EXTRA_CELLSCollection);

            if (row.IsNew && row.IsSynthetic)
            {
                BELLERIA.BLL.Document.IRow new_row = row.GetLocalized(String.Empty);
                tabPageIXRIFEN_RPORT_EXTRA_CELLS.Enabled = !new_row.IsNew;
            }
            else
                tabPageIXRIFEN_RPORT_EXTRA_CELLS.Enabled = !row.IsNew;

        }

        bool RALDEVIK_CELL_COMMENTTabInited = false;



        private void InitRALDEVIK_CELL_COMMENTTab(BELLERIA.BLL.Document.IRow row)
        {
            RALDEVIK_CELL_COMMENTControl_onTab.SettingsFile = Manager.SessionInfo.PathLayouts.EndsWith("\\") ? Manager.SessionInfo.PathLayouts + "PRIVONEX.RALDEVIK_CELL_COMMENTOnTab_" + documentControl_.Mode + "_.xml" : Manager.SessionInfo.PathLayouts + "\\PRIVONEX.RALDEVIK_CELL_COMMENTOnTab_" + documentControl_.Mode + "_.xml";
            RALDEVIK_CELL_COMMENTControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(BELLERIA.GUI.Win.Objects.PRIVONEX.RALDEVIK_CELL_COMMENTControlTab));
            RALDEVIK_CELL_COMMENTControl_onTab.TypeName = "RALDEVIK_CELL_COMMENT";
            RALDEVIK_CELL_COMMENTControl_onTab.Init(guiManager_, (BELLERIA.BLL.Document.IRowCollection)((BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE)(row)).RALDEVIK_CELL_COMMENTCollection, documentControl_, readOnly_, immediatelySave_);
            RALDEVIK_CELL_COMMENTControl_onTab.OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);

            if (row.IsNew && row.IsSynthetic)
            {
                BELLERIA.BLL.Document.IRow new_row = row.GetLocalized(String.Empty);
                tabPageRALDEVIK_CELL_COMMENT.Enabled = !new_row.IsNew;
            }
            else
                tabPageRALDEVIK_CELL_COMMENT.Enabled = !row.IsNew;

            RALDEVIK_CELL_COMMENTTabInited = true;
        }

        
        private void ChangeRALDEVIK_CELL_COMMENTTab(BELLERIA.BLL.Document.IRow row)
        {
            RALDEVIK_CELL_COMMENTControl_onTab.ChangeRowCollection((BELLERIA.BLL.Document.IRowCollection)((BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE)(row)).RALDEVIK_CELL_COMMENTCollection);

            if (row.IsNew && row.IsSynthetic)
            {
                BELLERIA.BLL.Document.IRow new_row = row.GetLocalized(String.Empty);
                tabPageRALDEVIK_CELL_COMMENT.Enabled = !new_row.IsNew;
            }
            else
                tabPageRALDEVIK_CELL_COMMENT.Enabled = !row.IsNew;

        }

        bool RALDEVIK_TREEHEADERTabInited = false;



        private void InitRALDEVIK_TREEHEADERTab(BELLERIA.BLL.Document.IRow row)
        {
            RALDEVIK_TREEHEADERControl_onTab.SettingsFile = Manager.SessionInfo.PathLayouts.EndsWith("\\") ? Manager.SessionInfo.PathLayouts + "PRIVONEX.RALDEVIK_TREEHEADEROnTab_" + documentControl_.Mode + "_.xml" : Manager.SessionInfo.PathLayouts + "\\PRIVONEX.RALDEVIK_TREEHEADEROnTab_" + documentControl_.Mode + "_.xml";
            RALDEVIK_TREEHEADERControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(BELLERIA.GUI.Win.Objects.PRIVONEX.RALDEVIK_TREEHEADERControlTab));
            RALDEVIK_TREEHEADERControl_onTab.TypeName = "RALDEVIK_TREEHEADER";
            RALDEVIK_TREEHEADERControl_onTab.Init(guiManager_, (BELLERIA.BLL.Document.IRowCollection)((BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE)(row)).RALDEVIK_TREEHEADERCollection, documentControl_, readOnly_, immediatelySave_);
            RALDEVIK_TREEHEADERControl_onTab.OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);

            if (row.IsNew && row.IsSynthetic)
            {
                BELLERIA.BLL.Document.IRow new_row = row.GetLocalized(String.Empty);
                tabPageRALDEVIK_TREEHEADER.Enabled = !new_row.IsNew;
            }
            else
                tabPageRALDEVIK_TREEHEADER.Enabled = !row.IsNew;

            RALDEVIK_TREEHEADERTabInited = true;
        }

        
        private void ChangeRALDEVIK_TREEHEADERTab(BELLERIA.BLL.Document.IRow row)
        {
            RALDEVIK_TREEHEADERControl_onTab.ChangeRowCollection((BELLERIA.BLL.Document.IRowCollection)((BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE)(row)).RALDEVIK_TREEHEADERCollection);

            if (row.IsNew && row.IsSynthetic)
            {
                BELLERIA.BLL.Document.IRow new_row = row.GetLocalized(String.Empty);
                tabPageRALDEVIK_TREEHEADER.Enabled = !new_row.IsNew;
            }
            else
                tabPageRALDEVIK_TREEHEADER.Enabled = !row.IsNew;

        }

        bool RALDEVIK_TREEROWSTabInited = false;



        private void InitRALDEVIK_TREEROWSTab(BELLERIA.BLL.Document.IRow row)
        {
            RALDEVIK_TREEROWSControl_onTab.SettingsFile = Manager.SessionInfo.PathLayouts.EndsWith("\\") ? Manager.SessionInfo.PathLayouts + "PRIVONEX.RALDEVIK_TREEROWSOnTab_" + documentControl_.Mode + "_.xml" : Manager.SessionInfo.PathLayouts + "\\PRIVONEX.RALDEVIK_TREEROWSOnTab_" + documentControl_.Mode + "_.xml";
            RALDEVIK_TREEROWSControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(BELLERIA.GUI.Win.Objects.PRIVONEX.RALDEVIK_TREEROWSControlTab));
            RALDEVIK_TREEROWSControl_onTab.TypeName = "RALDEVIK_TREEROWS";
            RALDEVIK_TREEROWSControl_onTab.Init(guiManager_, (BELLERIA.BLL.Document.IRowCollection)((BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE)(row)).RALDEVIK_TREEROWSCollection, documentControl_, readOnly_, immediatelySave_);
            RALDEVIK_TREEROWSControl_onTab.OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);

            if (row.IsNew && row.IsSynthetic)
            {
                BELLERIA.BLL.Document.IRow new_row = row.GetLocalized(String.Empty);
                tabPageRALDEVIK_TREEROWS.Enabled = !new_row.IsNew;
            }
            else
                tabPageRALDEVIK_TREEROWS.Enabled = !row.IsNew;

            RALDEVIK_TREEROWSTabInited = true;
        }

        
        private void ChangeRALDEVIK_TREEROWSTab(BELLERIA.BLL.Document.IRow row)
        {
            RALDEVIK_TREEROWSControl_onTab.ChangeRowCollection((BELLERIA.BLL.Document.IRowCollection)((BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE)(row)).RALDEVIK_TREEROWSCollection);

            if (row.IsNew && row.IsSynthetic)
            {
                BELLERIA.BLL.Document.IRow new_row = row.GetLocalized(String.Empty);
                tabPageRALDEVIK_TREEROWS.Enabled = !new_row.IsNew;
            }
            else
                tabPageRALDEVIK_TREEROWS.Enabled = !row.IsNew;

        }

        bool RALDEVIK_TABLE_PREVTabInited = false;



        private void InitRALDEVIK_TABLE_PREVTab(BELLERIA.BLL.Document.IRow row)
        {
            RALDEVIK_TABLE_PREVControl_onTab.SettingsFile = Manager.SessionInfo.PathLayouts.EndsWith("\\") ? Manager.SessionInfo.PathLayouts + "PRIVONEX.RALDEVIK_TABLE_PREVOnTab_" + documentControl_.Mode + "_.xml" : Manager.SessionInfo.PathLayouts + "\\PRIVONEX.RALDEVIK_TABLE_PREVOnTab_" + documentControl_.Mode + "_.xml";
            RALDEVIK_TABLE_PREVControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(BELLERIA.GUI.Win.Objects.PRIVONEX.RALDEVIK_TABLE_PREVControlTab));
            RALDEVIK_TABLE_PREVControl_onTab.TypeName = "RALDEVIK_TABLE_PREV";
            RALDEVIK_TABLE_PREVControl_onTab.Init(guiManager_, (BELLERIA.BLL.Document.IRowCollection)((BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE)(row)).RALDEVIK_TABLE_PREVCollection, documentControl_, readOnly_, immediatelySave_);
            RALDEVIK_TABLE_PREVControl_onTab.OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);

            if (row.IsNew && row.IsSynthetic)
            {
                BELLERIA.BLL.Document.IRow new_row = row.GetLocalized(String.Empty);
                tabPageRALDEVIK_TABLE_PREV.Enabled = !new_row.IsNew;
            }
            else
                tabPageRALDEVIK_TABLE_PREV.Enabled = !row.IsNew;

            RALDEVIK_TABLE_PREVTabInited = true;
        }

        
        private void ChangeRALDEVIK_TABLE_PREVTab(BELLERIA.BLL.Document.IRow row)
        {
            RALDEVIK_TABLE_PREVControl_onTab.ChangeRowCollection((BELLERIA.BLL.Document.IRowCollection)((BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE)(row)).RALDEVIK_TABLE_PREVCollection);

            if (row.IsNew && row.IsSynthetic)
            {
                BELLERIA.BLL.Document.IRow new_row = row.GetLocalized(String.Empty);
                tabPageRALDEVIK_TABLE_PREV.Enabled = !new_row.IsNew;
            }
            else
                tabPageRALDEVIK_TABLE_PREV.Enabled = !row.IsNew;

        }

        
        private void ChangeTabControls(BELLERIA.BLL.Document.IRow row)
        {
            LORRANIA_REPORT_TABLERowControl_onTab.ChangeRow(row, ReadOnly);            

            tabControlMain.SelectedTab = tabPageLORRANIA_REPORT_TABLEControl;
        }


        GUIRowCollectionAccess currentAllows = null;
        private bool checkAllows()
        {
			if(currentAllows==null)
			{
                if (documentControl_ != null)
                {
                    if (documentControl_.AllowedCollections.ContainsKey(typeName_))
                    {
                        currentAllows = documentControl_.AllowedCollections[rowCollection_.TypeName];
						if(!readOnly_)
						{
	                        readOnly_ = !currentAllows.AllowEdit;
						}
                    }
                }
				
			}
			if (currentAllows != null)
				return true;
			return false;
        }

        bool is_new = false;
        bool is_edit = false;

        #endregion



        private void Piece_OnItemSelect(object sender, BELLERIA.GUI.GUIEvents.ActiveItemArgument e)
        {
            Rise_OnItemSelect(e);
        }

        protected override void doLocalize(BELLERIA.GUI.Win.LocalizeParameters localizeParameters)
        {
            localizeParameters_in = localizeParameters;
            if (components_created)
                laterDoLocalize();
        }

        private void laterDoLocalize()
        {
            System.ComponentModel.ComponentResourceManager LORRANIA_REPORT_TABLEControlTab_resources =
                new System.ComponentModel.ComponentResourceManager(typeof(LORRANIA_REPORT_TABLEControlTab));



            LORRANIA_REPORT_TABLEControl.Localize(localizeParameters_in);
            LORRANIA_REPORT_TABLEControlTab_resources.ApplyResources(this.tabPageLORRANIA_REPORT_TABLEControl, "tabPageLORRANIA_REPORT_TABLEControl");
                LORRANIA_REPORT_TABLERowControl_onTab.Localize(localizeParameters_in);
            LORRANIA_REPORT_TABLE_HEADERControl_onTab.Localize(localizeParameters_in);
            LORRANIA_REPORT_TABLEControlTab_resources.ApplyResources(this.tabPageLORRANIA_REPORT_TABLE_HEADER, "tabPageLORRANIA_REPORT_TABLE_HEADER");
            LORRANIA_REPORT_TABLE_ROWControl_onTab.Localize(localizeParameters_in);
            LORRANIA_REPORT_TABLEControlTab_resources.ApplyResources(this.tabPageLORRANIA_REPORT_TABLE_ROW, "tabPageLORRANIA_REPORT_TABLE_ROW");
            IXRIFEN_RPORT_EXTRA_CELLSControl_onTab.Localize(localizeParameters_in);
            LORRANIA_REPORT_TABLEControlTab_resources.ApplyResources(this.tabPageIXRIFEN_RPORT_EXTRA_CELLS, "tabPageIXRIFEN_RPORT_EXTRA_CELLS");
            RALDEVIK_CELL_COMMENTControl_onTab.Localize(localizeParameters_in);
            LORRANIA_REPORT_TABLEControlTab_resources.ApplyResources(this.tabPageRALDEVIK_CELL_COMMENT, "tabPageRALDEVIK_CELL_COMMENT");
            RALDEVIK_TREEHEADERControl_onTab.Localize(localizeParameters_in);
            LORRANIA_REPORT_TABLEControlTab_resources.ApplyResources(this.tabPageRALDEVIK_TREEHEADER, "tabPageRALDEVIK_TREEHEADER");
            RALDEVIK_TREEROWSControl_onTab.Localize(localizeParameters_in);
            LORRANIA_REPORT_TABLEControlTab_resources.ApplyResources(this.tabPageRALDEVIK_TREEROWS, "tabPageRALDEVIK_TREEROWS");
            RALDEVIK_TABLE_PREVControl_onTab.Localize(localizeParameters_in);
            LORRANIA_REPORT_TABLEControlTab_resources.ApplyResources(this.tabPageRALDEVIK_TABLE_PREV, "tabPageRALDEVIK_TABLE_PREV");
        }

        private void LORRANIA_REPORT_TABLEControl_OnExternalStartAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            last_row = e.Row;
            is_new = true;
            is_edit = false;
            if (tabControlsInited_)
                ChangeTabControls(e.Row);
            else
                InitTabControls(e.Row);
            LORRANIA_REPORT_TABLEControl.Visible = false;
            tabControlMain.Visible = true;
            LORRANIA_REPORT_TABLERowControl_onTab.Focus();
        }

        private void LORRANIA_REPORT_TABLEControl_OnExternalStartEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            last_row = e.Row;
            is_new = false;
            is_edit = true;
            if (tabControlsInited_)
                ChangeTabControls(e.Row);
            else
                InitTabControls(e.Row);
            LORRANIA_REPORT_TABLEControl.Visible = false;
            tabControlMain.Visible = true;
            LORRANIA_REPORT_TABLERowControl_onTab.Focus();
        }

        private void LORRANIA_REPORT_TABLEControl_OnExternalStartView(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            last_row = e.Row;
            is_new = false;
            is_edit = true;
            if (tabControlsInited_)
                ChangeTabControls(e.Row);
            else
                InitTabControls(e.Row);
            LORRANIA_REPORT_TABLEControl.Visible = false;
            tabControlMain.Visible = true;
            LORRANIA_REPORT_TABLERowControl_onTab.Focus();
        }

        private void LORRANIA_REPORT_TABLERowControl_onTab_OnAfterSave(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
        {
            if (is_new)
            {
                tabPageLORRANIA_REPORT_TABLE_HEADER.Enabled = true;
                tabPageLORRANIA_REPORT_TABLE_ROW.Enabled = true;
                tabPageIXRIFEN_RPORT_EXTRA_CELLS.Enabled = true;
                tabPageRALDEVIK_CELL_COMMENT.Enabled = true;
                tabPageRALDEVIK_TREEHEADER.Enabled = true;
                tabPageRALDEVIK_TREEROWS.Enabled = true;
                tabPageRALDEVIK_TABLE_PREV.Enabled = true;

                LORRANIA_REPORT_TABLEControl.FinishAdd(e.Row, System.Windows.Forms.DialogResult.OK);
				is_new = false;
            }
            else
				LORRANIA_REPORT_TABLEControl.FinishEdit(e.Row, System.Windows.Forms.DialogResult.OK);
        }

        
        
        
        private void LORRANIA_REPORT_TABLERowControl_onTab_OnClose(object sender, EventArgs e)
        {
            last_row = null;
            is_new = false;
            is_edit = false;
            LORRANIA_REPORT_TABLEControl.Visible = true;
            tabControlMain.Visible = false;
        }

        private void tabPageLORRANIA_REPORT_TABLE_HEADER_Enter(object sender, EventArgs e)
        {
            if (LORRANIA_REPORT_TABLE_HEADERTabInited && LORRANIA_REPORT_TABLE_HEADERControl_onTab.Initialized)
                ChangeLORRANIA_REPORT_TABLE_HEADERTab(last_row);
            else
                InitLORRANIA_REPORT_TABLE_HEADERTab(last_row);
            LORRANIA_REPORT_TABLE_HEADERControl_onTab.ShowData(true);
            LORRANIA_REPORT_TABLE_HEADERControl_onTab.Focus();
        }
        
        private void tabPageLORRANIA_REPORT_TABLE_ROW_Enter(object sender, EventArgs e)
        {
            if (LORRANIA_REPORT_TABLE_ROWTabInited && LORRANIA_REPORT_TABLE_ROWControl_onTab.Initialized)
                ChangeLORRANIA_REPORT_TABLE_ROWTab(last_row);
            else
                InitLORRANIA_REPORT_TABLE_ROWTab(last_row);
            LORRANIA_REPORT_TABLE_ROWControl_onTab.ShowData(true);
            LORRANIA_REPORT_TABLE_ROWControl_onTab.Focus();
        }
        
        private void tabPageIXRIFEN_RPORT_EXTRA_CELLS_Enter(object sender, EventArgs e)
        {
            if (IXRIFEN_RPORT_EXTRA_CELLSTabInited && IXRIFEN_RPORT_EXTRA_CELLSControl_onTab.Initialized)
                ChangeIXRIFEN_RPORT_EXTRA_CELLSTab(last_row);
            else
                InitIXRIFEN_RPORT_EXTRA_CELLSTab(last_row);
            IXRIFEN_RPORT_EXTRA_CELLSControl_onTab.ShowData(true);
            IXRIFEN_RPORT_EXTRA_CELLSControl_onTab.Focus();
        }
        
        private void tabPageRALDEVIK_CELL_COMMENT_Enter(object sender, EventArgs e)
        {
            if (RALDEVIK_CELL_COMMENTTabInited && RALDEVIK_CELL_COMMENTControl_onTab.Initialized)
                ChangeRALDEVIK_CELL_COMMENTTab(last_row);
            else
                InitRALDEVIK_CELL_COMMENTTab(last_row);
            RALDEVIK_CELL_COMMENTControl_onTab.ShowData(true);
            RALDEVIK_CELL_COMMENTControl_onTab.Focus();
        }
        
        private void tabPageRALDEVIK_TREEHEADER_Enter(object sender, EventArgs e)
        {
            if (RALDEVIK_TREEHEADERTabInited && RALDEVIK_TREEHEADERControl_onTab.Initialized)
                ChangeRALDEVIK_TREEHEADERTab(last_row);
            else
                InitRALDEVIK_TREEHEADERTab(last_row);
            RALDEVIK_TREEHEADERControl_onTab.ShowData(true);
            RALDEVIK_TREEHEADERControl_onTab.Focus();
        }
        
        private void tabPageRALDEVIK_TREEROWS_Enter(object sender, EventArgs e)
        {
            if (RALDEVIK_TREEROWSTabInited && RALDEVIK_TREEROWSControl_onTab.Initialized)
                ChangeRALDEVIK_TREEROWSTab(last_row);
            else
                InitRALDEVIK_TREEROWSTab(last_row);
            RALDEVIK_TREEROWSControl_onTab.ShowData(true);
            RALDEVIK_TREEROWSControl_onTab.Focus();
        }
        
        private void tabPageRALDEVIK_TABLE_PREV_Enter(object sender, EventArgs e)
        {
            if (RALDEVIK_TABLE_PREVTabInited && RALDEVIK_TABLE_PREVControl_onTab.Initialized)
                ChangeRALDEVIK_TABLE_PREVTab(last_row);
            else
                InitRALDEVIK_TABLE_PREVTab(last_row);
            RALDEVIK_TABLE_PREVControl_onTab.ShowData(true);
            RALDEVIK_TABLE_PREVControl_onTab.Focus();
        }
        

        private void tabPageLORRANIA_REPORT_TABLEControl_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!loaded_)
                return;

            if (!LORRANIA_REPORT_TABLERowControl_onTab.CanChangeRow())
                e.Cancel = true;
        }

        private void tabControlMain_Click(object sender, EventArgs e)
        {
            if (tabControlMain.SelectedTab.Equals(tabPageLORRANIA_REPORT_TABLE_HEADER))
            {
                tabPageLORRANIA_REPORT_TABLE_HEADER_Enter(sender, e);
            }
            else
            if (tabControlMain.SelectedTab.Equals(tabPageLORRANIA_REPORT_TABLE_ROW))
            {
                tabPageLORRANIA_REPORT_TABLE_ROW_Enter(sender, e);
            }
            else
            if (tabControlMain.SelectedTab.Equals(tabPageIXRIFEN_RPORT_EXTRA_CELLS))
            {
                tabPageIXRIFEN_RPORT_EXTRA_CELLS_Enter(sender, e);
            }
            else
            if (tabControlMain.SelectedTab.Equals(tabPageRALDEVIK_CELL_COMMENT))
            {
                tabPageRALDEVIK_CELL_COMMENT_Enter(sender, e);
            }
            else
            if (tabControlMain.SelectedTab.Equals(tabPageRALDEVIK_TREEHEADER))
            {
                tabPageRALDEVIK_TREEHEADER_Enter(sender, e);
            }
            else
            if (tabControlMain.SelectedTab.Equals(tabPageRALDEVIK_TREEROWS))
            {
                tabPageRALDEVIK_TREEROWS_Enter(sender, e);
            }
            else
            if (tabControlMain.SelectedTab.Equals(tabPageRALDEVIK_TABLE_PREV))
            {
                tabPageRALDEVIK_TABLE_PREV_Enter(sender, e);
            }
        }

        
        public override void ChangeRowCollection(BELLERIA.BLL.Document.IRowCollection rowCollection)
        {
            base.ChangeRowCollection(rowCollection);
            LORRANIA_REPORT_TABLEControl.ChangeRowCollection(rowCollection);
            LORRANIA_REPORT_TABLEControl.Visible = true;
            tabControlMain.Visible = false;
        }

        public override void ChangeRow(BELLERIA.BLL.Document.IRow row)
        {
            base.ChangeRow(row);
            LORRANIA_REPORT_TABLEControl.Visible = true;
            tabControlMain.Visible = false;
        }



        private void LORRANIA_REPORT_TABLERowControl_onTab_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
        {
            Rise_OnLanguageChanged(sender, e);
        }

        #endregion FDControl



        #region Component Designer generated code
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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager LORRANIA_REPORT_TABLEControlTab_resources =
                new System.ComponentModel.ComponentResourceManager(typeof(LORRANIA_REPORT_TABLEControlTab));
            this.LORRANIA_REPORT_TABLEControl = new LORRANIA_REPORT_TABLEControlOnTab(GUIObjectManager, DocumentControl);
            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.tabPageLORRANIA_REPORT_TABLEControl = new System.Windows.Forms.TabPage();
                this.LORRANIA_REPORT_TABLERowControl_onTab = new LORRANIA_REPORT_TABLERowControl(GUIObjectManager);
            this.tabPageLORRANIA_REPORT_TABLE_HEADER = new System.Windows.Forms.TabPage();
            this.LORRANIA_REPORT_TABLE_HEADERControl_onTab = new LORRANIA_REPORT_TABLE_HEADERControlTab(GUIObjectManager, DocumentControl);
            this.tabPageLORRANIA_REPORT_TABLE_ROW = new System.Windows.Forms.TabPage();
            this.LORRANIA_REPORT_TABLE_ROWControl_onTab = new LORRANIA_REPORT_TABLE_ROWControlTab(GUIObjectManager, DocumentControl);
            this.tabPageIXRIFEN_RPORT_EXTRA_CELLS = new System.Windows.Forms.TabPage();
            this.IXRIFEN_RPORT_EXTRA_CELLSControl_onTab = new IXRIFEN_RPORT_EXTRA_CELLSControlTab(GUIObjectManager, DocumentControl);
            this.tabPageRALDEVIK_CELL_COMMENT = new System.Windows.Forms.TabPage();
            this.RALDEVIK_CELL_COMMENTControl_onTab = new RALDEVIK_CELL_COMMENTControlTab(GUIObjectManager, DocumentControl);
            this.tabPageRALDEVIK_TREEHEADER = new System.Windows.Forms.TabPage();
            this.RALDEVIK_TREEHEADERControl_onTab = new RALDEVIK_TREEHEADERControlTab(GUIObjectManager, DocumentControl);
            this.tabPageRALDEVIK_TREEROWS = new System.Windows.Forms.TabPage();
            this.RALDEVIK_TREEROWSControl_onTab = new RALDEVIK_TREEROWSControlTab(GUIObjectManager, DocumentControl);
            this.tabPageRALDEVIK_TABLE_PREV = new System.Windows.Forms.TabPage();
            this.RALDEVIK_TABLE_PREVControl_onTab = new RALDEVIK_TABLE_PREVControlTab(GUIObjectManager, DocumentControl);
            this.tabControlMain.SuspendLayout();
            this.tabPageLORRANIA_REPORT_TABLEControl.SuspendLayout();
            this.tabPageLORRANIA_REPORT_TABLE_HEADER.SuspendLayout();
            this.tabPageLORRANIA_REPORT_TABLE_ROW.SuspendLayout();
            this.tabPageIXRIFEN_RPORT_EXTRA_CELLS.SuspendLayout();
            this.tabPageRALDEVIK_CELL_COMMENT.SuspendLayout();
            this.tabPageRALDEVIK_TREEHEADER.SuspendLayout();
            this.tabPageRALDEVIK_TREEROWS.SuspendLayout();
            this.tabPageRALDEVIK_TABLE_PREV.SuspendLayout();
            this.SuspendLayout();
            // 
            // LORRANIA_REPORT_TABLEControl
            // 
            this.LORRANIA_REPORT_TABLEControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LORRANIA_REPORT_TABLEControl.ExternalRowEditor = true;
            this.LORRANIA_REPORT_TABLEControl.Location = new System.Drawing.Point(0, 0);
            this.LORRANIA_REPORT_TABLEControl.Name = "LORRANIA_REPORT_TABLEControl";
            this.LORRANIA_REPORT_TABLEControl.Size = new System.Drawing.Size(518, 258);
            this.LORRANIA_REPORT_TABLEControl.TabIndex = 0;
            this.LORRANIA_REPORT_TABLEControl.Visible = true;
            // 
            // tabControlMain
            // 
            this.tabControlMain.Controls.Add(this.tabPageLORRANIA_REPORT_TABLEControl);
            this.tabControlMain.Controls.Add(this.tabPageLORRANIA_REPORT_TABLE_HEADER);
            this.tabControlMain.Controls.Add(this.tabPageLORRANIA_REPORT_TABLE_ROW);
            this.tabControlMain.Controls.Add(this.tabPageIXRIFEN_RPORT_EXTRA_CELLS);
            this.tabControlMain.Controls.Add(this.tabPageRALDEVIK_CELL_COMMENT);
            this.tabControlMain.Controls.Add(this.tabPageRALDEVIK_TREEHEADER);
            this.tabControlMain.Controls.Add(this.tabPageRALDEVIK_TREEROWS);
            this.tabControlMain.Controls.Add(this.tabPageRALDEVIK_TABLE_PREV);
            this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlMain.Location = new System.Drawing.Point(0, 0);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Size = new System.Drawing.Size(518, 258);
            this.tabControlMain.TabIndex = 0;
            this.tabControlMain.Visible = false;
            this.tabControlMain.Click += new System.EventHandler(this.tabControlMain_Click);
            // 
            // tabPageLORRANIA_REPORT_TABLEControl
            // 
            this.tabPageLORRANIA_REPORT_TABLEControl.Controls.Add(this.LORRANIA_REPORT_TABLERowControl_onTab);
            this.tabPageLORRANIA_REPORT_TABLEControl.Location = new System.Drawing.Point(4, 22);
            this.tabPageLORRANIA_REPORT_TABLEControl.Name = "tabPageLORRANIA_REPORT_TABLEControl";
            this.tabPageLORRANIA_REPORT_TABLEControl.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageLORRANIA_REPORT_TABLEControl.Size = new System.Drawing.Size(510, 232);
            this.tabPageLORRANIA_REPORT_TABLEControl.TabIndex = 0;
            this.tabPageLORRANIA_REPORT_TABLEControl.Text = "tabPageLORRANIA_REPORT_TABLEControl";
            this.tabPageLORRANIA_REPORT_TABLEControl.UseVisualStyleBackColor = true;
            this.tabPageLORRANIA_REPORT_TABLEControl.Validating += new System.ComponentModel.CancelEventHandler(this.tabPageLORRANIA_REPORT_TABLEControl_Validating);
            // 
            // LORRANIA_REPORT_TABLERowControl_onTab
            // 
            this.LORRANIA_REPORT_TABLERowControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LORRANIA_REPORT_TABLERowControl_onTab.Location = new System.Drawing.Point(3, 3);
            this.LORRANIA_REPORT_TABLERowControl_onTab.Name = "LORRANIA_REPORT_TABLERowControl_onTab";
            this.LORRANIA_REPORT_TABLERowControl_onTab.ShowClose = true;
            this.LORRANIA_REPORT_TABLERowControl_onTab.ShowSave = true;
            this.LORRANIA_REPORT_TABLERowControl_onTab.Size = new System.Drawing.Size(504, 226);
            this.LORRANIA_REPORT_TABLERowControl_onTab.TabIndex = 0;
            // 
            // tabPageLORRANIA_REPORT_TABLE_HEADER
            // 
            this.tabPageLORRANIA_REPORT_TABLE_HEADER.Controls.Add(this.LORRANIA_REPORT_TABLE_HEADERControl_onTab);
            this.tabPageLORRANIA_REPORT_TABLE_HEADER.Location = new System.Drawing.Point(4, 22);
            this.tabPageLORRANIA_REPORT_TABLE_HEADER.Name = "tabPageLORRANIA_REPORT_TABLE_HEADER";
            this.tabPageLORRANIA_REPORT_TABLE_HEADER.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageLORRANIA_REPORT_TABLE_HEADER.Size = new System.Drawing.Size(510, 232);
            this.tabPageLORRANIA_REPORT_TABLE_HEADER.TabIndex = 1;
            this.tabPageLORRANIA_REPORT_TABLE_HEADER.Text = "tabPageLORRANIA_REPORT_TABLE_HEADER";
            this.tabPageLORRANIA_REPORT_TABLE_HEADER.UseVisualStyleBackColor = true;
            this.tabPageLORRANIA_REPORT_TABLE_HEADER.Enter += new System.EventHandler(this.tabPageLORRANIA_REPORT_TABLE_HEADER_Enter);
            // 
            // LORRANIA_REPORT_TABLE_HEADERControl_onTab
            // 
            this.LORRANIA_REPORT_TABLE_HEADERControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LORRANIA_REPORT_TABLE_HEADERControl_onTab.ExternalRowEditor = true;
            this.LORRANIA_REPORT_TABLE_HEADERControl_onTab.Location = new System.Drawing.Point(3, 3);
            this.LORRANIA_REPORT_TABLE_HEADERControl_onTab.Name = "LORRANIA_REPORT_TABLE_HEADERControl_onTab";
            this.LORRANIA_REPORT_TABLE_HEADERControl_onTab.Size = new System.Drawing.Size(504, 226);
            this.LORRANIA_REPORT_TABLE_HEADERControl_onTab.TabIndex = 0;
            // 
            // tabPageLORRANIA_REPORT_TABLE_ROW
            // 
            this.tabPageLORRANIA_REPORT_TABLE_ROW.Controls.Add(this.LORRANIA_REPORT_TABLE_ROWControl_onTab);
            this.tabPageLORRANIA_REPORT_TABLE_ROW.Location = new System.Drawing.Point(4, 22);
            this.tabPageLORRANIA_REPORT_TABLE_ROW.Name = "tabPageLORRANIA_REPORT_TABLE_ROW";
            this.tabPageLORRANIA_REPORT_TABLE_ROW.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageLORRANIA_REPORT_TABLE_ROW.Size = new System.Drawing.Size(510, 232);
            this.tabPageLORRANIA_REPORT_TABLE_ROW.TabIndex = 1;
            this.tabPageLORRANIA_REPORT_TABLE_ROW.Text = "tabPageLORRANIA_REPORT_TABLE_ROW";
            this.tabPageLORRANIA_REPORT_TABLE_ROW.UseVisualStyleBackColor = true;
            this.tabPageLORRANIA_REPORT_TABLE_ROW.Enter += new System.EventHandler(this.tabPageLORRANIA_REPORT_TABLE_ROW_Enter);
            // 
            // LORRANIA_REPORT_TABLE_ROWControl_onTab
            // 
            this.LORRANIA_REPORT_TABLE_ROWControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LORRANIA_REPORT_TABLE_ROWControl_onTab.ExternalRowEditor = true;
            this.LORRANIA_REPORT_TABLE_ROWControl_onTab.Location = new System.Drawing.Point(3, 3);
            this.LORRANIA_REPORT_TABLE_ROWControl_onTab.Name = "LORRANIA_REPORT_TABLE_ROWControl_onTab";
            this.LORRANIA_REPORT_TABLE_ROWControl_onTab.Size = new System.Drawing.Size(504, 226);
            this.LORRANIA_REPORT_TABLE_ROWControl_onTab.TabIndex = 0;
            // 
            // tabPageIXRIFEN_RPORT_EXTRA_CELLS
            // 
            this.tabPageIXRIFEN_RPORT_EXTRA_CELLS.Controls.Add(this.IXRIFEN_RPORT_EXTRA_CELLSControl_onTab);
            this.tabPageIXRIFEN_RPORT_EXTRA_CELLS.Location = new System.Drawing.Point(4, 22);
            this.tabPageIXRIFEN_RPORT_EXTRA_CELLS.Name = "tabPageIXRIFEN_RPORT_EXTRA_CELLS";
            this.tabPageIXRIFEN_RPORT_EXTRA_CELLS.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageIXRIFEN_RPORT_EXTRA_CELLS.Size = new System.Drawing.Size(510, 232);
            this.tabPageIXRIFEN_RPORT_EXTRA_CELLS.TabIndex = 1;
            this.tabPageIXRIFEN_RPORT_EXTRA_CELLS.Text = "tabPageIXRIFEN_RPORT_EXTRA_CELLS";
            this.tabPageIXRIFEN_RPORT_EXTRA_CELLS.UseVisualStyleBackColor = true;
            this.tabPageIXRIFEN_RPORT_EXTRA_CELLS.Enter += new System.EventHandler(this.tabPageIXRIFEN_RPORT_EXTRA_CELLS_Enter);
            // 
            // IXRIFEN_RPORT_EXTRA_CELLSControl_onTab
            // 
            this.IXRIFEN_RPORT_EXTRA_CELLSControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.IXRIFEN_RPORT_EXTRA_CELLSControl_onTab.ExternalRowEditor = true;
            this.IXRIFEN_RPORT_EXTRA_CELLSControl_onTab.Location = new System.Drawing.Point(3, 3);
            this.IXRIFEN_RPORT_EXTRA_CELLSControl_onTab.Name = "IXRIFEN_RPORT_EXTRA_CELLSControl_onTab";
            this.IXRIFEN_RPORT_EXTRA_CELLSControl_onTab.Size = new System.Drawing.Size(504, 226);
            this.IXRIFEN_RPORT_EXTRA_CELLSControl_onTab.TabIndex = 0;
            // 
            // tabPageRALDEVIK_CELL_COMMENT
            // 
            this.tabPageRALDEVIK_CELL_COMMENT.Controls.Add(this.RALDEVIK_CELL_COMMENTControl_onTab);
            this.tabPageRALDEVIK_CELL_COMMENT.Location = new System.Drawing.Point(4, 22);
            this.tabPageRALDEVIK_CELL_COMMENT.Name = "tabPageRALDEVIK_CELL_COMMENT";
            this.tabPageRALDEVIK_CELL_COMMENT.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageRALDEVIK_CELL_COMMENT.Size = new System.Drawing.Size(510, 232);
            this.tabPageRALDEVIK_CELL_COMMENT.TabIndex = 1;
            this.tabPageRALDEVIK_CELL_COMMENT.Text = "tabPageRALDEVIK_CELL_COMMENT";
            this.tabPageRALDEVIK_CELL_COMMENT.UseVisualStyleBackColor = true;
            this.tabPageRALDEVIK_CELL_COMMENT.Enter += new System.EventHandler(this.tabPageRALDEVIK_CELL_COMMENT_Enter);
            // 
            // RALDEVIK_CELL_COMMENTControl_onTab
            // 
            this.RALDEVIK_CELL_COMMENTControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RALDEVIK_CELL_COMMENTControl_onTab.ExternalRowEditor = true;
            this.RALDEVIK_CELL_COMMENTControl_onTab.Location = new System.Drawing.Point(3, 3);
            this.RALDEVIK_CELL_COMMENTControl_onTab.Name = "RALDEVIK_CELL_COMMENTControl_onTab";
            this.RALDEVIK_CELL_COMMENTControl_onTab.Size = new System.Drawing.Size(504, 226);
            this.RALDEVIK_CELL_COMMENTControl_onTab.TabIndex = 0;
            // 
            // tabPageRALDEVIK_TREEHEADER
            // 
            this.tabPageRALDEVIK_TREEHEADER.Controls.Add(this.RALDEVIK_TREEHEADERControl_onTab);
            this.tabPageRALDEVIK_TREEHEADER.Location = new System.Drawing.Point(4, 22);
            this.tabPageRALDEVIK_TREEHEADER.Name = "tabPageRALDEVIK_TREEHEADER";
            this.tabPageRALDEVIK_TREEHEADER.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageRALDEVIK_TREEHEADER.Size = new System.Drawing.Size(510, 232);
            this.tabPageRALDEVIK_TREEHEADER.TabIndex = 1;
            this.tabPageRALDEVIK_TREEHEADER.Text = "tabPageRALDEVIK_TREEHEADER";
            this.tabPageRALDEVIK_TREEHEADER.UseVisualStyleBackColor = true;
            this.tabPageRALDEVIK_TREEHEADER.Enter += new System.EventHandler(this.tabPageRALDEVIK_TREEHEADER_Enter);
            // 
            // RALDEVIK_TREEHEADERControl_onTab
            // 
            this.RALDEVIK_TREEHEADERControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RALDEVIK_TREEHEADERControl_onTab.ExternalRowEditor = true;
            this.RALDEVIK_TREEHEADERControl_onTab.Location = new System.Drawing.Point(3, 3);
            this.RALDEVIK_TREEHEADERControl_onTab.Name = "RALDEVIK_TREEHEADERControl_onTab";
            this.RALDEVIK_TREEHEADERControl_onTab.Size = new System.Drawing.Size(504, 226);
            this.RALDEVIK_TREEHEADERControl_onTab.TabIndex = 0;
            // 
            // tabPageRALDEVIK_TREEROWS
            // 
            this.tabPageRALDEVIK_TREEROWS.Controls.Add(this.RALDEVIK_TREEROWSControl_onTab);
            this.tabPageRALDEVIK_TREEROWS.Location = new System.Drawing.Point(4, 22);
            this.tabPageRALDEVIK_TREEROWS.Name = "tabPageRALDEVIK_TREEROWS";
            this.tabPageRALDEVIK_TREEROWS.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageRALDEVIK_TREEROWS.Size = new System.Drawing.Size(510, 232);
            this.tabPageRALDEVIK_TREEROWS.TabIndex = 1;
            this.tabPageRALDEVIK_TREEROWS.Text = "tabPageRALDEVIK_TREEROWS";
            this.tabPageRALDEVIK_TREEROWS.UseVisualStyleBackColor = true;
            this.tabPageRALDEVIK_TREEROWS.Enter += new System.EventHandler(this.tabPageRALDEVIK_TREEROWS_Enter);
            // 
            // RALDEVIK_TREEROWSControl_onTab
            // 
            this.RALDEVIK_TREEROWSControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RALDEVIK_TREEROWSControl_onTab.ExternalRowEditor = true;
            this.RALDEVIK_TREEROWSControl_onTab.Location = new System.Drawing.Point(3, 3);
            this.RALDEVIK_TREEROWSControl_onTab.Name = "RALDEVIK_TREEROWSControl_onTab";
            this.RALDEVIK_TREEROWSControl_onTab.Size = new System.Drawing.Size(504, 226);
            this.RALDEVIK_TREEROWSControl_onTab.TabIndex = 0;
            // 
            // tabPageRALDEVIK_TABLE_PREV
            // 
            this.tabPageRALDEVIK_TABLE_PREV.Controls.Add(this.RALDEVIK_TABLE_PREVControl_onTab);
            this.tabPageRALDEVIK_TABLE_PREV.Location = new System.Drawing.Point(4, 22);
            this.tabPageRALDEVIK_TABLE_PREV.Name = "tabPageRALDEVIK_TABLE_PREV";
            this.tabPageRALDEVIK_TABLE_PREV.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageRALDEVIK_TABLE_PREV.Size = new System.Drawing.Size(510, 232);
            this.tabPageRALDEVIK_TABLE_PREV.TabIndex = 1;
            this.tabPageRALDEVIK_TABLE_PREV.Text = "tabPageRALDEVIK_TABLE_PREV";
            this.tabPageRALDEVIK_TABLE_PREV.UseVisualStyleBackColor = true;
            this.tabPageRALDEVIK_TABLE_PREV.Enter += new System.EventHandler(this.tabPageRALDEVIK_TABLE_PREV_Enter);
            // 
            // RALDEVIK_TABLE_PREVControl_onTab
            // 
            this.RALDEVIK_TABLE_PREVControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RALDEVIK_TABLE_PREVControl_onTab.ExternalRowEditor = true;
            this.RALDEVIK_TABLE_PREVControl_onTab.Location = new System.Drawing.Point(3, 3);
            this.RALDEVIK_TABLE_PREVControl_onTab.Name = "RALDEVIK_TABLE_PREVControl_onTab";
            this.RALDEVIK_TABLE_PREVControl_onTab.Size = new System.Drawing.Size(504, 226);
            this.RALDEVIK_TABLE_PREVControl_onTab.TabIndex = 0;
            // 
            // LORRANIA_REPORT_TABLEControlTab
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.LORRANIA_REPORT_TABLEControl);
            this.Controls.Add(this.tabControlMain);
            this.Name = "LORRANIA_REPORT_TABLEControlTab";
            this.Size = new System.Drawing.Size(518, 258);
            this.LORRANIA_REPORT_TABLEControl.ResumeLayout(false);
            this.tabControlMain.ResumeLayout(false);
            this.tabPageLORRANIA_REPORT_TABLEControl.ResumeLayout(false);
            this.tabPageLORRANIA_REPORT_TABLE_HEADER.ResumeLayout(false);
            this.tabPageLORRANIA_REPORT_TABLE_ROW.ResumeLayout(false);
            this.tabPageIXRIFEN_RPORT_EXTRA_CELLS.ResumeLayout(false);
            this.tabPageRALDEVIK_CELL_COMMENT.ResumeLayout(false);
            this.tabPageRALDEVIK_TREEHEADER.ResumeLayout(false);
            this.tabPageRALDEVIK_TREEROWS.ResumeLayout(false);
            this.tabPageRALDEVIK_TABLE_PREV.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        
    }
}
