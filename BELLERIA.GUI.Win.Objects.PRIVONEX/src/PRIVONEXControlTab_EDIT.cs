/*
 * An editing variant of the docked PRIVONEXControlOnTab host, with the same lifecycle as the other
 * tab controls. The child is created once, either in the constructor when an object manager is
 * given or on first load. Localization arriving earlier is deferred until the child exists.
 * ShowData loads synchronously or through a BackgroundWorker. Both paths converge on
 * InitFDControls, which applies the user's rights, initializes and fills the child, and ends with
 * OnEnd_Loading on the UI thread.
 */
namespace BELLERIA.GUI.Win.Objects.PRIVONEX
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
	using System.Resources;

	using BELLERIA.GUI;
	using BELLERIA.GUI.Win;
	using BELLERIA.GUI.GUIEvents;
	using BELLERIA.BLL.Document;
	using BELLERIA.GUI.Common;

    // 
	// Represents the tab control for all rows in a collection
	// 
	public class PRIVONEXControlTab_EDIT : BELLERIA.GUI.Win.RowCollectionControlBase
	{
        /// <summary>
        /// The only child control; it is null until InitializeComponent runs.
        /// </summary>
        private BELLERIA.GUI.Win.Objects.PRIVONEX.PRIVONEXControlOnTab PRIVONEXControl;

		public PRIVONEXControlTab_EDIT()
            : this((IGUIObjectManager)null, (BELLERIA.GUI.Win.IDocumentControl)null)
		{
		}

		/// <summary>
		/// Holds the worker of the first asynchronous load; a set value blocks any further
		/// asynchronous start.
		/// </summary>
		BackgroundWorker init_worker = null;
		
		/// <summary>
		/// Delegate type used to re-enter OnEnd_Loading on the UI thread.
		/// </summary>
		public delegate void OnEndHandler();

		public PRIVONEXControlTab_EDIT(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
		{
            this.GUIObjectManager_ = guiObjectManager;
            this.documentControl_ = documentControl;
			// Without an object manager, or in the designer, the plain designer layout is built
			// and the language event is not wired.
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
				System.Diagnostics.Debug.WriteLine("PRIVONEXControlTab_EDIT - controls created");
				InitializeComponent();

				// Replays a localization request that came in before the child was built.
				if(localizeParameters_in != null) laterDoLocalize();
				this.Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
                // Forwards the child's language changes to this control's own listeners.
                PRIVONEXControl.OnLanguageChanged += new LanguageChanged(Control_OnLanguageChanged);
				components_created = true;
			}
		}

		private void Control_OnLanguageChanged(object sender, LanguageChangedArgument e)
		{
			this.Rise_OnLanguageChanged(sender, e);
		}

		private bool tabControlsInited_ = false;
		/// <summary>
		/// First row of the collection at load time, or the row last given to ChangeRow.
		/// </summary>
		private BELLERIA.BLL.Document.IRow last_row = null;

		private bool components_created = false;
		private LocalizeParameters localizeParameters_in = null;

		//
		// A current user rights for document collection (for TabControls/PieceControl internal usage)
		//
		private GUIRowCollectionAccess currentAllows = null;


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
            ShowData(true);
        }


        public void ShowData(bool synchronized)
        {
            // A completed load is never repeated.
            if (loaded_) return;

            if (synchronized)
            {
                InitFDControls();
            }
            else
            {
                // Only one worker is ever created; repeated asynchronous calls are ignored, even
                // while it is running.
                if (init_worker == null)
                {
                    init_worker = new BackgroundWorker();
                    init_worker.DoWork += new DoWorkEventHandler(init_worker_DoWork);
                    init_worker.RunWorkerAsync();
                }
            }
        }


		private void init_worker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
		{
			// The worker takes on the interface culture so that the culture read during loading
			// matches the UI.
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
			// When reached from the worker thread, the call is marshalled to the UI thread and the
			// worker waits for it.
			if (this.InvokeRequired == true)
			{
				BELLERIA.GUI.Win.Objects.PRIVONEX.PRIVONEXControlTab_EDIT.OnEndHandler d = new BELLERIA.GUI.Win.Objects.PRIVONEX.PRIVONEXControlTab_EDIT.OnEndHandler(this.OnEnd_Loading);
				this.Invoke(d);
				return;
			}

            loaded_ = true;

            this.Refresh();

			// The item-select event is raised only when this control holds focus.
			if (this.Focused == true) 
                this.Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
		}


		private void InitFDControls()
		{
			FDInitializeComponents();
			// Must precede Init, which receives readOnly_ after the rights have been applied.
			checkAllows();

			// A separator is inserted only if the layout path lacks one. "L" and "L\" both yield
			// "L\PRIVONEX.PRIVONEXTabControl_" + Mode + "_.xml".
			this.SettingsFile = manager_.SessionInfo.PathLayouts.EndsWith("\\") ? 
				manager_.SessionInfo.PathLayouts + "PRIVONEX.PRIVONEXTabControl_" + documentControl_.Mode + "_.xml"
				: manager_.SessionInfo.PathLayouts + "\\" + "PRIVONEX.PRIVONEXTabControl_" + documentControl_.Mode + "_.xml";

			// With an empty collection, last_row keeps its earlier value.
			if (rowCollection_.Count > 0) last_row = rowCollection_[0];

            // The child is given the resource set of PRIVONEXControlTab before Init and the
            // Localize call below.
            PRIVONEXControl.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(PRIVONEXControlTab));
            PRIVONEXControl.Init(guiManager_, rowCollection_, documentControl_, this.readOnly_, true);
            // Child selections are re-raised by Piece_OnItemSelect as this control's own.
            PRIVONEXControl.OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);

            this.Localize(new BELLERIA.GUI.Win.LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, true, true, false));

            // Fills the child only after it has been initialized and localized.
            PRIVONEXControl.ShowData();

			lock(this)
			{
				OnEnd_Loading();
			}
		}


		private void InitTabControls(BELLERIA.BLL.Document.IRow row)
		{
			FDInitializeComponents();
			checkAllows();
			if (rowCollection_.Count > 0) last_row = rowCollection_[0];
		}


		//
		// Calls when row is changed
		//
		private void ChangeTabControls(BELLERIA.BLL.Document.IRow row)
		{
			// Records the row only; the child is not touched.
			last_row = row;

		}


		//
		// Checks user's rights for document collection
		//
		private bool checkAllows()
		{
			if (currentAllows == null)
			{
				if (documentControl_ != null)
				{
					if (documentControl_.AllowedCollections.ContainsKey(this.typeName_))
					{
						// The user's rights for this collection type are cached for later calls.
						currentAllows = documentControl_.AllowedCollections[this.typeName_];
						if (!readOnly_)
						{
							// Read-only can only be switched on here, never off.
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
			this.Rise_OnItemSelect(e);
		}


		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			localizeParameters_in = localizeParameters;

			// Applied at once only after the child has been built.
			if (components_created) laterDoLocalize();
		}

		void laterDoLocalize()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PRIVONEXControlTab));

            PRIVONEXControl.Localize(localizeParameters_in);
		}


		public override void ChangeRowCollection(IRowCollection rowCollection)
		{
			if (rowCollection_.Count > 0) last_row = rowCollection_[0];
			base.ChangeRowCollection(rowCollection);
            //
            // PRIVONEXControl - not updating it
            //
		}

		public override void ChangeRow(BELLERIA.BLL.Document.IRow row)
		{
			base.ChangeRow(row);
			last_row = row;
            // Forwards the row so the child shows the same row as the base.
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PRIVONEXControlTab_EDIT));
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
			// PRIVONEXControlTab_EDIT
			// 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.PRIVONEXControl);
            this.Name = "PRIVONEXControlTab_EDIT";
            this.Size = new System.Drawing.Size(518, 258);
            this.PRIVONEXControl.ResumeLayout(false);
            this.ResumeLayout(false);
		}
		#endregion
	}
}
