/*
 * Shows a collection of rows in a list control and swaps to a single-page tab that holds a row
 * editor when the list asks to add, edit or view a row. Both are docked to fill the same area, and
 * the code toggles their Visible flags to choose which one shows. Setup is lazy: ShowData builds
 * and fills the list either on the calling thread or on a BackgroundWorker, and the editor tab is
 * initialized only on the first add, edit or view request, then reused through ChangeTabControls.
 * doLocalize stores localization parameters, which are applied once the child controls exist.
 * is_new decides whether a save from the editor ends with FinishAdd or FinishEdit on the list.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

using BELLERIA.BLL.Document;
using BELLERIA.GUI.Common;

using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;
namespace BELLERIA.GUI.Win.Objects.FDTypeList
{
	public class TypeModeMethodsControlTab : RowCollectionControlBase
	{
	  private TypeModeMethodsControlOnTab TypeModeMethodsControl;
	  private System.Windows.Forms.TabControl tabControlMain;
	  private System.Windows.Forms.TabPage tabPageTypeModeMethodsControl;
	  private TypeModeMethodsRowControl TypeModeMethodsRowControl_onTab;

	  /// <summary>
	  /// Created on the first unsynchronized ShowData call and never replaced, so a later call
	  /// while loading does not start a second worker.
	  /// </summary>
	  private System.ComponentModel.BackgroundWorker init_worker = null;
	  
		/// <summary>
		/// Passes a null manager, so the main constructor takes the InitializeComponent branch.
		/// </summary>
		public TypeModeMethodsControlTab()
      : this((IGUIObjectManager )null, (IDocumentControl)null)
    {
    }

		public TypeModeMethodsControlTab(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
		{
			this.GUIObjectManager_ = guiObjectManager;
			this.documentControl_ = documentControl;

      // FDInitializeComponents adds localization and language-change forwarding on top of
      // InitializeComponent and sets components_created; the else branch only builds the controls
      // and leaves components_created false.
      if ((this.DesignMode == false) && (this.GUIObjectManager_ != null))
        this.FDInitializeComponents();
      else
        this.InitializeComponent();
		}

    #region FDInitializeComponents
    /// <summary>
    /// Set after the editor has been initialized once, so later add, edit or view requests only
    /// switch its row.
    /// </summary>
    private bool tabControlsInited_ = false;

    /// <summary>
    /// Row last opened in the editor; cleared when the editor closes.
    /// </summary>
    private BELLERIA.BLL.Document.IRow last_row = null;

    private bool components_created = false;
    /// <summary>
    /// Localization parameters held until the child controls exist; null means doLocalize has not
    /// been called yet.
    /// </summary>
    private BELLERIA.GUI.Win.LocalizeParameters localizeParameters_in = null;

    /// <summary>
    /// Guarded by components_created, so repeated calls from the constructor, InitFDControls and
    /// InitTabControls build the controls and attach these handlers only once.
    /// </summary>
    private void FDInitializeComponents()
    {
      if (!components_created)
      {
        Debug.WriteLine("TypeModeMethodsControlTab - controls created");
        this.InitializeComponent();
        // Applies parameters stored by a doLocalize call that arrived before the controls existed.
        if (localizeParameters_in != null)
          laterDoLocalize();
        this.Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
        TypeModeMethodsControl.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
        TypeModeMethodsRowControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
        components_created = true;
      }
    }

    /// <summary>
    /// Re-raises a child's language change from this control, keeping the child as sender.
    /// </summary>
    private void Control_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
    {
      this.Rise_OnLanguageChanged(sender, e);
    }
    #endregion FDInitializeComponents

    /// <summary>
    /// Set by OnEnd_Loading after the list has been initialized and filled.
    /// </summary>
    private bool loaded_ = false;
    public bool Loaded
    {
      get { return loaded_; }
    }

    /// <summary>
		/// Установка/выборка данных
		/// </summary>
		public void ShowData()
    {
      // Defaults to loading on the calling thread.
      this.ShowData(true);
    }
		/// <summary>
		/// Установка/выборка данных
		/// </summary>
    public void ShowData(bool synchronized)
    {
      // Once loaded, showing data only returns to the list view and hides the editor tab.
      if (this.loaded_)
      {
        this.TypeModeMethodsControl.Visible = true;
        this.tabControlMain.Visible = false;
      }
      else
      {
        if (synchronized)
          this.InitFDControls();
        else
        {
          if (init_worker == null)
          {
            init_worker = new System.ComponentModel.BackgroundWorker();
            init_worker.DoWork += new System.ComponentModel.DoWorkEventHandler(init_worker_DoWork);
            // The work runs on a thread-pool thread; OnEnd_Loading marshals its UI updates back
            // through Invoke.
            init_worker.RunWorkerAsync();
          }
        }
      }
    }
    void init_worker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
    {
      // Gives the worker thread the manager's interface culture, so resources loaded by
      // InitFDControls match the UI language.
      System.Windows.Forms.Application.CurrentCulture = this.Manager.InterfaceCultureInfo;
      System.Threading.Thread.CurrentThread.CurrentCulture = this.Manager.InterfaceCultureInfo;
      System.Threading.Thread.CurrentThread.CurrentUICulture = this.Manager.InterfaceCultureInfo;
      this.InitFDControls();
    }

    public delegate void OnEndHandler();

    /// <summary>
    /// When called from another thread, re-enters itself on the UI thread through Invoke and blocks
    /// until it finishes. It then shows the editor control, marks the tab loaded and, if this
    /// control has focus, announces itself as the active row-collection control.
    /// </summary>
    private void OnEnd_Loading()
    {
      if (this.InvokeRequired)
      {
        OnEndHandler handler = new OnEndHandler(OnEnd_Loading);
        this.Invoke(handler);
      }
      else
      {
        TypeModeMethodsRowControl_onTab.Visible = true;
        loaded_ = true;
        this.Refresh();

        if (this.Focused)
          Rise_OnItemSelect(new BELLERIA.GUI.GUIEvents.ActiveItemArgument(
            BELLERIA.GUI.GUIEvents.ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
      }
    }
    /// <summary>
    /// Order matters: the controls and permissions, which may turn readOnly_ on, must be ready
    /// before the list's Init receives readOnly_, and the event handlers are attached before
    /// ShowData fills the list.
    /// </summary>
    private void InitFDControls()
    {
      #region Init !!!
      this.FDInitializeComponents();
      this.checkAllows();
      // Joins the layout folder and the file name, adding a backslash only when it is missing; for
      // PathLayouts "Layouts" and a Mode that prints as M, the result is
      // "Layouts\FDTypeList.TypeModeMethodsTabControl_M_.xml".
      this.SettingsFile = this.manager_.SessionInfo.PathLayouts.EndsWith("\\") ?
        this.manager_.SessionInfo.PathLayouts + "FDTypeList.TypeModeMethodsTabControl_" + documentControl_.Mode + "_.xml" :
        this.manager_.SessionInfo.PathLayouts + @"\" + "FDTypeList.TypeModeMethodsTabControl_" + documentControl_.Mode + "_.xml";

      TypeModeMethodsControl.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(TypeModeMethodsControlTab));
			
      TypeModeMethodsControl.Init(guiManager_, rowCollection_, this.documentControl_, readOnly_, true);
      #endregion Init !!!

      #region Events !!!
      TypeModeMethodsControl.OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);

      TypeModeMethodsControl.OnExternalStartAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(TypeModeMethodsControl_OnExternalStartAdd);
      TypeModeMethodsControl.OnExternalStartEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(TypeModeMethodsControl_OnExternalStartEdit);
      TypeModeMethodsControl.OnExternalStartView += new BELLERIA.GUI.GUIEvents.RowEventHandler(TypeModeMethodsControl_OnExternalStartView);
      #endregion Events !!!

      #region LocalizeParameters
      this.Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, true, true, false, false));
      #endregion LocalizeParameters

      TypeModeMethodsControl.ShowData();

      // OnEnd_Loading runs while holding this instance's monitor.
      lock (this)
      {
        this.OnEnd_Loading();
      }
    }
    #region TabControls

    /// <summary>
    /// Runs on the first add, edit or view request. It binds the editor to the row and collection
    /// with the current readOnly_, routes the editor's selection, language, close and save events
    /// here, and sets tabControlsInited_ so that later requests use ChangeTabControls.
    /// </summary>
    private void InitTabControls(BELLERIA.BLL.Document.IRow row)
    {
      this.FDInitializeComponents();
      this.checkAllows();
      this.TypeModeMethodsRowControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(TypeModeMethodsControlTab));

      this.TypeModeMethodsRowControl_onTab.ParentRowCollectionControl = this;
      this.TypeModeMethodsRowControl_onTab.Init(guiManager_, row, rowCollection_, this.documentControl_, readOnly_);

      #region Events
      TypeModeMethodsRowControl_onTab.OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);
      TypeModeMethodsRowControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(TypeModeMethodsRowControl_onTab_OnLanguageChanged);

      TypeModeMethodsRowControl_onTab.OnClose += new System.EventHandler(TypeModeMethodsRowControl_onTab_OnClose);
      TypeModeMethodsRowControl_onTab.OnAfterSave += new BELLERIA.GUI.GUIEvents.RowEventHandler(TypeModeMethodsRowControl_onTab_OnAfterSave);
      #endregion Events

      #region LocalizeParameters
      this.Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false, true));
      #endregion LocalizeParameters

      this.tabControlsInited_ = true;
      
      this.OnEnd_Loading();
    }
    /// <summary>
    /// Reuses the already initialized editor: swaps its row, passing the current ReadOnly, and
    /// brings the single editor page to the front.
    /// </summary>
    private void ChangeTabControls(BELLERIA.BLL.Document.IRow row)
    {
      this.TypeModeMethodsRowControl_onTab.ChangeRow(row, this.ReadOnly);

      #region tabConrolMain
      this.tabControlMain.SelectedTab = this.tabPageTypeModeMethodsControl;
      #endregion tabConrolMain
    }
    #endregion TabControls

    /// <summary>
    /// Permission entry cached by checkAllows; while it is null, the lookup is retried on each
    /// call.
    /// </summary>
    BELLERIA.GUI.Win.GUIRowCollectionAccess currentAllows = null;

    /// <summary>
    /// Looks in documentControl_.AllowedCollections only until an entry is cached. A found entry
    /// without AllowEdit makes readOnly_ true, but a control that is already read-only never
    /// becomes editable. Returns whether an entry is cached, so it returns false when
    /// documentControl_ is null.
    /// </summary>
    private bool checkAllows()
    {
      if (this.currentAllows == null)
      {
        if (this.documentControl_ != null)
        {
          if (this.documentControl_.AllowedCollections.ContainsKey(typeName_))
          {
            this.currentAllows = this.documentControl_.AllowedCollections[rowCollection_.TypeName];

            if (!readOnly_)
            {
              readOnly_ = !this.currentAllows.AllowEdit;
            }
          }
        }
      }
      if (this.currentAllows != null)
        return true;
      else
        return false;
    }

    private void Piece_OnItemSelect(object sender, BELLERIA.GUI.GUIEvents.ActiveItemArgument e)
    {
      this.Rise_OnItemSelect(e);
    }
	
    /// <summary>
    /// Keeps the parameters so FDInitializeComponents can apply them if the controls do not exist
    /// yet; otherwise applies them at once.
    /// </summary>
    protected override void doLocalize(BELLERIA.GUI.Win.LocalizeParameters localizeParameters)
    {
      this.localizeParameters_in = localizeParameters;
      if (this.components_created)
        this.laterDoLocalize();
    }
    /// <summary>
    /// Passes the stored parameters to both child controls and reloads the editor page's resources
    /// for the current UI culture.
    /// </summary>
    private void laterDoLocalize()
    {
      ComponentResourceManager resources = new ComponentResourceManager(typeof(TypeModeMethodsControlTab));

      TypeModeMethodsControl.Localize(localizeParameters_in);

      //
      // tabPageTypeModeMethodsControl
      //
      resources.ApplyResources(this.tabPageTypeModeMethodsControl, "tabPageTypeModeMethodsControl");
      //
      // TypeModeMethodsRowControl_onTab
      //
      TypeModeMethodsRowControl_onTab.Localize(localizeParameters_in);
    }

    /// <summary>
    /// is_new picks FinishAdd over FinishEdit after a save; is_edit is set and cleared alongside
    /// it.
    /// </summary>
    private bool is_new = false;
    private bool is_edit = false;

    /// <summary>
    /// Opens the editor for a new row. The first request initializes the tab and later ones only
    /// switch the row; then the list is hidden and focus moves into the editor.
    /// </summary>
    private void TypeModeMethodsControl_OnExternalStartAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
    {
      last_row = e.Row;
      is_new = true;
      is_edit = false;

      if (tabControlsInited_)
        ChangeTabControls(e.Row);
      else
        InitTabControls(e.Row);

      #region Установка видимости
      this.TypeModeMethodsControl.Visible = false;
      this.tabControlMain.Visible = true;
      TypeModeMethodsRowControl_onTab.Focus();
      #endregion Установка видимости
    }

    /// <summary>
    /// Same flow as the add handler, but marks the session as an edit, so a save ends with
    /// FinishEdit.
    /// </summary>
    private void TypeModeMethodsControl_OnExternalStartEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
    {
      last_row = e.Row;
      is_new = false;
      is_edit = true;

      if (tabControlsInited_)
        ChangeTabControls(e.Row);
      else
        InitTabControls(e.Row);

      #region Установка видимости
      this.TypeModeMethodsControl.Visible = false;
      this.tabControlMain.Visible = true;
      TypeModeMethodsRowControl_onTab.Focus();
      #endregion Установка видимости
    }

    /// <summary>
    /// Sets the same flags as an edit, so a save made from a view session also ends with
    /// FinishEdit.
    /// </summary>
    private void TypeModeMethodsControl_OnExternalStartView(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
    {
      last_row = e.Row;
      is_new = false;
      is_edit = true;

      if (tabControlsInited_)
        ChangeTabControls(e.Row);
      else
        InitTabControls(e.Row);

      #region Установка видимости
      this.TypeModeMethodsControl.Visible = false;
      this.tabControlMain.Visible = true;
      TypeModeMethodsRowControl_onTab.Focus();
      #endregion Установка видимости
    }

    /// <summary>
    /// Reports the saved row back to the list; is_new is cleared after FinishAdd, so further saves
    /// in the same session go to FinishEdit.
    /// </summary>
    private void TypeModeMethodsRowControl_onTab_OnAfterSave(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
    {
			if (is_new)
			{
        TypeModeMethodsControl.FinishAdd(e.Row, DialogResult.OK);
        is_new = false;
			}
      else
        TypeModeMethodsControl.FinishEdit(e.Row, DialogResult.OK);
		}

		/// <summary>
		/// Clears the session state and returns to the list view.
		/// </summary>
		private void TypeModeMethodsRowControl_onTab_OnClose(object sender, EventArgs e)
		{
      last_row = null;
      is_new = false;
      is_edit = false;

			#region Установка видимости
			this.TypeModeMethodsControl.Visible = true;
			this.tabControlMain.Visible = false;
			#endregion Установка видимости
		}

		/// <summary>
		/// Before loading finishes, leaving the page is always allowed; afterwards it is cancelled
		/// whenever the editor reports that it cannot change rows.
		/// </summary>
		private void tabPageTypeModeMethodsControl_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (!loaded_)
				return;

			if (!TypeModeMethodsRowControl_onTab.CanChangeRow())
				e.Cancel = true;
		}

    private void tabControlMain_Click(object sender, EventArgs e)
    {

    }
		/// <summary>
		/// Очищаем форму
		/// </summary>
    public override void ChangeRowCollection(IRowCollection rowCollection)
    {
      // The list is rebound to the new collection and the view returns to the list, hiding any
      // open editor.
      base.ChangeRowCollection(rowCollection);

      TypeModeMethodsControl.ChangeRowCollection(rowCollection);

      #region Установка видимости
      this.TypeModeMethodsControl.Visible = true;
      this.tabControlMain.Visible = false;
      #endregion Установка видимости
    }
    public override void ChangeRow(IRow row)
    {
      // After the base class takes the row, any open editor is hidden and the list is shown again.
      base.ChangeRow(row);

      #region Установка видимости
      this.TypeModeMethodsControl.Visible = true;
      this.tabControlMain.Visible = false;
      #endregion Установка видимости
    }
  	private void TypeModeMethodsRowControl_onTab_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
    {
      this.Rise_OnLanguageChanged(sender, e);
    }

		#region IDisposable Members
		/// <summary>
		/// Disposes the designer container only when disposing is true, then calls the base
		/// implementation.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion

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
      ComponentResourceManager resources = new ComponentResourceManager(typeof(TypeModeMethodsControlTab));
      this.TypeModeMethodsControl = new BELLERIA.GUI.Win.Objects.FDTypeList.TypeModeMethodsControlOnTab(base.GUIObjectManager, base.DocumentControl);
      this.tabControlMain = new System.Windows.Forms.TabControl();
      this.tabPageTypeModeMethodsControl = new System.Windows.Forms.TabPage();
      this.TypeModeMethodsRowControl_onTab = new BELLERIA.GUI.Win.Objects.FDTypeList.TypeModeMethodsRowControl(base.GUIObjectManager);
      this.tabPageTypeModeMethodsControl.SuspendLayout();
      this.tabControlMain.SuspendLayout();
      this.SuspendLayout();
      // 
      // TypeModeMethodsControl
      // 
      this.TypeModeMethodsControl.Dock = System.Windows.Forms.DockStyle.Fill;
      this.TypeModeMethodsControl.ExternalRowEditor = true;
      this.TypeModeMethodsControl.Location = new System.Drawing.Point(0, 0);
      this.TypeModeMethodsControl.Name = "TypeModeMethodsControl";
      this.TypeModeMethodsControl.Size = new System.Drawing.Size(518, 258);
      this.TypeModeMethodsControl.TabIndex = 0;
      this.TypeModeMethodsControl.Visible = true;
      // 
      // tabControlMain
      // 
      this.tabControlMain.Controls.Add(this.tabPageTypeModeMethodsControl);
      this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tabControlMain.Location = new System.Drawing.Point(0, 0);
      this.tabControlMain.Name = "tabControlMain";
      this.tabControlMain.SelectedIndex = 0;
      this.tabControlMain.Size = new System.Drawing.Size(518, 258);
      this.tabControlMain.TabIndex = 0;
      this.tabControlMain.Visible = false;
      this.tabControlMain.Click += new System.EventHandler(this.tabControlMain_Click);
      // 
      // tabPageTypeModeMethodsControl
      // 
      this.tabPageTypeModeMethodsControl.Controls.Add(this.TypeModeMethodsRowControl_onTab);
      this.tabPageTypeModeMethodsControl.Location = new System.Drawing.Point(4, 22);
      this.tabPageTypeModeMethodsControl.Name = "tabPageTypeModeMethodsControl";
      this.tabPageTypeModeMethodsControl.Padding = new System.Windows.Forms.Padding(3);
      this.tabPageTypeModeMethodsControl.Size = new System.Drawing.Size(510, 232);
      this.tabPageTypeModeMethodsControl.TabIndex = 0;
      this.tabPageTypeModeMethodsControl.Text = "tabPageTypeModeMethodsControl";
      this.tabPageTypeModeMethodsControl.UseVisualStyleBackColor = true;
      this.tabPageTypeModeMethodsControl.Validating += new System.ComponentModel.CancelEventHandler(this.tabPageTypeModeMethodsControl_Validating);
      // 
      // TypeModeMethodsRowControl_onTab
      // 
      this.TypeModeMethodsRowControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
      this.TypeModeMethodsRowControl_onTab.Location = new System.Drawing.Point(3, 3);
      this.TypeModeMethodsRowControl_onTab.Name = "TypeModeMethodsRowControl_onTab";
      this.TypeModeMethodsRowControl_onTab.ShowClose = true;
      this.TypeModeMethodsRowControl_onTab.ShowSave = true;
      this.TypeModeMethodsRowControl_onTab.Size = new System.Drawing.Size(504, 226);
      this.TypeModeMethodsRowControl_onTab.TabIndex = 0;
      // 
      // TypeModeMethodsControlTab
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.TypeModeMethodsControl);
      this.Controls.Add(this.tabControlMain);
      this.Name = "TypeModeMethodsControlTab";
      this.Size = new System.Drawing.Size(518, 258);
      this.TypeModeMethodsControl.ResumeLayout(false);
      this.tabPageTypeModeMethodsControl.ResumeLayout(false);
      this.tabControlMain.ResumeLayout(false);
      this.ResumeLayout(false);

    }
    #endregion Component Designer generated code
  }
}
