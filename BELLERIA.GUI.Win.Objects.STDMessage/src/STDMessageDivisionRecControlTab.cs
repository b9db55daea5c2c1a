/*
 * Hosts a row list control and a hidden tab page holding a single-row editor, and switches between
 * them so that rows are added, edited or viewed in place. The child controls are built once,
 * lazily. The list is bound either on the calling thread or through a one-time background worker
 * that hands the work back to the UI thread. When the list raises its external add, edit or view
 * events, the editor is bound to that row and shown; a save is reported back to the list as a
 * finished add or edit, and closing the editor shows the list again. Localization requests that
 * arrive before the controls exist are stored and applied once they are built.
 */
using System ;
using System.ComponentModel ;
using System.Windows.Forms ;
using System.Threading ;
using System.Diagnostics ;

using BELLERIA.Resources ;
using BELLERIA.BLL.Document ;
using BELLERIA.BLL.Common.Utils ;
using BELLERIA.GUI.GUIEvents ;
using BELLERIA.GUI.Win.Common ;
using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;

namespace BELLERIA.GUI.Win.Objects.STDMessage
{
  public partial class STDMessageDivisionRecControlTab : RowCollectionControlBase
  {
    //Объект для хранения отметки - созданы ли контролы. Используется для включения/выключения русификации.
    bool components_created = false ;
    //Объект для хранения параметров русификации.
    LocalizeParameters localizeParameters_in = null ;

    /// <summary>
    /// The parameterless form passes a null manager and document control, so construction takes the
    /// plain InitializeComponent path below.
    /// </summary>
    public STDMessageDivisionRecControlTab() : this ( null, null )
    {      
    }

    /// <summary>
    /// With a manager and outside design mode, the controls are built through
    /// FDInitializeComponents, which also marks them created, applies localization and wires
    /// language events. Otherwise only InitializeComponent runs, and components_created stays
    /// false.
    /// </summary>
    public STDMessageDivisionRecControlTab( IGUIObjectManager guiObjectManager, IDocumentControl documentControl )
    {
      // Both are stored before any controls are built, since InitializeComponent passes
      // this.GUIObjectManager and this.DocumentControl into the child controls' constructors.
      GUIObjectManager_ = guiObjectManager ;
      documentControl_ = documentControl ;

      if ( !DesignMode && GUIObjectManager_ != null )
      {
        FDInitializeComponents() ;
      }
      else
      {
        InitializeComponent() ;
      }
    }

    /// <summary>
    /// Builds the child controls at most once, guarded by components_created; later calls from
    /// InitFDControls or InitTabControls return at once.
    /// </summary>
    private void FDInitializeComponents()
    {
      if ( !components_created )
      {
        Debug.WriteLine( "STDMessageDivisionRecControlTab - controls created" ) ;
        InitializeComponent() ;

        // Applies any localization parameters that doLocalize stored while the controls did not
        // yet exist, then localizes again with the current application culture.
        if ( localizeParameters_in != null ) laterDoLocalize() ;
        Localize( new LocalizeParameters( System.Windows.Forms.Application.CurrentCulture, false, true, false ) ) ;

        // Language changes from either child are re-raised from this control so that its owner
        // sees them.
        STDMessageDivisionRecControl.OnLanguageChanged += new GUIEvents.LanguageChanged( Control_OnLanguageChanged ) ;
        STDMessageDivisionRecRowControl_onTab.OnLanguageChanged += new GUIEvents.LanguageChanged( Control_OnLanguageChanged ) ;

        components_created = true ;
      }
    }

    private void Control_OnLanguageChanged( object sender, LanguageChangedArgument e )
    {
      Rise_OnLanguageChanged( sender, e ) ;
    }

    //Объект для хранения коллекции записи.
    private BELLERIA.BLL.Document.IRow last_row = null ;

    //Свойство для проверки загружен ли объект.
    private bool loaded_ = false ;
    /// <summary>
    /// Becomes true only when OnEnd_Loading runs, after the list is bound in InitFDControls or the
    /// editor in InitTabControls.
    /// </summary>
    public bool Loaded
    {
      get
      {
        return loaded_ ;
      }
    }

    #region [ Работа c таблицей пакетов ]

    public void ShowData()
    {
      ShowData(true) ;
    }

    /// <summary>
    /// Once loaded, this only swaps back to the list view. Otherwise, a synchronized call binds on
    /// the calling thread, and an unsynchronized call starts a background worker. Only one worker
    /// is ever created, so repeated unsynchronized calls before loading finishes do nothing.
    /// </summary>
    public void ShowData( bool synchronized )
    {
      if ( loaded_ )
      {
        STDMessageDivisionRecControl.Visible = true ;
        tabControlMain.Visible = false ;
      }
      else if ( synchronized )
      {
        InitFDControls() ;
      }
      else
      {
        if ( init_worker == null )
        {
          init_worker = new BackgroundWorker() ;
          init_worker.DoWork += new DoWorkEventHandler( init_worker_DoWork ) ;
          init_worker.RunWorkerAsync() ;
        }
      }
    }
    /// <summary>
    /// Created on the first unsynchronized ShowData and never reset, which keeps a second worker
    /// from starting.
    /// </summary>
    System.ComponentModel.BackgroundWorker init_worker = null;

    void init_worker_DoWork( object sender, DoWorkEventArgs e )
    {
      // BackgroundWorker threads do not inherit the UI culture, so it is set here. InitFDControls
      // configures controls, so it is run on the UI thread through Invoke.
      Application.CurrentCulture = Manager.InterfaceCultureInfo ;
      Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo ;
      Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo ;
    
      // When the call is already on the UI thread, InitFDControls runs directly instead of through
      // Invoke.
      if ( InvokeRequired )
        Invoke( new OnEndHandler( InitFDControls ) ) ;
      else
        InitFDControls() ;
    }

    public delegate void OnEndHandler() ;
    /// <summary>
    /// Invoke re-enters this method on the UI thread. There it shows the row editor, marks the
    /// control loaded, refreshes it and, if the control has focus, reports itself as the selected
    /// item.
    /// </summary>
    private void OnEnd_Loading()
    {
      if ( InvokeRequired )
      {
        OnEndHandler d = new OnEndHandler( OnEnd_Loading ) ;
        Invoke( d, new object[] { } ) ;
      }
      else
      {
        STDMessageDivisionRecRowControl_onTab.Visible = true ;
        loaded_ = true ;
        Refresh() ;

        if ( this.Focused )
          Rise_OnItemSelect( new ActiveItemArgument( ActiveItemArgument.ActiveItemType.IRowCollectionControl, this ) ) ;
      }
    }

    /// <summary>
    /// Tells the external-editor handlers whether the editor has been bound yet: false means
    /// InitTabControls binds it, and true means ChangeTabControls only switches its row.
    /// </summary>
    bool tabControlsInited_ = false ;
    /// <summary>
    /// Builds the controls and reads access rights first. It then binds the list to the row
    /// collection and wires its item-select and external-editor events before showing data and
    /// marking loading as done.
    /// </summary>
    private void InitFDControls()
    {
      FDInitializeComponents() ;
      checkAllows() ;

      // A backslash is inserted only when PathLayouts does not already end with one, so the
      // separator is neither doubled nor missing; each document mode gets its own layout file.
      base.SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith( "\\" ) == true ? manager_.SessionInfo.PathLayouts + "STDMessage.STDMessageDivisionRecTabControl_" + documentControl_.Mode + "_.xml" : manager_.SessionInfo.PathLayouts + "\\STDMessage.STDMessageDivisionRecTabControl_" + documentControl_.Mode + "_.xml" ; 

      this.STDMessageDivisionRecControl.InterfaceResourceSet = new ComponentResourceManager(typeof(STDMessageDivisionRecControlTab)) ;

      this.STDMessageDivisionRecControl.Init(guiManager_, (IRowCollection)rowCollection_, documentControl_, base.ReadOnly, true);
      ((IActiveItem)this.STDMessageDivisionRecControl).OnItemSelect += new ActiveItemHandler(this.Piece_OnItemSelect);
      // These route the list's add, edit and view requests to the handlers below, which open the
      // tab-page editor.
      this.STDMessageDivisionRecControl.OnExternalStartAdd += new GUIEvents.RowEventHandler(STDMessageDivisionRecControl_OnExternalStartAdd);
      this.STDMessageDivisionRecControl.OnExternalStartEdit += new GUIEvents.RowEventHandler(STDMessageDivisionRecControl_OnExternalStartEdit);
      this.STDMessageDivisionRecControl.OnExternalStartView += new GUIEvents.RowEventHandler(STDMessageDivisionRecControl_OnExternalStartView);
      ((IControlLocalizable)this).Localize( new LocalizeParameters( System.Windows.Forms.Application.CurrentCulture, true, true, false, false ) ) ;

      STDMessageDivisionRecControl.ShowData() ;

      lock ( this )
      {
        OnEnd_Loading() ;
      }
    }

    /// <summary>
    /// Runs on the first external add, edit or view. It binds the editor to the given row with the
    /// current readOnly_, subscribes to its close and after-save events, and sets
    /// tabControlsInited_ so that later requests use ChangeTabControls.
    /// </summary>
    private void InitTabControls( BELLERIA.BLL.Document.IRow row )
    {
      FDInitializeComponents() ;
      checkAllows() ;



      this.STDMessageDivisionRecRowControl_onTab.InterfaceResourceSet = new ComponentResourceManager( typeof( STDMessageDivisionRecControlTab ) ) ;

      this.STDMessageDivisionRecRowControl_onTab.ParentRowCollectionControl = this ;
      this.STDMessageDivisionRecRowControl_onTab.Init( guiManager_, row, (IRowCollection)rowCollection_, documentControl_, readOnly_ ) ;
      ((IActiveItem)this.STDMessageDivisionRecRowControl_onTab).OnItemSelect += new ActiveItemHandler( this.Piece_OnItemSelect ) ;
      this.STDMessageDivisionRecRowControl_onTab.OnLanguageChanged += new GUIEvents.LanguageChanged( STDMessageDivisionRecRowControl_onTab_OnLanguageChanged ) ;
      this.STDMessageDivisionRecRowControl_onTab.OnClose += new EventHandler( STDMessageDivisionRecRowControl_onTab_OnClose ) ;
      this.STDMessageDivisionRecRowControl_onTab.OnAfterSave += new GUIEvents.RowEventHandler( STDMessageDivisionRecRowControl_onTab_OnAfterSave ) ;
      ((IControlLocalizable)this).Localize( new LocalizeParameters( System.Windows.Forms.Application.CurrentCulture, false, true, false, true ) ) ;


      tabControlsInited_ = true ;
      OnEnd_Loading() ;
    }

    /// <summary>
    /// Reuses the already bound editor for another row and brings its tab page to the front.
    /// </summary>
    private void ChangeTabControls( BELLERIA.BLL.Document.IRow row )
    {
      STDMessageDivisionRecRowControl_onTab.ChangeRow( row, base.ReadOnly ) ;

      tabControlMain.SelectedTab = tabPageSTDMessageDivisionRecControl ;
    }

    //Объект для хранения и занесения прав доступа.
    private GUIRowCollectionAccess currentAllows = null;
    /// <summary>
    /// Looks up access rights only while none are cached; once found, they are never re-read. If
    /// the control is not already read-only, readOnly_ then follows AllowEdit. Without a document
    /// control or a matching entry, nothing changes and false is returned.
    /// </summary>
    private bool checkAllows()
    {
      if (currentAllows == null)
      {
        if (documentControl_ != null)
        {
          if (documentControl_.AllowedCollections.ContainsKey(typeName_))
          {
            currentAllows = documentControl_.AllowedCollections[(rowCollection_).TypeName];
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
    #endregion

    #region [ Обработка действий мыши на панели ]
    private void Piece_OnItemSelect(object sender, ActiveItemArgument e)
    {
      Rise_OnItemSelect(e);
    }

    #endregion [ Обработка действий мыши на панели ]

    #region [ Локализация ]
    /// <summary>
    /// Keeps the parameters so they can be applied after the controls are built, and applies them
    /// now if the controls already exist.
    /// </summary>
    protected override void doLocalize( LocalizeParameters localizeParameters )
    {
      localizeParameters_in = localizeParameters ;

      if ( components_created ) laterDoLocalize() ;
    }

    /// <summary>
    /// Localizes both child controls with the stored parameters and reloads the tab page's
    /// resources.
    /// </summary>
    private void laterDoLocalize()
    {
      ComponentResourceManager resources = new ComponentResourceManager( typeof( STDMessageDivisionRecControlTab ) ) ;

      this.STDMessageDivisionRecControl.Localize( localizeParameters_in ) ;
      resources.ApplyResources( this.tabPageSTDMessageDivisionRecControl, "tabPageSTDMessageDivisionRecControl" ) ;
      this.STDMessageDivisionRecRowControl_onTab.Localize( localizeParameters_in ) ;
    }
    #endregion [ Локализация ]

    #region [ Внещний редактор ]
    /// <summary>
    /// is_new decides whether the next save finishes an add or an edit on the list.
    /// </summary>
    bool is_new = false ;
    bool is_edit = false ;
    private void STDMessageDivisionRecControl_OnExternalStartAdd( object sender, RowEventArgument e )
    {
      last_row = e.Row ;
      is_new = true ;
      is_edit = false ;

      if ( tabControlsInited_ ) ChangeTabControls( e.Row ) ; else InitTabControls( e.Row ) ;

      STDMessageDivisionRecControl.Visible = false ;
      tabControlMain.Visible = true ;

      STDMessageDivisionRecRowControl_onTab.Focus() ;
    }

    private void STDMessageDivisionRecControl_OnExternalStartEdit( object sender, RowEventArgument e )
    {
      last_row = e.Row ;
      is_new = false ;
      is_edit = true ;

      if ( tabControlsInited_ ) ChangeTabControls( e.Row ) ; else InitTabControls( e.Row ) ;

      STDMessageDivisionRecControl.Visible = false ;
      tabControlMain.Visible = true ;

      STDMessageDivisionRecRowControl_onTab.Focus() ;
    }

    /// <summary>
    /// View is handled like edit here: is_edit is set, so a later save finishes an edit.
    /// </summary>
    private void STDMessageDivisionRecControl_OnExternalStartView( object sender, RowEventArgument e )
    {
      last_row = e.Row ;
      is_new = false ;
      is_edit = true ;

      if ( tabControlsInited_ ) ChangeTabControls( e.Row ) ; else InitTabControls( e.Row ) ;

      STDMessageDivisionRecControl.Visible = false ;
      tabControlMain.Visible = true ;

      STDMessageDivisionRecRowControl_onTab.Focus() ;
    }

    /// <summary>
    /// After the first save of a new row, is_new is cleared, so any further save of the same row is
    /// reported through FinishEdit.
    /// </summary>
    private void STDMessageDivisionRecRowControl_onTab_OnAfterSave( object sender, RowEventArgument e )
    {
      if ( is_new )
      {
        STDMessageDivisionRecControl.FinishAdd( e.Row, DialogResult.OK ) ;
        is_new = false ;
      }
      else
        STDMessageDivisionRecControl.FinishEdit( e.Row, DialogResult.OK ) ;
    }

    /// <summary>
    /// Closing the editor clears the tracked row and both flags, then shows the list again.
    /// </summary>
    private void STDMessageDivisionRecRowControl_onTab_OnClose( object sender, EventArgs e )
    {
      last_row = null ;
      is_new = false;
      is_edit = false ;
      STDMessageDivisionRecControl.Visible = true ;
      tabControlMain.Visible = false ;

    }

    /// <summary>
    /// Before loading, validation is skipped. After loading, leaving the page is cancelled while
    /// the editor reports that its row cannot be changed.
    /// </summary>
    private void tabPageSTDMessageDivisionRecControl_Validating(object sender, System.ComponentModel.CancelEventArgs e)
    {
      if ( !loaded_ ) return ;
      if ( !STDMessageDivisionRecRowControl_onTab.CanChangeRow() )
        e.Cancel = true ;
    }

    #endregion

    private void tabControlMain_Click(object sender, EventArgs e)
    {

    }

    /// <summary>
    /// After rebinding, the list is shown and the editor tab hidden, whatever row was open.
    /// </summary>
    public override void ChangeRowCollection(IRowCollection rowCollection)
    {
      base.ChangeRowCollection(rowCollection);

      STDMessageDivisionRecControl.ChangeRowCollection(rowCollection);

      STDMessageDivisionRecControl.Visible = true ;
      tabControlMain.Visible = false ;
    }

    /// <summary>
    /// As with a new collection, a row change returns the view to the list.
    /// </summary>
    public override void ChangeRow(IRow row)
    {
      base.ChangeRow(row);

      STDMessageDivisionRecControl.Visible = true ;
      tabControlMain.Visible = false ;
    }

    private void STDMessageDivisionRecRowControl_onTab_OnLanguageChanged( object sender, LanguageChangedArgument e )
    {
      Rise_OnLanguageChanged( sender, e ) ;
    }
  }
}
