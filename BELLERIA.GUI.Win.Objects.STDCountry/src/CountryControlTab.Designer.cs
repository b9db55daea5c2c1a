using BELLERIA.GUI.Win.Common;
using System.ComponentModel;

namespace BELLERIA.GUI.Win.Objects.STDCountry
{
  public class CountryControlTab : RowCollectionControlBase
	{
    private CountryControlOnTab CountryControl;

		private System.Windows.Forms.TabControl tabControlMain;
		private System.Windows.Forms.TabPage tabPageCountryControl;
    private CountryRowControl CountryRowControl_onTab;

		public CountryControlTab()
      : this(null, null)
		{
		}

		BackgroundWorker init_worker = null;
		bool tabControlsInited_ = false;

    BELLERIA.BLL.Document.IRow last_row = null;

    bool components_created = false;

    private BELLERIA.GUI.Win.LocalizeParameters localizeParameters_in = null;

		public CountryControlTab(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
		{
			GUIObjectManager_ = guiObjectManager;
			documentControl_ = documentControl;
			
      if (!DesignMode && (GUIObjectManager_ != null)) 
			{
        FDInitializeComponents();
			}
			else	InitializeComponent();
		}

		private void FDInitializeComponents() 
		{
      if (!components_created)
			{
        System.Diagnostics.Debug.WriteLine("CountryControlTab - controls created");

				InitializeComponent();
				if (localizeParameters_in != null)	laterDoLocalize();
        this.Localize(new BELLERIA.GUI.Win.LocalizeParameters(System.Windows.Forms.Application.CurrentCulture,false,true,false));

        CountryControl.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
        CountryRowControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);

				components_created = true;			
			}
		}

        private void Control_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
        {
            base.Rise_OnLanguageChanged(sender, e);
        }
        bool loaded_ = false;

        public bool Loaded
        {
            get { return loaded_; }
        }

        public void ShowData() { ShowData(true); }

				public void ShowData(bool synchronized)
				{
					if (loaded_)
					{
            CountryControl.Visible = true;
            tabControlMain.Visible = false;
					}
					else
					if(synchronized)
					{
						InitFDControls();
					}
					else
					{
						if (init_worker == null) 
						{
							init_worker = new BackgroundWorker();
							init_worker.DoWork += new DoWorkEventHandler(init_worker_DoWork);
							init_worker.RunWorkerAsync();
						}
					}
				}

				public delegate void OnEndHandler();

				void init_worker_DoWork(object sender, DoWorkEventArgs e)
				{
					System.Windows.Forms.Application.CurrentCulture = Manager.InterfaceCultureInfo;
					System.Threading.Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
					System.Threading.Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;
					if (InvokeRequired)
						Invoke(new OnEndHandler(InitFDControls));
					else
						InitFDControls();
				}
				private void OnEnd_Loading()
				{
					if (InvokeRequired)
					{
						OnEndHandler d = new OnEndHandler(OnEnd_Loading);
						Invoke(d, new object[] {});
						return;
					}
          CountryRowControl_onTab.Visible = true;
					loaded_ = true;
					this.Refresh();
					if (this.Focused) Rise_OnItemSelect(new BELLERIA.GUI.GUIEvents.ActiveItemArgument(BELLERIA.GUI.GUIEvents.ActiveItemArgument.ActiveItemType.IRowCollectionControl,this));
				}

				private void InitFDControls()
				{
					FDInitializeComponents();
					checkAllows();

          SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\") ? manager_.SessionInfo.PathLayouts+@"STDCountry.CountryTabControl_"+documentControl_.Mode+"_.xml" : manager_.SessionInfo.PathLayouts+@"\STDCountry.CountryTabControl_"+documentControl_.Mode+"_.xml";
          
          CountryControl.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(CountryControlTab));
          CountryControl.Init(guiManager_,rowCollection_,documentControl_,readOnly_,true);
          
          CountryControl.OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);
          CountryControl.OnExternalStartAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(CountryControl_OnExternalStartAdd);
          CountryControl.OnExternalStartEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(CountryControl_OnExternalStartEdit);
          CountryControl.OnExternalStartView += new BELLERIA.GUI.GUIEvents.RowEventHandler(CountryControl_OnExternalStartView);
        
					(this as IControlLocalizable).Localize(new BELLERIA.GUI.Win.LocalizeParameters(System.Windows.Forms.Application.CurrentCulture,true,true,false,false));

          CountryControl.ShowData();
          
          lock (this)
						OnEnd_Loading();
					
				}

				private void InitTabControls(BELLERIA.BLL.Document.IRow row)
				{
					FDInitializeComponents();
					checkAllows();
          
          this.CountryRowControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(CountryControlTab));
					this.CountryRowControl_onTab.ParentRowCollectionControl = this;
					this.CountryRowControl_onTab.Init(guiManager_, row, rowCollection_, documentControl_, readOnly_); 
          
					this.CountryRowControl_onTab.OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);
					this.CountryRowControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(CountryRowControl_onTab_OnLanguageChanged);
					this.CountryRowControl_onTab.OnClose += new System.EventHandler(CountryRowControl_onTab_OnClose);
          this.CountryRowControl_onTab.OnAfterSave += new BELLERIA.GUI.GUIEvents.RowEventHandler(CountryRowControl_onTab_OnAfterSave);
          
          (this as IControlLocalizable).Localize(new BELLERIA.GUI.Win.LocalizeParameters(System.Windows.Forms.Application.CurrentCulture,false,true,false,true));
					tabControlsInited_ = true;
					OnEnd_Loading();
				}

				private void ChangeTabControls(BELLERIA.BLL.Document.IRow row)
				{
          CountryRowControl_onTab.ChangeRow(row, ReadOnly);
					tabControlMain.SelectedTab = tabPageCountryControl;
				}

		private GUIRowCollectionAccess currentAllows = null;

		private bool checkAllows()
		{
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

			if( currentAllows != null ) return true;
			else return false;
      
		}

		private void Piece_OnItemSelect(object sender, BELLERIA.GUI.GUIEvents.ActiveItemArgument e)
		{
			Rise_OnItemSelect(e);
		}

		protected override void doLocalize(BELLERIA.GUI.Win.LocalizeParameters localizeParameters)
		{	
			localizeParameters_in = localizeParameters;
			if (components_created)	laterDoLocalize();
		}

		private void laterDoLocalize()
		{
			System.ComponentModel.ComponentResourceManager manager = new System.ComponentModel.ComponentResourceManager(typeof(CountryControlTab));
			CountryControl.Localize(localizeParameters_in);
			manager.ApplyResources(this.tabPageCountryControl, "tabPageCountryControl");
			this.CountryRowControl_onTab.Localize(localizeParameters_in);
		}

    private void CountryControl_OnExternalStartAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
    {
      last_row = e.Row;
      is_new = true; is_edit = false;

			if (tabControlsInited_) ChangeTabControls(e.Row); else InitTabControls(e.Row);

			CountryControl.Visible = false;
			tabControlMain.Visible = true;
			CountryRowControl_onTab.Focus();
    }

    private void CountryControl_OnExternalStartEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
    {
      last_row = e.Row;
      is_new = false; is_edit = true;

			if (tabControlsInited_) ChangeTabControls(e.Row); else InitTabControls(e.Row);

			CountryControl.Visible = false;
			tabControlMain.Visible = true;
			CountryRowControl_onTab.Focus();
    }

		private void CountryControl_OnExternalStartView(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			last_row = e.Row;
			is_new = false; is_edit = true;

			if (tabControlsInited_) ChangeTabControls(e.Row); else InitTabControls(e.Row);

			CountryControl.Visible = false;
			tabControlMain.Visible = true;
			CountryRowControl_onTab.Focus();
		}
    
    private void CountryRowControl_onTab_OnAfterSave(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
    {
			if (is_new)
			{
        CountryControl.FinishAdd(e.Row, System.Windows.Forms.DialogResult.OK);
				is_new = false;
			}
      else
        CountryControl.FinishEdit(e.Row, System.Windows.Forms.DialogResult.OK);

    }
    private void CountryRowControl_onTab_OnClose(object sender, System.EventArgs e)
    {
			last_row = null;
			is_new = false; is_edit = false;

			CountryControl.Visible = true;
			tabControlMain.Visible = false;
    }

    private void tabPageCountryControl_Validating(object sender, System.ComponentModel.CancelEventArgs e)
    {
			if (!loaded_)	return;
      if (!CountryRowControl_onTab.CanChangeRow())  e.Cancel = true;
    }

    private void tabControlMain_Click(object sender, System.EventArgs e)
    {
    }

    bool is_new = false;
    bool is_edit = false;

		public override void ChangeRowCollection(BELLERIA.BLL.Document.IRowCollection rowCollection)
		{
			base.ChangeRowCollection(rowCollection);
			CountryControl.ChangeRowCollection(rowCollection);
			CountryControl.Visible = true;
			tabControlMain.Visible = false;
		}

		public override void ChangeRow(BELLERIA.BLL.Document.IRow row)
		{
			base.ChangeRow(row);
			CountryControl.Visible = true;
			tabControlMain.Visible = false;
		}

    private void CountryRowControl_onTab_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
    {
      base.Rise_OnLanguageChanged(sender,e);
    }

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
      if( disposing )
      {
        if(components != null)
        {
          components.Dispose();
        }
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    /// <summary>
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CountryControlTab));
      this.CountryControl = new CountryControlOnTab(GUIObjectManager, DocumentControl);
      this.tabControlMain = new System.Windows.Forms.TabControl();
      this.tabPageCountryControl = new System.Windows.Forms.TabPage();
      this.tabPageCountryControl.SuspendLayout();
      this.CountryRowControl_onTab = new CountryRowControl(GUIObjectManager);
      this.tabControlMain.SuspendLayout();
      this.SuspendLayout();
      // 
      // CountryControl
      // 
      this.CountryControl.Dock = System.Windows.Forms.DockStyle.Fill;
      this.CountryControl.Location = new System.Drawing.Point(0, 0);
      this.CountryControl.Name = "CountryControl";
      this.CountryControl.Visible = true;
      this.CountryControl.Size = new System.Drawing.Size(518, 258);
      this.CountryControl.TabIndex = 0;
      this.CountryControl.ExternalRowEditor = true;
      // 
      // tabControlMain
      // 
      this.tabControlMain.Controls.Add(this.tabPageCountryControl);
      this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tabControlMain.Location = new System.Drawing.Point(0, 0);
      this.tabControlMain.Name = "tabControlMain";
      this.tabControlMain.SelectedIndex = 0;
      this.tabControlMain.Visible = false;
      this.tabControlMain.Size = new System.Drawing.Size(518, 258);
      this.tabControlMain.TabIndex = 0;
      this.tabControlMain.Click += new System.EventHandler(this.tabControlMain_Click);
      // 
      // tabPageCountryControl
      // 
      this.tabPageCountryControl.Controls.Add(this.CountryRowControl_onTab);
      this.tabPageCountryControl.Location = new System.Drawing.Point(4, 22);
      this.tabPageCountryControl.Name = "tabPageCountryControl";
      this.tabPageCountryControl.Padding = new System.Windows.Forms.Padding(3);
      this.tabPageCountryControl.Size = new System.Drawing.Size(510, 232);
      this.tabPageCountryControl.TabIndex = 0;
      this.tabPageCountryControl.Text = "tabPageCountryControl";
      this.tabPageCountryControl.UseVisualStyleBackColor = true;
      this.tabPageCountryControl.Validating += new System.ComponentModel.CancelEventHandler(this.tabPageCountryControl_Validating);
      // 
      // CountryRowControl_onTab
      // 
      this.CountryRowControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
      this.CountryRowControl_onTab.Location = new System.Drawing.Point(3, 3);
      this.CountryRowControl_onTab.Name = "CountryRowControl_onTab";
      this.CountryRowControl_onTab.ShowClose = true;
      this.CountryRowControl_onTab.ShowSave = true;
      this.CountryRowControl_onTab.Size = new System.Drawing.Size(504, 226);
      this.CountryRowControl_onTab.TabIndex = 0;
      // 
      // CountryControlTab
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.CountryControl);
      this.Controls.Add(this.tabControlMain);
      this.Name = "CountryControlTab";
      this.Size = new System.Drawing.Size(518, 258);
      this.CountryControl.ResumeLayout(false);
      this.tabControlMain.ResumeLayout(false);
      this.tabPageCountryControl.ResumeLayout(false);
      this.ResumeLayout(false);
    }
    #endregion
	}
}
