/*
 * Shows a table's rows in a list control and, when the list hands a row to an external editor,
 * swaps the list for a tab page with a single-row editor, swapping back when that editor closes.
 * Child controls are built lazily: ShowData loads either on the calling thread or once on a
 * BackgroundWorker. Both paths run InitFDControls, which binds the list to the row collection and
 * ends in OnEnd_Loading, setting loaded_. The row editor is set up on the first add, edit or view
 * request and is reused through ChangeRow afterwards. The list and the tab control share one
 * docked area, and the code always shows one and hides the other.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

using static BELLERIA.Common.IconManager;
using BELLERIA.BLL.Objects.RALDEVIK;
using BELLERIA.GUI.GUIEvents;
using static BELLERIA.GUI.Win.RowCollectionControlBase;

namespace BELLERIA.GUI.Win.Objects.RALDEVIK
{
	/// <summary>
    /// Таблица RALDEVIK_DATA. Вкладка
    /// Табличная часть
	/// </summary>
	public class RALDEVIK_DATAControlTab_RO : RowCollectionControlBase
	{
    	/// <summary>
    	/// Делегат для обработки завершения инициализации компонента
    	/// </summary>
    	public delegate void OnEndHandler();

    	/// <summary>
    	/// List of rows; because ExternalRowEditor is set on it, its add, edit and view requests
    	/// come to this class as events.
    	/// </summary>
    	private RALDEVIK_DATAControlOnTab RALDEVIK_DATAControl;
    	private TabControl tabControlMain;
		private TabPage tabPageRALDEVIK_DATAControl;
		private RALDEVIK_DATARowControl_RO RALDEVIK_DATARowControl_onTab;
		private System.ComponentModel.IContainer components = null;

        public RALDEVIK_DATAControlTab_RO()
            : this(null, null)
        {
		}

        /// <summary>
        /// Without a manager, or in design mode, only the layout is built; otherwise
        /// FDInitializeComponents also localizes the children and wires their language events.
        /// </summary>
        public RALDEVIK_DATAControlTab_RO(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
        {
			GUIObjectManager_ = guiObjectManager;
			documentControl_ = documentControl;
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
			// The guard makes sure the children and their language subscriptions are created only
			// once, however many init paths call this.
			if (!components_created)
			{
				Debug.WriteLine("RALDEVIK_DATAControlTab_RO - controls created");
				InitializeComponent();

				// Localization that doLocalize stored before the children existed is applied here.
				if (localizeParameters_in != null)
					laterDoLocalize();

				Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
				// Language changes in either child are re-raised as this control's own event.
				RALDEVIK_DATAControl.OnLanguageChanged +=
					new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
				RALDEVIK_DATARowControl_onTab.OnLanguageChanged +=
					new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
				components_created = true;
			}
		}

		private void Control_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
		{
			Rise_OnLanguageChanged(sender, e);
		}

    	/// <summary>
    	/// Загружен ли контрол
    	/// </summary>
    	public bool Loaded
        {
            get { return loaded_; }
        }

        /// <summary>
        /// Заполнение данными
        /// </summary>
		public void ShowData()
		{
			ShowData(true);
		}

		/// <summary>
		/// Заполнение данными
		/// </summary>
		/// <param name="synchronized"></param>
		public void ShowData(bool synchronized)
		{
            // Once loaded, showing data only returns to the list view; loading happens on the
            // first call alone.
            if (loaded_)
            {
                RALDEVIK_DATAControl.Visible = true;
                tabControlMain.Visible = false;
            }
            else if (synchronized)
                InitFDControls();
            else
            {
                // The worker is created once, so another unsynchronized call while it runs starts
                // nothing new.
                if (init_worker == null)
                {
                    init_worker = new BackgroundWorker();
                    init_worker.DoWork +=
                        new DoWorkEventHandler(init_worker_DoWork);
                    init_worker.RunWorkerAsync();
                }
            }
		}

        private BackgroundWorker init_worker = null;
		private bool tabControlsInited_ = false;

        private void init_worker_DoWork(object sender, DoWorkEventArgs e)
        {
            // The interface culture is set on the worker thread so that the initialization it runs
            // uses that culture for resources and formatting.
            System.Windows.Forms.Application.CurrentCulture = Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;
            InitFDControls();
        }

        private void OnEnd_Loading()
        {
            // When called from the worker thread, the method runs itself again on the UI thread
            // through Invoke, which blocks until that call returns.
            if (InvokeRequired)
            {
                OnEndHandler endHandler =
                    new OnEndHandler(OnEnd_Loading);
                Invoke(endHandler);
            }
            else
            {
				RALDEVIK_DATARowControl_onTab.Visible = true;
				loaded_ = true;
				Refresh();
				// Selection is announced only if the control already has focus when loading ends.
				if (Focused)
					Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
			}
		}

		/// <summary>
		/// Row of the current add, edit or view request; it is cleared when the editor closes.
		/// </summary>
		private BELLERIA.BLL.Document.IRow last_row = null;
		private bool components_created = false;

		private void InitFDControls()
		{
			FDInitializeComponents();
			// checkAllows runs before Init so that readOnly_ already reflects the edit permission
			// when it is passed to the list control.
			checkAllows();

			// A separator is added only when PathLayouts lacks a trailing backslash. For
			// PathLayouts "C:\L" the result is "C:\L\RALDEVIK.RALDEVIK_DATATabControl_" + Mode
			// + "_.xml".
			SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith(@"\")?
				manager_.SessionInfo.PathLayouts +
				@"RALDEVIK." +
				@"RALDEVIK_DATATabControl_" +
				documentControl_.Mode + "_.xml"
				: manager_.SessionInfo.PathLayouts +
				@"\" +
				@"RALDEVIK." +
				@"RALDEVIK_DATATabControl_" +
				documentControl_.Mode + "_.xml";

			// Texts are read from the resources of RALDEVIK_DATAControlTab, not of this type.
			RALDEVIK_DATAControl.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(BELLERIA.GUI.Win.Objects.RALDEVIK.RALDEVIK_DATAControlTab));
			RALDEVIK_DATAControl.Init(guiManager_, rowCollection_, documentControl_, readOnly_, true);
			((IActiveItem)(RALDEVIK_DATAControl)).OnItemSelect +=
				new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);
			RALDEVIK_DATAControl.OnExternalStartAdd +=
				new BELLERIA.GUI.GUIEvents.RowEventHandler(RALDEVIK_DATAControl_OnExternalStartAdd);
			RALDEVIK_DATAControl.OnExternalStartEdit +=
				new BELLERIA.GUI.GUIEvents.RowEventHandler(RALDEVIK_DATAControl_OnExternalStartEdit);
			RALDEVIK_DATAControl.OnExternalStartView +=
				new BELLERIA.GUI.GUIEvents.RowEventHandler(RALDEVIK_DATAControl_OnExternalStartView);

			((IControlLocalizable)this).Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, true, true, false, false));
			RALDEVIK_DATAControl.ShowData();

			lock (this)
			{
				OnEnd_Loading();
			}
		}

		/// <summary>
		/// These record which kind of request opened the editor; the after-save handler reads
		/// is_new.
		/// </summary>
		private bool is_new = false;
		private bool is_edit = false;

		/// <summary>
		/// This is the first-time setup of the row editor. It sets tabControlsInited_ so that later
		/// requests go through ChangeTabControls instead, which keeps the event subscriptions below
		/// from being added again.
		/// </summary>
		private void InitTabControls(BELLERIA.BLL.Document.IRow row)
		{
			FDInitializeComponents();
			checkAllows();

			RALDEVIK_DATARowControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(BELLERIA.GUI.Win.Objects.RALDEVIK.RALDEVIK_DATAControlTab));
			RALDEVIK_DATARowControl_onTab.ParentRowCollectionControl = this;
			RALDEVIK_DATARowControl_onTab.Init(guiManager_, row, rowCollection_, documentControl_, readOnly_);

			((IActiveItem)(RALDEVIK_DATARowControl_onTab)).OnItemSelect +=
				new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);
			RALDEVIK_DATARowControl_onTab.OnLanguageChanged +=
				new BELLERIA.GUI.GUIEvents.LanguageChanged(RALDEVIK_DATARowControl_onTab_OnLanguageChanged);
			RALDEVIK_DATARowControl_onTab.OnClose +=
				new EventHandler(RALDEVIK_DATARowControl_onTab_OnClose);
			RALDEVIK_DATARowControl_onTab.OnAfterSave +=
				new BELLERIA.GUI.GUIEvents.RowEventHandler(RALDEVIK_DATARowControl_onTab_OnAfterSave);

            ((IControlLocalizable)this).Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false, true));
			tabControlsInited_ = true;

            OnEnd_Loading();
		}

		private void ChangeTabControls(BELLERIA.BLL.Document.IRow row)
		{
			// The editor is reused for the new row with the current read-only state, and its page
			// is brought to the front.
			RALDEVIK_DATARowControl_onTab.ChangeRow(row, ReadOnly);
			tabControlMain.SelectedTab = tabPageRALDEVIK_DATAControl;
		}

		private BELLERIA.GUI.Win.GUIRowCollectionAccess currentAllows = null;

		/// <summary>
		/// Permissions are looked up once and cached; if none are found the field stays null and
		/// the lookup repeats on the next call. readOnly_ can only be switched on here: a
		/// collection without AllowEdit makes an editable control read-only, never the reverse. The
		/// result tells whether permissions were found.
		/// </summary>
		private bool checkAllows()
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
							readOnly_ = !(currentAllows.AllowEdit);
						}
					}
				}
			}
			if (currentAllows != null)
				return true;
			else
				return false;
		}

		private void Piece_OnItemSelect(object sender, BELLERIA.GUI.GUIEvents.ActiveItemArgument e)
		{
			Rise_OnItemSelect(e);
		}

		/// <summary>
		/// Быстрая локализация
		/// </summary>
		/// <param name="localizeParameters"></param>
		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			// The parameters are always stored so that laterDoLocalize, which reads this field,
			// uses the latest request, whether now or after the children are created.
			localizeParameters_in = localizeParameters;
			if (components_created)
				laterDoLocalize();
		}

		private LocalizeParameters localizeParameters_in = null;

		private void laterDoLocalize()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BELLERIA.GUI.Win.Objects.RALDEVIK.RALDEVIK_DATAControlTab));	
			RALDEVIK_DATAControl.Localize(localizeParameters_in);
			// Only the tab page text comes from resources here; both children localize themselves
			// with the same parameters.
			resources.ApplyResources(tabPageRALDEVIK_DATAControl, "tabPageRALDEVIK_DATAControl");
			RALDEVIK_DATARowControl_onTab.Localize(localizeParameters_in);
		}

		/// <summary>
		/// Add request: the flags make the next save finish as an add. The editor is set up or
		/// switched to the row, then the list is hidden and the editor page shown.
		/// </summary>
		private void RALDEVIK_DATAControl_OnExternalStartAdd(object sender, RowEventArgument e)
		{
			last_row = e.Row;
			is_new = true;
			is_edit = false;

			if (tabControlsInited_)
				ChangeTabControls(e.Row);
			else
				InitTabControls(e.Row);

			RALDEVIK_DATAControl.Visible = false;
			tabControlMain.Visible = true;
			RALDEVIK_DATARowControl_onTab.Focus();
		}

		/// <summary>
		/// Same flow as the add request, but a save finishes as an edit.
		/// </summary>
		private void RALDEVIK_DATAControl_OnExternalStartEdit(object sender, RowEventArgument e)
		{
			last_row = e.Row;
			is_new = false;
			is_edit = true;
			
			if (tabControlsInited_)
				ChangeTabControls(e.Row);
			else
				InitTabControls(e.Row);

			RALDEVIK_DATAControl.Visible = false;
			tabControlMain.Visible = true;
			RALDEVIK_DATARowControl_onTab.Focus();
		}

		/// <summary>
		/// A view request sets the same flags as an edit, so a save from here goes to FinishEdit.
		/// </summary>
		private void RALDEVIK_DATAControl_OnExternalStartView(object sender, RowEventArgument e)
		{
			last_row = e.Row;
			is_new = false;
			is_edit = true;
			
			if (tabControlsInited_)
				ChangeTabControls(e.Row);
			else
				InitTabControls(e.Row);

			RALDEVIK_DATAControl.Visible = false;
			tabControlMain.Visible = true;
			RALDEVIK_DATARowControl_onTab.Focus();
		}

		private void RALDEVIK_DATARowControl_onTab_OnAfterSave(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			// is_new is cleared after the first save, so later saves of the same row from the
			// still-open editor reach FinishEdit.
			if (is_new)
			{
				RALDEVIK_DATAControl.FinishAdd(e.Row, DialogResult.OK);
				is_new = false;
			}
			else
				RALDEVIK_DATAControl.FinishEdit(e.Row, DialogResult.OK);
		}

		private void RALDEVIK_DATARowControl_onTab_OnClose(object sender, EventArgs e)
		{
			// Closing the editor clears the request state and returns to the list.
			last_row = null;
			is_new = false;
			is_edit = false;
			
			RALDEVIK_DATAControl.Visible = true;
			tabControlMain.Visible = false;
		}

		private bool loaded_ = false;

		private void tabPageRALDEVIK_DATAControl_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Until loading ends the editor is not asked, so the page can always be left; after
			// that, the page keeps focus while the editor refuses to leave its current row.
			if (!loaded_)
				return;

			if (!RALDEVIK_DATARowControl_onTab.CanChangeRow())
			    e.Cancel = true;
		}
		
		private void tabControlMain_Click(object sender, EventArgs e)
		{
			
		}
		
		/// <summary>
		/// Изменить список строк
		/// </summary>
		/// <param name="rowCollection"></param>
		public override void ChangeRowCollection(BELLERIA.BLL.Document.IRowCollection rowCollection)
		{
			// A new collection also leaves any open editor by going back to the list view.
			base.ChangeRowCollection(rowCollection);
			RALDEVIK_DATAControl.ChangeRowCollection(rowCollection);
			RALDEVIK_DATAControl.Visible = true;
			tabControlMain.Visible = false;
		}

		/// <summary>
		/// Изменить строку
		/// </summary>
		/// <param name="row"></param>
		public override void ChangeRow(BELLERIA.BLL.Document.IRow row)
		{
			// Changing the row likewise returns to the list view.
			base.ChangeRow(row);
			RALDEVIK_DATAControl.Visible = true;
			tabControlMain.Visible = false;
		}

		private void RALDEVIK_DATARowControl_onTab_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
		{
			Rise_OnLanguageChanged(sender, e);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
		}
		
		/// <summary>
		/// The list and the tab control both fill the same area from the same location; their
		/// Visible values decide which one is shown, starting with the list.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BELLERIA.GUI.Win.Objects.RALDEVIK.RALDEVIK_DATAControlTab_RO));
			this.RALDEVIK_DATAControl = new BELLERIA.GUI.Win.Objects.RALDEVIK.RALDEVIK_DATAControlOnTab(GUIObjectManager, DocumentControl);
			this.tabControlMain = new System.Windows.Forms.TabControl();
			this.tabPageRALDEVIK_DATAControl = new System.Windows.Forms.TabPage();
			this.tabPageRALDEVIK_DATAControl.SuspendLayout();
			this.RALDEVIK_DATARowControl_onTab = new BELLERIA.GUI.Win.Objects.RALDEVIK.RALDEVIK_DATARowControl_RO(GUIObjectManager);
			this.tabControlMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// RALDEVIK_DATAControl
			// 
			this.RALDEVIK_DATAControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.RALDEVIK_DATAControl.ExternalRowEditor = true;
			this.RALDEVIK_DATAControl.Location = new System.Drawing.Point(0, 0);
			this.RALDEVIK_DATAControl.Name = "RALDEVIK_DATAControl";
			this.RALDEVIK_DATAControl.Size = new System.Drawing.Size(518, 258);
			this.RALDEVIK_DATAControl.TabIndex = 0;
			this.RALDEVIK_DATAControl.Visible = true;
			// 
			// tabControlMain
			// 
			this.tabControlMain.Controls.Add(this.tabPageRALDEVIK_DATAControl);
			this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControlMain.Location = new System.Drawing.Point(0, 0);
			this.tabControlMain.Name = "tabControlMain";
			this.tabControlMain.SelectedIndex = 0;
			this.tabControlMain.Size = new System.Drawing.Size(518, 258);
			this.tabControlMain.TabIndex = 0;
			this.tabControlMain.Visible = false;
			this.tabControlMain.Click += new System.EventHandler(this.tabControlMain_Click);
			// 
			// tabPageRALDEVIK_DATAControl
			// 
			this.tabPageRALDEVIK_DATAControl.Controls.Add(this.RALDEVIK_DATARowControl_onTab);
			this.tabPageRALDEVIK_DATAControl.Location = new System.Drawing.Point(4, 22);
			this.tabPageRALDEVIK_DATAControl.Name = "tabPageRALDEVIK_DATAControl";
			this.tabPageRALDEVIK_DATAControl.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageRALDEVIK_DATAControl.Size = new System.Drawing.Size(510, 232);
			this.tabPageRALDEVIK_DATAControl.TabIndex = 0;
			this.tabPageRALDEVIK_DATAControl.Text = "tabPageRALDEVIK_DATAControl";
			this.tabPageRALDEVIK_DATAControl.UseVisualStyleBackColor = true;
			this.tabPageRALDEVIK_DATAControl.Validating += new System.ComponentModel.CancelEventHandler(this.tabPageRALDEVIK_DATAControl_Validating);
			// 
			// RALDEVIK_DATARowControl_onTab
			// 
			this.RALDEVIK_DATARowControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
			this.RALDEVIK_DATARowControl_onTab.Location = new System.Drawing.Point(3, 3);
			this.RALDEVIK_DATARowControl_onTab.Name = "RALDEVIK_DATARowControl_onTab";
			this.RALDEVIK_DATARowControl_onTab.ShowClose = true;
			this.RALDEVIK_DATARowControl_onTab.ShowSave = true;
			this.RALDEVIK_DATARowControl_onTab.Size = new System.Drawing.Size(504, 226);
			this.RALDEVIK_DATARowControl_onTab.TabIndex = 0;
			// 
			// RALDEVIK_DATAControlTab_RO
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.RALDEVIK_DATAControl);
			this.Controls.Add(this.tabControlMain);
			this.Name = "RALDEVIK_DATAControlTab_RO";
			this.Size = new System.Drawing.Size(518, 258);
			this.RALDEVIK_DATAControl.ResumeLayout(false);
			this.tabControlMain.ResumeLayout(false);
			this.tabPageRALDEVIK_DATAControl.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
