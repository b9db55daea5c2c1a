/*
 * A WinForms user control that switches between a list of DOCSTATUS rows and a tabbed editor for
 * one row, with a second tab holding that row's DSSTEPOUT collection. Child controls are built
 * only when a GUI object manager is given; ShowData loads the list once, either on the caller's
 * thread or on a BackgroundWorker, and OnEnd_Loading marks the load done on the UI thread. The
 * list's external add, edit and view events set up or re-point the row editor, then hide the list
 * and show the tabs. Saving finishes the add or edit in the list, and closing shows the list
 * again.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Diagnostics;
using System.Threading;
using BELLERIA.BLL.Objects.OBJECTTYPE;
using BELLERIA.BLL.Document;
using BELLERIA.GUI;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win;
using BELLERIA.GUI.Win.Common;

namespace BELLERIA.GUI.Win.Objects.OBJECTTYPE
{
	public class DOCSTATUSControlTab : RowCollectionControlBase
	{
        /// <summary>
        /// Created on the first unsynchronized ShowData and never reset, so later unsynchronized
        /// calls made before loading finishes start no second worker.
        /// </summary>
        private System.ComponentModel.BackgroundWorker init_worker = null;

        #region MyRegion

        /// <summary>
        /// Lets OnEnd_Loading call itself again on the UI thread through Invoke.
        /// </summary>
        public delegate void OnEndHandler();

        private DOCSTATUSControlOnTab DOCSTATUSControl;

		private TabControl tabControlMain;
		private TabPage tabPageDOCSTATUSControl;

		private DOCSTATUSRowControl DOCSTATUSRowControl_onTab;

		private TabPage tabPageDSSTEPOUT;

		private DSSTEPOUTControlTab DSSTEPOUTControl_onTab;

		/// <summary>
		/// Set by InitTabControls; after that, add, edit and view requests only re-point the editor
		/// through ChangeTabControls, so the close and save handlers are subscribed once.
		/// </summary>
		private bool tabControlsInited_=false;
		/// <summary>
		/// Row currently open in the editor; the DSSTEPOUT tab reads its collection from it.
		/// Cleared on close.
		/// </summary>
		private IRow last_row=null;

		/// <summary>
		/// Cached result of checkAllows; null means no permission entry has been found yet.
		/// </summary>
		private GUIRowCollectionAccess currentAllows=null;
		/// <summary>
		/// True only between an add request and the first save, so that save calls FinishAdd
		/// instead of FinishEdit.
		/// </summary>
		private bool is_new=false;
		private bool is_edit=false;

		private System.ComponentModel.IContainer components=null;

		#endregion

		/// <summary>
		/// Passes nulls, so the constructor takes the InitializeComponent-only path and no language
		/// handlers are hooked.
		/// </summary>
		public DOCSTATUSControlTab() :
			this(null, null)
		{
		}

		/// <summary>
		/// Guards FDInitializeComponents so child controls and language handlers are created only
		/// once.
		/// </summary>
		private bool components_created = false;
		/// <summary>
		/// Last parameters given to doLocalize; kept so they can be applied once the child controls
		/// exist.
		/// </summary>
		private LocalizeParameters localizeParameters_in=null;
		
		
		public DOCSTATUSControlTab(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
		{
			GUIObjectManager_ = guiObjectManager;
			documentControl_ = documentControl;

			// With a manager at runtime, creation also localizes and hooks language events;
			// otherwise only the layout is built.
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
			if (!components_created)
			{
				Debug.WriteLine("DOCSTATUSControlTab - controls created");
				InitializeComponent();
				// Replays a localization request that arrived before the controls existed, then
				// localizes again with the current culture.
				if(localizeParameters_in!=null)
					laterDoLocalize();
				Localize(new LocalizeParameters(Application.CurrentCulture,false,true,false));
				
				// Language changes from any of the three child controls are re-raised from this
				// control.
				DOCSTATUSControl.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
				DOCSTATUSRowControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
				DSSTEPOUTControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);

				components_created=true;
			}
		}
		private void Control_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
		{
			Rise_OnLanguageChanged(sender,e);
		}
		private bool loaded_=false;

		/// <summary>
		/// Gets loaded data flag.
		/// Returs true if data is loaded
		/// </summary>
		public bool Loaded
		{
			get
			{
				return loaded_;
			}
		}

		/// <summary>
		/// Shows data in control.
		/// If data is not loaded, reads from DataBase.
		/// Data is loaded only once, only at first entry.
		/// </summary>
		public new void ShowData()
		{
			ShowData(true);
		}
		/// <summary>
		/// When already loaded this only shows the list and hides the tabs; it does not reload.
		/// Otherwise, true loads on the caller's thread and false loads on a background worker.
		/// </summary>
		public new void ShowData(bool synchronized)
		{
			if(loaded_)
			{
				DOCSTATUSControl.Visible=true;
				tabControlMain.Visible=false;
			}
			else
			{
				if(synchronized)
				{
					InitFDControls();
				}
				else
				{
					if (init_worker == null)
					{
						init_worker = new System.ComponentModel.BackgroundWorker();
						init_worker.DoWork += new DoWorkEventHandler(init_worker_DoWork);
						init_worker.RunWorkerAsync();
					}
				}
			}
		}
		private void init_worker_DoWork(object sender, DoWorkEventArgs e)
		{
			// The worker thread gets the interface culture so resources loaded during
			// InitFDControls match the UI language.
			Application.CurrentCulture = Manager.InterfaceCultureInfo;
			Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
			Thread.CurrentThread.CurrentUICulture =Manager.InterfaceCultureInfo;
			InitFDControls();
		}
		/// <summary>
		/// Called off the UI thread, it re-runs itself there through a blocking Invoke and returns.
		/// It then sets loaded_ and raises item-select only if this control has focus.
		/// </summary>
		private void OnEnd_Loading()
		{
			if(InvokeRequired)
			{
				OnEndHandler d = new OnEndHandler(OnEnd_Loading);
				Invoke(d);
				return;
			}

			DOCSTATUSRowControl_onTab.Visible=true;
			loaded_=true;
			this.Refresh();
			if(Focused)
				Rise_OnItemSelect(new BELLERIA.GUI.GUIEvents.ActiveItemArgument(BELLERIA.GUI.GUIEvents.ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
		}

		/// <summary>
		/// Order matters: checkAllows can make readOnly_ true before it is passed to the list's
		/// Init, and ShowData runs only after events and localization are in place.
		/// </summary>
		private void InitFDControls()
		{
			FDInitializeComponents();

            checkAllows();

            // Adds a backslash only when PathLayouts lacks one; for example, PathLayouts "Layouts"
            // and mode X give "Layouts\OBJECTTYPE.DOCSTATUSTabControl_X_.xml".
            SettingsFile = this.Manager.SessionInfo.PathLayouts.EndsWith("\\") ? String.Concat(Manager.SessionInfo.PathLayouts, "OBJECTTYPE.DOCSTATUSTabControl_", DocumentControl.Mode, "_.xml") : String.Concat(Manager.SessionInfo.PathLayouts, "\\OBJECTTYPE.DOCSTATUSTabControl_", DocumentControl.Mode, "_.xml");
            
            DOCSTATUSControl.InterfaceResourceSet=new System.ComponentModel.ComponentResourceManager(typeof(DOCSTATUSControlTab));
			DOCSTATUSControl.Init(guiManager_,rowCollection_,DocumentControl,readOnly_,true);
			DOCSTATUSControl.OnItemSelect+=new BELLERIA.GUI.GUIEvents.ActiveItemHandler(this.Piece_OnItemSelect);
			
			DOCSTATUSControl.OnExternalStartAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.DOCSTATUSControl_OnExternalStartAdd);
			DOCSTATUSControl.OnExternalStartEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.DOCSTATUSControl_OnExternalStartEdit);
			DOCSTATUSControl.OnExternalStartView += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.DOCSTATUSControl_OnExternalStartView);

			Localize(new LocalizeParameters(Application.CurrentCulture, true, true, false, false));
			DOCSTATUSControl.ShowData();
			// The lock is held for all of OnEnd_Loading, including the wait on Invoke when this
			// runs on the worker.
			lock (this) { OnEnd_Loading(); } 
		}

		/// <summary>
		/// First-time setup of the row editor for the first requested row; it also calls
		/// OnEnd_Loading, which sets loaded_.
		/// </summary>
		private void InitTabControls(IRow row)
		{
			FDInitializeComponents();
			checkAllows();

			DOCSTATUSRowControl_onTab.InterfaceResourceSet=new System.ComponentModel.ComponentResourceManager(typeof(DOCSTATUSControlTab));
			DOCSTATUSRowControl_onTab.ParentRowCollectionControl=this;
			DOCSTATUSRowControl_onTab.Init(guiManager_,row,rowCollection_,DocumentControl,readOnly_);
			DOCSTATUSRowControl_onTab.OnItemSelect+=new BELLERIA.GUI.GUIEvents.ActiveItemHandler(this.Piece_OnItemSelect);

			DOCSTATUSRowControl_onTab.OnLanguageChanged+=new BELLERIA.GUI.GUIEvents.LanguageChanged(this.DOCSTATUSRowControl_onTab_OnLanguageChanged);
			this.DOCSTATUSRowControl_onTab.OnClose += new System.EventHandler(this.DOCSTATUSRowControl_onTab_OnClose);
			this.DOCSTATUSRowControl_onTab.OnAfterSave += new BELLERIA.GUI.GUIEvents.RowEventHandler(this.DOCSTATUSRowControl_onTab_OnAfterSave);

			Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false, true));

			tabControlsInited_=true;
			OnEnd_Loading();
        }


		private bool DSSTEPOUTTabInited=false;
		
		/// <summary>
		/// The row must be a DOCSTATUS, since its DSSTEPOUTCollection is read through a cast. The
		/// layout file name follows the same backslash rule as in InitFDControls.
		/// </summary>
		private void InitDSSTEPOUTTab(IRow row)
		{
            this.DSSTEPOUTControl_onTab.SettingsFile = this.Manager.SessionInfo.PathLayouts.EndsWith("\\") ? this.Manager.SessionInfo.PathLayouts + "OBJECTTYPE.DSSTEPOUTOnTab_" + this.DocumentControl.Mode + "_.xml" : this.Manager.SessionInfo.PathLayouts + "\\OBJECTTYPE.DSSTEPOUTOnTab_" + this.DocumentControl.Mode + "_.xml";
			this.DSSTEPOUTControl_onTab.InterfaceResourceSet=new System.ComponentModel.ComponentResourceManager(typeof(DSSTEPOUTControlTab));
			this.DSSTEPOUTControl_onTab.TypeName="DSSTEPOUT";
			this.DSSTEPOUTControl_onTab.Init(guiManager_,((BELLERIA.BLL.Objects.OBJECTTYPE.DOCSTATUS)row).DSSTEPOUTCollection,DocumentControl,readOnly_, immediatelySave_);
			DSSTEPOUTControl_onTab.OnItemSelect+=new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Piece_OnItemSelect);

			
			// The step tab stays disabled for a new row. For a new synthetic row, the row returned
			// by GetLocalized(string.Empty) decides instead.
			if(row.IsNew && row.IsSynthetic)
			{
				IRow prime_row=row.GetLocalized(string.Empty);
				this.tabPageDSSTEPOUT.Enabled=!prime_row.IsNew;
			}
			else
				this.tabPageDSSTEPOUT.Enabled=!row.IsNew;

			DSSTEPOUTTabInited=true;
		}

		/// <summary>
		/// Re-points the existing step control to the row's collection and applies the same enable
		/// rule as InitDSSTEPOUTTab.
		/// </summary>
		private void ChangeDSSTEPOUTTab(IRow row)
		{
			this.DSSTEPOUTControl_onTab.ChangeRowCollection(((BELLERIA.BLL.Objects.OBJECTTYPE.DOCSTATUS)row).DSSTEPOUTCollection);
			
			if(row.IsNew && row.IsSynthetic)
			{
				IRow prime_row=row.GetLocalized(string.Empty);
				this.tabPageDSSTEPOUT.Enabled=!prime_row.IsNew;
			}
			else
				this.tabPageDSSTEPOUT.Enabled=!row.IsNew;
		}


		/// <summary>
		/// Reselects the first tab so each new request opens on the row editor, whichever tab was
		/// last shown.
		/// </summary>
		private void ChangeTabControls(IRow row)
		{
			this.DOCSTATUSRowControl_onTab.ChangeRow(row,ReadOnly);
			this.tabControlMain.SelectedTab=this.tabPageDOCSTATUSControl;
        }

		/// <summary>
		/// Проверяет права доступа. Возвращает true если права 
		/// есть.
		/// </summary>
		/// <returns></returns>
		private bool checkAllows()
		{//Проверка прав здесь нужна чтобы учитывать права на корневой элемент
			// Looks up the entry once and caches it. A true readOnly_ is kept, and a false one
			// becomes true when AllowEdit is false. The return value reports whether an entry was
			// found.
			if(currentAllows==null)
			{
				if(DocumentControl!=null)
				{
					if(DocumentControl.AllowedCollections.ContainsKey(this.typeName_))
					{
						currentAllows=this.DocumentControl.AllowedCollections[rowCollection_.TypeName];
						if(!this.readOnly_)
						{
							this.readOnly_=!currentAllows.AllowEdit;
						}
					}
				}
			}

			//Проверка
			if(currentAllows!=null)
			{
				return true;
			}

			return false;
		}
		
		private void Piece_OnItemSelect(object sender, BELLERIA.GUI.GUIEvents.ActiveItemArgument e)
		{
			Rise_OnItemSelect(e);
		}

		/// <summary>
		/// Only stores the parameters until the child controls exist; FDInitializeComponents
		/// applies them later.
		/// </summary>
		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			localizeParameters_in=localizeParameters;
			if(components_created)
				laterDoLocalize();
		}

		/// <summary>
		/// Passes the stored parameters to each child control and reloads both tab captions from
		/// this control's resources.
		/// </summary>
		private void laterDoLocalize()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DOCSTATUSControlTab));

			DOCSTATUSControl.Localize(localizeParameters_in);

			resources.ApplyResources(tabPageDOCSTATUSControl, "tabPageDOCSTATUSControl");

			DOCSTATUSRowControl_onTab.Localize(localizeParameters_in);

			DSSTEPOUTControl_onTab.Localize(localizeParameters_in);

			resources.ApplyResources(tabPageDSSTEPOUT, "tabPageDSSTEPOUT");
		}

		
		private void DOCSTATUSControl_OnExternalStartAdd(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
            last_row=e.Row;
			is_new=true;
			is_edit=false;
			
			if(tabControlsInited_)
				ChangeTabControls(e.Row);
			else
				InitTabControls(e.Row);
			
			DOCSTATUSControl.Visible=false;
			tabControlMain.Visible=true;
            DOCSTATUSRowControl_onTab.Focus();
		}

		private void DOCSTATUSControl_OnExternalStartEdit(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			last_row=e.Row;
			is_new=false;
			is_edit=true;

			if(tabControlsInited_)
				ChangeTabControls(e.Row);
			else
				InitTabControls(e.Row);

			DOCSTATUSControl.Visible=false;
			tabControlMain.Visible=true;
            DOCSTATUSRowControl_onTab.Focus();
		}

		/// <summary>
		/// Sets the same flags as an edit, so a save made while viewing is finished as an edit.
		/// </summary>
		private void DOCSTATUSControl_OnExternalStartView(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e)
		{
			last_row=e.Row;
			this.is_new=false;
			this.is_edit=true;
			
			if(tabControlsInited_)
				ChangeTabControls(e.Row);
			else
				InitTabControls(e.Row);

			DOCSTATUSControl.Visible=false;
			tabControlMain.Visible=true;
			DOCSTATUSRowControl_onTab.Focus();
		}

		/// <summary>
		/// The first save of a new row enables the step tab, because the row is now saved, and
		/// clears is_new so later saves call FinishEdit.
		/// </summary>
		private void DOCSTATUSRowControl_onTab_OnAfterSave(object sender, BELLERIA.GUI.GUIEvents.RowEventArgument e){
			if(is_new)
			{
				this.tabPageDSSTEPOUT.Enabled=true;
				DOCSTATUSControl.FinishAdd(e.Row,System.Windows.Forms.DialogResult.OK);
				is_new=false;
			}else
				DOCSTATUSControl.FinishEdit(e.Row,System.Windows.Forms.DialogResult.OK);
		}

		/// <summary>
		/// Clears the open-row state and returns to the list; the editor stays initialized for
		/// reuse.
		/// </summary>
		private void DOCSTATUSRowControl_onTab_OnClose(object sender, System.EventArgs e){
			last_row=null;
			is_new=false;
			is_edit=false;
			
			DOCSTATUSControl.Visible=true;
			this.tabControlMain.Visible=false;
		}
		
		/// <summary>
		/// Initializes the step control the first time, or when it reports it is not initialized;
		/// otherwise it only swaps in last_row's collection. Data is then loaded synchronously.
		/// </summary>
		private void tabPageDSSTEPOUT_Enter(object sender, System.EventArgs e)
		{
			if(this.DSSTEPOUTTabInited && DSSTEPOUTControl_onTab.Initialized)
				ChangeDSSTEPOUTTab(last_row);
			else
				InitDSSTEPOUTTab(last_row);

			DSSTEPOUTControl_onTab.ShowData(true);
            DSSTEPOUTControl_onTab.Focus();
		}
		/// <summary>
		/// Before the list has loaded nothing is checked. After that, leaving the row tab is
		/// cancelled while the row editor refuses to change row.
		/// </summary>
		private void tabPageDOCSTATUSControl_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if(!loaded_)return;
			
			if(!DOCSTATUSRowControl_onTab.CanChangeRow())
				e.Cancel=true;
        }
		/// <summary>
		/// A click on the tab control while the step tab is selected runs the same refresh as
		/// entering that tab.
		/// </summary>
		private void tabControlMain_Click(object sender, System.EventArgs e)
		{
			if(tabControlMain.SelectedTab.Equals(tabPageDSSTEPOUT))
			{
				tabPageDSSTEPOUT_Enter(sender,e);
			}
		}

		/// <summary>
		/// Hands the new collection to the list and returns to list view; last_row and the is_new
		/// and is_edit flags are left as they were.
		/// </summary>
		public override void ChangeRowCollection(IRowCollection rowCollection)
		{
			base.ChangeRowCollection(rowCollection);
			DOCSTATUSControl.ChangeRowCollection(rowCollection);

			//если создан таб - закрываем его и показываем список
			DOCSTATUSControl.Visible=true;
			tabControlMain.Visible=false;
		}
		/// <summary>
		/// Always returns to list view, discarding the tabbed editor from view.
		/// </summary>
		public override void ChangeRow(IRow row)
		{
			base.ChangeRow(row);
            //если создан таб - закрываем его и показываем список
            DOCSTATUSControl.Visible = true;
            tabControlMain.Visible = false;
        }

        private void DOCSTATUSRowControl_onTab_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
		{
			Rise_OnLanguageChanged(sender,e);
		}

		/// <summary>
		/// Only the components container is disposed here; the child controls in Controls are left
		/// to base.Dispose.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing && components!=null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary>
		/// The list and the tab control fill the same area, and only one is visible at a time, with
		/// the list visible first. The list has ExternalRowEditor set, and its OnExternalStart
		/// events drive the tabbed editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DOCSTATUSControlTab));
			this.DOCSTATUSControl = new DOCSTATUSControlOnTab(this.GUIObjectManager, this.DocumentControl);
			this.tabControlMain = new System.Windows.Forms.TabControl();
			this.tabPageDOCSTATUSControl = new System.Windows.Forms.TabPage();
			this.tabPageDOCSTATUSControl.SuspendLayout();
			this.tabPageDSSTEPOUT = new System.Windows.Forms.TabPage();
			this.tabPageDSSTEPOUT.SuspendLayout();
			this.DSSTEPOUTControl_onTab = new DSSTEPOUTControlTab(this.GUIObjectManager, this.DocumentControl);
			this.DOCSTATUSRowControl_onTab = new DOCSTATUSRowControl(this.GUIObjectManager);
			this.tabControlMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// DOCSTATUSControl
			// 
			this.DOCSTATUSControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.DOCSTATUSControl.Location = new System.Drawing.Point(0, 0);
			this.DOCSTATUSControl.Name = "DOCSTATUSControl";
			this.DOCSTATUSControl.Visible = true;
			this.DOCSTATUSControl.Size = new System.Drawing.Size(518, 258);
			this.DOCSTATUSControl.TabIndex = 0;
			this.DOCSTATUSControl.ExternalRowEditor = true;
			// 
			// tabControlMain
			// 
			this.tabControlMain.Controls.Add(this.tabPageDOCSTATUSControl);
			this.tabControlMain.Controls.Add(this.tabPageDSSTEPOUT);
			this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControlMain.Location = new System.Drawing.Point(0, 0);
			this.tabControlMain.Name = "tabControlMain";
			this.tabControlMain.SelectedIndex = 0;
			this.tabControlMain.Visible = false;
			this.tabControlMain.Size = new System.Drawing.Size(518, 258);
			this.tabControlMain.TabIndex = 0;
			this.tabControlMain.Click += new System.EventHandler(this.tabControlMain_Click);
			// 
			// tabPageDOCSTATUSControl
			// 
			this.tabPageDOCSTATUSControl.Controls.Add(this.DOCSTATUSRowControl_onTab);
			this.tabPageDOCSTATUSControl.Location = new System.Drawing.Point(4, 22);
			this.tabPageDOCSTATUSControl.Name = "tabPageDOCSTATUSControl";
			this.tabPageDOCSTATUSControl.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageDOCSTATUSControl.Size = new System.Drawing.Size(510, 232);
			this.tabPageDOCSTATUSControl.TabIndex = 0;
			this.tabPageDOCSTATUSControl.Text = "tabPageDOCSTATUSControl";
			this.tabPageDOCSTATUSControl.UseVisualStyleBackColor = true;
			this.tabPageDOCSTATUSControl.Validating += new System.ComponentModel.CancelEventHandler(this.tabPageDOCSTATUSControl_Validating);
			// 
			// tabPageDSSTEPOUT
			// 
			this.tabPageDSSTEPOUT.Controls.Add(this.DSSTEPOUTControl_onTab);
			this.tabPageDSSTEPOUT.Location = new System.Drawing.Point(4, 22);
			this.tabPageDSSTEPOUT.Name = "tabPageDSSTEPOUT";
			this.tabPageDSSTEPOUT.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageDSSTEPOUT.Size = new System.Drawing.Size(510, 232);
			this.tabPageDSSTEPOUT.TabIndex = 1;
			this.tabPageDSSTEPOUT.Text = "tabPageDSSTEPOUT";
			this.tabPageDSSTEPOUT.UseVisualStyleBackColor = true;
			this.tabPageDSSTEPOUT.Enter += new System.EventHandler(this.tabPageDSSTEPOUT_Enter);
			// 
			// DOCSTATUSRowControl_onTab
			// 
			this.DOCSTATUSRowControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
			this.DOCSTATUSRowControl_onTab.Location = new System.Drawing.Point(3, 3);
			this.DOCSTATUSRowControl_onTab.Name = "DOCSTATUSRowControl_onTab";
			this.DOCSTATUSRowControl_onTab.ShowClose = true;
			this.DOCSTATUSRowControl_onTab.ShowSave = true;
			this.DOCSTATUSRowControl_onTab.Size = new System.Drawing.Size(504, 226);
			this.DOCSTATUSRowControl_onTab.TabIndex = 0;
			// 
			// DSSTEPOUTControl_onTab
			// 
			this.DSSTEPOUTControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
			this.DSSTEPOUTControl_onTab.ExternalRowEditor = false; // no row editor of its own: the grid's row form edits
			this.DSSTEPOUTControl_onTab.Location = new System.Drawing.Point(3, 3);
			this.DSSTEPOUTControl_onTab.Name = "DSSTEPOUTControl_onTab";
			this.DSSTEPOUTControl_onTab.Size = new System.Drawing.Size(504, 226);
			this.DSSTEPOUTControl_onTab.TabIndex = 0;
			// 
			// DOCSTATUSControlTab
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.DOCSTATUSControl);
			this.Controls.Add(this.tabControlMain);
			this.Name = "DOCSTATUSControlTab";
			this.Size = new System.Drawing.Size(518, 258);
			this.DOCSTATUSControl.ResumeLayout(false);
			this.tabControlMain.ResumeLayout(false);
			this.tabPageDOCSTATUSControl.ResumeLayout(false);
			this.tabPageDSSTEPOUT.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion

    }
}
