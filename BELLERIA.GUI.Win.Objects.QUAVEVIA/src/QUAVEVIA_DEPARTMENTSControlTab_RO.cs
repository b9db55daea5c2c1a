/*
 * Hosts a list of rows and a single-tab row editor in the same area and swaps their visibility.
 * The list shows by default; an add, edit or view request raised by the list hides it and shows
 * the editor on the requested row. Child controls are built lazily through FDInitializeComponents.
 * ShowData loads them either on the calling thread or once on a BackgroundWorker, after which
 * OnEnd_Loading marks the control loaded on the UI thread. The editor is wired on first use and
 * reused afterwards, its saves are reported back to the list as a finished add or edit, and
 * closing it returns to the list.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.ComponentModel;
using System.Threading;

using BELLERIA.GUI.GUIEvents;
using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;
using BELLERIA.GUI.Win.Common;
using BELLERIA.Common;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Common;

namespace BELLERIA.GUI.Win.Objects.QUAVEVIA
{
  public class QUAVEVIA_DEPARTMENTSControlTab_RO : RowCollectionControlBase
  {
    QUAVEVIA_DEPARTMENTSControlOnTab QUAVEVIA_DEPARTMENTSControl;
    private System.Windows.Forms.TabControl tabControlMain;
    private System.Windows.Forms.TabPage tabPageQUAVEVIA_DEPARTMENTSControl;
    private QUAVEVIA_DEPARTMENTSRowControl_RO QUAVEVIA_DEPARTMENTSRowControl_onTab;
    public QUAVEVIA_DEPARTMENTSControlTab_RO() :
      this(null, null)
    {
    }
    /// <summary>
    /// With a manager and outside design mode, components are built through FDInitializeComponents,
    /// which also applies localization and hooks language events; otherwise only the designer
    /// layout is built.
    /// </summary>
    public QUAVEVIA_DEPARTMENTSControlTab_RO(
					IGUIObjectManager guiObjectManager, 
					IDocumentControl documentControl )
    {
      GUIObjectManager_ = guiObjectManager;
      documentControl_ = documentControl;
      if ( !DesignMode && GUIObjectManager_ != null ) 
        FDInitializeComponents();
      else InitializeComponent();
    }

    private BackgroundWorker init_worker = null;
    /// <summary>
    /// Set by InitTabControls so the editor's handlers are subscribed only once; later requests go
    /// through ChangeTabControls instead.
    /// </summary>
    private bool tabControlsInited_ = false;
    private IRow last_row = null;

    bool components_created = false;
    /// <summary>
    /// Last parameters passed to doLocalize, kept so they can be applied once the child controls
    /// exist.
    /// </summary>
    LocalizeParameters localizeParameters_in = null;
    
    private void FDInitializeComponents( )
    {
      // Guard so controls and language handlers are created and subscribed only once, however many
      // of the init paths call this.
      if ( !components_created )
      {
        Debug.WriteLine( "QUAVEVIA_DEPARTMENTSControlTab_RO - controls created" );
        InitializeComponent();
        // A localization requested before the controls existed is replayed here, before the
        // current-culture localization.
        if ( localizeParameters_in != null ) laterDoLocalize();
        Localize( new LocalizeParameters( Application.CurrentCulture, false, true, false ) );
        QUAVEVIA_DEPARTMENTSControl.OnLanguageChanged += new GUI.GUIEvents.LanguageChanged( Control_OnLanguageChanged );
        QUAVEVIA_DEPARTMENTSRowControl_onTab.OnLanguageChanged += new GUI.GUIEvents.LanguageChanged( Control_OnLanguageChanged );
        components_created = true;
      }
    }

    private void Control_OnLanguageChanged( object sender, LanguageChangedArgument e )
    {
      Rise_OnLanguageChanged( sender, e );
    }


    bool loaded_ = false;
    public bool Loaded { get{ return loaded_; } }

    public void ShowData( )
    {
      ShowData( true );
    }

    public void ShowData( bool synchronized )
    {
      // Once loaded, nothing is rebuilt; the list is just brought back in front of the editor.
      if ( loaded_ ) 
      {
        QUAVEVIA_DEPARTMENTSControl.Visible = true;
        tabControlMain.Visible = false;
      }
      else
        if ( synchronized ) 
      {
        InitFDControls( );
      }
      else 
      {
        // Only one worker is ever created, so an unsynchronized call made while loading is still
        // in progress does nothing.
        if ( init_worker == null )
        {
          init_worker = new BackgroundWorker();
          init_worker.DoWork += new DoWorkEventHandler( init_worker_DoWork );
          init_worker.RunWorkerAsync();
        }
      }
    }
    
    private void init_worker_DoWork( object sender, DoWorkEventArgs e )
    {
      // The interface culture is set on the worker thread so resources loaded during
      // InitFDControls use it.
      Application.CurrentCulture = Manager.InterfaceCultureInfo;
      Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
      Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;
      InitFDControls( );
    }

    public delegate void OnEndHandler();
    private void OnEnd_Loading()
    {
      // When reached from the background worker, the method re-enters itself on the UI thread
      // through a synchronous Invoke, so the visibility and loaded_ changes happen there.
      if (InvokeRequired)
      {
        OnEndHandler d = new OnEndHandler( OnEnd_Loading );
        Invoke( d, new object[] {} );
      }
      else
      {
        QUAVEVIA_DEPARTMENTSRowControl_onTab.Visible = true;
        loaded_ = true;
        Refresh();
        // Selection is reported upward only if this control currently has focus.
        if ( Focused ) Rise_OnItemSelect(  new ActiveItemArgument( ActiveItemArgument.ActiveItemType.IRowCollectionControl, this ) );
      }
    }

    private void InitFDControls( )
    {
      FDInitializeComponents();
      // May switch readOnly_ to true before it is passed to the list's Init below.
      checkAllows();
      // Avoids a doubled separator: PathLayouts "layouts" or "layouts\" with Mode M both give
      // "layouts\QUAVEVIA.QUAVEVIA_DEPARTMENTSTabControl_M_.xml".
      SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith( "\\" ) ?
        manager_.SessionInfo.PathLayouts + "QUAVEVIA.QUAVEVIA_DEPARTMENTSTabControl_" + documentControl_.Mode + "_.xml" :
        manager_.SessionInfo.PathLayouts + @"\QUAVEVIA.QUAVEVIA_DEPARTMENTSTabControl_" + documentControl_.Mode + "_.xml" ;

      QUAVEVIA_DEPARTMENTSControl.InterfaceResourceSet = new ComponentResourceManager( typeof( QUAVEVIA_DEPARTMENTSControlTab ) );
      QUAVEVIA_DEPARTMENTSControl.Init( guiManager_, rowCollection_, documentControl_, readOnly_, true );
      QUAVEVIA_DEPARTMENTSControl.OnItemSelect += new ActiveItemHandler( Piece_OnItemSelect );
      QUAVEVIA_DEPARTMENTSControl.OnExternalStartAdd += new RowEventHandler( QUAVEVIA_DEPARTMENTSControl_OnExternalStartAdd );
      QUAVEVIA_DEPARTMENTSControl.OnExternalStartEdit += new RowEventHandler( QUAVEVIA_DEPARTMENTSControl_OnExternalStartEdit );
      QUAVEVIA_DEPARTMENTSControl.OnExternalStartView += new RowEventHandler( QUAVEVIA_DEPARTMENTSControl_OnExternalStartView );
      Localize( new LocalizeParameters( Application.CurrentCulture, true, true, false, false ) );
      QUAVEVIA_DEPARTMENTSControl.ShowData();

      lock( this )
      {
        OnEnd_Loading();
      }
    }

    /// <summary>
    /// Runs on the first add, edit or view request; binds the editor to the row and the shared
    /// collection and subscribes its selection, language, save and close events.
    /// </summary>
    private void InitTabControls( IRow row )
    {
      FDInitializeComponents();
      checkAllows();

      QUAVEVIA_DEPARTMENTSRowControl_onTab.InterfaceResourceSet = new ComponentResourceManager( typeof( QUAVEVIA_DEPARTMENTSControlTab ) );
      QUAVEVIA_DEPARTMENTSRowControl_onTab.ParentRowCollectionControl = this;
      QUAVEVIA_DEPARTMENTSRowControl_onTab.Init( guiManager_, row, rowCollection_, documentControl_, readOnly_ );
      QUAVEVIA_DEPARTMENTSRowControl_onTab.OnItemSelect += new ActiveItemHandler( Piece_OnItemSelect );
      QUAVEVIA_DEPARTMENTSRowControl_onTab.OnLanguageChanged += new LanguageChanged( QUAVEVIA_DEPARTMENTSRowControl_onTab_OnLanguageChanged );

      QUAVEVIA_DEPARTMENTSRowControl_onTab.OnClose += new EventHandler( onTab_OnClose );
      QUAVEVIA_DEPARTMENTSRowControl_onTab.OnAfterSave += new RowEventHandler( QUAVEVIA_DEPARTMENTSRowControl_onTab_OnAfterSave );

      Localize( new LocalizeParameters( Application.CurrentCulture, false, true, false, true ) );
      tabControlsInited_ = true;
      
      OnEnd_Loading();
    }


    private void ChangeTabControls( IRow row )
    {
      QUAVEVIA_DEPARTMENTSRowControl_onTab.ChangeRow( row, ReadOnly );
      tabControlMain.SelectedTab = tabPageQUAVEVIA_DEPARTMENTSControl;
    }



    GUIRowCollectionAccess currentAllows = null;
    /// <summary>
    /// Permissions are looked up once and cached; until an entry is found the lookup is retried on
    /// every call. An editable control becomes read-only when the entry disallows editing, but a
    /// read-only one never becomes editable again. Returns whether an entry was found.
    /// </summary>
    bool checkAllows() 
    {
      if ( currentAllows == null )
      {
        if( documentControl_ != null)
        {
          if( documentControl_.AllowedCollections.ContainsKey(typeName_) )
          {
            currentAllows = documentControl_.AllowedCollections[rowCollection_.TypeName];

            if( !readOnly_ )
            {
              readOnly_ = !currentAllows.AllowEdit;
            }
          }
        }
      }
      if (currentAllows != null) return true;
      else return false;
    }



    private void Piece_OnItemSelect(object sender, ActiveItemArgument e)
    {
      Rise_OnItemSelect( e );
    }

    protected override void doLocalize( LocalizeParameters localizeParameters )
    {
      // Parameters are always stored; they are applied now only if the child controls exist,
      // otherwise FDInitializeComponents applies them after creating them.
      localizeParameters_in = localizeParameters;
      if ( components_created ) laterDoLocalize();
    }

    private void laterDoLocalize( )
    {
      ComponentResourceManager resources = new ComponentResourceManager( typeof( QUAVEVIA_DEPARTMENTSControlTab ) );
      QUAVEVIA_DEPARTMENTSControl.Localize( localizeParameters_in );
      resources.ApplyResources( tabPageQUAVEVIA_DEPARTMENTSControl, "tabPageQUAVEVIA_DEPARTMENTSControl" );
      QUAVEVIA_DEPARTMENTSRowControl_onTab.Localize( localizeParameters_in );
    }
    #region Event handler

    private bool is_new = false;
    private bool is_edit = false;

    private void QUAVEVIA_DEPARTMENTSControl_OnExternalStartAdd(object sender, RowEventArgument e)
    {
      last_row = e.Row;
      is_new = true;
      is_edit = false;

      // The first request initializes the editor, later ones only rebind it to the new row.
      if ( tabControlsInited_ ) ChangeTabControls( e.Row );
      else InitTabControls( e.Row );

      QUAVEVIA_DEPARTMENTSControl.Visible = false;
      tabControlMain.Visible = true;
      QUAVEVIA_DEPARTMENTSRowControl_onTab.Focus();
    }

    private void QUAVEVIA_DEPARTMENTSControl_OnExternalStartEdit(object sender, RowEventArgument e)
    {
      last_row = e.Row;
      is_new = false;
      is_edit = true;

      if( tabControlsInited_ ) ChangeTabControls( e.Row );
      else InitTabControls( e.Row );

      QUAVEVIA_DEPARTMENTSControl.Visible = false;
      tabControlMain.Visible = true;
      QUAVEVIA_DEPARTMENTSRowControl_onTab.Focus();
    }

    
    private void QUAVEVIA_DEPARTMENTSControl_OnExternalStartView(object sender, RowEventArgument e)
    {
      last_row = e.Row;
      is_new = false;
      // View sets the same flags as edit, so a save made from a viewed row is finished as an edit.
      is_edit = true;

      if( tabControlsInited_ ) ChangeTabControls( e.Row );
      else InitTabControls( e.Row );

      QUAVEVIA_DEPARTMENTSControl.Visible = false;
      tabControlMain.Visible = true;
      QUAVEVIA_DEPARTMENTSRowControl_onTab.Focus();
    }

    private void QUAVEVIA_DEPARTMENTSRowControl_onTab_OnAfterSave(object sender, RowEventArgument e)
    {
      // After the first save of a new row is reported as an add, is_new is cleared so further
      // saves are reported as edits; for example add, save, save gives FinishAdd then FinishEdit.
      if ( is_new ) 
      {
        QUAVEVIA_DEPARTMENTSControl.FinishAdd( e.Row, DialogResult.OK );
        is_new = false;
      }
      else QUAVEVIA_DEPARTMENTSControl.FinishEdit( e.Row, DialogResult.OK );
    }

    private void onTab_OnClose(object sender, EventArgs e)
    {
      // Clears the request state and shows the list again.
      last_row = null;
      is_new = false;
      is_edit = false;

      QUAVEVIA_DEPARTMENTSControl.Visible = true;
      tabControlMain.Visible = false;
    }

    private void tabPageQUAVEVIA_DEPARTMENTSControl_Validating(object sender, System.ComponentModel.CancelEventArgs e)
    {
      // Before loading finishes the editor is not consulted; afterwards leaving the tab is
      // cancelled when the editor refuses to leave its row.
      if ( !loaded_) return;
      if ( !QUAVEVIA_DEPARTMENTSRowControl_onTab.CanChangeRow() ) e.Cancel = true;
    }

    private void tabControlMain_Click(object sender, EventArgs e)
    {
            
    }


    #endregion

    #region override specific properties behaviour

    /// <summary>
    /// Switching collection always returns to the list view, hiding any open editor.
    /// </summary>
    public override void ChangeRowCollection( IRowCollection rowCollection )
    {
      base.ChangeRowCollection( rowCollection );
      QUAVEVIA_DEPARTMENTSControl.ChangeRowCollection( rowCollection );
      QUAVEVIA_DEPARTMENTSControl.Visible = true;
      tabControlMain.Visible = false;
    }

    /// <summary>
    /// Changing the row likewise returns to the list view.
    /// </summary>
    public override void ChangeRow( IRow row )
    {
      base.ChangeRow( row );
      QUAVEVIA_DEPARTMENTSControl.Visible = true;
      tabControlMain.Visible = false;
    }
    #endregion

    private void QUAVEVIA_DEPARTMENTSRowControl_onTab_OnLanguageChanged( object sender, LanguageChangedArgument e )
    {
      Rise_OnLanguageChanged( sender, e );
    }

    private System.ComponentModel.IContainer components = null;

    protected override void Dispose( bool disposing )
    {
      if ( disposing && components != null )
      {
        components.Dispose();
      }
      base.Dispose( disposing );
    }

    #region Component Designer generated code

    /// <summary>
    /// Both the list and the tab control are docked to fill the same area; tabControlMain starts
    /// hidden, so the list shows until an add, edit or view request swaps them.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( QUAVEVIA_DEPARTMENTSControlTab_RO ) );
      this.QUAVEVIA_DEPARTMENTSControl = new QUAVEVIA_DEPARTMENTSControlOnTab( this.GUIObjectManager, this.DocumentControl );
      this.tabControlMain = new System.Windows.Forms.TabControl();
      this.tabPageQUAVEVIA_DEPARTMENTSControl = new System.Windows.Forms.TabPage();
      this.tabPageQUAVEVIA_DEPARTMENTSControl.SuspendLayout();
      this.QUAVEVIA_DEPARTMENTSRowControl_onTab = new QUAVEVIA_DEPARTMENTSRowControl_RO( this.GUIObjectManager );
      this.tabControlMain.SuspendLayout();
      this.SuspendLayout();
      // 
      // QUAVEVIA_DEPARTMENTSControl
      // 
      this.QUAVEVIA_DEPARTMENTSControl.Dock = System.Windows.Forms.DockStyle.Fill;
      this.QUAVEVIA_DEPARTMENTSControl.Location = new System.Drawing.Point( 0, 0 );
      this.QUAVEVIA_DEPARTMENTSControl.Name = "QUAVEVIA_DEPARTMENTSControl";
      this.QUAVEVIA_DEPARTMENTSControl.Visible = true;
      this.QUAVEVIA_DEPARTMENTSControl.Size = new System.Drawing.Size( 518, 258 );
      this.QUAVEVIA_DEPARTMENTSControl.TabIndex = 0;
      this.QUAVEVIA_DEPARTMENTSControl.ExternalRowEditor = true;
      // 
      // tabControlMain
      // 
      this.tabControlMain.Controls.Add( this.tabPageQUAVEVIA_DEPARTMENTSControl );
      this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tabControlMain.Location = new System.Drawing.Point( 0, 0 );
      this.tabControlMain.Name = "tabControlMain";
      this.tabControlMain.SelectedIndex = 0;
      this.tabControlMain.Visible = false;
      this.tabControlMain.Size = new System.Drawing.Size( 518, 258 );
      this.tabControlMain.TabIndex = 0;
      this.tabControlMain.Click += new System.EventHandler( this.tabControlMain_Click );
      // 
      // tabPageQUAVEVIA_DEPARTMENTSControl
      // 
      this.tabPageQUAVEVIA_DEPARTMENTSControl.Controls.Add( this.QUAVEVIA_DEPARTMENTSRowControl_onTab );
      this.tabPageQUAVEVIA_DEPARTMENTSControl.Location = new System.Drawing.Point( 4, 22 );
      this.tabPageQUAVEVIA_DEPARTMENTSControl.Name = "tabPageQUAVEVIA_DEPARTMENTSControl";
      this.tabPageQUAVEVIA_DEPARTMENTSControl.Padding = new System.Windows.Forms.Padding( 3 );
      this.tabPageQUAVEVIA_DEPARTMENTSControl.Size = new System.Drawing.Size( 510, 232 );
      this.tabPageQUAVEVIA_DEPARTMENTSControl.TabIndex = 0;
      this.tabPageQUAVEVIA_DEPARTMENTSControl.Text = "tabPageQUAVEVIA_DEPARTMENTSControl";
      this.tabPageQUAVEVIA_DEPARTMENTSControl.UseVisualStyleBackColor = true;
      this.tabPageQUAVEVIA_DEPARTMENTSControl.Validating += new System.ComponentModel.CancelEventHandler( this.tabPageQUAVEVIA_DEPARTMENTSControl_Validating );
      // 
      // QUAVEVIA_DEPARTMENTSRowControl_onTab
      // 
      this.QUAVEVIA_DEPARTMENTSRowControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
      this.QUAVEVIA_DEPARTMENTSRowControl_onTab.Location = new System.Drawing.Point( 3, 3 );
      this.QUAVEVIA_DEPARTMENTSRowControl_onTab.Name = "QUAVEVIA_DEPARTMENTSRowControl_onTab";
      this.QUAVEVIA_DEPARTMENTSRowControl_onTab.ShowClose = true;
      this.QUAVEVIA_DEPARTMENTSRowControl_onTab.ShowSave = true;
      this.QUAVEVIA_DEPARTMENTSRowControl_onTab.Size = new System.Drawing.Size( 504, 226 );
      this.QUAVEVIA_DEPARTMENTSRowControl_onTab.TabIndex = 0;
      // 
      // QUAVEVIA_DEPARTMENTSControlTab_RO
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add( this.QUAVEVIA_DEPARTMENTSControl );
      this.Controls.Add( this.tabControlMain );
      this.Name = "QUAVEVIA_DEPARTMENTSControlTab_RO";
      this.Size = new System.Drawing.Size( 518, 258 );
      this.QUAVEVIA_DEPARTMENTSControl.ResumeLayout( false );
      this.tabControlMain.ResumeLayout( false );
      this.tabPageQUAVEVIA_DEPARTMENTSControl.ResumeLayout( false );
      this.ResumeLayout( false );
    }

    #endregion
  }
}
