/*
 * Hosts a row list and a one-page tab with a row editor in the same area, both docked to fill, and
 * shows only one of them at a time. Loading starts in ShowData, either on the calling thread or on
 * a BackgroundWorker. It ends in OnEnd_Loading on the UI thread, which sets loaded_. When the list
 * asks to add, edit or view a row, the editor is built once and later only pointed at the new row,
 * and the tab takes the list's place. Saving reports back to the list through FinishAdd or
 * FinishEdit, chosen by is_new, and closing brings the list back.
 */
#region Using directives


using BELLERIA.BLL.Document;
using BELLERIA.GUI;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Win.Journal;
using BELLERIA.Resources;

using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;


#endregion



namespace BELLERIA.GUI.Win.Objects.PRIVONEX
{
  /// <summary>
  /// Контрол для отображения и редактирования вкладки
  /// </summary>
	public class RALDEVIK_HEADER_PREVControlTab_EDIT : RowCollectionControlBase
	{
    #region Внутренние переменные
    private RALDEVIK_HEADER_PREVControlOnTab RALDEVIK_HEADER_PREVControl;
    private System.Windows.Forms.TabControl tabControlMain;
    private System.Windows.Forms.TabPage tabPageRALDEVIK_HEADER_PREVControl;
    private RALDEVIK_HEADER_PREVRowControl_EDIT RALDEVIK_HEADER_PREVRowControl_onTab;
    #endregion

    public RALDEVIK_HEADER_PREVControlTab_EDIT() : this(null, null)
    {

    }

    #region Инициализация контрола
    /// <summary>
    /// Created at most once per instance, so repeated asynchronous ShowData calls never start a
    /// second load.
    /// </summary>
    private System.ComponentModel.BackgroundWorker init_worker = null;
    /// <summary>
    /// Chooses between the full InitTabControls setup and the lighter ChangeTabControls when a row
    /// is opened.
    /// </summary>
    private bool tabControlsInited_ = false;
    private IRow last_row = null;
    private bool components_created = false;
    /// <summary>
    /// Last parameters passed to doLocalize; kept so they can be applied once the child controls
    /// exist.
    /// </summary>
    LocalizeParameters localizeParameters_in = null;
    private bool loaded_ = false;
    GUIRowCollectionAccess currentAllows = null;
    /// <summary>
    /// Set only by the add path; it makes the next save call FinishAdd instead of FinishEdit.
    /// </summary>
    private bool is_new = false;
    private bool is_edit = false;
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Создаёт объект типа RowCollectionControlTab
    /// </summary>
    public RALDEVIK_HEADER_PREVControlTab_EDIT(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
    {
      GUIObjectManager_ = guiObjectManager;
      documentControl_ = documentControl;
      // In the designer, or without a manager, the layout is built directly, bypassing the
      // components_created guard.
      if (!DesignMode && GUIObjectManager_ != null)
      {
        FDInitializeComponents();
      }
      else
      {
        InitializeComponent();

      }
    }

    /// <summary>
    /// Создает все необходимые контролы, которые были убраны компилятором 
    /// </summary>
    private void FDInitializeComponents()
    {
      // The guard lets InitFDControls and InitTabControls both call this method, while the
      // controls are built only once.
      if (!components_created)
      {
        System.Diagnostics.Debug.WriteLine("RALDEVIK_HEADER_PREVControlTab_EDIT - controls created");
        InitializeComponent();
        // Localization requested before the controls existed is applied here.
        if (localizeParameters_in != null)
          laterDoLocalize();
        Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
        // Language changes from either child are passed up through Control_OnLanguageChanged.
        RALDEVIK_HEADER_PREVControl.OnLanguageChanged += new GUIEvents.LanguageChanged(Control_OnLanguageChanged);
        RALDEVIK_HEADER_PREVRowControl_onTab.OnLanguageChanged += new GUIEvents.LanguageChanged(Control_OnLanguageChanged);
        components_created = true;
      }

    }


    void Control_OnLanguageChanged(object sender, LanguageChangedArgument e)
    {
      Rise_OnLanguageChanged(sender, e);
    }

    /// <summary>
    /// Показывает "уже загружен"
    /// </summary>
    public bool Loaded
    {
      get
      {
        return loaded_;
      }
    }

    /// <summary>
    /// Синхронное отображение данных таблицы
    /// </summary>
    public void ShowData()
    {
      ShowData(true);
    }

    /// <summary>
    ///  Отображение данных таблицы
    /// </summary>
    /// <param name="synchronized">Если true - синхронное отображение данных, если false - асинхронное</param>
    public void ShowData(bool synchronized)
    {
      // After the first load, this only brings the list back and hides the editor, without
      // reloading data.
      if (loaded_)
      {
        RALDEVIK_HEADER_PREVControl.Visible = true;
        tabControlMain.Visible = false;
        return;
      }

      if (synchronized)
      {
        InitFDControls();
      }
      else
      {
        // While a worker exists, further asynchronous calls do nothing; the field is never
        // cleared.
        if (init_worker == null)
        {
          init_worker = new BackgroundWorker();
          init_worker.DoWork += new DoWorkEventHandler(init_worker_DoWork);
          init_worker.RunWorkerAsync();
        }
      }
    }

    void init_worker_DoWork(object sender, DoWorkEventArgs e)
    {

      // The interface culture is set first, so resources loaded during initialization on the
      // worker thread match the interface language.
      System.Windows.Forms.Application.CurrentCulture = Manager.InterfaceCultureInfo;
      Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
      Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;
      InitFDControls();

    }

    /// <summary>
    /// Описание делегата для вызова метода показа результатов из того же потока
    /// </summary>
    public delegate void OnEndHandler();


    private void OnEnd_Loading()
    {
      // When called from the worker, the call is re-run on the UI thread through Invoke, which
      // blocks the worker until it finishes.
      if (InvokeRequired)
      {
        OnEndHandler D = new OnEndHandler(OnEnd_Loading);
        Invoke(D);
      }
      else
      {
        RALDEVIK_HEADER_PREVRowControl_onTab.Visible = true;
        loaded_ = true;
        Refresh();
        // The selection event is raised only if this control holds focus.
        if (Focused)
          Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
      }
    }


    private void InitFDControls()
    {
      FDInitializeComponents();
      // Runs before Init so that a denied edit permission has already made readOnly_ true.
      checkAllows();
      // The path gets exactly one separator whether or not PathLayouts ends in a backslash. For
      // example, both "C:\L" and "C:\L\" give "C:\L\PRIVONEX...Tab_Control_<Mode>_.xml", so
      // each mode keeps its own layout file.
      SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\") ? manager_.SessionInfo.PathLayouts + "PRIVONEX.RALDEVIK_HEADER_PREVTabControl_" + documentControl_.Mode + "_.xml"
          : manager_.SessionInfo.PathLayouts + "\\" + "PRIVONEX.RALDEVIK_HEADER_PREVTabControl_" + documentControl_.Mode + "_.xml";

      RALDEVIK_HEADER_PREVControl.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_HEADER_PREVControlTab));
      RALDEVIK_HEADER_PREVControl.Init(guiManager_, rowCollection_, documentControl_, readOnly_, true);
      RALDEVIK_HEADER_PREVControl.OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);
      RALDEVIK_HEADER_PREVControl.OnExternalStartAdd += new RowEventHandler(RALDEVIK_HEADER_PREVControl_OnExternalStartAdd);
      RALDEVIK_HEADER_PREVControl.OnExternalStartEdit += new RowEventHandler(RALDEVIK_HEADER_PREVControl_OnExternalStartEdit);
      RALDEVIK_HEADER_PREVControl.OnExternalStartView += new RowEventHandler(RALDEVIK_HEADER_PREVControl_OnExternalStartView);
      (this as IControlLocalizable).Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, true, true, false, false));
      // The list shows its data only after every handler is attached, so its add, edit and view
      // requests reach this control.
      RALDEVIK_HEADER_PREVControl.ShowData();

      // OnEnd_Loading runs while this thread holds the monitor on this instance.
      lock (this)
      {
        OnEnd_Loading();
      }

    }


    /// <summary>
    /// Runs once per instance, because tabControlsInited_ is set at its end; later rows go through
    /// ChangeTabControls, so the editor's handlers are not attached twice.
    /// </summary>
    private void InitTabControls(IRow row)
    {

      FDInitializeComponents();
      checkAllows();

      RALDEVIK_HEADER_PREVRowControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_HEADER_PREVControlTab));
      RALDEVIK_HEADER_PREVRowControl_onTab.ParentRowCollectionControl = this;
      RALDEVIK_HEADER_PREVRowControl_onTab.Init(guiManager_, row, rowCollection_, documentControl_, readOnly_);

      RALDEVIK_HEADER_PREVRowControl_onTab.OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);
      RALDEVIK_HEADER_PREVRowControl_onTab.OnLanguageChanged += new GUIEvents.LanguageChanged(RALDEVIK_HEADER_PREVRowControl_onTab_OnLanguageChanged);
      RALDEVIK_HEADER_PREVRowControl_onTab.OnClose += new EventHandler(RALDEVIK_HEADER_PREVRowControl_onTab_OnClose);
      RALDEVIK_HEADER_PREVRowControl_onTab.OnAfterSave += new RowEventHandler(RALDEVIK_HEADER_PREVRowControl_onTab_OnAfterSave);
      (this as IControlLocalizable).Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false, true));
      tabControlsInited_ = true;
      OnEnd_Loading();

    }

    private void ChangeTabControls(IRow row)
    {
      // The editor is re-pointed through the ReadOnly property and then brought to the front as
      // the selected tab.
      RALDEVIK_HEADER_PREVRowControl_onTab.ChangeRow(row, ReadOnly);
      tabControlMain.SelectedTab = tabPageRALDEVIK_HEADER_PREVControl;
    }

    /// <summary>
    /// Permissions are looked up until found and then cached in currentAllows. readOnly_ can only
    /// be switched on here: when it is false and AllowEdit is false, it becomes true, and a true
    /// value never becomes false. Returns whether permissions were found.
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

    private void Piece_OnItemSelect(object sender, ActiveItemArgument e)
    {
      Rise_OnItemSelect(e);
    }

    #endregion



    #region Локализация
    protected override void doLocalize(LocalizeParameters localizeParameters)
    {
      // Stored even when it is applied at once, so a later replay uses the latest parameters.
      localizeParameters_in = localizeParameters;
      if (components_created)
        laterDoLocalize();

    }

    private void laterDoLocalize()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_HEADER_PREVControlTab));
      RALDEVIK_HEADER_PREVControl.Localize(localizeParameters_in);
      resources.ApplyResources(this.tabPageRALDEVIK_HEADER_PREVControl, "tabPageRALDEVIK_HEADER_PREVControl");
      RALDEVIK_HEADER_PREVRowControl_onTab.Localize(localizeParameters_in);
    }

    private void RALDEVIK_HEADER_PREVControl_OnExternalStartAdd(object sender, RowEventArgument e)
    {
      // Opening for add marks is_new, so the save handler finishes the row as an addition.
      last_row = e.Row;
      is_new = true;
      is_edit = false;
      if (tabControlsInited_)
        ChangeTabControls(last_row);
      else
        InitTabControls(last_row);
      RALDEVIK_HEADER_PREVControl.Visible = false;
      tabControlMain.Visible = true;
      RALDEVIK_HEADER_PREVRowControl_onTab.Focus();
    }

    private void RALDEVIK_HEADER_PREVControl_OnExternalStartEdit(object sender, RowEventArgument e)
    {
      last_row = e.Row;
      is_new = false;
      is_edit = true;
      if (tabControlsInited_)
        ChangeTabControls(last_row);
      else
        InitTabControls(last_row);
      RALDEVIK_HEADER_PREVControl.Visible = false;
      tabControlMain.Visible = true;
      RALDEVIK_HEADER_PREVRowControl_onTab.Focus();
    }

    private void RALDEVIK_HEADER_PREVControl_OnExternalStartView(object sender, RowEventArgument e)
    {
      // View sets the same flags as edit, so saving a viewed row goes through FinishEdit.
      last_row = e.Row;
      is_new = false;
      is_edit = true;
      if ( tabControlsInited_ )
        ChangeTabControls(last_row);
      else
        InitTabControls(last_row);
      RALDEVIK_HEADER_PREVControl.Visible = false;
      tabControlMain.Visible = true;
      RALDEVIK_HEADER_PREVRowControl_onTab.Focus();
    }

    private void RALDEVIK_HEADER_PREVRowControl_onTab_OnAfterSave(object sender, RowEventArgument e)
    {
      // is_new is cleared after the first save, so saving the same row again finishes it as an
      // edit.
      if (is_new)
      {
        RALDEVIK_HEADER_PREVControl.FinishAdd(e.Row, DialogResult.OK);
        is_new = false;
      }
      else
        RALDEVIK_HEADER_PREVControl.FinishEdit(e.Row, DialogResult.OK);
    }

    private void RALDEVIK_HEADER_PREVRowControl_onTab_OnClose(object sender, EventArgs e)
    {
      // Clears the row and mode flags and hands the area back to the list.
      last_row = null;
      is_new = false;
      is_edit = false;
      RALDEVIK_HEADER_PREVControl.Visible = true;
      tabControlMain.Visible = false;
    }

    #endregion







    private void tabPageRALDEVIK_HEADER_PREVControl_Validating(object sender, System.ComponentModel.CancelEventArgs e)
    {
      // Before loading finishes, leaving the page is never blocked.
      if (!loaded_)
        return;

      // The editor can refuse to give up its row, and that refusal keeps focus on the page.
      if (!RALDEVIK_HEADER_PREVRowControl_onTab.CanChangeRow())
        e.Cancel = true;
    }

    private void tabControlMain_Click(object sender, EventArgs e)
    {

    }

    public override void ChangeRowCollection(IRowCollection rowCollection)
    {
      // A new collection goes to the list, and the view returns to the list, hiding any open
      // editor.
      base.ChangeRowCollection(rowCollection);
      RALDEVIK_HEADER_PREVControl.ChangeRowCollection(rowCollection);
      RALDEVIK_HEADER_PREVControl.Visible = true;
      tabControlMain.Visible = false;
    }

    public override void ChangeRow(IRow row)
    {
      // Changing the row always returns the view to the list.
      base.ChangeRow(row);
      RALDEVIK_HEADER_PREVControl.Visible = true;
      tabControlMain.Visible = false;
    }
    private void RALDEVIK_HEADER_PREVRowControl_onTab_OnLanguageChanged(object sender, LanguageChangedArgument e)
    {
      Rise_OnLanguageChanged(sender, e);
    }

    #region Component Designer generated code

    /// <summary>
    /// Освобождает используемые ресурсы
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// The list is marked as using an external row editor, so it raises the OnExternalStart events
    /// instead of editing rows itself. The tab control starts hidden, and the list and the tab
    /// overlap because both are docked to fill.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_HEADER_PREVControlTab_EDIT));
      this.RALDEVIK_HEADER_PREVControl = new RALDEVIK_HEADER_PREVControlOnTab(this.GUIObjectManager, this.DocumentControl);
      this.tabControlMain = new System.Windows.Forms.TabControl();
      this.tabPageRALDEVIK_HEADER_PREVControl = new System.Windows.Forms.TabPage();
      this.tabPageRALDEVIK_HEADER_PREVControl.SuspendLayout();
      this.RALDEVIK_HEADER_PREVRowControl_onTab = new RALDEVIK_HEADER_PREVRowControl_EDIT(this.GUIObjectManager);
      this.tabControlMain.SuspendLayout();
      this.SuspendLayout();
      // 
      // RALDEVIK_HEADER_PREVControl
      // 
      this.RALDEVIK_HEADER_PREVControl.Dock = System.Windows.Forms.DockStyle.Fill;
      this.RALDEVIK_HEADER_PREVControl.Location = new System.Drawing.Point(0, 0);
      this.RALDEVIK_HEADER_PREVControl.Name = "RALDEVIK_HEADER_PREVControl";
      this.RALDEVIK_HEADER_PREVControl.Visible = true;
      this.RALDEVIK_HEADER_PREVControl.Size = new System.Drawing.Size(518, 258);
      this.RALDEVIK_HEADER_PREVControl.TabIndex = 0;
      this.RALDEVIK_HEADER_PREVControl.ExternalRowEditor = true;
      // 
      // tabControlMain
      // 
      this.tabControlMain.Controls.Add(this.tabPageRALDEVIK_HEADER_PREVControl);
      this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tabControlMain.Location = new System.Drawing.Point(0, 0);
      this.tabControlMain.Name = "tabControlMain";
      this.tabControlMain.SelectedIndex = 0;
      this.tabControlMain.Visible = false;
      this.tabControlMain.Size = new System.Drawing.Size(518, 258);
      this.tabControlMain.TabIndex = 0;
      this.tabControlMain.Click += new System.EventHandler(this.tabControlMain_Click);
      // 
      // tabPageRALDEVIK_HEADER_PREVControl
      // 
      this.tabPageRALDEVIK_HEADER_PREVControl.Controls.Add(this.RALDEVIK_HEADER_PREVRowControl_onTab);
      this.tabPageRALDEVIK_HEADER_PREVControl.Location = new System.Drawing.Point(4, 22);
      this.tabPageRALDEVIK_HEADER_PREVControl.Name = "tabPageRALDEVIK_HEADER_PREVControl";
      this.tabPageRALDEVIK_HEADER_PREVControl.Padding = new System.Windows.Forms.Padding(3);
      this.tabPageRALDEVIK_HEADER_PREVControl.Size = new System.Drawing.Size(510, 232);
      this.tabPageRALDEVIK_HEADER_PREVControl.TabIndex = 0;
      this.tabPageRALDEVIK_HEADER_PREVControl.Text = "tabPageRALDEVIK_HEADER_PREVControl";
      this.tabPageRALDEVIK_HEADER_PREVControl.UseVisualStyleBackColor = true;
      this.tabPageRALDEVIK_HEADER_PREVControl.Validating += new System.ComponentModel.CancelEventHandler(this.tabPageRALDEVIK_HEADER_PREVControl_Validating);
      // 
      // RALDEVIK_HEADER_PREVRowControl_onTab
      // 
      this.RALDEVIK_HEADER_PREVRowControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
      this.RALDEVIK_HEADER_PREVRowControl_onTab.Location = new System.Drawing.Point(3, 3);
      this.RALDEVIK_HEADER_PREVRowControl_onTab.Name = "RALDEVIK_HEADER_PREVRowControl_onTab";
      this.RALDEVIK_HEADER_PREVRowControl_onTab.ShowClose = true;
      this.RALDEVIK_HEADER_PREVRowControl_onTab.ShowSave = true;
      this.RALDEVIK_HEADER_PREVRowControl_onTab.Size = new System.Drawing.Size(504, 226);
      this.RALDEVIK_HEADER_PREVRowControl_onTab.TabIndex = 0;
      // 
      // RALDEVIK_HEADER_PREVControlTab_EDIT
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.RALDEVIK_HEADER_PREVControl);
      this.Controls.Add(this.tabControlMain);
      this.Name = "RALDEVIK_HEADER_PREVControlTab_EDIT";
      this.Size = new System.Drawing.Size(518, 258);
      this.RALDEVIK_HEADER_PREVControl.ResumeLayout(false);
      this.tabControlMain.ResumeLayout(false);
      this.tabPageRALDEVIK_HEADER_PREVControl.ResumeLayout(false);
      this.ResumeLayout(false);
    }

    #endregion
  }
}
