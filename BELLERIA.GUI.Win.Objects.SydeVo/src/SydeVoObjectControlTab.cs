/*
 * Hosts the editor for one SydeVo document: a toolbar, a status control, a tab per row collection
 * (main and log) and a document header tab that is shown only while the Properties button is
 * checked. Init reads the workplace permissions for the document and lets before-open subscribers
 * veto the opening. If opening goes ahead, it initializes the child controls, hooks the parent
 * form and document status events, localizes, trims buttons by permission and finally raises open.
 * Selecting a row collection or a row adds that type's action buttons after the fixed toolbar
 * items; clearToolTip strips them again, and the last_row and last_row_collection fields record
 * which selection they belong to. All event subscription is delegated to a single SydeVoUIEvents
 * instance.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Diagnostics;
using System.Collections.Specialized;

using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;

using BELLERIA.Common;
using BELLERIA.GUI.Common;
using BELLERIA.BLL.Common;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Win.Common.ObjectRights;
using MessageBox = System.Windows.Forms.MessageBox;

using BELLERIA.GUI.Win.Fields;
using BELLERIA.BLL.Objects.SydeVo;
using Document = BELLERIA.BLL.Objects.SydeVo.Document;

namespace BELLERIA.GUI.Win.Objects.SydeVo
{
	/// <summary>
	/// Объект просмотра и редактирования документа SydeVo.
	/// </summary>
	public partial class SydeVoObjectControlTab : DocumentControlBase, IObjectUISubscriber, IControlLocalizable, IViewsInfo
	{
		#region Resources

		/// <summary>
		/// Used only by the IViewsInfo methods to look up column captions by resource key.
		/// </summary>
		private System.ComponentModel.ComponentResourceManager resources_local = new System.ComponentModel.ComponentResourceManager(typeof(SydeVoObjectControlTab));

		#endregion

		/// <summary>
		/// Отображение в табличную вкладку или интегрированный в документ контрол.
		/// </summary>
		public bool TabbedStyle { get; set; }

		/// <summary>
		/// Matches the item count InitializeComponent puts into toolStrip1 (eight buttons and three
		/// separators). clearToolTip removes only items past this count, so adding or removing a
		/// designer toolbar item without changing it would either leave action buttons behind or
		/// strip fixed buttons.
		/// </summary>
		protected int toolStripItemsCount = 11;
		/// <summary>
		/// Permissions returned by the workplace for the current document, set in Init. While null,
		/// neither Init nor AlignButtons applies any restriction.
		/// </summary>
		IDocumentAllows current_wp_allows = null;

		#region public SydeVo Document
		/// <summary>
		/// Set in Init only after the document passes the SydeVo Document type check. Init reads
		/// the two collections from it, and the export and report handlers call LoadAll on it.
		/// </summary>
		Document document_typed;

		/// <summary>
		/// Типизированный интерфейс документа.
		/// </summary>
		public override IDocument Document
		{
			get
			{
				return base.Document;
			}
			set
			{
				// The value goes into the base first, and LoadDocument runs only after that.
				base.Document = value;
				LoadDocument();
			}
		}
		#endregion

		#region public SydeVoObjectControlTab()
		/// <summary>
		/// Конструктор объекта просмотра и редактирования <see cref="BELLERIA.BLL.Objects.SydeVo.Document"/>.
		/// </summary>
		public SydeVoObjectControlTab()
			: this(null)
		{
		}

		/// <summary>
		/// The manager is stored before InitializeComponent runs, because InitializeComponent reads
		/// this.GUIObjectManager when it constructs the two collection tab controls. The
		/// parameterless constructor passes null here.
		/// </summary>
		public SydeVoObjectControlTab(GUIObjectManager manager)
		{
			GUIObjectManager_ = manager;
			TabbedStyle = true;
			InitializeComponent();

			// In the designer no language wiring is made. At run time, a language change in either
			// collection tab re-localizes this control and is raised again from it.
			if (!this.DesignMode)
			{
				control_SydeVo.OnLanguageChanged += control_OnLanguageChanged;
				control_SydeVo_LOG.OnLanguageChanged += control_OnLanguageChanged;
			}
		}
		#endregion

		/// <summary>
		/// Replaces the images of the eight fixed buttons with icons from the workplace's
		/// ActiveIcons table, looked up by fixed keys such as "deleteicon". A missing key or a null
		/// icon leaves the designer image. Any value stored under these keys must be an Icon,
		/// because it is cast directly. Nothing changes if the manager, its workplace or the table
		/// is null.
		/// </summary>
		private void setIcons(IGUIManager guiManager)
		{
			if (guiManager != null && guiManager.WorkPlace != null && guiManager.WorkPlace.ActiveIcons != null)
			{
				List<KeyValuePair<string, ToolStripButton>> iconlist = new List<KeyValuePair<string, ToolStripButton>>();

				iconlist.Add(new KeyValuePair<string, ToolStripButton>("deleteicon", toolStripButtonDelete));
				iconlist.Add(new KeyValuePair<string, ToolStripButton>("reporticon", toolStripButtonReport));
				iconlist.Add(new KeyValuePair<string, ToolStripButton>("closeicon", toolStripButtonClose));
				iconlist.Add(new KeyValuePair<string, ToolStripButton>("xmlexporticon", toolStripButtonXMLExport));
				iconlist.Add(new KeyValuePair<string, ToolStripButton>("excelexporticon", toolStripButtonExportExcel));
				iconlist.Add(new KeyValuePair<string, ToolStripButton>("wordexporticon", toolStripButtonExportWord));
				iconlist.Add(new KeyValuePair<string, ToolStripButton>("propertyicon", toolStripButtonProperty));
				iconlist.Add(new KeyValuePair<string, ToolStripButton>("secureicon", toolStripButtonSecure));

				foreach (KeyValuePair<string, ToolStripButton> el in iconlist)
				{
					if (guiManager.WorkPlace.ActiveIcons.ContainsKey(el.Key))
					{
						Icon ic = (Icon)guiManager.WorkPlace.ActiveIcons[el.Key];
						
						if (ic != null)
						{
							el.Value.Image = ic.ToBitmap();
						}
					}
				}
			}
		}

		#region private void control_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
		/// <summary>
		/// The collection tab's event is raised again with this control as sender, after this
		/// control has applied the same localize parameters, so this control's own subscribers see
		/// the change.
		/// </summary>
		private void control_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
		{
			((IControlLocalizable)this).Localize(e.LocalizeParameters);
			(this as IControlLocalizator).Rise_OnLanguageChanged(this, e);
		}
		#endregion

		#region private void ParentForm_FormClosed(object sender, FormClosedEventArgs e)
		/// <summary>
		/// Wired in Init only when the control already sits on a form. It turns the form closing
		/// into this control's close notification.
		/// </summary>
		private void ParentForm_FormClosed(object sender, FormClosedEventArgs e)
		{
			Rise_OnClose(new DocumentArgs(this.document_));
		}
		#endregion

		#region private void ParentForm_FormClosing(object sender, FormClosingEventArgs e)
		/// <summary>
		/// Before-close subscribers can veto closing the form; their Cancel flag is copied straight
		/// onto the form's closing arguments.
		/// </summary>
		private void ParentForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			DocumentCancelArgs a = new DocumentCancelArgs(this.document_);
			Rise_OnBeforeClose(a);
			e.Cancel = a.Cancel;
		}
		#endregion

		/// <summary>
		/// Can only disable: each button stays enabled only if it was enabled already and the
		/// matching permission holds. For example, Delete enabled with AllowDelete false becomes
		/// disabled, and a button disabled beforehand stays disabled whatever the permission. The
		/// status control uses AllowStatusChange, Properties uses AllowWrite, Rights uses
		/// AllowPermissionChange, and the export and report buttons use AllowRead.
		/// </summary>
		protected void AlignButtons()
		{
			if (current_wp_allows != null)
			{
				toolStripButtonDelete.Enabled = (toolStripButtonDelete.Enabled && current_wp_allows.AllowDelete);
				toolStripButtonReport.Enabled = (toolStripButtonReport.Enabled && current_wp_allows.AllowRead);
				toolStripButtonXMLExport.Enabled = (toolStripButtonXMLExport.Enabled && current_wp_allows.AllowRead);
				toolStripButtonExportExcel.Enabled = (toolStripButtonExportExcel.Enabled && current_wp_allows.AllowRead);
				toolStripButtonExportWord.Enabled = (toolStripButtonExportWord.Enabled && current_wp_allows.AllowRead);
				toolStripButtonProperty.Enabled = (toolStripButtonProperty.Enabled && current_wp_allows.AllowWrite);
				toolStripButtonSecure.Enabled = (toolStripButtonSecure.Enabled && current_wp_allows.AllowPermissionChange);
				documentStatusControlSydeVo.Enabled = (documentStatusControlSydeVo.Enabled && current_wp_allows.AllowStatusChange);
			}
		}

		/// <summary>
		/// Инициализация контрола, интегрируемого в документ.
		/// </summary>
		/// <param name="guiManager">Указатель на менеджер GUI для документа.</param>
		/// <param name="document">Указатель на документ.</param>
		public override void Init(IGUIManager guiManager, IDocument document)
		{
			// Opens in read-only mode unless the caller uses the three-argument overload.
			Init(guiManager, document, true);
		}

		#region public override void Init(IGUIManager guiManager, IDocument document, bool readOnly)
		/// <summary>
		/// Инициализация контрола, интегрируемого в документ.
		/// </summary>
		/// <param name="guiManager">Указатель на менеджер GUI для документа.</param>
		/// <param name="document">Указатель на документ.</param>
		/// <param name="readOnly">Признак "только чтение".</param>
		public override void Init(IGUIManager guiManager, IDocument document, bool readOnly)
		{
			// Icons are applied before the permission check, so they are set even when the control
			// then removes itself.
			setIcons(guiManager);

			// guiManager must not be null here, since its WorkPlace is read without a check.
			// Without a workplace, current_wp_allows keeps its earlier value.
			if (guiManager.WorkPlace != null)
				current_wp_allows = guiManager.WorkPlace.GetDocumentAllows(document);

			// Without read permission the control raises close and takes itself off its parent
			// without initializing. A null permission object places
			// no restriction.
			if ((current_wp_allows != null) && !current_wp_allows.AllowRead)
			{
				Rise_OnClose(new DocumentArgs(document));
				// A control that has no parent yet is simply not removed.
				Parent?.Controls.Remove(this);
			}
			else
			{
				// Missing write permission forces read-only mode whatever the caller asked for.
				if ((current_wp_allows != null) && !current_wp_allows.AllowWrite)
				{
					readOnly = true;
				}

				// The base is initialized before the type check. A document of another type
				// therefore leaves base state set but initialized_ false, with no child controls,
				// events or form hooks wired.
				base.Init(guiManager, document, readOnly);

				if (!(document is Document))
				{
					initialized_ = false;
					return;
				}

				document_typed = (Document)document;


				// The event processor needs the manager_ and guiManager_ set by base.Init. It is
				// initialized before SubScribe_Document, which delegates to it.
				initEventProcessor();
				SubScribe_Document(this, document_);

				// Subscribers can veto the opening. Their reason, if it has any non-blank text, is
				// shown as a warning; then close is raised and the hosting form is closed before
				// any child control is initialized.
				DocumentCancelArgs da = new DocumentCancelArgs(this.document_);
				Rise_OnBeforeOpen(da);

				if (da.Cancel)
				{
					if (!String.IsNullOrWhiteSpace(da.Reason))
					{
						MessageBox.Show(da.Reason, System.Windows.Forms.Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					}

					initialized_ = false;
					Rise_OnClose(new DocumentArgs(this.document_));
					
					if (FindForm() != null) FindForm().Close();
					return;
				}


				// Form closing and closed events are hooked only if the control is already on a
				// form at this point. If it is placed later, closing the form raises none of this
				// control's close events.
				if (FindForm() != null)
				{
					FindForm().FormClosing += ParentForm_FormClosing;
					FindForm().FormClosed += ParentForm_FormClosed;
				}


				#region Инициализация табличных частей

				// Both collection controls get the same read-only flag and this control as owner.
				// Their selection events feed Common_OnItemSelect, which manages the toolbar's
				// action buttons.
				control_SydeVo.Init(guiManager, document_typed.SydeVoCollection, this, readOnly, true);
				((IActiveItem)control_SydeVo).OnItemSelect += Common_OnItemSelect;

				control_SydeVo_LOG.Init(guiManager, document_typed.SydeVo_LOGCollection, this, readOnly, true);
				((IActiveItem)control_SydeVo_LOG).OnItemSelect += Common_OnItemSelect;

				#endregion

				#region Инициализация шапки документа

				// The header control lives on tabPageDocument, which InitializeComponent does not
				// add to the tab control; it becomes visible only through the Properties button.
				documentControlMain.Init(guiManager, document, readOnly);

				#endregion

				documentStatusControlSydeVo.Init(document, guiManager, readOnly);


				// Hooked only after every child control is initialized, so status events can
				// request closing of a fully built control.
				document_.OnBeforeStatusChange += document__OnBeforeStatusChange;
				document_.OnStatusChange += document__OnStatusChange;


				#region Инициализация представлений строк и состояния формы

				// Only the main collection is loaded here; the log collection loads its data when
				// its tab is entered.
				control_SydeVo.ShowData();
				((IControlLocalizable)this).Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));

				#endregion

				AlignButtons();

				// When the manager's "BigTabsInDocument" custom object is true (it must be a bool
				// when not null), the tab header font doubles; for example, 9 points becomes 18.
				// Child controls left without an explicit font take the font of their container.
				// The two collection controls' fonts are therefore read before the change and
				// assigned back after it, so their contents keep the original size.
				if (!this.DesignMode)
				{
					bool bigTabs = false;
					object customBigTabs = manager_.CustomObject("BigTabsInDocument");

					if (customBigTabs != null)
					{
						if ((bool)customBigTabs)
						{
							bigTabs = true;
						}
					}

					Font fn = null;
					Font lfn = null;

					if (bigTabs)
					{
						fn = control_SydeVo.Font; lfn = control_SydeVo_LOG.Font;
						tabControlSydeVo.Font = new Font(tabControlSydeVo.Font.FontFamily, tabControlSydeVo.Font.Size * 2, tabControlSydeVo.Font.Style);
						control_SydeVo.Font = fn; control_SydeVo_LOG.Font = lfn;
					}
				}

				// Raised last, after permissions, child controls, localization and button states
				// are all in place.
				Rise_OnOpen(new DocumentArgs(this.document_));
			}
		}
		#endregion

		#region private void document__OnBeforeStatusChange(object sender, DocumentStatusCancelArgs e)
		/// <summary>
		/// Runs when nothing has cancelled the status change yet, or when it is cancelled but
		/// marked as a close. In those cases before-close subscribers are asked, and their veto
		/// cancels the status change; for instance Cancel=false with a vetoing subscriber ends with
		/// Cancel=true. A change cancelled without Close returns at once.
		/// </summary>
		private void document__OnBeforeStatusChange(object sender, DocumentStatusCancelArgs e)
		{
			if (e.Cancel && !e.Close)
				return;

			DocumentCancelArgs a = new DocumentCancelArgs(this.document_);
			Rise_OnBeforeClose(a);

			if (a.Cancel)
			{
				if (!String.IsNullOrWhiteSpace(a.Reason))
				{
					MessageBox.Show(a.Reason);
				}

				e.Cancel = true;
			}
		}
		#endregion

		#region private void document__OnStatusChange(object sender, DocumentStatusArgs e)
		/// <summary>
		/// Every completed status change is followed by this control's close notification.
		/// </summary>
		private void document__OnStatusChange(object sender, DocumentStatusArgs e)
		{
			Rise_OnClose(new DocumentArgs(this.document_));
		}
		#endregion

		/// <summary>
		/// Dispatches selection changes from the collection controls. DoEvents lets pending window
		/// messages, such as repaints of the rebuilt toolbar, run before the handler returns. A
		/// document selection calls SetDocumentControl; any selection other than the three listed
		/// kinds only clears the action buttons.
		/// </summary>
		protected void Common_OnItemSelect(object sender, BELLERIA.GUI.GUIEvents.ActiveItemArgument e)
		{
			switch (e.ActionType)
			{
				// Выбрали документ
				case BELLERIA.GUI.GUIEvents.ActiveItemArgument.ActiveItemType.IDocumentControl:
					{
						SetDocumentControl();
						break;
					}
				// Выбрали табличную часть
				case BELLERIA.GUI.GUIEvents.ActiveItemArgument.ActiveItemType.IRowCollectionControl:
					{
						IRowCollectionControl rowCollection = (IRowCollectionControl)e.ActionObject;
						SetRowCollection(rowCollection);
						Application.DoEvents();
						break;
					}
				// Выбрали строку
				case BELLERIA.GUI.GUIEvents.ActiveItemArgument.ActiveItemType.IRowControl:
					{
						IRowControl row = (IRowControl)e.ActionObject;
						SetRow(row);
						Application.DoEvents();
						break;
					}
				// Выбрали поле или иной элемент
				default:
					{
						clearToolTip();
						break;
					}
			}
		}

		#region private void SetRow(IRowControl row_control)
		/// <summary>
		/// A null row clears the action buttons and the row selection. Otherwise any active
		/// collection selection is dropped, and a row of a new type replaces the buttons. Buttons
		/// are added only when no row was selected before or the type differs; for example, rows A
		/// and B of type X add X's buttons once, then a row of type Y replaces them. IsActivate is
		/// checked against the row that was current when the buttons were added.
		/// </summary>
		private void SetRow(IRowControl row_control)
		{
			if (row_control == null)
			{
				clearToolTip();

				this.last_row = null;
				this.last_row_control = null;
			}
			else
			{
				if (last_row_collection != null)
					clearToolTip();

				last_row_collection = null;
				last_row_collection_control = null;

				if (last_row != null)
					if (last_row.TypeName != row_control.Row.TypeName)
					{
						clearToolTip();
						last_row_collection = null;
					}

				// With no row actions registered the method returns here, so last_row and
				// last_row_control are not updated.
				if (action_row.Count <= 0) return;


				if ((action_row.ContainsKey(row_control.Row.TypeName)) && ((last_row == null) || (last_row.TypeName != row_control.Row.TypeName)))
				{
					foreach (IGUIRowAction action in action_row[row_control.Row.TypeName])
					{
						// The action is stored in Tag, and rowAction_item_Click reads it from
						// there when the button is pressed.
						ToolStripItem tsi = (ToolStripItem)toolStrip1.Items.Add(action.Name, action.GetIcon());
						tsi.ToolTipText = action.Caption;
						tsi.DisplayStyle = ToolStripItemDisplayStyle.Image;
						tsi.Tag = action;
						tsi.Click += rowAction_item_Click;

						if (!action.IsActivate(row_control.Row, row_control))
						{
							tsi.Visible = false;
						}

					}
				}



				last_row = row_control.Row;
				last_row_control = row_control;
			}
		}
		#endregion

		#region private void documentAction_item_Click(object sender, EventArgs e)
		/// <summary>
		/// Runs the document action stored in the button's Tag without a dialog. If the action asks
		/// to close, it goes through the Close button path, where before-close subscribers can
		/// still veto.
		/// </summary>
		private void documentAction_item_Click(object sender, EventArgs e)
		{
			ToolStripItem sndr = (ToolStripItem)sender;
			IGUIDocumentAction action = (IGUIDocumentAction)sndr.Tag;
			if (action == null) return;


			action.DialogStyle = false;
			action.Init(guiManager_, manager_, Document, this, readOnly_);

			action.RunAction();

			if (action.CloseEvent)
			{
				toolStripButtonClose_Click(this, new EventArgs());
			}

		}
		#endregion

		#region private void rowCollectionAction_item_Click(object sender, EventArgs e)
		/// <summary>
		/// Acts on the collection and control recorded by SetRowCollection; the row argument is
		/// passed as null.
		/// </summary>
		private void rowCollectionAction_item_Click(object sender, EventArgs e)
		{
			ToolStripItem sndr = (ToolStripItem)sender;
			IGUIRowCollectionAction action = (IGUIRowCollectionAction)sndr.Tag;
			if (action == null) return;


			action.DialogStyle = false;
			action.Init(guiManager_, manager_, last_row_collection, null, last_row_collection_control, readOnly_);

			action.RunAction();

			if (action.CloseEvent)
			{
				toolStripButtonClose_Click(this, new EventArgs());
			}

		}
		#endregion

		#region private void rowAction_item_Click(object sender, EventArgs e)
		/// <summary>
		/// Acts on last_row and last_row_control recorded by SetRow, so the row selected when the
		/// button is clicked is the one acted on.
		/// </summary>
		private void rowAction_item_Click(object sender, EventArgs e)
		{
			ToolStripItem sndr = (ToolStripItem)sender;
			IGUIRowAction action = (IGUIRowAction)sndr.Tag;
			if (action == null) return;


			action.DialogStyle = false;
			action.Init(guiManager_, manager_, last_row, last_row_control, readOnly_);

			action.RunAction();


			if (action.CloseEvent)
			{
				toolStripButtonClose_Click(this, new EventArgs());
			}

		}
		#endregion

		#region private void clearToolTip()
		/// <summary>
		/// Removes toolbar items from the end until only the fixed items remain; for example, 11
		/// fixed items plus 3 action buttons means items 13, 12 and 11 are removed. Row action
		/// buttons have their click handler detached before removal.
		/// </summary>
		private void clearToolTip()
		{
			while (toolStrip1.Items.Count > this.toolStripItemsCount)
			{
				ToolStripItem fromRemoveTsi = toolStrip1.Items[toolStrip1.Items.Count - 1];

				if (fromRemoveTsi.Tag is IGUIRowAction)
				{
					fromRemoveTsi.Click -= rowAction_item_Click;
				}

				toolStrip1.Items.Remove(fromRemoveTsi);
			}
		}
		#endregion

		#region private void SetRowCollection(IRowCollectionControl row_collection_control)
		/// <summary>
		/// A null control clears buttons and selection. Selecting the same collection again returns
		/// without changes, so its buttons are not added twice. A different collection or a
		/// previous row selection clears the existing buttons first. Actions are keyed by the
		/// control's TypeName, whereas rows use the row's TypeName.
		/// </summary>
		private void SetRowCollection(IRowCollectionControl row_collection_control)
		{
			if (row_collection_control == null)
			{
				clearToolTip();

				last_row_collection = null;
				last_row = null;
			}
			else
			{
				if (this.last_row_collection != null)
				{
					if (!last_row_collection.Equals(row_collection_control.RowCollection))
					{
						clearToolTip();
						last_row_collection = null;
					}
					else return;
				}

				if (last_row != null)
					clearToolTip();

				last_row = null;
				last_row_collection = row_collection_control.RowCollection;
				last_row_collection_control = row_collection_control;


				// When no collection actions are registered, the selection is still recorded above
				// even though no buttons are added.
				if (action_rowcollection.Count <= 0) return;

				if (action_rowcollection.ContainsKey(row_collection_control.TypeName))
				{
					foreach (IGUIRowCollectionAction action in action_rowcollection[row_collection_control.TypeName])
					{
						ToolStripItem tsi = (ToolStripItem)toolStrip1.Items.Add(action.Name, action.GetIcon());
						tsi.ToolTipText = action.Caption;
						tsi.DisplayStyle = ToolStripItemDisplayStyle.Image;
						tsi.Tag = action;
						tsi.Click += rowCollectionAction_item_Click;

						if (!action.IsActivate(row_collection_control.RowCollection, row_collection_control))
						{
							tsi.Visible = false;
						}
					}
				}

			}
		}
		#endregion

		#region private void SetDocumentControl()
		private void SetDocumentControl()
		{
		}
		#endregion

		/// <summary>
		/// Entering a tab drops any row or collection selection, which also removes its action
		/// buttons, and then asks the tab's control to show its data again.
		/// </summary>
		private void tabPageSydeVo_Enter(object sender, EventArgs e)
		{
			SetRow(null);
			SetRowCollection(null);

			this.control_SydeVo.ShowData(true);
		}
		private void tabPageSydeVo_LOG_Enter(object sender, EventArgs e)
		{
			SetRow(null);
			SetRowCollection(null);

			this.control_SydeVo_LOG.ShowData(true);
		}

		#region private void documentControlMain_OnSave(object sender, CancelEventArgs e)

		/// <summary>
		/// Before-save subscribers can veto the save, showing a reason if given. OnSave is raised
		/// only when SaveDocumentDefinition reports success.
		/// </summary>
		private void documentControlMain_OnSave(object sender, CancelEventArgs e)
		{
			DocumentCancelArgs a = new DocumentCancelArgs(this.document_);
			Rise_OnBeforeSave(a);

			if (a.Cancel)
			{
				if (!String.IsNullOrWhiteSpace(a.Reason))
				{
					MessageBox.Show(a.Reason);
				}
				return;
			}

			if (document_.SaveDocumentDefinition())
			{
				Rise_OnSave(new DocumentArgs(this.document_));
			}
		}
		#endregion

		#region private void toolStripButtonDelete_Click(object sender, EventArgs e)
		/// <summary>
		/// The order is a before-delete veto, then the user's confirmation naming the document's
		/// Summary, then deletion by type name and ID. OnDelete is raised only when the manager
		/// reports the deletion succeeded.
		/// </summary>
		private void toolStripButtonDelete_Click(object sender, EventArgs e)
		{
			DocumentCancelArgs a = new DocumentCancelArgs(this.document_);
			Rise_OnBeforeDelete(a);

			if (a.Cancel)
			{
				if (!String.IsNullOrWhiteSpace(a.Reason))
				{
					MessageBox.Show(a.Reason);
				}
				return;
			}

			if (MessageBox.Show(String.Format(BELLERIA.Common.ResourceManager.GUI_Win_Object_ResourceManager.GetString("MESSAGE_DELETE"), document_.Summary), BELLERIA.Common.ResourceManager.GUI_Win_Object_ResourceManager.GetString("CAPTION_DELETE"), MessageBoxButtons.YesNo) == DialogResult.No) return;

			if (manager_.DocumentDelete(document_.TypeName, document_.DocumentID))
			{
				Rise_OnDelete(new DocumentArgs(this.document_));
			}
		}
		#endregion

		#region private void toolStripButtonClose_Click(object sender, EventArgs e)
		/// <summary>
		/// This is the single close path; action handlers that request closing call it too. A veto
		/// shows its reason, if any, and leaves the control open.
		/// </summary>
		private void toolStripButtonClose_Click(object sender, EventArgs e)
		{
			DocumentCancelArgs a = new DocumentCancelArgs(this.document_);
			Rise_OnBeforeClose(a);

			if (a.Cancel)
			{
				if (!String.IsNullOrWhiteSpace(a.Reason))
				{
					MessageBox.Show(a.Reason);
				}
				return;
			}

			Rise_OnClose(new DocumentArgs(this.document_));
		}
		#endregion

		#region private void toolStripButtonProperty_Click(object sender, EventArgs e)
		/// <summary>
		/// With CheckOnClick, Checked is already toggled when Click fires. Checking inserts the
		/// header tab first and selects it; unchecking removes it again.
		/// </summary>
		private void toolStripButtonProperty_Click(object sender, EventArgs e)
		{
			if (toolStripButtonProperty.Checked)
			{
				tabControlSydeVo.TabPages.Insert(0, tabPageDocument);
				tabControlSydeVo.SelectedIndex = 0;
			}
			else
			{
				tabControlSydeVo.TabPages.Remove(tabPageDocument);
			}
		}
		#endregion

		#region private void toolStripButtonXMLExport_Click(object sender, EventArgs e)
		private void toolStripButtonXMLExport_Click(object sender, EventArgs e)
		{
			saveFileDialogMain.AddExtension = true;
			saveFileDialogMain.DefaultExt = "xml";
			saveFileDialogMain.Filter = BELLERIA.Common.ResourceManager.GUI_Win_Object_ResourceManager.GetString("CAPTION_XML_FILES") + " (*.xml)|*.xml";
			saveFileDialogMain.CreatePrompt = false;
			saveFileDialogMain.OverwritePrompt = true;
			saveFileDialogMain.CheckPathExists = true;
			// Suggested name is type name, underscore, document ID; for example, ID 42 gives
			// "SydeVo_42.xml".
			saveFileDialogMain.FileName = Document.TypeName + "_" + Document.DocumentID.ToString() + ".xml";

			if (saveFileDialogMain.ShowDialog() == DialogResult.OK)
			{
				try
				{
					// LoadAll runs before writing, presumably so the exported XML holds the
					// complete document. Any error during loading or saving is shown as a message.
					document_typed.LoadAll();
					Document.SaveXML(saveFileDialogMain.FileName);
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message);
				}
			}
		}
		#endregion

		#region private void toolStripButtonExportExcel_Click(object sender, EventArgs e)
		/// <summary>
		/// The export renders the embedded report definition with dataset name "DSSydeVo" over a
		/// one-document list, writes the bytes to the chosen file, then asks the shell to open it.
		/// A failure to open the file is ignored; other failures are shown as a message. The file
		/// name is reset, so no name is suggested.
		/// </summary>
		private void toolStripButtonExportExcel_Click(object sender, EventArgs e)
		{
			saveFileDialogMain.AddExtension = true;
			saveFileDialogMain.DefaultExt = "xls";
			saveFileDialogMain.Filter = BELLERIA.Common.ResourceManager.GUI_Win_Object_ResourceManager.GetString("CAPTION_EXCEL_FILES") + " (*.xls)|*.xls";
			saveFileDialogMain.CreatePrompt = false;
			saveFileDialogMain.OverwritePrompt = true;
			saveFileDialogMain.CheckPathExists = true;
			saveFileDialogMain.FileName = "";

			if (saveFileDialogMain.ShowDialog() == DialogResult.OK)
			{
				try
				{
					Report rep = new Report();
					List<Document> list = new List<Document>();

					document_typed.LoadAll();
					list.Add(document_typed);

					rep.Init(document_typed, "BELLERIA.GUI.Win.Objects.SydeVo.SydeVoReport.rdlc", "DSSydeVo", list);

					System.IO.MemoryStream _Stream = new System.IO.MemoryStream(rep.ReportViewer.LocalReport.Render("Excel"));
					System.IO.FileStream _FileStream =System.IO.File.Create(saveFileDialogMain.FileName);
					_Stream.WriteTo(_FileStream); _FileStream.Close(); _Stream.Close();

					System.Diagnostics.Process process = new System.Diagnostics.Process();
					process.StartInfo.FileName = saveFileDialogMain.FileName;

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
		#endregion

		#region toolStripButtonExportWord_Click(object sender, EventArgs e)
		/// <summary>
		/// Same steps as the Excel export, rendering in Word format instead.
		/// </summary>
		private void toolStripButtonExportWord_Click(object sender, EventArgs e)
		{
			saveFileDialogMain.AddExtension = true;
			saveFileDialogMain.DefaultExt = "doc";
			saveFileDialogMain.Filter = BELLERIA.Common.ResourceManager.GUI_Win_Object_ResourceManager.GetString("CAPTION_WORD_FILES") + " (*.doc)|*.doc";
			saveFileDialogMain.CreatePrompt = false;
			saveFileDialogMain.OverwritePrompt = true;
			saveFileDialogMain.CheckPathExists = true;
			saveFileDialogMain.FileName = "";

			if (saveFileDialogMain.ShowDialog() == DialogResult.OK)
			{
				try
				{
					Report rep = new Report();
					List<Document> list = new List<Document>();

					document_typed.LoadAll();
					list.Add(document_typed);

					rep.Init(document_typed, "BELLERIA.GUI.Win.Objects.SydeVo.SydeVoReport.rdlc", "DSSydeVo", list);

					System.IO.MemoryStream _Stream = new System.IO.MemoryStream(rep.ReportViewer.LocalReport.Render("Word"));
					System.IO.FileStream _FileStream = System.IO.File.Create(saveFileDialogMain.FileName);
					_Stream.WriteTo(_FileStream); _FileStream.Close(); _Stream.Close();

					System.Diagnostics.Process process = new System.Diagnostics.Process();
					process.StartInfo.FileName = saveFileDialogMain.FileName;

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
		#endregion

		#region private void toolStripButtonReport_Click(object sender, EventArgs e)
		/// <summary>
		/// Builds the same one-document report as the exports and shows it in a dialog. No
		/// exception handling here, so any failure leaves this handler.
		/// </summary>
		private void toolStripButtonReport_Click(object sender, EventArgs e)
		{
			Report rep = new Report();
			List<Document> list = new List<Document>();

			document_typed.LoadAll();
			list.Add(document_typed);

			rep.Init(document_typed, "BELLERIA.GUI.Win.Objects.SydeVo.SydeVoReport.rdlc", "DSSydeVo", list);

			rep.ShowDialog();
		}
		#endregion

		#region private void toolStripButtonSecure_Click(object sender, EventArgs e)
		private void toolStripButtonSecure_Click(object sender, EventArgs e)
		{
			// The rights designer opens only when the document's permissions use ACL; otherwise
			// the click does nothing.
			if (document_.Permissions.ACL)
			{
				FormDesignerProvider provider = new FormDesignerProvider(document_, FindForm(), document_.TypeName);
				provider.Run();
			}
		}
		#endregion

		#region public override IRowControl GetPieceRowControl(string name)
		/// <summary>
		/// Maps the part names "SydeVo" and "SydeVo_LOG" to their row controls and falls back to
		/// the base for any other name. Each control returned gets its language change routed to
		/// this control, so every call adds one subscription.
		/// </summary>
		public override IRowControl GetPieceRowControl(string name)
		{
			IRowControl result = null;

			switch (name)
			{
				case "SydeVo": result = new SydeVoRowControl(); break;
				case "SydeVo_LOG": result = new SydeVo_LOGRowControl(); break;
			}

			if (result == null)
			{
				result = base.GetPieceRowControl(name);
			}

			if (result is IControlLocalizator)
			{
				(result as IControlLocalizator).OnLanguageChanged += result_OnLanguageChanged;
			}

			return result;
		}

		/// <summary>
		/// Same handling as control_OnLanguageChanged, for events coming from row controls.
		/// </summary>
		private void result_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
		{
			((IControlLocalizable)this).Localize(e.LocalizeParameters);
			(this as IControlLocalizator).Rise_OnLanguageChanged(this, e);
		}
		#endregion

		/// <summary>
		/// Инициализация процессора событий объекта
		/// </summary>
		protected void initEventProcessor()
		{
			// Must run after base.Init, since it passes manager_ and guiManager_; Init calls it
			// just before the document subscription.
			event_processor.Init(manager_, guiManager_, this);
		}

		/// <summary>
		/// A single processor created with the control; every subscribe and unsubscribe override
		/// below passes straight to it.
		/// </summary>
		protected SydeVoUIEvents event_processor = new SydeVoUIEvents();

		#region Только для событийной модели

		#region IObjectUISubscriber Members

		/// <summary>
		/// Подписка на события документа
		/// </summary>
		public override void SubScribe_Document(IDocumentControl documentControl, IDocument document)
		{
			// Each subscription override forwards its arguments unchanged, so the processor alone
			// decides which handlers are attached.
			event_processor.SubScribe_Document(documentControl, document);
		}


		/// <summary>
		/// Отписка от событий документа
		/// </summary>
		public override void UnSubScribe_Document(IDocumentControl documentControl, IDocument document)
		{
			event_processor.UnSubScribe_Document(documentControl, document);
		}


		/// <summary>
		/// Подписка на события поля
		/// </summary>
		public override void SubScribe_Field(IRow row, IFieldControl fieldControl, IField field)
		{
			event_processor.SubScribe_Field(row, fieldControl, field);
		}


		/// <summary>
		/// Подписка на события табличной части
		/// </summary>
		public override void SubScribe_RowCollectionControl(IRowCollection rowCollection, IRowCollectionControl rowControl)
		{
			event_processor.SubScribe_RowCollectionControl(rowCollection, rowControl);
		}


		/// <summary>
		/// Подписка на события строки табличной части
		/// </summary>
		public override void SubScribe_RowControl(IRow row, IRowControl rowControl)
		{
			event_processor.SubScribe_RowControl(row, rowControl);
		}


		/// <summary>
		/// Отписка от событий поля
		/// </summary>
		public override void UnSubScribe_Field(IRow row, IFieldControl fieldControl, IField field)
		{
			event_processor.UnSubScribe_Field(row, fieldControl, field);
		}


		/// <summary>
		/// Отписка от событий табличной части
		/// </summary>
		public override void UnSubScribe_RowCollectionControl(IRowCollection rowCollection, IRowCollectionControl rowControl)
		{
			event_processor.UnSubScribe_RowCollectionControl(rowCollection, rowControl);
		}


		/// <summary>
		/// Отписка от событий строки табличной части
		/// </summary>
		public override void UnSubScribe_RowControl(IRow row, IRowControl rowControl)
		{
			event_processor.UnSubScribe_RowControl(row, rowControl);
		}

		#endregion

		#endregion

		#region IControlLocalizable Members
		/// <summary>
		/// Interface localization rebuilds the type caption map for en-US or ru-RU only; any other
		/// culture leaves it empty. It then reapplies resource texts to the tabs and toolbar items
		/// and sets the form title. The status, header and both collection controls are localized
		/// in every case.
		/// </summary>
		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			if (localizeParameters.LocalizeInterface)
			{
				this.typeNameCaption_.Clear();

				if (Application.CurrentCulture.Name == "en-US")
				{
					this.typeNameCaption_.Add("SydeVo", BELLERIA.Common.SystemUtils.StringFromBase64String("0KLQuNC/INC80LXQtNC40YbQuNC90YHQutC+0Lkg0L7RgNCz0LDQvdC40LfQsNGG0LjQuA=="));
					this.typeNameCaption_.Add("SydeVo_LOG", "Log");
				}

				if (Application.CurrentCulture.Name == "ru-RU")
				{
					this.typeNameCaption_.Add("SydeVo", BELLERIA.Common.SystemUtils.StringFromBase64String("0KLQuNC/INC80LXQtNC40YbQuNC90YHQutC+0Lkg0L7RgNCz0LDQvdC40LfQsNGG0LjQuA=="));
					this.typeNameCaption_.Add("SydeVo_LOG", "Лог");
				}

				// The same resources are also handed to the status control for its own texts.
				System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SydeVoObjectControlTab));
				this.documentStatusControlSydeVo.StatusControlResource = resources;
				resources.ApplyResources(this.tabPageSydeVo, "tabPageSydeVo");
				resources.ApplyResources(this.tabPageSydeVo_LOG, "tabPageSydeVo_LOG");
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

				// Установить заголовок формы
				try
				{
					Form parentForm = this.FindForm();
					if (parentForm != null)
					{
						// A non-blank "$this.Text" resource is used as a format with the document
						// Summary as its argument; otherwise the title is the Summary alone. Any
						// error while setting the title is swallowed, so localization continues.
						string rCaption = resources.GetString("$this.Text");
						if (!string.IsNullOrWhiteSpace(rCaption))
							parentForm.Text = string.Format(rCaption, this.Document.Summary);
						else
							parentForm.Text = this.Document.Summary;
					}
				}
				catch { }
			}

			((IControlLocalizable)documentStatusControlSydeVo).Localize(localizeParameters);
			((IControlLocalizable)documentControlMain).Localize(localizeParameters);
			
			control_SydeVo.Localize(localizeParameters);
			control_SydeVo_LOG.Localize(localizeParameters);
		}
		#endregion

		#region IViewsInfo Members

		/// <summary>
		/// Returns the same six columns whatever ViewName is passed.
		/// </summary>
		StringDictionary IViewsInfo.GetViewColumns(string ViewName)
		{
			StringDictionary result = new StringDictionary();

			result.Add("Document_Name", this.resources_local.GetString("ROWVIEW.DOCUMENT_NAME"));
			result.Add("Document_Description", this.resources_local.GetString("ROWVIEW.DOCUMENT_DESCRIPTION"));
			result.Add("Document_StatusName", this.resources_local.GetString("ROWVIEW.DOCUMENT_STATUS_NAME"));
			result.Add("Row_Description", this.resources_local.GetString("ROWVIEW.ROW_BRIEF_PRIMARY"));
			result.Add("Created", this.resources_local.GetString("ROWVIEW.ROW_CREATED"));
			result.Add("Changed", this.resources_local.GetString("ROWVIEW.ROW_CHANGED"));

			return result;
		}

		/// <summary>
		/// Gives 11 common document and row columns; the "SydeVo" part adds TypeEx, making 12, and
		/// any other part name gets the 11.
		/// </summary>
		StringDictionary IViewsInfo.GetDefaultColumns(string PartName)
		{
			StringDictionary result = new StringDictionary();

			result.Add("DocumentID", this.resources_local.GetString("ROWVIEW.DOCUMENT_ID"));
			result.Add("Document_TypeName", this.resources_local.GetString("ROWVIEW.DOCUMENT_TYPENAME"));
			result.Add("Document_Name", this.resources_local.GetString("ROWVIEW.DOCUMENT_NAME"));
			result.Add("Document_Description", this.resources_local.GetString("ROWVIEW.DOCUMENT_DESCRIPTION"));
			result.Add("Document_StatusName", this.resources_local.GetString("ROWVIEW.DOCUMENT_STATUS_NAME"));
			result.Add("Document_StatusID", this.resources_local.GetString("ROWVIEW.DOCUMENT_STATUSID"));

			result.Add("RowID", this.resources_local.GetString("ROWVIEW.ROW_ID_PRIMARY"));
			result.Add("Row_TypeName", this.resources_local.GetString("ROWVIEW.ROW_TYPENAME_PRIMARY"));
			result.Add("Row_Description", this.resources_local.GetString("ROWVIEW.ROW_BRIEF_PRIMARY"));
			result.Add("Created", this.resources_local.GetString("ROWVIEW.ROW_CREATED"));
			result.Add("Changed", this.resources_local.GetString("ROWVIEW.ROW_CHANGED"));

			switch (PartName)
			{
				case "SydeVo":
					result.Add("TypeEx", this.resources_local.GetString("SydeVo_DefView.ViewColumnCaption.TypeEx"));
					break;
			}

			return result;
		}

		/// <summary>
		/// Returns 16 fixed document-level columns covering identity, lock, dates, owner, status
		/// and archive state.
		/// </summary>
		StringDictionary IViewsInfo.GetDocumentViewColumns()
		{
			StringDictionary result = new StringDictionary();

			result.Add("DocumentID", this.resources_local.GetString("DOCUMENTVIEW.DOCUMENT_ID"));
			result.Add("Document_Name", this.resources_local.GetString("DOCUMENTVIEW.DOCUMENT_NAME"));
			result.Add("Document_Description", this.resources_local.GetString("DOCUMENTVIEW.DOCUMENT_DESCRIPTION"));
			result.Add("Document_TypeName", this.resources_local.GetString("DOCUMENTVIEW.DOCUMENT_TYPENAME"));
			result.Add("Document_LockUserID", this.resources_local.GetString("DOCUMENTVIEW.DOCUMENT_LOCKUSERID"));
			result.Add("Document_LockUserName", this.resources_local.GetString("DOCUMENTVIEW.DOCUMENT_LOCKUSERNAME"));
			result.Add("Document_LockSessionID", this.resources_local.GetString("DOCUMENTVIEW.DOCUMENT_LOCKSESSIONID"));
			result.Add("Document_Created", this.resources_local.GetString("DOCUMENTVIEW.DOCUMENT_CREATED"));
			result.Add("Document_Changed", this.resources_local.GetString("DOCUMENTVIEW.DOCUMENT_CHANGED"));
			result.Add("Document_OwnerDocumentType", this.resources_local.GetString("DOCUMENTVIEW.DOCUMENT_OWNER_DTN"));
			result.Add("Document_OwnerDocumentID", this.resources_local.GetString("DOCUMENTVIEW.DOCUMENT_OWNER_DOCUMENTID"));
			result.Add("Document_OwnerPartName", this.resources_local.GetString("DOCUMENTVIEW.DOCUMENT_OWNER_PART"));
			result.Add("Document_OwnerRowID", this.resources_local.GetString("DOCUMENTVIEW.DOCUMENT_OWNER_ROWID"));
			result.Add("Document_StatusID", this.resources_local.GetString("DOCUMENTVIEW.DOCUMENT_STATUSID"));
			result.Add("Document_StatusName", this.resources_local.GetString("DOCUMENTVIEW.DOCUMENT_STATUS"));
			result.Add("Document_Archived", this.resources_local.GetString("DOCUMENTVIEW.DOCUMENT_ARCHIVED"));

			return result;
		}
		#endregion

		/// <summary>
		/// A click on the tab control while the main page is selected repeats that page's Enter
		/// handling, which resets the selection and reloads its data; the log page has no such path
		/// here.
		/// </summary>
		private void tabControlSydeVo_Click(object sender, EventArgs e)
		{
			if (tabControlSydeVo.SelectedTab.Equals(tabPageSydeVo))
			{
				tabPageSydeVo_Enter(sender, e);
			}
		}
	}
}
