/*
 * A WinForms user control that switches between a list of rows (STDMessageDocsControl) and a tab
 * page holding an editor for one row. Child controls are built in the constructor only outside
 * design mode and when a GUI object manager is given. ShowData then sets up the list, either on
 * the calling thread or on a BackgroundWorker, and OnEnd_Loading marks the control loaded on the
 * UI thread. The list's external add, edit and view events hide the list and show the editor,
 * saving finishes the add or edit in the list, and closing the editor shows the list again.
 * Localization requests that arrive before the children exist are stored and applied once they are
 * created.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Diagnostics;
using System.Windows.Forms;
using System.Threading;

using BELLERIA.Resources;


using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields;

using BELLERIA.GUI.Common;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win;
using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;

namespace BELLERIA.GUI.Win.Objects.STDMessage
{
  /// <summary>
  /// Summary description for STDMessageDocsControlTab
  /// </summary>
  public class STDMessageDocsControlTab : BELLERIA.GUI.Win.RowCollectionControlBase
  {
    /// <summary>
    /// The list control; its external add, edit and view events are what switch this control over
    /// to the editor tab.
    /// </summary>
    private STDMessageDocsControlOnTab STDMessageDocsControl;
    private System.Windows.Forms.TabControl tabControlMain;
    private System.Windows.Forms.TabPage tabPageSTDMessageDocsControl;
    /// <summary>
    /// Single-row editor placed inside the only tab page.
    /// </summary>
    private STDMessageDocsRowControl STDMessageDocsRowControl_onTab;

    // Конструкторы, проперти, внутренние переменные, делегаты объявление ***
		public STDMessageDocsControlTab():this(null,null)
		{}

    // Конструкторы и проперти 
    /// <summary>
    /// Базовый конструктор для старта в собственном окне
    /// Чаще всего вызывается дизайнером форм
    /// </summary>
    public STDMessageDocsControlTab(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
		{
			// Both references are stored before any child control is created.
			GUIObjectManager_ = guiObjectManager;
      documentControl_ = documentControl;

      // Without a manager, as with the parameterless constructor, controls are built directly and
      // components_created stays false.
      if (!DesignMode && GUIObjectManager_!=null)
      {
        FDInitializeComponents();
      }
      else
      {
        InitializeComponent();
      }
		}

    /// <summary>
    /// Created on the first asynchronous ShowData and never cleared, so at most one background
    /// initialization is started.
    /// </summary>
    System.ComponentModel.BackgroundWorker init_worker = null;
    bool tabControlsInited_ = false;
    /// <summary>
    /// Row currently shown in the editor; set when add, edit or view starts and cleared when the
    /// editor closes.
    /// </summary>
    BELLERIA.BLL.Document.IRow last_row = null;
    bool components_created = false;
    /// <summary>
    /// Holds the last doLocalize parameters until the child controls exist.
    /// </summary>
    LocalizeParameters localizeParameters_in = null;
    bool loaded_ = false;
    /// <summary>
    /// Access rights cached by checkAllows; once found they are not looked up again.
    /// </summary>
    GUIRowCollectionAccess currentAllows = null;
    /// <summary>
    /// Chooses between FinishAdd and FinishEdit when the editor reports a save.
    /// </summary>
    bool is_new = false;
    bool is_edit = false;
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Создает объект FDControl, если он еще не создан
    /// Применяется для того чтобы дизайнер показывал объекты, но при этом они не создавались м.б. сразу
    /// </summary>
    void FDInitializeComponents()
    {
      // The guard keeps the repeated calls from InitFDControls and InitTabControls from building
      // the controls twice.
      if (!components_created)
      {
        System.Diagnostics.Debug.WriteLine("STDMessageDocsControlTab - controls created");

        InitializeComponent();

        // Локализация
        if (localizeParameters_in != null) laterDoLocalize();

        this.Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));
				// Language changes from both children are re-raised as this control's own event.
				STDMessageDocsControl.OnLanguageChanged+=new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
        STDMessageDocsRowControl_onTab.OnLanguageChanged+=new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);

        components_created = true;
      }
    }

    private void Control_OnLanguageChanged(object sender, LanguageChangedArgument e)
    {
      Rise_OnLanguageChanged(sender, e);
    }

    /// <summary>
    /// Возвращает True если окно было загружено
    /// Загрузка - это заполнение грида записями списка
    /// </summary>
    public bool Loaded // Загружено ли содержимое контрола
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
    /// <summary>
    /// Once loaded, this only brings the list back in front of the tab. Otherwise true initializes
    /// on the caller's thread, while false starts the background worker once.
    /// </summary>
    public void ShowData(bool synchronized)
    {
      if (loaded_)
      {
				STDMessageDocsControl.Visible = true;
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
            init_worker.DoWork += new DoWorkEventHandler(init_worker_DoWork);
            init_worker.RunWorkerAsync();
          }
        }
      }
    }

    void init_worker_DoWork(object sender, DoWorkEventArgs e)
    {
      // The worker thread gets the interface culture so resources loaded during initialization
      // match the UI language.
      Application.CurrentCulture = Manager.InterfaceCultureInfo;
      Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
      Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;

      InitFDControls();
    }

    public delegate void OnEndHandler();

    /// <summary>
    /// When called from the worker thread, this re-invokes itself on the UI thread with Invoke
    /// before it touches any control.
    /// </summary>
    private void OnEnd_Loading()
    {        
        if (InvokeRequired)
        {
          OnEndHandler d = new OnEndHandler(OnEnd_Loading);
          this.Invoke(d, new object[] {});
        }
        else
        {
          STDMessageDocsRowControl_onTab.Visible = true;
          loaded_ = true;
          this.Refresh();

          // The item-select event is raised only if this control currently has focus.
          if (this.Focused)
            Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this) );
        }
    }

		/// <summary>
		/// Процедура вызывается только один раз
		/// </summary>
		private void InitFDControls()
		{
			// Создает объект FDControl, если он еще не создан
			// m.б. не создается при просмотре в дизайнере
			FDInitializeComponents();

      // Must run before Init, because it can switch readOnly_ to true.
      checkAllows();

      // Builds the layout file name from the session layouts folder and the document mode, adding
      // a backslash only when one is missing. For example, folder "Layouts" and mode M give
      // "Layouts\STDMessage.STDMessageDocsTabControl_M_.xml".
      SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\") ? manager_.SessionInfo.PathLayouts + "STDMessage.STDMessageDocsTabControl_" + documentControl_.Mode + "_.xml" : manager_.SessionInfo.PathLayouts + "\\" + "STDMessage.STDMessageDocsTabControl_" + documentControl_.Mode + "_.xml";
                       
      STDMessageDocsControl.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(STDMessageDocsControlTab));
      STDMessageDocsControl.Init(guiManager_, rowCollection_, documentControl_, readOnly_,true);

      ((IActiveItem)STDMessageDocsControl).OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);
      STDMessageDocsControl.OnExternalStartAdd += new RowEventHandler(STDMessageDocsControl_OnExternalStartAdd);
      STDMessageDocsControl.OnExternalStartEdit += new RowEventHandler(STDMessageDocsControl_OnExternalStartEdit);
      STDMessageDocsControl.OnExternalStartView += new RowEventHandler(STDMessageDocsControl_OnExternalStartView);


      this.Localize(new LocalizeParameters(Application.CurrentCulture, true, true, false, false));

			// The list is filled before the control is marked loaded.
			STDMessageDocsControl.ShowData();
            lock(this)
            {
                OnEnd_Loading();
            }
		}

    /// <summary>
    /// Sets up the editor the first time a row is opened: row, rights, event wiring and
    /// localization. After this, rows are switched through ChangeTabControls.
    /// </summary>
    void InitTabControls(IRow row)
    {
      FDInitializeComponents();
      checkAllows();

      STDMessageDocsRowControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(STDMessageDocsControlTab));      
      STDMessageDocsRowControl_onTab.ParentRowCollectionControl = this;
      STDMessageDocsRowControl_onTab.Init(guiManager_, row, rowCollection_, documentControl_, readOnly_);
      ((IActiveItem)STDMessageDocsRowControl_onTab).OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);
      STDMessageDocsRowControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(STDMessageDocsRowControl_onTab_OnLanguageChanged);

      // Закрытие из таба
      STDMessageDocsRowControl_onTab.OnClose += new EventHandler(STDMessageDocsRowControl_onTab_OnClose);
      STDMessageDocsRowControl_onTab.OnAfterSave += new RowEventHandler(STDMessageDocsRowControl_onTab_OnAfterSave);
      
      this.Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false, true));
      tabControlsInited_ = true;

      OnEnd_Loading();
    }

    /// <summary>
    /// Reuses the initialized editor for another row and brings its tab page to the front.
    /// </summary>
    void ChangeTabControls(IRow row)
    {
      STDMessageDocsRowControl_onTab.ChangeRow(row,ReadOnly);
      tabControlMain.SelectedTab = tabPageSTDMessageDocsControl;
    }

    /// <summary>
    /// Looks up the rights for this collection type in the document control and caches them.
    /// readOnly_ can only go from false to true here. Returns false while no rights are known, for
    /// example when documentControl_ is null or the type is not listed.
    /// </summary>
    bool checkAllows()
    {
      if (currentAllows == null)
      {
        if (documentControl_ != null)
        {
          if (documentControl_.AllowedCollections.ContainsKey(typeName_))
          {
            currentAllows = documentControl_.AllowedCollections[rowCollection_.TypeName];
            if (readOnly_ == false)
            {
              readOnly_ = !currentAllows.AllowEdit;
            }
          }
        }
      }

      if (currentAllows != null) return true; else return false;
    }

    // Cобытие 
    private void Piece_OnItemSelect(object sender,ActiveItemArgument e)
    {
      Rise_OnItemSelect(e);
    }

    /// <summary>
    /// Локализация
    /// </summary>
    protected override void doLocalize(LocalizeParameters localizeParameters)
    {
      // The parameters are always stored, but applied now only if the children already exist;
      // otherwise FDInitializeComponents applies them.
      localizeParameters_in = localizeParameters;

      // Если components_created=false, то инициализации не было
      // ждем FDInitializeComponents
      if (components_created) laterDoLocalize();
    }

    /// <summary>
    /// Выполняется doLocalize если localizeParameters_in!=null
    /// </summary>
    void laterDoLocalize()
    {
			// Localizes the list, the tab page caption from this control's resources, and the
			// editor.
			System.ComponentModel.ComponentResourceManager manager = new System.ComponentModel.ComponentResourceManager(typeof(STDMessageDocsControlTab));
			STDMessageDocsControl.Localize(localizeParameters_in);
			manager.ApplyResources(this.tabPageSTDMessageDocsControl, "tabPageSTDMessageDocsControl");
			STDMessageDocsRowControl_onTab.Localize(localizeParameters_in);
    }

		/// <summary>
		/// Marks the row as new, so a later save is finished through FinishAdd, then opens it in
		/// the editor in place of the list.
		/// </summary>
		private void STDMessageDocsControl_OnExternalStartAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
      last_row = e.Row;
      is_new = true;
      is_edit = false;

      if (tabControlsInited_)
        ChangeTabControls(e.Row);
      else
        InitTabControls(e.Row);

			STDMessageDocsControl.Visible = false;
			tabControlMain.Visible = true;
      STDMessageDocsRowControl_onTab.Focus();
		}

		/// <summary>
		/// Same flow as add, but a save is finished through FinishEdit.
		/// </summary>
		private void STDMessageDocsControl_OnExternalStartEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
      last_row = e.Row;
      is_new = false;
      is_edit = true;

      if (tabControlsInited_)
        ChangeTabControls(e.Row);
      else
        InitTabControls(e.Row);

			STDMessageDocsControl.Visible = false;
			tabControlMain.Visible = true;
      STDMessageDocsRowControl_onTab.Focus();
    }

		/// <summary>
		/// View sets the same flags as edit, so a save made from here also goes through FinishEdit.
		/// </summary>
		private void STDMessageDocsControl_OnExternalStartView(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
      last_row = e.Row;
      is_new = false;
      is_edit = true;

      if (tabControlsInited_)
        ChangeTabControls(e.Row);
      else
        InitTabControls(e.Row);

			STDMessageDocsControl.Visible = false;
			tabControlMain.Visible = true;
      STDMessageDocsRowControl_onTab.Focus();
		}

    /// <summary>
    /// is_new is cleared after the first save, so later saves of the same row are finished as
    /// edits.
    /// </summary>
    private void STDMessageDocsRowControl_onTab_OnAfterSave(object sender, RowEventArgument e)
    {
      if (is_new)
      {
        STDMessageDocsControl.FinishAdd(e.Row, DialogResult.OK);
        is_new = false;
      }
      else
        STDMessageDocsControl.FinishEdit(e.Row, DialogResult.OK);
    }

    /// <summary>
    /// Clears the editing state and brings the list back.
    /// </summary>
    private void STDMessageDocsRowControl_onTab_OnClose(object sender, EventArgs e)
    {
      last_row = null;
      is_new = false;
      is_edit = false;
			STDMessageDocsControl.Visible = true;
			tabControlMain.Visible = false;
    }

    private void tabPageSTDMessageDocsControl_Validating(object sender, System.ComponentModel.CancelEventArgs e)
    {
      // Before loading, validation always passes; afterwards, leaving the page is cancelled while
      // the editor refuses to change row.
      if (!loaded_) return;

      if (!STDMessageDocsRowControl_onTab.CanChangeRow())
        e.Cancel = true;
    }

    private void tabControlMain_Click(object sender, EventArgs e)
    {

    }

    /// <summary>
    /// A new collection is passed to the list and the view returns to the list.
    /// </summary>
    public override void ChangeRowCollection(IRowCollection rowCollection)
    {
      base.ChangeRowCollection(rowCollection);
			STDMessageDocsControl.ChangeRowCollection(rowCollection);
			STDMessageDocsControl.Visible = true;
			tabControlMain.Visible = false;
    }

    /// <summary>
    /// Only switches the view back to the list; the row itself goes to the base class.
    /// </summary>
    public override void ChangeRow(IRow row)
    {
      base.ChangeRow(row);
			STDMessageDocsControl.Visible = true;
			tabControlMain.Visible = false;
    }

    private void STDMessageDocsRowControl_onTab_OnLanguageChanged(object sender, LanguageChangedArgument e)
    {			
      Rise_OnLanguageChanged(sender, e);
    }

    protected override void Dispose(bool disposing)
      {
          // Disposes only the designer container, when one exists.
          if (disposing && components != null)
          {
              components.Dispose();
          }
          base.Dispose(disposing);
      }
      
      #region Component Designer generated code

      /// <summary>
      /// The list and the tab control both fill the same area; the tab starts hidden, and the
      /// handlers above toggle Visible so that one of them shows at a time.
      /// </summary>
      private void InitializeComponent()
      {
			System.ComponentModel.ComponentResourceManager manager = new System.ComponentModel.ComponentResourceManager(typeof(STDMessageDocsControlTab));
			this.STDMessageDocsControl = new STDMessageDocsControlOnTab(GUIObjectManager,DocumentControl);
			this.tabControlMain = new System.Windows.Forms.TabControl();
			this.tabPageSTDMessageDocsControl = new System.Windows.Forms.TabPage();
			this.tabPageSTDMessageDocsControl.SuspendLayout();
			this.STDMessageDocsRowControl_onTab = new STDMessageDocsRowControl(GUIObjectManager);
			this.tabControlMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// STDMessageDocsControl
			// 
			this.STDMessageDocsControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.STDMessageDocsControl.ExternalRowEditor = true;
			this.STDMessageDocsControl.Location = new System.Drawing.Point(0, 0);
			this.STDMessageDocsControl.Name = "STDMessageDocsControl";
			this.STDMessageDocsControl.Size = new System.Drawing.Size(518, 258);
			this.STDMessageDocsControl.TabIndex = 0;
			this.STDMessageDocsControl.Visible = true;
			// 
			// tabControlMain
			// 
			this.tabControlMain.Controls.Add(this.tabPageSTDMessageDocsControl);
			this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControlMain.Location = new System.Drawing.Point(0, 0);
			this.tabControlMain.Name = "tabControlMain";
			this.tabControlMain.SelectedIndex = 0;
			this.tabControlMain.Size = new System.Drawing.Size(518, 258);
			this.tabControlMain.TabIndex = 0;
			this.tabControlMain.Visible = false;
			this.tabControlMain.Click += new System.EventHandler(this.tabControlMain_Click);
			// 
			// tabPageSTDMessageDocsControl
			// 
			this.tabPageSTDMessageDocsControl.Controls.Add(this.STDMessageDocsRowControl_onTab);
			this.tabPageSTDMessageDocsControl.Location = new System.Drawing.Point(4, 22);
			this.tabPageSTDMessageDocsControl.Name = "tabPageSTDMessageDocsControl";
			this.tabPageSTDMessageDocsControl.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageSTDMessageDocsControl.Size = new System.Drawing.Size(510, 232);
			this.tabPageSTDMessageDocsControl.TabIndex = 0;
			this.tabPageSTDMessageDocsControl.Text = "tabPageSTDMessageDocsControl";
			this.tabPageSTDMessageDocsControl.UseVisualStyleBackColor = true;
			this.tabPageSTDMessageDocsControl.Validating += new System.ComponentModel.CancelEventHandler(this.tabPageSTDMessageDocsControl_Validating);
			// 
			// STDMessageDocsRowControl_onTab
			// 
			this.STDMessageDocsRowControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
			this.STDMessageDocsRowControl_onTab.Location = new System.Drawing.Point(3, 3);
			this.STDMessageDocsRowControl_onTab.Name = "STDMessageDocsRowControl_onTab";
			this.STDMessageDocsRowControl_onTab.ShowClose = true;
			this.STDMessageDocsRowControl_onTab.ShowSave = true;
			this.STDMessageDocsRowControl_onTab.Size = new System.Drawing.Size(504, 226);
			this.STDMessageDocsRowControl_onTab.TabIndex = 0;
			// 
			// STDMessageDocsControlTab
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.STDMessageDocsControl);
			this.Controls.Add(this.tabControlMain);
			this.Name = "STDMessageDocsControlTab";
			this.Size = new System.Drawing.Size(518, 258);
			this.STDMessageDocsControl.ResumeLayout(false);
			this.tabControlMain.ResumeLayout(false);
			this.tabPageSTDMessageDocsControl.ResumeLayout(false);
			this.ResumeLayout(false);

      }
      #endregion
  }
}
