/*
 * Shows a list of FIELDRESTRICTION rows and, when that list asks for a row to be added, edited or
 * viewed, hides the list and shows a two-page tab control instead. The first page edits the chosen
 * row; the second lists the FIELDMENURESTRICT collection of that row. ShowData builds and fills
 * the list either on the calling thread or on a BackgroundWorker, and ends in OnEnd_Loading, which
 * always runs on the UI thread. The list's external-start events record the row in last_row and
 * set is_new/is_edit; the save, close and tab-enter handlers later read those fields. Localization
 * requests are stored and applied only once the child controls exist.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Diagnostics;
using System.Threading;

using BELLERIA.GUI.GUIEvents;
using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;
using BELLERIA.GUI.Win.Common;
using BELLERIA.BLL.Document;
using BELLERIA.Common;
using BELLERIA.BLL.Common.Utils;

namespace BELLERIA.GUI.Win.Objects.OBJECTTYPE
{
	/// <summary>
	/// Summary description for FIELDRESTRICTIONControlTab.
	/// </summary>
	public class FIELDRESTRICTIONControlTab : RowCollectionControlBase
	{
		//==============delegate for every sync method for async run
		public delegate void OnEndHandler();

		/// <summary>
		/// Created on the first asynchronous ShowData call; while it is non-null, later
		/// asynchronous calls start no second worker.
		/// </summary>
		BackgroundWorker init_worker = null;
		/// <summary>
		/// Set by InitTabControls; after that, each row opened from the list goes through
		/// ChangeTabControls instead of wiring the row control again.
		/// </summary>
		private bool tabControlsInited_ = false;
		/// <summary>
		/// Row from the latest add, edit or view event; the menu page loads its child collection
		/// from it, and closing the row editor clears it.
		/// </summary>
		private IRow last_row = null;
		/// <summary>
		/// Guards FDInitializeComponents so that the children are built, localized and wired at
		/// most once through that path.
		/// </summary>
		private bool components_created = false;
		/// <summary>
		/// Latest parameters passed to doLocalize, kept so that laterDoLocalize can apply them once
		/// the children exist.
		/// </summary>
		private LocalizeParameters localizeParameters_in = null;
		private bool FIELDMENURESTRICTTabInited = false;

		/// <summary>
		/// Set by OnEnd_Loading; once true, ShowData only switches back to the list view.
		/// </summary>
		private bool loaded_ = false;
        /// <summary>
        /// Cached permission entry for typeName_, found by checkAllows; null until a matching entry
        /// exists.
        /// </summary>
        private GUIRowCollectionAccess currentAllows = null;
        private FIELDRESTRICTIONControlOnTab FIELDRESTRICTIONControl;
        private System.Windows.Forms.TabControl tabControlMain;
        private System.Windows.Forms.TabPage tabPageFIELDRESTRICTIONControl;
        private FIELDRESTRICTIONRowControl FIELDRESTRICTIONRowControl_onTab;
        private System.Windows.Forms.TabPage tabPageFIELDMENURESTRICT;
        private FIELDMENURESTRICTControlTab FIELDMENURESTRICTControl_onTab;
        /// <summary>
        /// True from an add request until the first save or close; it decides whether a save is
        /// reported to the list as FinishAdd or FinishEdit.
        /// </summary>
        private bool is_new = false;
		private bool is_edit = false;

		#region Component Designer generated code
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Passes nulls so that the constructor below takes the designer-only branch.
		/// </summary>
		public FIELDRESTRICTIONControlTab() : this(null, null)
        {

        }

		public FIELDRESTRICTIONControlTab(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
		{
			this.GUIObjectManager_ = guiObjectManager;
			this.documentControl_ = documentControl;
			
			// Outside design mode and with a manager, the full set-up runs; otherwise only the
			// designer layout is built and components_created stays false.
			if (!((this.DesignMode) || (this.GUIObjectManager_ == null)))
				this.FDInitializeComponents();
			else
				// This call is required by the Windows.Forms Designer.
				InitializeComponent();
		}

		private void FDInitializeComponents()
		{
			if (!components_created)
			{
				Debug.WriteLine("FIELDRESTRICTIONControlTab - controls created");

				// This call is required by the Windows.Forms Designer.
				this.InitializeComponent();

				// If doLocalize was called before the children existed, its stored parameters are
				// applied here.
				if (localizeParameters_in != null) 
                    this.laterDoLocalize();

				this.Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));

				// Language changes from each of the three children are forwarded as this control's
				// own event.
				this.FIELDRESTRICTIONControl.OnLanguageChanged += new LanguageChanged(Control_OnLanguageChanged);
				this.FIELDRESTRICTIONRowControl_onTab.OnLanguageChanged += new LanguageChanged(Control_OnLanguageChanged);

				this.FIELDMENURESTRICTControl_onTab.OnLanguageChanged += new LanguageChanged(Control_OnLanguageChanged);
				
				components_created = true;
			}
		}

		/// <summary>
		/// Simple implementing of propagate event
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Control_OnLanguageChanged(object sender,LanguageChangedArgument e)
		{
			base.Rise_OnLanguageChanged(sender, e);
		}
		#endregion

		#region Mthods

		public bool Loaded
		{
			get { return this.loaded_; }
		}
				
		/// <summary>
		/// Override ChangeRowCollection - simple override
		/// </summary>
		/// <param name="rowCollection">new <see cref="IRowCollection"/> object</param>		
		public override void ChangeRowCollection(IRowCollection rowCollection)
		{
			// The base class gets the collection first, then the list control; the view goes back
			// to the list, so an open row editor is hidden.
			base.ChangeRowCollection(rowCollection);
			
			this.FIELDRESTRICTIONControl.ChangeRowCollection(rowCollection);
			this.FIELDRESTRICTIONControl.Visible = true;
			this.tabControlMain.Visible = false;
		}

		/// <summary>
		/// Override ChangeRow - simple override
		/// </summary>
		/// <param name="row">new <see cref="IRow"/> object</param>		
		public override void ChangeRow(IRow row)
		{
			base.ChangeRow(row);

			this.FIELDRESTRICTIONControl.Visible = true;
			this.tabControlMain.Visible = false;
		}

		//To init and show data
		public void ShowData()
		{
			this.ShowData(true);
		}

		public void ShowData(bool synchronized)
		{
			// Loading runs once; a repeated call only restores the list view.
			if (this.loaded_)
			{
				this.FIELDRESTRICTIONControl.Visible = true;
				this.tabControlMain.Visible = false;
				return;
			}
			
			if (synchronized)
			{
				InitFDControls();
			}
			else
			{
				// Asynchronous path; InitFDControls runs on the worker thread and reaches the UI
				// thread through OnEnd_Loading.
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
			// The worker thread gets the manager's interface culture so that resources loaded
			// there match the UI language.
			System.Windows.Forms.Application.CurrentCulture = this.Manager.InterfaceCultureInfo;
			Thread.CurrentThread.CurrentCulture = this.Manager.InterfaceCultureInfo;
			Thread.CurrentThread.CurrentUICulture = this.Manager.InterfaceCultureInfo;
						
			this.InitFDControls();
		}

		private void OnEnd_Loading()
		{
			// When called from the worker, re-enters itself on the UI thread through Invoke, which
			// blocks the worker until it has run.
			if (this.InvokeRequired)
			{
				OnEndHandler d = new OnEndHandler(OnEnd_Loading);
				this.Invoke(d, new object[]{});
				return;
			}
			
			//now we can invoke
			this.FIELDRESTRICTIONRowControl_onTab.Visible = true;
			this.loaded_ = true;
			this.Refresh();

			// Selection is announced only when this control holds focus.
			if (this.Focused)
                base.Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
		}
		
		private void InitFDControls()
		{
			this.FDInitializeComponents();
			
			checkAllows();
						
			// Layout file path; with PathLayouts "C:\L" and Mode X it becomes
			// "C:\L\OBJECTTYPE.FIELDRESTRICTIONTabControl_X_.xml", and the backslash is added only
			// when PathLayouts lacks a trailing one.
			this.SettingsFile = (manager_.SessionInfo.PathLayouts.EndsWith(@"\"))
				? manager_.SessionInfo.PathLayouts + @"OBJECTTYPE.FIELDRESTRICTIONTabControl_" + documentControl_.Mode + @"_.xml"
				: manager_.SessionInfo.PathLayouts + @"\OBJECTTYPE.FIELDRESTRICTIONTabControl_" + documentControl_.Mode + @"_.xml";
			
			base.InterfaceResourceSet = new ComponentResourceManager(typeof(FIELDRESTRICTIONControlTab));
			
			// checkAllows runs first because it may switch readOnly_ to true, and that value is
			// passed to the list here.
			this.FIELDRESTRICTIONControl.Init(this.guiManager_, this.rowCollection_, this.documentControl_, this.readOnly_, true);
			
			((IActiveItem)this.FIELDRESTRICTIONControl).OnItemSelect += new ActiveItemHandler(this.Piece_OnItemSelect);
			
			// These handlers take over row editing from the list, which is set up with
			// ExternalRowEditor.
			this.FIELDRESTRICTIONControl.OnExternalStartAdd += new RowEventHandler(FIELDRESTRICTIONControl_OnExternalStartAdd);
			this.FIELDRESTRICTIONControl.OnExternalStartEdit += new RowEventHandler(FIELDRESTRICTIONControl_OnExternalStartEdit);
			this.FIELDRESTRICTIONControl.OnExternalStartView += new RowEventHandler(FIELDRESTRICTIONControl_OnExternalStartView);
			
			((IControlLocalizable)this).Localize(new LocalizeParameters(Application.CurrentCulture, true, true, false, false));
			
			this.FIELDRESTRICTIONControl.ShowData();
			
			lock(this)
			{
				this.OnEnd_Loading();
			}
		}

		private bool checkAllows()
		{
			// The lookup by typeName_ happens only while no entry is cached. readOnly_ can only be
			// tightened here: if the entry forbids editing, the control becomes read only, and an
			// entry that allows editing never clears a read-only state. Returns true when an entry
			// is cached.
			if (this.currentAllows == null)
			{
				if(this.documentControl_ != null)
					if (this.documentControl_.AllowedCollections.ContainsKey(this.typeName_))
					{
						this.currentAllows = this.documentControl_.AllowedCollections[this.typeName_];

						if (!this.readOnly_)
						{
							this.readOnly_ = !this.currentAllows.AllowEdit;
						}
					}
			}

			if (this.currentAllows != null)
				return true;
			else
				return false;
		}

		private void Piece_OnItemSelect(object sender,ActiveItemArgument e)
		{
			base.Rise_OnItemSelect(e);
		}
		#endregion

		#region Localization

		/// <summary>
		/// Implement of Localize method
		/// </summary>
		/// <param name="localizeParameters"></param>
		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			// Always stores the parameters, but applies them now only if the children exist;
			// otherwise FDInitializeComponents applies them later.
			this.localizeParameters_in = localizeParameters;

			if (this.components_created)
				this.laterDoLocalize();
		}

		private void laterDoLocalize()
		{
			// Localizes each child control and reloads the two tab page captions from this type's
			// resources.
			System.ComponentModel.ComponentResourceManager resources = new ComponentResourceManager(typeof(FIELDRESTRICTIONControlTab));
			
			((BELLERIA.GUI.Win.Common.LocalizableControlBase)this.FIELDRESTRICTIONControl).Localize(this.localizeParameters_in);
			resources.ApplyResources(this.tabPageFIELDRESTRICTIONControl, "tabPageFIELDRESTRICTIONControl");

			this.FIELDRESTRICTIONRowControl_onTab.Localize(this.localizeParameters_in);
			((BELLERIA.GUI.Win.Common.LocalizableControlBase)this.FIELDMENURESTRICTControl_onTab).Localize(this.localizeParameters_in);
			resources.ApplyResources(this.tabPageFIELDMENURESTRICT, "tabPageFIELDMENURESTRICT");
		}
		#endregion

		private void FIELDRESTRICTIONControl_OnExternalStartAdd(object sender, RowEventArgument e)
		{
			// Opening a new row: is_new makes the next save finish an add on the list.
			this.last_row = e.Row;
			this.is_new = true;
			this.is_edit = false;

			if(this.tabControlsInited_)
			{
				this.ChangeTabControls(e.Row);
			}
			else
			{
				this.InitTabControls(e.Row);
			}

			this.FIELDRESTRICTIONControl.Visible = false;
			this.tabControlMain.Visible = true;
			this.FIELDRESTRICTIONRowControl_onTab.Focus();
		}

		private void FIELDRESTRICTIONControl_OnExternalStartEdit(object sender, RowEventArgument e)
		{
			// Editing an existing row; a save reports FinishEdit to the list.
			this.last_row = e.Row;
			this.is_new = false;
			this.is_edit = true;

			if(this.tabControlsInited_)
			{
				this.ChangeTabControls(e.Row);
			}
			else
			{
				this.InitTabControls(e.Row);
			}

			this.FIELDRESTRICTIONControl.Visible = false;
			this.tabControlMain.Visible = true;
			this.FIELDRESTRICTIONRowControl_onTab.Focus();
		}

		private void FIELDRESTRICTIONControl_OnExternalStartView(object sender, RowEventArgument e)
		{
			// Viewing sets the same flags as editing, so a save made from the view path is
			// reported as an edit.
			this.last_row = e.Row;
			this.is_new = false;
			this.is_edit = true;

			if(this.tabControlsInited_)
			{
				this.ChangeTabControls(e.Row);
			}
			else
			{
				this.InitTabControls(e.Row);
			}

			this.FIELDRESTRICTIONControl.Visible = false;
			this.tabControlMain.Visible = true;
			this.FIELDRESTRICTIONRowControl_onTab.Focus();
		}

		/// <summary>
		/// First opening of a row: wires the row editor's events and passes readOnly_ as read-only
		/// state; later rows go through ChangeTabControls.
		/// </summary>
		private void InitTabControls(IRow row)
		{
			this.FDInitializeComponents();
			
			this.checkAllows();
			
			FIELDRESTRICTIONRowControl_onTab.InterfaceResourceSet = new ComponentResourceManager(typeof(FIELDRESTRICTIONControlTab));
			FIELDRESTRICTIONRowControl_onTab.ParentRowCollectionControl = this;
			FIELDRESTRICTIONRowControl_onTab.Init(this.guiManager_, row, this.rowCollection_, this.documentControl_, this.readOnly_);
			((IActiveItem)FIELDRESTRICTIONRowControl_onTab).OnItemSelect += new ActiveItemHandler(this.Piece_OnItemSelect);
			FIELDRESTRICTIONRowControl_onTab.OnLanguageChanged +=new LanguageChanged(FIELDRESTRICTIONRowControl_onTab_OnLanguageChanged);
			FIELDRESTRICTIONRowControl_onTab.OnClose += new System.EventHandler(this.FIELDRESTRICTIONRowControl_onTab_OnClose);
			FIELDRESTRICTIONRowControl_onTab.OnAfterSave += new RowEventHandler(FIELDRESTRICTIONRowControl_onTab_OnAfterSave);
			
			((IControlLocalizable)this).Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false, true));

			this.tabControlsInited_ = true;
			// Marks the control loaded even when a row is opened before ShowData has finished.
			this.OnEnd_Loading();
		}	

		/// <summary>
		/// The row is cast to FIELDRESTRICTION to reach its child collection; a row of any other
		/// type throws InvalidCastException.
		/// </summary>
		private void InitFIELDMENURESTRICTTab(IRow row)
		{
			this.FIELDMENURESTRICTControl_onTab.SettingsFile = (manager_.SessionInfo.PathLayouts.EndsWith(@"\"))
				? manager_.SessionInfo.PathLayouts + @"OBJECTTYPE.FIELDMENURESTRICTOnTab_" + documentControl_.Mode + @"_.xml"
				: manager_.SessionInfo.PathLayouts + @"\OBJECTTYPE.FIELDMENURESTRICTOnTab_" + documentControl_.Mode + @"_.xml";

			((BELLERIA.GUI.Win.Common.LocalizableControlBase)this.FIELDMENURESTRICTControl_onTab).InterfaceResourceSet = new ComponentResourceManager(typeof(FIELDMENURESTRICTControlTab));
			
			// Gives the child list the fixed type name; its permission lookup presumably uses this
			// key.
			this.FIELDMENURESTRICTControl_onTab.TypeName = "FIELDMENURESTRICT";
			
			this.FIELDMENURESTRICTControl_onTab.Init(this.guiManager_, (IRowCollection)((BELLERIA.BLL.Objects.OBJECTTYPE.FIELDRESTRICTION)row).FIELDMENURESTRICTCollection, this.documentControl_, this.readOnly_, this.immediatelySave_);

			((IActiveItem)(this.FIELDMENURESTRICTControl_onTab)).OnItemSelect += new ActiveItemHandler(this.Piece_OnItemSelect);

			// The menu page is enabled only for a row that is not new; for a new synthetic row,
			// the row returned by GetLocalized(string.Empty) decides instead.
			if (row.IsNew && row.IsSynthetic)
			{
				IRow localizedRow = row.GetLocalized(string.Empty);
				this.tabPageFIELDMENURESTRICT.Enabled = !localizedRow.IsNew;
			}
			else
				this.tabPageFIELDMENURESTRICT.Enabled = !row.IsNew;

			this.FIELDMENURESTRICTTabInited = true;			
		}

		/// <summary>
		/// Reuses the initialized child list and only swaps in the new row's collection, with the
		/// same enabling rule.
		/// </summary>
		private void ChangeFIELDMENURESTRICTTab(IRow row)
		{
			this.FIELDMENURESTRICTControl_onTab.ChangeRowCollection((IRowCollection)((BELLERIA.BLL.Objects.OBJECTTYPE.FIELDRESTRICTION)row).FIELDMENURESTRICTCollection);

			if (row.IsNew && row.IsSynthetic)
			{
				IRow localizedRow = row.GetLocalized(string.Empty);
				this.tabPageFIELDMENURESTRICT.Enabled = !localizedRow.IsNew;
			}
			else
				this.tabPageFIELDMENURESTRICT.Enabled = !row.IsNew;
		}

		/// <summary>
		/// Reloads the row editor with base.ReadOnly and returns to the first page, so a new row
		/// never opens on the menu page.
		/// </summary>
		private void ChangeTabControls(IRow row)
		{
			FIELDRESTRICTIONRowControl_onTab.ChangeRow(row, base.ReadOnly);

			this.tabControlMain.SelectedTab = this.tabPageFIELDRESTRICTIONControl;
		}

		/// <summary>
		/// The first save of a new row enables the menu page and completes the add; clearing is_new
		/// makes later saves of the same row finish as edits.
		/// </summary>
		private void FIELDRESTRICTIONRowControl_onTab_OnAfterSave(object sender, RowEventArgument e)
		{
			if (this.is_new)
			{
				this.tabPageFIELDMENURESTRICT.Enabled = true;
				this.FIELDRESTRICTIONControl.FinishAdd(e.Row, DialogResult.OK);
				this.is_new = false;
			}
			else
				this.FIELDRESTRICTIONControl.FinishEdit(e.Row, DialogResult.OK);
		}

		/// <summary>
		/// Closing the row editor clears the current row and returns to the list view.
		/// </summary>
		private void FIELDRESTRICTIONRowControl_onTab_OnClose(object sender, EventArgs e)
		{
			last_row = null;
			this.is_new = false;
			this.is_edit = false;

			this.FIELDRESTRICTIONControl.Visible = true;
			this.tabControlMain.Visible = false;
		}

		/// <summary>
		/// Builds the menu page on first entry, or rebinds it to last_row afterwards, then loads
		/// and focuses it.
		/// </summary>
		private void tabPageFIELDMENURESTRICT_Enter(object sender, EventArgs e)
		{
			if (this.FIELDMENURESTRICTTabInited && this.FIELDMENURESTRICTControl_onTab.Initialized)
				this.ChangeFIELDMENURESTRICTTab(last_row);
			else
				this.InitFIELDMENURESTRICTTab(last_row);

			this.FIELDMENURESTRICTControl_onTab.ShowData(true);
			this.FIELDMENURESTRICTControl_onTab.Focus();
		}

		private void tabPageFIELDRESTRICTIONControl_Validating(object sender, CancelEventArgs e)
		{
			// Before loading has finished there is no row to check, so leaving the page is always
			// allowed.
			if (!this.loaded_)
				return;
			
			// Leaving the row page is cancelled while the row editor refuses to let its row
			// change.
			if (!this.FIELDRESTRICTIONRowControl_onTab.CanChangeRow())
				e.Cancel = true;
		}

		/// <summary>
		/// A click while the menu page is selected repeats the Enter handling, so the page is
		/// reloaded for last_row.
		/// </summary>
		private void tabControlMain_Click(object sender, EventArgs e)
		{
			if (this.tabControlMain.SelectedTab.Equals(this.tabPageFIELDMENURESTRICT))
			{
				this.tabPageFIELDMENURESTRICT_Enter(sender, e);
				return;
			}
		}

		private void FIELDRESTRICTIONRowControl_onTab_OnLanguageChanged(object sender,LanguageChangedArgument e)
		{
			base.Rise_OnLanguageChanged(sender,e);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only the designer container is disposed here; child controls go with base.Dispose.
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new ComponentResourceManager(typeof(FIELDRESTRICTIONControlTab));
            this.FIELDRESTRICTIONControl = new BELLERIA.GUI.Win.Objects.OBJECTTYPE.FIELDRESTRICTIONControlOnTab(base.GUIObjectManager, base.DocumentControl);
            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.tabPageFIELDRESTRICTIONControl = new System.Windows.Forms.TabPage();
            this.tabPageFIELDMENURESTRICT = new System.Windows.Forms.TabPage();
            this.FIELDMENURESTRICTControl_onTab = new FIELDMENURESTRICTControlTab(base.GUIObjectManager, base.DocumentControl);
            this.FIELDRESTRICTIONRowControl_onTab = new BELLERIA.GUI.Win.Objects.OBJECTTYPE.FIELDRESTRICTIONRowControl(base.GUIObjectManager);
            this.tabControlMain.SuspendLayout();
            this.tabPageFIELDRESTRICTIONControl.SuspendLayout();
            this.tabPageFIELDMENURESTRICT.SuspendLayout();
            this.SuspendLayout();
            // 
            // FIELDRESTRICTIONControl
            // 
            this.FIELDRESTRICTIONControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FIELDRESTRICTIONControl.ExternalRowEditor = true;
            this.FIELDRESTRICTIONControl.Location = new System.Drawing.Point(0, 0);
            this.FIELDRESTRICTIONControl.Name = "FIELDRESTRICTIONControl";
            this.FIELDRESTRICTIONControl.Size = new System.Drawing.Size(518, 258);
            this.FIELDRESTRICTIONControl.TabIndex = 0;
            this.FIELDRESTRICTIONControl.Visible = true;
            // 
            // tabControlMain
            // 
            this.tabControlMain.Controls.Add(this.tabPageFIELDRESTRICTIONControl);
            this.tabControlMain.Controls.Add(this.tabPageFIELDMENURESTRICT);
            this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlMain.Location = new System.Drawing.Point(0, 0);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Size = new System.Drawing.Size(518, 258);
            this.tabControlMain.TabIndex = 0;
            this.tabControlMain.Visible = false;
            this.tabControlMain.Click += new System.EventHandler(this.tabControlMain_Click);
            // 
            // tabPageFIELDRESTRICTIONControl
            // 
            this.tabPageFIELDRESTRICTIONControl.Controls.Add(this.FIELDRESTRICTIONRowControl_onTab);
            this.tabPageFIELDRESTRICTIONControl.Location = new System.Drawing.Point(4, 22);
            this.tabPageFIELDRESTRICTIONControl.Name = "tabPageFIELDRESTRICTIONControl";
            this.tabPageFIELDRESTRICTIONControl.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageFIELDRESTRICTIONControl.Size = new System.Drawing.Size(510, 232);
            this.tabPageFIELDRESTRICTIONControl.TabIndex = 0;
            this.tabPageFIELDRESTRICTIONControl.Text = "tabPageFIELDRESTRICTIONControl";
            this.tabPageFIELDRESTRICTIONControl.UseVisualStyleBackColor = true;
            this.tabPageFIELDRESTRICTIONControl.Validating += new System.ComponentModel.CancelEventHandler(this.tabPageFIELDRESTRICTIONControl_Validating);
            // 
            // tabPageFIELDMENURESTRICT
            // 
            this.tabPageFIELDMENURESTRICT.Controls.Add(this.FIELDMENURESTRICTControl_onTab);
            this.tabPageFIELDMENURESTRICT.Location = new System.Drawing.Point(4, 22);
            this.tabPageFIELDMENURESTRICT.Name = "tabPageFIELDMENURESTRICT";
            this.tabPageFIELDMENURESTRICT.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageFIELDMENURESTRICT.Size = new System.Drawing.Size(510, 232);
            this.tabPageFIELDMENURESTRICT.TabIndex = 1;
            this.tabPageFIELDMENURESTRICT.Text = "tabPageFIELDMENURESTRICT";
            this.tabPageFIELDMENURESTRICT.UseVisualStyleBackColor = true;
            this.tabPageFIELDMENURESTRICT.Enter += new System.EventHandler(this.tabPageFIELDMENURESTRICT_Enter);
            // 
            // FIELDMENURESTRICTControl_onTab
            // 
            this.FIELDMENURESTRICTControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FIELDMENURESTRICTControl_onTab.ExternalRowEditor = true;
            this.FIELDMENURESTRICTControl_onTab.Location = new System.Drawing.Point(3, 3);
            this.FIELDMENURESTRICTControl_onTab.Name = "FIELDMENURESTRICTControl_onTab";
            this.FIELDMENURESTRICTControl_onTab.Size = new System.Drawing.Size(504, 226);
            this.FIELDMENURESTRICTControl_onTab.TabIndex = 0;
            // 
            // FIELDRESTRICTIONRowControl_onTab
            // 
            this.FIELDRESTRICTIONRowControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FIELDRESTRICTIONRowControl_onTab.Location = new System.Drawing.Point(3, 3);
            this.FIELDRESTRICTIONRowControl_onTab.Name = "FIELDRESTRICTIONRowControl_onTab";
            this.FIELDRESTRICTIONRowControl_onTab.ShowClose = true;
            this.FIELDRESTRICTIONRowControl_onTab.ShowSave = true;
            this.FIELDRESTRICTIONRowControl_onTab.Size = new System.Drawing.Size(504, 226);
            this.FIELDRESTRICTIONRowControl_onTab.TabIndex = 0;
            // 
            // FIELDRESTRICTIONControlTab
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.FIELDRESTRICTIONControl);
            this.Controls.Add(this.tabControlMain);
            this.Name = "FIELDRESTRICTIONControlTab";
            this.Size = new System.Drawing.Size(518, 258);
            this.FIELDRESTRICTIONControl.ResumeLayout(false);
            this.tabControlMain.ResumeLayout(false);
            this.tabPageFIELDRESTRICTIONControl.ResumeLayout(false);
            this.tabPageFIELDMENURESTRICT.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion
	}
}
