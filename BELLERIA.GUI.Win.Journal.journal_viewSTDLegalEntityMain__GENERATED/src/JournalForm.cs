/*
 * Shows a journal of legal-entity records in a docking window and opens documents picked from it
 * as further docked tabs. JournalManager builds, on first read of JournalParametersContainer, the
 * shared parameters container: layout helpers for the settings files, twelve string columns mapped
 * onto one view, every permission flag off, and a filter. It also creates the journal form, the
 * journal control and the filter views, and each of these returns null or Abort until both
 * managers are set. JournalForm.Init pulls that container from the manager, so the manager needs a
 * document manager with session info before a form is created. Document tabs are tracked by a key
 * built from id, type name and mode, so that a repeated request brings the existing tab forward.
 * The host window closes once the journal tab and every tracked document tab are closed.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using System.Text;

using BELLERIA.BLL.Common;

namespace BELLERIA.GUI.Win.Journal.journal_viewSTDLegalEntityMain__GENERATED
{
	/// <summary>
	/// Top-level journal window: a DockPanel fills the client area, its first tab holds the journal
	/// control, and documents opened from the journal become extra tabs in the same panel.
	/// </summary>
	public class JournalForm : BELLERIA.GUI.Win.Common.LocalizableFormBase, BELLERIA.GUI.Win.IJournalHost, BELLERIA.GUI.Win.IFormsHost
	{
		/// <summary>
		/// Set in the constructor, so it is non-null for the life of the form.
		/// </summary>
		public BELLERIA.GUI.Win.IJournalUserControl	IJournalUserControl
		{
			get
			{
				return this.journalUserControl1;
			}
		}

        /// <summary>
        /// Runs the base size-change handling later through the message queue instead of inside the
        /// current resize.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            try
            {
                // BeginInvoke throws when the window handle does not exist yet; reading Handle
                // creates it first.
                IntPtr dummy = this.Handle;
                // Any exception from creating the handle or posting the call is swallowed below,
                // and in that case the base handler does not run for this resize.
                this.BeginInvoke((System.Windows.Forms.MethodInvoker)delegate() { base.OnSizeChanged(e); });
            }
            catch
            {
                 ;
            }
        }


		/// <summary>
		/// Both fields are null until Init runs; GUIManager, Manager and ShowDocument all depend on
		/// journalManager_.
		/// </summary>
		protected BELLERIA.GUI.Win.IGUIJournalManager				journalManager_ = null;
		protected BELLERIA.GUI.Win.IFDJournalParametersContainer	journalParametersContainer_ = null;

		/// <summary>
		/// Given the application culture in the constructor.
		/// </summary>
		public JournalFilter							filter_ = new JournalFilter();

		/// <summary>
		/// Created in the constructor and placed in the first dock tab.
		/// </summary>
		protected JournalUserControl					journalUserControl1 = null;

        /// <summary>
        /// Added to Controls in the constructor with Dock set to Fill; ShowDockControl and
        /// ShowDocument show their tabs in it.
        /// </summary>
        private WeifenLuo.WinFormsUI.Docking.DockPanel		 dockPanelJournal = new DockPanel();
        /// <summary>
        /// Holds the tab most recently created by ShowDockControl, which is normally the journal
        /// tab. F_FormClosed disposes it and JournalForm_Shown changes its docking.
        /// </summary>
        private JournalDockContentForm f	= null;


		/// <summary>
		/// Set once the journal tab has closed. While document tabs are still open, Df_FormClosed
		/// uses this flag to close the window when the last of them goes.
		/// </summary>
		private bool JournalClosed = false;

		/// <summary>
		/// Maps a document key (id text + type name + mode) to its docked form. It holds at most
		/// one form per key, even when NewForm opens duplicates.
		/// </summary>
		private System.Collections.Generic.Dictionary<string, System.Windows.Forms.Form> OpenedNavigatorForms = new System.Collections.Generic.Dictionary<string, Form>();

		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Layout is suspended while the dock panel and the journal tab are built, then resumed
		/// once localization has run.
		/// </summary>
		public JournalForm()
		{
			InitializeComponent();
			SuspendLayout();

			this.dockPanelJournal.ShowDocumentIcon = true;    
			this.dockPanelJournal.Dock = DockStyle.Fill;
			this.Controls.Add(dockPanelJournal);


			this.filter_.CurrentApplicationCulture = Application.CurrentCulture;

			// The control must exist before Localize runs, because doLocalize forwards to it
			// without a null check.
			this.journalUserControl1 = new JournalUserControl();
			this.ShowDockControl(this.journalUserControl1, "������");

			Icon = BELLERIA.Common.IconExManager.Journal;
			Localize(new BELLERIA.GUI.Win.LocalizeParameters(Application.CurrentCulture, false, true, false));

			ResumeLayout();

		}

		/// <summary>
		/// Must run before any document is opened. It stores the manager and reads its
		/// JournalParametersContainer, which on JournalManager builds the container on first
		/// access.
		/// </summary>
		public void Init(BELLERIA.GUI.Win.IGUIJournalManager	journalManager)
		{
			this.journalManager_ = journalManager;
			this.journalParametersContainer_ = this.journalManager_.JournalParametersContainer;
			this.journalUserControl1.Init(this.journalManager_);
			// Gives the journal control a back reference to this form, so the control can call the
			// host's document methods.
			journalUserControl1.ParentDockForm = this;
			journalUserControl1.IJournal.NewExternalHandler = true;

		}

        /// <summary>
        /// Read and written only through the explicit IFormsHost.Parent. ShowControl and in-form
        /// ShowDocument forward to it and throw NotImplementedException when it is null.
        /// </summary>
        private IFormsHost parentFormsHost = null;

        public void ShowDockControl(Control controlToDoc, String Caption)
        {
            this.ShowDockControl(controlToDoc, Caption, null);
        }

        /// <summary>
        /// Wraps the control in a new dock content form filling the panel, with an optional icon,
        /// and records that form in f.
        /// </summary>
        public void ShowDockControl(Control controlToDoc, String Caption, System.Drawing.Icon defIcon)
        {
            f = new JournalDockContentForm();
            if (defIcon != null)
                f.Icon = defIcon;
            f.Text = Caption;
            controlToDoc.Dock = DockStyle.Fill;
            f.Controls.Add(controlToDoc);

            // The form is shown before its close handler is attached, so F_FormClosed only sees
            // closings that happen after this call.
            f.Show(dockPanelJournal);

            f.FormClosed += new FormClosedEventHandler(F_FormClosed);
            f.Dock = DockStyle.Fill;
        }

		/// <summary>
		/// Handles the journal tab closing. With no document tabs open, the whole window closes
		/// now. Otherwise it stays open, and Df_FormClosed closes it when the last tracked document
		/// tab closes.
		/// </summary>
		private void F_FormClosed(object sender, FormClosedEventArgs e)
		{
            if ((OpenedNavigatorForms == null) || (OpenedNavigatorForms.Count == 0))
            {
                this.Close();
            }
            f.Dispose();
            f = null;
        	// Marks the journal as gone so that Df_FormClosed knows to close the host.
        	this.JournalClosed = true;

		}

        /// <summary>
        /// This form cannot host arbitrary controls itself, so it delegates every request to the
        /// parent host.
        /// </summary>
        public void ShowControl(Control control, System.Guid menuGuid, String Caption, bool SingleInstance, bool ExternalForm, bool IsDialog)
        {
            if (((IFormsHost)this).Parent != null)
                ((IFormsHost)this).Parent.ShowControl(control, menuGuid, Caption, SingleInstance, ExternalForm, IsDialog);
            else
                throw new System.NotImplementedException();
        }

		/// <summary>
		/// Convenience overload that unpacks the document's id and type name.
		/// </summary>
		public BELLERIA.GUI.Win.IDocumentControl ShowDocument(BELLERIA.BLL.Document.IDocument document, String documentMode, bool ExternalForm, bool NewForm)
		{
			return this.ShowDocument(document.DocumentID, document.TypeName, documentMode, ExternalForm, NewForm);
		}
        /// <summary>
        /// Returns the new document control, or null when an existing tab was reused or no control
        /// was produced. The key is the plain concatenation of the three parts with no separator,
        /// e.g. id G, type "TypeA", mode "edit" gives G's text followed by "TypeAedit".
        /// </summary>
        public BELLERIA.GUI.Win.IDocumentControl ShowDocument(Guid documentGuid, String documentTypeName, String documentMode, bool InForm, bool NewForm)
        {
            BELLERIA.GUI.Win.IDocumentControl result = null;
            Cursor currentCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

            string	mode = documentGuid.ToString() + documentTypeName + documentMode;

            // In-form display is not handled here; it goes to the parent host or fails.
            if (InForm)
            {
                if (((IFormsHost)this).Parent != null)
                {
                    return ((IFormsHost)this).Parent.ShowDocument(documentGuid, documentTypeName, documentMode, InForm, NewForm);
                }
                else
                {
                    throw new System.NotImplementedException();
                }
            }
            else
            {
                // Without NewForm, an already tracked tab for the same key is activated instead of
                // opening a second one, and null is returned.
                if (!NewForm)
                {
                    if (this.OpenedNavigatorForms.ContainsKey(mode) && !NewForm)
                    {
                        Form f = this.OpenedNavigatorForms[mode];
                        f.Activate();
                        Cursor.Current = currentCursor;
                        return result;
                    }
                }
                
                BELLERIA.BLL.Document.IDocument document = null;
                // An empty id asks for the type's dictionary rather than one record. Any other id
                // loads that document by type and id.
                if (documentGuid.Equals(System.Guid.Empty))
                {
                    document = Manager.DictionaryByTypeName(documentTypeName, false);
                }
                else
                {
                    document = Manager.DocumentById(documentTypeName, documentGuid, false);
                }


                if (!InForm)
                {
                    BELLERIA.GUI.Win.IDocumentControl doc = null;
                    // A blank mode uses the journal control's GUI manager overload without a mode.
                    // Otherwise the manager's GUI manager is asked with the explicit mode.
                    if (String.IsNullOrWhiteSpace(documentMode))
                    {
                        doc = this.journalUserControl1.GUIManager.DocumentTypedControl(document, false, NewForm); ;
                    }
                    else
                    {
                        doc = this.GUIManager.DocumentTypedControl(document, documentMode, false, NewForm); ;
                    }

                    // When no control is produced, nothing is shown and null is returned.
                    if (doc != null)
                    {
                        result = doc;
                        JournalDockContentForm	df = new JournalDockContentForm();

                        // The tab starts with no icon and is titled with the document summary. The
                        // document's close request closes this tab through
                        // DocumentUserControl_OnClose.
                        df.Icon = null;
                        df.Text = document.Summary;
                        df.Controls.Add(doc as Control);
                        (doc as Control).Dock = DockStyle.Fill;
                        doc.OnClose += new BELLERIA.BLL.Document.Events.DocumentEvent(DocumentUserControl_OnClose);
                        doc.OnDelete += new BELLERIA.BLL.Document.Events.DocumentEvent(DocumentUserControl_OnDelete);

                        doc.IFormHost = this;

                        df.HostedDocument = doc;

                        // Hands the opened document control to the journal.
                        this.journalUserControl1.IJournal.ControlDocument(doc);

                        // Icons are looked up in the workplace by lowercased, trimmed type name,
                        // and then by that name followed by the lowercased status ID text. The
                        // second match wins, e.g. type " Invoice " with status text "Closed"
                        // checks "invoice" then "invoiceclosed".
                        if (this.journalManager_.GUIManager != null &&  this.journalManager_.GUIManager.WorkPlace != null)
                        {
                            string str = documentTypeName.ToLower().Trim();
                            if (this.journalManager_.GUIManager.WorkPlace.ActiveIcons.ContainsKey(str))
                            {
                                df.Icon = this.journalManager_.GUIManager.WorkPlace.ActiveIcons[str];
                            }

                            string dICON2 = str + document.StatusID.ToString().ToLower();
                            if (this.journalManager_.GUIManager.WorkPlace.ActiveIcons.ContainsKey(dICON2))
                            {
                                df.Icon = this.journalManager_.GUIManager.WorkPlace.ActiveIcons[dICON2];
                            }

                        }

                        // The close handler is attached before Show, so the tab is always
                        // untracked when it closes.
                        df.FormClosed += new FormClosedEventHandler(this.Df_FormClosed);
                        df.Show(this.dockPanelJournal);


                        // With NewForm a second tab can share a key; only the first is recorded,
                        // and Df_FormClosed promotes the other when that first tab closes. Both
                        // the control and the tab carry the key in Tag so the close handlers can
                        // find it.
                        if (!this.OpenedNavigatorForms.ContainsKey(mode))
                        {
                            this.OpenedNavigatorForms.Add(mode, (Form)df);
                        }

                        (doc as Control).Tag = mode;
                        (df as Control).Tag = mode;
                    }
                }
            }
            Cursor.Current = currentCursor;

            return result;

        }

		/// <summary>
		/// Removes the sender form's key from the tracking map. Any exception, such as a sender
		/// that is not a form or a missing Tag, is swallowed.
		/// </summary>
		private void Df_OnClose(object sender, BELLERIA.BLL.Document.Events.DocumentArgs e)
		{
			try
			{
			string mode = ((sender as System.Windows.Forms.Form).Tag as System.String);
			if (OpenedNavigatorForms.ContainsKey(mode))
			{	
				OpenedNavigatorForms.Remove(mode);
			}
			}
			catch
			{
				;
			}
		}

		/// <summary>
		/// Untracks a closing document tab. If another live tab in the panel carries the same key,
		/// it takes over the entry, so a later request without NewForm still finds an open tab.
		/// </summary>
		private void Df_FormClosed(object sender, FormClosedEventArgs e)
		{
			string mode = (sender as System.Windows.Forms.Form).Tag as System.String;
			if (OpenedNavigatorForms.ContainsKey(mode))
			{	
				OpenedNavigatorForms.Remove(mode);
				// Another open tab with the same key takes the closed one's place.
				foreach (IDockContent content in dockPanelJournal.Contents)
				{
					Form other = content as Form;
					if ((other != null) && (other != sender) && !other.IsDisposed && (other.Tag != null) && mode.Equals(other.Tag.ToString()))
					{
						OpenedNavigatorForms.Add(mode, other);
						break;
					}
				}
			}

			// If the journal tab is already closed, the last document tab closing also closes the
			// window.
			if (JournalClosed && OpenedNavigatorForms.Count == 0)
			{
				this.Close();
			}


		}

		private void DocumentUserControl_OnDelete(object sender, BELLERIA.BLL.Document.Events.DocumentArgs e)
		{
		}

		/// <summary>
		/// Closes the dock form that hosts the document control. That close then runs
		/// Df_FormClosed; failures such as a control without a parent form are swallowed.
		/// </summary>
		private void DocumentUserControl_OnClose(object sender, BELLERIA.BLL.Document.Events.DocumentArgs e)
		{
			try
			{
				((sender as System.Windows.Forms.Control).Parent as System.Windows.Forms.Form).Close();
			}
			catch
			{
				;
			}
		}

		/// <summary>
		/// Null until Init has supplied a journal manager.
		/// </summary>
		public BELLERIA.GUI.Win.IGUIManager GUIManager
		{
			get
			{
				if (this.journalManager_ != null)
					return this.journalManager_.GUIManager;
				else
					return null;
			}
		}

		/// <summary>
		/// Null only if the journal control is missing; the constructor always creates it.
		/// </summary>
		public BELLERIA.GUI.Win.IJournal IJournal
		{
			get
			{
				if (this.journalUserControl1 != null)
					return this.journalUserControl1.IJournal;
				else
					return null;
			}
		}

		/// <summary>
		/// Null until Init; ShowDocument dereferences it when loading documents.
		/// </summary>
		public BELLERIA.BLL.IDocumentManager Manager
		{
			get
			{
				if (this.journalManager_ != null)
					return this.journalManager_.Manager;
				else
					return null;
			}
		}

		/// <summary>
		/// Reloads the window title from resources only when the interface is being localized, but
		/// always passes the parameters on to the journal control.
		/// </summary>
		protected override void doLocalize(BELLERIA.GUI.Win.LocalizeParameters localizeParameters)
		{
			if (localizeParameters.LocalizeInterface)
			{
				System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JournalForm));
				this.Text = resources.GetString("$this.Text");

			}
			this.journalUserControl1.Localize(localizeParameters);

		}

		public BELLERIA.GUI.Win.IJournalUserControl ShowJournal(System.Guid menulGuid, System.Guid journalGuid, System.String journalAlias, System.String journalCaption, System.String DocumentTypeName, bool ExternalForm, bool NewForm)
		{
			throw new System.NotImplementedException();
		}

        #region IFormsHost Members

        BELLERIA.GUI.Win.IFormsHost BELLERIA.GUI.Win.IFormsHost.Parent
        {
            get
            {

                return this.parentFormsHost;
            }
            set
            {
                this.parentFormsHost = value;
            }
        }

        #endregion

        /// <summary>
        /// For a top-level form FindForm returns the form itself, so the journal tab takes the
        /// window's icon before the control's own load logic runs.
        /// </summary>
        private void JournalForm_Load(object sender, EventArgs e)
        {
            if (this.journalUserControl1 != null && this.journalUserControl1.Parent != null && this.FindForm() != null)
            {
                if (this.journalUserControl1.Parent is JournalDockContentForm)
                {
                    (this.journalUserControl1.Parent as JournalDockContentForm).Icon = this.FindForm().Icon;
                }

                this.journalUserControl1.JournalForm_Load(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// After first display the journal tab no longer fills by Dock, leaving its placement to
        /// the dock panel. f must still refer to a live tab at this point.
        /// </summary>
        private void JournalForm_Shown(object sender, EventArgs e)
        {
            this.f.Dock = DockStyle.None;
        }

        /// <summary>
        /// Only the designer container is disposed here; the docked tabs are children of the dock
        /// panel.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The form is an MDI container with an 800x500 client area, and its Load and Shown
        /// handlers are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JournalForm));
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.IsMdiContainer = true;
            this.Text = resources.GetString("$this.Text");
            this.Load += new System.EventHandler(this.JournalForm_Load);
            this.Shown += new System.EventHandler(this.JournalForm_Shown);
            this.ClientSize = new System.Drawing.Size(800, 500);
        }

}

	/// <summary>
	/// GUI-side manager for this journal. It holds the document and GUI managers, lazily builds one
	/// parameters container per instance, and creates new forms and controls bound to it on each
	/// request.
	/// </summary>
	public class JournalManager : BELLERIA.GUI.Win.IGUIJournalManager
	{
		public BELLERIA.BLL.IDocumentManager Manager 
		{
			get
			{
				return manager_;
			}
			set
			{
				manager_ = value;
			}
		}

		public BELLERIA.GUI.Win.IGUIManager GUIManager
		{
			get
			{
				return guiManager_;
			}
			set
			{
				guiManager_ = value;
			}
		}

		public String DocumentType
		{
			get 
			{
				return documentType_;
			}

		}
		/// <summary>
		/// Changing the caller ID gives the journal its own code name and settings files, all
		/// suffixed with "_" + ID.
		/// </summary>
		public String CallerID
		{
			get 
			{
				return this.callerID_;
			}
			set 
			{
				callerID_ = value;
				// Reading JournalParametersContainer here builds the container if needed, and the
				// fields below rely on that. On a first build callerID_ is already updated, so the
				// name ends with the new suffix and the block is skipped. Example: built with
				// "_A", then set to "B", the name does not end with "_B", so the name and files
				// are regenerated with "_B".
				if (!((BELLERIA.BLL.IFDBLLJournalParametersContainer)this.JournalParametersContainer).CodeName.EndsWith("_" + callerID_))
				{
					((BELLERIA.BLL.IFDBLLJournalParametersContainer)this.JournalParametersContainer).CodeName = "journal_viewSTDLegalEntityMain__GENERATED" + "_" + callerID_;
					layoutHelper_ = null;
					// The journal layout helper supplies both the layout file and the
					// extra-properties file; the filter-data helper supplies the filter data file.
					layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.Journal, "journal_viewSTDLegalEntityMain__GENERATED" + "_" + this.callerID_, "", "", manager_.SessionInfo.PathLayouts);
					
					this.layoutHelper_FilterData_ = new BELLERIA.BLL.Common.LayoutHelper (BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.JournalFilterData, "journal_viewSTDLegalEntityMain__GENERATED" + "_" + this.callerID_, "", "", manager_.SessionInfo.PathLayouts);

					
					((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).SettingsFile = layoutHelper_.FileName ;
					((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).SettingsFilterFile = layoutHelper_.FileNameExtraProperties;
					((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).SettingsFilterDataFile = layoutHelper_FilterData_.FileName;
                }

			}
		}

		/// <summary>
		/// Builds the container only on first read and caches it for every later caller. Building
		/// needs manager_ and its session info for the layout path, and uses guiManager_ for the
		/// GUI wrapper.
		/// </summary>
		public BELLERIA.GUI.Win.IFDJournalParametersContainer	JournalParametersContainer
		{
			get
			{
				if (this.journalParametersContainer_ != null)
				{
					return journalParametersContainer_ ;
				}
				else
				{
										// Layout helpers are named after the journal code plus the
										// current caller ID, so setting CallerID before first
										// access picks the right files.
										layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.Journal, "journal_viewSTDLegalEntityMain__GENERATED" + "_" + this.callerID_, "", "", manager_.SessionInfo.PathLayouts);
					
					this.layoutHelper_FilterData_ = new BELLERIA.BLL.Common.LayoutHelper (BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.JournalFilterData, "journal_viewSTDLegalEntityMain__GENERATED" + "_" + this.callerID_, "", "", manager_.SessionInfo.PathLayouts);
                    

					System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BELLERIA.GUI.Win.Journal.JournalUserControl));
					System.String tempForResult = System.String.Empty;


                    tempForResult = "STDLegalEntity";
                    // The business-layer journal manager is created only here; JournalUserControl
                    // passes it on, so it stays null until this getter has run.
                    this.BLLJournalManager = new BELLERIA.BLL.Journal.journal_viewSTDLegalEntityMain__GENERATED.JournalManager(this.manager_);

                    
                    this.journalParametersContainer_ = new BELLERIA.GUI.Common.Types.FDJournalParametersContainerEx(this.BLLJournalManager.JournalParametersContainer, this.guiManager_);

					// All eleven permission flags are switched off, leaving a read-only journal
					// with no add, edit, delete, filter, report, search or settings actions.
					this.journalParametersContainer_.AllowAdd = false;
					this.journalParametersContainer_.AllowOpen = false;
					this.journalParametersContainer_.AllowEdit = false;
					this.journalParametersContainer_.AllowDelete = false;
					this.journalParametersContainer_.AllowAction = false;
					this.journalParametersContainer_.AllowFilter = false;
					this.journalParametersContainer_.AllowReport = false;
					this.journalParametersContainer_.AllowSearch = false;
					this.journalParametersContainer_.AllowSettings = false;
                    this.journalParametersContainer_.AllowDrop = false;
                    this.journalParametersContainer_.AllowRefresh = false;
                    
                    ((BELLERIA.BLL.IFDBLLJournalParametersContainer)this.journalParametersContainer_).CodeName = ("journal_viewSTDLegalEntityMain__GENERATED" + "_" + this.callerID_);
					((BELLERIA.BLL.IFDBLLJournalParametersContainer)this.journalParametersContainer_).JournalName = ("Основные данные");
					((BELLERIA.BLL.IFDBLLJournalParametersContainer)this.journalParametersContainer_).SettingsFile = layoutHelper_.FileName ;
					((BELLERIA.BLL.IFDBLLJournalParametersContainer)this.journalParametersContainer_).SettingsFilterFile = layoutHelper_.FileNameExtraProperties;
					((BELLERIA.BLL.IFDBLLJournalParametersContainer)this.journalParametersContainer_).SettingsFilterDataFile = layoutHelper_FilterData_.FileName;
						// The twelve columns below are registered in this order with their headers
						// given as literals, each sorted as a string with the same two flags and
						// an empty final argument.
						string tempForResult1 = System.String.Empty;
						try
						{
							tempForResult1 = resources.GetString("journal_viewSTDLegalEntityMain__GENERATED_EntityFullName.HeaderText");
							if (String.IsNullOrWhiteSpace(tempForResult1)) tempForResult1 = "Полное название";
						}
						catch
						{
							;
						}
						((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddJournalColumn("EntityFullName", "Полное название", BELLERIA.BLL.ColumnSortType.AsString, true, false, System.String.Empty);
						try
						{
							tempForResult1 = resources.GetString("journal_viewSTDLegalEntityMain__GENERATED_EntityKPP.HeaderText");
							if (String.IsNullOrWhiteSpace(tempForResult1)) tempForResult1 = "КПП";
						}
						catch
						{
							;
						}
						((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddJournalColumn("EntityKPP", "КПП", BELLERIA.BLL.ColumnSortType.AsString, true, false, System.String.Empty);
						try
						{
							tempForResult1 = resources.GetString("journal_viewSTDLegalEntityMain__GENERATED_EntityINN.HeaderText");
							if (String.IsNullOrWhiteSpace(tempForResult1)) tempForResult1 = "ИНН";
						}
						catch
						{
							;
						}
						((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddJournalColumn("EntityINN", "ИНН", BELLERIA.BLL.ColumnSortType.AsString, true, false, System.String.Empty);
						try
						{
							tempForResult1 = resources.GetString("journal_viewSTDLegalEntityMain__GENERATED_EntityAddress.HeaderText");
							if (String.IsNullOrWhiteSpace(tempForResult1)) tempForResult1 = "Адрес";
						}
						catch
						{
							;
						}
						((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddJournalColumn("EntityAddress", "Адрес", BELLERIA.BLL.ColumnSortType.AsString, true, false, System.String.Empty);
						try
						{
							tempForResult1 = resources.GetString("journal_viewSTDLegalEntityMain__GENERATED_EntityChief.HeaderText");
							if (String.IsNullOrWhiteSpace(tempForResult1)) tempForResult1 = "Генеральный директор";
						}
						catch
						{
							;
						}
						((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddJournalColumn("EntityChief", "Генеральный директор", BELLERIA.BLL.ColumnSortType.AsString, true, false, System.String.Empty);
						try
						{
							tempForResult1 = resources.GetString("journal_viewSTDLegalEntityMain__GENERATED_EntityOKATO.HeaderText");
							if (String.IsNullOrWhiteSpace(tempForResult1)) tempForResult1 = "ОКАТО";
						}
						catch
						{
							;
						}
						((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddJournalColumn("EntityOKATO", "ОКАТО", BELLERIA.BLL.ColumnSortType.AsString, true, false, System.String.Empty);
						try
						{
							tempForResult1 = resources.GetString("journal_viewSTDLegalEntityMain__GENERATED_EntityAccount.HeaderText");
							if (String.IsNullOrWhiteSpace(tempForResult1)) tempForResult1 = "Главный бухгалтер";
						}
						catch
						{
							;
						}
						((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddJournalColumn("EntityAccount", "Главный бухгалтер", BELLERIA.BLL.ColumnSortType.AsString, true, false, System.String.Empty);
						try
						{
							tempForResult1 = resources.GetString("journal_viewSTDLegalEntityMain__GENERATED_EntityDivision.HeaderText");
							if (String.IsNullOrWhiteSpace(tempForResult1)) tempForResult1 = "Структурные подразделения (штатное расписание)";
						}
						catch
						{
							;
						}
						((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddJournalColumn("EntityDivision", "Структурные подразделения (штатное расписание)", BELLERIA.BLL.ColumnSortType.AsString, true, false, System.String.Empty);
						try
						{
							tempForResult1 = resources.GetString("journal_viewSTDLegalEntityMain__GENERATED_EntityOKPO.HeaderText");
							if (String.IsNullOrWhiteSpace(tempForResult1)) tempForResult1 = "ОКПО";
						}
						catch
						{
							;
						}
						((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddJournalColumn("EntityOKPO", "ОКПО", BELLERIA.BLL.ColumnSortType.AsString, true, false, System.String.Empty);
						try
						{
							tempForResult1 = resources.GetString("journal_viewSTDLegalEntityMain__GENERATED_EntityShortName.HeaderText");
							if (String.IsNullOrWhiteSpace(tempForResult1)) tempForResult1 = "Сокращённое наименование";
						}
						catch
						{
							;
						}
						((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddJournalColumn("EntityShortName", "Сокращённое наименование", BELLERIA.BLL.ColumnSortType.AsString, true, false, System.String.Empty);
						try
						{
							tempForResult1 = resources.GetString("journal_viewSTDLegalEntityMain__GENERATED_EntityOKOGU.HeaderText");
							if (String.IsNullOrWhiteSpace(tempForResult1)) tempForResult1 = "ОКОГУ";
						}
						catch
						{
							;
						}
						((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddJournalColumn("EntityOKOGU", "ОКОГУ", BELLERIA.BLL.ColumnSortType.AsString, true, false, System.String.Empty);
						try
						{
							tempForResult1 = resources.GetString("journal_viewSTDLegalEntityMain__GENERATED_EntityOfficialAddress.HeaderText");
							if (String.IsNullOrWhiteSpace(tempForResult1)) tempForResult1 = "Юридический адрес";
						}
						catch
						{
							;
						}
						((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddJournalColumn("EntityOfficialAddress", "Юридический адрес", BELLERIA.BLL.ColumnSortType.AsString, true, false, System.String.Empty);

                    // The single source view is added with a null filter, and each journal column
                    // is then mapped to the view column of the same name.
                    BELLERIA.IFDFilter todo = null;

					((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddSource("viewSTDLegalEntityMain", todo);
					((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddViewColumn("EntityFullName", ("viewSTDLegalEntityMain"), ("EntityFullName"));
					((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddViewColumn("EntityKPP", ("viewSTDLegalEntityMain"), ("EntityKPP"));
					((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddViewColumn("EntityINN", ("viewSTDLegalEntityMain"), ("EntityINN"));
					((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddViewColumn("EntityAddress", ("viewSTDLegalEntityMain"), ("EntityAddress"));
					((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddViewColumn("EntityChief", ("viewSTDLegalEntityMain"), ("EntityChief"));
					((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddViewColumn("EntityOKATO", ("viewSTDLegalEntityMain"), ("EntityOKATO"));
					((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddViewColumn("EntityAccount", ("viewSTDLegalEntityMain"), ("EntityAccount"));
					((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddViewColumn("EntityDivision", ("viewSTDLegalEntityMain"), ("EntityDivision"));
					((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddViewColumn("EntityOKPO", ("viewSTDLegalEntityMain"), ("EntityOKPO"));
					((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddViewColumn("EntityShortName", ("viewSTDLegalEntityMain"), ("EntityShortName"));
					((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddViewColumn("EntityOKOGU", ("viewSTDLegalEntityMain"), ("EntityOKOGU"));
					((BELLERIA.BLL.IFDBLLJournalParametersContainer)journalParametersContainer_).AddViewColumn("EntityOfficialAddress", ("viewSTDLegalEntityMain"), ("EntityOfficialAddress"));


                    // The filter is initialized against the finished container, so it sees every
                    // column and source, and it becomes the container's filter form.
                    JournalFilter jf = new JournalFilter();

                    jf.Init(this.journalParametersContainer_);


                    this.journalParametersContainer_.FilterForm = jf;

					return journalParametersContainer_;
				}
			}
		}

		/// <summary>
		/// Null until JournalParametersContainer first runs; the CallerID setter writes to it
		/// directly after forcing that build.
		/// </summary>
		protected BELLERIA.GUI.Win.IFDJournalParametersContainer journalParametersContainer_ = null;

		protected BELLERIA.BLL.IDocumentManager manager_ = null;

		protected BELLERIA.GUI.Win.IGUIManager guiManager_ = null;

		protected String documentType_ = String.Empty;

		protected String callerID_= String.Empty;

		/// <summary>
		/// Rebuilt whenever the caller ID changes the code name, so the settings paths follow the
		/// new ID.
		/// </summary>
		protected BELLERIA.BLL.Common.LayoutHelper layoutHelper_ = null;

		protected BELLERIA.BLL.Common.LayoutHelper layoutHelper_FilterData_ = null;

        protected BELLERIA.BLL.IBLLJournalManager BLLJournalManager = null;

		/// <summary>
		/// Accepts nulls; every show or create member then returns null or Abort until Init
		/// supplies both managers.
		/// </summary>
		public JournalManager(BELLERIA.BLL.IDocumentManager manager, BELLERIA.GUI.Win.IGUIManager guiManager)
		{
			manager_ = manager;
			guiManager_ = guiManager;

		}
		/// <summary>
		/// Rejects a null argument by returning false and keeps the previous managers; otherwise it
		/// replaces both.
		/// </summary>
		public Boolean Init(BELLERIA.BLL.IDocumentManager manager, BELLERIA.GUI.Win.IGUIManager guiManager)
		{
			if (manager == null || guiManager == null)
				return false;
			manager_ = manager;
			guiManager_ = guiManager;
			return true;

		}

        /// <summary>
        /// Shows a new journal window modally each call, and does nothing when either manager is
        /// missing.
        /// </summary>
        public void JournalFormShow()
        {            
			
            if (manager_ == null || guiManager_ == null)
                return;
            System.Windows.Forms.Form frm = JournalForm;	
            frm.ShowDialog();
        }
		
		
		
        /// <summary>
        /// Every read creates and initializes a new JournalForm, which also triggers the container
        /// build on first use.
        /// </summary>
        public System.Windows.Forms.Form JournalForm
        {
            get
            {
                if (manager_ == null || guiManager_ == null)
                    return null;
    			
                JournalForm f = new JournalForm();
                f.Init(this as BELLERIA.GUI.Win.IGUIJournalManager);
                return f;
            }
        }
		
        /// <summary>
        /// Each read returns a new control. If the container has not been built yet,
        /// BLLJournalManager is still null when passed in.
        /// </summary>
        public System.Windows.Forms.UserControl JournalUserControl
        {
            get
            {
                if (manager_ == null || guiManager_ == null)
                    return null;
    			
                    JournalUserControl f = new JournalUserControl();
                    f.Init(this as BELLERIA.GUI.Win.IGUIJournalManager, BLLJournalManager);
                return f;
            }
        }
		
        /// <summary>
        /// Returns Abort without showing anything when either manager is missing; otherwise it
        /// returns the dialog's result.
        /// </summary>
        public System.Windows.Forms.DialogResult JournalFilterFormShow()
        {
            if (manager_ == null || guiManager_ == null)
                return System.Windows.Forms.DialogResult.Abort;
    		
            System.Windows.Forms.Form frm = JournalFilterForm;
			
            DialogResult dr = frm.ShowDialog();
            return dr;

        }

        /// <summary>
        /// Each read creates a new filter form bound to the shared container, building the
        /// container if needed.
        /// </summary>
        public System.Windows.Forms.Form JournalFilterForm
        {
            get
            {
                if (manager_ == null || guiManager_ == null)
                    return null;
					
                JournalFilterForm f = new JournalFilterForm();
                f.Init(JournalParametersContainer);
                return f;
            }
        }
		
        /// <summary>
        /// Same as JournalFilterForm but returns the filter as an embeddable control.
        /// </summary>
        public System.Windows.Forms.UserControl JournalFilterUserControl
        {
            get
            {
                if (manager_ == null || guiManager_ == null)
                    return null;
    			
                JournalFilterUserControl f = new JournalFilterUserControl();
                f.Init(JournalParametersContainer);
                return f;
            }
        }

		/// <summary>
		/// Exposes this assembly's generated resource manager.
		/// </summary>
		public System.Resources.ResourceManager JournalResourceManager
		{
			get
			{
				return Properties.Resources.ResourceManager;
			}
		}
		       
        

	}
}
