/*
 * A WinForms control that shows a list of person documents and, when that list asks for an
 * external editor, switches to a tab control holding a row editor and an images tab for the chosen
 * row. Both views fill the same area, and exactly one is made visible at a time. ShowData builds
 * and wires the list either directly or once on a BackgroundWorker, and OnEnd_Loading marks the
 * control loaded on the UI thread. The add, edit and view events record the row and mode, set up
 * the editor tab on first use, and a save or close from the editor finishes the operation on the
 * list or returns to it. Localisation parameters are stored and applied once the child controls
 * exist.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using System.ComponentModel;

using BELLERIA.Common;

using BELLERIA.GUI.Win.Common.ObjectRights;

using BELLERIA.BLL.Document;
using BELLERIA.GUI.GUIEvents;

using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;

namespace BELLERIA.GUI.Win.Objects.STDPerson
{
public class STDPersonDocumentsControlTab : RowCollectionControlBase
{
  /// <summary>
  /// Passes null for both dependencies, so the constructor takes the branch that only runs
  /// InitializeComponent.
  /// </summary>
  public STDPersonDocumentsControlTab(): this(null, null) {}

  public STDPersonDocumentsControlTab(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
  {
    GUIObjectManager_     = guiObjectManager;
    documentControl_      = documentControl;

    // Without a manager, only the designer layout is built; the localisation and language-event
    // wiring in FDInitializeComponents is skipped, and components_created stays false.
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
  /// Set by the first unsynchronized ShowData call and cleared again only after a failed run.
  /// </summary>
  private BackgroundWorker init_worker = null;
  /// <summary>
  /// Becomes true after the first InitTabControls call; later add, edit and view requests reuse the
  /// editor through ChangeTabControls, so its event handlers are subscribed only once.
  /// </summary>
  private bool tabControlsInited_ = false;
  /// <summary>
  /// Holds the row last opened in the editor; the images tab binds to this row's image collection.
  /// </summary>
  private IRow last_row = null;

  private bool components_created = false;
  /// <summary>
  /// Guarded by components_created, so the calls from the constructor, InitFDControls and
  /// InitTabControls build the child controls only once.
  /// </summary>
  private void FDInitializeComponents()
  {
    if (!components_created)
    {
      System.Diagnostics.Debug.WriteLine("STDPersonDocumentsControlTab - controls created");
      InitializeComponent();

      // Applies parameters that doLocalize stored before the controls existed, then localises
      // again with the current culture.
      if (localizeParameters_in != null) laterDoLocalize();
      Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));

      // Routes language changes from all three child controls through this control's own event.
      this.STDPersonDocumentsControl.OnLanguageChanged      += Control_OnLanguageChanged;
      this.STDPersonDocumentsRowControl_onTab.OnLanguageChanged += Control_OnLanguageChanged;
      this.STDPersonDocumentImagesControl_onTab.OnLanguageChanged += Control_OnLanguageChanged;
      components_created = true;
    }
  }

  /// <summary>
  /// Change язика на интерфейса
  /// </summary>
  private void Control_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
  {
    Rise_OnLanguageChanged(sender, e);
  }

  bool loaded_ = false;
  /// <summary>
  /// Becomes true in OnEnd_Loading, after the list has been initialised and shown.
  /// </summary>
  public bool Loaded
  {
      get { return loaded_; }
  }
  /// <summary>
  /// Показва данните на контрола
  /// </summary>
  public void ShowData()
  {
    ShowData(true);
  }

  /// <summary>
  /// Показва данните на контрола
  /// </summary>
  public void ShowData(bool synchronized)
  {

    // Once loaded, ShowData only returns to the list view and hides the editor tabs.
    if (loaded_)
    {
      STDPersonDocumentsControl.Visible        = true;
      tabControlMain.Visible        = false;
    }
    else
      if (synchronized)
        InitFDControls();
      else
      {
        // Only the first unsynchronized call starts a worker. The field is cleared only when
        // initialisation fails, so other calls before loaded_ becomes true do nothing.
        if (init_worker == null)
        {
          init_worker = new BackgroundWorker();
          init_worker.DoWork += new DoWorkEventHandler(init_worker_DoWork);
          init_worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(init_worker_RunWorkerCompleted);
          init_worker.RunWorkerAsync();
        }
      }
  }

  /// <summary>
  /// Инициализира BELLERIA контролите в отделна нишка
  /// </summary>
  private void init_worker_DoWork(object sender, DoWorkEventArgs e)
  {
      // The worker thread gets the interface culture before InitFDControls runs, so the resource
      // lookups and localisation done on that thread use it.
      Application.CurrentCulture          = Manager.InterfaceCultureInfo;
    Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
      Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;
      InitFDControls();
  }

  /// <summary>
  /// A failed initialisation is reported and clears the worker so that a later call can start
  /// it again.
  /// </summary>
  private void init_worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
  {
    // A successful run needs nothing here, because InitFDControls already ends by calling
    // OnEnd_Loading.
    if (e.Error != null)
    {
      init_worker = null;
      Application.OnThreadException(e.Error);
    }
  }

  public delegate void OnEndHandler();
  /// <summary>
  /// Нишка за край на инициализация на контролите
  /// </summary>
  private void OnEnd_Loading()
  {

    // May be reached from the worker thread; Invoke runs the same method synchronously on the
    // control's thread, which then takes the else branch.
    if (InvokeRequired)
    {
      OnEndHandler d = new OnEndHandler(OnEnd_Loading);
      Invoke(d);
    }
    else
    {
      STDPersonDocumentsRowControl_onTab.Visible = true;
      loaded_ = true;
      Refresh();
      // The control reports itself as the active item only if it has focus at the moment loading
      // ends.
      if (Focused)
        Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
    }

  }

  /// <summary>
  /// Инициализира контролите които образуват обекта
  /// </summary>
  private void InitFDControls()
  {
    // checkAllows runs before Init so that a readOnly_ value narrowed by the permissions is passed
    // to the list.
    FDInitializeComponents();

    // Проверяваме какви са ни правата и ако нещо е променено
    checkAllows();

    // The layout file name adds a separator only when PathLayouts lacks one, e.g. "L" with Mode
    // "M" gives "L\STDPerson.STDPersonDocumentsTabControl_M_.xml", and "L\" gives the same result.
    SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\")
      ? manager_.SessionInfo.PathLayouts + "STDPerson.STDPersonDocumentsTabControl_" + documentControl_.Mode + "_.xml"
      : manager_.SessionInfo.PathLayouts + "\\STDPerson.STDPersonDocumentsTabControl_" + documentControl_.Mode + "_.xml";

    STDPersonDocumentsControl.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(STDPersonDocumentsControlTab));
    STDPersonDocumentsControl.Init(
      guiManager_,
      rowCollection_,
      documentControl_,
      readOnly_,
      true);
    ((IActiveItem)STDPersonDocumentsControl).OnItemSelect  += Piece_OnItemSelect;

    // The list is created with ExternalRowEditor set, so its add, edit and view requests arrive as
    // these events instead of opening its own editor.
    STDPersonDocumentsControl.OnExternalStartAdd          += new RowEventHandler(STDPersonDocumentsControl_OnExternalStartAdd);
    STDPersonDocumentsControl.OnExternalStartEdit         += new RowEventHandler(STDPersonDocumentsControl_OnExternalStartEdit);
    STDPersonDocumentsControl.OnExternalStartView         += new RowEventHandler(STDPersonDocumentsControl_OnExternalStartView);

    ((IControlLocalizable)this).Localize(new LocalizeParameters(Application.CurrentCulture, true, true, false, false));

    STDPersonDocumentsControl.ShowData();

    // The lock on this instance is held while OnEnd_Loading runs, including the synchronous Invoke
    // made when the call comes from the worker.
    lock (this)
    {
      OnEnd_Loading();
    }
  }

  /// <summary>
  /// Инициализира контролите в таба за редакция на запис
  /// </summary>
  private void InitTabControls(IRow row)
  {
    // Runs on the first add, edit or view request only and binds the editor to that row;
    // OnEnd_Loading at the end makes the editor visible.
    FDInitializeComponents();
    // Проверяваме какви са ни правата и ако нещо е променено
    checkAllows();

    STDPersonDocumentsRowControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(STDPersonDocumentsControlTab));
    STDPersonDocumentsRowControl_onTab.ParentRowCollectionControl = this;
    STDPersonDocumentsRowControl_onTab.Init(
      guiManager_,
      row,
      rowCollection_,
      documentControl_,
      readOnly_);
    ((IActiveItem)STDPersonDocumentsRowControl_onTab).OnItemSelect += Piece_OnItemSelect;
    STDPersonDocumentsRowControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(STDPersonDocumentsRowControl_onTab_OnLanguageChanged);

    STDPersonDocumentsRowControl_onTab.OnClose += new EventHandler(STDPersonDocumentsRowControl_onTab_OnClose);
    STDPersonDocumentsRowControl_onTab.OnAfterSave +=new RowEventHandler(STDPersonDocumentsRowControl_onTab_OnAfterSave);

    ((IControlLocalizable)this).Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false, true));

    tabControlsInited_ = true;
    OnEnd_Loading();
  }

  private bool STDPersonDocumentImagesTabInited = false;
  /// <summary>
  /// The cast requires the row to be an STDPersonDocuments, whose image collection becomes the data
  /// of the images control.
  /// </summary>
  private void InitSTDPersonDocumentImagesTab(IRow row)
  {
    STDPersonDocumentImagesControl_onTab.SettingsFile =
      manager_.SessionInfo.PathLayouts.EndsWith("\\")
      ? manager_.SessionInfo.PathLayouts + "STDPerson.STDPersonDocumentImagesOnTab_" + documentControl_.Mode + "_.xml"
      : manager_.SessionInfo.PathLayouts + "\\STDPerson.STDPersonDocumentImagesOnTab_" + documentControl_.Mode + "_.xml";

    STDPersonDocumentImagesControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(STDPersonDocumentImagesControlTab));
    STDPersonDocumentImagesControl_onTab.TypeName             = "STDPersonDocumentImages";
    STDPersonDocumentImagesControl_onTab.Init(
      guiManager_,
      ((BLL.Objects.STDPerson.STDPersonDocuments)row).STDPersonDocumentImagesCollection,
      documentControl_,
      readOnly_,
      immediatelySave_);
    ((IActiveItem)STDPersonDocumentImagesControl_onTab).OnItemSelect += Piece_OnItemSelect;

    // A new synthetic row takes its enabled state from the row GetLocalized returns for it; any
    // other row enables the images tab only when it is not new.
    if (row.IsNew && row.IsSynthetic)
    {
      IRow neutralRow = row.GetLocalized(string.Empty);
      tabPageSTDPersonDocumentImages.Enabled = !neutralRow.IsNew;
    }
    else
      tabPageSTDPersonDocumentImages.Enabled = !row.IsNew;

    STDPersonDocumentImagesTabInited = true;
  }

  /// <summary>
  /// Used after the first setup: swaps the image collection instead of calling Init again and
  /// applies the same enabling rule.
  /// </summary>
  private void ChangeSTDPersonDocumentImagesTab(IRow row)
  {
    STDPersonDocumentImagesControl_onTab.ChangeRowCollection(((BLL.Objects.STDPerson.STDPersonDocuments)row).STDPersonDocumentImagesCollection);

    if (row.IsNew && row.IsSynthetic)
    {
      IRow neutralRow = row.GetLocalized(string.Empty);
      tabPageSTDPersonDocumentImages.Enabled = !neutralRow.IsNew;
    }
    else
      tabPageSTDPersonDocumentImages.Enabled = !row.IsNew;
  }

  private void ChangeTabControls(IRow row)
  {
    // Selecting the first tab means a newly opened row always starts on the editor page rather
    // than on the images page.
    STDPersonDocumentsRowControl_onTab.ChangeRow(row,ReadOnly);
      tabControlMain.SelectedTab = tabPageSTDPersonDocumentsControl;
  }


  private GUIRowCollectionAccess currentAllows = null;
  /// <summary>
  /// Проверка за права
  /// </summary>
  /// <returns></returns>
  bool checkAllows()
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

    return false;
  }


  /// <summary>
  /// Препраща избора на активен елемент от децата към родителя
  /// </summary>
  private void Piece_OnItemSelect(object sender, BELLERIA.GUI.GUIEvents.ActiveItemArgument e)
  {
    Rise_OnItemSelect(e);
  }

  /// <summary>
  /// Локализира контролите от интерфейса
  /// </summary>
  /// <param name="localizeParameters">Параметри за локализация</param>
  protected override void doLocalize(LocalizeParameters localizeParameters)
  {
    // The parameters are always stored; if the child controls do not exist yet,
    // FDInitializeComponents applies them later.
    localizeParameters_in = localizeParameters;
    if(components_created) laterDoLocalize();
  }

  private void laterDoLocalize()
  {
    // The child controls localise themselves with the stored parameters, while the two tab
    // captions come from this type's resources.
    ComponentResourceManager rm = new ComponentResourceManager(typeof(STDPersonDocumentsControlTab));

    STDPersonDocumentsControl.Localize(localizeParameters_in);

    rm.ApplyResources(tabPageSTDPersonDocumentsControl, "tabPageSTDPersonDocumentsControl");
    STDPersonDocumentsRowControl_onTab.Localize(localizeParameters_in);

    STDPersonDocumentImagesControl_onTab.Localize(localizeParameters_in);
    rm.ApplyResources(tabPageSTDPersonDocumentImages, "tabPageSTDPersonDocumentImages");
  }

  private LocalizeParameters localizeParameters_in = null;

  private void STDPersonDocumentsControl_OnExternalStartAdd(object sender, RowEventArgument e)
  {
    last_row = e.Row;
    // is_new makes the next save call FinishAdd on the list instead of FinishEdit.
    is_new = true;
    is_edit = false;
    if (tabControlsInited_)
      ChangeTabControls(e.Row);
    else
      InitTabControls(e.Row);
    // Hides the list and shows the editor tabs in the same area.
    STDPersonDocumentsControl.Visible        = false;
    tabControlMain.Visible        = true;
    STDPersonDocumentsRowControl_onTab.Focus();
  }

  private void STDPersonDocumentsControl_OnExternalStartEdit(object sender, RowEventArgument e)
  {
    last_row = e.Row;
    is_new = false;
    is_edit = true;
    if (tabControlsInited_)
      ChangeTabControls(e.Row);
    else
      InitTabControls(e.Row);
    STDPersonDocumentsControl.Visible        = false;
    tabControlMain.Visible        = true;
    STDPersonDocumentsRowControl_onTab.Focus();
  }

  private void STDPersonDocumentsControl_OnExternalStartView(object sender, RowEventArgument e)
  {
    last_row = e.Row;
    // A view request sets the same flags as an edit, so a save from it goes to FinishEdit.
    is_new = false;
    is_edit = true;
    if (tabControlsInited_)
      ChangeTabControls(e.Row);
    else
      InitTabControls(e.Row);
    STDPersonDocumentsControl.Visible        = false;
    tabControlMain.Visible        = true;
    STDPersonDocumentsRowControl_onTab.Focus();
  }


  private void STDPersonDocumentsRowControl_onTab_OnAfterSave(object sender, RowEventArgument e)
  {
    // After the first save of a new row, the images tab is enabled and is_new is cleared, so a
    // later save of the same row calls FinishEdit.
    if (is_new)
    {
      tabPageSTDPersonDocumentImages.Enabled = true;

      STDPersonDocumentsControl.FinishAdd(e.Row, DialogResult.OK);
      is_new = false;
    }
    else
      STDPersonDocumentsControl.FinishEdit(e.Row, DialogResult.OK);
  }

  bool is_new = false;
  bool is_edit = false;

  /// <summary>
  /// Clears the row and mode and returns to the list; the editor and images controls keep their
  /// setup for reuse.
  /// </summary>
  private void STDPersonDocumentsRowControl_onTab_OnClose(object sender, EventArgs e)
  {
    last_row = null;
    is_new = false;
    is_edit = false;

    STDPersonDocumentsControl.Visible        = true;
    tabControlMain.Visible        = false;
  }

  private void tabPageSTDPersonDocumentImages_Enter(object sender, EventArgs e)
  {
    // The images control is initialised fully on first entry, or again if it reports itself as not
    // initialised; otherwise only its collection is swapped for last_row's.
    if(STDPersonDocumentImagesTabInited && STDPersonDocumentImagesControl_onTab.Initialized)
       ChangeSTDPersonDocumentImagesTab(last_row);
    else
       InitSTDPersonDocumentImagesTab(last_row);

    STDPersonDocumentImagesControl_onTab.ShowData(true);
    STDPersonDocumentImagesControl_onTab.Focus();
  }

  private void STDPersonDocumentsRowControl_onTab_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
  {
    Rise_OnLanguageChanged(sender, e);
  }

  private void tabPageSTDPersonDocumentsControl_Validating(object sender, CancelEventArgs e)
  {
    // Before loading finishes, leaving the editor page is always allowed; afterwards the editor's
    // CanChangeRow decides, and a false result keeps the user on the page.
    if(!loaded_)
      return;

    if (!STDPersonDocumentsRowControl_onTab.CanChangeRow())
      e.Cancel = true;
  }
  /// <summary>
  /// При клик върху tabControlMain, ако е избран табът с изображенията,
  /// инициализира контролите в него
  /// </summary>
  private void tabControlMain_Click(object sender, EventArgs e)
  {
    // Runs the images tab setup when a click leaves that tab selected.
    if (tabControlMain.SelectedTab.Equals(tabPageSTDPersonDocumentImages))
    {
      tabPageSTDPersonDocumentImages_Enter(sender, e);

    }
  }


  /// <summary>
  /// Hands the new collection to the list and returns to the list view, hiding any open editor.
  /// </summary>
  public override void ChangeRowCollection(IRowCollection rowCollection)
  {
    base.ChangeRowCollection(rowCollection);
    STDPersonDocumentsControl.ChangeRowCollection(rowCollection);
    STDPersonDocumentsControl.Visible = true;
    tabControlMain.Visible = false;
  }

  /// <summary>
  /// Apart from the base handling, only switches back to the list view; the list and editor are not
  /// told about the row.
  /// </summary>
  public override void ChangeRow(IRow row)
  {
    base.ChangeRow(row);
    STDPersonDocumentsControl.Visible = true;
    tabControlMain.Visible = false;
  }

  /// <summary>
  /// Изчиства ресурсите на компонентите
  /// </summary>
  /// <param name="disposing">true ако компонентите трябва да бъдат изчистени, false в противен случай</param>
  protected override void Dispose(bool disposing)
  {
    if (disposing && (components != null))
    {
      components.Dispose();
    }
    base.Dispose(disposing);
  }

  private System.ComponentModel.IContainer components = null;

  /// <summary>
  /// The list and tabControlMain both fill the control at the same size; the tab control starts
  /// hidden, so the list is what shows first.
  /// </summary>
  private void InitializeComponent()
  {
    System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(STDPersonDocumentsControlTab));
    this.STDPersonDocumentsControl = new STDPersonDocumentsControlOnTab(this.GUIObjectManager, this.DocumentControl);
    this.tabControlMain = new System.Windows.Forms.TabControl();
    this.tabPageSTDPersonDocumentsControl = new System.Windows.Forms.TabPage();
    this.tabPageSTDPersonDocumentsControl.SuspendLayout();
    this.tabPageSTDPersonDocumentImages = new System.Windows.Forms.TabPage();
    this.tabPageSTDPersonDocumentImages.SuspendLayout();
    this.STDPersonDocumentImagesControl_onTab = new STDPersonDocumentImagesControlTab(this.GUIObjectManager, this.DocumentControl);
    this.STDPersonDocumentsRowControl_onTab = new STDPersonDocumentsRowControl(this.GUIObjectManager);
    this.tabControlMain.SuspendLayout();
    this.SuspendLayout();
    //
    // STDPersonDocumentsControl
    //
    this.STDPersonDocumentsControl.Dock = System.Windows.Forms.DockStyle.Fill;
    this.STDPersonDocumentsControl.Location = new System.Drawing.Point(0, 0);
    this.STDPersonDocumentsControl.Name = "STDPersonDocumentsControl";
    this.STDPersonDocumentsControl.Visible = true;
    this.STDPersonDocumentsControl.Size = new System.Drawing.Size(518, 258);
    this.STDPersonDocumentsControl.TabIndex = 0;
    this.STDPersonDocumentsControl.ExternalRowEditor = true;
    //
    // tabControlMain
    //
    this.tabControlMain.Controls.Add(this.tabPageSTDPersonDocumentsControl);
    this.tabControlMain.Controls.Add(this.tabPageSTDPersonDocumentImages);
    this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
    this.tabControlMain.Location = new System.Drawing.Point(0, 0);
    this.tabControlMain.Name = "tabControlMain";
    this.tabControlMain.SelectedIndex = 0;
    this.tabControlMain.Visible = false;
    this.tabControlMain.Size = new System.Drawing.Size(518, 258);
    this.tabControlMain.TabIndex = 0;
    this.tabControlMain.Click += new System.EventHandler(this.tabControlMain_Click);
    //
    // tabPageSTDPersonDocumentsControl
    //
    this.tabPageSTDPersonDocumentsControl.Controls.Add(this.STDPersonDocumentsRowControl_onTab);
    this.tabPageSTDPersonDocumentsControl.Location = new System.Drawing.Point(4, 22);
    this.tabPageSTDPersonDocumentsControl.Name = "tabPageSTDPersonDocumentsControl";
    this.tabPageSTDPersonDocumentsControl.Padding = new System.Windows.Forms.Padding(3);
    this.tabPageSTDPersonDocumentsControl.Size = new System.Drawing.Size(510, 232);
    this.tabPageSTDPersonDocumentsControl.TabIndex = 0;
    this.tabPageSTDPersonDocumentsControl.Text = "tabPageSTDPersonDocumentsControl";
    this.tabPageSTDPersonDocumentsControl.UseVisualStyleBackColor = true;
    this.tabPageSTDPersonDocumentsControl.Validating += new System.ComponentModel.CancelEventHandler(this.tabPageSTDPersonDocumentsControl_Validating);
    //
    // tabPageSTDPersonDocumentImages
    //
    this.tabPageSTDPersonDocumentImages.Controls.Add(this.STDPersonDocumentImagesControl_onTab);
    this.tabPageSTDPersonDocumentImages.Location = new System.Drawing.Point(4, 22);
    this.tabPageSTDPersonDocumentImages.Name = "tabPageSTDPersonDocumentImages";
    this.tabPageSTDPersonDocumentImages.Padding = new System.Windows.Forms.Padding(3);
    this.tabPageSTDPersonDocumentImages.Size = new System.Drawing.Size(510, 232);
    this.tabPageSTDPersonDocumentImages.TabIndex = 1;
    this.tabPageSTDPersonDocumentImages.Text = "tabPageSTDPersonDocumentImages";
    this.tabPageSTDPersonDocumentImages.UseVisualStyleBackColor = true;
    this.tabPageSTDPersonDocumentImages.Enter += new System.EventHandler(this.tabPageSTDPersonDocumentImages_Enter);
    //
    // STDPersonDocumentsRowControl_onTab
    //
    this.STDPersonDocumentsRowControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
    this.STDPersonDocumentsRowControl_onTab.Location = new System.Drawing.Point(3, 3);
    this.STDPersonDocumentsRowControl_onTab.Name = "STDPersonDocumentsRowControl_onTab";
    this.STDPersonDocumentsRowControl_onTab.ShowClose = true;
    this.STDPersonDocumentsRowControl_onTab.ShowSave = true;
    this.STDPersonDocumentsRowControl_onTab.Size = new System.Drawing.Size(504, 226);
    this.STDPersonDocumentsRowControl_onTab.TabIndex = 0;
    //
    // STDPersonDocumentImagesControl_onTab
    //
    this.STDPersonDocumentImagesControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
    this.STDPersonDocumentImagesControl_onTab.ExternalRowEditor = true;
    this.STDPersonDocumentImagesControl_onTab.Location = new System.Drawing.Point(3, 3);
    this.STDPersonDocumentImagesControl_onTab.Name = "STDPersonDocumentImagesControl_onTab";
    this.STDPersonDocumentImagesControl_onTab.Size = new System.Drawing.Size(504, 226);
    this.STDPersonDocumentImagesControl_onTab.TabIndex = 0;
    //
    // STDPersonDocumentsControlTab
    //
    this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
    this.Controls.Add(this.STDPersonDocumentsControl);
    this.Controls.Add(this.tabControlMain);
    this.Name = "STDPersonDocumentsControlTab";
    this.Size = new System.Drawing.Size(518, 258);
    this.STDPersonDocumentsControl.ResumeLayout(false);
    this.tabControlMain.ResumeLayout(false);
    this.tabPageSTDPersonDocumentsControl.ResumeLayout(false);
    this.tabPageSTDPersonDocumentImages.ResumeLayout(false);
    this.ResumeLayout(false);
  }

  private STDPersonDocumentsControlOnTab STDPersonDocumentsControl;
  private System.Windows.Forms.TabControl tabControlMain;
  private System.Windows.Forms.TabPage tabPageSTDPersonDocumentsControl;
  private STDPersonDocumentsRowControl STDPersonDocumentsRowControl_onTab;
  private System.Windows.Forms.TabPage tabPageSTDPersonDocumentImages;
  private STDPersonDocumentImagesControlTab STDPersonDocumentImagesControl_onTab;
}
}
