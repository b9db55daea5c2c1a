/*
 * Shows a row collection as a list that hands row add, edit and view off to an editor on a hidden
 * tab page, switching visibility between the list and the tab control. Controls are built lazily:
 * the constructor builds them only outside the designer when a manager is given, and ShowData
 * loads them either on the calling thread or through a background worker that marshals the work
 * back to the UI thread. Once loaded, the first external add, edit or view sets up the row editor,
 * and later ones just switch its row. Save and close events report back to the list and restore
 * it. Localization requests that arrive before the controls exist are stored and applied when the
 * controls are created.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;
using BELLERIA.BLL.Document;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.BLL.Objects.PRIVONEX;
using BELLERIA.Constants;
using BELLERIA.GUI.Win.Common;

namespace BELLERIA.GUI.Win.Objects.PRIVONEX
{
  public partial class LORRANIA_REPORT_TABLE_HEADERControlTab_RO : RowCollectionControlBase
  {
    /// <summary>
    /// Worker for asynchronous loading. It is non-null while a load runs or after a load succeeded,
    /// so ShowData(false) starts at most one.
    /// </summary>
    private System.ComponentModel.BackgroundWorker init_worker = null;
    /// <summary>
    /// Set once FDInitializeComponents has built the child controls, so they are never built twice.
    /// </summary>
    private bool components_created = false;
    /// <summary>
    /// Last parameters passed to doLocalize, kept so they can be applied when the controls are
    /// created later.
    /// </summary>
    private LocalizeParameters localizeParameters_in = null;

    /// <summary>
    /// Becomes true in OnEnd_Loading. Until then ShowData keeps loading and tab validation never
    /// cancels.
    /// </summary>
    private bool loaded_ = false;
    /// <summary>
    /// Access rights for this collection, cached by checkAllows after the first successful lookup.
    /// </summary>
    private GUIRowCollectionAccess currentAllows = null;

    public LORRANIA_REPORT_TABLE_HEADERControlTab_RO()
      : this(null, null) { }
    /// <summary>
    /// Stores the manager and document control before any controls are built, because
    /// InitializeComponent passes them to the child controls. Without a manager, as from the
    /// parameterless constructor, or in the designer, only the designer layout is built, with no
    /// localization or event wiring.
    /// </summary>
    public LORRANIA_REPORT_TABLE_HEADERControlTab_RO(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
      : base()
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
      // Only the first call builds and wires the controls. InitFDControls and InitTabControls both
      // call this, so whichever runs first does the work.
      if (!components_created)
      {
        Debug.WriteLine("LORRANIA_REPORT_TABLE_HEADERControlTab_RO - controls created");
        /// Components and controls
        InitializeComponent();

        // Applies localization that doLocalize stored before the controls existed.
        if (localizeParameters_in != null)
          laterDoLocalize();
        Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));

        LORRANIA_REPORT_TABLE_HEADERControl.OnLanguageChanged += new GUIEvents.LanguageChanged(Control_OnLanguageChanged);
        LORRANIA_REPORT_TABLE_HEADERRowControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);

        components_created = true;
      }
    }
    /// <summary>
    /// Forwards language changes from both child controls to this control's listeners.
    /// </summary>
    private void Control_OnLanguageChanged(object sender, LanguageChangedArgument e)
    {
      Rise_OnLanguageChanged(sender, e);
    }

    public bool Loaded
    {
      get { return loaded_; }
    }

    /// <summary>
    /// Loads synchronously by default.
    /// </summary>
    public void ShowData()
    {
      ShowData(true);
    }

    public void ShowData(bool synchronized)
    {
      // After loading, only brings the list view back and hides any open row editor.
      if (loaded_)
      {
        LORRANIA_REPORT_TABLE_HEADERControl.Visible = true;
        tabControlMain.Visible = false;
      }
      else
      {
        // Synchronous loading builds and fills the controls on the calling thread.
        if (synchronized)
          InitFDControls();
        else
        {
          // Only the first asynchronous call starts a worker, so repeated calls during loading do
          // not build the controls twice. The worker is cleared only when its load fails, and
          // after loading the loaded_ branch above handles every call.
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

    private void init_worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
      // Clearing the worker after a failure lets the next asynchronous ShowData try again, while
      // loaded_ stays false.
      if (e.Error != null)
      {
        Debug.WriteLine("LORRANIA_REPORT_TABLE_HEADERControlTab_RO - loading failed: " + e.Error);
        init_worker = null;
      }
    }

    private void init_worker_DoWork(object sender, DoWorkEventArgs e)
    {
      // Gives the worker thread the interface culture, so code running on it before the Invoke
      // uses that culture.
      System.Windows.Forms.Application.CurrentCulture = Manager.InterfaceCultureInfo;
      System.Threading.Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
      System.Threading.Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;
      // The controls themselves are created and changed on the UI thread once this control has
      // a window handle.
      if (InvokeRequired) Invoke(new OnEndHandler(InitFDControls)); else InitFDControls();
    }

    public delegate void OnEndHandler();
    /// <summary>
    /// Finishes loading on the UI thread, re-invoking itself there when called from another thread.
    /// Both InitFDControls and InitTabControls end here, so loaded_ is set after whichever load
    /// ran. The item-select event is raised only when this control has focus.
    /// </summary>
    private void OnEnd_Loading()
    {
      if (InvokeRequired)
      {
        OnEndHandler delg = new OnEndHandler(OnEnd_Loading);
        Invoke(delg, new Object[] { });
      }
      else
      {
        this.LORRANIA_REPORT_TABLE_HEADERRowControl_onTab.Visible = true;
        loaded_ = true;
        this.Refresh();
        if (Focused)
          Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
      }
    }

    /// <summary>
    /// Full load of the list. Rights are checked before Init, so the readOnly_ value handed to the
    /// list already reflects AllowEdit. The list is filled with ShowData before loading is marked
    /// as finished.
    /// </summary>
    private void InitFDControls()
    {
      FDInitializeComponents();
      checkAllows();
      // Appends a separator only when the path lacks one. For example, "C:\L" and "C:\L\" both
      // give "C:\L\PRIVONEX.LORRANIA_REPORT_TABLE_HEADERTabControl_<Mode>_.xml", so each
      // document mode has its own layout file.
      SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\") ?
          manager_.SessionInfo.PathLayouts + "PRIVONEX.LORRANIA_REPORT_TABLE_HEADER" + "TabControl_" + documentControl_.Mode + "_.xml" :
          manager_.SessionInfo.PathLayouts + @"\PRIVONEX.LORRANIA_REPORT_TABLE_HEADER" + "TabControl_" + documentControl_.Mode + "_.xml";

      // nastaveni lokalizaceznich prostredku
      LORRANIA_REPORT_TABLE_HEADERControl.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(LORRANIA_REPORT_TABLE_HEADERControlTab));
      // init childs
      LORRANIA_REPORT_TABLE_HEADERControl.Init(guiManager_, rowCollection_, documentControl_, readOnly_, true);

      // The list runs with an external row editor, so its add, edit and view requests arrive here
      // and open the tab page.
      LORRANIA_REPORT_TABLE_HEADERControl.OnItemSelect += new GUIEvents.ActiveItemHandler(Piece_OnItemSelect);
      LORRANIA_REPORT_TABLE_HEADERControl.OnExternalStartAdd += new RowEventHandler(LORRANIA_REPORT_TABLE_HEADERControl_OnExternalStartAdd);
      LORRANIA_REPORT_TABLE_HEADERControl.OnExternalStartEdit += new RowEventHandler(LORRANIA_REPORT_TABLE_HEADERControl_OnExternalStartEdit);
      LORRANIA_REPORT_TABLE_HEADERControl.OnExternalStartView += new RowEventHandler(LORRANIA_REPORT_TABLE_HEADERControl_OnExternalStartView);
      ((IControlLocalizable)(this)).Localize(new BELLERIA.GUI.Win.LocalizeParameters(Application.CurrentCulture, true, true, false, false));
      LORRANIA_REPORT_TABLE_HEADERControl.ShowData();
      lock (this)
        OnEnd_Loading();
    }

    /// <summary>
    /// Row currently open in the tab editor; it is null after the editor closes.
    /// </summary>
    BELLERIA.BLL.Document.IRow last_row = null;
    /// <summary>
    /// Sets up the row editor on first use, with this control as its parent collection control.
    /// tabControlsInited_ then sends later rows to ChangeTabControls, so the editor's handlers are
    /// attached only once.
    /// </summary>
    private void InitTabControls(BELLERIA.BLL.Document.IRow row)
    {
      FDInitializeComponents();
      checkAllows();

      LORRANIA_REPORT_TABLE_HEADERRowControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(LORRANIA_REPORT_TABLE_HEADERControlTab));
      LORRANIA_REPORT_TABLE_HEADERRowControl_onTab.ParentRowCollectionControl = this;

      LORRANIA_REPORT_TABLE_HEADERRowControl_onTab.Init(guiManager_, row, rowCollection_, documentControl_, readOnly_);
      LORRANIA_REPORT_TABLE_HEADERRowControl_onTab.OnItemSelect += new GUIEvents.ActiveItemHandler(Piece_OnItemSelect);
      LORRANIA_REPORT_TABLE_HEADERRowControl_onTab.OnLanguageChanged += new GUIEvents.LanguageChanged(LORRANIA_REPORT_TABLE_HEADERRowControl_onTab_OnLanguageChanged);
      LORRANIA_REPORT_TABLE_HEADERRowControl_onTab.OnClose += new EventHandler(LORRANIA_REPORT_TABLE_HEADERRowControl_onTab_OnClose);
      LORRANIA_REPORT_TABLE_HEADERRowControl_onTab.OnAfterSave += new RowEventHandler(LORRANIA_REPORT_TABLE_HEADERRowControl_onTab_OnAfterSave);

      ((IControlLocalizable)(this)).Localize(new BELLERIA.GUI.Win.LocalizeParameters(Application.CurrentCulture, false, true, false, true));

      tabControlsInited_ = true;
      OnEnd_Loading();
    }

    /// <summary>
    /// Reuses the set-up editor for another row, passing the current ReadOnly value, and brings its
    /// page to the front.
    /// </summary>
    private void ChangeTabControls(BELLERIA.BLL.Document.IRow row)
    {
      LORRANIA_REPORT_TABLE_HEADERRowControl_onTab.ChangeRow(row, ReadOnly);
      tabControlMain.SelectedTab = tabPageLORRANIA_REPORT_TABLE_HEADERControl;
    }

    /// <summary>
    /// Returns whether access rights are known. When the document control is missing or lists no
    /// entry for this type, nothing is cached and the lookup runs again on the next call. Rights
    /// can only make the control read-only: if readOnly_ is already true it stays true, otherwise
    /// it becomes true when AllowEdit is false.
    /// </summary>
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
      if (currentAllows != null)
        return true;
      else
        return false;
    }

    /// <summary>
    /// Tells OnAfterSave whether the editor holds a newly added row.
    /// </summary>
    bool is_new = false;
    bool is_edit = false;
    private bool tabControlsInited_ = false;
    private void Piece_OnItemSelect(object sender, ActiveItemArgument e)
    {
      Rise_OnItemSelect(e);
    }

    /// <summary>
    /// Stores the parameters and applies them at once only when the controls exist. Otherwise
    /// FDInitializeComponents applies them after it creates the controls.
    /// </summary>
    protected override void doLocalize(LocalizeParameters localizeParameters)
    {
      localizeParameters_in = localizeParameters;
      if (components_created) laterDoLocalize();
    }

    private void laterDoLocalize()
    {
      // Texts come from the resources of LORRANIA_REPORT_TABLE_HEADERControlTab, not of this type.
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LORRANIA_REPORT_TABLE_HEADERControlTab));
      this.LORRANIA_REPORT_TABLE_HEADERControl.Localize(localizeParameters_in);
      resources.ApplyResources(this.tabPageLORRANIA_REPORT_TABLE_HEADERControl, "tabPageLORRANIA_REPORT_TABLE_HEADERControl");
      this.LORRANIA_REPORT_TABLE_HEADERRowControl_onTab.Localize(localizeParameters_in);

    }

    /// <summary>
    /// Opens the row editor for the new row and hides the list until the editor closes.
    /// </summary>
    private void LORRANIA_REPORT_TABLE_HEADERControl_OnExternalStartAdd(object sender, GUIEvents.RowEventArgument e)
    {
      last_row = e.Row;
      is_new = true;
      is_edit = false;
      if (tabControlsInited_)
        ChangeTabControls(e.Row);
      else
        InitTabControls(e.Row);
      LORRANIA_REPORT_TABLE_HEADERControl.Visible = false;
      tabControlMain.Visible = true;
      LORRANIA_REPORT_TABLE_HEADERRowControl_onTab.Focus();
    }

    private void LORRANIA_REPORT_TABLE_HEADERControl_OnExternalStartEdit(object sender, GUIEvents.RowEventArgument e)
    {
      last_row = e.Row;
      is_new = false;
      is_edit = true;
      if (tabControlsInited_)
        ChangeTabControls(e.Row);
      else
        InitTabControls(e.Row);
      LORRANIA_REPORT_TABLE_HEADERControl.Visible = false;
      tabControlMain.Visible = true;
      LORRANIA_REPORT_TABLE_HEADERRowControl_onTab.Focus();
    }
    /// <summary>
    /// Viewing sets the same flags as editing, so a save made from here is reported to the list as
    /// an edit.
    /// </summary>
    private void LORRANIA_REPORT_TABLE_HEADERControl_OnExternalStartView(object sender, GUIEvents.RowEventArgument e)
    {
      last_row = e.Row;
      is_new = false;
      is_edit = true;
      if (tabControlsInited_)
        ChangeTabControls(e.Row);
      else
        InitTabControls(e.Row);
      LORRANIA_REPORT_TABLE_HEADERControl.Visible = false;
      tabControlMain.Visible = true;
      LORRANIA_REPORT_TABLE_HEADERRowControl_onTab.Focus();
    }

    /// <summary>
    /// Reports the save back to the list. is_new is cleared after FinishAdd, so saving a new row
    /// twice, for example, gives one FinishAdd and then one FinishEdit.
    /// </summary>
    private void LORRANIA_REPORT_TABLE_HEADERRowControl_onTab_OnAfterSave(object sender, GUIEvents.RowEventArgument e)
    {
      if (is_new)
      {
        LORRANIA_REPORT_TABLE_HEADERControl.FinishAdd(e.Row, DialogResult.OK);
        is_new = false;
      }
      else
        LORRANIA_REPORT_TABLE_HEADERControl.FinishEdit(e.Row, DialogResult.OK);
    }

    /// <summary>
    /// Closing the editor forgets the row and the flags and brings the list back.
    /// </summary>
    private void LORRANIA_REPORT_TABLE_HEADERRowControl_onTab_OnClose(object sender, EventArgs e)
    {
      last_row = null;
      is_new = false;
      is_edit = false;
      LORRANIA_REPORT_TABLE_HEADERControl.Visible = true;
      tabControlMain.Visible = false;
    }

    /// <summary>
    /// Keeps the user on the page while the editor refuses to change rows. Before loading finishes,
    /// nothing is checked.
    /// </summary>
    private void tabPageLORRANIA_REPORT_TABLE_HEADERControl_Validating(object sender, System.ComponentModel.CancelEventArgs e)
    {
      if (!loaded_) return;
      if (!LORRANIA_REPORT_TABLE_HEADERRowControl_onTab.CanChangeRow())
        e.Cancel = true;
    }

    private void tabControlMain_Click(object sender, EventArgs e)
    {

    }

    /// <summary>
    /// A new collection is passed to the list, and the list view is restored, hiding any open
    /// editor.
    /// </summary>
    public override void ChangeRowCollection(BELLERIA.BLL.Document.IRowCollection rowCollection)
    {
      base.ChangeRowCollection(rowCollection);
      LORRANIA_REPORT_TABLE_HEADERControl.ChangeRowCollection(rowCollection);
      LORRANIA_REPORT_TABLE_HEADERControl.Visible = true;
      tabControlMain.Visible = false;
    }

    /// <summary>
    /// Changing the row also returns to the list view.
    /// </summary>
    public override void ChangeRow(BELLERIA.BLL.Document.IRow row)
    {
      base.ChangeRow(row);
      LORRANIA_REPORT_TABLE_HEADERControl.Visible = true;
      tabControlMain.Visible = false;
    }

    private void LORRANIA_REPORT_TABLE_HEADERRowControl_onTab_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
    {
      Rise_OnLanguageChanged(sender, e);
    }
  }
}
