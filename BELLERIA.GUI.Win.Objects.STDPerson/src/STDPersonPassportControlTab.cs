/*
 * Shows a person's passport rows as a list and, when that list asks for an external add, edit or
 * view, hides it and shows a tab control: a row editor on the first page and five child-collection
 * grids on the others. Loading runs in two phases: ShowData builds the list either on the calling
 * thread or on a BackgroundWorker, and OnEnd_Loading then marks the control loaded on the UI
 * thread. The row editor is set up on the first external start and only re-pointed after that,
 * while each child grid is set up on the first Enter of its page and re-pointed on later ones. The
 * fields last_row, is_new and is_edit carry the row being edited from the start handlers to the
 * tab Enter handlers and on to the save and close handlers. Localization waits until the designer
 * controls exist: doLocalize stores the parameters and laterDoLocalize applies them.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using System.Resources;
using System.IO.IsolatedStorage;
using System.Threading;
using BELLERIA.Common;
using BELLERIA.Resources;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Objects.STDPerson;
using BELLERIA.BLL.Objects;
using BELLERIA.GUI;
using BELLERIA.GUI.Common;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Common;


using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;

namespace BELLERIA.GUI.Win.Objects.STDPerson
{
	public partial class STDPersonPassportControlTab : RowCollectionControlBase
	{

		#region Fields

		/// <summary>
		/// Worker for a non-synchronized load. It stays null until the first such ShowData call and
		/// is set back to null when its load fails.
		/// </summary>
		private BackgroundWorker init_worker = null;
		/// <summary>
		/// Set by InitTabControls. Once true, later external starts call ChangeTabControls instead
		/// of wiring the row editor again.
		/// </summary>
		private bool tabControlsInited_ = false;
		/// <summary>
		/// Row handed over by the last external add, edit or view. The child pages read their
		/// collections from it when entered, and closing the editor clears it.
		/// </summary>
		private BELLERIA.BLL.Document.IRow last_row = null;
		/// <summary>
		/// Lets FDInitializeComponents build controls and subscribe language events once, although
		/// InitFDControls and InitTabControls both call it each time.
		/// </summary>
		private bool components_created = false;
		/// <summary>
		/// Last parameters passed to doLocalize. They are kept so they can still be applied if they
		/// arrive before the controls exist.
		/// </summary>
		private LocalizeParameters localizeParameters_in = null;
		/// <summary>
		/// This flag and the four below are set by the matching Init*Tab method. Together with the
		/// child's Initialized they decide whether entering a page initialises its grid or only
		/// re-points it.
		/// </summary>
		private bool STDPersonPassportRegistrationTabInited = false;
		private bool STDPersonPassportMeritalStatusTabInited = false;
		private bool STDPersonPassportPassportChildrenTabInited = false;
		private bool STDPersonPassportOthersTabInited = false;
		private bool STDPersonPassportImageTabInited = false;
		/// <summary>
		/// Set by OnEnd_Loading. After that ShowData only switches back to the list, and the editor
		/// page's Validating starts checking.
		/// </summary>
		bool loaded_ = false;
		/// <summary>
		/// Access rights cached by checkAllows; they stay null while no entry has been found.
		/// </summary>
		GUIRowCollectionAccess currentAllows = null;
		/// <summary>
		/// True from an external add until the first save, so OnAfterSave calls FinishAdd once and
		/// FinishEdit for any later save.
		/// </summary>
		bool is_new = false;
		bool is_edit = false;

		#endregion

		#region Constructors and Destructors

		/// <summary>
		/// Passes two nulls, so the main constructor takes the InitializeComponent branch; this is
		/// the path used when no manager exists.
		/// </summary>
		public STDPersonPassportControlTab() :
            this(null, null)
		{
		}

		/// <summary>
		/// Stores the manager and document control before either branch builds the controls.
		/// </summary>
		public STDPersonPassportControlTab(IGUIObjectManager guiObjectManager, IDocumentControl documentControl) 
		{
			this.GUIObjectManager_ = guiObjectManager;
			this.documentControl_ = documentControl;

			// At run time with a manager, controls are built through FDInitializeComponents, which
			// records that they exist and adds localization and event wiring. In the designer or
			// without a manager, only the bare layout is built.
			if (!base.DesignMode && this.GUIObjectManager_ != null)
			{
				FDInitializeComponents();
			}
			else
			{
				InitializeComponent();
			}
		}
		#endregion

		#region Methods

		/// <summary>
		/// Builds the child controls, then applies any localization stored earlier and the current
		/// culture. After that it forwards language changes from all seven child controls.
		/// InitializeComponent must come first because everything after it uses the child controls
		/// it creates.
		/// </summary>
		private void FDInitializeComponents()
		{
			if (!components_created)
			{
				Debug.WriteLine("STDPersonPassportControlTab - controls created");
				InitializeComponent();
				// Only true when doLocalize ran before the controls existed; its stored parameters
				// are applied now.
				if (localizeParameters_in != null) laterDoLocalize();
				this.Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));
				// Events
                this.STDPersonPassportControl.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
                this.STDPersonPassportRowControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
                this.STDPersonPassportRegistrationControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
                this.STDPersonPassportMeritalStatusControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
                this.STDPersonPassportPassportChildrenControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
                this.STDPersonPassportOthersControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
                this.STDPersonPassportImageControl_onTab.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(Control_OnLanguageChanged);
				// Set only after every step above has finished. If one of them throws, the flag
				// stays false and the next call tries to build again.
				components_created = true;
			}
		}

		/// <summary>
		/// Re-raises a child's language change from this control, keeping the child as sender.
		/// </summary>
		private void Control_OnLanguageChanged(object sender, LanguageChangedArgument e)
		{
			base.Rise_OnLanguageChanged(sender, e);
		}

		/// <summary>
		/// True once the first load of the list has finished in OnEnd_Loading.
		/// </summary>
		public bool Loaded
		{
			get
			{
				return loaded_;
			}
		}

		/// <summary>
		/// Defaults to a load on the calling thread.
		/// </summary>
		public void ShowData()
		{
			ShowData(true);
		}

		/// <summary>
		/// Once loaded, it only brings the list back in front of the tabs. Before that, a
		/// synchronized call loads on this thread and any other call hands the load to a background
		/// worker.
		/// </summary>
		public void ShowData(bool synchronized)
		{
			if (loaded_)
			{
				STDPersonPassportControl.Visible = true;
				tabControlMain.Visible = false;
			}
			else if (synchronized)
			{
				InitFDControls();
			}
			else
			{
				// Only one worker is ever created while loading succeeds. Further non-synchronized
				// calls made while it is loading, or after it has finished, start no second load.
				// A load that failed clears the worker, so a later call can try again.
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
		/// Runs on the worker thread. It gives that thread the interface culture first, so
		/// resources loaded by InitFDControls use the same culture as the UI.
		/// </summary>
		void init_worker_DoWork(object sender, DoWorkEventArgs e)
		{
			Application.CurrentCulture = this.Manager.InterfaceCultureInfo;
			Thread.CurrentThread.CurrentCulture = this.Manager.InterfaceCultureInfo;
			Thread.CurrentThread.CurrentUICulture = this.Manager.InterfaceCultureInfo;
			InitFDControls();
		}

		/// <summary>
		/// Only failures need handling here; a successful load has already reached OnEnd_Loading
		/// through InitFDControls. The error goes to the application's thread-exception handler.
		/// </summary>
		private void init_worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			if (e.Error != null)
			{
				init_worker = null;
				Application.OnThreadException(e.Error);
			}
		}


		/// <summary>
		/// Lets OnEnd_Loading pass itself to Invoke.
		/// </summary>
		public delegate void OnEndHandler();
		/// <summary>
		/// Finishes a load on the UI thread. When called from the worker, InvokeRequired is true,
		/// so the method re-enters itself through Invoke and the calling copy returns at once; the
		/// remaining steps run once, on the UI thread.
		/// </summary>
		private void OnEnd_Loading()
		{
			if (this.InvokeRequired)
			{
				OnEndHandler c = new OnEndHandler(OnEnd_Loading);
				this.Invoke(c);
				return;
			}
			STDPersonPassportRowControl_onTab.Visible = true;
			loaded_ = true;
			this.Refresh();
			// Raises item selection only when this control has focus, so a load that ends while
			// focus is elsewhere selects nothing.
			if (this.Focused) base.Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IDocumentControl, this));
		}


		/// <summary>
		/// Loads the list. checkAllows runs before Init so the readOnly_ value handed to the list
		/// already reflects AllowEdit. OnEnd_Loading comes last, after ShowData has filled the
		/// list.
		/// </summary>
		private void InitFDControls()
		{
			this.FDInitializeComponents();

			checkAllows();

			// Appends the file name after exactly one backslash. Both "Layouts" and "Layouts\"
			// become "Layouts\STDPerson.STDPersonPassportTabControl_" plus the Mode text and
			// "_.xml". Each child page builds its settings path in the same way.
			this.SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith(@"\") ?
									manager_.SessionInfo.PathLayouts + @"STDPerson.STDPersonPassportTabControl_" + documentControl_.Mode + "_.xml" :
									manager_.SessionInfo.PathLayouts + @"\STDPerson.STDPersonPassportTabControl_" + documentControl_.Mode + "_.xml";
			this.STDPersonPassportControl.InterfaceResourceSet = new ComponentResourceManager(typeof(STDPersonPassportControlTab));

			// Init child list
			this.STDPersonPassportControl.Init(guiManager_, this.rowCollection_, this.documentControl_, this.readOnly_, true);
 			// These four subscriptions connect the list to this control: item selection is passed
 			// upward, and add, edit and view switch to the tab view.
 			this.STDPersonPassportControl.OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);
			this.STDPersonPassportControl.OnExternalStartAdd += new RowEventHandler(STDPersonPassportControl_OnExternalStartAdd);
			this.STDPersonPassportControl.OnExternalStartEdit += new RowEventHandler(STDPersonPassportControl_OnExternalStartEdit);
			this.STDPersonPassportControl.OnExternalStartView += new RowEventHandler(STDPersonPassportControl_OnExternalStartView);
			((IControlLocalizable)this).Localize(new LocalizeParameters(Application.CurrentCulture, true, true, false, false));
			this.STDPersonPassportControl.ShowData();
			lock (this)
			{
				this.OnEnd_Loading();
			}
		}
		
		/// <summary>
		/// Sets up the row editor on the first external start. It attaches this control as the
		/// editor's parent collection control, initialises the editor with the row and this
		/// collection, and subscribes its select, language, close and after-save events.
		/// OnEnd_Loading then makes the editor visible.
		/// </summary>
		private void InitTabControls(BELLERIA.BLL.Document.IRow row)
		{
			this.FDInitializeComponents();

			checkAllows();

			STDPersonPassportRowControl_onTab.InterfaceResourceSet = new ComponentResourceManager(typeof(STDPersonPassportControlTab));
			STDPersonPassportRowControl_onTab.ParentRowCollectionControl = this;
			STDPersonPassportRowControl_onTab.Init(guiManager_, row, this.rowCollection_, this.documentControl_, this.readOnly_);
			STDPersonPassportRowControl_onTab.OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);
			this.STDPersonPassportRowControl_onTab.OnLanguageChanged += new LanguageChanged(STDPersonPassportRowControl_onTab_OnLanguageChanged);
			this.STDPersonPassportRowControl_onTab.OnClose += new EventHandler(STDPersonPassportRowControl_onTab_OnClose);
			this.STDPersonPassportRowControl_onTab.OnAfterSave += new RowEventHandler(STDPersonPassportRowControl_onTab_OnAfterSave);
			((IControlLocalizable)this).Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false, true));
			// Set before OnEnd_Loading, so later starts only re-point the editor through
			// ChangeTabControls.
			this.tabControlsInited_ = true;
			OnEnd_Loading();
		}

		// STDPersonPassportRegistration
		private void InitSTDPersonPassportRegistrationTab(BELLERIA.BLL.Document.IRow row)
		{
			// Gives the grid its own layout file, named after the child type and the document
			// mode.
			this.STDPersonPassportRegistrationControl_onTab.SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith(@"\") ?
										manager_.SessionInfo.PathLayouts + @"STDPerson.STDPersonPassportRegistrationOnTab_" + documentControl_.Mode + "_.xml" :
										manager_.SessionInfo.PathLayouts + @"\STDPerson.STDPersonPassportRegistrationOnTab_" + documentControl_.Mode + "_.xml";
			this.STDPersonPassportRegistrationControl_onTab.InterfaceResourceSet = new ComponentResourceManager(typeof(STDPersonPassportRegistrationControlTab));
			this.STDPersonPassportRegistrationControl_onTab.TypeName = "STDPersonPassportRegistration";
			// The row must be an STDPersonPassport, because its child collection is read from it.
			// The child grid also gets this control's read-only and immediate-save settings.
			this.STDPersonPassportRegistrationControl_onTab.Init(guiManager_, ((STDPersonPassport)row).STDPersonPassportRegistrationCollection, this.documentControl_, this.readOnly_, this.immediatelySave_);
			this.STDPersonPassportRegistrationControl_onTab.OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);
			// Decides whether the page is enabled. A row that is not new enables it, and a new,
			// non-synthetic row disables it. For a new synthetic row, the row from
			// GetLocalized(string.Empty) decides: the page is enabled only if that row is not new.
			if (row.IsNew && row.IsSynthetic)
			{
				BELLERIA.BLL.Document.IRow l = row.GetLocalized(string.Empty);
				this.tabPageSTDPersonPassportRegistration.Enabled = !l.IsNew;
			}
			else this.tabPageSTDPersonPassportRegistration.Enabled = !row.IsNew;
			// Marks this page as set up, so later Enters only swap the collection.
			this.STDPersonPassportRegistrationTabInited = true;
		}

		private void ChangeSTDPersonPassportRegistrationTab(BELLERIA.BLL.Document.IRow row)
		{
			// Keeps the settings file and subscriptions and only swaps the collection. This avoids
			// adding a second OnItemSelect handler. The enabled rule is then checked again for the
			// new row.
			this.STDPersonPassportRegistrationControl_onTab.ChangeRowCollection(((STDPersonPassport)row).STDPersonPassportRegistrationCollection);
			if (row.IsNew && row.IsSynthetic)
			{
				BELLERIA.BLL.Document.IRow l = row.GetLocalized(string.Empty);
				this.tabPageSTDPersonPassportRegistration.Enabled = !l.IsNew;
			}
			else this.tabPageSTDPersonPassportRegistration.Enabled = !row.IsNew;
		}

		// STDPersonPassportMeritalStatus
		private void InitSTDPersonPassportMeritalStatusTab(BELLERIA.BLL.Document.IRow row)
		{
			// Same setup as the registration page, using the marital-status collection and its own
			// layout file.
			this.STDPersonPassportMeritalStatusControl_onTab.SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith(@"\") ?
										manager_.SessionInfo.PathLayouts + @"STDPerson.STDPersonPassportMeritalStatusOnTab_" + documentControl_.Mode + "_.xml" :
										manager_.SessionInfo.PathLayouts + @"\STDPerson.STDPersonPassportMeritalStatusOnTab_" + documentControl_.Mode + "_.xml";
			this.STDPersonPassportMeritalStatusControl_onTab.InterfaceResourceSet = new ComponentResourceManager(typeof(STDPersonPassportMeritalStatusControlTab));
			this.STDPersonPassportMeritalStatusControl_onTab.TypeName = "STDPersonPassportMeritalStatus";
			this.STDPersonPassportMeritalStatusControl_onTab.Init(guiManager_, ((STDPersonPassport)row).STDPersonPassportMeritalStatusCollection, this.documentControl_, this.readOnly_, this.immediatelySave_);
			this.STDPersonPassportMeritalStatusControl_onTab.OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);
			if (row.IsNew && row.IsSynthetic)
			{
				BELLERIA.BLL.Document.IRow l = row.GetLocalized(string.Empty);
				this.tabPageSTDPersonPassportMeritalStatus.Enabled = !l.IsNew;
			}
			else this.tabPageSTDPersonPassportMeritalStatus.Enabled = !row.IsNew;
			this.STDPersonPassportMeritalStatusTabInited = true;
		}

		private void ChangeSTDPersonPassportMeritalStatusTab(BELLERIA.BLL.Document.IRow row)
		{
			// Same re-pointing as the registration page, using the marital-status collection.
			this.STDPersonPassportMeritalStatusControl_onTab.ChangeRowCollection(((STDPersonPassport)row).STDPersonPassportMeritalStatusCollection);
			if (row.IsNew && row.IsSynthetic)
			{
				BELLERIA.BLL.Document.IRow l = row.GetLocalized(string.Empty);
				this.tabPageSTDPersonPassportMeritalStatus.Enabled = !l.IsNew;
			}
			else this.tabPageSTDPersonPassportMeritalStatus.Enabled = !row.IsNew;
		}

		// STDPersonPassportPassportChildren
		private void InitSTDPersonPassportPassportChildrenTab(BELLERIA.BLL.Document.IRow row)
		{
			// Same setup as the registration page, using the children collection.
			this.STDPersonPassportPassportChildrenControl_onTab.SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith(@"\") ?
										manager_.SessionInfo.PathLayouts + @"STDPerson.STDPersonPassportPassportChildrenOnTab_" + documentControl_.Mode + "_.xml" :
										manager_.SessionInfo.PathLayouts + @"\STDPerson.STDPersonPassportPassportChildrenOnTab_" + documentControl_.Mode + "_.xml";
			this.STDPersonPassportPassportChildrenControl_onTab.InterfaceResourceSet = new ComponentResourceManager(typeof(STDPersonPassportPassportChildrenControlTab));
			this.STDPersonPassportPassportChildrenControl_onTab.TypeName = "STDPersonPassportPassportChildren";
			this.STDPersonPassportPassportChildrenControl_onTab.Init(guiManager_, ((STDPersonPassport)row).STDPersonPassportPassportChildrenCollection, this.documentControl_, this.readOnly_, this.immediatelySave_);
			this.STDPersonPassportPassportChildrenControl_onTab.OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);
			if (row.IsNew && row.IsSynthetic)
			{
				BELLERIA.BLL.Document.IRow l = row.GetLocalized(string.Empty);
				this.tabPageSTDPersonPassportPassportChildren.Enabled = !l.IsNew;
			}
			else this.tabPageSTDPersonPassportPassportChildren.Enabled = !row.IsNew;
			this.STDPersonPassportPassportChildrenTabInited = true;
		}

		private void ChangeSTDPersonPassportPassportChildrenTab(BELLERIA.BLL.Document.IRow row)
		{
			// Re-points the children grid and checks the enabled rule again.
			this.STDPersonPassportPassportChildrenControl_onTab.ChangeRowCollection(((STDPersonPassport)row).STDPersonPassportPassportChildrenCollection);
			if (row.IsNew && row.IsSynthetic)
			{
				BELLERIA.BLL.Document.IRow l = row.GetLocalized(string.Empty);
				this.tabPageSTDPersonPassportPassportChildren.Enabled = !l.IsNew;
			}
			else this.tabPageSTDPersonPassportPassportChildren.Enabled = !row.IsNew;
		}

		// STDPersonPassportOthers
		private void InitSTDPersonPassportOthersTab(BELLERIA.BLL.Document.IRow row)
		{
			// Same setup as the registration page, using the "others" collection.
			this.STDPersonPassportOthersControl_onTab.SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith(@"\") ?
										manager_.SessionInfo.PathLayouts + @"STDPerson.STDPersonPassportOthersOnTab_" + documentControl_.Mode + "_.xml" :
										manager_.SessionInfo.PathLayouts + @"\STDPerson.STDPersonPassportOthersOnTab_" + documentControl_.Mode + "_.xml";
			this.STDPersonPassportOthersControl_onTab.InterfaceResourceSet = new ComponentResourceManager(typeof(STDPersonPassportOthersControlTab));
			this.STDPersonPassportOthersControl_onTab.TypeName = "STDPersonPassportOthers";
			this.STDPersonPassportOthersControl_onTab.Init(guiManager_, ((STDPersonPassport)row).STDPersonPassportOthersCollection, this.documentControl_, this.readOnly_, this.immediatelySave_);
			this.STDPersonPassportOthersControl_onTab.OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);
			if (row.IsNew && row.IsSynthetic)
			{
				BELLERIA.BLL.Document.IRow l = row.GetLocalized(string.Empty);
				this.tabPageSTDPersonPassportOthers.Enabled = !l.IsNew;
			}
			else this.tabPageSTDPersonPassportOthers.Enabled = !row.IsNew;
			this.STDPersonPassportOthersTabInited = true;
		}

		private void ChangeSTDPersonPassportOthersTab(BELLERIA.BLL.Document.IRow row)
		{
			// Re-points the "others" grid and checks the enabled rule again.
			this.STDPersonPassportOthersControl_onTab.ChangeRowCollection(((STDPersonPassport)row).STDPersonPassportOthersCollection);
			if (row.IsNew && row.IsSynthetic)
			{
				BELLERIA.BLL.Document.IRow l = row.GetLocalized(string.Empty);
				this.tabPageSTDPersonPassportOthers.Enabled = !l.IsNew;
			}
			else this.tabPageSTDPersonPassportOthers.Enabled = !row.IsNew;
		}

		// STDPersonPassportImage
		private void InitSTDPersonPassportImageTab(BELLERIA.BLL.Document.IRow row)
		{
			// Same setup as the registration page, using the image collection.
			this.STDPersonPassportImageControl_onTab.SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith(@"\") ?
										manager_.SessionInfo.PathLayouts + @"STDPerson.STDPersonPassportImageOnTab_" + documentControl_.Mode + "_.xml" :
										manager_.SessionInfo.PathLayouts + @"\STDPerson.STDPersonPassportImageOnTab_" + documentControl_.Mode + "_.xml";
			this.STDPersonPassportImageControl_onTab.InterfaceResourceSet = new ComponentResourceManager(typeof(STDPersonPassportImageControlTab));
			this.STDPersonPassportImageControl_onTab.TypeName = "STDPersonPassportImage";
			this.STDPersonPassportImageControl_onTab.Init(guiManager_, ((STDPersonPassport)row).STDPersonPassportImageCollection, this.documentControl_, this.readOnly_, this.immediatelySave_);
			this.STDPersonPassportImageControl_onTab.OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);
			if (row.IsNew && row.IsSynthetic)
			{
				BELLERIA.BLL.Document.IRow l = row.GetLocalized(string.Empty);
				this.tabPageSTDPersonPassportImage.Enabled = !l.IsNew;
			}
			else this.tabPageSTDPersonPassportImage.Enabled = !row.IsNew;
			this.STDPersonPassportImageTabInited = true;
		}

		private void ChangeSTDPersonPassportImageTab(BELLERIA.BLL.Document.IRow row)
		{
			// Re-points the image grid and checks the enabled rule again.
			this.STDPersonPassportImageControl_onTab.ChangeRowCollection(((STDPersonPassport)row).STDPersonPassportImageCollection);
			if (row.IsNew && row.IsSynthetic)
			{
				BELLERIA.BLL.Document.IRow l = row.GetLocalized(string.Empty);
				this.tabPageSTDPersonPassportImage.Enabled = !l.IsNew;
			}
			else this.tabPageSTDPersonPassportImage.Enabled = !row.IsNew;
		}

       

        /// <summary>
        /// Points the existing editor at the new row with the current ReadOnly value. It then
        /// selects the first page, so the editor is shown rather than a child page left open from
        /// the previous row.
        /// </summary>
        private void ChangeTabControls(BELLERIA.BLL.Document.IRow row)
		{
			STDPersonPassportRowControl_onTab.ChangeRow(row, this.ReadOnly);
            tabControlMain.SelectedTab = tabPageSTDPersonPassportControl;
		}

        /// <summary>
        /// Looks up access rights for this collection once and caches them. When an entry exists,
        /// AllowEdit can only make the control read-only, never writable. Example: readOnly_ false
        /// and AllowEdit false gives readOnly_ true, while readOnly_ true stays true. It returns
        /// whether rights were found.
        /// </summary>
        private bool checkAllows()
        {
            if (this.currentAllows == null)
            {
                if (this.documentControl_ != null)
                {
                    // With no matching entry, currentAllows stays null, so the lookup runs again
                    // on the next call.
                    if (this.documentControl_.AllowedCollections.ContainsKey(this.typeName_))
                    {
                        this.currentAllows = this.documentControl_.AllowedCollections[this.rowCollection_.TypeName];
                        if (!this.readOnly_)
                        {
                            this.readOnly_ = (!this.currentAllows.AllowEdit);
                        }
                    }
                }
            }
            return (this.currentAllows != null);
        }


        /// <summary>
        /// Passes item selections from the list, the editor and the child grids on to this
        /// control's own subscribers.
        /// </summary>
        private void Piece_OnItemSelect(object sender, ActiveItemArgument e)
        {
            base.Rise_OnItemSelect(e);
        }

		#endregion

		#region Overridden Methods

		/// <summary>
		/// Always stores the parameters but applies them only once the controls exist. Otherwise
		/// FDInitializeComponents applies them right after building the controls.
		/// </summary>
		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			localizeParameters_in = localizeParameters;
            if (components_created) laterDoLocalize();
		}

		/// <summary>
		/// Passes the stored parameters to every child control. Captions for the tab pages are
		/// taken from this control's own resources, with each page looked up under its name.
		/// </summary>
		private void laterDoLocalize()
		{
			ComponentResourceManager res = new ComponentResourceManager(typeof(STDPersonPassportControlTab));
            this.STDPersonPassportControl.Localize(localizeParameters_in);
            res.ApplyResources(this.tabPageSTDPersonPassportControl, "tabPageSTDPersonPassportControl");
            this.STDPersonPassportRowControl_onTab.Localize(localizeParameters_in);
            this.STDPersonPassportRegistrationControl_onTab.Localize(localizeParameters_in);
            res.ApplyResources(this.tabPageSTDPersonPassportRegistration, "tabPageSTDPersonPassportRegistration");
            this.STDPersonPassportMeritalStatusControl_onTab.Localize(localizeParameters_in);
            res.ApplyResources(this.tabPageSTDPersonPassportMeritalStatus, "tabPageSTDPersonPassportMeritalStatus");
            this.STDPersonPassportPassportChildrenControl_onTab.Localize(localizeParameters_in);
            res.ApplyResources(this.tabPageSTDPersonPassportPassportChildren, "tabPageSTDPersonPassportPassportChildren");
            this.STDPersonPassportOthersControl_onTab.Localize(localizeParameters_in);
            res.ApplyResources(this.tabPageSTDPersonPassportOthers, "tabPageSTDPersonPassportOthers");
            this.STDPersonPassportImageControl_onTab.Localize(localizeParameters_in);
            res.ApplyResources(this.tabPageSTDPersonPassportImage, "tabPageSTDPersonPassportImage");
        }

		/// <summary>
		/// Starts adding a row: remember it, set the editor up or re-point it, swap the list for
		/// the tabs and focus the editor. Until the first save, the five child pages are disabled
		/// by the enabled rule applied when each page is entered.
		/// </summary>
		private void STDPersonPassportControl_OnExternalStartAdd(object sender, RowEventArgument e)
		{
			last_row = e.Row;
            is_new = true;
            is_edit = false;
			if (tabControlsInited_) ChangeTabControls(e.Row);
			else InitTabControls(e.Row);
			this.STDPersonPassportControl.Visible = false;
			tabControlMain.Visible = true;
			STDPersonPassportRowControl_onTab.Focus();
		}

		/// <summary>
		/// Starts editing a row; it follows the same steps as an add but marks the row as an edit.
		/// </summary>
		private void STDPersonPassportControl_OnExternalStartEdit(object sender, RowEventArgument e)
		{
			last_row = e.Row;
            is_new = false;
            is_edit = true;
			if (tabControlsInited_) ChangeTabControls(e.Row);
			else InitTabControls(e.Row);
			this.STDPersonPassportControl.Visible = false;
			tabControlMain.Visible = true;
			STDPersonPassportRowControl_onTab.Focus();
		}

		/// <summary>
		/// Starts viewing a row with the same flags as an edit, so any save from here finishes as
		/// an edit.
		/// </summary>
		private void STDPersonPassportControl_OnExternalStartView(object sender, RowEventArgument e)
		{
			last_row = e.Row;
            is_new = false;
            is_edit = true;
			if (tabControlsInited_) ChangeTabControls(e.Row);
			else InitTabControls(e.Row);
			this.STDPersonPassportControl.Visible = false;
			tabControlMain.Visible = true;
			STDPersonPassportRowControl_onTab.Focus();
		}

		/// <summary>
		/// The first save of an added row enables all five child pages and reports the add to the
		/// list. It also clears is_new. Example: add, save (FinishAdd), save again (FinishEdit).
		/// </summary>
		private void STDPersonPassportRowControl_onTab_OnAfterSave(object sender, RowEventArgument e)
		{
			if (is_new)
			{
				tabPageSTDPersonPassportRegistration.Enabled = true;
				tabPageSTDPersonPassportMeritalStatus.Enabled = true;
				tabPageSTDPersonPassportPassportChildren.Enabled = true;
				tabPageSTDPersonPassportOthers.Enabled = true;
				tabPageSTDPersonPassportImage.Enabled = true;
				STDPersonPassportControl.FinishAdd(e.Row, DialogResult.OK);
				is_new = false;
			}
			else STDPersonPassportControl.FinishEdit(e.Row, DialogResult.OK);
		}

		/// <summary>
		/// Forgets the row and its flags and brings back the list. The pages' Inited flags stay
		/// set, so the next Enter only re-points each grid.
		/// </summary>
		private void STDPersonPassportRowControl_onTab_OnClose(object sender, EventArgs e)
		{
			last_row = null;
			is_new = false;
			is_edit = false;
            this.STDPersonPassportControl.Visible = true;
            tabControlMain.Visible = false;
		}

		// STDPersonPassportRegistration
		private void tabPageSTDPersonPassportRegistration_Enter(object sender, EventArgs e)
		{
			// Only re-points when this page was set up before and its grid still reports
			// Initialized. Otherwise it runs the full setup, which subscribes OnItemSelect again.
			// In both cases the grid then loads synchronously and takes focus.
			if (this.STDPersonPassportRegistrationTabInited && this.STDPersonPassportRegistrationControl_onTab.Initialized)
				ChangeSTDPersonPassportRegistrationTab(last_row);
			else InitSTDPersonPassportRegistrationTab(last_row);
			this.STDPersonPassportRegistrationControl_onTab.ShowData(true);
			this.STDPersonPassportRegistrationControl_onTab.Focus();
		}

		// STDPersonPassportMeritalStatus
		private void tabPageSTDPersonPassportMeritalStatus_Enter(object sender, EventArgs e)
		{
			// Same choice between setup and re-pointing as the registration page, for the
			// marital-status grid.
			if (this.STDPersonPassportMeritalStatusTabInited && this.STDPersonPassportMeritalStatusControl_onTab.Initialized)
				ChangeSTDPersonPassportMeritalStatusTab(last_row);
			else InitSTDPersonPassportMeritalStatusTab(last_row);
			this.STDPersonPassportMeritalStatusControl_onTab.ShowData(true);
			this.STDPersonPassportMeritalStatusControl_onTab.Focus();
		}

		// STDPersonPassportPassportChildren
		private void tabPageSTDPersonPassportPassportChildren_Enter(object sender, EventArgs e)
		{
			// Same choice between setup and re-pointing as the registration page, for the children
			// grid.
			if (this.STDPersonPassportPassportChildrenTabInited && this.STDPersonPassportPassportChildrenControl_onTab.Initialized)
				ChangeSTDPersonPassportPassportChildrenTab(last_row);
			else InitSTDPersonPassportPassportChildrenTab(last_row);
			this.STDPersonPassportPassportChildrenControl_onTab.ShowData(true);
			this.STDPersonPassportPassportChildrenControl_onTab.Focus();
		}

		// STDPersonPassportOthers
		private void tabPageSTDPersonPassportOthers_Enter(object sender, EventArgs e)
		{
			// Same choice between setup and re-pointing as the registration page, for the "others"
			// grid.
			if (this.STDPersonPassportOthersTabInited && this.STDPersonPassportOthersControl_onTab.Initialized)
				ChangeSTDPersonPassportOthersTab(last_row);
			else InitSTDPersonPassportOthersTab(last_row);
			this.STDPersonPassportOthersControl_onTab.ShowData(true);
			this.STDPersonPassportOthersControl_onTab.Focus();
		}

		// STDPersonPassportImage
		private void tabPageSTDPersonPassportImage_Enter(object sender, EventArgs e)
		{
			// Same choice between setup and re-pointing as the registration page, for the image
			// grid.
			if (this.STDPersonPassportImageTabInited && this.STDPersonPassportImageControl_onTab.Initialized)
				ChangeSTDPersonPassportImageTab(last_row);
			else InitSTDPersonPassportImageTab(last_row);
			this.STDPersonPassportImageControl_onTab.ShowData(true);
			this.STDPersonPassportImageControl_onTab.Focus();
		}


		/// <summary>
		/// Never blocks before the first load has finished. After that, when the editor's
		/// CanChangeRow returns false, setting Cancel keeps focus on the editor page.
		/// </summary>
		private void tabPageSTDPersonPassportControl_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (!this.loaded_) return;
			if (!STDPersonPassportRowControl_onTab.CanChangeRow()) e.Cancel = true;
		}

		/// <summary>
		/// Runs the Enter handler of the selected child page, so clicking that page reloads its
		/// grid. A click on the editor page matches no branch and does nothing.
		/// </summary>
		private void tabControlMain_Click(object sender, EventArgs e)
		{
			if (this.tabControlMain.SelectedTab.Equals(tabPageSTDPersonPassportRegistration))
			{
				this.tabPageSTDPersonPassportRegistration_Enter(sender, e);
			}
			else if (this.tabControlMain.SelectedTab.Equals(tabPageSTDPersonPassportMeritalStatus))
			{
				this.tabPageSTDPersonPassportMeritalStatus_Enter(sender, e);
			}
			else if (this.tabControlMain.SelectedTab.Equals(tabPageSTDPersonPassportPassportChildren))
			{
				this.tabPageSTDPersonPassportPassportChildren_Enter(sender, e);
			}
			else if (this.tabControlMain.SelectedTab.Equals(tabPageSTDPersonPassportOthers))
			{
				this.tabPageSTDPersonPassportOthers_Enter(sender, e);
			}
			else if (this.tabControlMain.SelectedTab.Equals(tabPageSTDPersonPassportImage))
			{
				this.tabPageSTDPersonPassportImage_Enter(sender, e);
			}
		}

		#endregion

        /// <summary>
        /// Passes the new collection to the base class and to the list, then brings the list back
        /// in front of the tabs.
        /// </summary>
        public override void ChangeRowCollection(BELLERIA.BLL.Document.IRowCollection rowCollection)
        {
            base.ChangeRowCollection(rowCollection);
            STDPersonPassportControl.ChangeRowCollection(rowCollection);
            STDPersonPassportControl.Visible = true;
            tabControlMain.Visible = false;
        }

        /// <summary>
        /// After the base class handles the row change, brings the list back in front of the tabs.
        /// </summary>
        public override void ChangeRow(BELLERIA.BLL.Document.IRow row)
        {
            base.ChangeRow(row);
            STDPersonPassportControl.Visible = true;
            tabControlMain.Visible = false;
        }

		/// <summary>
		/// Re-raises the editor's language change from this control, keeping the editor as sender.
		/// </summary>
		private void STDPersonPassportRowControl_onTab_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
		{
			base.Rise_OnLanguageChanged(sender, e);
		}
	}
}
