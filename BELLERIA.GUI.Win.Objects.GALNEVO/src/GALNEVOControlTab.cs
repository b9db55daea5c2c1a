/*
 * Hosts one GALNEVOControlOnTab that fills the panel, building it once and loading its rows once
 * per instance. A caller uses ShowData, which either runs InitFDControls directly or starts a
 * BackgroundWorker that marshals that same method back to the control's thread with Invoke.
 * InitFDControls builds the inner control, reads the collection's access rules into readOnly_,
 * names the layout file, hands the rows to the inner control and finally sets loaded_ through
 * OnEnd_Loading. Localization requests that arrive before the inner control exists are kept and
 * replayed once it is built, and language and item-selection events from the inner control are
 * raised again as this panel's own.
 */
using System;
using System.Drawing;
using BELLERIA.Common;
using BELLERIA.GUI.GUIEvents;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Threading;
using BELLERIA.BLL.Document;
using BELLERIA.Resources;
using BELLERIA.GUI.Win.Common;
using System.Windows.Forms;

namespace BELLERIA.GUI.Win.Objects.GALNEVO {
  /// <summary>
  /// Panel hosting one GALNEVOControlOnTab. Its controls are built once, and its data is
  /// loaded once, either on the calling thread or on a background worker.
  /// </summary>
  public class GALNEVOControlTab : RowCollectionControlBase {
    /// <summary>
    /// Parameterless callback, used both to run InitFDControls through Invoke and by OnEnd_Loading
    /// to call itself again on the control's thread.
    /// </summary>
    public delegate void OnEndHandler();
    GALNEVOControlOnTab GALNEVOControl;
    /// <summary>
    /// Passing nulls sends the constructor below down the designer branch, which builds the
    /// controls at once without setting components_created.
    /// </summary>
    public GALNEVOControlTab(): this(null, null) {
    }

    /// <summary>
    /// Created by the first asynchronous ShowData and kept afterwards, so later calls start no
    /// second worker; it goes back to null only when loading fails.
    /// </summary>
    BackgroundWorker init_worker = null;
    bool tabControlsInited_ = false;
    BELLERIA.BLL.Document.IRow last_row = null;
    bool components_created = false;
    /// <summary>
    /// Last parameters passed to doLocalize, kept so they can be applied once the inner control
    /// exists.
    /// </summary>
    LocalizeParameters localizeParameters_in = null;
    /// <summary>
    /// Set only in OnEnd_Loading, after the inner control has shown its data; while it is true,
    /// ShowData does nothing.
    /// </summary>
    bool loaded_ = false;
    /// <summary>
    /// Cached access rules for the collection type; stays null until checkAllows finds an entry.
    /// </summary>
    GUIRowCollectionAccess currentAllows = null;
    private System.ComponentModel.IContainer components = null;

    public GALNEVOControlTab(IGUIObjectManager guiObjectManager, IDocumentControl documentControl) {
      GUIObjectManager_ = guiObjectManager;
      documentControl_ = documentControl;
      // With a manager, FDInitializeComponents builds, localizes and records the controls; without
      // one, only the designer layout is built.
      if (!DesignMode && GUIObjectManager_ != null) {
        FDInitializeComponents();
      }
      else {
        InitializeComponent();
      }
    }

    void FDInitializeComponents() {
      // Guards against building the inner control twice. InitializeComponent must run first,
      // because laterDoLocalize and the event subscription below use GALNEVOControl.
      // components_created is set last, so until this method finishes doLocalize only stores its
      // parameters.
      if (!components_created) {
        System.Diagnostics.Debug.WriteLine("GALNEVOControlTab - controls created");
        InitializeComponent();
        if (localizeParameters_in != null) laterDoLocalize();
        Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));

        GALNEVOControl.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);

        components_created = true;
      }
    }

    private void Control_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
    {
      Rise_OnLanguageChanged(sender, e);
    }

    public bool Loaded {
      get {
        return loaded_;
      }
    }
    public void ShowData() {
      ShowData(true);
    }
    /// <summary>
    /// Three cases: already loaded does nothing; synchronized loads on the caller's thread, which
    /// builds controls and so must be the control's thread; otherwise a single worker is started.
    /// For example, two calls of ShowData(false) before the worker finishes start one worker.
    /// </summary>
    public void ShowData(bool synchronized) {
      if (loaded_) {
      }
      else if (synchronized) {
        InitFDControls();
      }
      else {
        if (init_worker == null) {
          init_worker = new BackgroundWorker();
          init_worker.DoWork += new DoWorkEventHandler(init_worker_DoWork);
          init_worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(init_worker_RunWorkerCompleted);
          init_worker.RunWorkerAsync();
        }
      }
    }

    void init_worker_DoWork(object sender, DoWorkEventArgs e) {
      // A worker thread does not carry the interface culture, so it is set here. The controls are
      // built and localized on the control's thread.
      System.Windows.Forms.Application.CurrentCulture = Manager.InterfaceCultureInfo;
      System.Threading.Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
      System.Threading.Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;
      // Invoke blocks until InitFDControls returns on the control's thread. An exception thrown
      // there is rethrown on the worker, where it reaches the completion handler as e.Error.
      if (InvokeRequired) Invoke(new OnEndHandler(InitFDControls)); else InitFDControls();
    }

    void init_worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
      // A failed load leaves the panel unloaded; a later call may start a new worker.
      if (e.Error != null) {
        System.Diagnostics.Debug.WriteLine("GALNEVOControlTab - loading failed: " + e.Error);
        init_worker = null;
      }
    }
    /// <summary>
    /// May be reached from any thread; it calls itself again through Invoke so that loaded_ and
    /// Refresh run on the control's thread. Item selection is raised only when the panel has focus,
    /// so listeners learn of a focused panel that was waiting for its data.
    /// </summary>
    private void OnEnd_Loading() {
      if (InvokeRequired) {
        OnEndHandler doit = new OnEndHandler(OnEnd_Loading);
        Invoke(doit);
      } else
      {
        loaded_ = true;
        Refresh();
        if (this.Focused) Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
      }
    }
    /// <summary>
    /// The order matters: checkAllows runs before Init so that Init receives readOnly_ already
    /// narrowed by the access rules, and InterfaceResourceSet is assigned before Init. Localizing
    /// and showing data come next, leaving loaded_ to be set last.
    /// </summary>
    void InitFDControls() {
      FDInitializeComponents();
      checkAllows();
      // One layout file per document mode, with or without a trailing separator. For example,
      // "C:\L" and mode View give "C:\L\GALNEVO.GALNEVOTabControl_View_.xml".
      SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\") ? manager_.SessionInfo.PathLayouts + "GALNEVO" + ".GALNEVOTabControl_" + documentControl_.Mode + "_.xml" : manager_.SessionInfo.PathLayouts + "\\GALNEVO" + ".GALNEVOTabControl_" + documentControl_.Mode + "_.xml";
      // An empty collection leaves last_row at its earlier value.
      if (rowCollection_.Count > 0) last_row = rowCollection_[0];
      GALNEVOControl.InterfaceResourceSet = new ComponentResourceManager(typeof(GALNEVOControlTab));
      GALNEVOControl.Init(guiManager_, rowCollection_, documentControl_, readOnly_, true);
      ((IActiveItem)GALNEVOControl).OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);

      Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, true,true, false, false));
      GALNEVOControl.ShowData();
 
      lock (this) {
        OnEnd_Loading();
      }
    }

    void InitTabControls(IRow row) {
      FDInitializeComponents();
      checkAllows();
      if (rowCollection_.Count > 0) last_row = rowCollection_[0];
    }

    void ChangeTabControls(IRow row) {
      last_row = row;
    }

    /// <summary>
    /// Looks the rules up only while none are cached, and only when there is a document control. A
    /// missing entry leaves currentAllows null and returns false, so the lookup is tried again on
    /// the next call. readOnly_ can only be narrowed here: false with AllowEdit false becomes true,
    /// and true stays true.
    /// </summary>
    bool checkAllows() {
      if (currentAllows == null) {
        if (documentControl_ != null) {
          if (documentControl_.AllowedCollections.ContainsKey(typeName_)) {
            currentAllows = (GUIRowCollectionAccess)documentControl_.AllowedCollections[rowCollection_.TypeName];
              if (!readOnly_) {
                readOnly_ = !currentAllows.AllowEdit;
              }
          }
        }
      }
      if (currentAllows != null) return true; else return false;
    }

    void Piece_OnItemSelect(object sender, ActiveItemArgument e) {
      Rise_OnItemSelect(e);
    }

    /// <summary>
    /// Before the controls exist the parameters are only stored, and FDInitializeComponents replays
    /// them.
    /// </summary>
    protected override void doLocalize(LocalizeParameters localizeParameters) {
      localizeParameters_in = localizeParameters;
      if (components_created) laterDoLocalize();
    }

    private void laterDoLocalize() {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GALNEVOControlTab));
      GALNEVOControl.Localize(localizeParameters_in);
    }

    /// <summary>
    /// last_row is read before the base call, so it comes from the collection held on entry.
    /// </summary>
    public override void ChangeRowCollection(IRowCollection rowCollection) {
      if (rowCollection_.Count > 0) last_row = rowCollection_[0];
      base.ChangeRowCollection(rowCollection);
    }

    /// <summary>
    /// The base class takes the row first, and then the inner control is switched to the same row.
    /// </summary>
    public override void ChangeRow(IRow row) {
      base.ChangeRow(row);
      last_row = row;
      GALNEVOControl.ChangeRow(row);
    }

    void GALNEVORowControl_onTab_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e) {
      Rise_OnLanguageChanged(sender, e);
    }

    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Designer layout: one GALNEVOControlOnTab docked to fill a 518 by 258 panel, with
    /// ExternalRowEditor set; layout is suspended while it is added.
    /// </summary>
    private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GALNEVOControlTab));
      GALNEVOControl = new GALNEVOControlOnTab(GUIObjectManager, DocumentControl);
      this.SuspendLayout();
      // GALNEVOControl
      this.GALNEVOControl.Dock = System.Windows.Forms.DockStyle.Fill;
      this.GALNEVOControl.Location = new System.Drawing.Point(0, 0);
      this.GALNEVOControl.Name = "GALNEVOControl";
      this.GALNEVOControl.Visible = true;
      this.GALNEVOControl.Size = new System.Drawing.Size(518, 258);
      this.GALNEVOControl.TabIndex = 0;
      this.GALNEVOControl.ExternalRowEditor = true;
      // GALNEVOControlTab
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.GALNEVOControl);
      this.Name = "GALNEVOControlTab";
      this.Size = new System.Drawing.Size(518, 258);
      this.GALNEVOControl.ResumeLayout(false);
      this.ResumeLayout(false);
    }
  }

}
