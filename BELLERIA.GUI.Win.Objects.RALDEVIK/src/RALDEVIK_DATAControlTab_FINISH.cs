/*
 * A WinForms user control that shows a row-collection grid and, when the grid requests an external
 * add, edit or view, hides it and edits the row in a row editor on a tab page. A constructor given
 * a manager builds the child controls once through FDInitializeComponents. ShowData then sets up
 * the grid either inline or on a BackgroundWorker, and OnEnd_Loading marshals the finish back to
 * the UI thread and sets the loaded flag. The row editor is set up on the first add, edit or view
 * and is reused for later rows through ChangeRow. Each switch sets the grid and the tab control to
 * opposite visibility, so only one of them shows.
 */
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Objects.RALDEVIK;
using BELLERIA.GUI.GUIEvents;
using static BELLERIA.GUI.Win.DocumentStatusControl;
using static BELLERIA.GUI.Win.RowControl;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using BELLERIA.GUI.Win.Common;
using BELLERIA.Resources;
using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;

namespace BELLERIA.GUI.Win.Objects.RALDEVIK
{
	public class RALDEVIK_DATAControlTab_FINISH : RowCollectionControlBase
	{
		private RALDEVIK_DATAControlOnTab RALDEVIK_DATAControl;
		private System.Windows.Forms.TabControl tabControlMain;
		private System.Windows.Forms.TabPage tabPageRALDEVIK_DATAControl;
		private RALDEVIK_DATARowControl_FINISH RALDEVIK_DATARowControl_onTab;
		/// <summary>
		/// Passing nulls sends the other constructor down the plain InitializeComponent path, so
		/// components_created stays false.
		/// </summary>
		public RALDEVIK_DATAControlTab_FINISH() : this(null, null)
		{
		}

		/// <summary>
		/// Created at most once, so repeated asynchronous ShowData calls cannot start a second
		/// initialisation.
		/// </summary>
		BackgroundWorker init_worker = null;
		/// <summary>
		/// False until InitTabControls runs. After that, new rows go to the existing editor through
		/// ChangeTabControls.
		/// </summary>
		bool tabControlsInited_ = false;

		IRow last_row = null;

		bool components_created = false;

		/// <summary>
		/// Holds the latest parameters from doLocalize so laterDoLocalize can apply them once the
		/// child controls exist.
		/// </summary>
		LocalizeParameters localizeParameters_in = null;

		bool loaded_ = false;

		/// <summary>
		/// Cached permissions for the collection. Null means none were found yet, and checkAllows
		/// will look again on its next call.
		/// </summary>
		GUIRowCollectionAccess currentAllows = null;
		/// <summary>
		/// Chooses between FinishAdd and FinishEdit when the editor saves.
		/// </summary>
		bool is_new = false;
		bool is_edit = false;

		private System.ComponentModel.IContainer components = null;

		public delegate void OnEndHandler();
		
		#region Init methods
		public RALDEVIK_DATAControlTab_FINISH(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
		{
			GUIObjectManager_ = guiObjectManager;
			documentControl_ = documentControl;

			// Outside design mode with a manager, creation goes through the guarded path that also
			// wires language events and records components_created.
			if( !DesignMode && guiObjectManager != null)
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
			// The guard keeps InitFDControls, InitTabControls and the constructor from creating
			// controls or subscribing handlers twice.
			if(!components_created)
			{
				Debug.WriteLine("RALDEVIK_DATAControlTab_FINISH - controls created");
				InitializeComponent();

				// Applies any localisation that was requested before the controls existed.
				if(localizeParameters_in != null) laterDoLocalize();
				this.Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));

				RALDEVIK_DATAControl.OnLanguageChanged += new GUIEvents.LanguageChanged(Control_OnLanguageChanged);
				RALDEVIK_DATARowControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);

				components_created = true;
			}
		}

		private void Control_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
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
		
		/// <summary>
		/// There are three paths. If already loaded, it only shows the grid. If synchronized, it
		/// initialises on the calling thread. Otherwise it initialises on a background worker.
		/// </summary>
		public void ShowData(bool synchronized)
		{
			if(loaded_)
			{
				RALDEVIK_DATAControl.Visible = true;
				tabControlMain.Visible = false;
			}
			else if(synchronized)
			{
				InitFDControls();
			}
			else
			{

				// A later call made while the worker is still running does nothing, and so does
				// any call after it has run.
				if(init_worker == null)
				{
					init_worker = new BackgroundWorker();
					init_worker.DoWork += new DoWorkEventHandler(init_worker_DoWork);
					init_worker.RunWorkerAsync();
				}
			}
		}

		/// <summary>
		/// The worker thread does not have the interface culture, so it is set here before
		/// InitFDControls formats or localises anything on this thread.
		/// </summary>
		private void init_worker_DoWork(object sender, DoWorkEventArgs e)
		{
			System.Windows.Forms.Application.CurrentCulture = Manager.InterfaceCultureInfo;
			Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
			Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;
			InitFDControls();
		}

		private void OnEnd_Loading()
		{
			// When reached from the worker, Invoke re-enters this method on the UI thread and
			// blocks the worker until it returns.
			if(InvokeRequired)
			{
				OnEndHandler d = new OnEndHandler(OnEnd_Loading);
				Invoke(d);
			}
			else
			{
				RALDEVIK_DATARowControl_onTab.Visible = true;
				loaded_ = true;

				this.Refresh();
				// Selection is announced only if this control has focus when loading ends.
				if(this.Focused) Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
			}
		}

		private void InitFDControls()
		{
			FDInitializeComponents();
			// Must run before Init below, because it can switch readOnly_ to true.
			checkAllows();

			// This avoids a doubled separator. PathLayouts "Layouts" and "Layouts\" both give
			// "Layouts\RALDEVIK.RALDEVIK_DATATabControl_" + Mode + "_.xml".
			SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\") ? manager_.SessionInfo.PathLayouts 
				+ @"RALDEVIK.RALDEVIK_DATATabControl_" + documentControl_.Mode + @"_.xml" : manager_.SessionInfo.PathLayouts 
				+ @"\RALDEVIK.RALDEVIK_DATATabControl_" + documentControl_.Mode + @"_.xml";

			// Resources come from the RALDEVIK_DATAControlTab type, not from this class.
			RALDEVIK_DATAControl.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_DATAControlTab));

			RALDEVIK_DATAControl.Init(guiManager_, rowCollection_, documentControl_, readOnly_, true);
			
			((IActiveItem)RALDEVIK_DATAControl).OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);

			RALDEVIK_DATAControl.OnExternalStartAdd += new BELLERIA.GUI.GUIEvents.RowEventHandler(RALDEVIK_DATAControl_OnExternalStartAdd);
			RALDEVIK_DATAControl.OnExternalStartEdit += new BELLERIA.GUI.GUIEvents.RowEventHandler(RALDEVIK_DATAControl_OnExternalStartEdit);
			RALDEVIK_DATAControl.OnExternalStartView += new BELLERIA.GUI.GUIEvents.RowEventHandler(RALDEVIK_DATAControl_OnExternalStartView);

			((IControlLocalizable)this).Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, true, true, false, false));

			RALDEVIK_DATAControl.ShowData();

			// OnEnd_Loading runs while this thread holds a lock on this instance.
			lock(this)
			{
				OnEnd_Loading();
			}
		}

		private void InitTabControls(IRow row)
		{
			FDInitializeComponents();
			checkAllows();

			RALDEVIK_DATARowControl_onTab.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_DATAControlTab));
			RALDEVIK_DATARowControl_onTab.ParentRowCollectionControl = this;

			RALDEVIK_DATARowControl_onTab.Init(guiManager_, row, rowCollection_, documentControl_, readOnly_);
			((IActiveItem)RALDEVIK_DATARowControl_onTab).OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);

			RALDEVIK_DATARowControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(RALDEVIK_DATARowControl_onTab_OnLanguageChanged);
			RALDEVIK_DATARowControl_onTab.OnClose += new EventHandler(RALDEVIK_DATARowControl_onTab_OnClose);
			RALDEVIK_DATARowControl_onTab.OnAfterSave += new RowEventHandler(RALDEVIK_DATARowControl_onTab_OnAfterSave);
			((IControlLocalizable)this).Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false, true));

			tabControlsInited_ = true;

			// This also makes the editor visible and sets loaded_, even when it is reached before
			// the grid has loaded.
			OnEnd_Loading();
		}
		private void ChangeTabControls(IRow row)
		{
			RALDEVIK_DATARowControl_onTab.ChangeRow(row, ReadOnly);
			tabControlMain.SelectedTab = tabPageRALDEVIK_DATAControl;
		}

		/// <summary>
		/// Returns true once permissions for the collection are cached. The lookup runs only while
		/// currentAllows is null.
		/// </summary>
		private bool checkAllows()
		{
			if(currentAllows == null)
			{
				if(documentControl_ != null)
				{
					if(documentControl_.AllowedCollections.ContainsKey(typeName_))
					{
						currentAllows = documentControl_.AllowedCollections[rowCollection_.TypeName];
						if(!readOnly_) 
						{
							// This only turns read-only on. A control created read-only stays
							// read-only even when editing is allowed.
							readOnly_ = !currentAllows.AllowEdit;
						}
					}
				}
			}

			if(currentAllows != null) return true;
			else return false;
		}

		#endregion
		
		#region RowControl events handling

		private void Piece_OnItemSelect(object sender, ActiveItemArgument e)
		{
			Rise_OnItemSelect(e);
		}
		#endregion
		#region Localize methods
		/// <summary>
		/// Stores the parameters and applies them now only if the controls exist; otherwise
		/// FDInitializeComponents applies them later.
		/// </summary>
		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			localizeParameters_in = localizeParameters;
			if(components_created) laterDoLocalize();
		}

		private void laterDoLocalize()
		{
			ComponentResourceManager resource = new ComponentResourceManager(typeof (RALDEVIK_DATAControlTab)); 
			RALDEVIK_DATAControl.Localize(localizeParameters_in);

			resource.ApplyResources(tabPageRALDEVIK_DATAControl, "tabPageRALDEVIK_DATAControl");
			RALDEVIK_DATARowControl_onTab.Localize(localizeParameters_in);
		}
		#endregion
		#region RowControl events handling
		/// <summary>
		/// Marks an add, so the next save calls FinishAdd. Later saves of the same row then go to
		/// FinishEdit.
		/// </summary>
		private void RALDEVIK_DATAControl_OnExternalStartAdd(object sender, RowEventArgument e)
		{
			last_row = e.Row;
			
			is_new = true;
			is_edit = false;

			// The first request builds the editor. Later requests only swap its row and select the
			// tab page.
			if(tabControlsInited_) ChangeTabControls(e.Row);
			else InitTabControls(e.Row);

			RALDEVIK_DATAControl.Visible = false;
			tabControlMain.Visible = true;
			
			RALDEVIK_DATARowControl_onTab.Focus();
		}

		private void RALDEVIK_DATAControl_OnExternalStartEdit(object sender, RowEventArgument e)
		{
			last_row = e.Row;

			is_new = false;
			is_edit = true;

			if(tabControlsInited_) ChangeTabControls(e.Row);
			else InitTabControls(e.Row);

			RALDEVIK_DATAControl.Visible = false;
			tabControlMain.Visible = true;

			RALDEVIK_DATARowControl_onTab.Focus();
		}

		/// <summary>
		/// View sets the same flags as edit, so a save from view calls FinishEdit.
		/// </summary>
		private void RALDEVIK_DATAControl_OnExternalStartView(object sender, RowEventArgument e)
		{
			last_row = e.Row;

			is_new = false;
			is_edit = true;

			if(tabControlsInited_) ChangeTabControls(e.Row);
			else InitTabControls(e.Row);

			RALDEVIK_DATAControl.Visible = false;
			tabControlMain.Visible = true;

			RALDEVIK_DATARowControl_onTab.Focus();
		}

		/// <summary>
		/// Clearing is_new after the first save sends later saves to FinishEdit. For example, add
		/// then save twice gives FinishAdd, then FinishEdit.
		/// </summary>
		private void RALDEVIK_DATARowControl_onTab_OnAfterSave(object sender, RowEventArgument e)
		{
			if(is_new)
			{
				RALDEVIK_DATAControl.FinishAdd(e.Row, DialogResult.OK);
				is_new = false;
			}
			else RALDEVIK_DATAControl.FinishEdit(e.Row, DialogResult.OK);
		}

		/// <summary>
		/// Resets the mode flags and brings the grid back, but keeps the editor built for reuse.
		/// </summary>
		private void RALDEVIK_DATARowControl_onTab_OnClose(object sender, EventArgs e)
		{
			last_row = null;
			is_new = false;
			is_edit = false;

			RALDEVIK_DATAControl.Visible = true;
			tabControlMain.Visible = false;
		}

		private void tabPageRALDEVIK_DATAControl_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Before loading finishes, validation never blocks leaving the tab page.
			if(!loaded_) return;

			// Cancelling keeps focus on the tab page while the editor refuses to give up its row.
			if(!RALDEVIK_DATARowControl_onTab.CanChangeRow()) e.Cancel = true;
		}

		private void tabControlMain_Click(object sender, EventArgs e)
		{
			
		}

		#endregion

		/// <summary>
		/// The new collection goes to both the base class and the grid, and the view returns to the
		/// grid.
		/// </summary>
		public override void ChangeRowCollection(IRowCollection rowCollection)
		{
			base.ChangeRowCollection(rowCollection);
			RALDEVIK_DATAControl.ChangeRowCollection(rowCollection);
			RALDEVIK_DATAControl.Visible = true;
			tabControlMain.Visible = false;
		}

		/// <summary>
		/// Only the base class gets the row; the open editor is hidden rather than updated.
		/// </summary>
		public override void ChangeRow(IRow row)
		{
			base.ChangeRow(row);
			RALDEVIK_DATAControl.Visible = true;
			tabControlMain.Visible = false;
		}

		private void RALDEVIK_DATARowControl_onTab_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
		{
			Rise_OnLanguageChanged(sender, e);
		}

		#region Component Designer generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Disposes only the designer container; child controls are disposed by the base
			// Dispose.
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_DATAControlTab_FINISH));
			this.RALDEVIK_DATAControl = new RALDEVIK_DATAControlOnTab(GUIObjectManager, DocumentControl);
			this.tabControlMain = new System.Windows.Forms.TabControl();
			this.tabPageRALDEVIK_DATAControl = new System.Windows.Forms.TabPage();
			this.tabPageRALDEVIK_DATAControl.SuspendLayout();
			this.RALDEVIK_DATARowControl_onTab = new RALDEVIK_DATARowControl_FINISH(GUIObjectManager);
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
			// RALDEVIK_DATAControlTab_FINISH
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.RALDEVIK_DATAControl);
			this.Controls.Add(this.tabControlMain);
			this.Name = "RALDEVIK_DATAControlTab_FINISH";
			this.Size = new System.Drawing.Size(518, 258);
			this.RALDEVIK_DATAControl.ResumeLayout(false);
			this.tabControlMain.ResumeLayout(false);
			this.tabPageRALDEVIK_DATAControl.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
