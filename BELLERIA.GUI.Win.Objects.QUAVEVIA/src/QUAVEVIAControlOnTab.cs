/*
 * Shows one row editor for a row collection on a tab, with a loading label in view until the data
 * is ready. The designer layout builds a default editor, and the constructor swaps it for one
 * chosen by the document's mode. ShowData loads the data either on the calling thread or on a
 * BackgroundWorker. Both paths run InitFDControls, which initializes the editor with the first row
 * and the whole collection and then localizes the control. OnEnd_Loading then moves to the UI
 * thread, replaces the label with the editor and sets Loaded. Item-select and language-change
 * events from the editor are raised again by this control.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Document;
using BELLERIA.GUI;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Common;

namespace BELLERIA.GUI.Win.Objects.QUAVEVIA
{
	#region QUAVEVIAControlOnTab

	/// <summary>
	/// Элемент управления - сведения о лотах в составе исполнительного документа
	/// </summary>
	public class QUAVEVIAControlOnTab : RowCollectionControlBase
	{
		#region Конструкторы

		/// <summary>
		/// Элемент управления - сведения о лотах в составе исполнительного документа
		/// </summary>
        public QUAVEVIAControlOnTab() : this(null, null) { }

		/// <summary>
		/// Элемент управления - сведения о лотах в составе исполнительного документа
		/// </summary>
		/// <param name="guiObjectManager">Менеджер графических объектов</param>
		/// <param name="documentControl">Документ</param>
		public QUAVEVIAControlOnTab(IGUIObjectManager guiObjectManager, IDocumentControl documentControl) : base(guiObjectManager)
		{
			documentControl_ = documentControl;
			InitializeComponent();
			# region Create control(s)
			if (!DesignMode)
			{
				if (guiObjectManager != null)
				{
					# region Remove 
					// The default editor from InitializeComponent is removed first, so only the
					// mode-specific editor stays in Controls.
					Controls.Remove(rowControlQUAVEVIA);
					# endregion

					# region Create 
					if (documentControl_ == null)
					{
						rowControlQUAVEVIA = new QUAVEVIARowControl(GUIObjectManager);
					}
					else
					{
						// The mode match is exact and case-sensitive. "EDIT" and "RO" pick their
						// own editors, and any other value or a missing document gets the plain
						// QUAVEVIARowControl.
						switch (documentControl_.Mode)
						{
							case "EDIT":
								rowControlQUAVEVIA = new QUAVEVIARowControl_EDIT(GUIObjectManager);
								break;
							case "RO":
								rowControlQUAVEVIA = new QUAVEVIARowControl_RO(GUIObjectManager);
								break;
							default:
								rowControlQUAVEVIA = new QUAVEVIARowControl(GUIObjectManager);
								break;
						}
					}
					# endregion

					# region rowControlQUAVEVIA 
					// These settings match the ones InitializeComponent gives the default editor,
					// so the replacement fills the panel and stays hidden behind the loading label
					// until OnEnd_Loading.
					rowControlQUAVEVIA.Dock = System.Windows.Forms.DockStyle.Fill;
					rowControlQUAVEVIA.Location = new System.Drawing.Point(0, 0);
					rowControlQUAVEVIA.Name = "rowControlQUAVEVIA";
					rowControlQUAVEVIA.Size = new System.Drawing.Size(663, 320);
					rowControlQUAVEVIA.TabIndex = 1;
					rowControlQUAVEVIA.Visible = false;
					rowControlQUAVEVIA.ShowClose = false;
					rowControlQUAVEVIA.ShowSave = true;
					# endregion
					Controls.Add(rowControlQUAVEVIA);

					// Language changes in the editor are passed on through
					// rowControl_OnLanguageChanged to listeners of this control.
					rowControlQUAVEVIA.OnLanguageChanged += new LanguageChanged(rowControl_OnLanguageChanged);
				}
			}
			# endregion
			
		}
		private void rowControl_OnLanguageChanged(object sender, LanguageChangedArgument e)
		{
			Rise_OnLanguageChanged(sender, e);
		}
		#endregion

		#region Инициализация управления компонентами

		#region Переменные
		private System.ComponentModel.BackgroundWorker init_worker = null;
		/// <summary>
		/// Set to true only in OnEnd_Loading on the UI thread, and after that ShowData does
		/// nothing.
		/// </summary>
		private bool loaded_ = false;
		#endregion

		#region Акцессоры
		/// <summary>
		/// Компонент загружен
		/// </summary>
		public bool Loaded
		{
			get
			{
				return loaded_;
			}
		}
		#endregion

		#region Загрузка данных

		/// <summary>
		/// Загрузка данных
		/// </summary>
		public void ShowData()
		{
			ShowData(true);
		}

		/// <summary>
		/// Загрузка данных
		/// </summary>
		/// <param name="synchronized">Признак загрузки в синхронном режиме</param>
		public void ShowData(bool synchronized)
		{
			if (loaded_)
				return;
			if (synchronized)
			{
				InitFDControls();
			}
			else
			{
				// Only one worker is started here. After a successful load init_worker stays
				// non-null, so later asynchronous calls start nothing. It is set back to null only
				// when the worker fails.
				if (init_worker == null)
				{
					init_worker = new System.ComponentModel.BackgroundWorker();
					init_worker.DoWork += new System.ComponentModel.DoWorkEventHandler(init_worker_DoWork);
					init_worker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(init_worker_RunWorkerCompleted);
					init_worker.RunWorkerAsync();
				}
			}
		}
				
		/// <summary>
		/// Load data worker
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void init_worker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
		{
			// The interface culture is set on the worker thread so that the Localize call in
			// InitFDControls runs under it.
			Application.CurrentCulture = Manager.InterfaceCultureInfo;
			System.Threading.Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
			System.Threading.Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;
			InitFDControls();
		}

		private void init_worker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
		{
			// On failure, the error text replaces the loading message and loaded_ stays false.
			// Clearing init_worker lets a later asynchronous ShowData try again.
			if (e.Error != null)
			{
				labelProcessInfo.Text = e.Error.Message;
				init_worker = null;
			}
		}

		public delegate void OnEndHandler();
		/// <summary>
		/// End of data loading
		/// </summary>
		private void OnEnd_Loading()
		{
			// On the worker path this is reached from a background thread, and Invoke blocks that
			// thread until the UI thread has shown the editor.
			if (this.InvokeRequired)
			{
				OnEndHandler d = new OnEndHandler(OnEnd_Loading);
				this.Invoke(d, new object[] { });
			}
			else
			{
				labelProcessInfo.Visible = false;
				rowControlQUAVEVIA.Visible = true;
				loaded_ = true;
				this.Refresh();
				if (this.Focused)
				{
					// Selection is announced as the collection control, as the tab panels announce
					// it.
					Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
				}
			}
		}

		/// <summary>
		/// Initializa FD controls
		/// </summary>
		private void InitFDControls()
		{
			#region Настройка RowControl
			// The editor gets rowCollection_[0] as its current row, so the collection must already
			// hold at least one row.
			rowControlQUAVEVIA.Init(guiManager_,
				rowCollection_[0], rowCollection_,
				documentControl_, readOnly_);
			rowControlQUAVEVIA.OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);
			#endregion

			this.Localize(new LocalizeParameters(
				Application.CurrentCulture, false, true, false, manager_.MultiLanguage_System));

			lock (this)
			{
				OnEnd_Loading();
			}
		}

		private void Piece_OnItemSelect(object sender, ActiveItemArgument e)
		{
			Rise_OnItemSelect(e);
		}
		#endregion

		#endregion

		#region Компоненты формы
		/// <summary>
		/// Typed as the base class, because the constructor may replace the designer's
		/// QUAVEVIARowControl with the EDIT or RO editor.
		/// </summary>
		PieceRowControlBase rowControlQUAVEVIA;
		private System.Windows.Forms.Label labelProcessInfo;
		private System.ComponentModel.IContainer components = null;
		#endregion

		#region Интервейсы

		#region Реализация LocalizableControlBase
		#region Локализация

		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			if (localizeParameters.LocalizeInterface)
			{
			}
		}
		#endregion
		#endregion

		#region Смена строки
		/// <summary>
		/// Сменить строку
		/// </summary>
		/// <param name="row">Строка</param>
		public override void ChangeRow(IRow row)
		{
			// The row is passed with this control's ReadOnly value, so the editor applies the
			// current read-only setting to each row it shows.
			rowControlQUAVEVIA.ChangeRow(row, ReadOnly);
		}
		#endregion

		#endregion

		#region dispose and Component Designer generated code

		/// <summary>
		/// Освободить все используемые ресурсы.
		/// </summary>
		/// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The label is added before the editor, and the editor starts hidden, so the label with
		/// the loading text is what shows until OnEnd_Loading hides it.
		/// </summary>
		private void InitializeComponent()
		{
			#region Create components
			this.rowControlQUAVEVIA = new QUAVEVIARowControl(this.GUIObjectManager);
			this.labelProcessInfo = new System.Windows.Forms.Label();
			#endregion

			this.SuspendLayout();
			#region rowControlQUAVEVIA 
			this.rowControlQUAVEVIA.Dock = System.Windows.Forms.DockStyle.Fill;
			this.rowControlQUAVEVIA.Location = new System.Drawing.Point(0, 0);
			this.rowControlQUAVEVIA.Name = "rowControlQUAVEVIA";
			this.rowControlQUAVEVIA.Size = new System.Drawing.Size(663, 320);
			this.rowControlQUAVEVIA.TabIndex = 1;
			this.rowControlQUAVEVIA.Visible = false;
			this.rowControlQUAVEVIA.ShowClose = false;
			this.rowControlQUAVEVIA.ShowSave = true;
			#endregion
			#region labelProcessInfo 
			this.labelProcessInfo.AutoSize = true;
			this.labelProcessInfo.Location = new System.Drawing.Point(15, 15);
			this.labelProcessInfo.Name = "labelProcessInfo";
			this.labelProcessInfo.Size = new System.Drawing.Size(49, 13);
			this.labelProcessInfo.TabIndex = 2;
			this.labelProcessInfo.Text = BELLERIA.Resources.FD.GUI.Win.Objects.Resource.MESSAGE_LOADING;
			#endregion

			// 
			// QUAVEVIAControlOnTab
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;

			this.Controls.Add(this.labelProcessInfo);
			this.Controls.Add(this.rowControlQUAVEVIA);



			this.Name = "QUAVEVIAControlOnTab";
			this.Size = new System.Drawing.Size(663, 320);

			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

	}
	
	#endregion
	
}
