using System;
using System.Threading;
using System.ComponentModel;
using System.Windows.Forms;

using BELLERIA.BLL.Common;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Objects.OBJECTTYPE;
using BELLERIA.Common;
using BELLERIA.GUI.Common;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Win;
using BELLERIA.GUI.GUIEvents;
using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;

namespace BELLERIA.GUI.Win.Objects.OBJECTTYPE
{
	/// <summary>
	/// Summary description for TYPEMENURESTRICTControlOnTab.
	/// </summary>
	public class TYPEMENURESTRICTControlOnTab : RowCollectionControlBase
	{
		/// <summary>
		/// Created on the first asynchronous ShowData call and never reset, so it starts the
		/// background load at most once per control.
		/// </summary>
		private BackgroundWorker init_worker = null;
		/// <summary>
		/// Stays null until InitFDControls builds it from the document mode, language code and
		/// layouts path.
		/// </summary>
		protected LayoutHelper layoutHelper_ = null;
		/// <summary>
		/// Set only in OnEnd_Loading on the UI thread, after the grid is visible; once true,
		/// ShowData returns immediately.
		/// </summary>
		private bool loaded_ = false; // Флаг, показывающий, загружены ли данные

		// Для создания контролов динамически. Добавлять
		// вручную в Designer не получится.
		private RowCollectionControl rowCollectionControlTYPEMENURESTRICT;
		/// <summary>
		/// Visible while loading, because the designer leaves the grid hidden; OnEnd_Loading hides
		/// it.
		/// </summary>
		private System.Windows.Forms.Label labelProcessInfo;

		/// <summary>
		/// A null manager takes the designer branch of the main constructor: the grid is disabled
		/// but shown, and nothing is localized.
		/// </summary>
		public TYPEMENURESTRICTControlOnTab()
			: this(null, null)
		{
		}

		/// <summary>
		/// True only after OnEnd_Loading has completed on the UI thread.
		/// </summary>
		public bool Loaded
		{
			get
			{
				return loaded_;
			}
		}

		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The container is disposed only on an explicit Dispose, not from a finalizer, and
			// only when it exists.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		public TYPEMENURESTRICTControlOnTab(IGUIObjectManager manager, IDocumentControl documentControl)
			: base(manager)
		{
			// Stored for InitFDControls, which reads its Mode for the layout path and passes it to
			// the grid's Init.
			documentControl_ = documentControl;
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// At run time with a manager, language changes from the grid are forwarded, and the
			// label is localized at once so it reads correctly before data loads.
			if (!DesignMode && manager != null)
			{
				// Перехватываем событие смены языка
				rowCollectionControlTYPEMENURESTRICT.OnLanguageChanged += rowControl_OnLanguageChanged;
				Localize(new LocalizeParameters(
					System.Windows.Forms.Application.CurrentCulture,
					true,
					true,
					false));
			}
			else
				if (manager == null) // В дизайнере
				{
					// Дисаблим контрол и показываем. Если выключить контрол, то он станет невидимым
					this.rowCollectionControlTYPEMENURESTRICT.Enabled = false;
					// InitializeComponent sets the grid to Visible=false, so the designer would
					// show nothing without this.
					this.rowCollectionControlTYPEMENURESTRICT.Visible = true;
				}
		}

		private void rowControl_OnLanguageChanged(object sender, LanguageChangedArgument e)
		{
			Rise_OnLanguageChanged(sender, e);
		}

		// Для того, чтобы отпочковаться от Designer Generated Code
		#region User Code

		/// <summary>
		/// Показать данные в асинхронном режиме
		/// </summary>
		public void ShowData()
		{
			// Passes true, so this overload runs InitFDControls on the calling thread.
			ShowData(true);
		}

		/// <summary>
		/// Показать данные
		/// </summary>
		/// <param name="synchronized"></param>
		public void ShowData(bool synchronized)
		{
			// Makes repeated calls harmless once loading has finished.
			if (loaded_)
				return;

			// true loads on the current thread; false hands the load to a BackgroundWorker.
			if (synchronized)
				// InitFDControls тоже устанавливает loaded_ в true после завершения
				InitFDControls();
			else
			{
				// The null check means a second asynchronous call while the worker runs starts
				// nothing new.
				if (null == init_worker)
				{
					init_worker = new BackgroundWorker();
					init_worker.DoWork += new DoWorkEventHandler(init_worker_DoWork);
					// No RunWorkerCompleted handler is attached; completion is signalled only
					// through OnEnd_Loading at the end of InitFDControls.
					init_worker.RunWorkerAsync();
				}
			}
		}

		/// <summary>
		/// Runs on a worker thread, so the interface culture is applied before loading; resource
		/// lookups and formatting in InitFDControls then follow Manager.InterfaceCultureInfo rather
		/// than the thread's default.
		/// </summary>
		private void init_worker_DoWork(object sender, DoWorkEventArgs e)
		{
			// Т.к. у нас многопоточная музыка, то устанавливаем локаль по-новой
			System.Windows.Forms.Application.CurrentCulture = this.Manager.InterfaceCultureInfo;
			Thread.CurrentThread.CurrentCulture = this.Manager.InterfaceCultureInfo;
			Thread.CurrentThread.CurrentUICulture = this.Manager.InterfaceCultureInfo;

			InitFDControls();
		}


		/// <summary>
		/// Matches OnEnd_Loading's signature so the method can pass itself to Control.Invoke.
		/// </summary>
		public delegate void OnEndHandler();

		/// <summary>
		/// Производим закрытие лаяута и вызываем выход
		/// </summary>
		private void OnEnd_Loading()
		{
			// When called from the worker, the method re-enters itself on the UI thread through a
			// synchronous Invoke, so the worker waits until the swap is done.
			if (InvokeRequired)
			{
				OnEndHandler d = new OnEndHandler(OnEnd_Loading);
				Invoke(d, new Object[] { });
			}
			else
			{
				this.labelProcessInfo.Visible = false;

				this.rowCollectionControlTYPEMENURESTRICT.Visible = true;
				// Set only after the grid is made visible, so Loaded never reports true while the
				// label is still showing.
				loaded_ = true;

				this.Refresh();

				// Announces this control as the active row-collection item only if it already has
				// focus when loading ends.
				if (this.Focused)
					Rise_OnItemSelect(
						new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
			}
		}

		/// <summary>
		/// Order matters: the layout file must be known before the grid's Init. Init comes before
		/// the event subscriptions and localization, and OnEnd_Loading runs last to reveal the
		/// grid.
		/// </summary>
		private void InitFDControls()
		{
			// This fixed type name goes into the layout file name built by LayoutHelper.
			typeName_ = "TYPEMENURESTRICT";

			// Определим пути к используемым файлам
			layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.Grid,
				typeName_, documentControl_.Mode, manager_.LanguageSystemCode,
				manager_.SessionInfo.PathLayouts);
			// The same layout file path is given to both this control and the inner grid.
			SettingsFile = layoutHelper_.FileName;


			// Устанавливаем настройки
            this.rowCollectionControlTYPEMENURESTRICT.ExternalRowEditor = this.ExternalRowEditor;
			this.rowCollectionControlTYPEMENURESTRICT.SettingsFile = layoutHelper_.FileName;
			this.rowCollectionControlTYPEMENURESTRICT.InterfaceResourceSet = new ComponentResourceManager(typeof(TYPEMENURESTRICTControlOnTab));
			ComponentResourceManager resources = new ComponentResourceManager(typeof(TYPEMENURESTRICTControlOnTab));


            // The grid receives whatever the base-class fields rowCollection_, readOnly_ and
            // immediatelySave_ hold at this moment.
            this.rowCollectionControlTYPEMENURESTRICT.Init(guiManager_, rowCollection_, documentControl_, readOnly_, immediatelySave_);

			((IActiveItem)rowCollectionControlTYPEMENURESTRICT).OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);


			// Each handler below forwards the grid's event to the same-named Rise_ method of the
			// base class, so owners subscribe to this control and not to the grid.
			this.rowCollectionControlTYPEMENURESTRICT.OnAfterSelection += new RowEventHandler(this.rowCollectionControlTYPEMENURESTRICT_OnAfterSelection);
			this.rowCollectionControlTYPEMENURESTRICT.OnAfterAdd += new RowEventHandler(this.rowCollectionControlTYPEMENURESTRICT_OnAfterAdd);
			this.rowCollectionControlTYPEMENURESTRICT.OnAfterDelete += new RowCollectionRowInfoEventHandler(this.rowCollectionControlTYPEMENURESTRICT_OnAfterDelete);
			this.rowCollectionControlTYPEMENURESTRICT.OnAfterEdit += new RowEventHandler(this.rowCollectionControlTYPEMENURESTRICT_OnAfterEdit);
			this.rowCollectionControlTYPEMENURESTRICT.OnBeforeAdd += new RowCancelEventHandler(this.rowCollectionControlTYPEMENURESTRICT_OnBeforeAdd);
			this.rowCollectionControlTYPEMENURESTRICT.OnBeforeDelete += new RowCancelEventHandler(this.rowCollectionControlTYPEMENURESTRICT_OnBeforeDelete);
			this.rowCollectionControlTYPEMENURESTRICT.OnBeforeEdit += new RowCancelEventHandler(this.rowCollectionControlTYPEMENURESTRICT_OnBeforeEdit);
			this.rowCollectionControlTYPEMENURESTRICT.OnCancelAdd += new RowEventHandler(this.rowCollectionControlTYPEMENURESTRICT_OnCancelAdd);
			this.rowCollectionControlTYPEMENURESTRICT.OnCancelDelete += new RowEventHandler(this.rowCollectionControlTYPEMENURESTRICT_OnCancelDelete);
			this.rowCollectionControlTYPEMENURESTRICT.OnCancelEdit += new RowEventHandler(this.rowCollectionControlTYPEMENURESTRICT_OnCancelEdit);
			this.rowCollectionControlTYPEMENURESTRICT.OnExternalCancelEdit += new RowEventHandler(this.rowCollectionControlTYPEMENURESTRICT_OnExternalCancelEdit);
			this.rowCollectionControlTYPEMENURESTRICT.OnExternalStartEdit += new RowEventHandler(this.rowCollectionControlTYPEMENURESTRICT_OnExternalStartEdit);
			this.rowCollectionControlTYPEMENURESTRICT.OnExternalCancelAdd += new RowEventHandler(this.rowCollectionControlTYPEMENURESTRICT_OnExternalCancelAdd);
			this.rowCollectionControlTYPEMENURESTRICT.OnExternalStartAdd += new RowEventHandler(this.rowCollectionControlTYPEMENURESTRICT_OnExternalStartAdd);
			this.rowCollectionControlTYPEMENURESTRICT.OnExternalCancelView += new RowEventHandler(this.rowCollectionControlTYPEMENURESTRICT_OnExternalCancelView);
			this.rowCollectionControlTYPEMENURESTRICT.OnExternalStartView += new RowEventHandler(this.rowCollectionControlTYPEMENURESTRICT_OnExternalStartView);
			this.rowCollectionControlTYPEMENURESTRICT.OnAfterRowCollectionSelection += new RowCollectionEventHandler(this.rowCollectionControlTYPEMENURESTRICT_OnAfterRowCollectionSelection);
			this.rowCollectionControlTYPEMENURESTRICT.OnItemSelect += new ActiveItemHandler(this.rowCollectionControlTYPEMENURESTRICT_OnItemSelect);
			this.rowCollectionControlTYPEMENURESTRICT.OnLanguageChanged += new LanguageChanged(this.rowCollectionControlTYPEMENURESTRICT_OnLanguageChanged);
			// Localizes again now that the grid is initialized, this time passing the manager's
			// multi-language setting.
			Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false, manager_.MultiLanguage_System));

			// The lock is held for the whole of OnEnd_Loading, including the wait for the UI
			// thread's Invoke.
			lock (this)
				OnEnd_Loading();
		}

		/// <summary>
		/// Forwards the grid's IActiveItem selection so the owner sees this control's item
		/// selection.
		/// </summary>
		private void Piece_OnItemSelect(object sender, ActiveItemArgument e)
		{
			Rise_OnItemSelect(e);
		}

		#endregion User Code


		#region Localization

		/// <summary>
		/// Lokalisiertes Setzen der GUI-Werte
		/// </summary>
		/// <param name="localizeParameters">Localizerparameter</param>
		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			// The label is relocalized only when the interface is being localized. The grid always
			// receives this resource manager and the same parameters.
			ComponentResourceManager resources = new ComponentResourceManager(typeof(TYPEMENURESTRICTControlOnTab));

			// Тут надо определяться с тем, локализуется ли интерфейс или область данных
			if (localizeParameters.LocalizeInterface)
			{
				// Ресурсы для данного контрола
				resources.ApplyResources(this.labelProcessInfo, "labelProcessInfo");
			}


			// Устанавливаем ResourceManager формы перед локализацией
			this.rowCollectionControlTYPEMENURESTRICT.InterfaceResourceSet = resources;
			this.rowCollectionControlTYPEMENURESTRICT.Localize(localizeParameters);
		}

		#endregion Localization


		#region Event Handlers

		private void rowCollectionControlTYPEMENURESTRICT_OnAfterAdd(object sender, RowEventArgument e)
		{
			Rise_OnAfterAdd(e);
		}

		private void rowCollectionControlTYPEMENURESTRICT_OnAfterDelete(object sender, RowCollectionRowInfoEventArgument e)
		{
			Rise_OnAfterDelete(e);
		}

		private void rowCollectionControlTYPEMENURESTRICT_OnAfterEdit(object sender, RowEventArgument e)
		{
			Rise_OnAfterEdit(e);
		}

		private void rowCollectionControlTYPEMENURESTRICT_OnAfterRowCollectionSelection(object sender, RowCollectionEventArgument e)
		{
            // The sender, the inner grid, is passed on as the source control instead of this
            // wrapper.
            Rise_OnAfterRowCollectionSelection((IRowCollectionControl)sender, e);
        }

		private void rowCollectionControlTYPEMENURESTRICT_OnAfterSelection(object sender, RowEventArgument e)
		{
			Rise_OnAfterSelection(e);
		}

		private void rowCollectionControlTYPEMENURESTRICT_OnBeforeAdd(object sender, RowCancelEventArgument e)
		{
			// The same RowCancelEventArgument instance is passed on, not a copy, so changes made
			// by subscribers are made on the grid's own argument.
			Rise_OnBeforeAdd(e);
		}

		private void rowCollectionControlTYPEMENURESTRICT_OnBeforeDelete(object sender, RowCancelEventArgument e)
		{
			Rise_OnBeforeDelete(e);
		}

		private void rowCollectionControlTYPEMENURESTRICT_OnBeforeEdit(object sender, RowCancelEventArgument e)
		{
			Rise_OnBeforeEdit(e);
		}

		private void rowCollectionControlTYPEMENURESTRICT_OnCancelAdd(object sender, RowEventArgument e)
		{
			Rise_OnCancelAdd(e);
		}

		private void rowCollectionControlTYPEMENURESTRICT_OnCancelDelete(object sender, RowEventArgument e)
		{
			Rise_OnCancelDelete(e);
		}

		private void rowCollectionControlTYPEMENURESTRICT_OnCancelEdit(object sender, RowEventArgument e)
		{
			Rise_OnCancelEdit(e);
		}

		private void rowCollectionControlTYPEMENURESTRICT_OnExternalCancelAdd(object sender, RowEventArgument e)
		{
			// The External* forwards all cast the sender to IRowCollectionControl, so they expect
			// to be raised only by the inner grid.
			Rise_OnExternalCancelAdd((IRowCollectionControl)sender, e);
		}

		private void rowCollectionControlTYPEMENURESTRICT_OnExternalCancelEdit(object sender, RowEventArgument e)
		{
			Rise_OnExternalCancelEdit((IRowCollectionControl)sender, e);
		}

		private void rowCollectionControlTYPEMENURESTRICT_OnExternalCancelView(object sender, RowEventArgument e)
		{
			Rise_OnExternalCancelView((IRowCollectionControl)sender, e);
		}

		private void rowCollectionControlTYPEMENURESTRICT_OnExternalStartAdd(object sender, RowEventArgument e)
		{
			Rise_OnExternalStartAdd((IRowCollectionControl)sender, e);
		}

		private void rowCollectionControlTYPEMENURESTRICT_OnExternalStartEdit(object sender, RowEventArgument e)
		{
			Rise_OnExternalStartEdit((IRowCollectionControl)sender, e);
		}

		private void rowCollectionControlTYPEMENURESTRICT_OnExternalStartView(object sender, RowEventArgument e)
		{
			Rise_OnExternalStartView((IRowCollectionControl)sender, e);
		}

		private void rowCollectionControlTYPEMENURESTRICT_OnItemSelect(object sender, ActiveItemArgument e)
		{
			Rise_OnItemSelect(e);
		}

		private void rowCollectionControlTYPEMENURESTRICT_OnLanguageChanged(object sender, LanguageChangedArgument e)
		{
			Rise_OnLanguageChanged(sender, e);
		}


		#endregion Event Handlers

		#region IRowCollectionControl implementation

		/// <summary>
		/// Completion of an externally edited add, edit or delete is handed straight to the inner
		/// grid through its interface.
		/// </summary>
		override public void FinishAdd(IRow row, DialogResult result)
		{
			((IRowCollectionControl)rowCollectionControlTYPEMENURESTRICT).FinishAdd(row, result);
		}

		override public void FinishEdit(IRow row, DialogResult result)
		{
			((IRowCollectionControl)rowCollectionControlTYPEMENURESTRICT).FinishEdit(row, result);
		}

		override public void FinishDelete(IRowInfo rowinfo, DialogResult result)
		{
			((IRowCollectionControl)rowCollectionControlTYPEMENURESTRICT).FinishDelete(rowinfo, result);
		}

		/// <summary>
		/// Only the grid's collection is replaced; the base-class rowCollection_ field is not
		/// changed here.
		/// </summary>
		override public void ChangeRowCollection(IRowCollection rowCollection)
		{
			((IRowCollectionControl)rowCollectionControlTYPEMENURESTRICT).ChangeRowCollection(rowCollection);
		}

		#endregion

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TYPEMENURESTRICTControlOnTab));
			// Не удалять!! иначе дизайнер не покажет контрол
			this.rowCollectionControlTYPEMENURESTRICT = new RowCollectionControl(base.GUIObjectManager);
			this.labelProcessInfo = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// rowCollectionControlTYPEMENURESTRICT
			// 
			resources.ApplyResources(this.rowCollectionControlTYPEMENURESTRICT, "rowCollectionControlTYPEMENURESTRICT");
			this.rowCollectionControlTYPEMENURESTRICT.Dock = System.Windows.Forms.DockStyle.Fill;
			this.rowCollectionControlTYPEMENURESTRICT.Location = new System.Drawing.Point(0, 0);
			this.rowCollectionControlTYPEMENURESTRICT.Name = "rowCollectionControlTYPEMENURESTRICT";
			this.rowCollectionControlTYPEMENURESTRICT.Size = new System.Drawing.Size(639, 362);
			this.rowCollectionControlTYPEMENURESTRICT.TabIndex = 1;
			this.rowCollectionControlTYPEMENURESTRICT.Visible = false;
			this.rowCollectionControlTYPEMENURESTRICT.ShowEditPanel = false;
			this.rowCollectionControlTYPEMENURESTRICT.ExternalRowEditor = true;
			this.rowCollectionControlTYPEMENURESTRICT.RowLoadStyle = true;
			// 
			// labelProcessInfo
			// 
			resources.ApplyResources(this.labelProcessInfo, "labelProcessInfo");
			this.labelProcessInfo.AutoSize = true;
			this.labelProcessInfo.Location = new System.Drawing.Point(15, 15);
			this.labelProcessInfo.Name = "labelProcessInfo";
			this.labelProcessInfo.Size = new System.Drawing.Size(54, 13);
			this.labelProcessInfo.TabIndex = 3;
			this.labelProcessInfo.Text = "Loading...";
			// 
			// TYPEMENURESTRICTControlOnTab
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.labelProcessInfo);
			this.Controls.Add(this.rowCollectionControlTYPEMENURESTRICT);
			this.Name = "TYPEMENURESTRICT";
			this.Size = new System.Drawing.Size(639, 362);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
