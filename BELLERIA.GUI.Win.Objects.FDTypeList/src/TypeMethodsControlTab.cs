/*
 * A WinForms control that shows either a list of type-method rows or a single-row editor on a tab
 * page, and toggles the Visible flags of the two to switch between them. The child controls are
 * built once, through a guarded initializer. ShowData loads the list either on the calling thread
 * or on a BackgroundWorker. Both paths end in OnEnd_Loading, which runs on the UI thread and marks
 * the control as loaded. Add, edit and view requests from the list open the editor, creating it on
 * first use. Save and close events from the editor report back to the list and switch back to it,
 * using the shared is_new/is_edit state.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using System.Threading;

using BELLERIA.Common;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Common;
using BELLERIA.GUI.GUIEvents;
using static BELLERIA.GUI.Win.Common.MessageBox;

using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;
namespace BELLERIA.GUI.Win.Objects.FDTypeList
{
	public class TypeMethodsControlTab : RowCollectionControlBase
	{
        /// <summary>
        /// Lets OnEnd_Loading pass itself to Invoke when it is called from the worker thread.
        /// </summary>
        public delegate void OnEndHandler();
		
		/// <summary>
		/// The list part, visible by default; its ExternalRowEditor flag makes it raise the
		/// OnExternalStart* events handled below.
		/// </summary>
		private TypeMethodsControlOnTab TypeMethodsControl;
		private System.Windows.Forms.TabControl tabControlMain;
		private System.Windows.Forms.TabPage tabPageTypeMethodsControl;
		/// <summary>
		/// Row editor placed on the only tab page; it is set up lazily by InitTabControls.
		/// </summary>
		private TypeMethodsRowControl TypeMethodsRowControl_onTab;

		public TypeMethodsControlTab() : this(null, null) { }

		/// <summary>
		/// Created at most once, by the first asynchronous ShowData call, and never reset, so later
		/// asynchronous calls made before loading ends do nothing.
		/// </summary>
		private System.ComponentModel.BackgroundWorker init_worker=null;
		/// <summary>
		/// Set after the first InitTabControls; later requests reuse the editor through
		/// ChangeTabControls, so the editor's handlers are subscribed only once.
		/// </summary>
		private bool tabControlsInited_=false;
		
		private IRow last_row=null;
		
		// констрол создан
		private bool components_created=false; 
		/// <summary>
		/// Last parameters passed to doLocalize, kept so they can be applied once the children
		/// exist.
		/// </summary>
		private LocalizeParameters localizeParameters_in=null;
		/// <summary>
		/// Set only in OnEnd_Loading; once true, ShowData just switches the view back to the list.
		/// </summary>
		private bool loaded_=false;
		private System.ComponentModel.IContainer components=null;

        // конструктор
        public TypeMethodsControlTab(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
		{
			// The fields must be set before child creation, because InitializeComponent passes
			// them to the child constructors.
			GUIObjectManager_ = guiObjectManager;
			documentControl_ = documentControl;
			// если не дизайнер, модуль выведен и есть ссылка на інетрфейс
			if ( !this.DesignMode && this.GUIObjectManager_!=null)
			{
				FDInitializeComponents();
			}
			else
			{
				InitializeComponent();
			}
		}

        // вызывает создание всего контрола -- если еще созданы не было
        // создали -- потом решили показывать -- нужно уже созданный контрол вывести, а не создавать новый
        // и так сколько угодно крат
        private void FDInitializeComponents()
		{
			// Guards against building a second set of child controls when the control is shown
			// again.
			if ( !components_created )
			{
				Debug.WriteLine("TypeMethodsControlTab - controls created");
                InitializeComponent();
				// InitializeComponent must come first: laterDoLocalize dereferences the child
				// controls it creates.
				if (localizeParameters_in != null ) laterDoLocalize();
				// инициализация языка
				this.Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));
				// перевызов событий смены языка
				TypeMethodsControl.OnLanguageChanged += new LanguageChanged(		Control_OnLanguageChanged );
				TypeMethodsRowControl_onTab.OnLanguageChanged += new LanguageChanged(		Control_OnLanguageChanged );
				// Set last, so doLocalize applies parameters directly only after every child
				// exists.
				components_created = true;
			}
		}
		
		private void Control_OnLanguageChanged(object sender, LanguageChangedArgument e)
		{
			Rise_OnLanguageChanged(sender, e);
		}

		
		// вывод данных контрола
		// это -- метод управляется из верхнего уровня -- он же выводит данные
		// используется для управляемого вывода из сворачиваемого сплит-контрола
		// при отображении требуется синхронное исполнение методов ui-контрола
		public bool Loaded {get{return loaded_;}}
		
		public void ShowData()
		{
			ShowData(true);
		}
		
		public void ShowData(bool synchronized)
		{
			// Already loaded: only the list is shown again and the editor is hidden, with no
			// reload.
			if (loaded_)
			{
				TypeMethodsControl.Visible = true;
				tabControlMain.Visible = false;
			}
			// хитрый флаг указывает нам что выводить синхронно - типа сейчас будем распихивать вкладки
			// при старте сплита и когда таба выводится - по управлению из вне
			else if (synchronized)
			{
				// Loads on the caller's thread and returns only after the list is filled.
				InitFDControls();
			}
			else
			{
				// паралельный поток заполнения 
				if ( init_worker == null)
				{
					init_worker = new BackgroundWorker();				
					init_worker.DoWork += new DoWorkEventHandler(init_worker_DoWork);
					init_worker.RunWorkerAsync();
				}
			}
		}

		private void init_worker_DoWork(object sender, DoWorkEventArgs e)
		{
			// Thread culture is per thread, so the worker copies the interface culture before
			// InitFDControls resolves resources.
			Application.CurrentCulture = Manager.InterfaceCultureInfo;
			Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
			Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;
			InitFDControls();
		}
		
		// вывод необходимых контрол а после завершени закачки и обработки
		// передаем значения для отображения (они в едином потоке, не нецепляет синхронизатор)
		// правильня процедура выполнения
		private void OnEnd_Loading()
		{
			// When it is reached from the worker, the method re-enters itself on the UI thread;
			// Invoke blocks the worker until this finishes.
			if ( this.InvokeRequired )
			{
				OnEndHandler ohandler = new OnEndHandler(OnEnd_Loading);
				this.Invoke(ohandler, new object[0]);
			}
			else
			{
				this.TypeMethodsRowControl_onTab.Visible = true;
				loaded_ = true;
				this.Refresh();
				// The selection event is raised only if this control has focus at the end of
				// loading.
				if ( this.Focused ) Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this) );
			}
		}
		
		// дальше запихиваем данные - они синхронно поступают в контрол и само действие запихивания вполне наверное можно вытянуть из фонового потока
		private void InitFDControls()
		{
			FDInitializeComponents();
			// Run before Init so that a collection with editing blocked reaches the list as
			// read-only.
			checkAllows();
			// Avoids a doubled separator: PathLayouts "Layouts\" and "Layouts" both give
			// "Layouts\FDTypeList.TypeMethodsTabControl_<Mode>_.xml".
			SettingsFile = (manager_.SessionInfo.PathLayouts.EndsWith(@"\") ?
			                manager_.SessionInfo.PathLayouts + "FDTypeList.TypeMethodsTabControl_" + documentControl_.Mode + "_.xml"
			                :
			                manager_.SessionInfo.PathLayouts + @"\FDTypeList.TypeMethodsTabControl_" + documentControl_.Mode + "_.xml" );
			TypeMethodsControl.InterfaceResourceSet = new ComponentResourceManager(typeof(TypeMethodsControlTab));
			// инициализируем его и привязываем события
			TypeMethodsControl.Init(guiManager_, rowCollection_, documentControl_, readOnly_, true);
			TypeMethodsControl.OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);
			TypeMethodsControl.OnExternalStartAdd += new RowEventHandler(TypeMethodsControl_OnExternalStartAdd);
			TypeMethodsControl.OnExternalStartEdit += new RowEventHandler(TypeMethodsControl_OnExternalStartEdit);
			TypeMethodsControl.OnExternalStartView += new RowEventHandler(TypeMethodsControl_OnExternalStartView);
			this.Localize(new LocalizeParameters(Application.CurrentCulture, true, true, false, false));
			// выводим данные
			TypeMethodsControl.ShowData();
			// заканчиваем загрузку
			lock(this) { OnEnd_Loading(); }
		}

		/// <summary>
		/// First-time setup of the editor for the given row; it ends with OnEnd_Loading, which also
		/// sets loaded_.
		/// </summary>
		private void InitTabControls(IRow row)
		{
			FDInitializeComponents();
			checkAllows();
			TypeMethodsRowControl_onTab.InterfaceResourceSet = new ComponentResourceManager(typeof(TypeMethodsControlTab));
			TypeMethodsRowControl_onTab.ParentRowCollectionControl = this;
			TypeMethodsRowControl_onTab.Init(guiManager_, row, rowCollection_, documentControl_, readOnly_);
			TypeMethodsRowControl_onTab.OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);
			TypeMethodsRowControl_onTab.OnLanguageChanged += new LanguageChanged(TypeMethodsRowControl_onTab_OnLanguageChanged);
			TypeMethodsRowControl_onTab.OnClose += new EventHandler(TypeMethodsRowControl_onTab_OnClose);
			TypeMethodsRowControl_onTab.OnAfterSave += new RowEventHandler(TypeMethodsRowControl_onTab_OnAfterSave);
			this.Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false, true));
			tabControlsInited_ = true;
			OnEnd_Loading();
		}
		
		/// <summary>
		/// Reuses the initialized editor: loads the new row with the current read-only state and
		/// brings its page to the front.
		/// </summary>
		private void ChangeTabControls(IRow row)
		{
			TypeMethodsRowControl_onTab.ChangeRow(row, ReadOnly);
			this.tabControlMain.SelectedTab = this.tabPageTypeMethodsControl;
		}
		
		private GUIRowCollectionAccess currentAllows=null;
		/// <summary>
		/// Looks the access rights up once and caches them; it returns true only when an entry was
		/// found. readOnly_ can only become true here, never false. The cached result is not
		/// refreshed after ChangeRowCollection.
		/// </summary>
		private bool checkAllows()
		{
			if ( currentAllows == null )
			{
				if ( documentControl_ != null )
				{
					if ( documentControl_.AllowedCollections.ContainsKey(typeName_) )
					{
						currentAllows = documentControl_.AllowedCollections[rowCollection_.TypeName];
						// если для коллекции заблокировано редактирование -- выводим только на чтение
						if ( !readOnly_ )
						{
							readOnly_ = !currentAllows.AllowEdit;
						}
					}
				}
			}
			if ( currentAllows != null ) return true;
			return false;
		}
		
		private void Piece_OnItemSelect(object sender, ActiveItemArgument e)
		{
			Rise_OnItemSelect(e);
		}
		
		// для локализации на лету
		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			// Before the children exist the parameters are only stored; FDInitializeComponents
			// applies them later.
			localizeParameters_in = localizeParameters;
			if ( components_created ) laterDoLocalize();
		}
		
		private void laterDoLocalize()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(TypeMethodsControlTab));
			TypeMethodsControl.Localize(localizeParameters_in);
			resources.ApplyResources(this.tabPageTypeMethodsControl, "tabPageTypeMethodsControl");
			TypeMethodsRowControl_onTab.Localize(localizeParameters_in);
		}
		
		private bool is_new=false;
		private bool is_edit=false;
		/// <summary>
		/// is_new makes the next save call FinishAdd instead of FinishEdit.
		/// </summary>
		private void TypeMethodsControl_OnExternalStartAdd(object sender, RowEventArgument e)
		{
			last_row = e.Row;
			is_new = true;
			is_edit = false;
			if ( tabControlsInited_ )  ChangeTabControls(e.Row);
			else InitTabControls(e.Row);
			TypeMethodsControl.Visible = false;
			tabControlMain.Visible = true;
			TypeMethodsRowControl_onTab.Focus();
		}
		
		private void TypeMethodsControl_OnExternalStartEdit(object sender, RowEventArgument e)
		{
			last_row = e.Row;
			is_new = false;
			is_edit = true;
			if ( tabControlsInited_ )  ChangeTabControls(e.Row);
			else InitTabControls(e.Row);
			TypeMethodsControl.Visible = false;
			tabControlMain.Visible = true;
			TypeMethodsRowControl_onTab.Focus();
		}
		/// <summary>
		/// View sets the same flags as edit, so a save from a viewed row is reported through
		/// FinishEdit.
		/// </summary>
		private void TypeMethodsControl_OnExternalStartView(object sender, RowEventArgument e)
		{
			last_row = e.Row;
			is_new = false;
			is_edit = true;
			if ( tabControlsInited_ )  ChangeTabControls(e.Row);
			else InitTabControls(e.Row);
			TypeMethodsControl.Visible = false;
			tabControlMain.Visible = true;
			TypeMethodsRowControl_onTab.Focus();
		}
		
		private void TypeMethodsRowControl_onTab_OnAfterSave(object sender, RowEventArgument e)
		{
			// After the first save of a new row, is_new is cleared so that further saves of the
			// same row are reported as edits.
			if ( is_new )
			{
				TypeMethodsControl.FinishAdd(e.Row, DialogResult.OK);
				is_new = false;
			}
			else TypeMethodsControl.FinishEdit(e.Row, DialogResult.OK);
		}
		
		private void TypeMethodsRowControl_onTab_OnClose(object sender, EventArgs e)
		{
			// Closing resets the add/edit state and shows the list again.
			last_row = null;
			is_new = false; 
			is_edit = false;
			TypeMethodsControl.Visible = true;
			tabControlMain.Visible = false;
		}
		
		// в момент закрытия табконтроль проверяет валидацию данных
		private void tabPageTypeMethodsControl_Validating(object sender, CancelEventArgs e)
		{
			// Before loading there is no editor state to check; afterwards, leaving the page is
			// cancelled if the editor refuses to change rows.
			if ( !loaded_ ) return;
			if ( ! TypeMethodsRowControl_onTab.CanChangeRow() ) e.Cancel = true;
		}
		
		private void tabControlMain_Click(object sender, EventArgs e)
		{
            
		}
		
		// наследованно 
		public override void ChangeRowCollection(IRowCollection rowCollection)
		{
			// The base class is updated first, then the list; any open editor is hidden.
			base.ChangeRowCollection(rowCollection);
			TypeMethodsControl.ChangeRowCollection(rowCollection);
			TypeMethodsControl.Visible = true;
			tabControlMain.Visible = false;
		}
		
		public override void ChangeRow(IRow row)
		{
			// Only the base row changes here; the view returns to the list without passing the row
			// to it.
			base.ChangeRow(row);
			TypeMethodsControl.Visible = true;
			tabControlMain.Visible = false;
		}
		
		private void TypeMethodsRowControl_onTab_OnLanguageChanged(object sender, LanguageChangedArgument e)
		{
			Rise_OnLanguageChanged(sender, e);
		}

		/// <summary>
		/// Disposes the designer container when one exists, then the base control.
		/// </summary>
		protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if( components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
		
		
		#region InitializeComponent
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(TypeMethodsControlTab));
			this.TypeMethodsControl = new TypeMethodsControlOnTab(this.GUIObjectManager,this.DocumentControl);
			this.tabControlMain = new System.Windows.Forms.TabControl();
			this.tabPageTypeMethodsControl = new System.Windows.Forms.TabPage();
			this.tabPageTypeMethodsControl.SuspendLayout();
			this.TypeMethodsRowControl_onTab = new TypeMethodsRowControl(this.GUIObjectManager);
			this.tabControlMain.SuspendLayout();
			this.SuspendLayout();
			//
			// TypeMethodsControl
			//
			this.TypeMethodsControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.TypeMethodsControl.Location = new System.Drawing.Point(0, 0);
			this.TypeMethodsControl.Name = "TypeMethodsControl";
			this.TypeMethodsControl.Visible = true;
			this.TypeMethodsControl.Size = new System.Drawing.Size(518, 258);
			this.TypeMethodsControl.TabIndex = 0;
			this.TypeMethodsControl.ExternalRowEditor = true;
			//
			// tabControlMain
			//
			this.tabControlMain.Controls.Add(this.tabPageTypeMethodsControl);
			this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControlMain.Location = new System.Drawing.Point(0, 0);
			this.tabControlMain.Name = "tabControlMain";
			this.tabControlMain.SelectedIndex = 0;
			this.tabControlMain.Visible = false;
			this.tabControlMain.Size = new System.Drawing.Size(518, 258);
			this.tabControlMain.TabIndex = 0;
			this.tabControlMain.Click += new System.EventHandler(this.tabControlMain_Click);
			//
			// tabPageTypeMethodsControl
			//
			this.tabPageTypeMethodsControl.Controls.Add(this.TypeMethodsRowControl_onTab);
			this.tabPageTypeMethodsControl.Location = new System.Drawing.Point(4, 22);
			this.tabPageTypeMethodsControl.Name = "tabPageTypeMethodsControl";
			this.tabPageTypeMethodsControl.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageTypeMethodsControl.Size = new System.Drawing.Size(510, 232);
			this.tabPageTypeMethodsControl.TabIndex = 0;
			this.tabPageTypeMethodsControl.Text = "tabPageTypeMethodsControl";
			this.tabPageTypeMethodsControl.UseVisualStyleBackColor = true;
			this.tabPageTypeMethodsControl.Validating += new System.ComponentModel.CancelEventHandler(this.tabPageTypeMethodsControl_Validating);
			//
			// TypeMethodsRowControl_onTab
			//
			
			this.TypeMethodsRowControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
			this.TypeMethodsRowControl_onTab.Location = new System.Drawing.Point(3, 3);
			this.TypeMethodsRowControl_onTab.Name = "TypeMethodsRowControl_onTab";
			this.TypeMethodsRowControl_onTab.ShowClose = true;
			this.TypeMethodsRowControl_onTab.ShowSave = true;
			this.TypeMethodsRowControl_onTab.Size = new System.Drawing.Size(504, 226);
			this.TypeMethodsRowControl_onTab.TabIndex = 0;
			//
			// TypeMethodsControlTab
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.TypeMethodsControl);
			this.Controls.Add(this.tabControlMain);
			this.Name = "TypeMethodsControlTab";
			this.Size = new System.Drawing.Size(518, 258);
			this.TypeMethodsControl.ResumeLayout(false);
			this.tabControlMain.ResumeLayout(false);
			this.tabPageTypeMethodsControl.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
