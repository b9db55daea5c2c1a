/*
 * Wraps one FDRolesActivityControlOnTab grid in a tab and delays its creation and loading. The
 * constructor builds the inner control at once only when a GUI object manager is given. ShowData
 * then loads it either on the calling thread or on a BackgroundWorker; both paths end in
 * InitFDControls, which checks collection rights, sets the layout settings file, initialises and
 * fills the inner control and marks the tab loaded. Localization requested before the inner
 * control exists is stored and applied once it is created. Row changes are forwarded to the inner
 * control and remembered in last_row.
 */
namespace BELLERIA.GUI.Win.Objects.FDRoles
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using System.Resources;
	using System.Threading;
	using System.ComponentModel;

	using BELLERIA.GUI.Win.Fields;
	using BELLERIA.GUI.Win.Common;
	using BELLERIA.GUI.GUIEvents;
	using BELLERIA.BLL.Document;
	using BELLERIA.BLL.Common;
	using BELLERIA.BLL.Objects.FDRoles;
	using BELLERIA.Common;


    public partial class FDRolesActivityControlTab
    {
        #region Control collection initialization
        /// <summary> 
		/// FDRolesActivityControlOnTab
		/// </summary> 
        private FDRolesActivityControlOnTab FDRolesActivityControl;
	
		#region Windows Form Designer generated code
		#region Designer generator
        public FDRolesActivityControlTab():this(null, null)
        {
        }

		/// <summary>
		/// Created on the first asynchronous ShowData and never replaced, so a second asynchronous
		/// call starts no further load.
		/// </summary>
		private BackgroundWorker init_worker = null;

		private bool tabControlsInited_ = false;

		/// <summary>
		/// The collection's first row, or the row last passed to ChangeRow or ChangeTabControls.
		/// </summary>
		private IRow last_row = null;

		/// <summary>
		/// Set by FDInitializeComponents so that InitializeComponent runs at most once through it.
		/// </summary>
		private bool components_created = false;

		/// <summary>
		/// The last parameters given to doLocalize, kept so that laterDoLocalize can apply them
		/// after the inner control exists.
		/// </summary>
		private LocalizeParameters localizeParameters_in = null;

		/// <summary>
		/// Set by OnEnd_Loading; once it is true, ShowData returns at once.
		/// </summary>
		private bool loaded_ = false;

		/// <summary>
		/// Rights for this collection, looked up by checkAllows and cached once found.
		/// </summary>
		private GUIRowCollectionAccess currentAllows = null;

		private System.ComponentModel.IContainer components = null;


        /// <summary>
        /// Signature used to re-run OnEnd_Loading on the UI thread.
        /// </summary>
        public delegate void OnEndHandler();

        /// <summary>
        /// With no manager only InitializeComponent runs, and components_created stays false.
        /// </summary>
        public FDRolesActivityControlTab(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
        {
            GUIObjectManager_ = guiObjectManager; 
            documentControl_ = documentControl;
            if (!DesignMode && GUIObjectManager_ != null)
            {
				//Если мы не в дизайн-моде, то инициализируем контролы
				FDInitializeComponents();
			}
			else
			{
				InitializeComponent();
			}
        }

		private void FDInitializeComponents()
		{
			if (!this.components_created)
			{
                System.Diagnostics.Debug.WriteLine("FDRolesActivityControlTab - controls created");
				InitializeComponent();
				// Parameters stored by an earlier doLocalize are applied now that the inner
				// control exists.
				if (localizeParameters_in != null) laterDoLocalize();
				this.Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));
				// Language changes of the inner control are raised again as this tab's own.
				this.FDRolesActivityControl.OnLanguageChanged += new LanguageChanged( Control_OnLanguageChanged);
				this.components_created = true;
			}
		}

		private void Control_OnLanguageChanged(object sender, LanguageChangedArgument e)
		{
			this.Rise_OnLanguageChanged(sender, e);
		}
		#endregion

		public bool Loaded
		{
			get { return loaded_; }
		}

		//Неодинаковый вызов инициализации, не будем же писать этот код в каждом контроле
		public void ShowData()
		{
			ShowData(true);
		}
	
		#endregion Windows Form Designer generated code

		//Неодинаковый вызов инициализации, не будем же писать этот код в каждом контроле
		public void ShowData(bool synchronized)
		{
			// After a completed load, every call returns here whichever mode is asked for.
			if (this.loaded_) return;
			if (synchronized)
			{
				InitFDControls();
			}
			else
			{
				//Если мы будем использовать асинхронно, то всё должно быть потокобезопасно и не лезть напрямую в интерфейс,
				//следовательно код инициализации контролов надо разделить на две части
				if (init_worker == null)
				{
					// DoWork is the only handler attached; the end of loading is signalled by
					// OnEnd_Loading, not by a completion event.
					init_worker = new BackgroundWorker();
					init_worker.DoWork += new DoWorkEventHandler(init_worker_DoWork);
					init_worker.RunWorkerAsync();
				};
			}
		}

		private void init_worker_DoWork(object sender, DoWorkEventArgs e)
		{
			// The worker thread takes the manager's interface culture, so resource lookups and
			// formatting in InitFDControls use that culture.
			Application.CurrentCulture = this.Manager.InterfaceCultureInfo;
			Thread.CurrentThread.CurrentCulture = this.Manager.InterfaceCultureInfo;
			Thread.CurrentThread.CurrentUICulture = this.Manager.InterfaceCultureInfo;
			InitFDControls();
		}

		private void OnEnd_Loading()
		{
			// When called from the worker, it re-runs itself on the UI thread through Invoke,
			// which blocks the worker until it finishes.
			if (this.InvokeRequired == true)
			{
				OnEndHandler h = new OnEndHandler(OnEnd_Loading);
				this.Invoke(h, new object[] {});
				return;
			}
			this.loaded_ = true;
			this.Refresh();
			//Попробуем стать активным, даже если был активен :)
			if (this.Focused) this.Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
		}

		/// <summary>
		/// Инициализация контролов
		/// </summary>
		private void InitFDControls()
		{
			//Сначала убедимся, что компоненты инициализированы, они могут но должны быть уже созданы с помощью InitTabControls
			FDInitializeComponents();
			// Rights are checked before Init, so readOnly_ already reflects AllowEdit when passed
			// on. The settings path then adds a backslash only when PathLayouts lacks one:
			// PathLayouts "Layouts" and Mode X give
			// "Layouts\FDRoles.FDRolesActivityTabControl_X_.xml".
			checkAllows();
            //Задаём имя файла настроек
            SettingsFile = Manager.SessionInfo.PathLayouts.EndsWith("\\")
                ? Manager.SessionInfo.PathLayouts + "FDRoles.FDRolesActivityTabControl_" + DocumentControl.Mode + "_.xml"
                : Manager.SessionInfo.PathLayouts + "\\FDRoles.FDRolesActivityTabControl_" + DocumentControl.Mode + "_.xml";
			// An empty collection leaves last_row as it was.
			if (this.rowCollection_.Count > 0) last_row = this.rowCollection_[0];
			this.FDRolesActivityControl.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(FDRolesActivityControlTab));
			this.FDRolesActivityControl.Init(this.guiManager_, this.rowCollection_, this.documentControl_, this.readOnly_, true);
			this.FDRolesActivityControl.OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);
			// Localization runs after Init, so it reaches an inner control that is already
			// initialised.
			this.Localize(new LocalizeParameters(Application.CurrentCulture, true, true, false, false));
			this.FDRolesActivityControl.ShowData();
			// OnEnd_Loading runs while holding a lock on this tab.
			lock (this)
			{
				OnEnd_Loading();
			}
		}

		//Вызов инициализации табкотроллов в нужный момент
		private void InitTabControls(IRow row)
		{
			//Сначала убедимся, что компоненты инициализированы, они могут но должны быть уже созданы с помощью InitFDControls или  ShowData(false)
			FDInitializeComponents();
			checkAllows();
			if (this.rowCollection_.Count > 0) last_row = this.rowCollection_[0];
		}

		//Вызов изменения табкотроллов в нужный момент
		private void ChangeTabControls(IRow row)
		{
			last_row = row;
		}

		private bool checkAllows()
		{
			// Looked up only while nothing is cached; a miss (no document control or no entry) is
			// retried on the next call.
			if (currentAllows == null)
			{
				if (documentControl_ != null)
				{
					if (documentControl_.AllowedCollections.ContainsKey(typeName_))
					{
						currentAllows = documentControl_.AllowedCollections[rowCollection_.TypeName];
						// Rights can only make the tab read-only: a tab that is already read-only
						// stays so even when AllowEdit is true.
						if (!readOnly_)
						{
							readOnly_ = !currentAllows.AllowEdit;
						}
					}
				}
			};
			if (currentAllows != null) return true;
			else return false;
		}

		private void Piece_OnItemSelect(object sender, ActiveItemArgument e)
		{
			Rise_OnItemSelect(e);
		}

		#region Localization
        /// <summary>
        /// Локализация контрола
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
			// The parameters are always stored; before the inner control exists, they wait for
			// FDInitializeComponents to apply them.
			this.localizeParameters_in = localizeParameters;
			if (this.components_created) laterDoLocalize();

		}

		private void laterDoLocalize()
		{
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FDRolesActivityControlTab));
			FDRolesActivityControl.Localize(this.localizeParameters_in);
		}
		#endregion

		#endregion Control collection initialization

        #region Загрузка значений контролов
		public override void ChangeRowCollection(IRowCollection rowCollection)
		{
			// last_row comes from the collection held before base replaces it; an empty old
			// collection leaves it unchanged.
			if (this.rowCollection_.Count > 0) last_row = this.rowCollection_[0];
			base.ChangeRowCollection(rowCollection);
		}

		public override void ChangeRow(IRow row)
		{
			// The base class takes the row first, then last_row and the inner grid follow it.
			base.ChangeRow(row);
			last_row=row;
			FDRolesActivityControl.ChangeRow(row);
		}

		#endregion Загрузка значений контролов

		private void FDRolesActivityRowControl_onTab_OnLanguageChanged(object sender, LanguageChangedArgument e)
		{
			this.Rise_OnLanguageChanged(sender, e);
		}
        #region Код, автоматически созданный конструктором компонентов

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

        /// <summary> 
        /// Обязательный метод для поддержки конструктора - не используйте
        /// модификацию кода в этом методе с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
		
		    ComponentResourceManager resources = new ComponentResourceManager(typeof(FDRolesActivityControlTab));
	   	    
			//
            // FDRolesActivityControl
            // 
            this.FDRolesActivityControl = new FDRolesActivityControlOnTab(this.GUIObjectManager, this.DocumentControl);
            this.SuspendLayout();
            this.FDRolesActivityControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FDRolesActivityControl.Location = new System.Drawing.Point(0, 0);
            this.FDRolesActivityControl.Name = "FDRolesActivityControl";
            this.FDRolesActivityControl.Visible = true;
            this.FDRolesActivityControl.Size = new System.Drawing.Size(518, 258);
            this.FDRolesActivityControl.TabIndex = 0;
			this.FDRolesActivityControl.ExternalRowEditor = false; // no row editor on this tab: the grid's row form edits
			
			// 
            // FDRolesActivityControlTab
            // 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6, 13);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.FDRolesActivityControl);
            this.Name = "FDRolesActivityControlTab";
            this.Size = new System.Drawing.Size(518, 258);
            this.FDRolesActivityControl.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
		
    }
}
