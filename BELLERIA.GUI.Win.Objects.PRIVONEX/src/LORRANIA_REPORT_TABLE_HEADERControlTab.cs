/*
 * Hosts a row-collection list and a one-page tab control with a single-row editor in the same
 * area, and switches between them by changing which one is visible. ShowData loads the list either
 * directly or through a background worker that hands the work back to the UI thread; when loading
 * ends, the control is marked loaded. An add, edit or view request from the list builds the row
 * editor the first time and reuses it afterwards, hiding the list. Saving reports the row back to
 * the list as a finished add or edit, and closing returns to the list. Access rights are read once
 * from the document control and may switch the control to read-only.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using BELLERIA.BLL.Document;
using BELLERIA.GUI.GUIEvents;

namespace BELLERIA.GUI.Win.Objects.PRIVONEX
{
  public class LORRANIA_REPORT_TABLE_HEADERControlTab : RowCollectionControlBase
  {
    /// <summary>
    /// List view; the designer sets ExternalRowEditor on it, and its OnExternalStartAdd/Edit/View
    /// events are what open the row editor on the tab page.
    /// </summary>
    private LORRANIA_REPORT_TABLE_HEADERControlOnTab LORRANIA_REPORT_TABLE_HEADERControl;
    private System.Windows.Forms.TabControl tabControlMain;
    private System.Windows.Forms.TabPage tabPageLORRANIA_REPORT_TABLE_HEADERControl;
    /// <summary>
    /// Row editor on the only tab page; its Init runs once in InitTabControls, and later rows are
    /// swapped in through ChangeRow.
    /// </summary>
    private LORRANIA_REPORT_TABLE_HEADERRowControl LORRANIA_REPORT_TABLE_HEADERRowControl_onTab;

    /// <summary>
    /// Non-null from the start of an asynchronous load until that load fails, so ShowData(false)
    /// cannot start a second worker in between.
    /// </summary>
    private System.ComponentModel.BackgroundWorker init_worker = null;

    /// <summary>
    /// Set once InitTabControls has run; after that, start requests only swap the row in the
    /// editor.
    /// </summary>
    private bool tabControlsInited_ = false;
    private BELLERIA.BLL.Document.IRow last_row = null;

    /// <summary>
    /// Set by FDInitializeComponents after it creates the child controls; doLocalize applies
    /// localization right away only when this is set.
    /// </summary>
    private bool components_created = false;
    /// <summary>
    /// Last parameters given to doLocalize, kept so that localization requested before the child
    /// controls exist is applied once they do.
    /// </summary>
    private LocalizeParameters localizeParameters_in = null;

    /// <summary>
    /// атрибут, чтобы не делать лишние загрузки, когда пользователю ничего не требуется
    /// </summary>
    private bool loaded_ = false;

    /// <summary>
    /// Access rights for this collection, cached by checkAllows on the first successful lookup and
    /// not refreshed afterwards.
    /// </summary>
    private GUIRowCollectionAccess currentAllows = null;

    /// <summary>
    /// флаги для правильного поведения при закрытии
    /// </summary>
    private bool is_new = false;
    private bool is_edit = false;

    /// <summary>
    ///     Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Passes a null manager, so the instance takes the plain InitializeComponent branch.
    /// </summary>
    public LORRANIA_REPORT_TABLE_HEADERControlTab() : this(null, null) 
    {
    }

    public LORRANIA_REPORT_TABLE_HEADERControlTab(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
    {
      GUIObjectManager_ = guiObjectManager;
      documentControl_ = documentControl;
      // In the designer, or without a manager, only the designer code runs; otherwise
      // FDInitializeComponents also applies pending localization and hooks the children's language
      // events.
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
        System.Diagnostics.Debug.WriteLine("LORRANIA_REPORT_TABLE_HEADERControlTab - controls created");
        InitializeComponent();

        // Parameters stored by an earlier doLocalize call are applied now, since doLocalize could
        // not reach the child controls before they existed.
        if (localizeParameters_in != null)
          laterDoLocalize();
        this.Localize(new BELLERIA.GUI.Win.LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));

        // Language changes in either child are raised again from this control.
        LORRANIA_REPORT_TABLE_HEADERControl.OnLanguageChanged += Control_OnLanguageChanged;
        LORRANIA_REPORT_TABLE_HEADERRowControl_onTab.OnLanguageChanged += Control_OnLanguageChanged;

        components_created = true;
      }
    }

    private void Control_OnLanguageChanged(object sender, LanguageChangedArgument e)
    {
      base.Rise_OnLanguageChanged(sender, e);
    }

    public bool Loaded
    {
      get { return loaded_; }
    }

    public void ShowData()
    {
      ShowData(true);
    }

    /// <summary>
    /// Once loaded, this only switches back to the list. Otherwise synchronized loads on the
    /// caller's thread. An asynchronous load starts a worker only the first time; init_worker is
    /// reset only when that load fails, so a later call can start it again.
    /// </summary>
    public void ShowData(bool synchronized)
    {
      if (loaded_)
      {
        LORRANIA_REPORT_TABLE_HEADERControl.Visible = true;
        tabControlMain.Visible = false;
      }
      else
        if (synchronized)
      {
        InitFDControls();
      }
      else
      {
        if (init_worker == null)
        {
          init_worker = new System.ComponentModel.BackgroundWorker();
          init_worker.DoWork += init_worker_DoWork;
          init_worker.RunWorkerCompleted += init_worker_RunWorkerCompleted;
          init_worker.RunWorkerAsync();
        }
      }
    }

    private void init_worker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
    {
      if (e.Error != null)
      {
        // Only failures are handled here; on success, OnEnd_Loading has already set loaded_ while
        // the work ran, including when InitFDControls ran through Invoke.
        Debug.WriteLine("LORRANIA_REPORT_TABLE_HEADERControlTab - loading failed: " + e.Error);
        init_worker = null;
      }
    }

    /// <summary>
    /// The worker runs on a pool thread that does not take the UI thread's culture, so the
    /// interface culture is set here. The controls load on the UI thread once this control has a
    /// window handle.
    /// </summary>
    void init_worker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
    {
      System.Windows.Forms.Application.CurrentCulture = Manager.InterfaceCultureInfo;
      System.Threading.Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
      System.Threading.Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;

      if (this.InvokeRequired) this.Invoke(new OnEndHandler(InitFDControls)); else InitFDControls();
    }

    public delegate void OnEndHandler();
    /// <summary>
    /// Last step of both load paths. Off the UI thread it re-invokes itself there; on it, it
    /// reveals the row editor and sets loaded_, so that ShowData afterwards only toggles
    /// visibility. It then repaints and, if focused, announces this control as the active item.
    /// </summary>
    private void OnEnd_Loading()
    {
      if (this.InvokeRequired) //делегирурем в UI поток
      {
        OnEndHandler endHandler = new OnEndHandler(OnEnd_Loading);
        this.Invoke(endHandler);
      }
      else
      {
        LORRANIA_REPORT_TABLE_HEADERRowControl_onTab.Visible = true;
        this.loaded_ = true;
        this.Refresh();

        if (this.Focused)
          Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
      }
    }

    
      private void InitFDControls()
      {
        FDInitializeComponents();
        // checkAllows must run before the list's Init below, because it can set readOnly_, which
        // Init receives. The layout path adds a backslash only when PathLayouts lacks one:
        // PathLayouts "L" with Mode M gives
        // "L\PRIVONEX.LORRANIA_REPORT_TABLE_HEADERTabControl_M_.xml", and "L\" gives the same.
        checkAllows();

        // задать файл конфигурации 
          SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\") ?
              manager_.SessionInfo.PathLayouts +
              "PRIVONEX.LORRANIA_REPORT_TABLE_HEADERTabControl_" + this.documentControl_.Mode + "_.xml" :
              manager_.SessionInfo.PathLayouts +
              "\\PRIVONEX.LORRANIA_REPORT_TABLE_HEADERTabControl_" + this.documentControl_.Mode + "_.xml";

      this.LORRANIA_REPORT_TABLE_HEADERControl.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(LORRANIA_REPORT_TABLE_HEADERControlTab));
      LORRANIA_REPORT_TABLE_HEADERControl.Init(guiManager_, rowCollection_, documentControl_, readOnly_, true);
      this.LORRANIA_REPORT_TABLE_HEADERControl.OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);

      this.LORRANIA_REPORT_TABLE_HEADERControl.OnExternalStartAdd += new RowEventHandler(LORRANIA_REPORT_TABLE_HEADERControl_OnExternalStartAdd);
      this.LORRANIA_REPORT_TABLE_HEADERControl.OnExternalStartEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(LORRANIA_REPORT_TABLE_HEADERControl_OnExternalStartEdit);
      this.LORRANIA_REPORT_TABLE_HEADERControl.OnExternalStartView += new BELLERIA.GUI.GUIEvents.RowEventHandler(LORRANIA_REPORT_TABLE_HEADERControl_OnExternalStartView);

            this.Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, true, true, false, false));

            // Fills the list, then OnEnd_Loading marks this control loaded while holding a lock on
            // this instance.
            LORRANIA_REPORT_TABLE_HEADERControl.ShowData();
            lock (this)
            {
                OnEnd_Loading();
            }
      }
      
   
    /// <summary>
    /// Builds the row editor the first time a row is opened. It runs the same rights check, gives
    /// the editor this control as its parent collection control along with the row, and wires its
    /// focus, language, close and save events here. It ends with OnEnd_Loading, which sets loaded_
    /// even if ShowData was never called.
    /// </summary>
    private void InitTabControls(BELLERIA.BLL.Document.IRow row)
    {
      FDInitializeComponents();
      checkAllows();
      this.LORRANIA_REPORT_TABLE_HEADERRowControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(LORRANIA_REPORT_TABLE_HEADERControlTab));

      this.LORRANIA_REPORT_TABLE_HEADERRowControl_onTab.ParentRowCollectionControl = this;
      this.LORRANIA_REPORT_TABLE_HEADERRowControl_onTab.Init(guiManager_, row, rowCollection_, documentControl_, readOnly_);
      this.LORRANIA_REPORT_TABLE_HEADERRowControl_onTab.OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);
      this.LORRANIA_REPORT_TABLE_HEADERRowControl_onTab.OnLanguageChanged += LORRANIA_REPORT_TABLE_HEADERRowControl_onTab_OnLanguageChanged;

      this.LORRANIA_REPORT_TABLE_HEADERRowControl_onTab.OnClose += new System.EventHandler(LORRANIA_REPORT_TABLE_HEADERRowControl_onTab_OnClose);
      this.LORRANIA_REPORT_TABLE_HEADERRowControl_onTab.OnAfterSave += new BELLERIA.GUI.GUIEvents.RowEventHandler(LORRANIA_REPORT_TABLE_HEADERRowControl_onTab_OnAfterSave);

      this.Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false, true));

      tabControlsInited_ = true;
      OnEnd_Loading();
    }
    

    /// <summary>
    /// Reuses the initialised editor: ChangeRow swaps in the row with the current ReadOnly value,
    /// and the tab page is selected.
    /// </summary>
    private void ChangeTabControls(BELLERIA.BLL.Document.IRow row)
    {
      this.LORRANIA_REPORT_TABLE_HEADERRowControl_onTab.ChangeRow(row, this.ReadOnly);

      tabControlMain.SelectedTab = this.tabPageLORRANIA_REPORT_TABLE_HEADERControl;
    }

    /// <summary>
    /// разрешено ли работать с коллекцией
    /// разрешено ли редактировать/читать/добавлять/удалять строку коллекции
    /// </summary>
    /// <returns>true - можно работать с коллекцией, false - нельзя</returns>
    private bool checkAllows()
    {
      // Lookup happens only while nothing is cached. With no document control, or no entry for
      // this type, the result stays false and readOnly_ is left as it is. readOnly_ is only
      // tightened here: true stays true, and false becomes !AllowEdit.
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
    /// Forwards selections from either child unchanged to this control's subscribers.
    /// </summary>
    private void Piece_OnItemSelect(object sender, ActiveItemArgument e)
    {
      Rise_OnItemSelect(e);
    }

    protected override void doLocalize(LocalizeParameters localizeParameters)
    {
      // Parameters are always stored; they are applied now only if the child controls exist, and
      // otherwise FDInitializeComponents applies them after creating them.
      localizeParameters_in = localizeParameters;
      if (components_created)
      {
        laterDoLocalize();
      }

    }

    private void laterDoLocalize()
    {
      // Reapplies the tab page's localized resources and passes the same stored parameters to both
      // children.
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LORRANIA_REPORT_TABLE_HEADERControlTab));

      LORRANIA_REPORT_TABLE_HEADERControl.Localize(localizeParameters_in);
      resources.ApplyResources(this.tabPageLORRANIA_REPORT_TABLE_HEADERControl, "tabPageLORRANIA_REPORT_TABLE_HEADERControl");
      LORRANIA_REPORT_TABLE_HEADERRowControl_onTab.Localize(localizeParameters_in);
    } 

    private void LORRANIA_REPORT_TABLE_HEADERControl_OnExternalStartAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
    {
      // Marks an add, so the first save afterwards is reported through FinishAdd.
      last_row = e.Row;
      this.is_new = true;
      this.is_edit = false;
      
      if (tabControlsInited_)
        ChangeTabControls(e.Row);
      else
        InitTabControls(e.Row);

      this.LORRANIA_REPORT_TABLE_HEADERControl.Visible = false;

      this.tabControlMain.Visible = true;

      this.LORRANIA_REPORT_TABLE_HEADERRowControl_onTab.Focus();
      
    }

    private void LORRANIA_REPORT_TABLE_HEADERControl_OnExternalStartEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
    {
      // Same steps as an add, but flagged as an edit, so saves go to FinishEdit.
      last_row = e.Row;
      this.is_new = false;
      this.is_edit = true;
      
      if (tabControlsInited_)
        ChangeTabControls(e.Row);
      else
        InitTabControls(e.Row);

      this.LORRANIA_REPORT_TABLE_HEADERControl.Visible = false;

      this.tabControlMain.Visible = true;

      this.LORRANIA_REPORT_TABLE_HEADERRowControl_onTab.Focus();
      
    }

    private void LORRANIA_REPORT_TABLE_HEADERControl_OnExternalStartView(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
    {
      // Sets the same flags as an edit, so a save from a viewed row is reported through
      // FinishEdit.
      last_row = e.Row;
      this.is_new = false;
      this.is_edit = true;
      
      if (tabControlsInited_)
        ChangeTabControls(e.Row);
      else
        InitTabControls(e.Row);

      this.LORRANIA_REPORT_TABLE_HEADERControl.Visible = false;

      this.tabControlMain.Visible = true;

      this.LORRANIA_REPORT_TABLE_HEADERRowControl_onTab.Focus();

      
    }

    private void LORRANIA_REPORT_TABLE_HEADERRowControl_onTab_OnAfterSave(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
    {
      // is_new is cleared after the first FinishAdd, so a later save of the same row without
      // closing is reported as an edit.
      if (is_new)
      {
        LORRANIA_REPORT_TABLE_HEADERControl.FinishAdd(e.Row, System.Windows.Forms.DialogResult.OK);
        is_new = false;
      }
      else
        LORRANIA_REPORT_TABLE_HEADERControl.FinishEdit(e.Row, System.Windows.Forms.DialogResult.OK);
    }

    private void LORRANIA_REPORT_TABLE_HEADERRowControl_onTab_OnClose(object sender, EventArgs e)
    {
      // Drops the open row and its mode flags and brings the list back.
      last_row = null;
      this.is_new = false;
      this.is_edit = false;
      this.LORRANIA_REPORT_TABLE_HEADERControl.Visible = true;
      this.tabControlMain.Visible = false;
    }

    private void tabPageLORRANIA_REPORT_TABLE_HEADERControl_Validating(object sender, System.ComponentModel.CancelEventArgs e)
    {
      // Before loading finishes, no check is made. After that, a row editor whose CanChangeRow
      // returns false cancels validation, which keeps focus on the page.
      if (!loaded_)
        return;
      if (!LORRANIA_REPORT_TABLE_HEADERRowControl_onTab.CanChangeRow())
        e.Cancel = true;
    }

    private void tabControlMain_Click(object sender, EventArgs e)
    {
        
    }

    public override void ChangeRowCollection(BELLERIA.BLL.Document.IRowCollection rowCollection)
    {
      // Base handling first, then the list receives the new collection and the view returns to the
      // list.
      base.ChangeRowCollection(rowCollection);
      LORRANIA_REPORT_TABLE_HEADERControl.ChangeRowCollection(rowCollection);
      this.LORRANIA_REPORT_TABLE_HEADERControl.Visible = true;
      this.tabControlMain.Visible = false;
    }

    public override void ChangeRow(BELLERIA.BLL.Document.IRow row)
    {
      // After base handling, the view switches back to the list; the row editor is left as it was.
      base.ChangeRow(row);
      this.LORRANIA_REPORT_TABLE_HEADERControl.Visible = true;
      this.tabControlMain.Visible = false;
    }

    private void LORRANIA_REPORT_TABLE_HEADERRowControl_onTab_OnLanguageChanged(object sender, LanguageChangedArgument e)
    {
      base.Rise_OnLanguageChanged(sender, e);
    }

    /// <summary> 
    ///     Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      // Disposes the designer container only when called from Dispose() rather than from a
      // finalizer, then defers to the base class.
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code

    /// <summary> 
    ///     Required method for Designer support - do not modify 
    ///     the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LORRANIA_REPORT_TABLE_HEADERControlTab));
            this.LORRANIA_REPORT_TABLE_HEADERControl = new LORRANIA_REPORT_TABLE_HEADERControlOnTab(this.GUIObjectManager, this.DocumentControl);
            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.tabPageLORRANIA_REPORT_TABLE_HEADERControl = new System.Windows.Forms.TabPage();
            this.tabPageLORRANIA_REPORT_TABLE_HEADERControl.SuspendLayout();
            this.LORRANIA_REPORT_TABLE_HEADERRowControl_onTab = new BELLERIA.GUI.Win.Objects.PRIVONEX.LORRANIA_REPORT_TABLE_HEADERRowControl(this.GUIObjectManager);
            this.tabControlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // LORRANIA_REPORT_TABLE_HEADERControl
            // 
            this.LORRANIA_REPORT_TABLE_HEADERControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LORRANIA_REPORT_TABLE_HEADERControl.ExternalRowEditor = true;
            this.LORRANIA_REPORT_TABLE_HEADERControl.Location = new System.Drawing.Point(0, 0);
            this.LORRANIA_REPORT_TABLE_HEADERControl.Name = "LORRANIA_REPORT_TABLE_HEADERControl";
            this.LORRANIA_REPORT_TABLE_HEADERControl.Size = new System.Drawing.Size(518, 258);
            this.LORRANIA_REPORT_TABLE_HEADERControl.TabIndex = 0;
            this.LORRANIA_REPORT_TABLE_HEADERControl.Visible = true;
            // 
            // tabControlMain
            // 
            this.tabControlMain.Controls.Add(this.tabPageLORRANIA_REPORT_TABLE_HEADERControl);
            this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlMain.Location = new System.Drawing.Point(0, 0);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Size = new System.Drawing.Size(518, 258);
            this.tabControlMain.TabIndex = 0;
            this.tabControlMain.Click += new System.EventHandler(this.tabControlMain_Click);
            this.tabControlMain.Visible = false;
            // 
            // tabPageLORRANIA_REPORT_TABLE_HEADERControl
            // 
            this.tabPageLORRANIA_REPORT_TABLE_HEADERControl.Controls.Add(this.LORRANIA_REPORT_TABLE_HEADERRowControl_onTab);
            this.tabPageLORRANIA_REPORT_TABLE_HEADERControl.Location = new System.Drawing.Point(4, 22);
            this.tabPageLORRANIA_REPORT_TABLE_HEADERControl.Name = "tabPageLORRANIA_REPORT_TABLE_HEADERControl";
            this.tabPageLORRANIA_REPORT_TABLE_HEADERControl.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageLORRANIA_REPORT_TABLE_HEADERControl.Size = new System.Drawing.Size(510, 232);
            this.tabPageLORRANIA_REPORT_TABLE_HEADERControl.TabIndex = 0;
            this.tabPageLORRANIA_REPORT_TABLE_HEADERControl.Text = "tabPageLORRANIA_REPORT_TABLE_HEADERControl";
            this.tabPageLORRANIA_REPORT_TABLE_HEADERControl.UseVisualStyleBackColor = true;
            this.tabPageLORRANIA_REPORT_TABLE_HEADERControl.Validating += new System.ComponentModel.CancelEventHandler(this.tabPageLORRANIA_REPORT_TABLE_HEADERControl_Validating);
            // 
            // LORRANIA_REPORT_TABLE_HEADERRowControl_onTab
            // 
            this.LORRANIA_REPORT_TABLE_HEADERRowControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LORRANIA_REPORT_TABLE_HEADERRowControl_onTab.Location = new System.Drawing.Point(3, 3);
            this.LORRANIA_REPORT_TABLE_HEADERRowControl_onTab.Name = "LORRANIA_REPORT_TABLE_HEADERRowControl_onTab";
            this.LORRANIA_REPORT_TABLE_HEADERRowControl_onTab.ShowClose = true;
            this.LORRANIA_REPORT_TABLE_HEADERRowControl_onTab.ShowSave = true;
            this.LORRANIA_REPORT_TABLE_HEADERRowControl_onTab.Size = new System.Drawing.Size(504, 226);
            this.LORRANIA_REPORT_TABLE_HEADERRowControl_onTab.TabIndex = 0;
            // 
            // LORRANIA_REPORT_TABLE_HEADERControlTab
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.LORRANIA_REPORT_TABLE_HEADERControl);
            this.Controls.Add(this.tabControlMain);
            this.Name = "LORRANIA_REPORT_TABLE_HEADERControlTab";
            this.Size = new System.Drawing.Size(518, 258);
            this.LORRANIA_REPORT_TABLE_HEADERControl.ResumeLayout(false);
            this.tabControlMain.ResumeLayout(false);
            this.tabPageLORRANIA_REPORT_TABLE_HEADERControl.ResumeLayout(false);
            this.ResumeLayout(false);

    }
        #endregion

  }
}
