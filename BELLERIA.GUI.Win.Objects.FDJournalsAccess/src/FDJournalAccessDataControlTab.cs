/*
 * Hosts a journal access list and a row editor in one control and shows one at a time: the list
 * fills the control, while the editor sits on a tab control that stays hidden until needed.
 * ShowData builds and fills the list either on the calling thread or on a BackgroundWorker, and
 * OnEnd_Loading brings the finish back to the UI thread and sets the loaded flag. When the list
 * raises an external add, edit or view, the editor is built on first use or switched to the new
 * row, and the tab control replaces the list until the editor closes. Saves in the editor are
 * reported back to the list as a finished add or edit. Language changes and item selections from
 * both children are raised again by this control.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;

using BELLERIA.BLL.Common;
using BELLERIA.Common;
using BELLERIA.GUI.Common;
using BELLERIA.Resources;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.GUIEvents;

using BELLERIA.BLL.Document;
using BELLERIA.BLL.Objects.FDJournalsAccess;
using BELLERIA.GUI.Win.Objects.FDJournalsAccess;

using BELLERIA.BLL.Objects;

using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;
namespace BELLERIA.GUI.Win.Objects.FDJournalsAccess
{
  public partial class FDJournalAccessDataControlTab: RowCollectionControlBase
  {
    /// <summary>
    /// Background loader started by ShowData(false). It is kept while running and after success,
    /// and cleared only when the load fails.
    /// </summary>
    BackgroundWorker init_worker = null;
    /// <summary>
    /// Set once InitTabControls has initialized the editor; later rows go through ChangeTabControls
    /// instead.
    /// </summary>
    bool tabControlsInited_ = false;

    IRow last_row = null;

    public FDJournalAccessDataControlTab()
        : this(null, null)
    {
    }

    /// <summary>
    /// Outside the designer and with a manager given, components are built through the once-only
    /// FDInitializeComponents path with localization; otherwise the designer layout is built
    /// without it.
    /// </summary>
    public FDJournalAccessDataControlTab(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
    {
      GUIObjectManager_ = guiObjectManager;
      documentControl_ = documentControl;

      if ((!DesignMode) && (GUIObjectManager_ != null))
      {
        FDInitializeComponents();
      }
      else
      {
        InitializeComponent();        
      }
    }

    

    /// <summary>
    /// Безопасная аинициализация элементов управления (срабатывает только 1 раз)
    /// </summary>
    bool components_created = false;
    /// <summary>
    /// Builds the child controls at most once. A localization requested through doLocalize before
    /// this point was only stored, so it is applied right after the controls exist, followed by a
    /// pass for the current application culture.
    /// </summary>
    private void FDInitializeComponents() 
    {
      if (!components_created)
      {
        System.Diagnostics.Debug.WriteLine("FDJournalAccessDataControlTab - controls created");

        InitializeComponent();
 
        if (localizeParameters_in != null) laterDoLocalize();
        this.Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));
        FDJournalAccessDataControl.OnLanguageChanged += new LanguageChanged(Control_OnLanguageChanged);
        FDJournalAccessDataRowControl_onTab.OnLanguageChanged += new LanguageChanged(Control_OnLanguageChanged);
        
        components_created = true;
      }
    }

    void Control_OnLanguageChanged(object sender, LanguageChangedArgument e)
    {
      Rise_OnLanguageChanged(sender, e);
    }





    bool loaded_ = false;
    /// <summary>
    /// True after OnEnd_Loading has run on the UI thread, whether it was reached from the list load
    /// or from the first editor build.
    /// </summary>
    public bool Loaded
    {
      get { return loaded_; }
    }





    public void ShowData()
    {
      ShowData(true);
    }

    /// <summary>
    /// Once loaded, this only brings the list back in front of the editor. Otherwise a synchronized
    /// load runs InitFDControls on the calling thread, and an unsynchronized one hands it to a
    /// BackgroundWorker.
    /// </summary>
    public void ShowData(bool synchronized)
    {
      if (loaded_)
      {
        FDJournalAccessDataControl.Visible = true;
        tabControlMain.Visible             = false;
      }
      else
        if (synchronized)
        {
          InitFDControls();
        }
        else
        {
          // Only one background load is started; repeated calls while it runs do nothing, and a
          // failed load lets the next call start it again.
          if (init_worker == null)
          {
            init_worker = new BackgroundWorker();
            init_worker.DoWork += new DoWorkEventHandler(init_worker_DoWork);
            init_worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(init_worker_RunWorkerCompleted);
            init_worker.RunWorkerAsync();
          }
        }
    }

    /// <summary>
    /// Failures are written to debug output and the worker is dropped. On success it is kept, and
    /// because loaded_ is then true, ShowData does not reach the worker branch again.
    /// </summary>
    private void init_worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
      if (e.Error != null)
      {
        System.Diagnostics.Debug.WriteLine("FDJournalAccessDataControlTab - loading failed: " + e.Error);
        init_worker = null;
      }
    }

    void init_worker_DoWork(object sender, DoWorkEventArgs e)
    {
      // The worker thread does not take the UI thread's culture, so it is set to the interface
      // culture before InitFDControls loads resources and localizes.
      Application.CurrentCulture     = Manager.InterfaceCultureInfo;
      System.Threading.Thread.CurrentThread.CurrentCulture   = Manager.InterfaceCultureInfo;
      System.Threading.Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;
      InitFDControls();
    }


    public delegate void OnEndHandler();
    private void OnEnd_Loading()
    {
      // Called from the worker, the method runs itself again through Invoke, which blocks the
      // worker until the UI thread has run the else branch.
      if (InvokeRequired)
      { // start from another thread
        OnEndHandler getdata = new OnEndHandler(OnEnd_Loading);
        Invoke(getdata, new object[] { });
      }
      else
      { // for the primary thread

        FDJournalAccessDataRowControl_onTab.Visible = true;
        
        loaded_ = true;

        Refresh();

        if(this.Focused)
          Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
      }

    }



    private void InitFDControls()
    {
      FDInitializeComponents();

      checkAllows();

      // The layout file name joins PathLayouts and the document mode with exactly one backslash:
      // both "L" and "L\" give "L\FDJournalsAccess.FDJournalAccessDataTabControl_<Mode>_.xml".
      SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\")
                     ? manager_.SessionInfo.PathLayouts + "FDJournalsAccess.FDJournalAccessDataTabControl_" + documentControl_.Mode + "_.xml"
                     : manager_.SessionInfo.PathLayouts + "\\FDJournalsAccess.FDJournalAccessDataTabControl_" + documentControl_.Mode + "_.xml";

      FDJournalAccessDataControl.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(FDJournalAccessDataControlTab));
      // checkAllows above may have switched readOnly_ to true, so it runs before the list receives
      // the flag.
      FDJournalAccessDataControl.Init(guiManager_,
                                                      rowCollection_, 
                                                      documentControl_, 
                                                      readOnly_, true);

      // The list hands add, edit and view over through these start events, and the handlers below
      // open the tab editor for them.
      FDJournalAccessDataControl.OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);
      FDJournalAccessDataControl.OnExternalStartAdd += new RowEventHandler(FDJournalAccessDataControl_OnExternalStartAdd);
      FDJournalAccessDataControl.OnExternalStartEdit += new RowEventHandler(FDJournalAccessDataControl_OnExternalStartEdit);
      FDJournalAccessDataControl.OnExternalStartView += new RowEventHandler(FDJournalAccessDataControl_OnExternalStartView);

      Localize(new LocalizeParameters(Application.CurrentCulture, true, true, false, false));
      FDJournalAccessDataControl.ShowData();

      lock (this)
      {
        OnEnd_Loading();
      }
    }


    /// <summary>
    /// Builds the editor for the first row opened and runs once; after that, tabControlsInited_
    /// sends later rows to ChangeTabControls. It also ends with OnEnd_Loading, so opening the
    /// editor marks the control as loaded.
    /// </summary>
    private void InitTabControls(IRow row)
    {
      FDInitializeComponents();

      checkAllows();

      FDJournalAccessDataRowControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(FDJournalAccessDataControlTab));

      FDJournalAccessDataRowControl_onTab.ParentRowCollectionControl = this;

      FDJournalAccessDataRowControl_onTab.Init(guiManager_,
                                                            row,
                                                            rowCollection_, 
                                                            documentControl_, 
                                                            readOnly_);

      FDJournalAccessDataRowControl_onTab.OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);
      FDJournalAccessDataRowControl_onTab.OnLanguageChanged += new LanguageChanged(FDJournalAccessDataRowControl_onTab_OnLanguageChanged);
      FDJournalAccessDataRowControl_onTab.OnClose += new EventHandler(FDJournalAccessDataRowControl_onTab_OnClose);
      FDJournalAccessDataRowControl_onTab.OnAfterSave += new RowEventHandler(FDJournalAccessDataRowControl_onTab_OnAfterSave);

      Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false, true));

      tabControlsInited_ = true;

      OnEnd_Loading();
    }

    /// <summary>
    /// Reuses the built editor for another row with the current ReadOnly state and makes sure its
    /// single page is selected.
    /// </summary>
    private void ChangeTabControls(IRow row)
    {
      FDJournalAccessDataRowControl_onTab.ChangeRow(row, ReadOnly);

      tabControlMain.SelectedTab = tabPageFDJournalAccessDataControl;
    }
    /// <summary>
    /// Проверка AllowedCollections - возвращает, найдены ли права доступа
    /// </summary>
    GUIRowCollectionAccess currentAllows = null;
    /// <summary>
    /// The first access record found is cached; while none is found, each call looks again. A found
    /// record can only change readOnly_ to true when editing is not allowed, never back to false.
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
    /// Пересылаем наверх событие о том, что элемент выбран
    /// </summary>
    private void Piece_OnItemSelect(object sender, ActiveItemArgument e)
    {
        Rise_OnItemSelect(e);
    }

    /// <summary>
    /// Last parameters passed to doLocalize, kept so that a localization requested before the
    /// components exist can be applied later.
    /// </summary>
    LocalizeParameters localizeParameters_in = null;

    /// <summary>
    /// Локализация контрола
    /// </summary>
    protected override void doLocalize(LocalizeParameters localizeParameters)
    {
      // Before the components exist only the parameters are stored; FDInitializeComponents applies
      // them later.
      localizeParameters_in = localizeParameters;
      if (components_created) laterDoLocalize();
    }
    private void laterDoLocalize()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FDJournalAccessDataControlTab));
      FDJournalAccessDataControl.Localize(localizeParameters_in);
      resources.ApplyResources(tabPageFDJournalAccessDataControl, "tabPageFDJournalAccessDataControl");
      FDJournalAccessDataRowControl_onTab.Localize(localizeParameters_in);
    }

    /// <summary>
    /// Remembers the row and marks an add, so a later save finishes an add on the list, then swaps
    /// the list for the editor.
    /// </summary>
    private void FDJournalAccessDataControl_OnExternalStartAdd(object sender, RowEventArgument e)
    {
        last_row = e.Row;
        is_new = true;
        is_edit = false;

        if (tabControlsInited_)
          ChangeTabControls(e.Row);
        else
          InitTabControls(e.Row);

        FDJournalAccessDataControl.Visible = false;
        tabControlMain.Visible             = true;

        FDJournalAccessDataRowControl_onTab.Focus();
    }
    
    /// <summary>
    /// Same path as an add, but marked as an edit, so saves finish as edits on the list.
    /// </summary>
    private void FDJournalAccessDataControl_OnExternalStartEdit(object sender, RowEventArgument e)
    {
        last_row = e.Row;
        is_new = false;
        is_edit = true;

        if (tabControlsInited_)
          ChangeTabControls(e.Row);
        else
          InitTabControls(e.Row);

        FDJournalAccessDataControl.Visible = false;
        tabControlMain.Visible             = true;
        
        FDJournalAccessDataRowControl_onTab.Focus();
    }

    /// <summary>
    /// Opens the row in the same editor, with the same flags as an edit.
    /// </summary>
    private void FDJournalAccessDataControl_OnExternalStartView(object sender, RowEventArgument e)
    {
        last_row = e.Row;
        is_new = false;
        is_edit = true;

        if (tabControlsInited_)
          ChangeTabControls(e.Row);
        else
          InitTabControls(e.Row);

        FDJournalAccessDataControl.Visible = false;
        tabControlMain.Visible             = true;

        FDJournalAccessDataRowControl_onTab.Focus();
    }

    bool is_new = false;
    bool is_edit = false;

    /// <summary>
    /// is_new is cleared after the first save, so when a new row is saved twice, the first save
    /// calls FinishAdd and the second calls FinishEdit.
    /// </summary>
    void FDJournalAccessDataRowControl_onTab_OnAfterSave(object sender, RowEventArgument e)
    {
      if (is_new)
      {
        FDJournalAccessDataControl.FinishAdd(e.Row, DialogResult.OK);
        is_new = false;
      }
      else
        FDJournalAccessDataControl.FinishEdit(e.Row, DialogResult.OK);
    }

    /// <summary>
    /// Closing the editor clears the open-row state and brings the list back.
    /// </summary>
    private void FDJournalAccessDataRowControl_onTab_OnClose(object sender, EventArgs e)
    {
      last_row = null;
      is_new = false;
      is_edit = false;

      FDJournalAccessDataControl.Visible = true;
      tabControlMain.Visible             = false;
    }

    /// <summary>
    /// Before loading completes nothing is checked; after that, focus cannot leave the page while
    /// the editor refuses to change row.
    /// </summary>
    private void tabPageFDJournalAccessDataControl_Validating(object sender, System.ComponentModel.CancelEventArgs e)
    {
      if(!loaded_) 
        return;

      if (!FDJournalAccessDataRowControl_onTab.CanChangeRow())
        e.Cancel = true;
    }

    private void tabControlMain_Click(object sender, EventArgs e)
    {

    }

    /// <summary>
    /// Whatever was open in the editor, a new collection sends the view back to the list.
    /// </summary>
    public override void ChangeRowCollection(BELLERIA.BLL.Document.IRowCollection rowCollection)
    {
      base.ChangeRowCollection(rowCollection);

      FDJournalAccessDataControl.ChangeRowCollection(rowCollection);

      FDJournalAccessDataControl.Visible = true;
      tabControlMain.Visible             = false;
    }

    /// <summary>
    /// Changing the row also returns to the list view; the editor keeps its old row until the next
    /// start event.
    /// </summary>
    public override void ChangeRow(IRow row)
    {
      base.ChangeRow(row);
      FDJournalAccessDataControl.Visible = true;
      tabControlMain.Visible             = false;
    }

    private void FDJournalAccessDataRowControl_onTab_OnLanguageChanged(object sender, LanguageChangedArgument e)
    {
      Rise_OnLanguageChanged(sender, e);
    }
  }
}
