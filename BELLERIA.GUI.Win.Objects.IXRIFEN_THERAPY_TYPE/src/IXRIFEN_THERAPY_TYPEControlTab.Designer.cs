using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using BELLERIA.BLL;
using BELLERIA.BLL.Document;
using BELLERIA.Resources;


namespace BELLERIA.GUI.Win.Objects.IXRIFEN_THERAPY_TYPE
{
  public class IXRIFEN_THERAPY_TYPEControlTab : RowCollectionControlBase
  {
    private IXRIFEN_THERAPY_TYPEControlOnTab IXRIFEN_THERAPY_TYPEControl;
    private TabControl tabControlMain;
    private TabPage tabPageIXRIFEN_THERAPY_TYPEControl;
    private IXRIFEN_THERAPY_TYPERowControl IXRIFEN_THERAPY_TYPERowControl_onTab;
    public IXRIFEN_THERAPY_TYPEControlTab()
      : this(null, null)
    {
    }

    private System.ComponentModel.BackgroundWorker init_worker = null;
    public delegate void OnEndHandler();
    private bool tabControlsInited_ = false;

    private IRow last_row = null;

    private bool components_created = false;
    private LocalizeParameters localizeParameters_in = null;

    private bool loaded_ = false;


    GUIRowCollectionAccess currentAllows = null;
    private bool is_new = false;
    private bool is_edit = false;

    private System.ComponentModel.IContainer components = null;

    public IXRIFEN_THERAPY_TYPEControlTab(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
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
        Debug.WriteLine("IXRIFEN_THERAPY_TYPEControlTab - controls created");
        InitializeComponent();
        if (localizeParameters_in != null) laterDoLocalize();
        Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));
        IXRIFEN_THERAPY_TYPEControl.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
        IXRIFEN_THERAPY_TYPERowControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
        components_created = true;
      }
    }


    private void Control_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
    {
      Rise_OnLanguageChanged(sender, e);
    }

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
        IXRIFEN_THERAPY_TYPEControl.Visible = true;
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
            init_worker = new System.ComponentModel.BackgroundWorker();
            init_worker.DoWork += new System.ComponentModel.DoWorkEventHandler(init_worker_DoWork);
            init_worker.RunWorkerAsync();
          }
        }
      }
    }

    private void init_worker_DoWork(object sender, DoWorkEventArgs e)
    {
      Application.CurrentCulture = Manager.InterfaceCultureInfo;
      System.Threading.Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
      System.Threading.Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;
      if (InvokeRequired) Invoke(new OnEndHandler(InitFDControls)); else InitFDControls();
    }

    private void OnEnd_Loading()
    {
      if (InvokeRequired)
      {
        OnEndHandler d = new OnEndHandler(OnEnd_Loading);
        Invoke(d, new object[] { });
      }
      else
      {
        IXRIFEN_THERAPY_TYPERowControl_onTab.Visible = true;
        loaded_ = true;
        Refresh();
        if (Focused) Rise_OnItemSelect(new BELLERIA.GUI.GUIEvents.ActiveItemArgument(BELLERIA.GUI.GUIEvents.ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
      }
    }

    private void InitFDControls()
    {
      FDInitializeComponents();
      checkAllows();

      SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith(@"\") ? manager_.SessionInfo.PathLayouts + @"IXRIFEN_THERAPY_TYPE.IXRIFEN_THERAPY_TYPETabControl_" + documentControl_.Mode + "_.xml" : manager_.SessionInfo.PathLayouts + @"\IXRIFEN_THERAPY_TYPE.IXRIFEN_THERAPY_TYPETabControl_" + documentControl_.Mode + "_.xml";


			IXRIFEN_THERAPY_TYPEControl.InterfaceResourceSet = new ComponentResourceManager(typeof(IXRIFEN_THERAPY_TYPEControlTab));
      IXRIFEN_THERAPY_TYPEControl.Init(guiManager_, rowCollection_, documentControl_, readOnly_, true);
      IXRIFEN_THERAPY_TYPEControl.OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);
      IXRIFEN_THERAPY_TYPEControl.OnExternalStartAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(IXRIFEN_THERAPY_TYPEControl_OnExternalStartAdd);
      IXRIFEN_THERAPY_TYPEControl.OnExternalStartEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(IXRIFEN_THERAPY_TYPEControl_OnExternalStartEdit);
      IXRIFEN_THERAPY_TYPEControl.OnExternalStartView += new BELLERIA.GUI.GUIEvents.RowEventHandler(IXRIFEN_THERAPY_TYPEControl_OnExternalStartView);

      Localize(new LocalizeParameters(Application.CurrentCulture, true, true, false, false));
      IXRIFEN_THERAPY_TYPEControl.ShowData();
      lock (this)
      {
        OnEnd_Loading();
      }
    }

    private void InitTabControls(IRow row)
    {
      FDInitializeComponents();
      checkAllows();

      IXRIFEN_THERAPY_TYPERowControl_onTab.InterfaceResourceSet = new ComponentResourceManager(typeof(IXRIFEN_THERAPY_TYPEControlTab));
      IXRIFEN_THERAPY_TYPERowControl_onTab.ParentRowCollectionControl = this;
      IXRIFEN_THERAPY_TYPERowControl_onTab.Init(guiManager_, row, rowCollection_, documentControl_, readOnly_);
      IXRIFEN_THERAPY_TYPERowControl_onTab.OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);
      IXRIFEN_THERAPY_TYPERowControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(IXRIFEN_THERAPY_TYPERowControl_onTab_OnLanguageChanged);
      IXRIFEN_THERAPY_TYPERowControl_onTab.OnClose += new System.EventHandler(IXRIFEN_THERAPY_TYPERowControl_onTab_OnClose);
      IXRIFEN_THERAPY_TYPERowControl_onTab.OnAfterSave += new BELLERIA.GUI.GUIEvents.RowEventHandler(IXRIFEN_THERAPY_TYPERowControl_onTab_OnAfterSave);
      Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false, true));
      tabControlsInited_ = true;
      OnEnd_Loading();
    }

    private void ChangeTabControls(IRow row)
    {
      IXRIFEN_THERAPY_TYPERowControl_onTab.ChangeRow(row, ReadOnly);
      tabControlMain.SelectedTab = tabPageIXRIFEN_THERAPY_TYPEControl;
    }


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
      if (currentAllows == null)
        return false;
      return true;
    }

    private void Piece_OnItemSelect(object sender, BELLERIA.GUI.GUIEvents.ActiveItemArgument e)
    {
      Rise_OnItemSelect(e);
    }



    protected override void doLocalize(LocalizeParameters localizeParameters)
    {
      localizeParameters_in = localizeParameters;
      if (components_created) laterDoLocalize();
    }


    private void laterDoLocalize()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IXRIFEN_THERAPY_TYPEControlTab));
      IXRIFEN_THERAPY_TYPEControl.Localize(localizeParameters_in);
      resources.ApplyResources(tabPageIXRIFEN_THERAPY_TYPEControl, "tabPageIXRIFEN_THERAPY_TYPEControl");
      IXRIFEN_THERAPY_TYPERowControl_onTab.Localize(localizeParameters_in);
    }



    #region Блок отвечает за двойную связанность с IXRIFEN_THERAPY_TYPEControlTab

    /// <summary>
    /// при нажатии ADD стартует IXRIFEN_THERAPY_TYPEControlTab
    /// </summary>
    private void IXRIFEN_THERAPY_TYPEControl_OnExternalStartAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
    {
      last_row = e.Row;
      is_new = true;
      is_edit = false;
      if (tabControlsInited_)
        ChangeTabControls(e.Row);
      else
        InitTabControls(e.Row);
      IXRIFEN_THERAPY_TYPEControl.Visible = false;
      tabControlMain.Visible = true;

      IXRIFEN_THERAPY_TYPERowControl_onTab.Focus();
    }

    /// <summary>
    /// при нажатии EDIT стартует IXRIFEN_THERAPY_TYPEControlTab
    /// </summary>
    private void IXRIFEN_THERAPY_TYPEControl_OnExternalStartEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
    {
      last_row = e.Row;
      is_new = false;
      is_edit = true;
      if (tabControlsInited_)
        ChangeTabControls(e.Row);
      else
        InitTabControls(e.Row);
      IXRIFEN_THERAPY_TYPEControl.Visible = false;
      tabControlMain.Visible = true;

      IXRIFEN_THERAPY_TYPERowControl_onTab.Focus();
    }

    /// <summary>
    /// при нажатии VIEW стартует IXRIFEN_THERAPY_TYPEControlTab
    /// </summary>
    private void IXRIFEN_THERAPY_TYPEControl_OnExternalStartView(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
    {
      last_row = e.Row;

      is_new = false;
      is_edit = true;
      if (tabControlsInited_)
        ChangeTabControls(e.Row);
      else
        InitTabControls(e.Row);
      IXRIFEN_THERAPY_TYPEControl.Visible = false;
      tabControlMain.Visible = true;

      IXRIFEN_THERAPY_TYPERowControl_onTab.Focus();
    }

    private void IXRIFEN_THERAPY_TYPERowControl_onTab_OnAfterSave(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
    {
      if (is_new)
      {
        IXRIFEN_THERAPY_TYPEControl.FinishAdd(e.Row, DialogResult.OK);
        is_new = false;
      }
      else
        IXRIFEN_THERAPY_TYPEControl.FinishEdit(e.Row, DialogResult.OK);
    }

    /// <summary>
    /// при нажатии CLOSE в IXRIFEN_THERAPY_TYPEControlTab
    /// </summary>
    private void IXRIFEN_THERAPY_TYPERowControl_onTab_OnClose(object sender, EventArgs e)
    {
      last_row = null;
      is_new = false;
      is_edit = false;
      IXRIFEN_THERAPY_TYPEControl.Visible = true;
      tabControlMain.Visible = false;
    }

    private void tabPageIXRIFEN_THERAPY_TYPEControl_Validating(object sender, System.ComponentModel.CancelEventArgs e)
    {
      if (!loaded_) return;
      if (!IXRIFEN_THERAPY_TYPERowControl_onTab.CanChangeRow())
        e.Cancel = true;
    }

    private void tabControlMain_Click(object sender, EventArgs e)
    {

    }

    #endregion

    #region Блок реализует всю логику двойной связанности с IXRIFEN_THERAPY_TYPEControlTab

    public override void ChangeRowCollection(IRowCollection rowCollection)
    {
      base.ChangeRowCollection(rowCollection);
      IXRIFEN_THERAPY_TYPEControl.ChangeRowCollection(rowCollection);
      IXRIFEN_THERAPY_TYPEControl.Visible = true;
      tabControlMain.Visible = false;
    }

    public override void ChangeRow(IRow row)
    {
      base.ChangeRow(row);
      IXRIFEN_THERAPY_TYPEControl.Visible = true;
      tabControlMain.Visible = false;
    }

    /// <summary>
    /// OnLanguageChanged is called from tab - resend it 
    /// </summary>
    private void IXRIFEN_THERAPY_TYPERowControl_onTab_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
    {
      Rise_OnLanguageChanged(sender, e);
    }


    #endregion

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

    #region Код, автоматически созданный конструктором компонентов

    /// <summary> 
    /// Требуемый метод для поддержки конструктора — не изменяйте 
    /// содержимое этого метода с помощью редактора кода.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IXRIFEN_THERAPY_TYPEControlTab));
      this.IXRIFEN_THERAPY_TYPEControl = new IXRIFEN_THERAPY_TYPEControlOnTab(GUIObjectManager, DocumentControl);
      this.tabControlMain = new System.Windows.Forms.TabControl();
      this.tabPageIXRIFEN_THERAPY_TYPEControl = new System.Windows.Forms.TabPage();
      this.tabPageIXRIFEN_THERAPY_TYPEControl.SuspendLayout();
      this.IXRIFEN_THERAPY_TYPERowControl_onTab = new IXRIFEN_THERAPY_TYPERowControl(GUIObjectManager);
      this.tabControlMain.SuspendLayout();
      this.SuspendLayout();
      // 
      // IXRIFEN_THERAPY_TYPEControl
      // 
      this.IXRIFEN_THERAPY_TYPEControl.Dock = System.Windows.Forms.DockStyle.Fill;
      this.IXRIFEN_THERAPY_TYPEControl.Location = new System.Drawing.Point(0, 0);
      this.IXRIFEN_THERAPY_TYPEControl.Name = "IXRIFEN_THERAPY_TYPEControl";
      this.IXRIFEN_THERAPY_TYPEControl.Visible = true;
      this.IXRIFEN_THERAPY_TYPEControl.Size = new System.Drawing.Size(518, 258);
      this.IXRIFEN_THERAPY_TYPEControl.TabIndex = 0;
      this.IXRIFEN_THERAPY_TYPEControl.ExternalRowEditor = true;
      // 
      // tabControlMain
      // 
      this.tabControlMain.Controls.Add(this.tabPageIXRIFEN_THERAPY_TYPEControl);
      this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tabControlMain.Location = new System.Drawing.Point(0, 0);
      this.tabControlMain.Name = "tabControlMain";
      this.tabControlMain.SelectedIndex = 0;
      this.tabControlMain.Visible = false;
      this.tabControlMain.Size = new System.Drawing.Size(518, 258);
      this.tabControlMain.TabIndex = 0;
      this.tabControlMain.Click += new System.EventHandler(tabControlMain_Click);
      // 
      // tabPageIXRIFEN_THERAPY_TYPEControl
      // 
      this.tabPageIXRIFEN_THERAPY_TYPEControl.Controls.Add(this.IXRIFEN_THERAPY_TYPERowControl_onTab);
      this.tabPageIXRIFEN_THERAPY_TYPEControl.Location = new System.Drawing.Point(4, 22);
      this.tabPageIXRIFEN_THERAPY_TYPEControl.Name = "tabPageIXRIFEN_THERAPY_TYPEControl";
      this.tabPageIXRIFEN_THERAPY_TYPEControl.Padding = new System.Windows.Forms.Padding(3);
      this.tabPageIXRIFEN_THERAPY_TYPEControl.Size = new System.Drawing.Size(510, 232);
      this.tabPageIXRIFEN_THERAPY_TYPEControl.TabIndex = 0;
      this.tabPageIXRIFEN_THERAPY_TYPEControl.Text = "tabPageIXRIFEN_THERAPY_TYPEControl";
      this.tabPageIXRIFEN_THERAPY_TYPEControl.UseVisualStyleBackColor = true;
      this.tabPageIXRIFEN_THERAPY_TYPEControl.Validating += new System.ComponentModel.CancelEventHandler(this.tabPageIXRIFEN_THERAPY_TYPEControl_Validating);
      // 
      // IXRIFEN_THERAPY_TYPERowControl_onTab
      // 
      this.IXRIFEN_THERAPY_TYPERowControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
      this.IXRIFEN_THERAPY_TYPERowControl_onTab.Location = new System.Drawing.Point(3, 3);
      this.IXRIFEN_THERAPY_TYPERowControl_onTab.Name = "IXRIFEN_THERAPY_TYPERowControl_onTab";
      this.IXRIFEN_THERAPY_TYPERowControl_onTab.ShowClose = true;
      this.IXRIFEN_THERAPY_TYPERowControl_onTab.ShowSave = true;
      this.IXRIFEN_THERAPY_TYPERowControl_onTab.Size = new System.Drawing.Size(504, 226);
      this.IXRIFEN_THERAPY_TYPERowControl_onTab.TabIndex = 0;
      // 
      // IXRIFEN_THERAPY_TYPEControlTab
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.IXRIFEN_THERAPY_TYPEControl);
      this.Controls.Add(this.tabControlMain);
      this.Name = "IXRIFEN_THERAPY_TYPEControlTab";
      this.Size = new System.Drawing.Size(518, 258);
      this.IXRIFEN_THERAPY_TYPEControl.ResumeLayout(false);
      this.tabControlMain.ResumeLayout(false);
      this.tabPageIXRIFEN_THERAPY_TYPEControl.ResumeLayout(false);
      this.ResumeLayout(false);

    }

    

    #endregion
  }
}
