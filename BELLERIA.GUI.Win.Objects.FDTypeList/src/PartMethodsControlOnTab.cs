/*
 * Hosts a single row grid for the "PartMethods" rows on a tab, showing a "Loading..." label until
 * the grid is set up and then swapping the label for the grid. Callers start setup with ShowData,
 * either directly or through a BackgroundWorker that sets the thread culture and then marshals
 * InitFDControls back to the UI thread with Invoke. InitFDControls builds the layout helper,
 * initialises the grid from the base class fields and subscribes to the grid's events, and
 * OnEnd_Loading marks the control as loaded. Each grid event handler passes its argument to the
 * matching base Rise_ method, so listeners of this control see the grid's add, edit, delete,
 * selection and language events. The IStructureControl members hand their calls straight to the
 * grid.
 */
using System;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;

using static BELLERIA.Common.IconManager;


using BELLERIA.GUI.Common;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Common;
using static BELLERIA.GUI.Win.DocumentControlBase;
using static BELLERIA.GUI.Win.RowCollectionControlBase;

using BELLERIA.BLL.Common;
using BELLERIA.BLL.Document;

using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;
using LayoutHelper = BELLERIA.BLL.Common.LayoutHelper;
namespace BELLERIA.GUI.Win.Objects.FDTypeList
{
  public partial class PartMethodsControlOnTab : RowCollectionControlBase
  {
    /// <summary>
    /// Created in InitializeComponent and kept invisible there, so it only appears once
    /// OnEnd_Loading runs, or at once when there is no manager.
    /// </summary>
    private RowCollectionControl rowCollectionControlPartMethods;
    /// <summary>
    /// Shows the loading text until OnEnd_Loading hides it.
    /// </summary>
    private Label labelProcessInfo;

    /// <summary>
    /// Passes a null manager and document control, which takes the constructor's no-manager branch.
    /// </summary>
    public PartMethodsControlOnTab(): this(null, null){}

    /// <summary>
    /// Created at most once by ShowData(false); while it is non-null, later asynchronous calls
    /// start nothing new.
    /// </summary>
    private BackgroundWorker init_worker = null;
    /// <summary>
    /// Built in InitFDControls; its FileName becomes the settings file of both this control and the
    /// grid.
    /// </summary>
    protected LayoutHelper layoutHelper_ = null;
    /// <summary>
    /// Set to true only by OnEnd_Loading; once true, ShowData returns without doing anything.
    /// </summary>
    private bool loaded_ = false;

    /// <summary>
    /// The document control is stored before InitializeComponent, and InitFDControls later reads
    /// its Mode and passes it to the grid.
    /// </summary>
    public PartMethodsControlOnTab(IGUIObjectManager manager, IDocumentControl documentControl)
    : base(manager)
    {
      documentControl_ = documentControl;

      // This call is required by the Windows.Forms Designer.
      InitializeComponent();

      // With a manager and outside the designer, the grid's language changes are forwarded and the
      // interface is localised at once, while the data itself still waits for ShowData.
      if (!this.DesignMode &&
          manager != null)
      {
        rowCollectionControlPartMethods.OnLanguageChanged += new LanguageChanged(rowControl_OnLanguageChanged);

        Localize(new LocalizeParameters(Application.CurrentCulture, true, true, false));
      }
      else if (manager == null)
      {
        // Without a manager the grid is shown but disabled, so it appears in place of the loading
        // label and takes no input.
        rowCollectionControlPartMethods.Enabled = false;
        rowCollectionControlPartMethods.Visible = true;
      }

      return;
    }

    private void rowControl_OnLanguageChanged(object sender, LanguageChangedArgument e)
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
    /// When synchronized is true, setup runs on the calling thread; otherwise it runs through the
    /// worker, and either way InitFDControls moves itself onto the UI thread if it is called from
    /// elsewhere.
    /// </summary>
    public void ShowData(bool synchronized)
    {
      if (loaded_)
        return;

      if (synchronized)
      {
        InitFDControls();
      }
      else
      {
        // This null check keeps a second asynchronous call from starting another worker while the
        // first is still running.
        if (init_worker == null)
        {
          init_worker = new BackgroundWorker();
          init_worker.DoWork += new DoWorkEventHandler( init_worker_DoWork );

          init_worker.RunWorkerAsync();
        }
      }
    }

    /// <summary>
    /// Runs on the worker thread, which takes the manager's interface culture for both formatting
    /// and UI resources before setup starts.
    /// </summary>
    private void init_worker_DoWork(object sender, DoWorkEventArgs e)
    {
      Application.CurrentCulture = Manager.InterfaceCultureInfo;

      System.Threading.Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
      System.Threading.Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;

      InitFDControls();
    }

    /// <summary>
    /// Takes no parameters, so one type serves to marshal both OnEnd_Loading and InitFDControls
    /// through Invoke.
    /// </summary>
    public delegate void OnEndHandler();

    /// <summary>
    /// Calls itself again through Invoke when it is reached off the UI thread, because it changes
    /// control visibility and state.
    /// </summary>
    private void OnEnd_Loading()
    {
      if (this.InvokeRequired)
      {
        PartMethodsControlOnTab.OnEndHandler d = new PartMethodsControlOnTab.OnEndHandler(OnEnd_Loading);
        this.Invoke(d, new object[] { });
      }
      else
      {
        labelProcessInfo.Visible = false;
        rowCollectionControlPartMethods.Visible = true;

        loaded_ = true;

        this.Refresh();

        // When the control already has focus, it tells listeners that it is the active row
        // collection, since the grid did not exist when focus arrived.
        if (this.Focused)
          base.Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
      }
    }

    /// <summary>
    /// Returns after Invoke because the whole body has then run on the UI thread; going on would
    /// run setup a second time.
    /// </summary>
    private void InitFDControls()
    {
      if (this.InvokeRequired)
      {
        this.Invoke(new PartMethodsControlOnTab.OnEndHandler(InitFDControls));
        return;
      }

      // This type name, with the document mode, the language code and the layouts path, chooses
      // the grid layout file.
      typeName_ = "PartMethods";
      layoutHelper_ = 
        new LayoutHelper(LayoutHelper.LayoutTypeEnum.Grid, 
                         typeName_,
                         documentControl_.Mode,
                         manager_.LanguageSystemCode, 
                         manager_.SessionInfo.PathLayouts);

      base.SettingsFile = layoutHelper_.FileName;

      rowCollectionControlPartMethods.ExternalRowEditor = ExternalRowEditor;
      rowCollectionControlPartMethods.SettingsFile = layoutHelper_.FileName;
      rowCollectionControlPartMethods.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(PartMethodsControlOnTab));

      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PartMethodsControlOnTab));

      // Reads the manager, row collection, document control and the read-only and immediate-save
      // flags from the base fields as they stand now, so these must be set before ShowData is
      // called.
      rowCollectionControlPartMethods.Init(guiManager_, rowCollection_, documentControl_, readOnly_, immediatelySave_);

      // Each handler below forwards the grid's event through the matching base Rise_ method.
      rowCollectionControlPartMethods.OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);
      rowCollectionControlPartMethods.OnAfterSelection += new RowEventHandler(rowCollectionControlPartMethods_OnAfterSelection);
      rowCollectionControlPartMethods.OnAfterAdd += new RowEventHandler(rowCollectionControlPartMethods_OnAfterAdd);
      rowCollectionControlPartMethods.OnAfterDelete += new RowCollectionRowInfoEventHandler(rowCollectionControlPartMethods_OnAfterDelete);
      rowCollectionControlPartMethods.OnAfterEdit += new RowEventHandler(rowCollectionControlPartMethods_OnAfterEdit);
      rowCollectionControlPartMethods.OnBeforeAdd += new RowCancelEventHandler(rowCollectionControlPartMethods_OnBeforeAdd);
      rowCollectionControlPartMethods.OnBeforeDelete += new RowCancelEventHandler(rowCollectionControlPartMethods_OnBeforeDelete);
      rowCollectionControlPartMethods.OnBeforeEdit += new RowCancelEventHandler(rowCollectionControlPartMethods_OnBeforeEdit);
      rowCollectionControlPartMethods.OnCancelAdd += new RowEventHandler(rowCollectionControlPartMethods_OnCancelAdd);
      rowCollectionControlPartMethods.OnCancelDelete += new RowEventHandler(rowCollectionControlPartMethods_OnCancelDelete);
      rowCollectionControlPartMethods.OnCancelEdit += new RowEventHandler(rowCollectionControlPartMethods_OnCancelEdit);
      rowCollectionControlPartMethods.OnExternalCancelEdit += new RowEventHandler(rowCollectionControlPartMethods_OnExternalCancelEdit);
      rowCollectionControlPartMethods.OnExternalStartEdit += new RowEventHandler(rowCollectionControlPartMethods_OnExternalStartEdit);
      rowCollectionControlPartMethods.OnExternalCancelAdd += new RowEventHandler(rowCollectionControlPartMethods_OnExternalCancelAdd);
      rowCollectionControlPartMethods.OnExternalStartAdd += new RowEventHandler(rowCollectionControlPartMethods_OnExternalStartAdd);
      rowCollectionControlPartMethods.OnExternalCancelView += new RowEventHandler(rowCollectionControlPartMethods_OnExternalCancelView);
      rowCollectionControlPartMethods.OnExternalStartView += new RowEventHandler(rowCollectionControlPartMethods_OnExternalStartView);
      rowCollectionControlPartMethods.OnAfterRowCollectionSelection += new RowCollectionEventHandler(rowCollectionControlPartMethods_OnAfterRowCollectionSelection);

      rowCollectionControlPartMethods.OnItemSelect += new ActiveItemHandler(rowCollectionControlPartMethods_OnItemSelect);
      rowCollectionControlPartMethods.OnLanguageChanged += new LanguageChanged(rowCollectionControlPartMethods_OnLanguageChanged);

      // Localises again after Init, this time with the manager's multi-language setting included.
      Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false, manager_.MultiLanguage_System));

      // OnEnd_Loading runs here under a lock on this instance, on the UI thread.
      lock (this)
      {
        OnEnd_Loading();
      }
    }

    private void Piece_OnItemSelect(object sender, ActiveItemArgument e)
    {
      base.Rise_OnItemSelect(e);
    }

    /// <summary>
    /// Builds a new resource manager on each call; the label is localised only when the interface
    /// flag is set, but the grid always gets the resource set and the call.
    /// </summary>
    protected override void doLocalize(LocalizeParameters localizeParameters)
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PartMethodsControlOnTab));

      if (localizeParameters.LocalizeInterface)
      {
        resources.ApplyResources(this.labelProcessInfo, "labelProcessInfo");
      }

      rowCollectionControlPartMethods.InterfaceResourceSet = resources;
      rowCollectionControlPartMethods.Localize(localizeParameters);
    }

    private void rowCollectionControlPartMethods_OnAfterAdd(object sender, RowEventArgument e)
    {
      base.Rise_OnAfterAdd(e);
    }

    private void rowCollectionControlPartMethods_OnAfterDelete(object sender, RowCollectionRowInfoEventArgument e)
    {
      base.Rise_OnAfterDelete(e);
    }

    private void rowCollectionControlPartMethods_OnAfterEdit(object sender, RowEventArgument e)
    {
      base.Rise_OnAfterEdit(e);
    }

    /// <summary>
    /// The sender is cast to IRowCollectionControl, so these forwarders expect the grid as sender,
    /// and the cast throws for any other object.
    /// </summary>
    private void rowCollectionControlPartMethods_OnAfterRowCollectionSelection(object sender, RowCollectionEventArgument e)
    {
      base.Rise_OnAfterRowCollectionSelection((IRowCollectionControl)sender, e);
    }

    private void rowCollectionControlPartMethods_OnAfterSelection(object sender, RowEventArgument e)
    {
      base.Rise_OnAfterSelection(e);
    }

    private void rowCollectionControlPartMethods_OnBeforeAdd(object sender, RowCancelEventArgument e)
    {
      base.Rise_OnBeforeAdd(e);
    }

    private void rowCollectionControlPartMethods_OnBeforeDelete(object sender, RowCancelEventArgument e)
    {
      base.Rise_OnBeforeDelete(e);
    }

    private void rowCollectionControlPartMethods_OnBeforeEdit(object sender, RowCancelEventArgument e)
    {
      base.Rise_OnBeforeEdit(e);
    }

    private void rowCollectionControlPartMethods_OnCancelAdd(object sender, RowEventArgument e)
    {
      base.Rise_OnCancelAdd(e);
    }

    private void rowCollectionControlPartMethods_OnCancelDelete(object sender, RowEventArgument e)
    {
      base.Rise_OnCancelDelete(e);
    }

    private void rowCollectionControlPartMethods_OnCancelEdit(object sender, RowEventArgument e)
    {
      base.Rise_OnCancelEdit(e);
    }

    /// <summary>
    /// The external start and cancel events pass the grid as the source, so listeners can tell
    /// which row collection opened the external editor.
    /// </summary>
    private void rowCollectionControlPartMethods_OnExternalCancelAdd(object sender, RowEventArgument e)
    {
      base.Rise_OnExternalCancelAdd((IRowCollectionControl)sender, e);
    }

    private void rowCollectionControlPartMethods_OnExternalCancelEdit(object sender, RowEventArgument e)
    {
      base.Rise_OnExternalCancelEdit((IRowCollectionControl)sender, e);
    }

    private void rowCollectionControlPartMethods_OnExternalCancelView(object sender, RowEventArgument e)
    {
      base.Rise_OnExternalCancelView((IRowCollectionControl)sender, e);
    }

    private void rowCollectionControlPartMethods_OnExternalStartAdd(object sender, RowEventArgument e)
    {
      base.Rise_OnExternalStartAdd((IRowCollectionControl)sender, e);
    }

    private void rowCollectionControlPartMethods_OnExternalStartEdit(object sender, RowEventArgument e)
    {
      base.Rise_OnExternalStartEdit((IRowCollectionControl)sender, e);
    }

    private void rowCollectionControlPartMethods_OnExternalStartView(object sender, RowEventArgument e)
    {
      base.Rise_OnExternalStartView((IRowCollectionControl)sender, e);
    }

    private void rowCollectionControlPartMethods_OnItemSelect(object sender, ActiveItemArgument e)
    {
      base.Rise_OnItemSelect(e);
    }

    private void rowCollectionControlPartMethods_OnLanguageChanged(object sender, LanguageChangedArgument e)
    {
      base.Rise_OnLanguageChanged(sender, e);
    }

    #region //  Implementation of IStructureControl

    /// <summary>
    /// These four members act on the grid alone and leave this control's own fields unchanged.
    /// </summary>
    public override void FinishAdd(IRow row, DialogResult result)
    {
      rowCollectionControlPartMethods.FinishAdd(row, result);
    }

    public override void FinishEdit(IRow row, DialogResult result)
    {
      rowCollectionControlPartMethods.FinishEdit(row, result);
    }

    public override void FinishDelete(IRowInfo rowinfo, DialogResult result)
    {
      rowCollectionControlPartMethods.FinishDelete(rowinfo, result);
    }

    /// <summary>
    /// Only the grid gets the new collection; the base rowCollection_ field that Init read is not
    /// changed here.
    /// </summary>
    public override void ChangeRowCollection(IRowCollection rowCollection)
    {
      rowCollectionControlPartMethods.ChangeRowCollection(rowCollection);
    }
    #endregion
  }
}
