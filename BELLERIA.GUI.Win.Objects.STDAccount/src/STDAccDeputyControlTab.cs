/*
 * Hosts a list control for rows and, on a hidden tab page, a row editor, switching between them as
 * the list asks to add, edit or view a row. Controls are created lazily through
 * FDInitializeComponents when a GUI object manager is given. ShowData then initializes the list
 * either at once or on a BackgroundWorker, and OnEnd_Loading marks the control loaded on the UI
 * thread. The editor tab is initialized on the first external add, edit or view and is reused
 * afterwards through ChangeTabControls. Localization requested before the controls exist is stored
 * and applied once they are created.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;
using System.Threading;
using System.Runtime.CompilerServices;

using BELLERIA.BLL;
using BELLERIA.BLL.Common.Utils;
using BELLERIA.BLL.Document;
using BELLERIA.Common;
using BELLERIA.GUI;
using BELLERIA.GUI.Common;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.Resources;
using BELLERIA.BLL.Common;
using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;

namespace BELLERIA.GUI.Win.Objects.STDAccount
{
	public partial class STDAccDeputyControlTab : RowCollectionControlBase
	{
        #region Designer
        private STDAccDeputyControlOnTab STDAccDeputyControl;
        private TabControl tabControlMain;
        private TabPage tabPageSTDAccDeputyControl;
        private STDAccDeputyRowControl STDAccDeputyRowControl_onTab;
        #endregion

        public STDAccDeputyControlTab()
			: this(null, null)
		{ }

		/// <summary>
		/// Created at most once, so repeated asynchronous ShowData calls made before loading ends
		/// do not start a second initialization.
		/// </summary>
		private BackgroundWorker init_worker = null;
		/// <summary>
		/// Set after the editor tab is first initialized; from then on rows are switched in place
		/// instead of initializing again.
		/// </summary>
		private bool tabControlsInited_ = false;
		private IRow last_row = null;

		private bool components_created = false;
		LocalizeParameters localizeParameters_in = null;

		private bool loaded_ = false;
		private GUIRowCollectionAccess currentAllows = null;

		/// <summary>
		/// is_new decides in OnAfterSave whether the list finishes an add or an edit.
		/// </summary>
		private bool is_new = false;
		private bool is_edit = false;

		public STDAccDeputyControlTab(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
		{
			GUIObjectManager_ = guiObjectManager;
			documentControl_ = documentControl;
			
			// Without a manager, or in design mode, only the designer layout is built;
			// FDInitializeComponents also applies localization and wires language events.
			if (!DesignMode && GUIObjectManager_ != null)
				FDInitializeComponents();
			else
				InitializeComponent();
		}

		private void FDInitializeComponents()
		{
			// Guarded so InitFDControls and InitTabControls can both call this while the controls
			// are built only once.
			if (!components_created)
			{
				Debug.WriteLine("STDAccDeputyControlTab - controls created");
				InitializeComponent();

				// Applies a Localize request that arrived before the controls existed.
				if (localizeParameters_in != null) laterDoLocalize();

				Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));

				STDAccDeputyControl.OnLanguageChanged +=
					new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
				STDAccDeputyRowControl_onTab.OnLanguageChanged +=
					new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);

				components_created = true;
			}
		}

		private void Control_OnLanguageChanged(object sender, LanguageChangedArgument e)
		{
			Rise_OnLanguageChanged(sender, e);
		}

		public bool Loaded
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

		public void ShowData(bool synchronized)
		{
			// Once loaded, this only swaps back to the list view, because loading happens just
			// once.
			if (loaded_)
			{
				STDAccDeputyControl.Visible = true;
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
						init_worker = new BackgroundWorker();
						init_worker.DoWork += new DoWorkEventHandler(init_worker_DoWork);

						init_worker.RunWorkerAsync();
					}
				}
			}
		}

		private void init_worker_DoWork(object sender, DoWorkEventArgs e)
		{
			// Sets the interface culture on the worker thread so the localization done during
			// initialization uses it.
			System.Windows.Forms.Application.CurrentCulture = Manager.InterfaceCultureInfo;
            Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
            Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;
			
			InitFDControls();
		}

		public delegate void OnEndHandler();

		private void OnEnd_Loading()
		{
			// When called from the worker thread, this re-enters itself on the UI thread through
			// Invoke and waits until it completes.
			if (InvokeRequired)
			{
				OnEndHandler d = new OnEndHandler(OnEnd_Loading);
				Invoke(d, new object[] { });
			}
			else
			{
				STDAccDeputyRowControl_onTab.Visible = true;
				
				loaded_ = true;
				this.Refresh();
				
				// Selection is announced only if this control already has focus when loading ends.
				if (this.Focused)
					Rise_OnItemSelect(new ActiveItemArgument(
						ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
			}
		}

		private void InitFDControls()
		{
			FDInitializeComponents();

			checkAllows();

			// Builds the layout file path from the session's layout folder and the document mode,
			// adding a backslash only when the folder lacks one; e.g. folder L and mode M give
			// L\STDAccount.STDAccDeputyTabControl_M_.xml.
			SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\") ?
				manager_.SessionInfo.PathLayouts +
				"STDAccount.STDAccDeputyTabControl_" + documentControl_.Mode + "_.xml" :
				manager_.SessionInfo.PathLayouts +
				"\\STDAccount.STDAccDeputyTabControl_" + documentControl_.Mode + "_.xml";

			// NOTE Применяем InterfaceResourceSet 1
			((BELLERIA.GUI.Win.Common.LocalizableControlBase)STDAccDeputyControl).InterfaceResourceSet =
				new System.ComponentModel.ComponentResourceManager(typeof(STDAccDeputyControlTab));

            // checkAllows has already run, so readOnly_ may have been forced on by the collection
            // rights before the list is initialized.
            STDAccDeputyControl.Init(guiManager_, rowCollection_,
				documentControl_, readOnly_, true);

			((IActiveItem)STDAccDeputyControl).OnItemSelect +=
				new ActiveItemHandler(Piece_OnItemSelect);

			
			// The list hands row editing to this control, because ExternalRowEditor is set in the
			// designer, and raises these events instead of opening its own editor.
			STDAccDeputyControl.OnExternalStartAdd +=
				new RowEventHandler(STDAccDeputyControl_OnExternalStartAdd);
			STDAccDeputyControl.OnExternalStartEdit +=
				new RowEventHandler(STDAccDeputyControl_OnExternalStartEdit);
			STDAccDeputyControl.OnExternalStartView +=
				new RowEventHandler(STDAccDeputyControl_OnExternalStartView);

			// NOTE Применяем локализацию 1
			((IControlLocalizable)this).Localize(
				new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, true, true, false, false));

			STDAccDeputyControl.ShowData();

			lock (this)
			{
				OnEnd_Loading();
			}
		}

		private void InitTabControls(IRow row)
		{
			FDInitializeComponents();

			checkAllows();

			// NOTE Применяем InterfaceResourceSet 2
			STDAccDeputyRowControl_onTab.InterfaceResourceSet =
				new System.ComponentModel.ComponentResourceManager(typeof(STDAccDeputyControlTab));

			STDAccDeputyRowControl_onTab.ParentRowCollectionControl = this;

			// The editor is bound to the first row requested; later rows reach it through
			// ChangeTabControls.
			STDAccDeputyRowControl_onTab.Init(guiManager_, row,
				rowCollection_, documentControl_, readOnly_);

			((IActiveItem)STDAccDeputyRowControl_onTab).OnItemSelect +=
				new ActiveItemHandler(Piece_OnItemSelect);
			STDAccDeputyRowControl_onTab.OnLanguageChanged +=
				new BELLERIA.GUI.GUIEvents.LanguageChanged(STDAccDeputyRowControl_onTab_OnLanguageChanged);
			STDAccDeputyRowControl_onTab.OnClose +=
				new EventHandler(STDAccDeputyRowControl_onTab_OnClose);
			STDAccDeputyRowControl_onTab.OnAfterSave +=
				new RowEventHandler(STDAccDeputyRowControl_onTab_OnAfterSave);
			
			// NOTE Применяем локализацию 2
			((IControlLocalizable)this).Localize(
				new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false, true));

			tabControlsInited_ = true;

			OnEnd_Loading();
		}

		private void ChangeTabControls(IRow row)
		{
			// Reuses the initialized editor for another row, passing the current read-only state.
			STDAccDeputyRowControl_onTab.ChangeRow(row, ReadOnly);
			
			tabControlMain.SelectedTab = tabPageSTDAccDeputyControl;
		}
		
		// Если права на коллекцию не установлены - запрещено все.
		private bool checkAllows()
		{
			// Rights are looked up once and cached; while none are found, the lookup is retried on
			// every call.
			if (currentAllows == null)
			{
				if (documentControl_ != null)
				{
					if (documentControl_.AllowedCollections.
						ContainsKey(typeName_))
					{
						currentAllows =
							documentControl_.AllowedCollections[rowCollection_.TypeName];
						// Rights can only make the control read-only and never clear a read-only
						// flag set earlier.
						if (!readOnly_)
						{
							readOnly_ = !currentAllows.AllowEdit;
						}
					}
				}
			}

			// The result tells whether rights were found for the collection.
			if (currentAllows != null)
				return true;
			else
				return false;
		}

		#region Обработка событий
		
		private void Piece_OnItemSelect(object sender, ActiveItemArgument e)
		{
			Rise_OnItemSelect(e);
		}

		#endregion
		
		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			// The parameters are stored so laterDoLocalize can apply them once
			// FDInitializeComponents has created the controls.
			localizeParameters_in = localizeParameters;

			if (components_created) laterDoLocalize();
		}

		private void laterDoLocalize()
		{
			ComponentResourceManager resources =
				new ComponentResourceManager(typeof(STDAccDeputyControlTab));

			((BELLERIA.GUI.Win.Common.LocalizableControlBase)STDAccDeputyControl).Localize(localizeParameters_in);
			resources.ApplyResources(this.tabPageSTDAccDeputyControl, "tabPageSTDAccDeputyControl");

			STDAccDeputyRowControl_onTab.Localize(localizeParameters_in);
		}

		private void STDAccDeputyControl_OnExternalStartAdd(object sender, RowEventArgument e)
		{
			// Remembers the add target, then shows the editor tab in place of the list.
			last_row = e.Row;
			is_new = true;
			is_edit = false;

			if (tabControlsInited_)
				ChangeTabControls(e.Row);
			else
				InitTabControls(e.Row);

			STDAccDeputyControl.Visible = false;
			tabControlMain.Visible = true;
			
			STDAccDeputyRowControl_onTab.Focus();
		}

		private void STDAccDeputyControl_OnExternalStartEdit(object sender, RowEventArgument e)
		{
			last_row = e.Row;
			is_new = false;
			is_edit = true;
			
			if (tabControlsInited_)
				ChangeTabControls(e.Row);
			else
				InitTabControls(e.Row);
			
			STDAccDeputyControl.Visible = false;
			tabControlMain.Visible = true;

			STDAccDeputyRowControl_onTab.Focus();
		}

		private void STDAccDeputyControl_OnExternalStartView(object sender, RowEventArgument e)
		{
			last_row = e.Row;
			is_new = false;
			is_edit = true;

			if (tabControlsInited_)
				ChangeTabControls(e.Row);
			else
				InitTabControls(e.Row);

			STDAccDeputyControl.Visible = false;
			tabControlMain.Visible = true;

			STDAccDeputyRowControl_onTab.Focus();
		}

		private void STDAccDeputyRowControl_onTab_OnAfterSave(object sender, RowEventArgument e)
		{
			// Reports the saved row back to the list as a finished add or edit. is_new is reset,
			// so later saves of the same row count as edits.
			if (is_new)
			{	
				STDAccDeputyControl.FinishAdd(e.Row, DialogResult.OK);
				is_new = false;
			}
			else
				STDAccDeputyControl.FinishEdit(e.Row, DialogResult.OK);
		}

		private void STDAccDeputyRowControl_onTab_OnClose(object sender, EventArgs e)
		{
			// Closing the editor clears the per-row state and shows the list again.
			last_row = null;
			is_new = false;
			is_edit = false;

			STDAccDeputyControl.Visible = true;
			tabControlMain.Visible = false;
		}

		private void tabPageSTDAccDeputyControl_Validating(object sender, CancelEventArgs e)
		{
			// Before loading ends the editor is not set up, so validation never blocks leaving the
			// tab.
			if (!loaded_) return;

			// Cancels leaving the tab while the editor refuses to change its row.
			if (!STDAccDeputyRowControl_onTab.CanChangeRow())
				e.Cancel = true;
		}

		private void tabControlMain_Click(object sender, EventArgs e)
		{

		}

		public override void ChangeRowCollection(IRowCollection rowCollection)
		{
			// A new collection always returns the view to the list, hiding any open editor.
			base.ChangeRowCollection(rowCollection);

			STDAccDeputyControl.ChangeRowCollection(rowCollection);
			STDAccDeputyControl.Visible = true;
			tabControlMain.Visible = false;
		}

		public override void ChangeRow(IRow row)
		{
			// Changing the row likewise shows the list and hides the editor tab.
			base.ChangeRow(row);

			STDAccDeputyControl.Visible = true;
			tabControlMain.Visible = false;
		}

		private void STDAccDeputyRowControl_onTab_OnLanguageChanged(object sender, LanguageChangedArgument e)
		{
			Rise_OnLanguageChanged(sender, e);
		}

	} // class STDAccDeputyControlTab

}
