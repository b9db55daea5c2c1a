/*
 * A read-only-named host for one docked PRIVONEXControlOnTab, whose code matches the other tab
 * controls. The child is built once, and localization requested earlier is stored until then.
 * ShowData runs InitFDControls either directly or on a BackgroundWorker. InitFDControls checks
 * rights, picks the settings file and first row, initializes and fills the child, then marks the
 * control loaded on the UI thread. Row changes reach the child, but collection changes do not.
 */
namespace BELLERIA.GUI.Win.Objects.PRIVONEX
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;

	using BELLERIA.GUI;
	using BELLERIA.GUI.Win;
	using BELLERIA.GUI.GUIEvents;
	using BELLERIA.BLL.Document;
	using BELLERIA.Resources;
	using BELLERIA.GUI.Common;

    // 
	// Represents the tab control for all rows in a collection
	// 
	public class PRIVONEXControlTab_RO : BELLERIA.GUI.Win.RowCollectionControlBase
	{
        private BELLERIA.GUI.Win.Objects.PRIVONEX.PRIVONEXControlOnTab PRIVONEXControl;

		public PRIVONEXControlTab_RO()
            : this((IGUIObjectManager)null, (BELLERIA.GUI.Win.IDocumentControl)null)
		{
		}

		/// <summary>
		/// Assigned on the first ShowData(false) and never cleared, so at most one background load
		/// starts.
		/// </summary>
		BackgroundWorker init_worker = null;
		
		public delegate void OnEndHandler();

		public PRIVONEXControlTab_RO(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
		{
            this.GUIObjectManager_ = guiObjectManager;
            this.documentControl_ = documentControl;
			// The full build with localization runs only at run time with an object manager
			// present.
			if(!this.DesignMode && GUIObjectManager_ != null)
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
			if(!components_created)
			{
				System.Diagnostics.Debug.WriteLine("PRIVONEXControlTab_RO - controls created");
				InitializeComponent();

				// Uses parameters stored by doLocalize before the child existed.
				if(localizeParameters_in != null) laterDoLocalize();
				this.Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
                // Language changes from the child are re-raised through Control_OnLanguageChanged.
                PRIVONEXControl.OnLanguageChanged += new LanguageChanged(Control_OnLanguageChanged);
				components_created = true;
			}
		}

		private void Control_OnLanguageChanged(object sender, LanguageChangedArgument e)
		{
			this.Rise_OnLanguageChanged(sender, e);
		}

		private bool tabControlsInited_ = false;
		private BELLERIA.BLL.Document.IRow last_row = null;

		/// <summary>
		/// Tells doLocalize whether the child exists yet.
		/// </summary>
		private bool components_created = false;
		private LocalizeParameters localizeParameters_in = null;

		//
		// A current user rights for document collection (for TabControls/PieceControl internal usage)
		//
		private GUIRowCollectionAccess currentAllows = null;


        /// <summary>
        /// Becomes true only in OnEnd_Loading, after the child has been filled.
        /// </summary>
        private bool loaded_ = false;
        public bool Loaded
        {
            get
            {
                return loaded_;
            }
        }


        public void ShowData()
        {
            // Without an argument, the load runs on the caller's thread.
            ShowData(true);
        }


        public void ShowData(bool synchronized)
        {
            if (loaded_) return;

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
                    // RunWorkerAsync returns at once; completion is signalled through
                    // OnEnd_Loading, not through a worker event.
                    init_worker.RunWorkerAsync();
                }
            }
        }


		private void init_worker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
		{
			// The new thread is given the interface culture before any loading or localizing
			// happens.
			System.Windows.Forms.Application.CurrentCulture = Manager.InterfaceCultureInfo;
			System.Threading.Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
			System.Threading.Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;

			InitFDControls();
		}


		//
		// Called by init_worker when the data is loaded (Asynchronous!)
		// Calls OnEnd via invocation through Sync object to make it synchronous so that isn't call simultaneously from worker thread and then from invoke
		//
		private void OnEnd_Loading()
		{
			if (this.InvokeRequired == true)
			{
				BELLERIA.GUI.Win.Objects.PRIVONEX.PRIVONEXControlTab_RO.OnEndHandler d = new BELLERIA.GUI.Win.Objects.PRIVONEX.PRIVONEXControlTab_RO.OnEndHandler(this.OnEnd_Loading);
				// Runs this method again on the UI thread and waits for it there.
				this.Invoke(d);
				return;
			}

            loaded_ = true;

            // Repaints once the child holds its data.
            this.Refresh();

			if (this.Focused == true) 
                this.Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
		}


		private void InitFDControls()
		{
			FDInitializeComponents();
			// Rights are applied before Init so the child receives the final readOnly_ value.
			checkAllows();

			// The separator is added only when the layout path lacks one. Both "L" and "L\" become
			// "L\PRIVONEX.PRIVONEXTabControl_" + Mode + "_.xml", so each document
			// mode has its own layout file.
			this.SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\") ? 
				manager_.SessionInfo.PathLayouts + "PRIVONEX.PRIVONEXTabControl_" + documentControl_.Mode + "_.xml"
				: manager_.SessionInfo.PathLayouts + "\\" + "PRIVONEX.PRIVONEXTabControl_" + documentControl_.Mode + "_.xml";

			if (rowCollection_.Count > 0) last_row = rowCollection_[0];

            PRIVONEXControl.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(PRIVONEXControlTab));
            // The last argument is true in each tab variant.
            PRIVONEXControl.Init(guiManager_, rowCollection_, documentControl_, this.readOnly_, true);
            PRIVONEXControl.OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);

            this.Localize(new BELLERIA.GUI.Win.LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, true, true, false));

            PRIVONEXControl.ShowData();

			// Keeps concurrent callers from entering OnEnd_Loading at the same time.
			lock(this)
			{
				OnEnd_Loading();
			}
		}


		private void InitTabControls(BELLERIA.BLL.Document.IRow row)
		{
			// Builds the child and applies rights like InitFDControls, but neither initializes nor
			// fills it.
			FDInitializeComponents();
			checkAllows();
			if (rowCollection_.Count > 0) last_row = rowCollection_[0];
		}


		//
		// Calls when row is changed
		//
		private void ChangeTabControls(BELLERIA.BLL.Document.IRow row)
		{
			last_row = row;

		}


		//
		// Checks user's rights for document collection
		//
		private bool checkAllows()
		{
			if (currentAllows == null)
			{
				// If there is no document control or no entry for typeName_, currentAllows stays
				// null and the method returns false.
				if (documentControl_ != null)
				{
					if (documentControl_.AllowedCollections.ContainsKey(this.typeName_))
					{
						currentAllows = documentControl_.AllowedCollections[this.typeName_];
						if (!readOnly_)
						{
							// E.g. readOnly_ false and AllowEdit false gives read-only; a true
							// readOnly_ is never cleared.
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



		private void Piece_OnItemSelect(object sender, ActiveItemArgument e)
		{
			// The child's event is re-raised with this control as the source, not the child.
			this.Rise_OnItemSelect(e);
		}


		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			// Always stored, so a later build can replay the latest request.
			localizeParameters_in = localizeParameters;

			if (components_created) laterDoLocalize();
		}

		void laterDoLocalize()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PRIVONEXControlTab));

            // Only the child is localized, with the stored parameters.
            PRIVONEXControl.Localize(localizeParameters_in);
		}


		public override void ChangeRowCollection(IRowCollection rowCollection)
		{
			// The first row is taken from the collection held before the base call; the child is
			// not updated.
			if (rowCollection_.Count > 0) last_row = rowCollection_[0];
			base.ChangeRowCollection(rowCollection);
            //
            // PRIVONEXControl - not updating it
            //
		}

		public override void ChangeRow(BELLERIA.BLL.Document.IRow row)
		{
			// The base is updated before last_row and the child.
			base.ChangeRow(row);
			last_row = row;
            PRIVONEXControl.ChangeRow(row);
		}

		private void PRIVONEXRowControl_onTab_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
		{
			this.Rise_OnLanguageChanged(sender, e);
		}



		private IContainer components = null;

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// The child is not in this container; it is disposed through Controls by the base
				// class.
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#region Component Designer generated code
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PRIVONEXControlTab_RO));
			this.PRIVONEXControl = new BELLERIA.GUI.Win.Objects.PRIVONEX.PRIVONEXControlOnTab(GUIObjectManager, this.DocumentControl);
			this.SuspendLayout();

			// 
			// PRIVONEXControl
			// 
			this.PRIVONEXControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.PRIVONEXControl.Location = new System.Drawing.Point(0, 0);
			this.PRIVONEXControl.Name = "PRIVONEXControl";
			this.PRIVONEXControl.TabIndex = 0;
			this.PRIVONEXControl.Visible = true;
			this.PRIVONEXControl.Size = new System.Drawing.Size(518, 258);
			this.PRIVONEXControl.ExternalRowEditor = true;

			// 
			// PRIVONEXControlTab_RO
			// 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.PRIVONEXControl);
            this.Name = "PRIVONEXControlTab_RO";
            this.Size = new System.Drawing.Size(518, 258);
            this.PRIVONEXControl.ResumeLayout(false);
            this.ResumeLayout(false);
		}
		#endregion
	}
}
