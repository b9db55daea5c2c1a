/*
 * Hosts one row grid on a tab and shows a "Loading..." label until that grid has been set up on
 * first request. ShowData either initializes on the calling thread or starts a BackgroundWorker
 * that sets the interface culture and marshals InitFDControls onto the thread that owns the
 * controls. InitFDControls builds a grid layout, configures the child grid and subscribes to its
 * events, then OnEnd_Loading hides the label, shows the grid and sets loaded_. Every grid event is
 * passed upward through the base class's Rise_ methods, and the Finish and ChangeRowCollection
 * overrides forward directly to the grid. The loaded_ flag makes later ShowData and InitFDControls
 * calls return without doing anything.
 */
using System.Windows.Forms;
using System.ComponentModel;
using BELLERIA.GUI.Win.Common;
using BELLERIA.BLL.Document;
using BELLERIA.Resources;
using BELLERIA.GUI.Common;
using BELLERIA.GUI.GUIEvents;
using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Common.Utils;
using System.Threading;

namespace BELLERIA.GUI.Win.Objects.OBJECTTYPE
{
  public class DOCUIEVENTSControlOnTab : RowCollectionControlBase
  {
    /// <summary>
    /// Used when no manager is available, as in the designer: both arguments are null, so the
    /// constructor takes the branch that shows the grid but disables it.
    /// </summary>
    public DOCUIEVENTSControlOnTab() : this(null, null) { }

    public delegate void OnEndHandler();
    /// <summary>
    /// Created only by the first asynchronous ShowData call and cleared only when its work fails,
    /// so at most one initialization worker exists at a time.
    /// </summary>
    private BackgroundWorker init_worker = null;
    protected LayoutHelper layoutHelper_ = null;

    /// <summary>
    /// Set only in OnEnd_Loading, on the UI thread, after the grid has been initialized and made
    /// visible; ShowData and InitFDControls both check it first.
    /// </summary>
    private bool loaded_ = false;

    #region Управление и компоненты

    private System.ComponentModel.IContainer components = null;
    private RowCollectionControl rowCollectionControlDOCUIEVENTS;
    private System.Windows.Forms.Label labelProcessInfo;

    #endregion

    #region Конструкторы

    public DOCUIEVENTSControlOnTab(IGUIObjectManager manager, IDocumentControl documentControl) : base(manager)
    {
      documentControl_ = documentControl;

      InitializeComponent();

      // With a manager, the grid's language event is wired up and the control is localized at
      // once, but the grid stays hidden until loading finishes because InitializeComponent created
      // it with Visible set to false.
      if (!DesignMode && manager != null)
      {
        this.rowCollectionControlDOCUIEVENTS.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(rowControl_OnLanguageChanged);
        this.Localize(new LocalizeParameters(Application.CurrentCulture, true, true, false));
      }
      else if (manager == null)
      {
        // Without a manager InitFDControls cannot run, since it reads manager_ settings, so the
        // grid is shown in a disabled, empty state instead of the loading label.
        this.rowCollectionControlDOCUIEVENTS.Enabled = false;
        this.rowCollectionControlDOCUIEVENTS.Visible = true;
      }
    }



    /// <summary>
    /// Обработчик события смены языка. Перевыбрасывает событие выше по иерархии.
    /// </summary>
    /// <param name="sender">объект, инициировавший событие</param>
    /// <param name="e">Параметры события</param>
    private void rowControl_OnLanguageChanged(object sender, LanguageChangedArgument e)
    {
      this.Rise_OnLanguageChanged(sender, e);
    }

    #endregion

    #region Общедоступные свойства и методы

    public bool Loaded { get { return loaded_; } }

    /// <summary>
    /// The parameterless overload initializes on the caller's thread.
    /// </summary>
    public void ShowData()
    {
      ShowData(true);
    }

    public void ShowData(bool synchronized)
    {
      if (loaded_) return;

      if (synchronized)
      {
        // Runs on the caller's thread, which must be the thread that owns the controls, because
        // InitFDControls changes them directly.
        InitFDControls();
      }
      else
      {
        // Only one worker runs at a time, so repeated asynchronous requests while loading is in
        // progress do not start a second initialization; a synchronous call in the meantime is not
        // blocked by this check.
        if (init_worker == null)
        {
          init_worker = new BackgroundWorker();
          init_worker.DoWork += init_worker_DoWork;
          init_worker.RunWorkerCompleted += init_worker_RunWorkerCompleted;
          init_worker.RunWorkerAsync();
        }
      }
    }   

    /// <summary>
    /// Runs on a thread-pool thread, which does not inherit the UI thread's culture, so the
    /// interface culture is set here in case InitFDControls runs on this thread; once the control
    /// has a handle, InitFDControls is marshalled to the UI thread that owns the controls.
    /// </summary>
    private void init_worker_DoWork(object sender, DoWorkEventArgs e)
    {
      Application.CurrentCulture = Manager.InterfaceCultureInfo;
      Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
      Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;
      // Invoke blocks the worker until InitFDControls has finished on the UI thread, so
      // RunWorkerCompleted is raised only after initialization has either finished or thrown.
      if (this.InvokeRequired)
        this.Invoke(new OnEndHandler(this.InitFDControls));
      else
        InitFDControls();
    }

    private void init_worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
      // After a failure the worker is discarded so that a later ShowData(false) can start a new
      // one. After success it is kept, and loaded_ already stops any further attempts.
      if (e.Error != null) init_worker = null;
    }

    #endregion

    /// <summary>
    /// Метод, вызывающийся в случае поступления запроса на выключение потока инициализации.
    /// </summary>
    private void OnEnd_Loading()
    {
      // Calls itself again through Invoke when it is reached from a thread other than the one that
      // owns the controls, so the visibility changes and loaded_ are always set on the UI thread.
      if (this.InvokeRequired)
      {
        OnEndHandler d = new OnEndHandler(this.OnEnd_Loading);
        this.Invoke(d, new object[] { });
      }
      else
      {
        // Swaps the placeholder label for the grid; the grid was hidden until now so that it is
        // never shown half configured.
        this.labelProcessInfo.Visible = false;
        this.rowCollectionControlDOCUIEVENTS.Visible = true;
        loaded_ = true;

        this.Refresh();

        // Послать событие всплытия объекта
        if (this.Focused) Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
      }
    }

    /// <summary>
    /// Метод, выполняемый в отдельном потоке и инициализирующий код для BELLERIA контролов.
    /// </summary>
    private void InitFDControls()
    {
      // Checked again here because a synchronous ShowData and a worker already under way can both
      // reach this method; whichever runs second does nothing.
      if (loaded_) return;

      #region Инициализация

      // typeName_ is passed to LayoutHelper as the key for the grid layout.
      typeName_ = "DOCUIEVENTS";
      // Builds the grid layout from the document mode, the interface language code and the
      // session's layouts path; its file name becomes the settings file of both this control and
      // the grid, so they share one file.
      layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.Grid, typeName_, documentControl_.Mode, manager_.LanguageSystemCode, manager_.SessionInfo.PathLayouts);
      this.SettingsFile = layoutHelper_.FileName;
      
      // Replaces the value of true set in InitializeComponent with this control's own
      // ExternalRowEditor setting.
      rowCollectionControlDOCUIEVENTS.ExternalRowEditor = this.ExternalRowEditor;
      rowCollectionControlDOCUIEVENTS.SettingsFile = layoutHelper_.FileName;
      rowCollectionControlDOCUIEVENTS.InterfaceResourceSet = new
             System.ComponentModel.ComponentResourceManager(typeof(DOCUIEVENTSControlOnTab));
      System.ComponentModel.ComponentResourceManager resources = new
             System.ComponentModel.ComponentResourceManager(typeof(DOCUIEVENTSControlOnTab));
      // Hands the grid the GUI manager, the row collection, the document control and the read-only
      // and immediate-save flags held by the base class.
      rowCollectionControlDOCUIEVENTS.Init(guiManager_, rowCollection_, documentControl_, readOnly_, immediatelySave_);
      
      ((IActiveItem)rowCollectionControlDOCUIEVENTS).OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);

      // Each handler subscribed below only re-raises the grid event through the matching Rise_
      // method of the base class.
      rowCollectionControlDOCUIEVENTS.OnAfterSelection += rowCollectionControlDOCUIEVENTS_OnAfterSelection;
      rowCollectionControlDOCUIEVENTS.OnAfterAdd += rowCollectionControlDOCUIEVENTS_OnAfterAdd;
      rowCollectionControlDOCUIEVENTS.OnAfterDelete += rowCollectionControlDOCUIEVENTS_OnAfterDelete;
      rowCollectionControlDOCUIEVENTS.OnAfterEdit += rowCollectionControlDOCUIEVENTS_OnAfterEdit;
      rowCollectionControlDOCUIEVENTS.OnBeforeAdd += rowCollectionControlDOCUIEVENTS_OnBeforeAdd;
      rowCollectionControlDOCUIEVENTS.OnBeforeDelete += rowCollectionControlDOCUIEVENTS_OnBeforeDelete;
      rowCollectionControlDOCUIEVENTS.OnBeforeEdit += rowCollectionControlDOCUIEVENTS_OnBeforeEdit;
      rowCollectionControlDOCUIEVENTS.OnCancelAdd += rowCollectionControlDOCUIEVENTS_OnCancelAdd;
      rowCollectionControlDOCUIEVENTS.OnCancelDelete += rowCollectionControlDOCUIEVENTS_OnCancelDelete;
      rowCollectionControlDOCUIEVENTS.OnCancelEdit += rowCollectionControlDOCUIEVENTS_OnCancelEdit;
      rowCollectionControlDOCUIEVENTS.OnExternalCancelEdit += rowCollectionControlDOCUIEVENTS_OnExternalCancelEdit;
      rowCollectionControlDOCUIEVENTS.OnExternalStartEdit += rowCollectionControlDOCUIEVENTS_OnExternalStartEdit;
      rowCollectionControlDOCUIEVENTS.OnExternalCancelAdd += rowCollectionControlDOCUIEVENTS_OnExternalCancelAdd;
      rowCollectionControlDOCUIEVENTS.OnExternalStartAdd += rowCollectionControlDOCUIEVENTS_OnExternalStartAdd;
      rowCollectionControlDOCUIEVENTS.OnExternalCancelView += rowCollectionControlDOCUIEVENTS_OnExternalCancelView;
      rowCollectionControlDOCUIEVENTS.OnExternalStartView += rowCollectionControlDOCUIEVENTS_OnExternalStartView;
      rowCollectionControlDOCUIEVENTS.OnAfterRowCollectionSelection += rowCollectionControlDOCUIEVENTS_OnAfterRowCollectionSelection;
      rowCollectionControlDOCUIEVENTS.OnItemSelect += rowCollectionControlDOCUIEVENTS_OnItemSelect;
      rowCollectionControlDOCUIEVENTS.OnLanguageChanged += rowCollectionControlDOCUIEVENTS_OnLanguageChanged;

      ((IControlLocalizable)this).Localize(
                new LocalizeParameters(
                Application.CurrentCulture, false, true, false,
                manager_.MultiLanguage_System
                )
              );

      #endregion

      // Holds the monitor of this control while loading is marked as finished; OnEnd_Loading may
      // hand the work on to the UI thread through Invoke.
      lock (this)
      {
        /*выключаем поток, выполняющий инициализациию*/
        OnEnd_Loading();
      }
    }

    /// <summary>
    /// Passes a selection from the grid up as this control's own item selection.
    /// </summary>
    private void Piece_OnItemSelect(object sender, ActiveItemArgument e)
    {
      Rise_OnItemSelect(e);
    }

    /// <summary>
    /// Label texts are taken from resources only when interface localization is requested, but the
    /// grid always gets this class's resource set and the same parameters, so its own localization
    /// follows every request.
    /// </summary>
    protected override void doLocalize(LocalizeParameters localizeParameters)
    {
      System.ComponentModel.ComponentResourceManager resources = new
             System.ComponentModel.ComponentResourceManager(typeof(DOCUIEVENTSControlOnTab));
      if(localizeParameters.LocalizeInterface)
      {
        resources.ApplyResources(this.labelProcessInfo, "labelProcessInfo");
      }
      rowCollectionControlDOCUIEVENTS.InterfaceResourceSet = resources;
      rowCollectionControlDOCUIEVENTS.Localize(localizeParameters);
    }

    private void rowCollectionControlDOCUIEVENTS_OnAfterAdd(object sender, RowEventArgument e)
    {
      Rise_OnAfterAdd(e);
    }

    private void rowCollectionControlDOCUIEVENTS_OnAfterDelete(object sender, RowCollectionRowInfoEventArgument e)
    {
      Rise_OnAfterDelete(e);
    }

    private void rowCollectionControlDOCUIEVENTS_OnAfterEdit(object sender, RowEventArgument e)
    {
      Rise_OnAfterEdit(e);
    }

    /// <summary>
    /// The sender is cast to IRowCollectionControl and passed on so that listeners know which grid
    /// raised the event; a sender of any other type would throw InvalidCastException.
    /// </summary>
    private void rowCollectionControlDOCUIEVENTS_OnAfterRowCollectionSelection(object sender, RowCollectionEventArgument e)
    {
      Rise_OnAfterRowCollectionSelection((IRowCollectionControl)sender, e);
    }

    private void rowCollectionControlDOCUIEVENTS_OnAfterSelection(object sender, RowEventArgument e)
    {
      Rise_OnAfterSelection(e);
    }

    private void rowCollectionControlDOCUIEVENTS_OnBeforeAdd(object sender, RowCancelEventArgument e)
    {
      Rise_OnBeforeAdd(e);
    }

    private void rowCollectionControlDOCUIEVENTS_OnBeforeDelete(object sender, RowCancelEventArgument e)
    {
      Rise_OnBeforeDelete(e);
    }

    private void rowCollectionControlDOCUIEVENTS_OnBeforeEdit(object sender, RowCancelEventArgument e)
    {
      Rise_OnBeforeEdit(e);
    }

    private void rowCollectionControlDOCUIEVENTS_OnCancelAdd(object sender, RowEventArgument e)
    {
      Rise_OnCancelAdd(e);
    }

    private void rowCollectionControlDOCUIEVENTS_OnCancelDelete(object sender, RowEventArgument e)
    {
      Rise_OnCancelDelete(e);
    }

    private void rowCollectionControlDOCUIEVENTS_OnCancelEdit(object sender, RowEventArgument e)
    {
      Rise_OnCancelEdit(e);
    }

    /// <summary>
    /// The external add, edit and view events pass the grid along as well, so the handler that
    /// opens the external editor can later finish the operation on the right grid.
    /// </summary>
    private void rowCollectionControlDOCUIEVENTS_OnExternalCancelAdd(object sender, RowEventArgument e)
    {
      Rise_OnExternalCancelAdd((IRowCollectionControl)sender, e);
    }

    private void rowCollectionControlDOCUIEVENTS_OnExternalCancelEdit(object sender, RowEventArgument e)
    {
      Rise_OnExternalCancelEdit((IRowCollectionControl)sender, e);
    }

    private void rowCollectionControlDOCUIEVENTS_OnExternalCancelView(object sender, RowEventArgument e)
    {
      Rise_OnExternalCancelView((IRowCollectionControl)sender, e);
    }

    private void rowCollectionControlDOCUIEVENTS_OnExternalStartAdd(object sender, RowEventArgument e)
    {
      Rise_OnExternalStartAdd((IRowCollectionControl)sender, e);
    }

    private void rowCollectionControlDOCUIEVENTS_OnExternalStartEdit(object sender, RowEventArgument e)
    {
      Rise_OnExternalStartEdit((IRowCollectionControl)sender, e);
    }

    private void rowCollectionControlDOCUIEVENTS_OnExternalStartView(object sender, RowEventArgument e)
    {
      Rise_OnExternalStartView((IRowCollectionControl)sender, e);
    }

    private void rowCollectionControlDOCUIEVENTS_OnItemSelect(object sender, ActiveItemArgument e)
    {
      Rise_OnItemSelect(e);
    }

    private void rowCollectionControlDOCUIEVENTS_OnLanguageChanged(object sender, LanguageChangedArgument e)
    {
      Rise_OnLanguageChanged(sender, e);
    }

    #region Методы для локализации и перекрываемые методы
    /// <summary>
    /// Completes an add that was started in an external editor by passing the row and the dialog
    /// result to the grid.
    /// </summary>
    public override void FinishAdd(IRow row, DialogResult result)
    {
      this.rowCollectionControlDOCUIEVENTS.FinishAdd(row, result);
    }

    public override void FinishEdit(IRow row, DialogResult result)
    {
      this.rowCollectionControlDOCUIEVENTS.FinishEdit(row, result);
    }

    public override void FinishDelete(IRowInfo rowinfo, DialogResult result)
    {
      this.rowCollectionControlDOCUIEVENTS.FinishDelete(rowinfo, result);
    }

    /// <summary>
    /// Replaces the rows shown by the grid; this control keeps no copy of its own.
    /// </summary>
    public override void ChangeRowCollection(IRowCollection rowCollection)
    {
      this.rowCollectionControlDOCUIEVENTS.ChangeRowCollection(rowCollection);
    }
    #endregion

    #region Component Designer generated code

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      // Only components created by the designer are released here; the child controls are released
      // through the base class call.
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows.Forms Designer generated code
    /// <summary>
    /// The grid is created with the base class's GUI manager and stays hidden, so only the label
    /// shows until OnEnd_Loading. The label's Text is set after ApplyResources, which overrides the
    /// resource text until doLocalize applies the resources again.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DOCUIEVENTSControlOnTab));
      this.rowCollectionControlDOCUIEVENTS = new BELLERIA.GUI.Win.RowCollectionControl(base.GUIObjectManager);
      this.labelProcessInfo = new System.Windows.Forms.Label();
      this.SuspendLayout();
      // 
      // rowCollectionControlDOCUIEVENTS
      // 
      resources.ApplyResources(this.rowCollectionControlDOCUIEVENTS, "rowCollectionControlDOCUIEVENTS");
      this.rowCollectionControlDOCUIEVENTS.Dock = System.Windows.Forms.DockStyle.Fill;
      this.rowCollectionControlDOCUIEVENTS.Location = new System.Drawing.Point(0, 0);
      this.rowCollectionControlDOCUIEVENTS.Name = "rowCollectionControlDOCUIEVENTS";
      this.rowCollectionControlDOCUIEVENTS.Size = new System.Drawing.Size(639, 362);
      this.rowCollectionControlDOCUIEVENTS.TabIndex = 1;
      this.rowCollectionControlDOCUIEVENTS.Visible = false;
      this.rowCollectionControlDOCUIEVENTS.ShowEditPanel = false;
      this.rowCollectionControlDOCUIEVENTS.ExternalRowEditor = true;
      this.rowCollectionControlDOCUIEVENTS.RowLoadStyle = true;
      // 
      // labelProcessInfo
      // 
      resources.ApplyResources(this.labelProcessInfo, "labelProcessInfo");
      this.labelProcessInfo.AutoSize = true;
      this.labelProcessInfo.Location = new System.Drawing.Point(15, 15);
      this.labelProcessInfo.Name = "labelProcessInfo";
      this.labelProcessInfo.Size = new System.Drawing.Size(54, 13);
      this.labelProcessInfo.TabIndex = 3;
      this.labelProcessInfo.Text = "Loading...";
      // 
      // DOCUIEVENTSControlOnTab
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.labelProcessInfo);
      this.Controls.Add(this.rowCollectionControlDOCUIEVENTS);
      this.Name = "DOCUIEVENTS";
      this.Size = new System.Drawing.Size(639, 362);
      this.ResumeLayout(false);
      this.PerformLayout();
    }
    #endregion
    #endregion
  }
}
