/*
 * Puts a list control for the row collection and a tab page holding a single-row editor in the
 * same docked area, and switches between them by toggling their visibility. With a GUI manager,
 * construction builds the child controls once. ShowData then initializes the list either on the
 * calling thread or on a BackgroundWorker, and OnEnd_Loading marshals back to the UI thread to
 * mark the control loaded. The list's external add, edit and view events open the editor, setting
 * it up on first use and switching rows after that. A save in the editor is reported back to the
 * list, and closing the editor shows the list again.
 */
using System;
using System.Resources;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using System.Threading;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Objects.PRIVONEX;
using BELLERIA.GUI.Win.Objects.PRIVONEX;
using BELLERIA.GUI.Win.Objects;
using BELLERIA.GUI.Win.Journal;

namespace BELLERIA.GUI.Win.Objects.PRIVONEX
{
	public class RALDEVIK_HEADER_PREVControlTab : RowCollectionControlBase
	{		
		/// <summary>
		/// Created by the first unsynchronized ShowData call; once it is non-null, later
		/// unsynchronized calls do not start another worker.
		/// </summary>
		private BackgroundWorker init_worker = null;
		private RALDEVIK_HEADER_PREVControlOnTab RALDEVIK_HEADER_PREVControl;
		public delegate void OnEndHandler();
		/// <summary>
		/// Set by InitTabControls, so only the first add, edit or view wires the editor's events;
		/// later rows go through ChangeTabControls and avoid duplicate subscriptions.
		/// </summary>
		private bool tabControlsInited_ = false;
		private IRow last_row = null;
		private TabControl tabControlMain;
		private TabPage tabPageRALDEVIK_HEADER_PREVControl;
		private RALDEVIK_HEADER_PREVRowControl RALDEVIK_HEADER_PREVRowControl_onTab;
		/// <summary>
		/// Guards FDInitializeComponents so InitializeComponent and the language-change
		/// subscriptions run at most once.
		/// </summary>
		private Boolean components_created = false;
		/// <summary>
		/// Last parameters given to doLocalize, kept so laterDoLocalize can apply them once the
		/// child controls exist.
		/// </summary>
		private LocalizeParameters localizeParameters_in = null;
		private bool loaded_ = false;
		private GUIRowCollectionAccess currentAllows = null;
		/// <summary>
		/// Decides in the after-save handler whether the list gets FinishAdd or FinishEdit.
		/// </summary>
		private bool is_new= false;
		private bool is_edit = false;

		#region Component Designer generated code
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;		
		#endregion

		/// <summary>
		/// Passes null for both, so only the designer layout is built.
		/// </summary>
		public RALDEVIK_HEADER_PREVControlTab():this(null, null)
		{

		}

		public RALDEVIK_HEADER_PREVControlTab(IGUIObjectManager guiObjectManager, IDocumentControl documentControl):base()
		{  		
			GUIObjectManager_ = guiObjectManager;
			documentControl_ = documentControl;			

			// In design mode, or without a manager, only the designer layout is built, with no
			// localization or event wiring.
			if (!this.DesignMode && GUIObjectManager_ != null)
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
				Debug.WriteLine("RALDEVIK_HEADER_PREVControlTab - controls created");
				InitializeComponent();

				// Applies parameters that an earlier doLocalize call stored before the controls
				// existed.
				if (localizeParameters_in != null)
					laterDoLocalize();
				this.Localize(new LocalizeParameters(Application.CurrentCulture,false,true,false));

				RALDEVIK_HEADER_PREVControl.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
				RALDEVIK_HEADER_PREVRowControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
				components_created = true;
			}
		}

		void Control_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
		{
			Rise_OnLanguageChanged(sender, e);
		}

		// indicates if FDControls are loaded
		// if not - comes into one-time(!) synchronized initialization - InitializeComponent, Init, ShowData
		public bool Loaded
		{
			get { return loaded_; }
		}

		public void ShowData()
		{
			ShowData(true);
		}
				
		/// <summary>
		/// Once loaded, this only shows the list and hides the editor. Otherwise, true initializes
		/// on the calling thread, and false hands the work to a background worker.
		/// </summary>
		public void ShowData(bool synchronized)
		{
			if (loaded_)
			{
				RALDEVIK_HEADER_PREVControl.Visible = true;
				tabControlMain.Visible = false;
			}
			else if (synchronized)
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

		private void init_worker_DoWork(object sender, DoWorkEventArgs e)
		{
			// A worker thread does not share the UI thread's culture, so the interface culture is
			// set here before controls and resources are initialized on it.
			Application.CurrentCulture = Manager.InterfaceCultureInfo;
			Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
			Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;

			InitFDControls();
		}
		
		private void OnEnd_Loading()
		{
			// When called from the background worker, this posts itself to the UI thread and
			// returns. The flags and Refresh below then run on the control's own thread.
			if (this.InvokeRequired)
			{
				OnEndHandler onEndLoadingDelegate = new OnEndHandler(OnEnd_Loading);
				BeginInvoke(onEndLoadingDelegate);
			}
			else
			{
				RALDEVIK_HEADER_PREVRowControl_onTab.Visible = true;
				loaded_ = true;
				this.Refresh();
				// Item selection is raised only when this control holds focus.
				if (this.Focused)
					Rise_OnItemSelect(new BELLERIA.GUI.GUIEvents.ActiveItemArgument(BELLERIA.GUI.GUIEvents.ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
			}
		}

		private void InitFDControls()
		{
			FDInitializeComponents();	
			checkAllows();
			// Adds a separator only when the layout path lacks a trailing backslash. For example,
			// a path ending in "Layouts" gives "Layouts\PRIVONEX.RALDEVIK_HEADER_PREVTabControl_"
			// plus the document mode plus "_.xml".
			SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\") ? 
				manager_.SessionInfo.PathLayouts + "PRIVONEX.RALDEVIK_HEADER_PREVTabControl_" + documentControl_.Mode + "_.xml" : 
				manager_.SessionInfo.PathLayouts + "\\" + "PRIVONEX.RALDEVIK_HEADER_PREVTabControl_" + documentControl_.Mode + "_.xml";

			// The list is initialized with the read-only flag that checkAllows may just have set,
			// and its handlers are attached before it shows its data.
			this.RALDEVIK_HEADER_PREVControl.InterfaceResourceSet = new ComponentResourceManager(typeof(RALDEVIK_HEADER_PREVControlTab));
			RALDEVIK_HEADER_PREVControl.Init(guiManager_, rowCollection_, documentControl_, readOnly_, true);	
			RALDEVIK_HEADER_PREVControl.OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);
			RALDEVIK_HEADER_PREVControl.OnExternalStartAdd +=new BELLERIA.GUI.GUIEvents.RowEventHandler(RALDEVIK_HEADER_PREVControl_OnExternalStartAdd);
			RALDEVIK_HEADER_PREVControl.OnExternalStartEdit +=new BELLERIA.GUI.GUIEvents.RowEventHandler(RALDEVIK_HEADER_PREVControl_OnExternalStartEdit);
			RALDEVIK_HEADER_PREVControl.OnExternalStartView +=new BELLERIA.GUI.GUIEvents.RowEventHandler(RALDEVIK_HEADER_PREVControl_OnExternalStartView);
			
			Localize(new LocalizeParameters(Application.CurrentCulture, true, true, false, false));			
			RALDEVIK_HEADER_PREVControl.ShowData();

			// Completion is signalled while holding a lock on this instance.
			lock (this)
			{
				OnEnd_Loading();
			}
		}

		/// <summary>
		/// Runs only for the first row opened in the editor. It sets the editor's parent, row and
		/// read-only state, subscribes its events, localizes it, and signals loading as finished.
		/// </summary>
		private void InitTabControls(IRow row)
		{
			FDInitializeComponents();		
			checkAllows();
			this.RALDEVIK_HEADER_PREVRowControl_onTab.InterfaceResourceSet = new ComponentResourceManager(typeof(RALDEVIK_HEADER_PREVControlTab));
			RALDEVIK_HEADER_PREVRowControl_onTab.ParentRowCollectionControl = this;
			RALDEVIK_HEADER_PREVRowControl_onTab.Init(guiManager_, row, rowCollection_, documentControl_, readOnly_);
			RALDEVIK_HEADER_PREVRowControl_onTab.OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);
			RALDEVIK_HEADER_PREVRowControl_onTab.OnLanguageChanged +=new BELLERIA.GUI.GUIEvents.LanguageChanged(RALDEVIK_HEADER_PREVRowControl_onTab_OnLanguageChanged);
			RALDEVIK_HEADER_PREVRowControl_onTab.OnClose += new EventHandler(RALDEVIK_HEADER_PREVRowControl_onTab_OnClose);
			RALDEVIK_HEADER_PREVRowControl_onTab.OnAfterSave += new BELLERIA.GUI.GUIEvents.RowEventHandler(RALDEVIK_HEADER_PREVRowControl_onTab_OnAfterSave);

			Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false, true));

			tabControlsInited_ = true;
			OnEnd_Loading();
		}

		/// <summary>
		/// Reuses the editor already wired up, passing the current read-only state, and brings its
		/// tab page to the front.
		/// </summary>
		private void ChangeTabControls(IRow row)
		{			
			RALDEVIK_HEADER_PREVRowControl_onTab.ChangeRow(row,ReadOnly);
			tabControlMain.SelectedTab = tabPageRALDEVIK_HEADER_PREVControl;
		}

		/// <summary>
		/// Looks the allowances up only until they are found. If the collection is listed and the
		/// control is not already read-only, read-only becomes the opposite of AllowEdit. This step
		/// can set read-only but never clears it.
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

		private void Piece_OnItemSelect(object sender, BELLERIA.GUI.GUIEvents.ActiveItemArgument e)
		{
			Rise_OnItemSelect(e);
		}

		/// <summary>
		/// Stores the request and applies it now only if the child controls exist. Otherwise
		/// FDInitializeComponents applies it after creating them.
		/// </summary>
		protected override void doLocalize(BELLERIA.GUI.Win.LocalizeParameters localizeParameters)
		{
			localizeParameters_in = localizeParameters;
			if (components_created)
				laterDoLocalize();
		}

		private void laterDoLocalize()
		{
			// The resource manager supplies the tab page caption, while the two child controls
			// localize themselves.
			ComponentResourceManager resources = new ComponentResourceManager(typeof(RALDEVIK_HEADER_PREVControlTab));
			RALDEVIK_HEADER_PREVControl.Localize(localizeParameters_in);
			resources.ApplyResources(this.tabPageRALDEVIK_HEADER_PREVControl, "tabPageRALDEVIK_HEADER_PREVControl");
			RALDEVIK_HEADER_PREVRowControl_onTab.Localize(localizeParameters_in);
		}


		private void RALDEVIK_HEADER_PREVControl_OnExternalStartAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			last_row = e.Row;

			// Marks a new row, so the next save calls FinishAdd.
			is_new = true;
			is_edit = false;

			if (!tabControlsInited_)
				InitTabControls(e.Row);
			else
				ChangeTabControls(e.Row);

			RALDEVIK_HEADER_PREVControl.Visible = false;
			tabControlMain.Visible = true;
			RALDEVIK_HEADER_PREVRowControl_onTab.Focus();
		}

		private void RALDEVIK_HEADER_PREVControl_OnExternalStartEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			last_row = e.Row;

			// Marks an edit, so saves call FinishEdit.
			is_new = false;
			is_edit = true;

			if (!tabControlsInited_)
				InitTabControls(e.Row);
			else
				ChangeTabControls(e.Row);

			RALDEVIK_HEADER_PREVControl.Visible = false;
			tabControlMain.Visible = true;
			RALDEVIK_HEADER_PREVRowControl_onTab.Focus();
		}

		private void RALDEVIK_HEADER_PREVControl_OnExternalStartView(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			last_row = e.Row;

			// View sets the same flags as edit, so a save made after a view also calls FinishEdit.
			is_new = false;
			is_edit = true;

			if (!tabControlsInited_)
				InitTabControls(e.Row);
			else
				ChangeTabControls(e.Row);

			RALDEVIK_HEADER_PREVControl.Visible = false;
			tabControlMain.Visible = true;
			RALDEVIK_HEADER_PREVRowControl_onTab.Focus();
		}

		/// <summary>
		/// After a new row's first save, is_new is cleared, so later saves in the same session call
		/// FinishEdit.
		/// </summary>
		private void RALDEVIK_HEADER_PREVRowControl_onTab_OnAfterSave(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			if (is_new)
			{
				RALDEVIK_HEADER_PREVControl.FinishAdd(e.Row,DialogResult.OK);
				is_new = false;
			}
			else
				RALDEVIK_HEADER_PREVControl.FinishEdit(e.Row,DialogResult.OK);

		}

		/// <summary>
		/// Clears the row state and returns to the list.
		/// </summary>
		private void RALDEVIK_HEADER_PREVRowControl_onTab_OnClose(object sender, EventArgs e)
		{
			last_row = null;

			is_new = false;
			is_edit = false;

			RALDEVIK_HEADER_PREVControl.Visible = true;
			tabControlMain.Visible = false;
		}

		private void tabPageRALDEVIK_HEADER_PREVControl_Validating(object sender, CancelEventArgs e)
		{
			// No check is made before loading finishes. After that, leaving the page is cancelled
			// when the editor refuses to give up its row.
			if (!loaded_)
				return;
			if (!RALDEVIK_HEADER_PREVRowControl_onTab.CanChangeRow())
				e.Cancel = true;
		}

		private void tabControlMain_Click(object sender, EventArgs e)
		{

		}

		/// <summary>
		/// A new collection goes to the list and switches the view back to it.
		/// </summary>
		public override void ChangeRowCollection(IRowCollection rowCollection)
		{
			base.ChangeRowCollection(rowCollection);
			RALDEVIK_HEADER_PREVControl.ChangeRowCollection(rowCollection);
			RALDEVIK_HEADER_PREVControl.Visible = true;
			tabControlMain.Visible = false;
		}

		/// <summary>
		/// Only the base row and the view change; the editor keeps its current row until the next
		/// add, edit or view.
		/// </summary>
		public override void ChangeRow(IRow row)
		{
			base.ChangeRow(row);
			RALDEVIK_HEADER_PREVControl.Visible = true;
			tabControlMain.Visible = false;
		}

		private void RALDEVIK_HEADER_PREVRowControl_onTab_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
		{
			Rise_OnLanguageChanged(sender, e);
		}

		#region Component Designer generated code

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Only the designer container is disposed here; the remaining cleanup is left to the
			// base class.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_HEADER_PREVControlTab));
			this.RALDEVIK_HEADER_PREVControl = new RALDEVIK_HEADER_PREVControlOnTab(this.GUIObjectManager, this.DocumentControl);
			this.tabControlMain = new System.Windows.Forms.TabControl();
			this.tabPageRALDEVIK_HEADER_PREVControl = new System.Windows.Forms.TabPage();
			this.tabPageRALDEVIK_HEADER_PREVControl.SuspendLayout();
			this.RALDEVIK_HEADER_PREVRowControl_onTab = new RALDEVIK_HEADER_PREVRowControl(this.GUIObjectManager);
			this.tabControlMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// RALDEVIK_HEADER_PREVControl
			// 
			this.RALDEVIK_HEADER_PREVControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.RALDEVIK_HEADER_PREVControl.ExternalRowEditor = true;
			this.RALDEVIK_HEADER_PREVControl.Location = new System.Drawing.Point(0, 0);
			this.RALDEVIK_HEADER_PREVControl.Name = "RALDEVIK_HEADER_PREVControl";
			this.RALDEVIK_HEADER_PREVControl.Size = new System.Drawing.Size(518, 258);
			this.RALDEVIK_HEADER_PREVControl.TabIndex = 0;
			this.RALDEVIK_HEADER_PREVControl.Visible = true;
			// 
			// tabControlMain
			// 
			this.tabControlMain.Controls.Add(this.tabPageRALDEVIK_HEADER_PREVControl);
			this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControlMain.Location = new System.Drawing.Point(0, 0);
			this.tabControlMain.Name = "tabControlMain";
			this.tabControlMain.SelectedIndex = 0;
			this.tabControlMain.Size = new System.Drawing.Size(518, 258);
			this.tabControlMain.TabIndex = 0;
			this.tabControlMain.Visible = false;
			this.tabControlMain.Click += new System.EventHandler(this.tabControlMain_Click);
			// 
			// tabPageRALDEVIK_HEADER_PREVControl
			// 
			this.tabPageRALDEVIK_HEADER_PREVControl.Controls.Add(this.RALDEVIK_HEADER_PREVRowControl_onTab);
			this.tabPageRALDEVIK_HEADER_PREVControl.Location = new System.Drawing.Point(4, 22);
			this.tabPageRALDEVIK_HEADER_PREVControl.Name = "tabPageRALDEVIK_HEADER_PREVControl";
			this.tabPageRALDEVIK_HEADER_PREVControl.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageRALDEVIK_HEADER_PREVControl.Size = new System.Drawing.Size(510, 232);
			this.tabPageRALDEVIK_HEADER_PREVControl.TabIndex = 0;
			this.tabPageRALDEVIK_HEADER_PREVControl.Text = "tabPageRALDEVIK_HEADER_PREVControl";
			this.tabPageRALDEVIK_HEADER_PREVControl.UseVisualStyleBackColor = true;
			this.tabPageRALDEVIK_HEADER_PREVControl.Validating += new System.ComponentModel.CancelEventHandler(this.tabPageRALDEVIK_HEADER_PREVControl_Validating);
			// 
			// RALDEVIK_HEADER_PREVRowControl_onTab
			// 
			this.RALDEVIK_HEADER_PREVRowControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
			this.RALDEVIK_HEADER_PREVRowControl_onTab.Location = new System.Drawing.Point(3, 3);
			this.RALDEVIK_HEADER_PREVRowControl_onTab.Name = "RALDEVIK_HEADER_PREVRowControl_onTab";
			this.RALDEVIK_HEADER_PREVRowControl_onTab.ShowClose = true;
			this.RALDEVIK_HEADER_PREVRowControl_onTab.ShowSave = true;
			this.RALDEVIK_HEADER_PREVRowControl_onTab.Size = new System.Drawing.Size(504, 226);
			this.RALDEVIK_HEADER_PREVRowControl_onTab.TabIndex = 0;
			// 
			// RALDEVIK_HEADER_PREVControlTab
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.RALDEVIK_HEADER_PREVControl);
			this.Controls.Add(this.tabControlMain);
			this.Name = "RALDEVIK_HEADER_PREVControlTab";
			this.Size = new System.Drawing.Size(518, 258);
			this.RALDEVIK_HEADER_PREVControl.ResumeLayout(false);
			this.tabControlMain.ResumeLayout(false);
			this.tabPageRALDEVIK_HEADER_PREVControl.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion
	}
}
