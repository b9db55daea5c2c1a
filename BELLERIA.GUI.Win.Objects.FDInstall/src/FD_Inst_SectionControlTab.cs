/*
 * Shows a collection of install-section rows in a list editor and, when that list asks to add,
 * edit or view a row, hides the list and shows a two-page tab control instead. The first page
 * holds a single-row editor, and the second holds that row's nested file collection. Child
 * controls are created once by FDInitializeComponents. ShowData loads them either on the calling
 * thread or on a BackgroundWorker, and OnEnd_Loading brings completion back to the UI thread and
 * sets loaded_. The handlers share last_row, is_new and the per-tab init flags, and localization
 * requests wait in localizeParameters_in until the controls exist.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

using BELLERIA.BLL.Document;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Common.ObjectRights;
using BELLERIA.BLL.Objects.FDInstall;
using BELLERIA.BLL.Common.Utils;
using System.Resources;
using BELLERIA.GUI.Win.Common;

namespace BELLERIA.GUI.Win.Objects.FDInstall
{
	public class FD_Inst_SectionControlTab : RowCollectionControlBase
	{
		/// <summary>
		/// Signature used to re-enter OnEnd_Loading through Invoke when it is reached from a worker
		/// thread.
		/// </summary>
		public delegate void OnEndHandler();
		//-----------------------------------------------------------------
		BackgroundWorker init_worker = null;
		//-----------------------------------------------------------------
		private FD_Inst_SectionControlOnTab FD_Inst_SectionControl;
		private System.Windows.Forms.TabControl tabControlMain;
		private System.Windows.Forms.TabPage tabPageFD_Inst_SectionControl;
		private System.Windows.Forms.TabPage tabPageFD_Inst_Sec_Files;
		//-----------------------------------------------------------------
		private bool tabControlsInited_ = false;
		/// <summary>
		/// Row open in the tab editor: set by the start-add, start-edit and start-view handlers,
		/// cleared on close, and read when the files page is entered.
		/// </summary>
		private IRow last_row = null;
		//-----------------------------------------------------------------
		bool components_created = false;
		/// <summary>
		/// Last parameters passed to doLocalize, kept so laterDoLocalize can apply them once the
		/// child controls exist.
		/// </summary>
		LocalizeParameters localizeParameters_in = null;

		private FD_Inst_SectionRowControl FD_Inst_SectionRowControl_onTab; 

		/// <summary>
		/// Becomes true after the first InitFD_Inst_Sec_FilesTab; later entries to the files page
		/// only swap its collection.
		/// </summary>
		bool FD_Inst_Sec_FilesTabInited = false;
		private FD_Inst_Sec_FilesControlTab FD_Inst_Sec_FilesControl_onTab;

		//-----------------------------------------------------------------
		bool loaded_ = false;
		/// <summary>
		/// Access rights for this collection, looked up lazily and cached by checkAllows.
		/// </summary>
		GUIRowCollectionAccess currentAllows = null;
		/// <summary>
		/// Decides whether a save in the row editor ends as FinishAdd or FinishEdit.
		/// </summary>
		private bool is_new = false;
		private bool is_edit = false;

		private System.ComponentModel.IContainer components = null;

		//---------------------------------------------------------------------------
		public FD_Inst_SectionControlTab () : this ( null, null )
		{
		}
    	
	
		//---------------------------------------------------------------------------
		public FD_Inst_SectionControlTab( IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
		{
			// Assigned before any components are built, because InitializeComponent passes
			// GUIObjectManager and DocumentControl to the child controls' constructors.
			GUIObjectManager_ = guiObjectManager;
			documentControl_ = documentControl;

			// In the designer or without a manager, only InitializeComponent runs, so
			// components_created stays false and no language-change handlers are attached.
			if ( ! this.DesignMode && GUIObjectManager_ != null )
			{
				FDInitializeComponents( );
			}
			else
			{
				InitializeComponent();
			}
		}
		
		//---------------------------------------------------------------------------
		private void FDInitializeComponents()
		{
			// Guard that keeps creation to one run; InitFDControls and InitTabControls call this
			// method again.
			if ( ! components_created )
			{
				Debug.WriteLine ( "FD_Inst_SectionControlTab - controls created" );

				 InitializeComponent();

				// If doLocalize was called before the controls existed, its stored parameters are
				// applied now.
				if ( localizeParameters_in != null )
					laterDoLocalize();
				Localize( new LocalizeParameters ( System.Windows.Forms.Application.CurrentCulture, false, true, false ) );

				// связь с редакторами (в пределах документа и редактора одной таб. части)
				FD_Inst_SectionControl.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);

				FD_Inst_SectionRowControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);

				FD_Inst_Sec_FilesControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);

				// Set only after the children are built and wired, so the block above runs once.
				components_created = true;
			}
		}
		//---------------------------------------------------------------------------
		private void Control_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
		{
			// Re-raises a child's language change as this control's own event.
			Rise_OnLanguageChanged(sender, e);
		}
        
		//---------------------------------------------------------------------------
		#region Свойства для IRowCollectionControl

		public bool Loaded
		{
			get { return loaded_; }
		}

		/// <summary>
		/// The parameterless form always loads synchronously.
		/// </summary>
		public void ShowData()
		{
			ShowData(true);
		}

		public void ShowData(bool synchronized)
		{
			// After loading, showing data only switches back to the list view and hides the tab
			// editor.
			if ( loaded_ )
			{
				FD_Inst_SectionControl.Visible = true;
				tabControlMain.Visible = false;
			}
			else
			{
				// The synchronous path initializes on the caller's thread and returns when loading
				// is complete.
				if ( synchronized )
				{
					// сделать синхронно
					InitFDControls();
				}
				else
				{
					// сделать асинхронно
					if ( init_worker == null )
					{
						// The worker is created at most once, so further asynchronous calls before
						// loading finishes start nothing new.
						init_worker = new System.ComponentModel.BackgroundWorker();
						init_worker.DoWork += new DoWorkEventHandler(init_worker_DoWork);
						init_worker.RunWorkerAsync();
					}
				}
			}
		}
	    //---------------------------------------------------------------------------
		private void init_worker_DoWork ( object sender, DoWorkEventArgs e )
		{
			// These cultures are set on the worker thread so that InitFDControls, running on it,
			// resolves resources in the interface culture.
			System.Windows.Forms.Application.CurrentCulture = Manager.InterfaceCultureInfo;
			System.Threading.Thread.CurrentThread.CurrentCulture   = Manager.InterfaceCultureInfo;
			System.Threading.Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;


			// InitFDControls ends with OnEnd_Loading, which moves the final UI updates back to the
			// window's thread.
			InitFDControls( );
		}

		//---------------------------------------------------------------------------
		private void OnEnd_Loading()
		{
			// Invoke runs this same method on the control's thread and blocks the caller until it
			// returns.
			if ( InvokeRequired )
			{
				// так как вызов из другого потока: нужно снова всё делать в потоке окна.
				// через делегат
				OnEndHandler doer = new OnEndHandler ( OnEnd_Loading );
				Invoke ( doer );
			}
			else
			{
				// окно нас дёрнуло
				FD_Inst_SectionRowControl_onTab.Visible = true;
				// From now on, ShowData only toggles visibility instead of initializing again.
				loaded_ = true;

				Refresh();
				// This control is announced as the active item only when it holds focus.
				if ( Focused ) Rise_OnItemSelect ( new ActiveItemArgument ( ActiveItemArgument.ActiveItemType.IRowCollectionControl, this ) );
			}
		}
		#endregion

		//---------------------------------------------------------------------------
		private void InitFDControls ( )
		{
			// создаём все компоненты

			FDInitializeComponents();

			// May switch readOnly_ on, so it must run before readOnly_ is passed to Init below.
			checkAllows();

			// Layout file path. With PathLayouts "L" the result is
			// "L\FDInstall.FD_Inst_SectionTabControl_" + Mode + "_.xml", and with "L\" no second
			// backslash is added.
			SettingsFile=  manager_.SessionInfo.PathLayouts.EndsWith("\\") ? 
				manager_.SessionInfo.PathLayouts + "FDInstall.FD_Inst_SectionTabControl_"+ documentControl_.Mode + "_.xml" :
				manager_.SessionInfo.PathLayouts + "\\FDInstall.FD_Inst_SectionTabControl_"+ documentControl_.Mode + "_.xml";
    	    	
            FD_Inst_SectionControl.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(FD_Inst_SectionControlTab));
    	   
			// The list editor is initialized before its events are subscribed and before ShowData
			// fills it.
			FD_Inst_SectionControl.Init(guiManager_, rowCollection_, documentControl_, readOnly_, true);
			FD_Inst_SectionControl.OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);
            FD_Inst_SectionControl.OnExternalStartAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(FD_Inst_SectionControl_OnExternalStartAdd);
            FD_Inst_SectionControl.OnExternalStartEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(FD_Inst_SectionControl_OnExternalStartEdit);
            FD_Inst_SectionControl.OnExternalStartView += new BELLERIA.GUI.GUIEvents.RowEventHandler(FD_Inst_SectionControl_OnExternalStartView);
    	    	
			((IControlLocalizable)this).Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, true, true, false, false));

			// The list is filled before loading is marked complete.
			FD_Inst_SectionControl.ShowData();

			lock(this)
			{ 
				OnEnd_Loading();
			}
		}
		//---------------------------------------------------------------------------
		private void InitTabControls ( IRow row )
		{
			// Runs on the first add, edit or view request; later requests go through
			// ChangeTabControls because tabControlsInited_ is then true.
			FDInitializeComponents();

			checkAllows();

            FD_Inst_SectionRowControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(FD_Inst_SectionControlTab));

    	   
			FD_Inst_SectionRowControl_onTab.ParentRowCollectionControl = this;
			// Binds the row editor to the requested row, using the read-only state checkAllows may
			// have set just above.
			FD_Inst_SectionRowControl_onTab.Init(guiManager_, row, rowCollection_, documentControl_, readOnly_);

			FD_Inst_SectionRowControl_onTab.OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);
			FD_Inst_SectionRowControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(FD_Inst_SectionRowControl_onTab_OnLanguageChanged);
			FD_Inst_SectionRowControl_onTab.OnClose += new EventHandler(FD_Inst_SectionRowControl_onTab_OnClose);
			// After a save, this handler ends the list's pending add or edit.
			FD_Inst_SectionRowControl_onTab.OnAfterSave += new BELLERIA.GUI.GUIEvents.RowEventHandler(FD_Inst_SectionRowControl_onTab_OnAfterSave);
			((IControlLocalizable)this).Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false, true));
			
			tabControlsInited_ = true;

			// Also reached here, so the row editor becomes visible and loaded_ is set even when
			// ShowData was never called.
			OnEnd_Loading();
		}

		//---------------------------------------------------------------------------

		private void InitFD_Inst_Sec_FilesTab ( IRow row )
		{
			// Same path rule as the list layout, with the FD_Inst_Sec_FilesOnTab_ prefix.
			FD_Inst_Sec_FilesControl_onTab.SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\") ?
				manager_.SessionInfo.PathLayouts + "FDInstall.FD_Inst_Sec_FilesOnTab_"+ documentControl_.Mode + "_.xml" :
				manager_.SessionInfo.PathLayouts + "\\FDInstall.FD_Inst_Sec_FilesOnTab_"+ documentControl_.Mode + "_.xml";
    	    		
            FD_Inst_Sec_FilesControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(FD_Inst_Sec_FilesControlTab));
            FD_Inst_Sec_FilesControl_onTab.TypeName = "FD_Inst_Sec_Files";
    		 
			// The files control is bound to the section's nested collection; the cast needs the
			// row to be an FD_Inst_Section.
			FD_Inst_Sec_FilesControl_onTab.Init(guiManager_, ((FD_Inst_Section)row).FD_Inst_Sec_FilesCollection, documentControl_, readOnly_, immediatelySave_);
			FD_Inst_Sec_FilesControl_onTab.OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);

			// The files page is enabled only for a row that is not new; for a new synthetic row,
			// the row returned by GetLocalized decides instead.
			if ( row.IsNew && row.IsSynthetic )
			{
				IRow s = row.GetLocalized(String.Empty);
				tabPageFD_Inst_Sec_Files.Enabled = !s.IsNew;
			}
			else
				tabPageFD_Inst_Sec_Files.Enabled = !row.IsNew;

			FD_Inst_Sec_FilesTabInited = true;
		}
		//---------------------------------------------------------------------------
		private void ChangeFD_Inst_Sec_FilesTab( IRow row )
		{
			// Reuses the already initialized files control and only swaps in the new row's
			// collection, then re-evaluates the page's enabled state the same way as on first
			// init.
			FD_Inst_Sec_FilesControl_onTab.ChangeRowCollection( ((FD_Inst_Section)row).FD_Inst_Sec_FilesCollection );
			if ( row.IsNew && row.IsSynthetic )
			{
				IRow s = row.GetLocalized( String.Empty );
				tabPageFD_Inst_Sec_Files.Enabled = !s.IsNew;
			}
			else
				tabPageFD_Inst_Sec_Files.Enabled = !row.IsNew;

		}

		//---------------------------------------------------------------------------
		private void ChangeTabControls( IRow row )
		{
			// Reuses the existing row editor for the new row and returns to the editor page, so a
			// request made while the files page was selected still opens on the row.
			FD_Inst_SectionRowControl_onTab.ChangeRow ( row, ReadOnly );
			tabControlMain.SelectedTab = tabPageFD_Inst_SectionControl;
		}

		//---------------------------------------------------------------------------
		private bool checkAllows()
		{
			// Rights are looked up only while none are cached; with a null documentControl_ or no
			// matching entry the result stays false, and the lookup repeats on the next call.
			if ( currentAllows == null )
			{	if ( documentControl_ != null )
				{	if ( documentControl_.AllowedCollections.ContainsKey ( typeName_ ))
					{
						currentAllows = documentControl_.AllowedCollections[rowCollection_.TypeName];
						// Can only turn read-only on, never off.
						if ( !readOnly_ ) readOnly_ = !currentAllows.AllowEdit;
					}
				}
			}

			if ( currentAllows != null ) 
				return true;
			else
				return false;
		}
	    
		//---------------------------------------------------------------------------
		private void Piece_OnItemSelect ( Object sender, BELLERIA.GUI.GUIEvents.ActiveItemArgument e)
		{
			Rise_OnItemSelect(e);
		}

		#region Событие - изменилась локализация

		//---------------------------------------------------------------------------
		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			// Parameters are stored first so FDInitializeComponents can apply them later if the
			// controls do not exist yet.
			localizeParameters_in = localizeParameters;
			if ( components_created ) laterDoLocalize();
		}
		
		//---------------------------------------------------------------------------
		private void laterDoLocalize() 
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FD_Inst_SectionControlTab));
			

			// Forwards localization to every child and re-reads both tab captions from this
			// control's resources.
			FD_Inst_SectionControl.Localize(localizeParameters_in);
            resources.ApplyResources(this.tabPageFD_Inst_SectionControl, "tabPageFD_Inst_SectionControl");
			
			FD_Inst_SectionRowControl_onTab.Localize(localizeParameters_in);
			
			FD_Inst_Sec_FilesControl_onTab.Localize(localizeParameters_in);
			resources.ApplyResources(this.tabPageFD_Inst_Sec_Files, "tabPageFD_Inst_Sec_Files");

		}
    #endregion


		private void FD_Inst_SectionControl_OnExternalStartAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			// Starting an add records the row and marks it new, so the next save calls FinishAdd.
			last_row = e.Row;
			is_new = true;
			is_edit = false;

			if ( tabControlsInited_ ) 
				ChangeTabControls(e.Row );
			else 
				InitTabControls(e.Row);

			// The list is swapped for the tab editor, and focus moves into the row editor.
			FD_Inst_SectionControl.Visible = false;
			tabControlMain.Visible = true;
			FD_Inst_SectionRowControl_onTab.Focus();

		}

		private void FD_Inst_SectionControl_OnExternalStartEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			last_row = e.Row;
			is_new = false;
			is_edit = true;


			if ( tabControlsInited_ ) 
				ChangeTabControls(e.Row );
			else 
				InitTabControls(e.Row);

			FD_Inst_SectionControl.Visible = false;
			tabControlMain.Visible = true;
			FD_Inst_SectionRowControl_onTab.Focus();
		}

		private void FD_Inst_SectionControl_OnExternalStartView(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			// Viewing uses the same flags as editing, so a save made after a view ends with
			// FinishEdit.
			last_row = e.Row;
			is_new = false;
			is_edit = true;

			if ( tabControlsInited_ ) 
				ChangeTabControls(e.Row );
			else 
				InitTabControls(e.Row);

			FD_Inst_SectionControl.Visible = false;
			tabControlMain.Visible = true;
			FD_Inst_SectionRowControl_onTab.Focus();

		}

		private void FD_Inst_SectionRowControl_onTab_OnAfterSave(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			// The first save of a new row enables the files page, since the row is no longer new.
			// Clearing is_new makes later saves of the same row end as edits.
			if( is_new) 
			{
				tabPageFD_Inst_Sec_Files.Enabled = true;
				FD_Inst_SectionControl.FinishAdd(e.Row, DialogResult.OK); 
				is_new = false; 
			}
			else 
				FD_Inst_SectionControl.FinishEdit(e.Row, DialogResult.OK);
		}

		private void FD_Inst_SectionRowControl_onTab_OnClose(object sender, System.EventArgs e)
		{
			// Closing the editor forgets the current row and returns to the list.
			last_row = null;
			is_new = false;
			is_edit = false;

			FD_Inst_SectionControl.Visible = true;
			tabControlMain.Visible = false;
		}

		private void tabPageFD_Inst_Sec_Files_Enter(object sender, System.EventArgs e)
		{
			// The files control is fully initialized on first entry or when it reports it is not
			// initialized; otherwise only its collection is replaced with last_row's.
			if ( FD_Inst_Sec_FilesTabInited && FD_Inst_Sec_FilesControl_onTab.Initialized ) 
				ChangeFD_Inst_Sec_FilesTab(last_row );
			else 
				InitFD_Inst_Sec_FilesTab(last_row );


			// The files list is loaded synchronously before it takes focus.
			FD_Inst_Sec_FilesControl_onTab.ShowData ( true );
			FD_Inst_Sec_FilesControl_onTab.Focus();
		}

		private void tabPageFD_Inst_SectionControl_Validating(object sender, CancelEventArgs e)
		{
			// Before loading completes, the editor page never blocks leaving it. Afterwards,
			// leaving is cancelled when CanChangeRow returns false.
			if ( !loaded_ ) return;

			if ( !FD_Inst_SectionRowControl_onTab.CanChangeRow() ) 
				e.Cancel = true;
		}
		private void tabControlMain_Click(object sender, EventArgs e)
		{
			// Clicking the tab strip while the files page is selected runs the enter logic again,
			// which refreshes the files list for last_row.
			if ( tabControlMain.SelectedTab.Equals ( tabPageFD_Inst_Sec_Files ) )
			{	tabPageFD_Inst_Sec_Files_Enter (sender, e );
			}
		}

	    
		//---------------------------------------------------------------------------
		public override void ChangeRowCollection ( IRowCollection rowCollection )
		{
			// Replacing the collection also returns from the tab editor to the list view.
			base.ChangeRowCollection ( rowCollection );
			FD_Inst_SectionControl.ChangeRowCollection ( rowCollection );

			FD_Inst_SectionControl.Visible = true;
    	    	
			tabControlMain.Visible = false;
		}
	    
		//---------------------------------------------------------------------------
		public override void ChangeRow( IRow row  )
		{
			// Changing the row likewise returns to the list view.
			base.ChangeRow ( row );

			FD_Inst_SectionControl.Visible = true;
    	    	
			tabControlMain.Visible = false;
		}
	    
		//---------------------------------------------------------------------------
		private void FD_Inst_SectionRowControl_onTab_OnLanguageChanged ( object sender, LanguageChangedArgument e  )
		{
			Rise_OnLanguageChanged ( sender, e  );
		}

		//---------------------------------------------------------------------------
		protected override void Dispose(bool disposing)
		{
			// Releases designer-owned components before the base class disposes the control.
			if ( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		//---------------------------------------------------------------------------
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FD_Inst_SectionControlTab));
			this.FD_Inst_SectionControl = new FD_Inst_SectionControlOnTab(this.GUIObjectManager, this.DocumentControl);
			this.tabControlMain = new System.Windows.Forms.TabControl();
			this.tabPageFD_Inst_SectionControl = new System.Windows.Forms.TabPage();
			this.tabPageFD_Inst_SectionControl.SuspendLayout();
			this.tabPageFD_Inst_Sec_Files = new System.Windows.Forms.TabPage();
			this.tabPageFD_Inst_Sec_Files.SuspendLayout();
			this.FD_Inst_Sec_FilesControl_onTab = new FD_Inst_Sec_FilesControlTab(this.GUIObjectManager, this.DocumentControl);
			this.FD_Inst_SectionRowControl_onTab = new FD_Inst_SectionRowControl(this.GUIObjectManager);
			this.tabControlMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// FD_Inst_SectionControl
			// 
			this.FD_Inst_SectionControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.FD_Inst_SectionControl.Location = new System.Drawing.Point(0, 0);
			this.FD_Inst_SectionControl.Name = "FD_Inst_SectionControl";
			this.FD_Inst_SectionControl.Visible = true;
			this.FD_Inst_SectionControl.Size = new System.Drawing.Size(518, 258);
			this.FD_Inst_SectionControl.TabIndex = 0;
			this.FD_Inst_SectionControl.ExternalRowEditor = true;
			// 
			// tabControlMain
			// 
			this.tabControlMain.Controls.Add(this.tabPageFD_Inst_SectionControl);
			this.tabControlMain.Controls.Add(this.tabPageFD_Inst_Sec_Files);
			this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControlMain.Location = new System.Drawing.Point(0, 0);
			this.tabControlMain.Name = "tabControlMain";
			this.tabControlMain.SelectedIndex = 0;
			this.tabControlMain.Visible = false;
			this.tabControlMain.Size = new System.Drawing.Size(518, 258);
			this.tabControlMain.TabIndex = 0;
			this.tabControlMain.Click += new System.EventHandler(this.tabControlMain_Click);
			// 
			// tabPageFD_Inst_SectionControl
			// 
			this.tabPageFD_Inst_SectionControl.Controls.Add(this.FD_Inst_SectionRowControl_onTab);
			this.tabPageFD_Inst_SectionControl.Location = new System.Drawing.Point(4, 22);
			this.tabPageFD_Inst_SectionControl.Name = "tabPageFD_Inst_SectionControl";
			this.tabPageFD_Inst_SectionControl.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageFD_Inst_SectionControl.Size = new System.Drawing.Size(510, 232);
			this.tabPageFD_Inst_SectionControl.TabIndex = 0;
			this.tabPageFD_Inst_SectionControl.Text = "tabPageFD_Inst_SectionControl";
			this.tabPageFD_Inst_SectionControl.UseVisualStyleBackColor = true;
			this.tabPageFD_Inst_SectionControl.Validating += new System.ComponentModel.CancelEventHandler(this.tabPageFD_Inst_SectionControl_Validating);
			// 
			// tabPageFD_Inst_Sec_Files
			// 
			this.tabPageFD_Inst_Sec_Files.Controls.Add(this.FD_Inst_Sec_FilesControl_onTab);
			this.tabPageFD_Inst_Sec_Files.Location = new System.Drawing.Point(4, 22);
			this.tabPageFD_Inst_Sec_Files.Name = "tabPageFD_Inst_Sec_Files";
			this.tabPageFD_Inst_Sec_Files.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageFD_Inst_Sec_Files.Size = new System.Drawing.Size(510, 232);
			this.tabPageFD_Inst_Sec_Files.TabIndex = 1;
			this.tabPageFD_Inst_Sec_Files.Text = "tabPageFD_Inst_Sec_Files";
			this.tabPageFD_Inst_Sec_Files.UseVisualStyleBackColor = true;
			this.tabPageFD_Inst_Sec_Files.Enter += new System.EventHandler(this.tabPageFD_Inst_Sec_Files_Enter);
			// 
			// FD_Inst_SectionRowControl_onTab
			// 
			this.FD_Inst_SectionRowControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
			this.FD_Inst_SectionRowControl_onTab.Location = new System.Drawing.Point(3, 3);
			this.FD_Inst_SectionRowControl_onTab.Name = "FD_Inst_SectionRowControl_onTab";
			this.FD_Inst_SectionRowControl_onTab.ShowClose = true;
			this.FD_Inst_SectionRowControl_onTab.ShowSave = true;
			this.FD_Inst_SectionRowControl_onTab.Size = new System.Drawing.Size(504, 226);
			this.FD_Inst_SectionRowControl_onTab.TabIndex = 0;
			// 
			// FD_Inst_Sec_FilesControl_onTab
			// 
			this.FD_Inst_Sec_FilesControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
			this.FD_Inst_Sec_FilesControl_onTab.ExternalRowEditor = true;
			this.FD_Inst_Sec_FilesControl_onTab.Location = new System.Drawing.Point(3, 3);
			this.FD_Inst_Sec_FilesControl_onTab.Name = "FD_Inst_Sec_FilesControl_onTab";
			this.FD_Inst_Sec_FilesControl_onTab.Size = new System.Drawing.Size(504, 226);
			this.FD_Inst_Sec_FilesControl_onTab.TabIndex = 0;
			// 
			// FD_Inst_SectionControlTab
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.FD_Inst_SectionControl);
			this.Controls.Add(this.tabControlMain);
			this.Name = "FD_Inst_SectionControlTab";
			this.Size = new System.Drawing.Size(518, 258);
			this.FD_Inst_SectionControl.ResumeLayout(false);
			this.tabControlMain.ResumeLayout(false);
			this.tabPageFD_Inst_SectionControl.ResumeLayout(false);
			this.tabPageFD_Inst_Sec_Files.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
