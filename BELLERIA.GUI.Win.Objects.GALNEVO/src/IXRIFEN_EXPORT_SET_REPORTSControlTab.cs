/*
 * Shows one row collection either as a list control or as a row editor on a single tab page,
 * switching which of the two is visible. ShowData loads the list either on the calling thread or
 * on a BackgroundWorker. Either way it runs InitFDControls, which ends in OnEnd_Loading on the UI
 * thread and sets loaded_. When the list raises its external add, edit or view events, the editor
 * is built on first use and reused afterwards, and the list is hidden. Saving reports back to the
 * list as FinishAdd or FinishEdit, and closing shows the list again. Localization requested before
 * the child controls exist is stored and applied once they are built.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.Diagnostics;

using BELLERIA.BLL.Document;
using BELLERIA.GUI;
using BELLERIA.GUI.GUIEvents;
using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;
using BELLERIA.GUI.Win;
using BELLERIA.GUI.Win.Common;

namespace BELLERIA.GUI.Win.Objects.GALNEVO
{
	public class IXRIFEN_EXPORT_SET_REPORTSControlTab : BELLERIA.GUI.Win.RowCollectionControlBase
	{

		/// <summary>
		/// Lets OnEnd_Loading pass itself to Invoke when it is called off the UI thread.
		/// </summary>
		public delegate void OnEndHandler();// Объявляем тип - делегат обработчика события

		private BELLERIA.GUI.Win.Objects.GALNEVO.IXRIFEN_EXPORT_SET_REPORTSControlOnTab IXRIFEN_EXPORT_SET_REPORTSControl;
		private System.Windows.Forms.TabControl tabControlMain;
		private System.Windows.Forms.TabPage tabPageIXRIFEN_EXPORT_SET_REPORTSControl;

		private BELLERIA.GUI.Win.Objects.GALNEVO.IXRIFEN_EXPORT_SET_REPORTSRowControl IXRIFEN_EXPORT_SET_REPORTSRowControl_onTab;


		/// <summary>
		/// A null manager sends the chained constructor to its plain InitializeComponent branch,
		/// which the designer needs.
		/// </summary>
		public IXRIFEN_EXPORT_SET_REPORTSControlTab()
			: this(null, null)
		{

		}

        

		/// <summary>
		/// Created by the first asynchronous ShowData and reset to null only when the load fails,
		/// so a successful background load is never started a second time.
		/// </summary>
		private BackgroundWorker init_worker = null;

		/// <summary>
		/// Set by InitTabControls; later add, edit or view events reuse the editor through
		/// ChangeTabControls instead of building it again.
		/// </summary>
		private bool tabControlsInited_ = false;

		/// <summary>
		/// Row last opened in the editor; cleared when the editor closes.
		/// </summary>
		private BELLERIA.BLL.Document.IRow last_row = null;

		/// <summary>
		/// Guards FDInitializeComponents so child controls and their language handlers are created
		/// only once.
		/// </summary>
		private bool components_created = false;

		/// <summary>
		/// Latest parameters passed to doLocalize, kept so they can be applied once the child
		/// controls exist.
		/// </summary>
		private BELLERIA.GUI.Win.LocalizeParameters localizeParameters_in = null;

		/// <summary>
		/// Becomes true in OnEnd_Loading; ShowData and the tab page's Validating handler check it.
		/// </summary>
		private bool loaded_ = false;

		/// <summary>
		/// Access entry cached on the first successful lookup in checkAllows; later calls skip the
		/// lookup.
		/// </summary>
		private GUIRowCollectionAccess currentAllows = null;

		/// <summary>
		/// Chooses FinishAdd over FinishEdit after a save; it is cleared after the first save of a
		/// new row.
		/// </summary>
		private bool is_new = false;
		private bool is_edit = false;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;


		/// <summary>
		/// With a manager and outside design mode, controls are built through the guarded
		/// FDInitializeComponents; otherwise InitializeComponent runs directly, as the designer
		/// requires.
		/// </summary>
		public IXRIFEN_EXPORT_SET_REPORTSControlTab( IGUIObjectManager guiObjectManager,IDocumentControl documentControl)
		{

#region Initialize

			GUIObjectManager_ = guiObjectManager;
			documentControl_ = documentControl;

			if (!DesignMode &&  GUIObjectManager_ != null)
			{
				FDInitializeComponents();
			}
			else
			{// Required designer support

				InitializeComponent();
			}

            
		}

		/// <summary>
		/// Builds the controls first so that stored localization can be applied to them; the flag
		/// is set last.
		/// </summary>
		private void FDInitializeComponents()
		{
			if (!components_created)
			{
				Debug.WriteLine("IXRIFEN_EXPORT_SET_REPORTSControlTab - controls created");
				InitializeComponent();

				if( localizeParameters_in != null) laterDoLocalize();
				this.Localize( new BELLERIA.GUI.Win.LocalizeParameters( Application.CurrentCulture, false, true, false));

				// Language changes in either child control are passed on as this control's own
				// event.
				this.IXRIFEN_EXPORT_SET_REPORTSControl.OnLanguageChanged +=new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);;
				this.IXRIFEN_EXPORT_SET_REPORTSRowControl_onTab.OnLanguageChanged +=new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);;
				components_created = true;
			}
		}

		private void Control_OnLanguageChanged(object sender,LanguageChangedArgument e)
		{
			Rise_OnLanguageChanged(sender,e);
		}

#endregion Initialize

#region Properties

		public bool Loaded
		{
			get
			{
				return loaded_;
			}
		}
#endregion Properties

#region Methods

		public void ShowData()
		{
			ShowData(true);
		}

		/// <summary>
		/// Three cases. If already loaded, it just shows the list. With synchronized true, it loads
		/// on the caller's thread. With false, it starts a background load, unless a worker already
		/// exists.
		/// </summary>
		public void ShowData( bool synchronized)
		{
			if( loaded_)
			{
				IXRIFEN_EXPORT_SET_REPORTSControl.Visible = true;
				tabControlMain.Visible = false;
			}
			else if( synchronized)
			{
				InitFDControls();
			}
			else
			{
				if( init_worker == null)
				{
					init_worker = new BackgroundWorker();
					init_worker.DoWork += new DoWorkEventHandler(init_worker_DoWork);
					init_worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(init_worker_RunWorkerCompleted);
					init_worker.RunWorkerAsync();
				}
			}
		}

		/// <summary>
		/// Runs on a worker thread, so that thread's cultures are set to the interface culture
		/// before loading controls and resources there.
		/// </summary>
		void init_worker_DoWork(object sender, DoWorkEventArgs e)
		{
			System.Windows.Forms.Application.CurrentCulture = Manager.InterfaceCultureInfo;
			System.Threading.Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
			System.Threading.Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;
			InitFDControls();
		}

		/// <summary>
		/// Errors thrown in DoWork arrive here; clearing init_worker lets a later ShowData(false)
		/// start a new worker.
		/// </summary>
		private void init_worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			if( e.Error != null)
			{
				init_worker = null;
				Application.OnThreadException(e.Error);
			}
		}

		/// <summary>
		/// Реотображение данных в метках и других контроллерах после 
		/// успешной загрузки в противном случае !
		/// </summary>
		private void OnEnd_Loading()
		{
			// In the background path this is reached from the worker thread; Invoke runs the same
			// method again on the UI thread and waits for it.
			if (this.InvokeRequired == true)
			{// Если вызывают из чужого потока
				OnEndHandler se = new OnEndHandler(OnEnd_Loading);
				this.Invoke(se, new object[] { });// Вызываем делегат из этого потока
			}
			else
			{// Если вызывают из своего потока
				IXRIFEN_EXPORT_SET_REPORTSRowControl_onTab.Visible = true;
				loaded_ = true;
				Refresh();
				// Reports this control as the active item only when it has focus.
				if( Focused) Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl,this));
			}
		}

		/// <summary>
		/// Layout file of the tab, one per document mode, in the session's layout folder (as the RO
		/// and EDIT variants of this tab name it).
		/// </summary>
		private string ManagerSettingsFile
		{
			get
			{
				// For example, PathLayouts "L" and Mode M give
				// "L\GALNEVO.IXRIFEN_EXPORT_SET_REPORTSTabControl_M_.xml", and "L\" gives the same
				// path.
				return manager_.SessionInfo.PathLayouts.EndsWith("\\") ? manager_.SessionInfo.PathLayouts + "GALNEVO.IXRIFEN_EXPORT_SET_REPORTSTabControl_" + documentControl_.Mode + "_.xml" : manager_.SessionInfo.PathLayouts + "\\GALNEVO.IXRIFEN_EXPORT_SET_REPORTSTabControl_" + documentControl_.Mode + "_.xml";
			}
		}

		/// <summary>
		/// checkAllows runs before Init so that ReadOnly already reflects the collection's
		/// AllowEdit right when it is passed to the list.
		/// </summary>
		private void InitFDControls()
		{

			FDInitializeComponents();

			checkAllows();
			SettingsFile = ManagerSettingsFile;

			((LocalizableControlBase)IXRIFEN_EXPORT_SET_REPORTSControl).InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(IXRIFEN_EXPORT_SET_REPORTSControlTab));

			IXRIFEN_EXPORT_SET_REPORTSControl.Init(guiManager_, rowCollection_, documentControl_, ReadOnly,true);
#region Item actions

			IXRIFEN_EXPORT_SET_REPORTSControl.OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);
			IXRIFEN_EXPORT_SET_REPORTSControl.OnExternalStartAdd += new RowEventHandler(IXRIFEN_EXPORT_SET_REPORTSControl_OnExternalStartAdd);
			IXRIFEN_EXPORT_SET_REPORTSControl.OnExternalStartEdit += new RowEventHandler(IXRIFEN_EXPORT_SET_REPORTSControl_OnExternalStartEdit);
			IXRIFEN_EXPORT_SET_REPORTSControl.OnExternalStartView += new RowEventHandler(IXRIFEN_EXPORT_SET_REPORTSControl_OnExternalStartView);


#endregion Item actions          


			Localize(new LocalizeParameters(Application.CurrentCulture, true, true, false, false));

			IXRIFEN_EXPORT_SET_REPORTSControl.ShowData();

			lock (this)
			{
				OnEnd_Loading();
			}

		}

		/// <summary>
		/// Subscribes the editor's events, so it must run only once; tabControlsInited_ sends later
		/// rows to ChangeTabControls.
		/// </summary>
		private void InitTabControls( BELLERIA.BLL.Document.IRow row)
		{

			FDInitializeComponents();

			checkAllows();

#region Row controls init
			IXRIFEN_EXPORT_SET_REPORTSRowControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(IXRIFEN_EXPORT_SET_REPORTSControlTab));

			IXRIFEN_EXPORT_SET_REPORTSRowControl_onTab.ParentRowCollectionControl = this;
			IXRIFEN_EXPORT_SET_REPORTSRowControl_onTab.Init( guiManager_,row, rowCollection_,documentControl_,readOnly_);


			IXRIFEN_EXPORT_SET_REPORTSRowControl_onTab.OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);
			IXRIFEN_EXPORT_SET_REPORTSRowControl_onTab.OnLanguageChanged += new LanguageChanged(IXRIFEN_EXPORT_SET_REPORTSRowControl_onTab_OnLanguageChanged);
			IXRIFEN_EXPORT_SET_REPORTSRowControl_onTab.OnClose +=new EventHandler(IXRIFEN_EXPORT_SET_REPORTSRowControl_onTab_OnClose);
			IXRIFEN_EXPORT_SET_REPORTSRowControl_onTab.OnAfterSave +=new RowEventHandler(IXRIFEN_EXPORT_SET_REPORTSRowControl_onTab_OnAfterSave);


#endregion Row controls init

			Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false,true));

			tabControlsInited_ = true;

			OnEnd_Loading();

		}

		/// <summary>
		/// Reloads the existing editor with the row, using the current read-only state, and selects
		/// its tab page.
		/// </summary>
		private void ChangeTabControls( BELLERIA.BLL.Document.IRow row)
		{

			IXRIFEN_EXPORT_SET_REPORTSRowControl_onTab.ChangeRow( row,ReadOnly);
			tabControlMain.SelectedTab = tabPageIXRIFEN_EXPORT_SET_REPORTSControl;



		}

		/// <summary>
		/// Returns true once an access entry is known. It can only make the control read-only, when
		/// AllowEdit is false, and never clears readOnly_. With no document control it returns
		/// false and changes nothing.
		/// </summary>
		private bool checkAllows()
		{
			if( currentAllows == null)
			{
				if( documentControl_ != null)
				{
					if( documentControl_.AllowedCollections.ContainsKey(typeName_))
					{
						currentAllows = (GUIRowCollectionAccess)documentControl_.AllowedCollections[rowCollection_.TypeName];
						if( !readOnly_)
						{
							readOnly_ = !currentAllows.AllowEdit;
						}

					}

				}

			}
			if( currentAllows != null) return true;
			else return false;
			
		}

		private void Piece_OnItemSelect(object sender,ActiveItemArgument e)
		{
			Rise_OnItemSelect(e);
		}

		/// <summary>
		/// Applies the parameters at once if the controls exist; otherwise FDInitializeComponents
		/// applies them later.
		/// </summary>
		protected override void doLocalize(BELLERIA.GUI.Win.LocalizeParameters localizeParameters)
		{
			localizeParameters_in = localizeParameters;
			if( components_created) laterDoLocalize();


		}

		/// <summary>
		/// Uses the parameters stored by doLocalize for both child controls and reloads the tab
		/// page's resources.
		/// </summary>
		private void laterDoLocalize()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IXRIFEN_EXPORT_SET_REPORTSControlTab));


			((LocalizableControlBase)IXRIFEN_EXPORT_SET_REPORTSControl).Localize( localizeParameters_in);

			resources.ApplyResources(tabPageIXRIFEN_EXPORT_SET_REPORTSControl, "tabPageIXRIFEN_EXPORT_SET_REPORTSControl");

			IXRIFEN_EXPORT_SET_REPORTSRowControl_onTab.Localize( localizeParameters_in);


		}

		/// <summary>
		/// Marks the editor session as a new row, then opens the editor in place of the list and
		/// focuses it.
		/// </summary>
		private void IXRIFEN_EXPORT_SET_REPORTSControl_OnExternalStartAdd(object sender,RowEventArgument e)
		{
			last_row = e.Row;
			is_new = true;
			is_edit = false;


			if( tabControlsInited_)
				ChangeTabControls(e.Row);
			else
				InitTabControls(e.Row);


			IXRIFEN_EXPORT_SET_REPORTSControl.Visible = false;
			tabControlMain.Visible = true;


			IXRIFEN_EXPORT_SET_REPORTSRowControl_onTab.Focus();
		}

		/// <summary>
		/// Same as add, except a later save is reported to the list as FinishEdit.
		/// </summary>
		private void IXRIFEN_EXPORT_SET_REPORTSControl_OnExternalStartEdit(object sender,RowEventArgument e)
		{
			last_row = e.Row;
			is_new = false;
			is_edit = true;

			if( tabControlsInited_)
				ChangeTabControls(e.Row);
			else
				InitTabControls(e.Row);


			IXRIFEN_EXPORT_SET_REPORTSControl.Visible = false;
			tabControlMain.Visible = true;

			IXRIFEN_EXPORT_SET_REPORTSRowControl_onTab.Focus();
		}
		/// <summary>
		/// Sets the same flags as edit; whether the row can be changed depends only on the
		/// read-only state passed to the editor.
		/// </summary>
		private void IXRIFEN_EXPORT_SET_REPORTSControl_OnExternalStartView(object sender,RowEventArgument e)
		{
			last_row = e.Row;
			is_new = false;
			is_edit = true;
			if( tabControlsInited_)
				ChangeTabControls(e.Row);
			else
				InitTabControls(e.Row);


			IXRIFEN_EXPORT_SET_REPORTSControl.Visible = false;
			tabControlMain.Visible = true;


			IXRIFEN_EXPORT_SET_REPORTSRowControl_onTab.Focus();
		}

		/// <summary>
		/// Saves of a new row go to FinishAdd only once; after is_new is cleared, further saves go
		/// to FinishEdit.
		/// </summary>
		private void IXRIFEN_EXPORT_SET_REPORTSRowControl_onTab_OnAfterSave(object sender,RowEventArgument e)
		{
			if( is_new)
			{
				IXRIFEN_EXPORT_SET_REPORTSControl.FinishAdd( e.Row, System.Windows.Forms.DialogResult.OK);
				is_new = false;
			}
			else
				IXRIFEN_EXPORT_SET_REPORTSControl.FinishEdit( e.Row,System.Windows.Forms.DialogResult.OK);
		}
		/// <summary>
		/// Ends the editor session and brings back the list.
		/// </summary>
		private void IXRIFEN_EXPORT_SET_REPORTSRowControl_onTab_OnClose(object sender,EventArgs e)
		{
			last_row = null;
			is_new = false;
			is_edit = false;

			IXRIFEN_EXPORT_SET_REPORTSControl.Visible = true;
			tabControlMain.Visible = false;
		}

		/// <summary>
		/// Before loading, nothing is checked. After loading, leaving the tab page is cancelled
		/// when the editor refuses to give up its current row.
		/// </summary>
		private void tabPageIXRIFEN_EXPORT_SET_REPORTSControl_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if( !loaded_)
				return;



			if( !IXRIFEN_EXPORT_SET_REPORTSRowControl_onTab.CanChangeRow())
				e.Cancel = true;

		}

		private void tabControlMain_Click(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Passes the new collection to the list and returns to the list view, hiding any open
		/// editor.
		/// </summary>
		public override void ChangeRowCollection( IRowCollection rowCollection)
		{

			base.ChangeRowCollection(rowCollection);

			IXRIFEN_EXPORT_SET_REPORTSControl.ChangeRowCollection(rowCollection);

			IXRIFEN_EXPORT_SET_REPORTSControl.Visible = true;
			tabControlMain.Visible = false;

		}
		/// <summary>
		/// Returns to the list view after the base class takes the row.
		/// </summary>
		public override void ChangeRow( IRow row)
		{

			base.ChangeRow(row);

			IXRIFEN_EXPORT_SET_REPORTSControl.Visible = true;
			tabControlMain.Visible = false;


		}

		private void IXRIFEN_EXPORT_SET_REPORTSRowControl_onTab_OnLanguageChanged(object sender,LanguageChangedArgument e)
		{
			Rise_OnLanguageChanged(sender,e);
		}

#endregion Methods

#region Dispose

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only the designer container is disposed here; the rest is left to the base class.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
#endregion Dispose

#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IXRIFEN_EXPORT_SET_REPORTSControlTab));
			this.IXRIFEN_EXPORT_SET_REPORTSControl = new BELLERIA.GUI.Win.Objects.GALNEVO.IXRIFEN_EXPORT_SET_REPORTSControlOnTab(GUIObjectManager,DocumentControl);
			this.tabControlMain = new System.Windows.Forms.TabControl();
			this.tabPageIXRIFEN_EXPORT_SET_REPORTSControl = new System.Windows.Forms.TabPage();
			this.tabPageIXRIFEN_EXPORT_SET_REPORTSControl.SuspendLayout();
			this.IXRIFEN_EXPORT_SET_REPORTSRowControl_onTab = new BELLERIA.GUI.Win.Objects.GALNEVO.IXRIFEN_EXPORT_SET_REPORTSRowControl(GUIObjectManager);
			this.tabControlMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// IXRIFEN_EXPORT_SET_REPORTSControl
			// 
			this.IXRIFEN_EXPORT_SET_REPORTSControl.Dock = DockStyle.Fill;
			this.IXRIFEN_EXPORT_SET_REPORTSControl.ExternalRowEditor = true;
			this.IXRIFEN_EXPORT_SET_REPORTSControl.Location = new System.Drawing.Point(0, 0);
			this.IXRIFEN_EXPORT_SET_REPORTSControl.Name = "IXRIFEN_EXPORT_SET_REPORTSControl";
			this.IXRIFEN_EXPORT_SET_REPORTSControl.Size = new System.Drawing.Size(518, 258);
			this.IXRIFEN_EXPORT_SET_REPORTSControl.TabIndex = 0;
			this.IXRIFEN_EXPORT_SET_REPORTSControl.Visible = true;
			// 
			// tabControlMain
			// 
			this.tabControlMain.Controls.Add(this.tabPageIXRIFEN_EXPORT_SET_REPORTSControl);
			this.tabControlMain.Dock = DockStyle.Fill;
			this.tabControlMain.Location = new System.Drawing.Point(0,0);
			this.tabControlMain.Name = "tabControlMain";
			this.tabControlMain.SelectedIndex = 0;
			this.tabControlMain.Size = new System.Drawing.Size(518, 258);
			this.tabControlMain.TabIndex = 0;
			this.tabControlMain.Visible = false;
			this.tabControlMain.Click += new System.EventHandler(this.tabControlMain_Click);
			// 
			// tabPageIXRIFEN_EXPORT_SET_REPORTSControl
			// 
			this.tabPageIXRIFEN_EXPORT_SET_REPORTSControl.Controls.Add(this.IXRIFEN_EXPORT_SET_REPORTSRowControl_onTab);
			this.tabPageIXRIFEN_EXPORT_SET_REPORTSControl.Location = new System.Drawing.Point(4, 22);
			this.tabPageIXRIFEN_EXPORT_SET_REPORTSControl.Name = "tabPageIXRIFEN_EXPORT_SET_REPORTSControl";
			this.tabPageIXRIFEN_EXPORT_SET_REPORTSControl.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageIXRIFEN_EXPORT_SET_REPORTSControl.Size = new System.Drawing.Size(510, 232);
			this.tabPageIXRIFEN_EXPORT_SET_REPORTSControl.TabIndex = 0;
			this.tabPageIXRIFEN_EXPORT_SET_REPORTSControl.Text = "tabPageIXRIFEN_EXPORT_SET_REPORTSControl";
			this.tabPageIXRIFEN_EXPORT_SET_REPORTSControl.UseVisualStyleBackColor = true;
			this.tabPageIXRIFEN_EXPORT_SET_REPORTSControl.Validating += new System.ComponentModel.CancelEventHandler(this.tabPageIXRIFEN_EXPORT_SET_REPORTSControl_Validating);
			// 
			// IXRIFEN_EXPORT_SET_REPORTSRowControl_onTab
			// 
			this.IXRIFEN_EXPORT_SET_REPORTSRowControl_onTab.Dock = DockStyle.Fill;
			this.IXRIFEN_EXPORT_SET_REPORTSRowControl_onTab.Location = new System.Drawing.Point(3, 3);
			this.IXRIFEN_EXPORT_SET_REPORTSRowControl_onTab.Name = "IXRIFEN_EXPORT_SET_REPORTSRowControl_onTab";
			this.IXRIFEN_EXPORT_SET_REPORTSRowControl_onTab.ShowClose = true;
			this.IXRIFEN_EXPORT_SET_REPORTSRowControl_onTab.ShowSave = true;
			this.IXRIFEN_EXPORT_SET_REPORTSRowControl_onTab.Size = new System.Drawing.Size(504, 226);
			this.IXRIFEN_EXPORT_SET_REPORTSRowControl_onTab.TabIndex = 0;
			// 
			// IXRIFEN_EXPORT_SET_REPORTSControlTab
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.IXRIFEN_EXPORT_SET_REPORTSControl);
			this.Controls.Add(this.tabControlMain);
			this.Name = "IXRIFEN_EXPORT_SET_REPORTSControlTab";
			this.Size = new System.Drawing.Size(518, 258);
			this.IXRIFEN_EXPORT_SET_REPORTSControl.ResumeLayout(false);
			this.tabControlMain.ResumeLayout(false);
			this.tabPageIXRIFEN_EXPORT_SET_REPORTSControl.ResumeLayout(false);
			this.ResumeLayout(false);

		}
#endregion
	}
}
