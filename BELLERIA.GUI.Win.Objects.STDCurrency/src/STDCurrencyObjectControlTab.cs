/*
 * Hosts one currency document in a tab: a toolbar on top, a tab control holding the row-collection
 * control for the STDCurrencyMain part, and an optional header page for the document itself. Init
 * is the entry point, and its order matters: workplace permissions are read first and can abort
 * the load or force read-only; then the base is set up, and the event processor is initialized
 * before the document is subscribed. After that, listeners may veto opening, and only then are the
 * inner controls, status handlers, localization and button permissions applied. The close, delete
 * and save paths each raise a cancellable Before event, show its Reason when it is vetoed, and
 * stop; otherwise they go on to the action and the final event. Selecting a row or a row
 * collection in the inner control appends plugin action buttons after the fixed toolbar items. The
 * export and report commands load the whole document into one RDLC template, and the IViewsInfo
 * members supply localized column captions for list views.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Diagnostics;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Common;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Common;
using BELLERIA.Common;
using BELLERIA.BLL.Objects.STDCurrency;
using BELLERIA.Resources.FD.GUI.Win.Objects;
using MessageBox = System.Windows.Forms.MessageBox;

namespace BELLERIA.GUI.Win.Objects.STDCurrency
{
	/// <summary>
	///  ласс дл€ контрола документа STDCurrency
	/// </summary>
	public partial class STDCurrencyObjectControlTab : DocumentControlBase, IObjectUISubscriber, IControlLocalizable, IViewsInfo
	{
		#region Fields
		 /// <summary>
		 /// Typed view of document_, set by Init and LoadDocument; the export and report handlers
		 /// use it to call LoadAll and to build the report data list.
		 /// </summary>
		 private BELLERIA.BLL.Objects.STDCurrency.Document document_typed;// типизированный BLL

		/// <summary>
		/// The designer adds 11 toolbar items: Close, separator 3, Property, Secure, Delete,
		/// separator 1, XML, Excel, Word, separator 2 and Report. clearToolTip trims the strip back
		/// to this count, so anything after index 10 is treated as a plugin action button. Adding a
		/// fixed item in the designer requires raising this number, or clearToolTip will remove the
		/// new item.
		/// </summary>
		protected int toolStripItemsCount = 11;// количество элементов tooolstrip без кнопок плагинов
		/// <summary>
		/// Resource manager used only by the IViewsInfo members to look up column captions.
		/// GetString returns null for a missing key, so a missing caption becomes a null value
		/// rather than an error.
		/// </summary>
		private System.ComponentModel.ComponentResourceManager resources_local =
			new System.ComponentModel.ComponentResourceManager(typeof(STDCurrencyObjectControlTab));
		/// <summary>
		/// Permissions of the current workplace for this document. This stays null when the GUI
		/// manager has no workplace, and in that case Init and AlignButtons apply no permission
		/// limits at all.
		/// </summary>
		private BELLERIA.BLL.Document.IDocumentAllows current_wp_allows = null;

		/// <summary>
		/// ќбработчик событий об€зательный
		/// </summary>
	    protected STDCurrencyUIEvents event_processor = new STDCurrencyUIEvents();
		#endregion


		#region Свойства
                public bool TabbedStyle { get; set; }
        /// <summary>
        /// Setting Document stores it through the base class and then calls LoadDocument, so a
        /// document swapped in after Init re-points the row-collection control and the header page.
        /// </summary>
        public override BELLERIA.BLL.Document.IDocument Document { get { return base.Document; } set { base.Document = value;  LoadDocument();   } }

		#endregion

		/// <summary>
		/// The parameterless constructor passes a null manager, so the control can be created
		/// without a GUIObjectManager.
		/// </summary>
		public STDCurrencyObjectControlTab()
            : this(null)
		{

			
		}

		public STDCurrencyObjectControlTab(GUIObjectManager manager)
		{
			// The manager is stored before InitializeComponent because InitializeComponent builds
			// the inner STDCurrencyMainControlTab with GUIObjectManager and this control as its
			// arguments.
			GUIObjectManager_ = manager;
			TabbedStyle = true;
			InitializeComponent();

			if (!this.DesignMode)
			{
				// A language change raised by the inner row-collection control re-localizes this
				// whole tab and is passed on to this control's own listeners.
				control_STDCurrencyMain.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(
					control_OnLanguageChanged);

			}
		}

		/// <summary>
		/// Replaces toolbar images with icons the workplace supplies, looked up by fixed keys. A
		/// button whose key is missing, or whose icon is null, keeps its designer image. When the
		/// manager, its workplace or the icon table is null, no button changes. The Delete button
		/// is mapped here as well.
		/// </summary>
		private void setIcons(IGUIManager guiManager)
		{
			if (guiManager != null && guiManager.WorkPlace != null && 
				guiManager.WorkPlace.ActiveIcons != null)
			{
				List<KeyValuePair<string, ToolStripButton>> wp_icons =
					new List<KeyValuePair<string, ToolStripButton>>();
				wp_icons.Add(new KeyValuePair<string, ToolStripButton>("deleteicon", toolStripButtonDelete));
				wp_icons.Add(new KeyValuePair<string, ToolStripButton>("reporticon", toolStripButtonReport));
				wp_icons.Add(new KeyValuePair<string, ToolStripButton>("closeicon", toolStripButtonClose));
				wp_icons.Add(new KeyValuePair<string, ToolStripButton>("xmlexporticon", toolStripButtonXMLExport));
				wp_icons.Add(new KeyValuePair<string, ToolStripButton>("excelexporticon", toolStripButtonExportExcel));
				wp_icons.Add(new KeyValuePair<string, ToolStripButton>("wordexporticon", toolStripButtonExportWord));
				wp_icons.Add(new KeyValuePair<string, ToolStripButton>("propertyicon", toolStripButtonProperty));
				wp_icons.Add(new KeyValuePair<string, ToolStripButton>("secureicon", toolStripButtonSecure));

				foreach (KeyValuePair<string, ToolStripButton> pair in wp_icons)
				{
					if (guiManager.WorkPlace.ActiveIcons.ContainsKey(pair.Key))
					{
						Icon icon = guiManager.WorkPlace.ActiveIcons[pair.Key];
						// Icon.ToBitmap makes a Bitmap from the icon, because a ToolStripButton
						// takes an Image.
						if (icon != null) pair.Value.Image = icon.ToBitmap();
					}
				}
			}
			
		}

		/// <summary>
		/// Re-localizes this control first and then re-raises the event with this control as the
		/// sender, so listeners above see the change only after the tab has already been updated.
		/// </summary>
		void control_OnLanguageChanged(object sender, LanguageChangedArgument e)
		{
			((IControlLocalizable)this).Localize(e.LocalizeParameters);
			(this as IControlLocalizator).Rise_OnLanguageChanged(this, e);
		}

		/// <summary>
		/// Closing the hosting form reports the document as closed. Init attaches this handler only
		/// when the control already sits on a form.
		/// </summary>
		void ParentForm_FormClosed(object sender, FormClosedEventArgs e)
		{
			Rise_OnClose(new DocumentArgs(document_));
		}

		/// <summary>
		/// A form close goes through the same OnBeforeClose veto as the Close button, but with no
		/// message box. A listener that cancels keeps the form open through e.Cancel.
		/// </summary>
		void ParentForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			
			DocumentCancelArgs args = new DocumentCancelArgs(document_);
			Rise_OnBeforeClose(args);
			e.Cancel = args.Cancel;
		}


		/// <summary>
		/// округить все кнопки в соответстви€ с правами пользовател€
		/// </summary>
		protected void AlignButtons()
		{
		  // Each button ends up enabled only if it was enabled before and the matching permission
		  // is granted. Delete needs AllowDelete; Report and the three exports need AllowRead;
		  // Property needs AllowWrite; Secure needs AllowPermissionChange; the status control
		  // needs AllowStatusChange. Because of the AND, this method can only disable buttons and
		  // never turns one back on. Close is never affected.
		  if (current_wp_allows != null)
		  {
			  this.toolStripButtonDelete.Enabled = this.toolStripButtonDelete.Enabled && current_wp_allows.AllowDelete;
			  this.toolStripButtonReport.Enabled = this.toolStripButtonReport.Enabled && current_wp_allows.AllowRead;
			  this.toolStripButtonXMLExport.Enabled = this.toolStripButtonXMLExport.Enabled && current_wp_allows.AllowRead;
			  this.toolStripButtonExportExcel.Enabled = this.toolStripButtonExportExcel.Enabled && current_wp_allows.AllowRead;
			  this.toolStripButtonExportWord.Enabled = this.toolStripButtonExportWord.Enabled && current_wp_allows.AllowRead;
			  this.toolStripButtonProperty.Enabled = this.toolStripButtonProperty.Enabled && current_wp_allows.AllowWrite;
			  this.toolStripButtonSecure.Enabled = this.toolStripButtonSecure.Enabled && current_wp_allows.AllowPermissionChange;
			  this.documentStatusControlSTDCurrency.Enabled = this.documentStatusControlSTDCurrency.Enabled && current_wp_allows.AllowStatusChange;
		  }
		}



		/// <summary>
		/// метод загрузки с документом в режиме только для чтения
		/// </summary>
		public override void Init(IGUIManager guiManager, IDocument document)
		{
			// With no readOnly argument, the control opens the document read-only.
			Init(guiManager,document, true);
		}

		/// <summary>
		/// метод загрузки с документом
		/// </summary>
		/// <param name="document"></param>
		public override void Init(IGUIManager guiManager, IDocument document, bool readOnly)
		{
			// Icons are applied before the permission check, so they are set even when the load
			// aborts below.
			setIcons(guiManager);
            // The workplace permissions are read here, before anything else is set up.
            if (guiManager.WorkPlace != null) current_wp_allows = guiManager.WorkPlace.GetDocumentAllows(document);
			// Without read permission, the control reports the document as closed, removes itself
			// from its parent and skips all other setup. Nothing is subscribed and OnOpen is not
			// raised.
			if (current_wp_allows != null && !current_wp_allows.AllowRead)
			{
				Rise_OnClose(new DocumentArgs(document));
				this.Parent?.Controls.Remove(this);
				return;
			}

			// A missing write permission forces read-only even when the caller passed readOnly
			// false. The forced value is what the base and every inner control receive below.
			if (current_wp_allows != null && !current_wp_allows.AllowWrite)
			{
				readOnly = true;
			}

			base.Init(guiManager,document, readOnly);

			// The base is already initialized at this point. For a document of any other type the
			// control just stays uninitialized, which also makes LoadDocument ignore later
			// Document assignments.
			if (!(document is BELLERIA.BLL.Objects.STDCurrency.Document))
			{
				initialized_ = false;
				return;
			}

			// The event processor has to be initialized before SubScribe_Document, because every
			// subscribe method forwards to it.
			document_typed = (BELLERIA.BLL.Objects.STDCurrency.Document)document;
			// Init Event Processor
			initEventProcessor();
			// вызываем событие настройки подписчика контрола
			SubScribe_Document(this, document_);

			// Listeners can cancel opening through OnBeforeOpen. On a veto, the Reason is shown if
			// present, OnClose is raised, and the hosting form is closed if there is one. OnOpen
			// is never raised in that case.
			DocumentCancelArgs args = new DocumentCancelArgs(document_);
			Rise_OnBeforeOpen(args);
			// если нужно отменить открытие документа
			if (args.Cancel)
			{
				if (!string.IsNullOrWhiteSpace(args.Reason))
				{
					MessageBox.Show(args.Reason, Application.ProductName,
												MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
				initialized_ = false;
				Rise_OnClose(new DocumentArgs(document_));
				if (this.FindForm() != null)
					this.FindForm().Close();
				return;
			}

			// The hosting form is looked up now, so closing hooks exist only if the control was
			// placed on a form before Init ran.
			if (this.FindForm() != null)
			{
				this.FindForm().FormClosing += ParentForm_FormClosing;
				this.FindForm().FormClosed += ParentForm_FormClosed;
			}

			
			///инициализируем субсисему контрола строки  оллекции STDCurrencyMain
		   control_STDCurrencyMain.Init(guiManager, document_typed.STDCurrencyMainCollection, this, readOnly, true);
		   ((IActiveItem)this.control_STDCurrencyMain).OnItemSelect += new ActiveItemHandler(Common_OnItemSelect);
			///инициализируем субсисему контрола документа
			this.documentControlMain.Init(guiManager,
						document, readOnly);
			////инициализируем субсисему контрола состо€нии документа
			this.documentStatusControlSTDCurrency.Init(document, guiManager, readOnly);
			///подписываемс€ на событи€
			document_.OnBeforeStatusChange += new
					BELLERIA.BLL.Document.Events.DocumentStatusCancelEvent(document__OnBeforeStatusChange);
			// Any completed status change is reported as closing the document; see
			// document__OnStatusChange.
			document_.OnStatusChange += new
					BELLERIA.BLL.Document.Events.DocumentStatusEvent(document__OnStatusChange);
			// локализаци€
			control_STDCurrencyMain.ShowData();
			((IControlLocalizable)this).Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));

			//округлить все кнопки в соответсвии с правами пользовател€
			AlignButtons();

			// The workplace custom object "BigTabsInDocument" doubles the tab header font only
			// when it is present and unboxes to true. For example, 8.25 pt becomes 16.5 pt.
			if (!DesignMode)
			{
				bool doParseCustomObject = false;
				object customObject = ((IFDCustomObjects)this.manager_).CustomObject("BigTabsInDocument");
				if (customObject != null)
				{
					if ((bool)customObject)
					{
						doParseCustomObject = true;
					}
				}

				Font parentDefaultFont = null;
				if (doParseCustomObject)
				{
					// The inner control's font is read before the tab font changes and assigned
					// back afterwards. This pins the old size on that control so the doubled font
					// does not reach it through Windows Forms font inheritance.
					parentDefaultFont = this.control_STDCurrencyMain.Font;
					this.tabControlSTDCurrency.Font = new Font(tabControlSTDCurrency.Font.FontFamily,
						tabControlSTDCurrency.Font.Size * 2, tabControlSTDCurrency.Font.Style);
					this.control_STDCurrencyMain.Font = parentDefaultFont;
				}
			}

			// OnOpen is raised only after every inner control is initialized, localized and
			// permission-aligned.
			Rise_OnOpen(new DocumentArgs(document_));
		}

		/// <summary>
		/// Before a status change, the control asks its listeners whether the document window may
		/// close. A change that is already cancelled, and not marked as closing, is left alone. A
		/// veto from OnBeforeClose shows its Reason and cancels the status change.
		/// </summary>
		private void document__OnBeforeStatusChange(object sender,
			BELLERIA.BLL.Document.Events.DocumentStatusCancelArgs e)
		{
			if (e.Cancel && !e.Close)
				return;
			DocumentCancelArgs args = new DocumentCancelArgs(document_);
			Rise_OnBeforeClose(args);
			//если запрешено закрывать окно документа
			if (args.Cancel)
			{
				if (!string.IsNullOrWhiteSpace(args.Reason))
				{
					MessageBox.Show(args.Reason);
				}
				e.Cancel = true;
				return;
			}
		}

		/// <summary>
		/// After a status change, OnClose is raised with the current document.
		/// </summary>
		private void document__OnStatusChange(object sender,
			BELLERIA.BLL.Document.Events.DocumentStatusArgs e)
		{
			Rise_OnClose(new DocumentArgs(document_));
		}

		#region Toolstrip plugins
		/// <summary>
		/// Routes a selection from the inner control to the toolbar plugin logic by the kind of
		/// object that was selected; any other kind removes the plugin buttons.
		/// Application.DoEvents processes pending window messages so the rebuilt toolbar is painted
		/// before the handler returns.
		/// </summary>
		protected void Common_OnItemSelect(object sender, ActiveItemArgument e)
		{
			switch (e.ActionType)
			{
					case ActiveItemArgument.ActiveItemType.IRowControl:
					{
						IRowControl rowControl = (IRowControl)e.ActionObject;
						SetRow(rowControl);
						Application.DoEvents();
						break;
					}
					case ActiveItemArgument.ActiveItemType.IRowCollectionControl:
					{
						IRowCollectionControl rowCollectionControl = (IRowCollectionControl)e.ActionObject;
						SetRowCollection(rowCollectionControl);
						Application.DoEvents();
						break;
					}
					case ActiveItemArgument.ActiveItemType.IDocumentControl:
					{
						SetDocumentControl();
						break;
					}
				default:
				{
					clearToolTip();
					break;
				}

			}
		}

		/// <summary>
		/// Keeps the toolbar plugin buttons in line with the selected row. A null control clears
		/// the buttons and forgets the row. Any collection selection is dropped. Buttons are
		/// rebuilt only when the row type differs from the last row's type. For example, selecting
		/// row A1 of type A adds A's actions; then A2 adds nothing; then B1 clears the buttons and
		/// adds B's actions.
		/// </summary>
		private void SetRow(IRowControl row_control)
		{
		  if (row_control == null)
		  {
			  this.clearToolTip();
			  last_row = null;
			  last_row_control = null;
			  return;
		  }

		  if (last_row_collection != null)
			  clearToolTip();

		  last_row_collection = null;
		  last_row_collection_control = null;

		  if (last_row != null)
			 if(last_row.TypeName != row_control.Row.TypeName)
			 {
				 clearToolTip();
				 last_row_collection = null;
			 }

		  // With no row actions registered for any type, only the selection state is updated.
		  if (action_row.Count <= 0)
			  return;

		  if (action_row.ContainsKey(row_control.Row.TypeName) && (last_row == null || last_row.TypeName != row_control.Row.TypeName))
		  {
			  foreach (IGUIRowAction action in action_row[row_control.Row.TypeName])
			  {
				  var item = toolStrip1.Items.Add(action.Name, action.GetIcon());
				  item.ToolTipText = action.Caption;
				  item.DisplayStyle = ToolStripItemDisplayStyle.Image;
				  item.Tag = action;
				  item.Click += rowAction_item_Click;
				  // Visibility is computed once, from the row that caused the buttons to be added.
				  // The Tag carries the action so the click handler can find it.
				  if (!action.IsActivate(row_control.Row, row_control))
					  item.Visible = false;
			  }
		  }

		  last_row = row_control.Row;
		  last_row_control = row_control;


		}

		/// <summary>
		/// Runs a document-level plugin action taken from the button's Tag, inline rather than as a
		/// dialog. If the action asks to close, this goes through the Close button handler, so the
		/// OnBeforeClose veto still applies.
		/// </summary>
		private void documentAction_item_Click(object sender, EventArgs e)
		{

			ToolStripItem item = (ToolStripItem)sender;
			IGUIDocumentAction action = (IGUIDocumentAction)item.Tag;

			if (action == null)
				return;

			action.DialogStyle = false;
			action.Init(base.guiManager_, base.manager_, this.Document, this, base.readOnly_);
			action.RunAction();
			if (action.CloseEvent)
			{
				toolStripButtonClose_Click(this, new EventArgs());
				return;
			}
		}

		/// <summary>
		/// Runs a row-collection plugin action with the collection and control that were last
		/// selected. Like the other action handlers, a close request goes through the Close button
		/// handler.
		/// </summary>
		private void rowCollectionAction_item_Click(object sender, EventArgs e)
		{

			ToolStripItem item = (ToolStripItem)sender;
			IGUIRowCollectionAction action = (IGUIRowCollectionAction)item.Tag;

			if (action == null)
				return;
			
			action.DialogStyle = false;
			action.Init(base.guiManager_, base.manager_, this.last_row_collection, null, this.last_row_collection_control,
					base.readOnly_);
			action.RunAction();
			if (action.CloseEvent)
			{
				toolStripButtonClose_Click(this, new EventArgs());
				return;
			}
		}

		/// <summary>
		/// Runs a row plugin action with the last selected row and its control, in the current
		/// read-only mode of the tab.
		/// </summary>
		private void rowAction_item_Click(object sender, EventArgs e)
		{

			ToolStripItem item = (ToolStripItem)sender;
			IGUIRowAction action = (IGUIRowAction)item.Tag;

			if (action == null)
				return;
			
			action.DialogStyle = false;
			action.Init(base.guiManager_, base.manager_, last_row, this.last_row_control,
				base.readOnly_);
				action.RunAction();
			if (action.CloseEvent)
			{
				toolStripButtonClose_Click(this, new EventArgs());
				return;
			}
		}

		/// <summary>
		/// Removes items from the end of the toolbar until only the fixed items remain. For
		/// example, with 14 items the last 3 are removed. Only the row-action click handler is
		/// detached on removal.
		/// </summary>
		private void  clearToolTip()
		{
			while (toolStrip1.Items.Count > this.toolStripItemsCount)
			{
				ToolStripItem item = toolStrip1.Items[toolStrip1.Items.Count - 1];
				if (item.Tag is IGUIRowAction)
				{
					item.Click -= new EventHandler(this.rowAction_item_Click);
				}
				toolStrip1.Items.Remove(item);
			}
		}

		/// <summary>
		/// Does the same for row collections as SetRow does for rows. Reselecting the collection
		/// that is already current returns at once and keeps its buttons. A different collection,
		/// or a previous row selection, clears the toolbar first. Buttons are looked up by the
		/// control's TypeName.
		/// </summary>
		private void SetRowCollection(IRowCollectionControl row_collection_control)
		{
			if (row_collection_control == null)
			{
				this.clearToolTip();
				last_row_collection = null; last_row = null;
				return;
			}

			if (last_row_collection != null)
			{
				if (!last_row_collection.Equals(row_collection_control.RowCollection))
				{
					clearToolTip();
					last_row_collection = null;
				}
				else 
					return;
			}

			if (last_row != null) this.clearToolTip();
			// Selecting a collection forgets the current row, so the next row selection rebuilds
			// that row's buttons.
			last_row = null;
			this.last_row_collection = row_collection_control.RowCollection;
			this.last_row_collection_control = row_collection_control;
		
			if (action_rowcollection.Count <= 0)
				return;

			if (action_rowcollection.ContainsKey(row_collection_control.TypeName))
			{
				foreach (IGUIRowCollectionAction action in action_rowcollection[row_collection_control.TypeName])
				{
					var item = toolStrip1.Items.Add(action.Name, action.GetIcon());
					item.ToolTipText = action.Caption;
					item.DisplayStyle = ToolStripItemDisplayStyle.Image;
					item.Tag = action;
					item.Click += rowCollectionAction_item_Click;
					if (!action.IsActivate(row_collection_control.RowCollection, row_collection_control))
						item.Visible = false;
				}
			}
		}
		private void SetDocumentControl()
	{
	}
		#endregion
		/// <summary>
		/// событие входа в закладку
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void tabPageSTDCurrencyMain_Enter(object sender, EventArgs e)
		{
			// Entering the page resets both selections, which removes every plugin button, and
			// then redraws the collection data.
			SetRow(null);
			SetRowCollection(null);
			control_STDCurrencyMain.ShowData(true);
		}

		/// <summary>
		/// Saves the document when the header page asks for it, unless an OnBeforeSave listener
		/// vetoes the save. OnSave is raised only when SaveDocumentDefinition reports success.
		/// </summary>
		private void documentControlMain_OnSave(object sender, System.ComponentModel.CancelEventArgs e)
		{
			DocumentCancelArgs args = new DocumentCancelArgs(document_);
			Rise_OnBeforeSave(args);
			//если нужно отменить сохранени€
			if (args.Cancel)
			{
				if (!string.IsNullOrWhiteSpace(args.Reason))
				{
					MessageBox.Show(args.Reason);
				}
				return;
			}
			if (document_.SaveDocumentDefinition())
				Rise_OnSave(new DocumentArgs(document_));
		}


		/// <summary>
		/// обработка событи€ удалени€
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void toolStripButtonDelete_Click(object sender, EventArgs e)
		{
			
			// A delete first passes the OnBeforeDelete veto, then the user must confirm with Yes.
			// The document is deleted by type name and ID, and OnDelete is raised only when the
			// manager reports success.
			DocumentCancelArgs args = new DocumentCancelArgs(document_);
			Rise_OnBeforeDelete(args);
			//если нужно отменить удаление документа
			if (args.Cancel)
			{
				if (!string.IsNullOrWhiteSpace(args.Reason))
				{
					MessageBox.Show(args.Reason);
				}
				return;
			}

			DialogResult result = MessageBox.Show(string.Format(Resource.MESSAGE_DELETE, document_.Summary),
				Resource.CAPTION_DELETE, MessageBoxButtons.YesNo);

			if (result == DialogResult.No)
				return;
					
			if (manager_.DocumentDelete(document_.TypeName,document_.DocumentID))
				Rise_OnDelete(new DocumentArgs(document_));
		}
		private void toolStripButtonClose_Click(object sender, EventArgs e)
		{

					
			// The Close path raises OnBeforeClose and then OnClose. This handler does not close
			// any form itself; it only notifies listeners. Plugin actions that request a close
			// also go through here.
			DocumentCancelArgs args = new DocumentCancelArgs(document_);
			Rise_OnBeforeClose(args);
			//если нужно отменить закрытие документа
			if (args.Cancel)
			{
				if (!string.IsNullOrWhiteSpace(args.Reason))
				{
					MessageBox.Show(args.Reason);
				}
				return;
			}
			Rise_OnClose(new DocumentArgs(document_));
		}
		private void toolStripButtonProperty_Click(object sender, EventArgs e)
		{
         	 			// CheckOnClick has already flipped Checked by the time Click fires.
         	 			// Checked inserts the header page as the first tab and selects it;
         	 			// unchecked removes the page. The designer never adds this page, so it
         	 			// starts hidden.
         	 			if (toolStripButtonProperty.Checked)
			 			{
							tabControlSTDCurrency.TabPages.Insert(0, tabPageDocument);
							tabControlSTDCurrency.SelectedIndex = 0;
			 			}
			 			else
			 			{
			 				tabControlSTDCurrency.TabPages.Remove(tabPageDocument);
			 			}
		}
		private void toolStripButtonXMLExport_Click(object sender, EventArgs e)
		{
			saveFileDialogMain.AddExtension = true;
			//Ётот флаг используетс€ дл€ провер ки наличи€ файла и возникновени€  
			//сообщений при попытке записи в существующий файл          
			saveFileDialogMain.CreatePrompt = false;
			// OverwritePrompt makes the dialog ask before replacing an existing file, and
			// CheckPathExists rejects folders that do not exist.
			saveFileDialogMain.OverwritePrompt = true;
			saveFileDialogMain.CheckPathExists = true;
			//Ќаборы возможных расширений  
			saveFileDialogMain.DefaultExt = "xml";
			saveFileDialogMain.Filter = Resource.CAPTION_XML_FILES + " (*.xml)|*.xml";
			// The default file name is built from the type name and id, for example a document
			// with TypeName "STDCurrency" and id 42 gives "STDCurrency_42.xml".
			saveFileDialogMain.FileName = Document.TypeName + "_" + Document.DocumentID.ToString() + ".xml";
			//ѕолучить окно, отображаемое в данный момент  
			if (saveFileDialogMain.ShowDialog() == DialogResult.OK)
			{
				// LoadAll runs before SaveXML so the file holds the whole document. Any failure of
				// either call is shown as a message and leaves the control unchanged.
				try
				{
					// надо-таки догрузить документ,
					document_typed.LoadAll();
                	Document.SaveXML(saveFileDialogMain.FileName);
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message);
				}
			}
		}
		private void toolStripButtonExportExcel_Click(object sender, EventArgs e)
		{
			saveFileDialogMain.AddExtension = true;
			//Ётот флаг используетс€ дл€ проверки наличи€ файла и возникновени€  
			//сообщений при попытке записи в существующий файл          
			saveFileDialogMain.CreatePrompt = false;
			saveFileDialogMain.OverwritePrompt = true;
			saveFileDialogMain.CheckPathExists = true;
			//Ќаборы возможных расширений  
			saveFileDialogMain.DefaultExt = "xls";
			saveFileDialogMain.Filter = Resource.CAPTION_EXCEL_FILES + " (*.xls)|*.xls";
			// The file name is reset, so a name from an earlier export does not carry over.
			saveFileDialogMain.FileName = "";
			//ѕолучить окно, отображаемое в данный момент  
			if (saveFileDialogMain.ShowDialog() == DialogResult.OK)
			{
				try
				{
					Report report = new Report();
					List<BELLERIA.BLL.Objects.STDCurrency.Document> documents =
						new List<BELLERIA.BLL.Objects.STDCurrency.Document>();
                    // надо-таки догрузить документ,
                        document_typed.LoadAll();
					documents.Add(document_typed);
						// The Excel, Word and printed reports all use the same embedded RDLC
						// template and the data set name "DSSTDCurrency"; that name has to match
						// the data set the template declares.
						report.Init(document_typed, "FD.GUI.Win.Objects.STDCurrency.Report.STDCurrencyReport.rdlc",
						    "DSSTDCurrency", documents);
					// LocalReport.Render returns the rendered file as a byte array. It is written
					// to the chosen path, and the file is then opened through the shell with the
					// application registered for its extension. A failure to launch is ignored, so
					// the saved file remains even when nothing opens it.
					MemoryStream ms = new MemoryStream(report.ReportViewer.LocalReport
						.Render("Excel"));
					FileStream fs = File.Create(saveFileDialogMain.FileName);
					ms.WriteTo(fs);
					fs.Close();
					ms.Close();
					Process process = new Process();
					process.StartInfo.FileName = saveFileDialogMain.FileName;
					process.StartInfo.UseShellExecute = true;
					try
					{
						process.Start();
					}
					catch
					{
					}
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message);
				}
			}
		}
		private void toolStripButtonExportWord_Click(object sender, EventArgs e)
		{

			saveFileDialogMain.AddExtension = true;
			//Ётот флаг используетс€ дл€ проверки наличи€ файла и возникновени€  
			//сообщений при попытке записи в существующий файл          
			saveFileDialogMain.CreatePrompt = false;
			saveFileDialogMain.OverwritePrompt = true;
			saveFileDialogMain.CheckPathExists = true;
			//Ќаборы возможных расширений  
			saveFileDialogMain.DefaultExt = "doc";
			saveFileDialogMain.Filter = Resource.CAPTION_WORD_FILES + " (*.doc)|*.doc";
			// The Word export follows the same steps as the Excel export, except that the report
			// is rendered in the "Word" format and saved with a .doc extension.
			saveFileDialogMain.FileName = "";
			//ѕолучить окно, отображаемое в данный момент  
			if (saveFileDialogMain.ShowDialog() == DialogResult.OK)
			{
				try
				{
					Report report = new Report();
					List<BELLERIA.BLL.Objects.STDCurrency.Document> documents =
						new List<BELLERIA.BLL.Objects.STDCurrency.Document>();
                        // надо-таки догрузить документ,
                        document_typed.LoadAll();
					documents.Add(document_typed);
					report.Init(document_typed, "FD.GUI.Win.Objects.STDCurrency.Report.STDCurrencyReport.rdlc",
						    "DSSTDCurrency", documents);
					MemoryStream ms = new MemoryStream(report.ReportViewer.LocalReport
						.Render("Word"));
					FileStream fs = File.Create(saveFileDialogMain.FileName);
					ms.WriteTo(fs);
					fs.Close();
					ms.Close();
					Process process = new Process();
					process.StartInfo.FileName = saveFileDialogMain.FileName;
					process.StartInfo.UseShellExecute = true;
					try
					{
						process.Start();
					}
					catch
					{
					}
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message);
				}
			}
		}
		private void toolStripButtonReport_Click(object sender, EventArgs e)
		{
						// Shows the same report template in a dialog instead of writing a file.
						// The data list holds only this one document, fully loaded first.
						Report report = new Report();
						List<BELLERIA.BLL.Objects.STDCurrency.Document> documents = new List<BELLERIA.BLL.Objects.STDCurrency.Document>();
                        // надо-таки догрузить документ,
                        document_typed.LoadAll();
						documents.Add(document_typed);
						report.Init(document_typed, "FD.GUI.Win.Objects.STDCurrency.Report.STDCurrencyReport.rdlc",
							"DSSTDCurrency", documents);
						report.ShowDialog();
		}
		private void toolStripButtonSecure_Click(object sender, EventArgs e)
		{
		// The rights designer opens only when the document's ACL flag is set; otherwise the button
		// does nothing. The form that hosts this control becomes the owner of the rights dialog.
		if (document_.Permissions.ACL)
					{
			BELLERIA.GUI.Win.Common.ObjectRights.FormDesignerProvider pr = new BELLERIA.GUI.Win.Common.ObjectRights.FormDesignerProvider(document_,
                      this.FindForm(), document_.TypeName);
			pr.Run();
		}
		}


		/// <summary>
		/// The "STDCurrencyMain" part gets its own row control; every other part name goes to the base
		/// class. Any control that can be localized is hooked up, so a language change in a row
		/// re-localizes the whole tab.
		/// </summary>
		public override IRowControl GetPieceRowControl(string name)
		{
			IRowControl retObject = null;

		 switch (name)
		 {
			case "STDCurrencyMain":
			{
				retObject = new STDCurrencyMainRowControl();
				break;
			}
		 
		 }

		 if (retObject == null)
		 {
			 // Asks the base class for any part name not handled above.
			 retObject = base.GetPieceRowControl(name);
		 }

		 if (retObject is IControlLocalizator)
		 {
			 (retObject as IControlLocalizator).OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(result_OnLanguageChanged);
		 }
			return retObject;
		}

		/// <summary>
		/// обработчик событи€ смены €зыка строку в контроле
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void result_OnLanguageChanged(object sender, LanguageChangedArgument e)
		{
			((IControlLocalizable)this).Localize(e.LocalizeParameters);
			(this as IControlLocalizator).Rise_OnLanguageChanged(this, e);
		}


		// метод  инициализации обработчика событий контрола
		protected void initEventProcessor()
		{
			// Gives the event processor the managers and this control. The subscribe and
			// unsubscribe overrides below all forward to the processor, so it must be initialized
			// first.
			this.event_processor.Init(manager_, guiManager_, this);
		}

		// метод подписки на событи€ документа
		public override void SubScribe_Document(IDocumentControl documentControl, BELLERIA.BLL.Document.IDocument document)
		{
			// Document, field, row and collection subscriptions are all handled by the event
			// processor; this control only passes them on.
			event_processor.SubScribe_Document(documentControl, document);
		}

		// метод отписки от событий документа
		public override void  UnSubScribe_Document(IDocumentControl documentControl, BELLERIA.BLL.Document.IDocument document)
		{
			event_processor.UnSubScribe_Document(documentControl, document);		
		}

		// метод подписки на событи€ пол€
		public override void SubScribe_Field(BELLERIA.BLL.Document.IRow row, 
		    BELLERIA.GUI.Win.Fields.IFieldControl fieldControl, BELLERIA.BLL.Document.IField field)
		{
			event_processor.SubScribe_Field(row, fieldControl, field);
		}

		// метод подписки на событи€ коллекции строк
		public override void SubScribe_RowCollectionControl(BELLERIA.BLL.Document.IRowCollection rowCollection,
			IRowCollectionControl rowControl)
		{
			event_processor.SubScribe_RowCollectionControl(rowCollection, rowControl);
		}

		// метод подписки на событи€ строки
		public override void SubScribe_RowControl(BELLERIA.BLL.Document.IRow row, IRowControl rowControl)
		{
			event_processor.SubScribe_RowControl(row, rowControl);
		}

		// метод отписки от событий Ётого пол€
		public override void UnSubScribe_Field(BELLERIA.BLL.Document.IRow row,
		BELLERIA.GUI.Win.Fields.IFieldControl fieldControl, BELLERIA.BLL.Document.IField field)
		{
			event_processor.UnSubScribe_Field(row, fieldControl, field);
		}

		// метод отписки от событий такой коллекции строк
		public override void UnSubScribe_RowCollectionControl(BELLERIA.BLL.Document.IRowCollection rowCollection,
			IRowCollectionControl rowControl)
		{
			event_processor.UnSubScribe_RowCollectionControl(rowCollection, rowControl);
		}

		// метод отписки от событий такой строки
		public override void UnSubScribe_RowControl(BELLERIA.BLL.Document.IRow row, IRowControl rowControl)
		{
			event_processor.UnSubScribe_RowControl(row, rowControl);
		}

		#region Локализаци€
		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			// Captions, resources and the form title are refreshed only when LocalizeInterface is
			// set. The status control, the header control and the inner collection control are
			// localized every time.
			if (localizeParameters.LocalizeInterface)
			{

			  // The caption table is cleared first, so a repeated localization starts from an
			  // empty table instead of adding the key again.
			  typeNameCaption_.Clear();
			  // Both cultures add the same caption, and for any other culture no caption for
			  // "STDCurrencyMain" is added at all.
			  if (System.Windows.Forms.Application.CurrentCulture.Name == "en-US")
			  {
			    typeNameCaption_.Add("STDCurrencyMain",SystemUtils.StringFromBase64String("0KHQv9GA0LDQstC+0YfQvdC40Log0LLQsNC70Y7Rgg=="));
			  }

			  if (System.Windows.Forms.Application.CurrentCulture.Name == "ru-RU")
			  {
			    typeNameCaption_.Add("STDCurrencyMain",SystemUtils.StringFromBase64String("0KHQv9GA0LDQstC+0YfQvdC40Log0LLQsNC70Y7Rgg=="));
			  }

				// ресурсы объекта
				System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(STDCurrencyObjectControlTab));
				//ресурсы контрола состо€ни€ документа
				documentStatusControlSTDCurrency.StatusControlResource = resources;

				// ресурсы панели всех коллекций строк
				resources.ApplyResources(tabPageSTDCurrencyMain, "tabPageSTDCurrencyMain");
				//ресурсы тулбара 
				resources.ApplyResources(toolStrip1, "toolStrip1");
				resources.ApplyResources(toolStripSeparator1, "toolStripSeparator1");
				resources.ApplyResources(toolStripSeparator2, "toolStripSeparator2");
				resources.ApplyResources(toolStripSeparator3, "toolStripSeparator3");
				resources.ApplyResources(toolStripButtonClose, "toolStripButtonClose");
				resources.ApplyResources(toolStripButtonProperty, "toolStripButtonProperty");
				resources.ApplyResources(toolStripButtonSecure, "toolStripButtonSecure");
				resources.ApplyResources(toolStripButtonDelete, "toolStripButtonDelete");
				resources.ApplyResources(toolStripButtonXMLExport, "toolStripButtonXMLExport");
				resources.ApplyResources(toolStripButtonExportExcel, "toolStripButtonExportExcel");
				resources.ApplyResources(toolStripButtonExportWord, "toolStripButtonExportWord");
				resources.ApplyResources(toolStripButtonReport, "toolStripButtonReport");
				// ресурс панели описани€ документа
				resources.ApplyResources(tabPageDocument, "tabPageDocument");
				// ресурсы заголовка
				try
				{
					// The form title comes from the "$this.Text" resource used as a format string,
					// with the document Summary as {0}. For example, a format of "{0} - card" with
					// Summary "X" gives "X - card". An empty or missing format uses the Summary
					// alone. Any exception, such as one from a null Document, leaves the title as
					// it was.
					Form form = this.FindForm();
					if (form != null)
					{
						string titleFormat = resources.GetString("$this.Text");
						if (!string.IsNullOrWhiteSpace(titleFormat))
							form.Text = string.Format(titleFormat, this.Document.Summary);
						else
							form.Text = this.Document.Summary;
					}
				}
				catch
				{
				}
			}

			((IControlLocalizable)documentStatusControlSTDCurrency).Localize(localizeParameters);
			((IControlLocalizable)documentControlMain).Localize(localizeParameters);
						control_STDCurrencyMain.Localize(localizeParameters);
		}

		/// <summary>
		/// перегрузка дл€ реализации IViewsInfo
		/// </summary>
		/// <param name="ViewName"></param>
		/// <returns></returns>
		StringDictionary IViewsInfo.GetViewColumns(string ViewName)
		{
			// формируем список колонок обской представлени€ всех строк
			// можно конечно и брать данные при построении представлени€, но фиг его знает
			// какие колонки нужно видеть, а какие - нет
			StringDictionary viewColumns = new StringDictionary();
			// Returns the same six captioned columns whatever view name is passed.
			// StringDictionary keys are not case-sensitive, and adding a key that is already
			// present throws.
			viewColumns.Add("Document_Name", resources_local.GetString("ROWVIEW.DOCUMENT_NAME"));
			viewColumns.Add("Document_Description", 
				resources_local.GetString("ROWVIEW.DOCUMENT_DESCRIPTION"));
			viewColumns.Add("Document_StatusName", 
				resources_local.GetString("ROWVIEW.DOCUMENT_STATUS_NAME"));
			viewColumns.Add("Row_Description", 
				resources_local.GetString("ROWVIEW.ROW_BRIEF_PRIMARY"));
			viewColumns.Add("Created", 
				resources_local.GetString("ROWVIEW.ROW_CREATED"));
			viewColumns.Add("Changed", 
				resources_local.GetString("ROWVIEW.ROW_CHANGED"));

			return viewColumns;
		}

		/// <summary>
		/// реализаци€ интерфейса IViewsInfo
		/// </summary>
		/// <param name="PartName">им€ части документа дл€ получени€ списка видимых полей</param>
		/// <returns>список</returns>
		StringDictionary IViewsInfo.GetDefaultColumns(string PartName)
		{
			StringDictionary viewColumns = new StringDictionary();

			#region —обственные колонки вида документа
			// Six document columns and five row columns are shared by every part, giving 11
			// columns. The STDCurrencyMain part adds two more, for 13 in total.
			viewColumns.Add("DocumentID", resources_local.GetString("ROWVIEW.DOCUMENT_ID"));
			viewColumns.Add("Document_TypeName",
				resources_local.GetString("ROWVIEW.DOCUMENT_TYPENAME"));
			viewColumns.Add("Document_Name",
				resources_local.GetString("ROWVIEW.DOCUMENT_NAME"));
			viewColumns.Add("Document_Description",
				resources_local.GetString("ROWVIEW.DOCUMENT_DESCRIPTION"));
			viewColumns.Add("Document_StatusName",
				resources_local.GetString("ROWVIEW.DOCUMENT_STATUS_NAME"));
	  viewColumns.Add("Document_StatusID",
		  resources_local.GetString("ROWVIEW.DOCUMENT_STATUSID"));
			#endregion

			#region —обственные колонки вида кватериии
			viewColumns.Add("RowID",
				resources_local.GetString("ROWVIEW.ROW_ID_PRIMARY"));
			viewColumns.Add("Row_TypeName",
				resources_local.GetString("ROWVIEW.ROW_TYPENAME_PRIMARY"));
			viewColumns.Add("Row_Description",
				resources_local.GetString("ROWVIEW.ROW_BRIEF_PRIMARY"));
			viewColumns.Add("Created",
				resources_local.GetString("ROWVIEW.ROW_CREATED"));
			viewColumns.Add("Changed",
				resources_local.GetString("ROWVIEW.ROW_CHANGED"));

			#endregion

			#region STDCurrencyMain

			// The part-specific columns are added only for the "STDCurrencyMain" part; any other part name
			// gets just the shared document and row columns.
			if (PartName == "STDCurrencyMain")
			{
				viewColumns.Add("Name", resources_local.GetString("STDCurrencyMain_DefView.ViewColumnCaption.Name"));
				viewColumns.Add("CurrencyIntCode", resources_local.GetString("STDCurrencyMain_DefView.ViewColumnCaption.CurrencyIntCode"));
			}
			#endregion STDCurrencyMain

			return viewColumns;
		}

  	/// <summary>
		/// сопоставление имен документов и локализованных форматов заголовков представлени€
		/// </summary>
		/// <returns></returns>
		StringDictionary IViewsInfo.GetDocumentViewColumns()
		{

			
			StringDictionary viewColumns = new StringDictionary();
#region колонки документа
			// Returns 16 document-level columns, including lock, owner and archive fields. Their
			// captions come from DOCUMENTVIEW keys rather than the ROWVIEW keys used by the row
			// views.
			viewColumns.Add("DocumentID",resources_local.GetString("DOCUMENTVIEW.DOCUMENT_ID"));
			viewColumns.Add("Document_Name",
				resources_local.GetString("DOCUMENTVIEW.DOCUMENT_NAME"));
			viewColumns.Add("Document_Description",
				resources_local.GetString("DOCUMENTVIEW.DOCUMENT_DESCRIPTION"));
			viewColumns.Add("Document_TypeName",
				resources_local.GetString("DOCUMENTVIEW.DOCUMENT_TYPENAME"));
			viewColumns.Add("Document_LockUserID",
				resources_local.GetString("DOCUMENTVIEW.DOCUMENT_LOCKUSERID"));
			viewColumns.Add("Document_LockUserName",
				resources_local.GetString("DOCUMENTVIEW.DOCUMENT_LOCKUSERNAME"));
			viewColumns.Add("Document_LockSessionID",
				resources_local.GetString("DOCUMENTVIEW.DOCUMENT_LOCKSESSIONID"));
			viewColumns.Add("Document_Created",
				resources_local.GetString("DOCUMENTVIEW.DOCUMENT_CREATED"));
			viewColumns.Add("Document_Changed",
				resources_local.GetString("DOCUMENTVIEW.DOCUMENT_CHANGED"));
			viewColumns.Add("Document_OwnerDocumentType",
				resources_local.GetString("DOCUMENTVIEW.DOCUMENT_OWNER_DTN"));
			viewColumns.Add("Document_OwnerDocumentID",
				resources_local.GetString("DOCUMENTVIEW.DOCUMENT_OWNER_DOCUMENTID"));
			viewColumns.Add("Document_OwnerPartName",
				resources_local.GetString("DOCUMENTVIEW.DOCUMENT_OWNER_PART"));
			viewColumns.Add("Document_OwnerRowID",
				resources_local.GetString("DOCUMENTVIEW.DOCUMENT_OWNER_ROWID"));
			viewColumns.Add("Document_StatusID",
				resources_local.GetString("DOCUMENTVIEW.DOCUMENT_STATUSID"));
			viewColumns.Add("Document_StatusName",
				resources_local.GetString("DOCUMENTVIEW.DOCUMENT_STATUS"));
			viewColumns.Add("Document_Archived",
				resources_local.GetString("DOCUMENTVIEW.DOCUMENT_ARCHIVED"));
#endregion
			return viewColumns;
		}
		#endregion

		private void tabControlSTDCurrency_Click(object sender, EventArgs e)
		{
		 // Clicking the tab strip while the STDCurrencyMain page is already selected does not raise Enter,
		 // so this repeats the same reset by hand.
		 if (this.tabControlSTDCurrency.SelectedTab.Equals(tabPageSTDCurrencyMain))
		   {
		     tabPageSTDCurrencyMain_Enter(sender, e);
		   }
		}
	}
}
