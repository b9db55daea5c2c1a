/*
 * Displays and edits one repeat-period document in a tab control, with a fixed toolbar and action
 * buttons that are added at run time for the selected row or row collection. Init must run first:
 * it applies workplace permissions, binds the typed document, wires the event processor, child
 * controls and status handlers, and raises the open events that the handlers below rely on. Save,
 * delete, close and status change each raise a cancellable "before" event and go on only if no
 * subscriber cancels it, then raise the matching event. SetRow and SetRowCollection share the
 * last_row and last_row_collection fields to decide when to clear and rebuild the run-time
 * buttons.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Objects.STDScheduleRepeatPeriod;
using BELLERIA.Common;
using BELLERIA.GUI;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Common.ObjectRights;
using BELLERIA.Resources.FD.GUI.Win.Objects;

namespace BELLERIA.GUI.Win.Objects.STDScheduleRepeatPeriod
{
	/// <summary>
	/// Документ.
    /// "Период повтора"
	/// </summary>
	public partial class STDScheduleRepeatPeriodObjectControlTab : BELLERIA.GUI.Win.DocumentControlBase, IObjectUISubscriber, IViewsInfo
	{
		/// <summary>
		/// Класс объекта.
		/// </summary>
		private BELLERIA.BLL.Objects.STDScheduleRepeatPeriod.Document document_typed = null;

		/// <summary>
		/// Separate tab style.
		/// </summary>
		public bool TabbedStyle { get; set; }

		/// <summary>
		/// Document.
		/// </summary>
		public override BELLERIA.BLL.Document.IDocument Document
		{
			get
			{
				return base.Document;
			}
			set
			{
				// The base class stores the value first, so LoadDocument reads the new document
				// through base.Document. Every assignment goes through LoadDocument, not only the
				// first one.
				base.Document = value;
                LoadDocument();
			}
		}


		/// <summary>
		/// Конструктор.
		/// </summary>
		public STDScheduleRepeatPeriodObjectControlTab() : this(null)
		{
		}

		/// <summary>
		/// Ресурсы UI.
		/// </summary>
		ComponentResourceManager resources_local = new ComponentResourceManager(typeof(STDScheduleRepeatPeriodObjectControlTab));

		/// <summary>
		/// Кол-во постоянных элементов в строке действий.
		/// </summary>
		protected int toolStripItemsCount = 11;

        /// <summary>
        /// Доступные для рабочего пространства действия с документом.
        /// </summary>
        BELLERIA.BLL.Document.IDocumentAllows current_wp_allows = null;

		/// <summary>
		/// Обработчик событий для UI.
		/// </summary>
		protected BELLERIA.GUI.Win.Objects.STDScheduleRepeatPeriod.STDScheduleRepeatPeriodUIEvents event_processor =
			new BELLERIA.GUI.Win.Objects.STDScheduleRepeatPeriod.STDScheduleRepeatPeriodUIEvents();
		
		/// <summary>
		/// Конструктор.
		/// </summary>
		/// <param name="manager">Объектный менеджер.</param>
		public STDScheduleRepeatPeriodObjectControlTab(GUIObjectManager manager)
		{
			// The manager is stored before InitializeComponent because the designer code passes
			// this.GUIObjectManager into the constructor of the main collection control.
			GUIObjectManager_ = manager;

			// Для отдельной вкладки
			TabbedStyle = true;

			// The child controls exist only after this call, so the language subscription below
			// has to come after it.
			InitializeComponent();

			// Для мультиязыковости
			if (!DesignMode)
			{
				// When the main collection control changes language, this control localizes itself
				// and raises its own OnLanguageChanged, so the host hears about the change from
				// this control.
				control_STDScheduleRepeatPeriodMain.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(control_OnLanguageChanged);
			}
		}

		/// <summary>
		/// Установка иконок.
		/// </summary>
		/// <param name="guiManager"></param>
		private void setIcons(IGUIManager guiManager)
		{
			// If the GUI manager, its workplace or the workplace icon table is null, the icon
			// images set by the designer stay in place.
			if (guiManager != null && guiManager.WorkPlace != null && guiManager.WorkPlace.ActiveIcons != null) {
				// Pairs each workplace icon key with its button. The separators and the
				// Delete-only layout order play no part here; only these eight buttons can receive
				// custom icons.
				List<KeyValuePair<string, System.Windows.Forms.ToolStripButton>> ltsb = new 
                    List<KeyValuePair<string, ToolStripButton>>();

				ltsb.Add(new KeyValuePair<string, ToolStripButton>("deleteicon", toolStripButtonDelete));
				ltsb.Add(new KeyValuePair<string, ToolStripButton>("reporticon", toolStripButtonReport));
				ltsb.Add(new KeyValuePair<string, ToolStripButton>("closeicon", toolStripButtonClose));
				ltsb.Add(new KeyValuePair<string, ToolStripButton>("xmlexporticon", toolStripButtonXMLExport));
				ltsb.Add(new KeyValuePair<string, ToolStripButton>("excelexporticon", toolStripButtonExportExcel));
				ltsb.Add(new KeyValuePair<string, ToolStripButton>("wordexporticon", toolStripButtonExportWord));
				ltsb.Add(new KeyValuePair<string, ToolStripButton>("propertyicon", toolStripButtonProperty));
				ltsb.Add(new KeyValuePair<string, ToolStripButton>("secureicon", toolStripButtonSecure));

				foreach (KeyValuePair<string, ToolStripButton> kvp in ltsb) {
					// A key that is missing, or that maps to a null icon, leaves that button's
					// designer image unchanged.
					if (guiManager.WorkPlace.ActiveIcons.ContainsKey(kvp.Key)) {
						System.Drawing.Icon icon = guiManager.WorkPlace.ActiveIcons[kvp.Key];
						if (icon != null) {
							// The button's Image property takes a bitmap, so each workplace icon
							// is converted with ToBitmap.
							kvp.Value.Image = icon.ToBitmap();
						}
					}
				}
			}
		}

		/// <summary>
		/// Для мультиязыковости: сгенерить событие.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void control_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
		{
			((IControlLocalizable)this).Localize(e.LocalizeParameters);
			(this as IControlLocalizator).Rise_OnLanguageChanged(this, e);
		}

		/// <summary>
		/// Init attaches this handler to the host form, so closing that form raises OnClose for the
		/// document.
		/// </summary>
		private void ParentForm_FormClosed(object sender, FormClosedEventArgs e)
		{
			this.Rise_OnClose(new BELLERIA.BLL.Document.Events.DocumentArgs(document_));
		}

		/// <summary>
		/// Subscribers to OnBeforeClose can veto closing the host form, because their Cancel flag
		/// is copied into the form's closing arguments.
		/// </summary>
		private void ParentForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			BELLERIA.BLL.Document.Events.DocumentCancelArgs dca = new BELLERIA.BLL.Document.Events.DocumentCancelArgs(document_);
			this.Rise_OnBeforeClose(dca);
			e.Cancel = dca.Cancel;
		}

		/// <summary>
		/// Выровнять кнопки в строке действий.
		/// </summary>
		protected void AlignButtons()
		{
            // Each flag is combined with the button's current Enabled state by AND, so this method
            // can only disable controls and never enables them again. When no permission set was
            // loaded, all controls stay as they are. Example: Delete is enabled and AllowDelete is
            // false, so Delete becomes disabled and stays disabled.
            if (current_wp_allows != null) {
                toolStripButtonDelete.Enabled = toolStripButtonDelete.Enabled && current_wp_allows.AllowDelete;
                // Read permission gates the report button and all three export buttons. Write
                // permission gates Properties, and the two flags below gate the rights button and
                // the status control.
                toolStripButtonReport.Enabled = toolStripButtonReport.Enabled && current_wp_allows.AllowRead;
                toolStripButtonXMLExport.Enabled = toolStripButtonXMLExport.Enabled && current_wp_allows.AllowRead;
                toolStripButtonExportExcel.Enabled = toolStripButtonExportExcel.Enabled && current_wp_allows.AllowRead;
                toolStripButtonExportWord.Enabled = toolStripButtonExportWord.Enabled && current_wp_allows.AllowRead;
                toolStripButtonProperty.Enabled = toolStripButtonProperty.Enabled && current_wp_allows.AllowWrite;
                toolStripButtonSecure.Enabled = toolStripButtonSecure.Enabled && current_wp_allows.AllowPermissionChange;
                documentStatusControlSTDScheduleRepeatPeriod.Enabled = documentStatusControlSTDScheduleRepeatPeriod.Enabled && current_wp_allows.AllowStatusChange;
            }
		}

		/// <summary>
		/// Первичная инициализация контрола.
		/// </summary>
		/// <param name="guiManager">UI менеджер.</param>
		/// <param name="document"></param>
		public override void Init(IGUIManager guiManager, BELLERIA.BLL.Document.IDocument document)
		{
			// The short overload opens the document read-only by default.
			this.Init(guiManager, document, true);
		}

		/// <summary>
		/// Вторичная инициализация контрола.
		/// </summary>
		/// <param name="guiManager"></param>
		/// <param name="document"></param>
		/// <param name="readOnly"></param>
		public override void Init(IGUIManager guiManager, BELLERIA.BLL.Document.IDocument document, bool readOnly)
		{
			// Custom icons are applied first, whether or not the document is later opened.
			setIcons(guiManager);

            // Without a workplace, current_wp_allows keeps its earlier value, which is null on
            // first use, and a null value means no permission limits apply anywhere in this
            // control.
            if (guiManager.WorkPlace != null)
                current_wp_allows = guiManager.WorkPlace.GetDocumentAllows(document);

            // Without read permission the control raises OnClose and takes itself out of its
            // parent, if it has one. base.Init never runs and no document is bound.
            if (current_wp_allows != null && !current_wp_allows.AllowRead) {
                this.Rise_OnClose(new BELLERIA.BLL.Document.Events.DocumentArgs(document));
                Parent?.Controls.Remove(this);
            }
            else {
                // Только чтение ?
                if (current_wp_allows != null && ! current_wp_allows.AllowWrite) {
                    // Missing write permission forces read-only mode, even when the caller passed
                    // false.
                    readOnly = true;
                }

			    // The base initialization runs before the type check, so the base state is set
			    // even for a document of another type.
			    base.Init(guiManager, document, readOnly);

			    // A document of any other type marks the control as not initialized and stops
			    // here, before any subscription or child setup.
			    if (!(document is BELLERIA.BLL.Objects.STDScheduleRepeatPeriod.Document))
			    {
				    initialized_ = false;
				    return;
			    }

			    // The event processor is initialized before SubScribe_Document runs, because the
			    // subscription calls are passed on to it.
			    document_typed = (BELLERIA.BLL.Objects.STDScheduleRepeatPeriod.Document)document; 

			    // Инициализировать обработчик событий для UI
			    initEventProcessor();

			    // подписаться на события от документа
			    SubScribe_Document(this, document_);

			    // Передать событие владельцу
			    BELLERIA.BLL.Document.Events.DocumentCancelArgs dca = new BELLERIA.BLL.Document.Events.DocumentCancelArgs(document_);
			    // Owners can refuse the open by setting Cancel and, if they wish, a Reason.
			    this.Rise_OnBeforeOpen(dca);

			    // Запрещено открывать
                if (dca.Cancel)
                {
                    // A reason that is blank or whitespace is not shown to the user; the open is
                    // still refused.
                    if (!string.IsNullOrWhiteSpace(dca.Reason))
                    {
                        MessageBox.Show(dca.Reason, System.Windows.Forms.Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                    // When the open is refused, the control is marked not initialized, OnClose is
                    // raised and the host form is closed if there is one.
                    initialized_ = false;
                    this.Rise_OnClose(new BELLERIA.BLL.Document.Events.DocumentArgs(document_));

                    if (FindForm() != null) FindForm().Close();
                }
                // Открывание разрешено
                else
                {
                    // The form handlers are attached only if the control is already in a form at
                    // this point. If it is placed in a form later, closing that form raises none
                    // of the close events.
                    if (FindForm() != null) {
                        FindForm().FormClosing += new FormClosingEventHandler(ParentForm_FormClosing);
				        FindForm().FormClosed += new FormClosedEventHandler(ParentForm_FormClosed);
                    }

                    // The main control receives the document's main row collection, this control
                    // as its owner and the read-only flag.
                    control_STDScheduleRepeatPeriodMain.Init(guiManager, document_typed.STDScheduleRepeatPeriodMainCollection, this, readOnly, true);
                    // Selection events from the main control decide which run-time action buttons
                    // the toolbar shows.
                    control_STDScheduleRepeatPeriodMain.OnItemSelect += new ActiveItemHandler(Common_OnItemSelect);

                    // The properties control, shown on the Document tab, gets the same read-only
                    // flag.
                    documentControlMain.Init(guiManager, document, readOnly);

                    documentStatusControlSTDScheduleRepeatPeriod.Init(document, guiManager, readOnly);
                    // Status handlers let a status change be vetoed through OnBeforeClose, and a
                    // completed status change closes the document.
                    document_.OnBeforeStatusChange += new BELLERIA.BLL.Document.Events.DocumentStatusCancelEvent(document__OnBeforeStatusChange);
				    document_.OnStatusChange += new BELLERIA.BLL.Document.Events.DocumentStatusEvent(document__OnStatusChange);

				    control_STDScheduleRepeatPeriodMain.ShowData();

                    ((IControlLocalizable)this).Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));

				    // Permission limits are applied after all child setup, as the last change to
				    // the button states.
				    AlignButtons();

				    if (!DesignMode)
				    {
					    bool BigTabs = false;

					    // The custom object "BigTabsInDocument" must be a bool when present,
					    // because it is cast directly. A null value leaves the tabs at normal
					    // size.
					    object customObject = ((BELLERIA.IFDCustomObjects)manager_).CustomObject("BigTabsInDocument");
                        if (customObject != null)
                        {
                            if ((bool)customObject)
                            {
                                BigTabs = true;
                            }
                        }

					    System.Drawing.Font HeaderFont = null;
					    if (BigTabs)
					    {
						    // The main control's current font is saved, the tab header font is
						    // doubled (a 9 pt font becomes 18 pt), and then the saved font is set
						    // back on the main control. Without this the inner control would
						    // inherit the larger font from the tab control.
						    HeaderFont = control_STDScheduleRepeatPeriodMain.Font;
						    tabControlSTDScheduleRepeatPeriod.Font = new System.Drawing.Font(tabControlSTDScheduleRepeatPeriod.Font.FontFamily, 
                                tabControlSTDScheduleRepeatPeriod.Font.Size * 2, tabControlSTDScheduleRepeatPeriod.Font.Style);
						    control_STDScheduleRepeatPeriodMain.Font = HeaderFont;
					    }
				    }

				    // OnOpen is raised only after every child control is initialized and the
				    // buttons are aligned.
				    this.Rise_OnOpen(new BELLERIA.BLL.Document.Events.DocumentArgs(document_));
                }
                // Конец открывания разрешено
            }
		}

		private void document__OnBeforeStatusChange(object sender, DocumentStatusCancelArgs e)
		{
			// A change that is already cancelled and does not close the document needs no check.
			// In every other case, including a cancelled change with Close set, the close
			// subscribers are asked.
			if (e.Cancel == true && e.Close == false) return;

			BELLERIA.BLL.Document.Events.DocumentCancelArgs dca = new BELLERIA.BLL.Document.Events.DocumentCancelArgs(document_);
			this.Rise_OnBeforeClose(dca);

			// A close veto cancels the status change and shows the reason if one was given.
			if (dca.Cancel)
			{
				if (!string.IsNullOrWhiteSpace(dca.Reason))
				{
					MessageBox.Show(dca.Reason);
				}
				e.Cancel = true;
			}
		}

		private void document__OnStatusChange(object sender, BELLERIA.BLL.Document.Events.DocumentStatusArgs e)
		{
			// After any completed status change, the document is reported as closed.
			this.Rise_OnClose(new BELLERIA.BLL.Document.Events.DocumentArgs(document_));
		}

		protected void Common_OnItemSelect(object sender, ActiveItemArgument e)
		{
			// The main control reports what became active, and this switch routes it to the
			// matching toolbar update. Any other type removes all run-time buttons.
			switch (e.ActionType)
			{
				case ActiveItemArgument.ActiveItemType.IDocumentControl:
					SetDocumentControl();
					break;
				case ActiveItemArgument.ActiveItemType.IRowCollectionControl:
					// The action object is cast according to the reported type, so ActionObject
					// must implement IRowCollectionControl here and IRowControl in the next case.
					IRowCollectionControl row_collection_control =
						(IRowCollectionControl)e.ActionObject;
					SetRowCollection(row_collection_control);
					// Активировать кнопки в строке действий
					Application.DoEvents();
					break;
				case ActiveItemArgument.ActiveItemType.IRowControl:
					IRowControl row_control =
						(IRowControl)e.ActionObject;
					SetRow(row_control);
					// Активировать кнопки в строке действий
					Application.DoEvents();
					break;
				default:
					clearToolTip();
					break;
			}
		}

		/// <summary>
		/// Отобразить кнопки для строки во втором тулбаре
		/// </summary>
		private void SetRow(IRowControl row_control)
		{
			// A null row clears the run-time buttons and forgets the last row.
			if (row_control == null)
			{
				// Сначала удалим старые
				clearToolTip();
				last_row = null;
				last_row_control = null;
			}
			else
			{
				// Moving from a collection to a row removes the collection's buttons and forgets
				// the collection.
				if (last_row_collection != null) clearToolTip();
				last_row_collection = null;
				last_row_collection_control = null;

				// A row of a different type than the last one clears the existing row buttons. A
				// row of the same type keeps them.
				if (last_row != null)
					if (last_row.TypeName != row_control.Row.TypeName)
					{
						// Сначала удалим старые
						clearToolTip();
						last_row_collection = null;
					}

				// When no row actions are registered at all, the method returns before last_row is
				// updated.
				if (!(action_row.Count > 0)) return;

				if (action_row.ContainsKey(row_control.Row.TypeName)) // она есть
				{
					// Buttons are added only when the row type changes. Example: selecting row A
					// of type X adds X's buttons; selecting row B, also of type X, adds nothing;
					// selecting a row of type Y clears the buttons and adds Y's. Visibility is
					// therefore evaluated against the first row of each type.
					if (last_row == null || last_row.TypeName != row_control.Row.TypeName)
					{
						foreach (IGUIRowAction ra in action_row[row_control.Row.TypeName])
						{
							// New items are appended after the fixed toolbar items, so
							// clearToolTip can remove them by count.
							ToolStripItem ts = toolStrip1.Items.Add(ra.Name, ra.GetIcon());
							ts.ToolTipText = ra.Caption;
							ts.DisplayStyle = ToolStripItemDisplayStyle.Image;
							// The Tag carries the action object that rowAction_item_Click reads
							// back.
							ts.Tag = ra;
							ts.Click += new EventHandler(rowAction_item_Click);
							// Actions that do not apply to this row are hidden, not removed, so
							// they still count as run-time items.
							if (!ra.IsActivate(row_control.Row, row_control))
							{
								ts.Visible = false;
							}
						}
					}
				}
				last_row = row_control.Row;
				last_row_control = row_control;
			}
		}


		/// <summary>
		/// Обработка нажатия кнопки действия с документом.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void documentAction_item_Click(object sender, EventArgs e)
		{
			ToolStripItem ts = (ToolStripItem)sender;
			// The action comes from the clicked item's Tag. A null Tag ends the click without
			// doing anything.
			IGUIDocumentAction gda = (IGUIDocumentAction)ts.Tag;
			if (gda == null) return;
			// The action runs inline, with DialogStyle false, against the whole document and the
			// current read-only flag.
			gda.DialogStyle = false;
			gda.Init(guiManager_, manager_, Document, this, readOnly_);
			gda.RunAction();

			// An action that asks to close goes through the same path as the Close button,
			// including its veto check.
			if (gda.CloseEvent)
			{
				toolStripButtonClose_Click(this, new EventArgs());
			}
		}

		/// <summary>
		/// Обработка нажатия кнопки действия с коллекцией строк.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void rowCollectionAction_item_Click(object sender, EventArgs e)
		{
			ToolStripItem ts = (ToolStripItem)sender;
			IGUIRowCollectionAction grc = (IGUIRowCollectionAction)ts.Tag;
			if (grc == null) return;
			grc.DialogStyle = false;
			// The action runs on the collection and the control stored by SetRowCollection, so it
			// always targets the collection selected last.
			grc.Init(this.guiManager_, manager_, last_row_collection, null, last_row_collection_control, readOnly_);
			grc.RunAction();

			if (grc.CloseEvent)
			{
				toolStripButtonClose_Click(this, new EventArgs());
			}
		}

		/// <summary>
		/// Обработка нажатия кнопки действия со строкой.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void rowAction_item_Click(object sender, EventArgs e)
		{
			ToolStripItem ts = (ToolStripItem)sender;
			IGUIRowAction gra = (IGUIRowAction)ts.Tag;
			if (gra == null) return;
			gra.DialogStyle = false;
			// The action runs on the row and the row control stored by SetRow.
			gra.Init(this.guiManager_, manager_, last_row, last_row_control, readOnly_);
			gra.RunAction();

			if (gra.CloseEvent)
			{
				toolStripButtonClose_Click(this, new EventArgs());
			}
		}

		/// <summary>
		/// Очиситить кнопки родителя от кнопок контрола.
		/// </summary>
		private void clearToolTip()
		{
			// The designer adds 11 fixed items: Close, three separators, Properties, Rights,
			// Delete, XML, the two exports and Report. Everything past that count was added at run
			// time and is removed from the end.
			while (toolStrip1.Items.Count > toolStripItemsCount)
			{
				ToolStripItem ti = toolStrip1.Items[toolStrip1.Items.Count - 1];
				// Row-action items have their Click handler detached before they are removed.
				if (ti.Tag is IGUIRowAction)
				{
					ti.Click -= new EventHandler(rowAction_item_Click);
                }
				toolStrip1.Items.Remove(ti);
			}
		}

		private void SetRowCollection(IRowCollectionControl row_collection_control)
		{
			// A null collection clears the buttons and both remembered selections.
			if (row_collection_control == null)
			{
				clearToolTip();
				last_row_collection = null;
				last_row = null;
			}
			else
			{
				// Reselecting the same collection, as judged by Equals, keeps the current buttons
				// and returns. A different collection clears them first.
				if (last_row_collection != null)
				{
					if (!last_row_collection.Equals(row_collection_control.RowCollection))
					{
						clearToolTip();
						last_row_collection = null;
					}
					else return;
				}
				// Moving from a row to a collection removes the row buttons.
				if (last_row != null) clearToolTip();
				last_row = null;

				// The collection is remembered before any buttons are added, so
				// rowCollectionAction_item_Click has a target even when no actions match.
				last_row_collection = row_collection_control.RowCollection;
				last_row_collection_control = row_collection_control;

				if (action_rowcollection.Count > 0)
				{
					// Collection actions are keyed by the control's TypeName, while row actions
					// are keyed by the row's TypeName.
					if (action_rowcollection.ContainsKey(row_collection_control.TypeName))
					{
						foreach (IGUIRowCollectionAction gca
							in action_rowcollection[row_collection_control.TypeName])
						{
							ToolStripItem ts = toolStrip1.Items.Add(gca.Name, gca.GetIcon());
							ts.ToolTipText = gca.Caption;
							ts.DisplayStyle = ToolStripItemDisplayStyle.Image;
							ts.Tag = gca;
							ts.Click += new EventHandler(rowCollectionAction_item_Click);
							// Actions that do not apply to this collection are hidden, not
							// removed.
							if (!gca.IsActivate(
								row_collection_control.RowCollection, row_collection_control))
							{
								ts.Visible = false;
							}
						}
					}
				}
			}
		}

		private void SetDocumentControl()
		{
		}

		/// <summary>
		/// Вкладка списка.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void tabPageSTDScheduleRepeatPeriodMain_Enter(object sender, EventArgs e)
		{
			// Entering the list tab drops both selections and their buttons, then redisplays the
			// data.
			SetRow(null);
			SetRowCollection(null);
			control_STDScheduleRepeatPeriodMain.ShowData(true);
		}
		
		/// <summary>
		/// Сохранить (вкладка "Документ")
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void documentControlMain_OnSave(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Subscribers can veto the save. A vetoed save shows the reason, if any, and stops
			// there.
			BELLERIA.BLL.Document.Events.DocumentCancelArgs dca = new BELLERIA.BLL.Document.Events.DocumentCancelArgs(document_);
			this.Rise_OnBeforeSave(dca);
			if (dca.Cancel)
			{
				if (!string.IsNullOrWhiteSpace(dca.Reason))
				{
					MessageBox.Show(dca.Reason);
				}
				return;
			}
			// OnSave is raised only when SaveDocumentDefinition reports success; a failed save
			// raises nothing.
			if (document_.SaveDocumentDefinition())
			{
				this.Rise_OnSave(new BELLERIA.BLL.Document.Events.DocumentArgs(document_));
			}
		}

		/// <summary>
		/// Удалить.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void toolStripButtonDelete_Click(object sender, EventArgs e)
		{
			// Deletion needs three things in order: no veto from OnBeforeDelete, a Yes in the
			// confirmation box, and a successful DocumentDelete.
			BELLERIA.BLL.Document.Events.DocumentCancelArgs dca = new BELLERIA.BLL.Document.Events.DocumentCancelArgs(document_);
			this.Rise_OnBeforeDelete(dca);
			if (dca.Cancel)
			{
				if (!string.IsNullOrWhiteSpace(dca.Reason))
				{
					MessageBox.Show(dca.Reason);
				}
				return;
			}

            // The document summary is formatted into the confirmation text. Answering No aborts
            // the deletion without raising any event.
            if (MessageBox.Show(
                string.Format(Resource.MESSAGE_DELETE, document_.Summary),
                Resource.CAPTION_DELETE, MessageBoxButtons.YesNo) == DialogResult.No)
                return;

			// The document is deleted by its type name and ID. OnDelete is raised only when the
			// deletion reports success.
			if (manager_.DocumentDelete(document_.TypeName, document_.DocumentID))
			{
				this.Rise_OnDelete(new BELLERIA.BLL.Document.Events.DocumentArgs(document_));
			}
		}

		/// <summary>
		/// Закрыть
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void toolStripButtonClose_Click(object sender, EventArgs e)
		{
			// A veto keeps the document open. Without one, OnClose is raised and the owner decides
			// what to do with the view.
			BELLERIA.BLL.Document.Events.DocumentCancelArgs dca = new BELLERIA.BLL.Document.Events.DocumentCancelArgs(document_);
			this.Rise_OnBeforeClose(dca);
			if (dca.Cancel)
			{
				if (!string.IsNullOrWhiteSpace(dca.Reason))
				{
					MessageBox.Show(dca.Reason);
				}
				return;
			}
			this.Rise_OnClose(new BELLERIA.BLL.Document.Events.DocumentArgs(document_));
		}

		/// <summary>
		/// Свойства.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void toolStripButtonProperty_Click(object sender, EventArgs e)
		{
			// CheckOnClick toggles Checked before Click fires. Checked inserts the Document tab at
			// the front and selects it; unchecked removes it. The designer never adds that tab, so
			// it stays hidden until the button is first pressed.
			if (toolStripButtonProperty.Checked)
			{
				tabControlSTDScheduleRepeatPeriod.TabPages.Insert(0, tabPageDocument);
				tabControlSTDScheduleRepeatPeriod.SelectedIndex = 0;
			}
			else
			{
				tabControlSTDScheduleRepeatPeriod.TabPages.Remove(tabPageDocument);
			}
		}

		/// <summary>
		/// XML экспорт
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void toolStripButtonXMLExport_Click(object sender, EventArgs e)
		{
			// The file name is proposed as type name, underscore, ID and ".xml". For example, type
			// "T" with ID 42 gives "T_42.xml".
			saveFileDialogMain.AddExtension = true;
			saveFileDialogMain.DefaultExt = "xml";
            saveFileDialogMain.Filter = Resource.CAPTION_XML_FILES + " (*.xml)|*.xml";
			saveFileDialogMain.CreatePrompt = false;
			saveFileDialogMain.OverwritePrompt = true;
			saveFileDialogMain.CheckPathExists = true;
			saveFileDialogMain.FileName = Document.TypeName + "_" + Document.DocumentID.ToString() + ".xml";

			if (saveFileDialogMain.ShowDialog() == DialogResult.OK)
			{
				try
				{
					// LoadAll runs before SaveXML so that the file holds the document's fully
					// loaded content. Any exception is shown in a message box.
					document_typed.LoadAll();
					Document.SaveXML(saveFileDialogMain.FileName);
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message);
				}
			}
		}

		/// <summary>
		/// Экспорт в Excel
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void toolStripButtonExportExcel_Click(object sender, EventArgs e)
		{
			// The dialog is reused from other exports, so every option is set again. The file name
			// is cleared, so no name is proposed.
			saveFileDialogMain.AddExtension = true;
			saveFileDialogMain.DefaultExt = "xls";
            saveFileDialogMain.Filter = Resource.CAPTION_EXCEL_FILES + " (*.xls)|*.xls";
			saveFileDialogMain.CreatePrompt = false;
			saveFileDialogMain.OverwritePrompt = true;
			saveFileDialogMain.CheckPathExists = true;
			saveFileDialogMain.FileName = "";

			if (saveFileDialogMain.ShowDialog() == DialogResult.OK)
			{
				try
				{
					// The report is bound to a one-item list that holds only this document, using
					// the named report definition and data set.
					Report reportExcel = new Report();
					List<BELLERIA.BLL.Objects.STDScheduleRepeatPeriod.Document> reportDocs = new List<BELLERIA.BLL.Objects.STDScheduleRepeatPeriod.Document>();
					document_typed.LoadAll();
					reportDocs.Add(document_typed);

					reportExcel.Init(document_typed,
						"FD.GUI.Win.Objects.STDScheduleRepeatPeriod.Report.STDScheduleRepeatPeriodReport.rdlc", 
                        "DSSTDScheduleRepeatPeriod", reportDocs);
					// Write to stream
					System.IO.MemoryStream stream = new System.IO.MemoryStream(reportExcel.ReportViewer.LocalReport.Render("Excel"));

					// Create a file stream
					FileStream fs = System.IO.File.Create(saveFileDialogMain.FileName);

					// Save file to disk
					stream.WriteTo(fs);

					// Clean up
					fs.Close();
					// The rendered bytes are written to the chosen file, which is then opened with
					// the program associated with its extension.
					stream.Close();

					System.Diagnostics.Process openApp = new System.Diagnostics.Process();
					openApp.StartInfo.FileName = saveFileDialogMain.FileName;
					openApp.StartInfo.UseShellExecute = true;

					// A failure to launch that program is ignored: the file is already saved.
					// Errors in rendering or writing reach the outer catch and are shown to the
					// user.
					try
					{
						// This will load the appropriate app if it is available
						openApp.Start();
					}
					catch
					{
						// No application installed ?
					}
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message);
				}
			}
		}

		/// <summary>
		/// Экспорт в Word
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void toolStripButtonExportWord_Click(object sender, EventArgs e)
		{
			// Same steps as the spreadsheet export, but the output is rendered in the "Word"
			// format to a .doc file.
			saveFileDialogMain.AddExtension = true;
			saveFileDialogMain.DefaultExt = "doc";
            saveFileDialogMain.Filter = Resource.CAPTION_WORD_FILES + " (*.doc)|*.doc";
			saveFileDialogMain.CreatePrompt = false;
			saveFileDialogMain.OverwritePrompt = true;
			saveFileDialogMain.CheckPathExists = true;
			saveFileDialogMain.FileName = "";

			if (saveFileDialogMain.ShowDialog() == DialogResult.OK)
			{
				try
				{
					Report reportWord = new Report();
					List<BELLERIA.BLL.Objects.STDScheduleRepeatPeriod.Document> reportDocs = new List<BELLERIA.BLL.Objects.STDScheduleRepeatPeriod.Document>();
					document_typed.LoadAll();
					reportDocs.Add(document_typed);

					reportWord.Init(document_typed,
						"FD.GUI.Win.Objects.STDScheduleRepeatPeriod.Report.STDScheduleRepeatPeriodReport.rdlc", "DSSTDScheduleRepeatPeriod", reportDocs);
					// Write to stream
					System.IO.MemoryStream stream = new System.IO.MemoryStream(reportWord.ReportViewer.LocalReport.Render("Word"));

					// Create a file stream
					FileStream fs = System.IO.File.Create(saveFileDialogMain.FileName);

					// Save file to disk
					stream.WriteTo(fs);

					// Clean up
					fs.Close();
					stream.Close();

					System.Diagnostics.Process openApp = new System.Diagnostics.Process();
					openApp.StartInfo.FileName = saveFileDialogMain.FileName;
					openApp.StartInfo.UseShellExecute = true;

					try
					{
						// This will load the appropriate app if it is available
						openApp.Start();
					}
					catch
					{
						// No application installed ?
					}
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message);
				}
			}
		}

		/// <summary>
		/// Отчет.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void toolStripButtonReport_Click(object sender, EventArgs e)
		{
			// The preview dialog uses the same report definition and the same one-document list as
			// the two exports.
			Report reportDialog = new Report();
			List<BELLERIA.BLL.Objects.STDScheduleRepeatPeriod.Document> reportDocs = new List<BELLERIA.BLL.Objects.STDScheduleRepeatPeriod.Document>();
			document_typed.LoadAll();
			reportDocs.Add(document_typed);

			reportDialog.Init(document_typed,
				"FD.GUI.Win.Objects.STDScheduleRepeatPeriod.Report.STDScheduleRepeatPeriodReport.rdlc", 
                "DSSTDScheduleRepeatPeriod", reportDocs);
			reportDialog.ShowDialog();
		}

		/// <summary>
		/// Управление правами доступа.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void toolStripButtonSecure_Click(object sender, EventArgs e)
		{
			// The rights editor opens only when the document's permissions use ACL. Otherwise the
			// click does nothing.
			if (document_.Permissions.ACL)
			{
				FormDesignerProvider fdp = new FormDesignerProvider(document_ as object, this.FindForm(), document_.TypeName);
				fdp.Run();
			}
		}

		/// <summary>
		/// Получить новый строчный контрол.
		/// </summary>
		/// <param name="name"></param>
		/// <returns></returns>
		public override IRowControl GetPieceRowControl(string name)
		{
			IRowControl rc = null;

            // Only "STDScheduleRepeatPeriodMain" gets a control from this class. Any other name,
            // or a null result, falls back to the base class.
            switch (name)
			{
                case "STDScheduleRepeatPeriodMain":
					rc = new STDScheduleRepeatPeriodMainRowControl();
					break;
            }
			if (rc == null)
			{
				rc = base.GetPieceRowControl(name);
			}
			// Each returned control that can localize gets its language changes relayed through
			// this control. Every call subscribes the new control once.
			if (rc is IControlLocalizator)
			{
				(rc as IControlLocalizator).OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(result_OnLanguageChanged);
			}
			return rc;
		}

		/// <summary>
		/// Проброс события.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void result_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
		{
			((IControlLocalizable)this).Localize(e.LocalizeParameters);
			(this as IControlLocalizator).Rise_OnLanguageChanged(this, e);
		}
		
		/// <summary>
		/// Инициализировать обработчик событий.
		/// </summary>
		protected void initEventProcessor()
		{
			// The event processor must know the managers and this control before any SubScribe or
			// UnSubScribe call is passed on to it.
			event_processor.Init(manager_, guiManager_, this);
		}
		
		/// <summary>
		/// Подписаться на документ.
		/// </summary>
		/// <param name="documentControl"></param>
		/// <param name="document"></param>
		public override void SubScribe_Document(IDocumentControl documentControl, BELLERIA.BLL.Document.IDocument document)
		{
			// All subscribe and unsubscribe overrides pass their arguments straight to
			// event_processor, so pairs of calls must use matching arguments.
			event_processor.SubScribe_Document(documentControl, document);
		}

		/// <summary>
		/// Отписаться от документа.
		/// </summary>
		/// <param name="documentControl"></param>
		/// <param name="document"></param>
		public override void UnSubScribe_Document(IDocumentControl documentControl, BELLERIA.BLL.Document.IDocument document)
		{
			event_processor.UnSubScribe_Document(documentControl, document);
		}

		/// <summary>
		/// Подписаться на поле строки.
		/// </summary>
		/// <param name="row"></param>
		/// <param name="fieldControl"></param>
		/// <param name="field"></param>
		public override void SubScribe_Field(BELLERIA.BLL.Document.IRow row, BELLERIA.GUI.Win.Fields.IFieldControl fieldControl, BELLERIA.BLL.Document.IField field)
		{
			event_processor.SubScribe_Field(row, fieldControl, field);
		}

		/// <summary>
		/// Подписаться на коллекцию строк.
		/// </summary>
		/// <param name="rowCollection"></param>
		/// <param name="rowControl"></param>
		public override void SubScribe_RowCollectionControl(BELLERIA.BLL.Document.IRowCollection rowCollection, BELLERIA.GUI.Win.IRowCollectionControl rowControl)
		{
			event_processor.SubScribe_RowCollectionControl(rowCollection, rowControl);
		}

		/// <summary>
		/// Подписаться на строку.
		/// </summary>
		/// <param name="row"></param>
		/// <param name="rowControl"></param>
		public override void SubScribe_RowControl(BELLERIA.BLL.Document.IRow row, IRowControl rowControl)
		{
			event_processor.SubScribe_RowControl(row, rowControl);
		}

		/// <summary>
		/// Отписаться от поля строки.
		/// </summary>
		/// <param name="row"></param>
		/// <param name="fieldControl"></param>
		/// <param name="field"></param>
		public override void UnSubScribe_Field(BELLERIA.BLL.Document.IRow row, BELLERIA.GUI.Win.Fields.IFieldControl fieldControl, BELLERIA.BLL.Document.IField field)
		{
			event_processor.UnSubScribe_Field(row, fieldControl, field);
		}

		/// <summary>
		/// Отписаться от коллекции строк.
		/// </summary>
		/// <param name="rowCollection"></param>
		/// <param name="rowControl"></param>
		public override void UnSubScribe_RowCollectionControl(BELLERIA.BLL.Document.IRowCollection rowCollection, BELLERIA.GUI.Win.IRowCollectionControl rowControl)
		{
			event_processor.UnSubScribe_RowCollectionControl(rowCollection, rowControl);
		}

		/// <summary>
		/// Отписаться от строки.
		/// </summary>
		/// <param name="row"></param>
		/// <param name="rowControl"></param>
		public override void UnSubScribe_RowControl(BELLERIA.BLL.Document.IRow row, IRowControl rowControl)
		{
			event_processor.UnSubScribe_RowControl(row, rowControl);
		}
		
		/// <summary>
		/// Локализация контрола.
		/// </summary>
		/// <param name="localizeParameters"></param>
		protected override void doLocalize(LocalizeParameters localizeParameters)
		{

			// Captions and resources are reapplied only when the interface is being localized. The
			// three child controls are localized either way.
			if (localizeParameters.LocalizeInterface)
			{
                // типы строк
                this.typeNameCaption_.Clear();
                // The row-type caption table is cleared and filled only for the en-US and ru-RU
                // cultures. Under any other culture it stays empty.
                if (Application.CurrentCulture.Name == "en-US")
                {
                    this.typeNameCaption_.Add("STDScheduleRepeatPeriodMain", SystemUtils.StringFromBase64String("0J/QtdGA0LjQvtC0INC/0L7QstGC0L7RgNCw"));
                }
                if (Application.CurrentCulture.Name == "ru-RU")
                {
                    this.typeNameCaption_.Add("STDScheduleRepeatPeriodMain", SystemUtils.StringFromBase64String("0J/QtdGA0LjQvtC0INC/0L7QstGC0L7RgNCw"));
                }

                ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(STDScheduleRepeatPeriodObjectControlTab));

                // Контрол статуса
                documentStatusControlSTDScheduleRepeatPeriod.StatusControlResource = resources;
				// ApplyResources reloads each component's localized properties from resource
				// entries that carry its name as a prefix.
				resources.ApplyResources(this.tabPageSTDScheduleRepeatPeriodMain, "tabPageSTDScheduleRepeatPeriodMain");
				resources.ApplyResources(this.toolStrip1, "toolStrip1");
				resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
				resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
				resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
				resources.ApplyResources(this.toolStripButtonClose, "toolStripButtonClose");
				resources.ApplyResources(this.toolStripButtonProperty, "toolStripButtonProperty");
				resources.ApplyResources(this.toolStripButtonSecure, "toolStripButtonSecure");
				resources.ApplyResources(this.toolStripButtonDelete, "toolStripButtonDelete");
				resources.ApplyResources(this.toolStripButtonXMLExport, "toolStripButtonXMLExport");
				resources.ApplyResources(this.toolStripButtonExportExcel, "toolStripButtonExportExcel");
				resources.ApplyResources(this.toolStripButtonExportWord, "toolStripButtonExportWord");
				resources.ApplyResources(this.toolStripButtonReport, "toolStripButtonReport");
				resources.ApplyResources(this.tabPageDocument, "tabPageDocument");
				
				// Для локализации
				try
				{
					System.Windows.Forms.Form parent = this.FindForm();
					if (parent != null)
					{
						// A non-blank "$this.Text" resource is used as a format string with the
						// summary as {0}. For example, "Item {0}" with summary "Hourly" gives the
						// title "Item Hourly". Otherwise the summary alone becomes the title.
						string caption = resources.GetString("$this.Text");
						if (!string.IsNullOrWhiteSpace(caption))
						    parent.Text = string.Format(caption, Document.Summary);
						else
							parent.Text = Document.Summary;
					}
				}
				catch
				{
				}
			}

			((IControlLocalizable)this.documentStatusControlSTDScheduleRepeatPeriod).Localize(localizeParameters);
			// Child controls are localized with the same parameters after this control's own
			// resources.
			this.documentControlMain.Localize(localizeParameters);
			this.control_STDScheduleRepeatPeriodMain.Localize(localizeParameters);
		}

		#region viewInfoLocalize

		/// <summary>
		/// Список доступных для выбора полей
		/// </summary>
		StringDictionary IViewsInfo.GetViewColumns(string ViewName)
		{
			// Six common columns are always returned. The view "viewSTDScheduleRepeatPeriodMain"
			// adds PeriodSeconds and PeriodName, for eight in all; any other view name gets only
			// the six.
			StringDictionary viewColumns = new StringDictionary();

			viewColumns.Add("Document_Name", resources_local.GetString("ROWVIEW.DOCUMENT_NAME"));
			viewColumns.Add("Document_Description", resources_local.GetString("ROWVIEW.DOCUMENT_DESCRIPTION"));
			viewColumns.Add("Document_StatusName", resources_local.GetString("ROWVIEW.DOCUMENT_STATUS_NAME"));
			viewColumns.Add("Row_Description", resources_local.GetString("ROWVIEW.ROW_BRIEF_PRIMARY"));
			viewColumns.Add("Created", resources_local.GetString("ROWVIEW.ROW_CREATED"));
			viewColumns.Add("Changed", resources_local.GetString("ROWVIEW.ROW_CHANGED"));

			switch (ViewName)
			{
                case "viewSTDScheduleRepeatPeriodMain":
					viewColumns.Add("PeriodSeconds", resources_local.GetString("viewSTDScheduleRepeatPeriodMain.ViewColumnCaption.PeriodSeconds"));
					viewColumns.Add("PeriodName", resources_local.GetString("viewSTDScheduleRepeatPeriodMain.ViewColumnCaption.PeriodName"));
					break;
			}

			return viewColumns;
		}

		/// <summary>
		/// Список полей для вывода по умолчанию
		/// </summary>
		StringDictionary IViewsInfo.GetDefaultColumns(string PartName)
		{
			// Eleven base columns are returned. The part name "STDScheduleRepeatPeriodMain", which
			// is a part name rather than a view name, adds the two period fields, for 13 in all.
			StringDictionary viewColumns = new StringDictionary();

			viewColumns.Add("DocumentID", resources_local.GetString("ROWVIEW.DOCUMENT_ID"));
			viewColumns.Add("Document_TypeName", resources_local.GetString("ROWVIEW.DOCUMENT_TYPENAME"));
			viewColumns.Add("Document_Name", resources_local.GetString("ROWVIEW.DOCUMENT_NAME"));
			viewColumns.Add("Document_Description", resources_local.GetString("ROWVIEW.DOCUMENT_DESCRIPTION"));
			viewColumns.Add("Document_StatusName", resources_local.GetString("ROWVIEW.DOCUMENT_STATUS_NAME"));
			viewColumns.Add("Document_StatusID", resources_local.GetString("ROWVIEW.DOCUMENT_STATUSID"));
			viewColumns.Add("RowID", resources_local.GetString("ROWVIEW.ROW_ID_PRIMARY"));
			viewColumns.Add("Row_TypeName", resources_local.GetString("ROWVIEW.ROW_TYPENAME_PRIMARY"));
			viewColumns.Add("Row_Description", resources_local.GetString("ROWVIEW.ROW_BRIEF_PRIMARY"));
			viewColumns.Add("Created", resources_local.GetString("ROWVIEW.ROW_CREATED"));
			viewColumns.Add("Changed", resources_local.GetString("ROWVIEW.ROW_CHANGED"));
			
			switch (PartName)
			{
                case "STDScheduleRepeatPeriodMain":
					viewColumns.Add("PeriodSeconds", resources_local.GetString("viewSTDScheduleRepeatPeriodMain.ViewColumnCaption.PeriodSeconds"));
					viewColumns.Add("PeriodName", resources_local.GetString("viewSTDScheduleRepeatPeriodMain.ViewColumnCaption.PeriodName"));
					break;
			}

			return viewColumns;
		}

		/// <summary>
		///  Список полей для документа в целом
		/// </summary>
		/// <returns></returns>
		StringDictionary IViewsInfo.GetDocumentViewColumns()
		{
			// This method always returns the same 13 columns. The two period captions come from
			// resource keys with the DOCUMENTVIEW prefix.
			StringDictionary viewColumns = new StringDictionary();

			viewColumns.Add("DocumentID", resources_local.GetString("ROWVIEW.DOCUMENT_ID"));
			viewColumns.Add("Document_TypeName", resources_local.GetString("ROWVIEW.DOCUMENT_TYPENAME"));
			viewColumns.Add("Document_Name", resources_local.GetString("ROWVIEW.DOCUMENT_NAME"));
			viewColumns.Add("Document_Description", resources_local.GetString("ROWVIEW.DOCUMENT_DESCRIPTION"));
			viewColumns.Add("Document_StatusName", resources_local.GetString("ROWVIEW.DOCUMENT_STATUS_NAME"));
			viewColumns.Add("Document_StatusID", resources_local.GetString("ROWVIEW.DOCUMENT_STATUSID"));
			viewColumns.Add("RowID", resources_local.GetString("ROWVIEW.ROW_ID_PRIMARY"));
			viewColumns.Add("Row_TypeName", resources_local.GetString("ROWVIEW.ROW_TYPENAME_PRIMARY"));
			viewColumns.Add("Row_Description", resources_local.GetString("ROWVIEW.ROW_BRIEF_PRIMARY"));
			viewColumns.Add("Created", resources_local.GetString("ROWVIEW.ROW_CREATED"));
			viewColumns.Add("Changed", resources_local.GetString("ROWVIEW.ROW_CHANGED"));
			
			viewColumns.Add("PeriodSeconds", resources_local.GetString("DOCUMENTVIEW.viewSTDScheduleRepeatPeriodMain.ViewColumnCaption.PeriodSeconds"));
			viewColumns.Add("PeriodName", resources_local.GetString("DOCUMENTVIEW.viewSTDScheduleRepeatPeriodMain.ViewColumnCaption.PeriodName"));

			return viewColumns;
		}

		#endregion

		private void tabControlSTDScheduleRepeatPeriod_Click(object sender, EventArgs e)
		{
			// A click on the tab header runs the same reset and refresh as entering the list page,
			// but only when the list page is the one selected.
			if (tabControlSTDScheduleRepeatPeriod.SelectedTab.Equals(tabPageSTDScheduleRepeatPeriodMain))
			{
				tabPageSTDScheduleRepeatPeriodMain_Enter(sender, e);
			}
		}
	}
}
#pragma warning restore 1591
