/*
 * Shows a collection of PARTVIEW rows as a list and, when the list raises an external add, edit or
 * view for a row, hides the list and shows a tab control. The tab control's first page edits that
 * row, and its other two pages list the row's ViewColumnCollection and PARTVIEW_LNKCollection.
 * Setup is lazy: child controls are created by FDInitializeComponents, the list is set up by
 * InitFDControls (on the caller's thread or on a BackgroundWorker), the row editor is set up on
 * the first add, edit or view, and each detail page is set up on its first entry. last_row, is_new
 * and is_edit carry the row in progress from the start handlers to the save, close and tab-enter
 * handlers. Item-select and language-change events from children are re-raised through the base
 * class.
 */
using System;
using System.Windows.Forms;

namespace BELLERIA.GUI.Win.Objects.OBJECTTYPE
{
  /// <summary>
  /// Класс отображения одиночных объектов PARTVIEW на вкладке
  /// </summary>
  public class PARTVIEWControlTab 
    : RowCollectionControlBase
  {
    /// <summary>
    /// Lets OnEnd_Loading pass itself to Invoke so that it runs again on the UI thread when it is
    /// called from the init worker.
    /// </summary>
    public delegate void OnEndHandler();
    #region Приватные данные.

    /// <summary>
    /// Control, which shows the list of PARTVIEW rows
    /// </summary>
    private PARTVIEWControlOnTab PARTVIEWControl;

    /// <summary>
    /// Docked over the same area as PARTVIEWControl; the code toggles Visible on both so that
    /// either the list or the tab editor shows.
    /// </summary>
    private System.Windows.Forms.TabControl tabControlMain;

    private System.Windows.Forms.TabPage tabPagePARTVIEWControl;
    /// <summary>
    /// Set up once by InitTabControls and then reused for later rows through ChangeTabControls.
    /// </summary>
    private PARTVIEWRowControl PARTVIEWRowControl_onTab;
    private System.Windows.Forms.TabPage tabPageViewColumn;
    private ViewColumnControlTab ViewColumnControl_onTab;
    private System.Windows.Forms.TabPage tabPagePARTVIEW_LNK;
    private PARTVIEW_LNKControlTab PARTVIEW_LNKControl_onTab;
    
    /// <summary>
    /// Created on the first ShowData(false) call only; a second call before loading ends sees it
    /// non-null and does nothing.
    /// </summary>
    private System.ComponentModel.BackgroundWorker init_worker = null;
    /// <summary>
    /// Set by InitTabControls; the start handlers read it to choose between a first full setup and
    /// a plain ChangeRow of the editor.
    /// </summary>
    private bool tabControlsInited_ = false;
    /// <summary>
    /// Holds last showed row
    /// </summary>
    private BELLERIA.BLL.Document.IRow last_row = null;
    /// <summary>
    /// Set at the end of FDInitializeComponents so that child creation and event subscriptions
    /// happen once.
    /// </summary>
    private bool components_created = false;
    /// <summary>
    /// Parameters from the latest doLocalize call, kept so laterDoLocalize can apply them once the
    /// children exist.
    /// </summary>
    private LocalizeParameters localizeParameters_in = null;
    /// <summary>
    /// Flag показывающий была ли уже инициализация вкладки
    /// </summary>
    private bool ViewColumnTabInited = false;

    /// <summary>
    /// Flag показывающий была ли уже инициализация вкладки
    /// </summary>
    private bool PARTVIEW_LNKTabInited = false;

    /// <summary>
    /// Flag показывающий ктонтрол загружен или нет
    /// </summary>
    private bool loaded_ = false;

    /// <summary>
    /// Holds current AllowDeny state for document
    /// </summary>
    private GUIRowCollectionAccess currentAllows = null;

    /// <summary>
    /// Показывает что вновь производится добавление нового объекта
    /// </summary>
    private bool is_new = false;
    /// <summary>
    /// Показывает что вновь производится редактированиесуществующего
    /// объекта
    /// </summary>
    private bool is_edit = false;
    #endregion

    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Passes null for both arguments, so the constructor takes the InitializeComponent branch.
    /// </summary>
    public PARTVIEWControlTab()
      : this(null, null)
    {
    }

    /// <summary>
    /// Создается новый объект контрола в котором на форме располагаются
    /// списки объектов одного типа.
    /// </summary>
    /// <param name="guiObjectManager">
    /// Контроллер объекта graphical user interface
    /// </param>
    /// <param name="documentControl">
    /// Контрол документа, в котором располагается этот контрол
    /// </param>
    public PARTVIEWControlTab(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
    {
      this.GUIObjectManager_ = guiObjectManager;
      this.documentControl_ = documentControl;

      // In the InitializeComponent branch components_created stays false, so a later
      // InitFDControls or InitTabControls call runs InitializeComponent again through
      // FDInitializeComponents.
      if (!DesignMode && this.GUIObjectManager_ != null) 
      {
        FDInitializeComponents();
      } else
      {
        InitializeComponent();
      }
    }

    private void FDInitializeComponents()
    {
      if (!components_created) 
      {
        System.Diagnostics.Debug.WriteLine("PARTVIEWControlTab - controls created");
        this.InitializeComponent();
        // Parameters stored by an earlier doLocalize are applied first. If the base Localize on
        // the next line reaches doLocalize, components_created is still false at that point, so
        // those parameters are only stored.
        if (this.localizeParameters_in != null)
          laterDoLocalize();
        Localize(
          new LocalizeParameters(
          Application.CurrentCulture,
          false,
          true,
          false));
        // Each child's language change is re-raised as this control's own event through
        // Control_OnLanguageChanged.
        PARTVIEWControl.OnLanguageChanged +=new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
        PARTVIEWRowControl_onTab.OnLanguageChanged +=new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
        ViewColumnControl_onTab.OnLanguageChanged +=new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
        PARTVIEW_LNKControl_onTab.OnLanguageChanged +=new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
        components_created = true;
      }
    }

    private void Control_OnLanguageChanged(Object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
    {
      base.Rise_OnLanguageChanged(sender,e);
    }

    #region Свойства

    /// <summary>
    /// Показывает - был ли загружен контрол или нет
    /// </summary>
    public bool Loaded
    {
      get{return this.loaded_;}
    }

    #endregion

    #region Методы

    /// <summary>
    /// Shows the list of rows of this control
    /// </summary>
    public void ShowData()
    {
      // The no-argument form always loads on the calling thread.
      ShowData(true);
    }

    /// <summary>
    /// Handles three cases: if already loaded it only brings the list back into view; if
    /// synchronized it loads on the calling thread; otherwise it starts the background worker,
    /// once.
    /// </summary>
    public void ShowData(bool synchronized)
    {
      if (loaded_)
      {
        this.PARTVIEWControl.Visible = true;
        this.tabControlMain.Visible = false;
      }
      else if(synchronized)
      {
        InitFDControls();
      }
      else
      {
        if (this.init_worker == null)
        {
          this.init_worker = new System.ComponentModel.BackgroundWorker();
          this.init_worker.DoWork +=new System.ComponentModel.DoWorkEventHandler(init_worker_DoWork);
          this.init_worker.RunWorkerAsync();
        }
      }
    }
    private void init_worker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
    {
      // Sets the worker thread's cultures to the interface culture so that resources read during
      // InitFDControls are in the same language as the UI.
      Application.CurrentCulture = this.Manager.InterfaceCultureInfo;
      System.Threading.Thread.CurrentThread.CurrentCulture = this.Manager.InterfaceCultureInfo;
      System.Threading.Thread.CurrentThread.CurrentUICulture = this.Manager.InterfaceCultureInfo;
      InitFDControls();
    }
    private void OnEnd_Loading()
    {
      // A call from the worker goes through Invoke, which waits until the UI-thread call has set
      // loaded_ and made the editor visible. An item-select event is raised only if this control
      // has focus.
      if (InvokeRequired)
      {
        OnEndHandler d =
          new OnEndHandler(OnEnd_Loading);
        Invoke(d, new Object[] {});
      }
      else
      {        
        this.PARTVIEWRowControl_onTab.Visible = true;
        this.loaded_ = true;
        this.Refresh();
        if (this.Focused)
          Rise_OnItemSelect(new BELLERIA.GUI.GUIEvents.ActiveItemArgument(BELLERIA.GUI.GUIEvents.ActiveItemArgument.ActiveItemType.IRowCollectionControl,this));
      }
    }
    /// <summary>
    /// checkAllows runs before PARTVIEWControl.Init because it may switch readOnly_ to true, and
    /// Init takes readOnly_ as an argument. The method ends with OnEnd_Loading, which sets loaded_.
    /// </summary>
    private void InitFDControls() 
    {
      FDInitializeComponents();
      checkAllows();
      // Adds a backslash only when PathLayouts lacks one. For example, PathLayouts "D:\lay" and
      // Mode M give "D:\lay\OBJECTTYPE.PARTVIEWTabControl_M_.xml", while "D:\lay\" gives the same
      // path without a doubled separator.
      this.SettingsFile = 
        (this.manager_.SessionInfo.PathLayouts.EndsWith(@"\"))
        ?
        this.manager_.SessionInfo.PathLayouts+@"OBJECTTYPE.PARTVIEWTabControl_"+this.documentControl_.Mode+@"_.xml"
        :
        this.manager_.SessionInfo.PathLayouts+@"\OBJECTTYPE.PARTVIEWTabControl_"+this.documentControl_.Mode+@"_.xml";
      this.PARTVIEWControl.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(PARTVIEWControlTab));
      PARTVIEWControl.Init(
                          this.guiManager_,
                          rowCollection_, 
                          this.documentControl_,
                          this.readOnly_,
                          true
                          );
      // These External handlers are what turn a list add, edit or view into the tab editor,
      // because InitializeComponent sets ExternalRowEditor to true on the list.
      PARTVIEWControl.OnItemSelect +=new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);
      PARTVIEWControl.OnExternalStartAdd +=new BELLERIA.GUI.GUIEvents.RowEventHandler(PARTVIEWControl_OnExternalStartAdd);
      PARTVIEWControl.OnExternalStartEdit +=new BELLERIA.GUI.GUIEvents.RowEventHandler(PARTVIEWControl_OnExternalStartEdit);
      PARTVIEWControl.OnExternalStartView +=new BELLERIA.GUI.GUIEvents.RowEventHandler(PARTVIEWControl_OnExternalStartView);

      Localize(new LocalizeParameters(Application.CurrentCulture,true,true,false,false));
      PARTVIEWControl.ShowData();
      lock (this)
      {
        OnEnd_Loading();
      }
    }
    /// <summary>
    /// Sets up the row editor for the first row, with the parent collection, readOnly_ and a
    /// back-reference to this control, and subscribes to its close and after-save events. Setting
    /// tabControlsInited_ sends later rows to ChangeTabControls.
    /// </summary>
    private void InitTabControls(BELLERIA.BLL.Document.IRow row)
    {
      FDInitializeComponents();
      checkAllows();
      PARTVIEWRowControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(PARTVIEWControlTab));
      PARTVIEWRowControl_onTab.ParentRowCollectionControl = this;
      PARTVIEWRowControl_onTab.Init(
                                   this.guiManager_,
                                   row, 
                                   this.rowCollection_, 
                                   this.documentControl_,
                                   this.readOnly_
                                   );
      PARTVIEWRowControl_onTab.OnItemSelect +=new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);
      PARTVIEWRowControl_onTab.OnLanguageChanged+=new BELLERIA.GUI.GUIEvents.LanguageChanged(PARTVIEWRowControl_onTab_OnLanguageChanged);
      PARTVIEWRowControl_onTab.OnClose +=new System.EventHandler(PARTVIEWRowControl_onTab_OnClose);
      
      
      PARTVIEWRowControl_onTab.OnAfterSave +=new BELLERIA.GUI.GUIEvents.RowEventHandler(PARTVIEWRowControl_onTab_OnAfterSave);
      
      Localize(new LocalizeParameters(
        System.Windows.Forms.Application.CurrentCulture,
        false,
        true,
        false,
        true));
      this.tabControlsInited_ = true;
      // Called here on the UI thread, since the start handlers run there, so it takes the direct
      // branch.
      OnEnd_Loading();
    }
    /// <summary>
    /// Casts the row to PARTVIEW, so last_row must be a PARTVIEW row when the page is entered. The
    /// layout path is built the same way as in InitFDControls.
    /// </summary>
    private void InitViewColumnTab(BELLERIA.BLL.Document.IRow row)
    {
      this.ViewColumnControl_onTab.SettingsFile = 
        (this.manager_.SessionInfo.PathLayouts.EndsWith(@"\"))
        ?
        this.manager_.SessionInfo.PathLayouts+@"OBJECTTYPE.ViewColumnOnTab_"+this.documentControl_.Mode+@"_.xml"
        :
        this.manager_.SessionInfo.PathLayouts+@"\OBJECTTYPE.ViewColumnOnTab_"+this.documentControl_.Mode+@"_.xml";
      this.ViewColumnControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(ViewColumnControlTab));
      ViewColumnControl_onTab.TypeName = "ViewColumn";
      ViewColumnControl_onTab.Init(
                                        this.guiManager_,
                                        ((BELLERIA.BLL.Objects.OBJECTTYPE.PARTVIEW)row).ViewColumnCollection, 
                                        this.documentControl_,
                                        this.readOnly_,
                                        this.immediatelySave_
                                        );
      ViewColumnControl_onTab.OnItemSelect +=new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);

      // The detail page is enabled only for a row that is not new. For a row that is both new and
      // synthetic, the row returned by GetLocalized(string.Empty) is checked instead. A new
      // ordinary row leaves the page disabled until OnAfterSave enables it.
      if (row.IsNew && row.IsSynthetic)
      {
        BELLERIA.BLL.Document.IRow new_row = row.GetLocalized(string.Empty);
        this.tabPageViewColumn.Enabled = !new_row.IsNew;
      }
      else
        this.tabPageViewColumn.Enabled = !row.IsNew;
      this.ViewColumnTabInited = true;
    }
    private void ChangeViewColumnTab(BELLERIA.BLL.Document.IRow row)
    {
      // Rebinds the existing grid to the new row's collection instead of repeating Init, then
      // applies the same enabling rule as InitViewColumnTab.
      this.ViewColumnControl_onTab.ChangeRowCollection(((BELLERIA.BLL.Objects.OBJECTTYPE.PARTVIEW)row).ViewColumnCollection);

      if (row.IsNew && row.IsSynthetic)
      {
        BELLERIA.BLL.Document.IRow new_row = row.GetLocalized(string.Empty);
        this.tabPageViewColumn.Enabled = !new_row.IsNew;
      }
      else
        this.tabPageViewColumn.Enabled = !row.IsNew;
    }
    /// <summary>
    /// Same steps as InitViewColumnTab, applied to PARTVIEW_LNKCollection and its own layout file.
    /// </summary>
    private void InitPARTVIEW_LNKTab(BELLERIA.BLL.Document.IRow row)
    {
      this.PARTVIEW_LNKControl_onTab.SettingsFile = 
        (this.manager_.SessionInfo.PathLayouts.EndsWith(@"\"))
        ?
        this.manager_.SessionInfo.PathLayouts+@"OBJECTTYPE.PARTVIEW_LNKOnTab_"+this.documentControl_.Mode+@"_.xml"
        :
        this.manager_.SessionInfo.PathLayouts+@"\OBJECTTYPE.PARTVIEW_LNKOnTab_"+this.documentControl_.Mode+@"_.xml";
      this.PARTVIEW_LNKControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(PARTVIEW_LNKControlTab));
      PARTVIEW_LNKControl_onTab.TypeName = "PARTVIEW_LNK";
      PARTVIEW_LNKControl_onTab.Init(
                                        this.guiManager_,
                                        ((BELLERIA.BLL.Objects.OBJECTTYPE.PARTVIEW)row).PARTVIEW_LNKCollection, 
                                        this.documentControl_,
                                        this.readOnly_,
                                        this.immediatelySave_
                                        );
      PARTVIEW_LNKControl_onTab.OnItemSelect +=new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);

      if (row.IsNew && row.IsSynthetic)
      {
        BELLERIA.BLL.Document.IRow new_row = row.GetLocalized(string.Empty);
        this.tabPagePARTVIEW_LNK.Enabled = !new_row.IsNew;
      }
      else
        this.tabPagePARTVIEW_LNK.Enabled = !row.IsNew;
      this.PARTVIEW_LNKTabInited = true;
    }
    private void ChangePARTVIEW_LNKTab(BELLERIA.BLL.Document.IRow row)
    {
      // Rebinds to the new row's link collection and applies the same enabling rule.
      this.PARTVIEW_LNKControl_onTab.ChangeRowCollection(((BELLERIA.BLL.Objects.OBJECTTYPE.PARTVIEW)row).PARTVIEW_LNKCollection);

      if (row.IsNew && row.IsSynthetic)
      {
        BELLERIA.BLL.Document.IRow new_row = row.GetLocalized(string.Empty);
        this.tabPagePARTVIEW_LNK.Enabled = !new_row.IsNew;
      }
      else
        this.tabPagePARTVIEW_LNK.Enabled = !row.IsNew;
    }
    private void ChangeTabControls(BELLERIA.BLL.Document.IRow row)
    {
      // Uses the current ReadOnly value and goes back to the first page, so a newly chosen row
      // never opens on a detail page left over from the previous row.
      this.PARTVIEWRowControl_onTab.ChangeRow(row, this.ReadOnly);
      this.tabControlMain.SelectedTab = this.tabPagePARTVIEWControl;
    }
    /// <summary>
    /// Gets the allow/deny access to rows from this control
    /// </summary>
    private bool checkAllows()
    {
      if (this.currentAllows == null)
      {
        if (documentControl_ != null)
        {
          if (this.documentControl_.AllowedCollections.ContainsKey(this.typeName_))
          {
            currentAllows = this.documentControl_.AllowedCollections[this.rowCollection_.TypeName];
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
    /// Если какой либо из подконтролов порождает событие ItemSelect,
    /// этот обработчик перавливает его далее
    /// </summary>
    /// <param name="sender">Объект вызывающий событие</param>
    /// <param name="e">Аргументы</param>
    private void Piece_OnItemSelect(object sender, BELLERIA.GUI.GUIEvents.ActiveItemArgument e)
    {
      // Passes a child's selection event on unchanged, so listeners see the child's argument and
      // not this control.
      Rise_OnItemSelect(e);
    }

    /// <summary>
    /// Выполняет локализацию контрола в момент вызова.
    /// </summary>
    /// <param name="localizeParameters">Параметры локализации, см. класс 'LocalizeParameters'</param>
    protected override void doLocalize(LocalizeParameters localizeParameters)
    {   
      // Always stores the parameters. They are applied now only if the children exist; otherwise
      // FDInitializeComponents applies them after creating the children.
      this.localizeParameters_in = localizeParameters;
      if (this.components_created)
        laterDoLocalize();
    }
    private void laterDoLocalize()
    {
      // Each child localizes itself with the stored parameters, and the three tab captions come
      // from this class's resources, keyed by page name.
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PARTVIEWControlTab));
      this.PARTVIEWControl.Localize(localizeParameters_in);
      resources.ApplyResources(this.tabPagePARTVIEWControl, "tabPagePARTVIEWControl");
      this.PARTVIEWRowControl_onTab.Localize(localizeParameters_in);
      ViewColumnControl_onTab.Localize(localizeParameters_in);
      resources.ApplyResources(this.tabPageViewColumn, "tabPageViewColumn");
      PARTVIEW_LNKControl_onTab.Localize(localizeParameters_in);
      resources.ApplyResources(this.tabPagePARTVIEW_LNK, "tabPagePARTVIEW_LNK");
    }

    private void PARTVIEWControl_OnExternalStartAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
    {
      // Records the row and marks an add, so the next OnAfterSave calls FinishAdd rather than
      // FinishEdit.
      last_row = e.Row;
      is_new = true;
      is_edit = false;
      if (this.tabControlsInited_)
        ChangeTabControls(e.Row);
      else
        InitTabControls(e.Row);
      this.PARTVIEWControl.Visible = false;
      this.tabControlMain.Visible = true;
      this.PARTVIEWRowControl_onTab.Focus();
    }
    private void PARTVIEWControl_OnExternalStartEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
    {
      // Marks an edit; a save then reaches PARTVIEWControl.FinishEdit.
      last_row = e.Row;
      is_new = false;
      is_edit = true;
      if (this.tabControlsInited_)
        ChangeTabControls(e.Row);
      else
        InitTabControls(e.Row);
      this.PARTVIEWControl.Visible = false;
      this.tabControlMain.Visible = true;
      this.PARTVIEWRowControl_onTab.Focus();
    }
    private void PARTVIEWControl_OnExternalStartView(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
    {
      // Sets the same flags as an edit, so a save made after opening a row for view is reported
      // through FinishEdit.
      last_row = e.Row;
      is_new = false;
      is_edit = true;
      if (this.tabControlsInited_)
        ChangeTabControls(e.Row);
      else
        InitTabControls(e.Row);
      this.PARTVIEWControl.Visible = false;
      this.tabControlMain.Visible = true;
      this.PARTVIEWRowControl_onTab.Focus();
    }

    private void PARTVIEWRowControl_onTab_OnAfterSave(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
    {
      // After the first save of a new row, the detail pages become usable and the list receives
      // FinishAdd. Clearing is_new makes later saves of the same row go to FinishEdit.
      if(is_new)
      {
        tabPageViewColumn.Enabled = true;
        tabPagePARTVIEW_LNK.Enabled = true;
        PARTVIEWControl.FinishAdd(e.Row, DialogResult.OK);
        is_new=false;
      }
      else
        PARTVIEWControl.FinishEdit(e.Row, DialogResult.OK);
    }

    private void PARTVIEWRowControl_onTab_OnClose(object sender, System.EventArgs e)
    {
      // Clears the row state and returns to the list. An add closed before saving clears is_new
      // without calling FinishAdd.
      last_row = null;
      is_new = false;
      is_edit = false;
      this.PARTVIEWControl.Visible = true;
      this.tabControlMain.Visible = false;
    }
    private void tabPageViewColumn_Enter(object sender, System.EventArgs e)
    {
      // Runs the full setup the first time, or when the child reports it is not Initialized.
      // Otherwise it only rebinds the child to last_row's collection. ShowData(true) then loads
      // the child on this thread.
      if (this.ViewColumnTabInited && this.ViewColumnControl_onTab.Initialized)
        ChangeViewColumnTab(last_row);
      else
        InitViewColumnTab(last_row);
      this.ViewColumnControl_onTab.ShowData(true);
      this.ViewColumnControl_onTab.Focus();
    }
    private void tabPagePARTVIEW_LNK_Enter(object sender, System.EventArgs e)
    {
      if (this.PARTVIEW_LNKTabInited && this.PARTVIEW_LNKControl_onTab.Initialized)
        ChangePARTVIEW_LNKTab(last_row);
      else
        InitPARTVIEW_LNKTab(last_row);
      this.PARTVIEW_LNKControl_onTab.ShowData(true);
      this.PARTVIEW_LNKControl_onTab.Focus();
    }

    private void tabPagePARTVIEWControl_Validating(object sender, System.ComponentModel.CancelEventArgs e)
    {
      // Before loading ends nothing is checked. After that, the editor's CanChangeRow can cancel
      // the validation, which keeps focus on the editor page.
      if (!this.loaded_) return;
      if (!PARTVIEWRowControl_onTab.CanChangeRow())
        e.Cancel = true;
    }

    private void tabControlMain_Click(object sender, System.EventArgs e)
    {
      // Enter fires only when focus moves into a page, so a click re-runs the matching Enter
      // handler to rebind and reload the selected detail page.
      if (this.tabControlMain.SelectedTab.Equals(this.tabPageViewColumn))
      {
        tabPageViewColumn_Enter(sender, e);
      }
      else if (this.tabControlMain.SelectedTab.Equals(this.tabPagePARTVIEW_LNK))
      {
        tabPagePARTVIEW_LNK_Enter(sender, e);
      }
  }


    public override void ChangeRowCollection(BELLERIA.BLL.Document.IRowCollection rowCollection)
    {
      // The base class records the new collection first, then the list is rebound, and the view
      // returns to the list. last_row and the editor are left as they are.
      base.ChangeRowCollection(rowCollection);
      PARTVIEWControl.ChangeRowCollection(rowCollection);
      this.PARTVIEWControl.Visible = true;
      this.tabControlMain.Visible = false;
    }

    public override void ChangeRow(BELLERIA.BLL.Document.IRow row)
    {
      // Hands the row to the base class and brings the list back in place of any open tab editor.
      base.ChangeRow(row);
      this.PARTVIEWControl.Visible = true;
      this.tabControlMain.Visible = false;
    }

    private void PARTVIEWRowControl_onTab_OnLanguageChanged(Object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
    {
      // Re-raises the editor's language change in the same way as Control_OnLanguageChanged.
      base.Rise_OnLanguageChanged(sender,e);
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
      // Only the designer container is disposed here. Child controls sit in Controls, which base
      // Control.Dispose disposes.
      if( disposing )
      {
        if(components != null)
        {
          components.Dispose();
        }
      }
      base.Dispose( disposing );
    }
    #region Component Designer generated code
		
    /// <summary>
    /// Builds both views docked to Fill over the same 518 by 258 area, with the list visible and
    /// the tab control hidden. The children receive GUIObjectManager and DocumentControl, which the
    /// constructor has already set.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PARTVIEWControlTab));
      this.PARTVIEWControl = new PARTVIEWControlOnTab(GUIObjectManager, DocumentControl);
      this.tabControlMain = new System.Windows.Forms.TabControl();
      this.tabPagePARTVIEWControl = new System.Windows.Forms.TabPage();
      this.tabPagePARTVIEWControl.SuspendLayout();
      this.tabPageViewColumn = new System.Windows.Forms.TabPage();
      this.tabPageViewColumn.SuspendLayout();
      this.ViewColumnControl_onTab = new ViewColumnControlTab(GUIObjectManager, DocumentControl);
      this.tabPagePARTVIEW_LNK = new System.Windows.Forms.TabPage();
      this.tabPagePARTVIEW_LNK.SuspendLayout();
      this.PARTVIEW_LNKControl_onTab = new PARTVIEW_LNKControlTab(GUIObjectManager, DocumentControl);
      this.PARTVIEWRowControl_onTab = new PARTVIEWRowControl(GUIObjectManager);
      this.tabControlMain.SuspendLayout();
      this.SuspendLayout();
      // 
      // PARTVIEWControl
      // 
      this.PARTVIEWControl.Dock = System.Windows.Forms.DockStyle.Fill;
      this.PARTVIEWControl.Location = new System.Drawing.Point(0, 0);
      this.PARTVIEWControl.Name = "PARTVIEWControl";
      this.PARTVIEWControl.Visible = true;
      this.PARTVIEWControl.Size = new System.Drawing.Size(518, 258);
      this.PARTVIEWControl.TabIndex = 0;
      this.PARTVIEWControl.ExternalRowEditor = true;

      // 
      // tabControlMain
      // 
      this.tabControlMain.Controls.Add(this.tabPagePARTVIEWControl);
      this.tabControlMain.Controls.Add(this.tabPageViewColumn);
      this.tabControlMain.Controls.Add(this.tabPagePARTVIEW_LNK);
      this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tabControlMain.Location = new System.Drawing.Point(0, 0);
      this.tabControlMain.Name = "tabControlMain";
      this.tabControlMain.SelectedIndex = 0;
      this.tabControlMain.Visible = false;
      this.tabControlMain.Size = new System.Drawing.Size(518, 258);
      this.tabControlMain.TabIndex = 0;
      this.tabControlMain.Click += new System.EventHandler(this.tabControlMain_Click);
      // 
      // tabPagePARTVIEWControl
      // 
      this.tabPagePARTVIEWControl.Controls.Add(this.PARTVIEWRowControl_onTab);
      this.tabPagePARTVIEWControl.Location = new System.Drawing.Point(4, 22);
      this.tabPagePARTVIEWControl.Name = "tabPagePARTVIEWControl";
      this.tabPagePARTVIEWControl.Padding = new System.Windows.Forms.Padding(3);
      this.tabPagePARTVIEWControl.Size = new System.Drawing.Size(510, 232);
      this.tabPagePARTVIEWControl.TabIndex = 0;
      this.tabPagePARTVIEWControl.Text = "tabPagePARTVIEWControl";
      this.tabPagePARTVIEWControl.UseVisualStyleBackColor = true;
      this.tabPagePARTVIEWControl.Validating += new System.ComponentModel.CancelEventHandler(this.tabPagePARTVIEWControl_Validating);
      // 
      // tabPageViewColumn
      // 
      this.tabPageViewColumn.Controls.Add(this.ViewColumnControl_onTab);
      this.tabPageViewColumn.Location = new System.Drawing.Point(4, 22);
      this.tabPageViewColumn.Name = "tabPageViewColumn";
      this.tabPageViewColumn.Padding = new System.Windows.Forms.Padding(3);
      this.tabPageViewColumn.Size = new System.Drawing.Size(510, 232);
      this.tabPageViewColumn.TabIndex = 1;
      this.tabPageViewColumn.Text = "tabPageViewColumn";
      this.tabPageViewColumn.UseVisualStyleBackColor = true;
      this.tabPageViewColumn.Enter += new System.EventHandler(this.tabPageViewColumn_Enter);
      // 
      // tabPagePARTVIEW_LNK
      // 
      this.tabPagePARTVIEW_LNK.Controls.Add(this.PARTVIEW_LNKControl_onTab);
      this.tabPagePARTVIEW_LNK.Location = new System.Drawing.Point(4, 22);
      this.tabPagePARTVIEW_LNK.Name = "tabPagePARTVIEW_LNK";
      this.tabPagePARTVIEW_LNK.Padding = new System.Windows.Forms.Padding(3);
      this.tabPagePARTVIEW_LNK.Size = new System.Drawing.Size(510, 232);
      this.tabPagePARTVIEW_LNK.TabIndex = 1;
      this.tabPagePARTVIEW_LNK.Text = "tabPagePARTVIEW_LNK";
      this.tabPagePARTVIEW_LNK.UseVisualStyleBackColor = true;
      this.tabPagePARTVIEW_LNK.Enter += new System.EventHandler(this.tabPagePARTVIEW_LNK_Enter);
      // 
      // PARTVIEWRowControl_onTab
      // 
      this.PARTVIEWRowControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
      this.PARTVIEWRowControl_onTab.Location = new System.Drawing.Point(3, 3);
      this.PARTVIEWRowControl_onTab.Name = "PARTVIEWRowControl_onTab";
      this.PARTVIEWRowControl_onTab.ShowClose = true;
      this.PARTVIEWRowControl_onTab.ShowSave = true;
      this.PARTVIEWRowControl_onTab.Size = new System.Drawing.Size(504, 226);
      this.PARTVIEWRowControl_onTab.TabIndex = 0;
      // 
      // ViewColumnControl_onTab
      // 
      this.ViewColumnControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
      this.ViewColumnControl_onTab.ExternalRowEditor = true;
      this.ViewColumnControl_onTab.Location = new System.Drawing.Point(3, 3);
      this.ViewColumnControl_onTab.Name = "ViewColumnControl_onTab";
      this.ViewColumnControl_onTab.Size = new System.Drawing.Size(504, 226);
      this.ViewColumnControl_onTab.TabIndex = 0;

      // 
      // PARTVIEW_LNKControl_onTab
      // 
      this.PARTVIEW_LNKControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
      this.PARTVIEW_LNKControl_onTab.ExternalRowEditor = false; // no row editor of its own: the grid's row form edits
      this.PARTVIEW_LNKControl_onTab.Location = new System.Drawing.Point(3, 3);
      this.PARTVIEW_LNKControl_onTab.Name = "PARTVIEW_LNKControl_onTab";
      this.PARTVIEW_LNKControl_onTab.Size = new System.Drawing.Size(504, 226);
      this.PARTVIEW_LNKControl_onTab.TabIndex = 0;

      // 
      // PARTVIEWControlTab
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.PARTVIEWControl);
      this.Controls.Add(this.tabControlMain);
      this.Name = "PARTVIEWControlTab";
      this.Size = new System.Drawing.Size(518, 258);
      this.PARTVIEWControl.ResumeLayout(false);
      this.tabControlMain.ResumeLayout(false);
      this.tabPagePARTVIEWControl.ResumeLayout(false);
      this.tabPageViewColumn.ResumeLayout(false);
      this.tabPagePARTVIEW_LNK.ResumeLayout(false);
      this.ResumeLayout(false);

    }
    #endregion
    #endregion
  }

}
