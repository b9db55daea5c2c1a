/*
 * Shows a collection of part-method rows in a list control and, when the list asks to add, edit or
 * view a row, hides the list and opens that row in an editor on a tab page. ShowData loads the
 * list either on the calling thread or through a BackgroundWorker that marshals the work back to
 * the UI thread. Both InitFDControls and InitTabControls first call FDInitializeComponents, which
 * builds the child controls only once. The is_new flag is set when a row is opened and read after
 * a save to choose between FinishAdd and FinishEdit on the list. Closing the editor, or changing
 * the row or the collection, brings the list back.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;
using BELLERIA.GUI;
using BELLERIA.GUI.Win;
using BELLERIA.GUI.Win.Common;
using static BELLERIA.GUI.Win.Common.MessageBox;
using BELLERIA.BLL.Document;
using BELLERIA.GUI.GUIEvents;
using static BELLERIA.Common.IconManager;
using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;
namespace BELLERIA.GUI.Win.Objects.FDTypeList
{
	public partial class PartMethodsControlTab : BELLERIA.GUI.Win.RowCollectionControlBase
	{
		#region DesignedUIElements
		/// <summary>
		/// List control. The designer sets ExternalRowEditor on it, and this class handles its
		/// OnExternalStartAdd, OnExternalStartEdit and OnExternalStartView events by opening the
		/// row in PartMethodsRowControl_onTab.
		/// </summary>
		private PartMethodsControlOnTab PartMethodsControl;
		private System.Windows.Forms.TabControl tabControlMain;
		private System.Windows.Forms.TabPage tabPagePartMethodsControl;
		/// <summary>
		/// Row editor shown on the tab page; it is set up on the first row opened and reused for
		/// later rows.
		/// </summary>
		private PartMethodsRowControl PartMethodsRowControl_onTab;
		#endregion

		#region AddingUIElements

		#endregion

		#region AddingData

		#endregion


		#region private
		/// <summary>
		/// Created on the first asynchronous ShowData call and reset to null only when the
		/// background load fails, so a failed load can be started again.
		/// </summary>
		private System.ComponentModel.BackgroundWorker init_worker = null;
		/// <summary>
		/// Becomes true after InitTabControls; after that, opening a row only swaps the editor's
		/// row through ChangeTabControls.
		/// </summary>
		private bool tabControlsInited_ = false;
		/// <summary>
		/// Row opened in the editor, cleared when the editor closes.
		/// </summary>
		private IRow last_row = null;
		/// <summary>
		/// Guards FDInitializeComponents so that InitializeComponent and the language-change
		/// subscriptions run once.
		/// </summary>
		private bool components_created = false;
		/// <summary>
		/// Last parameters passed to doLocalize, kept so they can be applied once the child
		/// controls exist.
		/// </summary>
		private LocalizeParameters localizeParameters_in = null;
		/// <summary>
		/// Set by OnEnd_Loading; before it is true, ShowData loads instead of only showing the
		/// list, and tab validation is skipped.
		/// </summary>
		private bool loaded_ = false;
		/// <summary>
		/// Access rights for this collection, looked up once by checkAllows and cached.
		/// </summary>
		private GUIRowCollectionAccess currentAllows = null;
		/// <summary>
		/// True only between opening a new row and its first save, so the first save finishes an
		/// add and any later save finishes an edit.
		/// </summary>
		private bool is_new = false;
		private bool is_edit = false;

		#endregion



		public PartMethodsControlTab() : this(null, null){ }
		public PartMethodsControlTab(BELLERIA.GUI.Win.IGUIObjectManager guiObjectManager, BELLERIA.GUI.Win.IDocumentControl documentControl)
		{
      GUIObjectManager_ = guiObjectManager;
            documentControl_ = documentControl;
			// With no object manager, for example from the parameterless constructor, only the
			// designer layout is built; no localization is applied, no language events are wired
			// and components_created stays false.
			if (!DesignMode && GUIObjectManager_ != null )
			{
				FDInitializeComponents(); //additional
 			}
			else
			{
  			InitializeComponent();
      }
		}
		private void FDInitializeComponents()
		{ //additional
			if (!components_created)
			{
				System.Diagnostics.Debug.WriteLine("PartMethodsControlTab - controls created");
        InitializeComponent();

				// Applies localization that was requested through doLocalize before the child
				// controls existed.
				if (localizeParameters_in != null) laterDoLocalize();
				Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));

				// Language changes from either child are passed on as this control's own event.
				PartMethodsControl.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
				PartMethodsRowControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
				components_created = true;
			}
		}



		#region additions

		private void Control_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
		{
			Rise_OnLanguageChanged(sender, e);
		}

    /// <summary>
    /// Елемент был загружен и инициализлирован (если флаг true)
    /// </summary>
		public bool Loaded
		{
			get { return loaded_; }
		}

    /// <summary>
    /// Загружается сразу (синхронно).
    /// </summary>
		public void ShowData ()
		{
				ShowData(true);
		}

    /// <summary>
    /// Загружается сразу или в фоне в зависимости от флага синхронизации.
    /// Если элемент уже загружен, снова показывается список.
    /// </summary>
		public void ShowData (bool synchronized)
		{
            // Once loaded, a repeat call only restores the list view; it does not load again.
            if (loaded_)
            {
                //только то что грузилось асинхронно и после отображения надо обновить
                PartMethodsControl.Visible = true;
                tabControlMain.Visible = false;
            }
            else if (synchronized)
            {
                //грузить синхронно* - значит сразу    
                InitFDControls();
            }
            else
            {
                //грузить асинхронно* - значит через фоновый поток
                if (init_worker == null)
                {
                    init_worker = new System.ComponentModel.BackgroundWorker();
                    init_worker.DoWork += new System.ComponentModel.DoWorkEventHandler(init_worker_DoWork);
                    init_worker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(init_worker_RunWorkerCompleted);
                    init_worker.RunWorkerAsync();
                }
            }
        }

        /// <summary>
        /// Обработчик фоновой загрузки: выставляет культуру интерфейса и инициализирует элементы.
        /// </summary>
        private void init_worker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            //
            // функциональные элементы, которые могут прорисоваться в фоне
            // не успеют получить правильный контекст потока GUI
            //
            
            Application.CurrentCulture = Manager.InterfaceCultureInfo;
            // A worker thread does not take the interface culture, so it is set here; InitFDControls
            // then runs on the UI thread, so the worker never holds the lock there while it waits
            // for that thread.
            System.Threading.Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;
            // InitFDControls touches controls, so it is run on the UI thread. Invoke blocks the
            // worker until it returns and passes any exception back to it, so the exception
            // reaches RunWorkerCompleted as e.Error.
            if (InvokeRequired) Invoke(new OnEndHandler(InitFDControls)); else InitFDControls();
        }

        private void init_worker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                // Clearing the worker lets a later ShowData(false) create a new one and try again.
                init_worker = null;
                // Sends the failure to the application's thread-exception handling instead of
                // dropping it silently.
                Application.OnThreadException(e.Error);
            }
        }


        public delegate void OnEndHandler();
        private void OnEnd_Loading()
        {
            // Called from another thread, this hops onto the UI thread.
            // Invoke waits until the UI work has finished.
            if (InvokeRequired)
            {
                OnEndHandler d = new OnEndHandler(OnEnd_Loading);
                this.Invoke(d);
            }
            else
            {
                PartMethodsRowControl_onTab.Visible = true;
                // From here on, ShowData only switches visibility, and tab validation consults the
                // editor.
                loaded_ = true;

                #region редкие ошибки с лейаутом
                this.Refresh();
                #endregion


                // The item-select event is raised only when this control has focus, so a
                // background load that finishes while another control is active does not report
                // this control as selected.
                if (Focused)
                    Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
            }
        }


        private void InitFDControls ()
		{
			FDInitializeComponents();

	        // Must run before the list's Init, because it can turn readOnly_ to true when the
	        // collection does not allow editing.
	        checkAllows();
            // One layout file per document mode, for example "Layouts" gives
            // "Layouts\BELLERIA.GUI.Win.Objects.FDTypeList.PartMethodsControlTab_<Mode>_.xml".
            SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\") ? manager_.SessionInfo.PathLayouts + typeof(PartMethodsControlTab) + "_" + documentControl_.Mode + "_.xml"
																						 : manager_.SessionInfo.PathLayouts + "\\" + typeof(PartMethodsControlTab) + "_" + documentControl_.Mode + "_.xml";

			PartMethodsControl.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(PartMethodsControlTab));
      // The list receives the manager, collection, document control and read-only state collected
      // above, plus a fixed true flag.
      PartMethodsControl.Init(guiManager_, rowCollection_, documentControl_, readOnly_, true);

			PartMethodsControl.OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);

			PartMethodsControl.OnExternalStartAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(PartMethodsControl_OnExternalStartAdd);
			PartMethodsControl.OnExternalStartEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(PartMethodsControl_OnExternalStartEdit);
			PartMethodsControl.OnExternalStartView += new BELLERIA.GUI.GUIEvents.RowEventHandler(PartMethodsControl_OnExternalStartView);

			Localize(new LocalizeParameters(Application.CurrentCulture, true, true, false, false));

			PartMethodsControl.ShowData();

			// Loading ends under a lock on this instance.
			lock (this)
			{
				OnEnd_Loading();
			}
		}

		/// <summary>
		/// Runs on the first row opened. It applies access rights, binds the editor to the row and
		/// wires its save, close and language events, then marks the tab controls as set up.
		/// </summary>
		private void InitTabControls(IRow row)
		{
			FDInitializeComponents();

			checkAllows();

			PartMethodsRowControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(PartMethodsControlTab));

			PartMethodsRowControl_onTab.ParentRowCollectionControl = this;
			PartMethodsRowControl_onTab.Init(guiManager_, row, rowCollection_, documentControl_, readOnly_);
			PartMethodsRowControl_onTab.OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);

			PartMethodsRowControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(PartMethodsRowControl_onTab_OnLanguageChanged);
			PartMethodsRowControl_onTab.OnClose += new EventHandler(PartMethodsRowControl_onTab_OnClose);
			PartMethodsRowControl_onTab.OnAfterSave += new BELLERIA.GUI.GUIEvents.RowEventHandler(PartMethodsRowControl_onTab_OnAfterSave);

			Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false, true));

			tabControlsInited_ = true;

			OnEnd_Loading();
		}
		private void ChangeTabControls(IRow row)
		{
			// Reuses the existing editor, passing the current ReadOnly state with the new row.
			PartMethodsRowControl_onTab.ChangeRow(row, ReadOnly);
			tabControlMain.SelectedTab = tabPagePartMethodsControl;
		}


		/// <summary>
		/// Looks up the collection's access entry in the document control's AllowedCollections only
		/// while none is cached. The result never clears readOnly_: it can only set it, when
		/// AllowEdit is false. Returns whether an entry was found.
		/// </summary>
		private bool checkAllows()
		{
			if (currentAllows == null)
			{
                if (documentControl_ != null)
                {
                    if (documentControl_.AllowedCollections.ContainsKey(typeName_))
                    {
                        currentAllows = (GUIRowCollectionAccess)documentControl_.AllowedCollections[rowCollection_.TypeName];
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


		void Piece_OnItemSelect(object sender, BELLERIA.GUI.GUIEvents.ActiveItemArgument e)
		{
			Rise_OnItemSelect(e);
		}

		#endregion



		#region Localize

		/// <summary>
		/// Обобщенные настройки интернационализации для всех подэлементов
		/// </summary>
		/// <param name="localizeParameters">Стандартный объект параметров интернационализации</param>
		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			// Only stores the parameters while the children are not yet created;
			// FDInitializeComponents replays them later.
			localizeParameters_in = localizeParameters;

			if (components_created) laterDoLocalize();
		}
		/// <summary>
		/// Localizes the list, the tab page text from this class's resources and the editor, all
		/// with the stored parameters.
		/// </summary>
		private void laterDoLocalize()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PartMethodsControlTab));

			//!!собственная ui локализация
			PartMethodsControl.Localize(localizeParameters_in);

			resources.ApplyResources(tabPagePartMethodsControl, "tabPagePartMethodsControl");

			PartMethodsRowControl_onTab.Localize(localizeParameters_in);
		}

		#endregion


		#region HandlersPartMethodsControl

		void PartMethodsControl_OnExternalStartAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			last_row = e.Row;
			// Marks the row as new, so the editor's next save calls FinishAdd on the list.
			is_new = true;
			is_edit = false;

			if (tabControlsInited_) ChangeTabControls(e.Row);
			else InitTabControls(e.Row);

			PartMethodsControl.Visible = false;
			tabControlMain.Visible = true;

			PartMethodsRowControl_onTab.Focus();
		}

		void PartMethodsControl_OnExternalStartEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			last_row = e.Row;
			is_new = false;
			is_edit = true;

			if (tabControlsInited_) ChangeTabControls(e.Row);
			else InitTabControls(e.Row);

			PartMethodsControl.Visible = false;
			tabControlMain.Visible = true;

			PartMethodsRowControl_onTab.Focus();
		}

		/// <summary>
		/// Viewing sets the same flags as editing, so a save from a viewed row finishes as an edit.
		/// </summary>
		void PartMethodsControl_OnExternalStartView(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			last_row = e.Row;
			is_new = false;
			is_edit = true;

			if (tabControlsInited_) ChangeTabControls(e.Row);
			else InitTabControls(e.Row);

			PartMethodsControl.Visible = false;
			tabControlMain.Visible = true;

			PartMethodsRowControl_onTab.Focus();
		}

		#endregion HandlersPartMethodsControl




		void PartMethodsRowControl_onTab_OnAfterSave(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			// Example: add a row and save twice. The first save calls FinishAdd and clears is_new,
			// so the second save calls FinishEdit.
			if (is_new)
			{
				PartMethodsControl.FinishAdd(e.Row, DialogResult.OK);

				is_new = false;
			}
			else
				PartMethodsControl.FinishEdit(e.Row, DialogResult.OK);
		}

		void PartMethodsRowControl_onTab_OnClose(object sender, EventArgs e)
		{
			// Clears the open-row state and brings the list back. The editor stays set up for the
			// next row.
			last_row = null;
			is_new = false;
			is_edit = false;

			PartMethodsControl.Visible = true;
			tabControlMain.Visible = false;
		}



		private void tabPagePartMethodsControl_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
            if (!loaded_) return;
            // Cancels leaving the tab page while the editor reports that its row cannot be
            // changed, for example while it holds unsaved edits.
            if (!PartMethodsRowControl_onTab.CanChangeRow())
				e.Cancel = true;
		}

		private void tabControlMain_Click(object sender, EventArgs e)
		{
		}


		public override void ChangeRowCollection(IRowCollection rowCollection)
		{
			base.ChangeRowCollection(rowCollection);

			// The list is switched to the new collection and shown again, hiding any open editor.
			PartMethodsControl.ChangeRowCollection(rowCollection);

			PartMethodsControl.Visible = true;
			tabControlMain.Visible = false;
		}

		public override void ChangeRow(IRow row)
		{
			// The base class handles the row. Here the view only returns to the list; the editor's
			// row is not changed.
			base.ChangeRow(row);

			PartMethodsControl.Visible = true;
			tabControlMain.Visible = false;
		}

		private void PartMethodsRowControl_onTab_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
		{
			Rise_OnLanguageChanged(sender, e);
		}

    #region IDisposable Members

    /// <summary>
    /// Disposes the designer's component container when disposing is true, then lets the base class
    /// dispose the rest.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing)
        if (components != null)
        {
          components.Dispose();
        }
      base.Dispose(disposing);
    }

    #endregion



	}
}
