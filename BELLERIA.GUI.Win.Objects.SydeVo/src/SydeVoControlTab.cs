/*
 * Shows a row collection in a list control and, when that list asks for an external add, edit or
 * view, hides it and shows a tab page holding a single-row editor for that row. Child controls are
 * built only once; the constructor builds them only when a GUI object manager is given outside
 * design mode. ShowData loads the list either on the calling thread or through a background worker
 * that hands the work back to the UI thread. The row editor is set up on the first external
 * request and reused afterwards. Saving in the editor completes the pending add or edit on the
 * list, and closing it brings the list back.
 */
#region Using directives

using System;
using BELLERIA.BLL.Document;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.GUIEvents;
using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;
using System.ComponentModel;

#endregion Using directives

namespace BELLERIA.GUI.Win.Objects.SydeVo
{
  /// <summary>
  /// Actual description for <b> SydeVoControlTab</b>
  /// </summary>
  public partial class SydeVoControlTab : RowCollectionControlBase
  {
    /// <summary>
    /// Passes nulls, so the main constructor takes the branch that only runs InitializeComponent,
    /// with no localization or event wiring.
    /// </summary>
    public SydeVoControlTab() : this(null, null)
    {
    }
    #region Construction

    /// <summary>
    /// Created at most once, by ShowData(false); a later unsynchronized call sees it is not null
    /// and starts nothing.
    /// </summary>
    private BackgroundWorker init_worker = null;
    public delegate void OnEndHandler();

    /// <summary>
    /// Set by InitTabControls; the external start handlers use it to choose between first-time
    /// setup and reusing the editor with ChangeTabControls.
    /// </summary>
    bool tabControlsInited_ = false;
    /// <summary>
    /// Guards FDInitializeComponents, which is called from the constructor, InitFDControls and
    /// InitTabControls, so InitializeComponent runs only once.
    /// </summary>
    bool components_created = false;
    IRow last_row = null;

    public SydeVoControlTab(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
    {

      GUIObjectManager_ = guiObjectManager;
      documentControl_ = documentControl;

      if (!this.DesignMode && GUIObjectManager_ != null)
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
        System.Diagnostics.Debug.WriteLine("SydeVoControlTab - controls created");
        InitializeComponent();

        // doLocalize may have run before the child controls existed and only stored its
        // parameters; they are applied here now that the children exist.
        if (localizeParameters_in != null)
          laterDoLocalize();

        this.Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));

        // Language changes in either child are forwarded to this control's own subscribers.
        SydeVoControl.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
        SydeVoRowControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);

        components_created = true;
      }
    }

    private void Control_OnLanguageChanged(object sender, LanguageChangedArgument e)
    {
      base.Rise_OnLanguageChanged(sender, e);
    }

    #endregion Construction

    #region ShowData

    bool loaded_ = false;
    /// <summary>
    /// Becomes true only in OnEnd_Loading, after the list has been initialized and shown.
    /// </summary>
    public bool Loaded
    {
      get { return loaded_; }
    }

    /// <summary>
    /// Unos podataka u formu
    /// </summary>
    public void ShowData()
    {
      ShowData(true);
    }

    /// <summary>
    /// When already loaded this only swaps back to the list view and does no loading. Otherwise
    /// true loads on the calling thread, and false loads through the worker.
    /// </summary>
    public void ShowData(bool synchronized)
    {
      if (loaded_)
      {
        SydeVoControl.Visible = true;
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
            init_worker.RunWorkerAsync();
          }
        }
      }
    }
    /// <summary>
    /// The worker thread does not take the interface culture from the UI thread, so it is set
    /// here; the controls themselves are built on the UI thread, which owns them.
    /// </summary>
    private void init_worker_DoWork(object sender, DoWorkEventArgs e)
    {
      System.Windows.Forms.Application.CurrentCulture = this.Manager.InterfaceCultureInfo;
      System.Threading.Thread.CurrentThread.CurrentCulture = this.Manager.InterfaceCultureInfo;
      System.Threading.Thread.CurrentThread.CurrentUICulture = this.Manager.InterfaceCultureInfo;
      // Invoke blocks the worker until InitFDControls has finished on the UI thread.
      this.Invoke(new OnEndHandler(InitFDControls));
    }


    /// <summary>
    /// Reached on the UI thread (the worker hands InitFDControls to it); a call from another
    /// thread is rerun there through Invoke before any control is touched. The item selection
    /// is raised only if this control has focus.
    /// </summary>
    private void OnEnd_Loading()
    {
      if (this.InvokeRequired)
      {
        OnEndHandler c = new OnEndHandler(OnEnd_Loading);
        Invoke(c, new object[] { });
      }
      else
      {
        SydeVoRowControl_onTab.Visible = true;

        this.loaded_ = true;

        this.Refresh();

        if (this.Focused)
          Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
      }
    }

    /// <summary>
    /// The order matters: components are created first, then checkAllows may change readOnly_, and
    /// only then is readOnly_ passed to the list's Init.
    /// </summary>
    private void InitFDControls()
    {
      FDInitializeComponents();

      checkAllows();

      // Adds the separator only when PathLayouts lacks one, e.g. "C:\L" and a mode printing as X
      // give "C:\L\SydeVo.SydeVoTabControl_X_.xml".
      SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\") ?
          manager_.SessionInfo.PathLayouts + "SydeVo.SydeVoTabControl_" + documentControl_.Mode + "_.xml" :
          manager_.SessionInfo.PathLayouts + @"\" + "SydeVo.SydeVoTabControl_" + documentControl_.Mode + "_.xml";

      // A resource manager for this class, so the list reads its texts from this control's
      // resources.
      SydeVoControl.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(SydeVoControlTab));
      SydeVoControl.Init(this.guiManager_, this.rowCollection_, documentControl_, this.readOnly_, true);
      SydeVoControl.OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);

      // The designer sets ExternalRowEditor on the list; these three events are how it hands a row
      // to the editor tab instead of editing it itself.
      SydeVoControl.OnExternalStartAdd += new RowEventHandler(SydeVoControl_OnExternalStartAdd);
      SydeVoControl.OnExternalStartEdit += new RowEventHandler(SydeVoControl_OnExternalStartEdit);
      SydeVoControl.OnExternalStartView += new RowEventHandler(SydeVoControl_OnExternalStartView);

      this.Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, true, true, false, false));
      SydeVoControl.ShowData();

      lock (this)
      {
        OnEnd_Loading();
      }
    }

    /// <summary>
    /// Runs for the first external request only; later requests go through ChangeTabControls, so
    /// the handlers below are subscribed once.
    /// </summary>
    private void InitTabControls(IRow row)
    {
      FDInitializeComponents();

      checkAllows();
      SydeVoRowControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(SydeVoControlTab));
      SydeVoRowControl_onTab.ParentRowCollectionControl = this;
      SydeVoRowControl_onTab.Init(this.guiManager_, row, this.rowCollection_, documentControl_, this.readOnly_);
      SydeVoRowControl_onTab.OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);

      SydeVoRowControl_onTab.OnLanguageChanged += new LanguageChanged(SydeVoRowControl_onTab_OnLanguageChanged);

      SydeVoRowControl_onTab.OnClose += new EventHandler(SydeVoRowControl_onTab_OnClose);

      SydeVoRowControl_onTab.OnAfterSave += new RowEventHandler(SydeVoRowControl_onTab_OnAfterSave);

      this.Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false, true));

      tabControlsInited_ = true;

      OnEnd_Loading();
    }

    /// <summary>
    /// Reuses the editor for another row, passing the ReadOnly property, and brings its tab page to
    /// the front.
    /// </summary>
    private void ChangeTabControls(IRow row)
    {
      SydeVoRowControl_onTab.ChangeRow(row, ReadOnly);
      tabControlMain.SelectedTab = tabPageSydeVoControl;
    }
    #endregion ShowData


    #region checkAllows
    private GUIRowCollectionAccess currentAllows = null;
    /// <summary>
    /// Caches the access entry once it is found; until then every call looks it up again. The
    /// return value tells whether an entry is cached. readOnly_ can only change from false to true
    /// here: with AllowEdit false and readOnly_ false it becomes true, but a readOnly_ that is
    /// already true is never cleared.
    /// </summary>
    private bool checkAllows()
    {
      if (currentAllows == null)
      {
        if (documentControl_ != null)
        {
          if (documentControl_.AllowedCollections.ContainsKey(typeName_))
          {
            currentAllows = documentControl_.AllowedCollections[this.rowCollection_.TypeName];
            if (this.readOnly_ == false)
              this.readOnly_ = !currentAllows.AllowEdit;
          }
        }
      }

      if (currentAllows != null)
        return true;
      else
        return false;
    }

    #endregion checkAllows

    private void Piece_OnItemSelect(object sender, ActiveItemArgument e)
    {
      this.Rise_OnItemSelect(e);
    }

    /// <summary>
    /// Stores the parameters and applies them at once only if the child controls exist; otherwise
    /// FDInitializeComponents applies them after creating the controls.
    /// </summary>
    protected override void doLocalize(LocalizeParameters localizeParameters)
    {
      localizeParameters_in = localizeParameters;

      if (components_created)
        laterDoLocalize();
    }

    LocalizeParameters localizeParameters_in = null;

    /// <summary>
    /// Applies the stored parameters to both child controls and sets the tab page text from this
    /// class's resources.
    /// </summary>
    private void laterDoLocalize()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SydeVoControlTab));
      this.SydeVoControl.Localize(this.localizeParameters_in);
      resources.ApplyResources(this.tabPageSydeVoControl, "tabPageSydeVoControl");
      this.SydeVoRowControl_onTab.Localize(this.localizeParameters_in);
    }

    #region ExternalRowEditor

    /// <summary>
    /// Record what the editor tab is serving; OnAfterSave reads is_new to choose between FinishAdd
    /// and FinishEdit.
    /// </summary>
    bool is_new = false;
    bool is_edit = false;

    /// <summary>
    /// Each start handler records the row and mode, prepares the editor, then hides the list and
    /// shows the tab so the editor takes its place and gets focus.
    /// </summary>
    private void SydeVoControl_OnExternalStartAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
    {
      last_row = e.Row;

      is_new = true;
      is_edit = false;

      if (tabControlsInited_)
        ChangeTabControls(e.Row);
      else
        InitTabControls(e.Row);
      SydeVoControl.Visible = false;
      tabControlMain.Visible = true;
      SydeVoRowControl_onTab.Focus();
    }

    private void SydeVoControl_OnExternalStartEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
    {
      last_row = e.Row;
      is_new = false;
      is_edit = true;

      if (tabControlsInited_)
        ChangeTabControls(e.Row);
      else
        InitTabControls(e.Row);
      SydeVoControl.Visible = false;
      tabControlMain.Visible = true;
      SydeVoRowControl_onTab.Focus();
    }

    private void SydeVoControl_OnExternalStartView(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
    {
      last_row = e.Row;
      is_new = false;
      is_edit = true;

      if (tabControlsInited_)
        ChangeTabControls(e.Row);
      else
        InitTabControls(e.Row);
      SydeVoControl.Visible = false;
      tabControlMain.Visible = true;
      SydeVoRowControl_onTab.Focus();
    }

    /// <summary>
    /// Snima se slog 
    /// </summary>
    private void SydeVoRowControl_onTab_OnAfterSave(object sender, RowEventArgument e)
    {
      // is_new is cleared after the first save, so later saves in the same session finish as
      // edits: add then save calls FinishAdd, and saving again calls FinishEdit.
      if (is_new)
      {
        SydeVoControl.FinishAdd(e.Row, System.Windows.Forms.DialogResult.OK);
        is_new = false;
      }
      else
        SydeVoControl.FinishEdit(e.Row, System.Windows.Forms.DialogResult.OK);
    }

    /// <summary>
    /// SydeVoControl se zatvara
    /// </summary>
    private void SydeVoRowControl_onTab_OnClose(object sender, EventArgs e)
    {
      // Resets the row and mode and shows the list again; nothing is finished on the list here.
      last_row = null;

      is_new = false;
      is_edit = false;

      SydeVoControl.Visible = true;
      tabControlMain.Visible = false;
    }

    #endregion ExternalRowEditor

    private void tabPageSydeVoControl_Validating(object sender, System.ComponentModel.CancelEventArgs e)
    {
      // Before loading completes, validation is never cancelled.
      if (!loaded_)
        return;

      // Cancelling keeps focus on the page while the editor refuses to leave its current row.
      if (!SydeVoRowControl_onTab.CanChangeRow())
        e.Cancel = true;
    }

    private void tabControlMain_Click(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// The list gets the new collection, and the view switches back to it, hiding any open editor
    /// tab.
    /// </summary>
    public override void ChangeRowCollection(IRowCollection rowCollection)
    {
      base.ChangeRowCollection(rowCollection);

      SydeVoControl.ChangeRowCollection(rowCollection);
      SydeVoControl.Visible = true;
      tabControlMain.Visible = false;
    }
    /// <summary>
    /// The base class handles the row; here the view only switches back to the list.
    /// </summary>
    public override void ChangeRow(IRow row)
    {
      base.ChangeRow(row);

      SydeVoControl.Visible = true;
      tabControlMain.Visible = false;
    }

    private void SydeVoRowControl_onTab_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
    {
      this.Rise_OnLanguageChanged(sender, e);
    }
  }
}
