/*
 * Hosts one RALDEVIK document as a tabbed WinForms editor: a toolbar and status control on top,
 * and one tab per row collection, each filled by its own child control. Init is the entry point.
 * It reads the workplace permissions and either closes at once without read access, or wires the
 * typed document, the plug-in actions and the child tabs, then localizes and raises OnOpen.
 * Toolbar items past the toolStripItemsCount mark are transient: SetRow and SetRowCollection add
 * row or collection actions there when the user selects something, and clearToolTip trims them
 * back. Close, delete, save and status changes each raise a Before event that subscribers can veto
 * before the matching event is raised.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.Common;
using BELLERIA.GUI;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win;
using BELLERIA.GUI.Win.Common;
using BELLERIA.Resources.FD.GUI.Win.Objects;
using Microsoft.Reporting.WinForms;
using MessageBox = System.Windows.Forms.MessageBox;

namespace BELLERIA.GUI.Win.Objects.RALDEVIK
{
	public partial class RALDEVIKObjectControlTab : DocumentControlBase, IObjectUISubscriber, IControlLocalizable, IViewsInfo
	{
		/// <summary>
		/// The same object as document_, cast to the RALDEVIK document type in Init. It is set only
		/// when Init receives that type, and the exports, the report and the document actions read
		/// it.
		/// </summary>
		BELLERIA.BLL.Objects.RALDEVIK.Document document_typed;
		/// <summary>
		/// Resource manager for this control's type. The three IViewsInfo methods look up column
		/// captions in it by key.
		/// </summary>
		ComponentResourceManager resources_local = new ComponentResourceManager(typeof(RALDEVIKObjectControlTab));
		/// <summary>
		/// Number of toolbar items that clearToolTip keeps. 11 matches the designer items: Close,
		/// separator, Property, Secure, Delete, separator, XML, Excel, Word, separator, Report.
		/// Init adds one for each document action it loads and 2 for its two separators, so with
		/// three actions found the count ends at 16, and only row or collection buttons lie beyond
		/// it.
		/// </summary>
		protected int toolStripItemsCount = 11;
		/// <summary>
		/// Permissions the workplace returns for the current document. They stay null when there is
		/// no workplace, and then Init and AlignButtons apply no permission limits.
		/// </summary>
		BELLERIA.BLL.Document.IDocumentAllows current_wp_allows = null;

		public bool TabbedStyle
		{
			get;
			set;
		}


		/// <summary>
		/// Setting a document stores it in the base class, then calls LoadDocument to refresh the
		/// control from it.
		/// </summary>
		public override BELLERIA.BLL.Document.IDocument Document
		{
			set
			{
				base.Document = value;
				LoadDocument();
			}
		}

		/// <summary>
		/// Parameterless constructor, used by the designer and by callers without a manager. It
		/// runs the main constructor with a null manager.
		/// </summary>
		public RALDEVIKObjectControlTab()
			:
			this(null)
		{

		}

		/// <summary>
		/// One guard flag per tab. Each Enter handler sets its flag while it clears the transient
		/// toolbar buttons and reloads the tab. A nested Enter of the same tab, raised during that
		/// work, then skips the reload.
		/// </summary>
		bool in_tabPageRALDEVIK_INFO_Enter = false;
		bool in_tabPageRALDEVIK_DATA_Enter = false;
		bool in_tabPageRALDEVIK_Approver_Enter = false;
		bool in_tabPageRALDEVIK_COMMENTS_Enter = false;
		bool in_tabPageRALDEVIK_LINKED_Enter = false;
		bool in_tabPageRALDEVIK_COLORS_Enter = false;
		bool in_tabPageRALDEVIK_SCAN_Enter = false;
		bool in_tabPageRALDEVIK_MLOG_Enter = false;

		/// <summary>
		/// GUIObjectManager_ is assigned before InitializeComponent because the designer code
		/// passes GUIObjectManager into each child tab's constructor while it builds them.
		/// </summary>
		public RALDEVIKObjectControlTab(GUIObjectManager manager)
		{
			GUIObjectManager_ = manager;
			TabbedStyle = true;

			InitializeComponent();
			// Language events from the child tabs are wired only at run time. Each goes through
			// control_OnLanguageChanged, so a language change in any tab relocalizes the whole
			// control.
			if (!DesignMode)
			{
				control_RALDEVIK_INFO.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(control_OnLanguageChanged);
				control_RALDEVIK_DATA.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(control_OnLanguageChanged);
				control_RALDEVIK_Approver.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(control_OnLanguageChanged);
				control_RALDEVIK_COMMENTS.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(control_OnLanguageChanged);
				control_RALDEVIK_LINKED.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(control_OnLanguageChanged);
				control_RALDEVIK_COLORS.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(control_OnLanguageChanged);
				control_RALDEVIK_SCAN.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(control_OnLanguageChanged);
				control_RALDEVIK_MLOG.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(control_OnLanguageChanged);
			}
		}
		/// <summary>
		/// Replaces the designer images of eight toolbar buttons with icons from the workplace's
		/// ActiveIcons, looked up by fixed keys such as closeicon. A null manager, workplace or
		/// icon table makes it do nothing. A key that is absent or maps to null leaves that
		/// button's image unchanged.
		/// </summary>
		private void setIcons(IGUIManager guiManager)
		{
			if (guiManager != null)
				if (guiManager.WorkPlace != null)
					if (guiManager.WorkPlace.ActiveIcons != null)
					{
						List<KeyValuePair<string, System.Windows.Forms.ToolStripButton>> toolStripButtons = new List<KeyValuePair<string, ToolStripButton>>();

						toolStripButtons.Add(new KeyValuePair<string, ToolStripButton>("deleteicon", toolStripButtonDelete));
						toolStripButtons.Add(new KeyValuePair<string, ToolStripButton>("reporticon", toolStripButtonReport));
						toolStripButtons.Add(new KeyValuePair<string, ToolStripButton>("closeicon", toolStripButtonClose));
						toolStripButtons.Add(new KeyValuePair<string, ToolStripButton>("xmlexporticon", toolStripButtonXMLExport));
						toolStripButtons.Add(new KeyValuePair<string, ToolStripButton>("excelexporticon", toolStripButtonExportExcel));
						toolStripButtons.Add(new KeyValuePair<string, ToolStripButton>("wordexporticon", toolStripButtonExportWord));
						toolStripButtons.Add(new KeyValuePair<string, ToolStripButton>("propertyicon", toolStripButtonProperty));
						toolStripButtons.Add(new KeyValuePair<string, ToolStripButton>("secureicon", toolStripButtonSecure));
	
						// Buttons are handled independently, so a partial icon set changes only
						// the buttons whose keys are present.
						foreach (KeyValuePair<string, ToolStripButton> keyValuePair in toolStripButtons)
						{
							if (guiManager.WorkPlace.ActiveIcons.ContainsKey(keyValuePair.Key))
							{
								Icon icon = guiManager.WorkPlace.ActiveIcons[keyValuePair.Key];
								if (icon != null)
								{
									// The icon is converted because ToolStripItem.Image takes an
									// Image, not an Icon.
									keyValuePair.Value.Image = icon.ToBitmap();
								}
							}
						}
					}
		}
		/// <summary>
		/// Relocalizes this whole control with the child's parameters, then raises the language
		/// change from this control. Listeners above therefore see it as coming from here, not from
		/// the child tab.
		/// </summary>
		void control_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
		{
			(this as IControlLocalizable).Localize(e.LocalizeParameters);
			(this as IControlLocalizator).Rise_OnLanguageChanged(this, e);
		}


		/// <summary>
		/// Init hooks this to the parent form's FormClosed. Once the form is gone, subscribers get
		/// OnClose for this document.
		/// </summary>
		private void ParentForm_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			Rise_OnClose(new DocumentArgs(document_));
		}

		/// <summary>
		/// Init hooks this to FormClosing. Cancel is copied from the close arguments onto the
		/// closing event, so any OnBeforeClose subscriber that sets it keeps the form open.
		/// </summary>
		private void ParentForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			DocumentCancelArgs de = new DocumentCancelArgs(document_);
			Rise_OnBeforeClose(de);
			e.Cancel = de.Cancel;
		}

		/// <summary>
		/// Applies the workplace permissions to the toolbar and the status control. Each line ANDs
		/// the current Enabled value with one permission, so this never turns anything on. A
		/// control already disabled stays disabled, and one whose permission is missing is switched
		/// off. Delete needs AllowDelete; report and the three exports need AllowRead; properties
		/// need AllowWrite; rights need AllowPermissionChange; the status control needs
		/// AllowStatusChange.
		/// </summary>
		protected void AlignButtons()
		{
			if (current_wp_allows != null)
			{
				toolStripButtonDelete.Enabled = toolStripButtonDelete.Enabled && current_wp_allows.AllowDelete;
				toolStripButtonReport.Enabled = toolStripButtonReport.Enabled && current_wp_allows.AllowRead;
				toolStripButtonXMLExport.Enabled = toolStripButtonXMLExport.Enabled && current_wp_allows.AllowRead;
				toolStripButtonExportExcel.Enabled = toolStripButtonExportExcel.Enabled && current_wp_allows.AllowRead;
				toolStripButtonExportWord.Enabled = toolStripButtonExportWord.Enabled && current_wp_allows.AllowRead;
				toolStripButtonProperty.Enabled = toolStripButtonProperty.Enabled && current_wp_allows.AllowWrite;
				toolStripButtonSecure.Enabled = toolStripButtonSecure.Enabled && current_wp_allows.AllowPermissionChange;
				documentStatusControlRALDEVIK.Enabled = documentStatusControlRALDEVIK.Enabled && current_wp_allows.AllowStatusChange;
			}
		}

        /// <summary>
        /// The two-argument form always opens the document read-only. Editing requires the
        /// three-argument overload with readOnly false.
        /// </summary>
        public override void Init(IGUIManager guiManager, BELLERIA.BLL.Document.IDocument document)
		{
			Init(guiManager, document, true);
		}

		/// <summary>
		/// Sets the control up for one document, in a fixed order. Icons and permissions come
		/// first, then base initialization, the typed cast, and the event processor with the
		/// document subscription. Only then is OnBeforeOpen raised, so subscribers that can veto
		/// opening see everything in place. After an accepted open it hooks the form events, loads
		/// the plug-in actions, initializes the child tabs, localizes, aligns the buttons, and
		/// raises OnOpen last.
		/// </summary>
		public override void Init(IGUIManager guiManager, BELLERIA.BLL.Document.IDocument document, bool readOnly)
		{
			setIcons(guiManager);

			// Without a workplace, current_wp_allows keeps whatever value it already had, null on
			// first use, and no permission check applies.
			if (guiManager.WorkPlace != null)
				current_wp_allows = guiManager.WorkPlace.GetDocumentAllows(document);


			// Without read permission, nothing is initialized. The control raises OnClose and
			// takes itself out of its parent, if it has one.
			if ((current_wp_allows != null) && (!current_wp_allows.AllowRead))
			{
				// OnClose is raised before the control leaves its parent. The parent is optional,
				// so a control that is not yet placed is simply not removed.
				Rise_OnClose(new BELLERIA.BLL.Document.Events.DocumentArgs(document));
				Parent?.Controls.Remove(this);
			}
			else
			{
				// Missing write permission forces read-only even if the caller asked for editing.
				// A readOnly of true from the caller is never relaxed here.
				if ((current_wp_allows != null) && (!current_wp_allows.AllowWrite))
				{
					readOnly = true;
				}

				base.Init(guiManager, document, readOnly);

				// Any other document type leaves the control marked uninitialized after base
				// setup. No child tab is filled and no OnOpen is raised.
				if (!(document is BELLERIA.BLL.Objects.RALDEVIK.Document))
				{
					initialized_ = false;
					return;
				}
				document_typed = (BELLERIA.BLL.Objects.RALDEVIK.Document)document;
				// event_processor must be initialized before SubScribe_Document, which forwards to
				// it.
				initEventProcessor();

				SubScribe_Document(this, document_);

				// Subscribers can refuse the open through Cancel. The optional Reason is shown as
				// a warning, OnClose is raised, and the hosting form, if there is one, is closed.
				DocumentCancelArgs openArgs = new DocumentCancelArgs(document_);
				Rise_OnBeforeOpen(openArgs);
				if (openArgs.Cancel)
				{
					if (!string.IsNullOrWhiteSpace(openArgs.Reason))
						MessageBox.Show(openArgs.Reason, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					initialized_ = false;
					Rise_OnClose(new DocumentArgs(document_));
					if (FindForm() != null) FindForm().Close();
					return;
				}

				// Form events are hooked only after the open is accepted. A refused open closes
				// its form before these handlers are attached.
				if (FindForm() != null)
				{
					FindForm().FormClosing += new FormClosingEventHandler(this.ParentForm_FormClosing);
					FindForm().FormClosed += new FormClosedEventHandler(this.ParentForm_FormClosed);
				}

				// Document-level plug-in actions are loaded by assembly and type name. Each one
				// found becomes a toolbar button between two added separators; a name that fails
				// to load adds nothing.
				List<IGUIDocumentAction> actions_doc_info = new List<IGUIDocumentAction>();
				toolStrip1.Items.Add(new System.Windows.Forms.ToolStripSeparator());
				addDocumentAction(actions_doc_info, "IXRIFEN.GUI.ExcelExport", "ExportReport");
				addDocumentAction(actions_doc_info, "IXRIFEN.GUI.Report.Approver", "ApproverYes");
				addDocumentAction(actions_doc_info, "IXRIFEN.GUI.Report.Approver", "ApproverNo");
				addDocumentAction(actions_doc_info, "IXRIFEN.GUI.ExcelImport", "ExcelImport");
				addDocumentAction(actions_doc_info, "IXRIFEN.GUI.Helper", "MEIGUIAction_1REPORT2DBFSummary");
				addDocumentAction(actions_doc_info, "IXRIFEN.GUI.Helper", "IXRIFEN.GUI.Helper.Actions.MEIGUIAction_CreateSubReports");
				addDocumentAction(actions_doc_info, "IXRIFEN.GUI.Helper", "MEIGUIAction_SumSubReports");
				addDocumentAction(actions_doc_info, "IXRIFEN.GUI.Helper", "DebugMEIGUIAction_Save2JSON");
				addDocumentAction(actions_doc_info, "IXRIFEN.GUI.Report.Approver", "IXRIFEN.GUI.Report.Approver.ApproverNoSubReports");
				addDocumentAction(actions_doc_info, "IXRIFEN.GUI.Report.Approver", "ApproverYesSubReports");
				// Counts the two separators placed around the action buttons, so clearToolTip
				// keeps them with the actions. The second separator is counted here, just before
				// it is added.
				toolStripItemsCount += 2;
				toolStrip1.Items.Add(new System.Windows.Forms.ToolStripSeparator());
				// The loaded actions are registered under the key Document.
				action_document.Add("Document", actions_doc_info);

				// Row collection actions are keyed by collection type name, and SetRowCollection
				// shows them when a RALDEVIK_DATA collection is selected. If the helper type is
				// not found, an empty list is still registered under that key.
				List<IGUIRowCollectionAction> actions_row_info_report1 = new List<IGUIRowCollectionAction>();
				IGUIRowCollectionAction raction_row;

				raction_row = (IGUIRowCollectionAction)SystemUtils.GetAssembly("IXRIFEN.GUI.Helper", "MEIGUIAction_NITRebuild");
				if (raction_row != null)
				{
					actions_row_info_report1.Add(raction_row);
				}
				action_rowcollection.Add("RALDEVIK_DATA", actions_row_info_report1);

				// Each tab receives its collection from the typed document, the read-only flag and
				// this control as its host. Every tab's item selection is routed to
				// Common_OnItemSelect, which swaps the transient toolbar buttons.
				control_RALDEVIK_INFO.Init(guiManager, document_typed.RALDEVIK_INFOCollection, this, readOnly, true);
				(control_RALDEVIK_INFO as IActiveItem).OnItemSelect += new ActiveItemHandler(Common_OnItemSelect);
				control_RALDEVIK_DATA.Init(guiManager, document_typed.RALDEVIK_DATACollection, this, readOnly, true);
				(control_RALDEVIK_DATA as IActiveItem).OnItemSelect += new ActiveItemHandler(Common_OnItemSelect);
				control_RALDEVIK_Approver.Init(guiManager, document_typed.RALDEVIK_ApproverCollection, this, readOnly, true);
				(control_RALDEVIK_Approver as IActiveItem).OnItemSelect += new ActiveItemHandler(Common_OnItemSelect);
				control_RALDEVIK_COMMENTS.Init(guiManager, document_typed.RALDEVIK_COMMENTSCollection, this, readOnly, true);
				(control_RALDEVIK_COMMENTS as IActiveItem).OnItemSelect += new ActiveItemHandler(Common_OnItemSelect);
				control_RALDEVIK_LINKED.Init(guiManager, document_typed.RALDEVIK_LINKEDCollection, this, readOnly, true);
				(control_RALDEVIK_LINKED as IActiveItem).OnItemSelect += new ActiveItemHandler(Common_OnItemSelect);
				control_RALDEVIK_COLORS.Init(guiManager, document_typed.RALDEVIK_COLORSCollection, this, readOnly, true);
				(control_RALDEVIK_COLORS as IActiveItem).OnItemSelect += new ActiveItemHandler(Common_OnItemSelect);
				control_RALDEVIK_SCAN.Init(guiManager, document_typed.RALDEVIK_SCANCollection, this, readOnly, true);
				(control_RALDEVIK_SCAN as IActiveItem).OnItemSelect += new ActiveItemHandler(Common_OnItemSelect);
				control_RALDEVIK_MLOG.Init(guiManager, document_typed.RALDEVIK_MLOGCollection, this, readOnly, true);
				(control_RALDEVIK_MLOG as IActiveItem).OnItemSelect += new ActiveItemHandler(Common_OnItemSelect);
				// The properties page control and the status control receive the untyped document
				// and the same read-only flag.
				documentControlMain.Init(guiManager, document, readOnly);
				documentStatusControlRALDEVIK.Init(document, guiManager, readOnly);

				// A status change is first checked against the close veto in
				// document__OnBeforeStatusChange; a completed one ends in OnClose through
				// document__OnStatusChange.
				document_.OnBeforeStatusChange += new DocumentStatusCancelEvent(document__OnBeforeStatusChange);
				document_.OnStatusChange += new DocumentStatusEvent(document__OnStatusChange);

				// Only the first tab's data is shown now. The other tabs load with ShowData(true)
				// in their Enter handlers.
				control_RALDEVIK_INFO.ShowData();

				(this as IControlLocalizable).Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));

				// Runs after all setup, so the permission limits apply on top of whatever the
				// earlier steps enabled.
				AlignButtons();

				if (!DesignMode)
				{
					//Если включена визуализация вкладок документа большим шрифтом
					bool BigTabsInDocument = false;
					// Reads the setting from the manager's custom objects under the key
					// BigTabsInDocument. A missing value keeps normal tabs; a present value is
					// cast to bool.
					object customObject = ((IFDCustomObjects)manager_).CustomObject("BigTabsInDocument");
					if (customObject != null) if ((bool)customObject) BigTabsInDocument = true;
					//Запасные шрифты;
					Font original_font_RALDEVIK_INFO = null;
					Font original_font_RALDEVIK_DATA = null;
					Font original_font_RALDEVIK_Approver = null;
					Font original_font_RALDEVIK_COMMENTS = null;
					Font original_font_RALDEVIK_LINKED = null;
					Font original_font_RALDEVIK_COLORS = null;
					Font original_font_RALDEVIK_SCAN = null;
					Font original_font_RALDEVIK_MLOG = null;

					// Child controls take their font from the tab control unless given one of
					// their own. Each child's current font is therefore read before the tab font
					// doubles, for example 9 pt to 18 pt, and then assigned back. Only the tab
					// headers grow.
					if (BigTabsInDocument)
					{
						//Сохранение шрифтов
						original_font_RALDEVIK_INFO = control_RALDEVIK_INFO.Font;
						original_font_RALDEVIK_DATA = control_RALDEVIK_DATA.Font;
						original_font_RALDEVIK_Approver = control_RALDEVIK_Approver.Font;
						original_font_RALDEVIK_COMMENTS = control_RALDEVIK_COMMENTS.Font;
						original_font_RALDEVIK_LINKED = control_RALDEVIK_LINKED.Font;
						original_font_RALDEVIK_COLORS = control_RALDEVIK_COLORS.Font;
						original_font_RALDEVIK_SCAN = control_RALDEVIK_SCAN.Font;
						original_font_RALDEVIK_MLOG = control_RALDEVIK_MLOG.Font;
						//Установка элементов вкладок 
						tabControlRALDEVIK.Font = new Font(tabControlRALDEVIK.Font.FontFamily, tabControlRALDEVIK.Font.Size * 2F, tabControlRALDEVIK.Font.Style);
						//На старый шрифт
						control_RALDEVIK_INFO.Font = original_font_RALDEVIK_INFO;
						// Assigning the saved font explicitly stops the child from inheriting the
						// enlarged tab font.
						control_RALDEVIK_DATA.Font = original_font_RALDEVIK_DATA;
						control_RALDEVIK_Approver.Font = original_font_RALDEVIK_Approver;
						control_RALDEVIK_COMMENTS.Font = original_font_RALDEVIK_COMMENTS;
						control_RALDEVIK_LINKED.Font = original_font_RALDEVIK_LINKED;
						control_RALDEVIK_COLORS.Font = original_font_RALDEVIK_COLORS;
						control_RALDEVIK_SCAN.Font = original_font_RALDEVIK_SCAN;
						control_RALDEVIK_MLOG.Font = original_font_RALDEVIK_MLOG;
					}
				}
				// OnOpen is raised only on this path, after every setup step has succeeded.
				Rise_OnOpen(new DocumentArgs(document_));

			}
		}

		/// <summary>
		/// Loads one document action by assembly and type name. If it loads, its button is appended
		/// to the toolbar with the action in Tag, where documentAction_item_Click finds it. Load
		/// failures are swallowed and add nothing, including a type that does not cast to
		/// IGUIDocumentAction.
		/// </summary>
		private void addDocumentAction(List<IGUIDocumentAction> actions_doc_info, string assemblyName, string typeName)
		{
			IGUIDocumentAction action = null;
			try
			{
				action = (IGUIDocumentAction)SystemUtils.GetAssembly(assemblyName, typeName);
			}
			catch
			{
			}
			if (action == null) return;

			actions_doc_info.Add(action);
			// The button shows only the icon; the caption appears as its tooltip.
			ToolStripItem button = toolStrip1.Items.Add(action.Name, action.GetIcon());
			button.ToolTipText = action.Caption;
			button.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			button.Tag = action;
			button.Click += new System.EventHandler(this.documentAction_item_Click);
			// The action first receives the control's read-only state. An action that is active
			// for this document then sets readOnly_ from its own ReadOnly, while an inactive one
			// only gets a hidden button.
			action.ReadOnly = ReadOnly;
			if (!action.IsActivate(document_typed, this))
			{
				button.Visible = false;
			}
			else
			{
				readOnly_ = action.ReadOnly;
			}
			// Counted even when hidden, because a hidden button is still in the toolbar and
			// clearToolTip must keep it.
			toolStripItemsCount++;
		}

		/// <summary>
		/// Before a status change, asks OnBeforeClose subscribers whether the document may close. A
		/// change already cancelled without a close request is left alone. Otherwise a close veto
		/// shows its Reason, if any, and cancels the status change.
		/// </summary>
		private void document__OnBeforeStatusChange(object sender, DocumentStatusCancelArgs e)
		{
			if ((e.Cancel) && (!e.Close)) return;

			DocumentCancelArgs de = new DocumentCancelArgs(document_);
			Rise_OnBeforeClose(de);
			if (de.Cancel)
			{
				if (!string.IsNullOrWhiteSpace(de.Reason)) MessageBox.Show(de.Reason);
				e.Cancel = true;
			}
		}

		/// <summary>
		/// Every completed status change raises OnClose for this document.
		/// </summary>
		private void document__OnStatusChange(object sender, DocumentStatusArgs e)
		{
			Rise_OnClose(new DocumentArgs(document_));
		}


		/// <summary>
		/// Handles a selection from any child tab according to the kind of item selected. A row
		/// collection or a row swaps in its transient toolbar actions, a document control changes
		/// nothing here, and any other kind removes them.
		/// </summary>
		protected void Common_OnItemSelect(object sender, ActiveItemArgument e)
		{
			switch (e.ActionType)
			{
				case ActiveItemArgument.ActiveItemType.IDocumentControl:
				{
					SetDocumentControl();
					break;
				}

				case ActiveItemArgument.ActiveItemType.IRowCollectionControl:
				{
					IRowCollectionControl control = (IRowCollectionControl)e.ActionObject;
					SetRowCollection(control);
					// DoEvents lets pending window messages, such as the repaint of the changed
					// toolbar, run before the handler returns.
					System.Windows.Forms.Application.DoEvents();
					break;
				}
				case ActiveItemArgument.ActiveItemType.IRowControl:
				{
					IRowControl control = (IRowControl)e.ActionObject;
					SetRow(control);
					System.Windows.Forms.Application.DoEvents();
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
		/// Tracks the selected row and shows its row actions. A null row clears the transient
		/// buttons and the row state. Otherwise any collection buttons are removed, and row buttons
		/// are rebuilt only when the row type differs from the last row. Selecting two rows of type
		/// A in turn adds A's actions once; then selecting a row of type B clears them and adds
		/// B's.
		/// </summary>
		private void SetRow(IRowControl row_control)
		{
			if (row_control == null)
			{
				clearToolTip();
				last_row = null;
				last_row_control = null;
			}
			else
			{
				if (last_row_collection != null)
					clearToolTip();
				last_row_collection = null;
				last_row_collection_control = null;
				// A change of row type removes the previous type's buttons before the new ones are
				// added.
				if (last_row != null)
					if (last_row.TypeName != row_control.Row.TypeName)// изменился тип строки
					{
						clearToolTip(); // почищим его
						last_row_collection = null;
					}
				// With no row actions registered, this returns before last_row is updated, so the
				// next call still compares against the earlier row.
				if (action_row.Count <= 0) return;				//действий не найдено => нечего кнопки добавлять

				if (action_row.ContainsKey(row_control.Row.TypeName) && (last_row == null || last_row.TypeName != row_control.Row.TypeName))
				{
					foreach (IGUIRowAction action in action_row[row_control.Row.TypeName])
					{
						ToolStripItem button = toolStrip1.Items.Add(action.Name, action.GetIcon());
						button.ToolTipText = action.Caption;
						button.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
						button.Tag = action;
						button.Click += new System.EventHandler(this.rowAction_item_Click);
						// Inactive actions stay in the toolbar, hidden, so clearToolTip still
						// removes them.
						if (!action.IsActivate(row_control.Row, row_control))
						{
							button.Visible = false;
						}
					}
				}
				// Recorded after the buttons are built; rowAction_item_Click reads these fields
				// when a button is pressed.
				last_row = row_control.Row;
				last_row_control = row_control;
			}
		}

		/// <summary>
		/// Runs the document action stored in the clicked button's Tag, in non-dialog mode, with
		/// the current managers, the document and readOnly_. If the action asks to close, it goes
		/// through the Close button's logic, so OnBeforeClose can still veto.
		/// </summary>
		private void documentAction_item_Click(object sender, System.EventArgs e)
		{
			ToolStripItem button = (ToolStripItem)sender;
			IGUIDocumentAction action = (IGUIDocumentAction)(button.Tag);

			if (action == null) return;

			action.DialogStyle = false;
			action.Init(guiManager_, manager_, Document, this, readOnly_);
			action.RunAction();
			if (action.CloseEvent)
			{
				toolStripButtonClose_Click(this, new System.EventArgs());
			}
		}

		/// <summary>
		/// Works like the document action click, but the action receives last_row_collection and
		/// its control, which SetRowCollection recorded when it added the buttons.
		/// </summary>
		private void rowCollectionAction_item_Click(object sender, System.EventArgs e)
		{
			ToolStripItem button = (ToolStripItem)sender;
			IGUIRowCollectionAction action = (IGUIRowCollectionAction)(button.Tag);

			if (action == null) return;

			action.DialogStyle = false;
			action.Init(guiManager_, manager_, last_row_collection, null, last_row_collection_control, readOnly_);
			action.RunAction();
			if (action.CloseEvent)
			{
				toolStripButtonClose_Click(this, new System.EventArgs());
			}
		}

		/// <summary>
		/// Row actions act on last_row and last_row_control as SetRow recorded them.
		/// </summary>
		private void rowAction_item_Click(object sender, System.EventArgs e)
		{
			ToolStripItem button = (ToolStripItem)sender;
			IGUIRowAction action = (IGUIRowAction)(button.Tag);

			if (action == null) return;

			action.DialogStyle = false;
			action.Init(guiManager_, manager_, last_row, last_row_control, readOnly_);
			action.RunAction();
			if (action.CloseEvent)
			{
				toolStripButtonClose_Click(this, new System.EventArgs());
			}
		}

		/// <summary>
		/// Removes toolbar items from the end until only toolStripItemsCount remain, so the
		/// designer items and the document actions survive. Buttons holding a row action have their
		/// Click handler detached before removal.
		/// </summary>
		private void clearToolTip()
		{
			while (toolStrip1.Items.Count > toolStripItemsCount)
			{
				ToolStripItem button = toolStrip1.Items[toolStrip1.Items.Count - 1];
				if (button.Tag is IGUIRowAction)
				{
					button.Click -= new System.EventHandler(this.rowAction_item_Click);
				}
				toolStrip1.Items.Remove(toolStrip1.Items[toolStrip1.Items.Count - 1]);
			}
		}

		/// <summary>
		/// Tracks the selected row collection and shows its actions. A null control clears the
		/// buttons and the state. Selecting the same collection again returns early and keeps the
		/// current buttons; a different one clears them first. Any row buttons are also removed,
		/// and last_row is reset so the next row selection rebuilds its buttons.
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
				if (last_row_collection != null)
					if (!last_row_collection.Equals(row_collection_control.RowCollection))
					{
						clearToolTip();
						last_row_collection = null;
					}
					else
						return;

				if (last_row != null)
					clearToolTip();
				last_row = null;
				// Recorded before the action check, so the same collection is recognized on the
				// next call even when it has no actions.
				last_row_collection = row_collection_control.RowCollection;
				last_row_collection_control = row_collection_control;

				if (action_rowcollection.Count <= 0) return;// Действий нет. Ничего кнопки не добавлены

				// Actions are looked up by the control's TypeName; Init registers only
				// RALDEVIK_DATA.
				if (action_rowcollection.ContainsKey(row_collection_control.TypeName))
				{
					foreach (IGUIRowCollectionAction action in action_rowcollection[row_collection_control.TypeName])
					{
						ToolStripItem button = toolStrip1.Items.Add(action.Name, action.GetIcon());
						button.ToolTipText = action.Caption;
						button.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
						button.Tag = action;
						button.Click += new System.EventHandler(this.rowCollectionAction_item_Click);
						// A hidden inactive button still counts as transient and is removed by
						// clearToolTip.
						if (!action.IsActivate(row_collection_control.RowCollection, row_collection_control))
						{
							button.Visible = false;
						}
					}
				}
			}
		}

		private void SetDocumentControl()
		{

		}




		/// <summary>
		/// Entering a tab clears any row and collection buttons left from another tab, then reloads
		/// that tab with ShowData(true). The flag is cleared after the block whether or not the
		/// reload ran.
		/// </summary>
		private void tabPageRALDEVIK_INFO_Enter(object sender, System.EventArgs e)
		{
			if (!in_tabPageRALDEVIK_INFO_Enter)
			{
				in_tabPageRALDEVIK_INFO_Enter = true;
				SetRow(null);
				SetRowCollection(null);
				control_RALDEVIK_INFO.ShowData(true);
			}
			in_tabPageRALDEVIK_INFO_Enter = false;
		}

		/// <summary>
		/// Same pattern as the INFO tab, for the DATA collection.
		/// </summary>
		private void tabPageRALDEVIK_DATA_Enter(object sender, System.EventArgs e)
		{
			if (!in_tabPageRALDEVIK_DATA_Enter)
			{
				in_tabPageRALDEVIK_DATA_Enter = true;
				SetRow(null);
				SetRowCollection(null);
				control_RALDEVIK_DATA.ShowData(true);
			}
			in_tabPageRALDEVIK_DATA_Enter = false;
		}

		/// <summary>
		/// Same pattern, for the Approver collection.
		/// </summary>
		private void tabPageRALDEVIK_Approver_Enter(object sender, System.EventArgs e)
		{
			if (!in_tabPageRALDEVIK_Approver_Enter)
			{
				in_tabPageRALDEVIK_Approver_Enter = true;
				SetRow(null);
				SetRowCollection(null);
				control_RALDEVIK_Approver.ShowData(true);
			}
			in_tabPageRALDEVIK_Approver_Enter = false;
		}

		/// <summary>
		/// Same pattern, for the COMMENTS collection.
		/// </summary>
		private void tabPageRALDEVIK_COMMENTS_Enter(object sender, System.EventArgs e)
		{
			if (!in_tabPageRALDEVIK_COMMENTS_Enter)
			{
				in_tabPageRALDEVIK_COMMENTS_Enter = true;
				SetRow(null);
				SetRowCollection(null);
				control_RALDEVIK_COMMENTS.ShowData(true);
			}
			in_tabPageRALDEVIK_COMMENTS_Enter = false;
		}

		/// <summary>
		/// Same pattern, for the LINKED collection.
		/// </summary>
		private void tabPageRALDEVIK_LINKED_Enter(object sender, System.EventArgs e)
		{
			if (!in_tabPageRALDEVIK_LINKED_Enter)
			{
				in_tabPageRALDEVIK_LINKED_Enter = true;
				SetRow(null);
				SetRowCollection(null);
				control_RALDEVIK_LINKED.ShowData(true);
			}
			in_tabPageRALDEVIK_LINKED_Enter = false;
		}

		/// <summary>
		/// Same pattern, for the COLORS collection.
		/// </summary>
		private void tabPageRALDEVIK_COLORS_Enter(object sender, System.EventArgs e)
		{
			if (!in_tabPageRALDEVIK_COLORS_Enter)
			{
				in_tabPageRALDEVIK_COLORS_Enter = true;
				SetRow(null);
				SetRowCollection(null);
				control_RALDEVIK_COLORS.ShowData(true);
			}
			in_tabPageRALDEVIK_COLORS_Enter = false;
		}

		/// <summary>
		/// Same pattern, for the SCAN collection.
		/// </summary>
		private void tabPageRALDEVIK_SCAN_Enter(object sender, System.EventArgs e)
		{
			if (!in_tabPageRALDEVIK_SCAN_Enter)
			{
				in_tabPageRALDEVIK_SCAN_Enter = true;
				SetRow(null);
				SetRowCollection(null);
				control_RALDEVIK_SCAN.ShowData(true);
			}
			in_tabPageRALDEVIK_SCAN_Enter = false;
		}

		/// <summary>
		/// Same pattern, for the MLOG collection.
		/// </summary>
		private void tabPageRALDEVIK_MLOG_Enter(object sender, System.EventArgs e)
		{
			if (!in_tabPageRALDEVIK_MLOG_Enter)
			{
				in_tabPageRALDEVIK_MLOG_Enter = true;
				SetRow(null);
				SetRowCollection(null);
				control_RALDEVIK_MLOG.ShowData(true);
			}
			in_tabPageRALDEVIK_MLOG_Enter = false;
		}

		/// <summary>
		/// Raised by the properties page's save button. OnBeforeSave subscribers can veto, and
		/// their Reason is shown to the user.
		/// </summary>
		private void documentControlMain_OnSave(object sender, CancelEventArgs e)
		{
			DocumentCancelArgs de = new DocumentCancelArgs(document_);
			Rise_OnBeforeSave(de);
			if (de.Cancel)
			{
				if (!string.IsNullOrWhiteSpace(de.Reason)) MessageBox.Show(de.Reason);
				return;
			}

			// OnSave is raised only when SaveDocumentDefinition reports success; a false result
			// shows nothing here.
			if (document_.SaveDocumentDefinition())
			{
				Rise_OnSave(new DocumentArgs(document_));
			}
		}



		/// <summary>
		/// Asks subscribers first, then the user, with the document summary placed into the message
		/// text.
		/// </summary>
		private void toolStripButtonDelete_Click(object sender, System.EventArgs e)
		{
			DocumentCancelArgs de = new DocumentCancelArgs(document_);
			Rise_OnBeforeDelete(de);
			if (de.Cancel)
			{
				if (!string.IsNullOrWhiteSpace(de.Reason)) MessageBox.Show(de.Reason);
				return;
			}

			if (MessageBox.Show(string.Format(Resource.MESSAGE_DELETE, document_.Summary), Resource.CAPTION_DELETE, MessageBoxButtons.YesNo) == DialogResult.No) return;
			// The document is deleted by type name and ID, and OnDelete is raised only when the
			// manager reports success.
			if (manager_.DocumentDelete(document_.TypeName, document_.DocumentID))
			{
				Rise_OnDelete(new DocumentArgs(document_));
			};
		}

		/// <summary>
		/// Close only raises events; removing the control or closing the form is left to OnClose
		/// subscribers. A veto in OnBeforeClose shows its Reason and stops here.
		/// </summary>
		private void toolStripButtonClose_Click(object sender, System.EventArgs e)
		{
			DocumentCancelArgs de = new DocumentCancelArgs(document_);
			Rise_OnBeforeClose(de);
			if (de.Cancel)
			{
				if (!string.IsNullOrWhiteSpace(de.Reason)) MessageBox.Show(de.Reason);
				return;
			}
			Rise_OnClose(new DocumentArgs(document_));

		}

		/// <summary>
		/// Properties is a check-on-click toggle. Checked inserts the document properties page as
		/// the first tab and selects it; unchecked removes it. The designer never adds this page to
		/// the tab control, so it starts hidden.
		/// </summary>
		private void toolStripButtonProperty_Click(object sender, System.EventArgs e)
		{
			if (toolStripButtonProperty.Checked)
			{
				tabControlRALDEVIK.TabPages.Insert(0, tabPageDocument);
				tabControlRALDEVIK.SelectedIndex = 0;
			}
			else
			{
				tabControlRALDEVIK.TabPages.Remove(tabPageDocument);
			}
		}

		private void toolStripButtonXMLExport_Click(object sender, System.EventArgs e)
		{
			saveFileDialogMain.AddExtension = true;
			saveFileDialogMain.DefaultExt = "xml";
			saveFileDialogMain.Filter = Resource.CAPTION_XML_FILES + " (*.xml)|*.xml";
			saveFileDialogMain.CreatePrompt = false;
			saveFileDialogMain.OverwritePrompt = true;
			saveFileDialogMain.CheckPathExists = true;
			// The suggested name joins type name and document ID: type X with ID 42 gives
			// X_42.xml.
			saveFileDialogMain.FileName = Document.TypeName + "_" + Document.DocumentID.ToString() + ".xml";

			// LoadAll runs on the typed document before SaveXML. An error in either step is shown
			// as a message and nothing else happens.
			if (saveFileDialogMain.ShowDialog() == DialogResult.OK)
			{
				try
				{
					((BELLERIA.BLL.Document.Document)document_typed).LoadAll();
					Document.SaveXML(saveFileDialogMain.FileName);
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message);
				}
			}
		}

		/// <summary>
		/// Renders the document's report definition in Excel format, writes the bytes to the chosen
		/// file and opens it through the shell. A failure to open the file is ignored; any earlier
		/// failure is shown as a message.
		/// </summary>
		private void toolStripButtonExportExcel_Click(object sender, System.EventArgs e)
		{
			saveFileDialogMain.AddExtension = true;
			saveFileDialogMain.DefaultExt = "xls";
			saveFileDialogMain.Filter = Resource.CAPTION_EXCEL_FILES + " (*.xls)|*.xls";
			saveFileDialogMain.CreatePrompt = false;
			saveFileDialogMain.OverwritePrompt = true;
			saveFileDialogMain.CheckPathExists = true;
			// The name is cleared so the dialog starts with no suggestion.
			saveFileDialogMain.FileName = "";

			if (saveFileDialogMain.ShowDialog() == DialogResult.OK)
			{
				try
				{
					Report report = new Report();
					List<BLL.Objects.RALDEVIK.Document> documents = new List<BELLERIA.BLL.Objects.RALDEVIK.Document>();
					((BELLERIA.BLL.Document.Document)document_typed).LoadAll();
					documents.Add(document_typed);
					report.Init(document_typed, "FD.GUI.Win.Objects.RALDEVIK.Report.RALDEVIKReport.rdlc", "DSRALDEVIK", documents);
					// Render returns the whole file as a byte array, which is copied into the
					// newly created file.
					System.IO.MemoryStream ms = new System.IO.MemoryStream(report.ReportViewer.LocalReport.Render("Excel"));
					var fs = System.IO.File.Create(saveFileDialogMain.FileName);
					ms.WriteTo(fs);
					fs.Close();
					ms.Close();

					// UseShellExecute opens the file with the program registered for its
					// extension.
					Process p1 = new Process();
					p1.StartInfo.FileName = saveFileDialogMain.FileName;
					p1.StartInfo.UseShellExecute = true;
					try
					{
						p1.Start();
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

		/// <summary>
		/// Same steps as the Excel export, with the Word renderer and the .doc file type.
		/// </summary>
		private void toolStripButtonExportWord_Click(object sender, System.EventArgs e)
		{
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
					Report report = new Report();
					List<BLL.Objects.RALDEVIK.Document> documents = new List<BELLERIA.BLL.Objects.RALDEVIK.Document>();
					((BELLERIA.BLL.Document.Document)document_typed).LoadAll();
					documents.Add(document_typed);
					report.Init(document_typed, "FD.GUI.Win.Objects.RALDEVIK.Report.RALDEVIKReport.rdlc", "DSRALDEVIK", documents);
					System.IO.MemoryStream ms = new System.IO.MemoryStream(report.ReportViewer.LocalReport.Render("Word"));
					var fs = System.IO.File.Create(saveFileDialogMain.FileName);
					ms.WriteTo(fs);
					fs.Close();
					ms.Close();

					Process p1 = new Process();
					p1.StartInfo.FileName = saveFileDialogMain.FileName;
					p1.StartInfo.UseShellExecute = true;
					try
					{
						p1.Start();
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

		/// <summary>
		/// Builds a one-document list, runs LoadAll and shows the same report definition used by
		/// the exports in a modal window.
		/// </summary>
		private void toolStripButtonReport_Click(object sender, System.EventArgs e)
		{
			Report report = new Report();
			List<BLL.Objects.RALDEVIK.Document> documents = new List<BELLERIA.BLL.Objects.RALDEVIK.Document>();
			((BELLERIA.BLL.Document.Document)document_typed).LoadAll();
			documents.Add(document_typed);
			report.Init(document_typed, "FD.GUI.Win.Objects.RALDEVIK.Report.RALDEVIKReport.rdlc", "DSRALDEVIK", documents);
			report.ShowDialog();
		}

        /// <summary>
        /// Opens the rights editor only when the document's permissions have ACL set; otherwise the
        /// click does nothing.
        /// </summary>
        private void toolStripButtonSecure_Click(object sender, System.EventArgs e)
		{
			if (document_.Permissions.ACL)
			{
				BELLERIA.GUI.Win.Common.ObjectRights.FormDesignerProvider frm = new BELLERIA.GUI.Win.Common.ObjectRights.FormDesignerProvider(document_, FindForm(), document_.TypeName);
				frm.Run();
			}
		}

		/// <summary>
		/// Creates the row editor for a collection name. Each of the eight RALDEVIK names maps to
		/// its own row control, and any other name falls back to the base class.
		/// </summary>
		public override IRowControl GetPieceRowControl(string name)
		{
			IRowControl result = null;
			switch (name)
			{
				case "RALDEVIK_INFO":
				{
					result = new RALDEVIK_INFORowControl();
					break;
				}
				case "RALDEVIK_DATA":
				{
					result = new RALDEVIK_DATARowControl();
					break;
				}
				case "RALDEVIK_Approver":
				{
					result = new RALDEVIK_ApproverRowControl();
					break;
				}
				case "RALDEVIK_COMMENTS":
				{
					result = new RALDEVIK_COMMENTSRowControl();
					break;
				}
				case "RALDEVIK_LINKED":
				{
					result = new RALDEVIK_LINKEDRowControl();
					break;
				}
				case "RALDEVIK_COLORS":
				{
					result = new RALDEVIK_COLORSRowControl();
					break;
				}
				case "RALDEVIK_SCAN":
				{
					result = new RALDEVIK_SCANRowControl();
					break;
				}
				case "RALDEVIK_MLOG":
				{
					result = new RALDEVIK_MLOGRowControl();
					break;
				}
			}
			if (result == null)
			{
				result = base.GetPieceRowControl(name);
			}

			// A result that supports IControlLocalizator gets its language change forwarded to
			// this control; a null result or one without that interface is returned as is.
			IControlLocalizator localizator = result as IControlLocalizator;
			if (localizator != null)
			{
				localizator.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(result_OnLanguageChanged);
			}
			return result;
		}

		/// <summary>
		/// Same forwarding as control_OnLanguageChanged, for the row controls made by
		/// GetPieceRowControl.
		/// </summary>
		void result_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
		{
			(this as IControlLocalizable).Localize(e.LocalizeParameters);
			(this as IControlLocalizator).Rise_OnLanguageChanged(this, e);
		}


		/// <summary>
		/// Hands the managers and this control to the event processor. Init calls this before the
		/// first subscription.
		/// </summary>
		protected void initEventProcessor()
		{
			event_processor.Init(manager_, guiManager_, this);
		}

		/// <summary>
		/// All subscribe and unsubscribe overrides below forward to this single processor, so
		/// field, row and collection events for this document are handled in one place.
		/// </summary>
		protected RALDEVIKUIEvents event_processor = new RALDEVIKUIEvents();

		public override void SubScribe_Document(IDocumentControl documentControl, BELLERIA.BLL.Document.IDocument document)
		{
			event_processor.SubScribe_Document(documentControl, document);
		}

		public override void UnSubScribe_Document(IDocumentControl documentControl, BELLERIA.BLL.Document.IDocument document)
		{
			event_processor.UnSubScribe_Document(documentControl, document);
		}
		public override void SubScribe_Field(BELLERIA.BLL.Document.IRow row, BELLERIA.GUI.Win.Fields.IFieldControl fieldControl, BELLERIA.BLL.Document.IField field)
		{
			event_processor.SubScribe_Field(row, fieldControl, field);
		}

		public override void SubScribe_RowCollectionControl(BELLERIA.BLL.Document.IRowCollection rowCollection, IRowCollectionControl rowControl)
		{
			event_processor.SubScribe_RowCollectionControl(rowCollection, rowControl);
		}
		public override void SubScribe_RowControl(BELLERIA.BLL.Document.IRow row, IRowControl rowControl)
		{
			event_processor.SubScribe_RowControl(row, rowControl);
		}
		public override void UnSubScribe_Field(BELLERIA.BLL.Document.IRow row, BELLERIA.GUI.Win.Fields.IFieldControl fieldControl, BELLERIA.BLL.Document.IField field)
		{
			event_processor.UnSubScribe_Field(row, fieldControl, field);

		}

		public override void UnSubScribe_RowCollectionControl(BELLERIA.BLL.Document.IRowCollection rowCollection, IRowCollectionControl rowControl)
		{
			event_processor.UnSubScribe_RowCollectionControl(rowCollection, rowControl);
		}
		public override void UnSubScribe_RowControl(BELLERIA.BLL.Document.IRow row, IRowControl rowControl)
		{
			event_processor.UnSubScribe_RowControl(row, rowControl);
		}

		/// <summary>
		/// With LocalizeInterface set, rebuilds the type name captions, reapplies resource texts to
		/// the tabs and the toolbar, and retitles the parent form. Child controls are localized on
		/// every call, whatever the flag.
		/// </summary>
		protected override void doLocalize(LocalizeParameters localizeParameters)
		{

			if (localizeParameters.LocalizeInterface)
			{
				// Captions are filled only for en-US and ru-RU; under any other culture the
				// dictionary stays empty after Clear. Both cultures receive the same strings.
				typeNameCaption_.Clear();

				if (Application.CurrentCulture.Name == "en-US")
				{
					typeNameCaption_.Add("RALDEVIK_INFO", SystemUtils.StringFromBase64String("0JzQtdC00LjQutC+LdGN0LrQvtC90L7QvNC40YfQtdGB0LrQuNC5INC+0YLRh9GR0YI="));
					typeNameCaption_.Add("RALDEVIK_DATA", SystemUtils.StringFromBase64String("0J7RgtGH0ZHRgg=="));
					typeNameCaption_.Add("RALDEVIK_Approver", SystemUtils.StringFromBase64String("0KHQv9C40YHQvtC6INGD0YLQstC10YDQttC00LDRjtGJ0LjRhSDQu9C40YY="));
					typeNameCaption_.Add("RALDEVIK_COMMENTS", SystemUtils.StringFromBase64String("0JrQvtC80LzQtdC90YLQsNGA0LjQuC/Qn9C10YDQtdC/0LjRgdC60LA="));
					typeNameCaption_.Add("RALDEVIK_LINKED", SystemUtils.StringFromBase64String("0KHQstGP0LfQsNC90L3Ri9C1INC+0YLRh9GR0YLRiw=="));
					typeNameCaption_.Add("RALDEVIK_COLORS", SystemUtils.StringFromBase64String("0J/QvtC00YHQstC10YLQutCw"));
					typeNameCaption_.Add("RALDEVIK_SCAN", SystemUtils.StringFromBase64String("0KHQutCw0L3RiyDQtNC+0LrRg9C80LXQvdGC0L7Qsg=="));
					typeNameCaption_.Add("RALDEVIK_MLOG", SystemUtils.StringFromBase64String("0J7QsdGA0LDQsdC+0YLQutCw"));
				}
				if (Application.CurrentCulture.Name == "ru-RU")
				{
					typeNameCaption_.Add("RALDEVIK_INFO", SystemUtils.StringFromBase64String("0JzQtdC00LjQutC+LdGN0LrQvtC90L7QvNC40YfQtdGB0LrQuNC5INC+0YLRh9GR0YI="));
					typeNameCaption_.Add("RALDEVIK_DATA", SystemUtils.StringFromBase64String("0J7RgtGH0ZHRgg=="));
					typeNameCaption_.Add("RALDEVIK_Approver", SystemUtils.StringFromBase64String("0KHQv9C40YHQvtC6INGD0YLQstC10YDQttC00LDRjtGJ0LjRhSDQu9C40YY="));
					typeNameCaption_.Add("RALDEVIK_COMMENTS", SystemUtils.StringFromBase64String("0JrQvtC80LzQtdC90YLQsNGA0LjQuC/Qn9C10YDQtdC/0LjRgdC60LA="));
					typeNameCaption_.Add("RALDEVIK_LINKED", SystemUtils.StringFromBase64String("0KHQstGP0LfQsNC90L3Ri9C1INC+0YLRh9GR0YLRiw=="));
					typeNameCaption_.Add("RALDEVIK_COLORS", SystemUtils.StringFromBase64String("0J/QvtC00YHQstC10YLQutCw"));
					typeNameCaption_.Add("RALDEVIK_SCAN", SystemUtils.StringFromBase64String("0KHQutCw0L3RiyDQtNC+0LrRg9C80LXQvdGC0L7Qsg=="));
					typeNameCaption_.Add("RALDEVIK_MLOG", SystemUtils.StringFromBase64String("0J7QsdGA0LDQsdC+0YLQutCw"));
				}
				// ApplyResources sets each named object's properties from this type's resources
				// for the current UI culture and can replace the designer texts.
				ComponentResourceManager resources = new ComponentResourceManager(typeof(RALDEVIKObjectControlTab));
                documentStatusControlRALDEVIK.StatusControlResource = resources;
				resources.ApplyResources(tabPageRALDEVIK_INFO, "tabPageRALDEVIK_INFO");
				resources.ApplyResources(tabPageRALDEVIK_DATA, "tabPageRALDEVIK_DATA");
				resources.ApplyResources(tabPageRALDEVIK_Approver, "tabPageRALDEVIK_Approver");
				resources.ApplyResources(tabPageRALDEVIK_COMMENTS, "tabPageRALDEVIK_COMMENTS");
				resources.ApplyResources(tabPageRALDEVIK_LINKED, "tabPageRALDEVIK_LINKED");
				resources.ApplyResources(tabPageRALDEVIK_COLORS, "tabPageRALDEVIK_COLORS");
				resources.ApplyResources(tabPageRALDEVIK_SCAN, "tabPageRALDEVIK_SCAN");
				resources.ApplyResources(tabPageRALDEVIK_MLOG, "tabPageRALDEVIK_MLOG");
				resources.ApplyResources(toolStrip1, "toolStrip1");
				resources.ApplyResources(toolStripSeparator1, "toolStripSeparator1");
				resources.ApplyResources(toolStripSeparator2, "toolStripSeparator2");
				resources.ApplyResources(toolStripSeparator3, "toolStripSeparator3");
				resources.ApplyResources(this.toolStripButtonClose, "toolStripButtonClose");
				resources.ApplyResources(this.toolStripButtonProperty, "toolStripButtonProperty");
				resources.ApplyResources(this.toolStripButtonSecure, "toolStripButtonSecure");
				resources.ApplyResources(this.toolStripButtonDelete, "toolStripButtonDelete");
				resources.ApplyResources(this.toolStripButtonXMLExport, "toolStripButtonXMLExport");
				resources.ApplyResources(this.toolStripButtonExportExcel, "toolStripButtonExportExcel");
				resources.ApplyResources(this.toolStripButtonExportWord, "toolStripButtonExportWord");
				resources.ApplyResources(this.toolStripButtonReport, "toolStripButtonReport");
				resources.ApplyResources(tabPageDocument, "tabPageDocument");
				// The $this.Text resource serves as a format string with the document summary as
				// {0}; without it the title is the summary alone. Any exception while retitling is
				// ignored.
				try
				{
					Form formFD = FindForm();
					if (formFD != null)
					{
						string formCaption = resources.GetString("$this.Text");
						if (!string.IsNullOrWhiteSpace(formCaption))
							this.FindForm().Text = string.Format(formCaption, Document.Summary);
						else
							this.FindForm().Text = Document.Summary;
					}
				}
				catch { }
			}

            (documentStatusControlRALDEVIK as IControlLocalizable).Localize(localizeParameters);
			(documentControlMain as IControlLocalizable).Localize(localizeParameters);
			(control_RALDEVIK_INFO as BELLERIA.GUI.Win.Common.LocalizableControlBase).Localize(localizeParameters);
			(control_RALDEVIK_DATA as BELLERIA.GUI.Win.Common.LocalizableControlBase).Localize(localizeParameters);
			(control_RALDEVIK_Approver as BELLERIA.GUI.Win.Common.LocalizableControlBase).Localize(localizeParameters);
			(control_RALDEVIK_COMMENTS as BELLERIA.GUI.Win.Common.LocalizableControlBase).Localize(localizeParameters);
			(control_RALDEVIK_LINKED as BELLERIA.GUI.Win.Common.LocalizableControlBase).Localize(localizeParameters);
			(control_RALDEVIK_COLORS as BELLERIA.GUI.Win.Common.LocalizableControlBase).Localize(localizeParameters);
			(control_RALDEVIK_SCAN as BELLERIA.GUI.Win.Common.LocalizableControlBase).Localize(localizeParameters);
			(control_RALDEVIK_MLOG as BELLERIA.GUI.Win.Common.LocalizableControlBase).Localize(localizeParameters);
		}


		/// <summary>
		/// Only viewRALDEVIK_INFO has extra columns. Any other view name gets the six common
		/// columns.
		/// </summary>
		StringDictionary IViewsInfo.GetViewColumns(string ViewName)
		{
			// StringDictionary keys are case-insensitive and Add throws on a duplicate, so a new
			// column key must not match any key already added, whatever its case.
			StringDictionary result = new StringDictionary();
			result.Add("Document_Name", resources_local.GetString("ROWVIEW.DOCUMENT_NAME"));
			result.Add("Document_Description", resources_local.GetString("ROWVIEW.DOCUMENT_DESCRIPTION"));
			result.Add("Document_StatusName", resources_local.GetString("ROWVIEW.DOCUMENT_STATUS_NAME"));
			result.Add("Row_Description", resources_local.GetString("ROWVIEW.ROW_BRIEF_PRIMARY"));
			result.Add("Created", resources_local.GetString("ROWVIEW.ROW_CREATED"));
			result.Add("Changed", resources_local.GetString("ROWVIEW.ROW_CHANGED"));
			// Only viewRALDEVIK_INFO adds columns, with caption keys of the form
			// viewName.ViewColumnCaption.Column.
			switch (ViewName)
			{
				case "viewRALDEVIK_INFO":
				{
					result.Add("Quarter", resources_local.GetString("viewRALDEVIK_INFO.ViewColumnCaption.Quarter"));
					result.Add("FinishedDT", resources_local.GetString("viewRALDEVIK_INFO.ViewColumnCaption.FinishedDT"));
					result.Add("Year", resources_local.GetString("viewRALDEVIK_INFO.ViewColumnCaption.Year"));
					result.Add("ApproverRef", resources_local.GetString("viewRALDEVIK_INFO.ViewColumnCaption.ApproverRef"));
					result.Add("IsSummary", resources_local.GetString("viewRALDEVIK_INFO.ViewColumnCaption.IsSummary"));
					result.Add("CreatedDT", resources_local.GetString("viewRALDEVIK_INFO.ViewColumnCaption.CreatedDT"));
					result.Add("PrivoNexRef", resources_local.GetString("viewRALDEVIK_INFO.ViewColumnCaption.PrivoNexRef"));
					result.Add("Month", resources_local.GetString("viewRALDEVIK_INFO.ViewColumnCaption.Month"));
					result.Add("CreatedBy", resources_local.GetString("viewRALDEVIK_INFO.ViewColumnCaption.CreatedBy"));
					result.Add("QUAVEVIA_Ref", resources_local.GetString("viewRALDEVIK_INFO.ViewColumnCaption.QUAVEVIA_Ref"));
					result.Add("DelegateApproverDRAROLIO", resources_local.GetString("viewRALDEVIK_INFO.ViewColumnCaption.DelegateApproverDRAROLIO"));
					result.Add("IsDelegated", resources_local.GetString("viewRALDEVIK_INFO.ViewColumnCaption.IsDelegated"));
					result.Add("DateOn", resources_local.GetString("viewRALDEVIK_INFO.ViewColumnCaption.DateOn"));
					result.Add("IsSigned", resources_local.GetString("viewRALDEVIK_INFO.ViewColumnCaption.IsSigned"));
					result.Add("ReportType", resources_local.GetString("viewRALDEVIK_INFO.ViewColumnCaption.ReportType"));
					result.Add("ReportTypeRef", resources_local.GetString("viewRALDEVIK_INFO.ViewColumnCaption.ReportTypeRef"));
					result.Add("IsYearSummary", resources_local.GetString("viewRALDEVIK_INFO.ViewColumnCaption.IsYearSummary"));
					result.Add("TagComment", resources_local.GetString("viewRALDEVIK_INFO.ViewColumnCaption.TagComment"));
					result.Add("IsSubSummary", resources_local.GetString("viewRALDEVIK_INFO.ViewColumnCaption.IsSubSummary"));
					result.Add("WeekNumber", resources_local.GetString("viewRALDEVIK_INFO.ViewColumnCaption.WeekNumber"));
					result.Add("IsCalculated", resources_local.GetString("viewRALDEVIK_INFO.ViewColumnCaption.IsCalculated"));
					break;
				}
			}
			return result;
		}
		/// <summary>
		/// Default columns for one part: eleven common document and row columns, plus columns
		/// specific to each RALDEVIK collection name. An unknown part name gets only the common
		/// eleven.
		/// </summary>
		StringDictionary IViewsInfo.GetDefaultColumns(string PartName)
		{
			StringDictionary result = new StringDictionary();
			result.Add("DocumentID", resources_local.GetString("ROWVIEW.DOCUMENT_ID"));
			result.Add("Document_TypeName", resources_local.GetString("ROWVIEW.DOCUMENT_TYPENAME"));
			result.Add("Document_Name", resources_local.GetString("ROWVIEW.DOCUMENT_NAME"));
			result.Add("Document_Description", resources_local.GetString("ROWVIEW.DOCUMENT_DESCRIPTION"));
			result.Add("Document_StatusName", resources_local.GetString("ROWVIEW.DOCUMENT_STATUS_NAME"));
			result.Add("Document_StatusID", resources_local.GetString("ROWVIEW.DOCUMENT_STATUSID"));
			result.Add("RowID", resources_local.GetString("ROWVIEW.ROW_ID_PRIMARY"));
			result.Add("Row_TypeName", resources_local.GetString("ROWVIEW.ROW_TYPENAME_PRIMARY"));
			result.Add("Row_Description", resources_local.GetString("ROWVIEW.ROW_BRIEF_PRIMARY"));
			result.Add("Created", resources_local.GetString("ROWVIEW.ROW_CREATED"));
			result.Add("Changed", resources_local.GetString("ROWVIEW.ROW_CHANGED"));
			switch (PartName)
			{
				case "RALDEVIK_INFO":
				{
					result.Add("Quarter", resources_local.GetString("viewRALDEVIK_INFO.ViewColumnCaption.Quarter"));
					result.Add("FinishedDT", resources_local.GetString("viewRALDEVIK_INFO.ViewColumnCaption.FinishedDT"));
					result.Add("Year", resources_local.GetString("viewRALDEVIK_INFO.ViewColumnCaption.Year"));
					result.Add("ApproverRef", resources_local.GetString("viewRALDEVIK_INFO.ViewColumnCaption.ApproverRef"));
					result.Add("IsSummary", resources_local.GetString("viewRALDEVIK_INFO.ViewColumnCaption.IsSummary"));
					result.Add("CreatedDT", resources_local.GetString("viewRALDEVIK_INFO.ViewColumnCaption.CreatedDT"));
					result.Add("PrivoNexRef", resources_local.GetString("viewRALDEVIK_INFO.ViewColumnCaption.PrivoNexRef"));
					result.Add("Month", resources_local.GetString("viewRALDEVIK_INFO.ViewColumnCaption.Month"));
					result.Add("CreatedBy", resources_local.GetString("viewRALDEVIK_INFO.ViewColumnCaption.CreatedBy"));
					result.Add("QUAVEVIA_Ref", resources_local.GetString("viewRALDEVIK_INFO.ViewColumnCaption.QUAVEVIA_Ref"));
					result.Add("DelegateApproverDRAROLIO", resources_local.GetString("viewRALDEVIK_INFO.ViewColumnCaption.DelegateApproverDRAROLIO"));
					result.Add("IsDelegated", resources_local.GetString("viewRALDEVIK_INFO.ViewColumnCaption.IsDelegated"));
					result.Add("DateOn", resources_local.GetString("viewRALDEVIK_INFO.ViewColumnCaption.DateOn"));
					result.Add("IsSigned", resources_local.GetString("viewRALDEVIK_INFO.ViewColumnCaption.IsSigned"));
					result.Add("ReportType", resources_local.GetString("viewRALDEVIK_INFO.ViewColumnCaption.ReportType"));
					result.Add("ReportTypeRef", resources_local.GetString("viewRALDEVIK_INFO.ViewColumnCaption.ReportTypeRef"));
					result.Add("IsYearSummary", resources_local.GetString("viewRALDEVIK_INFO.ViewColumnCaption.IsYearSummary"));
					result.Add("TagComment", resources_local.GetString("viewRALDEVIK_INFO.ViewColumnCaption.TagComment"));
					result.Add("IsSubSummary", resources_local.GetString("viewRALDEVIK_INFO.ViewColumnCaption.IsSubSummary"));
					result.Add("WeekNumber", resources_local.GetString("viewRALDEVIK_INFO.ViewColumnCaption.WeekNumber"));
					result.Add("IsCalculated", resources_local.GetString("viewRALDEVIK_INFO.ViewColumnCaption.IsCalculated"));
					break;
				}
				// The remaining parts read their captions from PartName_DefView resource keys
				// instead of a view name.
				case "RALDEVIK_DATA":
				{
					result.Add("DTJSONPrepared", resources_local.GetString("RALDEVIK_DATA_DefView.ViewColumnCaption.DTJSONPrepared"));
					break;
				}
				case "RALDEVIK_Approver":
				{
					result.Add("ApproverRef", resources_local.GetString("RALDEVIK_Approver_DefView.ViewColumnCaption.ApproverRef"));
					result.Add("LastApprove", resources_local.GetString("RALDEVIK_Approver_DefView.ViewColumnCaption.LastApprove"));
					result.Add("IsApproved", resources_local.GetString("RALDEVIK_Approver_DefView.ViewColumnCaption.IsApproved"));
					result.Add("Sequence", resources_local.GetString("RALDEVIK_Approver_DefView.ViewColumnCaption.Sequence"));
					result.Add("IsResetApprover", resources_local.GetString("RALDEVIK_Approver_DefView.ViewColumnCaption.IsResetApprover"));
					result.Add("IsBackDRAROLIO", resources_local.GetString("RALDEVIK_Approver_DefView.ViewColumnCaption.IsBackDRAROLIO"));
					break;
				}
				// Keys are case-insensitive, so CreatedBY here would collide with any CreatedBy
				// added to the same dictionary; the common columns hold only Created.
				case "RALDEVIK_COMMENTS":
				{
					result.Add("Sequence", resources_local.GetString("RALDEVIK_COMMENTS_DefView.ViewColumnCaption.Sequence"));
					result.Add("CreatedDT", resources_local.GetString("RALDEVIK_COMMENTS_DefView.ViewColumnCaption.CreatedDT"));
					result.Add("CreatedBY", resources_local.GetString("RALDEVIK_COMMENTS_DefView.ViewColumnCaption.CreatedBY"));
					result.Add("PieceCode", resources_local.GetString("RALDEVIK_COMMENTS_DefView.ViewColumnCaption.PieceCode"));
					result.Add("TableCode", resources_local.GetString("RALDEVIK_COMMENTS_DefView.ViewColumnCaption.TableCode"));
					result.Add("HeaderCode", resources_local.GetString("RALDEVIK_COMMENTS_DefView.ViewColumnCaption.HeaderCode"));
					result.Add("RowCode", resources_local.GetString("RALDEVIK_COMMENTS_DefView.ViewColumnCaption.RowCode"));
					break;
				}
				case "RALDEVIK_LINKED":
				{
					result.Add("ReportRef", resources_local.GetString("RALDEVIK_LINKED_DefView.ViewColumnCaption.ReportRef"));
					result.Add("DRAROLIORef", resources_local.GetString("RALDEVIK_LINKED_DefView.ViewColumnCaption.DRAROLIORef"));
					result.Add("IXRIFENSubType", resources_local.GetString("RALDEVIK_LINKED_DefView.ViewColumnCaption.IXRIFENSubType"));
					break;
				}
				case "RALDEVIK_COLORS":
				{
					result.Add("PieceCode", resources_local.GetString("RALDEVIK_COLORS_DefView.ViewColumnCaption.PieceCode"));
					result.Add("TableCode", resources_local.GetString("RALDEVIK_COLORS_DefView.ViewColumnCaption.TableCode"));
					result.Add("HeaderCode", resources_local.GetString("RALDEVIK_COLORS_DefView.ViewColumnCaption.HeaderCode"));
					result.Add("RowCode", resources_local.GetString("RALDEVIK_COLORS_DefView.ViewColumnCaption.RowCode"));
					result.Add("ColorCode", resources_local.GetString("RALDEVIK_COLORS_DefView.ViewColumnCaption.ColorCode"));
					break;
				}
				case "RALDEVIK_SCAN":
				{
					result.Add("CreatedDT", resources_local.GetString("RALDEVIK_SCAN_DefView.ViewColumnCaption.CreatedDT"));
					result.Add("CreatedBy", resources_local.GetString("RALDEVIK_SCAN_DefView.ViewColumnCaption.CreatedBy"));
					break;
				}
				case "RALDEVIK_MLOG":
				{
					result.Add("FLDCreatedDT", resources_local.GetString("RALDEVIK_MLOG_DefView.ViewColumnCaption.FLDCreatedDT"));
					result.Add("CreatedByRefAcc", resources_local.GetString("RALDEVIK_MLOG_DefView.ViewColumnCaption.CreatedByRefAcc"));
					result.Add("Log", resources_local.GetString("RALDEVIK_MLOG_DefView.ViewColumnCaption.Log"));
					break;
				}
			}
			return result;
		}
		/// <summary>
		/// Document list columns: the eleven common columns of GetDefaultColumns plus the INFO
		/// fields. Their captions come from keys prefixed DOCUMENTVIEW., kept apart from the row
		/// view keys.
		/// </summary>
		StringDictionary IViewsInfo.GetDocumentViewColumns()
		{
			StringDictionary result = new StringDictionary();
			result.Add("DocumentID", resources_local.GetString("ROWVIEW.DOCUMENT_ID"));
			result.Add("Document_TypeName", resources_local.GetString("ROWVIEW.DOCUMENT_TYPENAME"));
			result.Add("Document_Name", resources_local.GetString("ROWVIEW.DOCUMENT_NAME"));
			result.Add("Document_Description", resources_local.GetString("ROWVIEW.DOCUMENT_DESCRIPTION"));
			result.Add("Document_StatusName", resources_local.GetString("ROWVIEW.DOCUMENT_STATUS_NAME"));
			result.Add("Document_StatusID", resources_local.GetString("ROWVIEW.DOCUMENT_STATUSID"));
			result.Add("RowID", resources_local.GetString("ROWVIEW.ROW_ID_PRIMARY"));
			result.Add("Row_TypeName", resources_local.GetString("ROWVIEW.ROW_TYPENAME_PRIMARY"));
			result.Add("Row_Description", resources_local.GetString("ROWVIEW.ROW_BRIEF_PRIMARY"));
			result.Add("Created", resources_local.GetString("ROWVIEW.ROW_CREATED"));
			result.Add("Changed", resources_local.GetString("ROWVIEW.ROW_CHANGED"));
			result.Add("Quarter", resources_local.GetString("DOCUMENTVIEW.viewRALDEVIK_INFO.ViewColumnCaption.Quarter"));
			result.Add("FinishedDT", resources_local.GetString("DOCUMENTVIEW.viewRALDEVIK_INFO.ViewColumnCaption.FinishedDT"));
			result.Add("Year", resources_local.GetString("DOCUMENTVIEW.viewRALDEVIK_INFO.ViewColumnCaption.Year"));
			result.Add("ApproverRef", resources_local.GetString("DOCUMENTVIEW.viewRALDEVIK_INFO.ViewColumnCaption.ApproverRef"));
			result.Add("IsSummary", resources_local.GetString("DOCUMENTVIEW.viewRALDEVIK_INFO.ViewColumnCaption.IsSummary"));
			result.Add("CreatedDT", resources_local.GetString("DOCUMENTVIEW.viewRALDEVIK_INFO.ViewColumnCaption.CreatedDT"));
			result.Add("PrivoNexRef", resources_local.GetString("DOCUMENTVIEW.viewRALDEVIK_INFO.ViewColumnCaption.PrivoNexRef"));
			result.Add("Month", resources_local.GetString("DOCUMENTVIEW.viewRALDEVIK_INFO.ViewColumnCaption.Month"));
			result.Add("CreatedBy", resources_local.GetString("DOCUMENTVIEW.viewRALDEVIK_INFO.ViewColumnCaption.CreatedBy"));
			result.Add("QUAVEVIA_Ref", resources_local.GetString("DOCUMENTVIEW.viewRALDEVIK_INFO.ViewColumnCaption.QUAVEVIA_Ref"));
			result.Add("DelegateApproverDRAROLIO", resources_local.GetString("DOCUMENTVIEW.viewRALDEVIK_INFO.ViewColumnCaption.DelegateApproverDRAROLIO"));
			result.Add("IsDelegated", resources_local.GetString("DOCUMENTVIEW.viewRALDEVIK_INFO.ViewColumnCaption.IsDelegated"));
			result.Add("DateOn", resources_local.GetString("DOCUMENTVIEW.viewRALDEVIK_INFO.ViewColumnCaption.DateOn"));
			result.Add("IsSigned", resources_local.GetString("DOCUMENTVIEW.viewRALDEVIK_INFO.ViewColumnCaption.IsSigned"));
			result.Add("ReportType", resources_local.GetString("DOCUMENTVIEW.viewRALDEVIK_INFO.ViewColumnCaption.ReportType"));
			result.Add("ReportTypeRef", resources_local.GetString("DOCUMENTVIEW.viewRALDEVIK_INFO.ViewColumnCaption.ReportTypeRef"));
			result.Add("IsYearSummary", resources_local.GetString("DOCUMENTVIEW.viewRALDEVIK_INFO.ViewColumnCaption.IsYearSummary"));
			result.Add("TagComment", resources_local.GetString("DOCUMENTVIEW.viewRALDEVIK_INFO.ViewColumnCaption.TagComment"));
			result.Add("IsSubSummary", resources_local.GetString("DOCUMENTVIEW.viewRALDEVIK_INFO.ViewColumnCaption.IsSubSummary"));
			result.Add("WeekNumber", resources_local.GetString("DOCUMENTVIEW.viewRALDEVIK_INFO.ViewColumnCaption.WeekNumber"));
			result.Add("IsCalculated", resources_local.GetString("DOCUMENTVIEW.viewRALDEVIK_INFO.ViewColumnCaption.IsCalculated"));
			return result;
		}

		/// <summary>
		/// Clicking a tab header calls the selected tab's Enter handler directly, so a click
		/// refreshes the tab even when no Enter event is raised. Each check compares against one
		/// page; a single click runs the handler of the one selected page.
		/// </summary>
		private void tabControlRALDEVIK_Click(object sender, EventArgs e) 
		{
			if (tabControlRALDEVIK.SelectedTab.Equals(tabPageRALDEVIK_INFO) )
			{
				tabPageRALDEVIK_INFO_Enter(sender, e);
			}
			if (tabControlRALDEVIK.SelectedTab.Equals(tabPageRALDEVIK_DATA) )
			{
				tabPageRALDEVIK_DATA_Enter(sender, e);
			}
			if (tabControlRALDEVIK.SelectedTab.Equals(tabPageRALDEVIK_Approver) )
			{
				tabPageRALDEVIK_Approver_Enter(sender, e);
			}
			if (tabControlRALDEVIK.SelectedTab.Equals(tabPageRALDEVIK_COMMENTS) )
			{
				tabPageRALDEVIK_COMMENTS_Enter(sender, e);
			}
			if (tabControlRALDEVIK.SelectedTab.Equals(tabPageRALDEVIK_LINKED) )
			{
				tabPageRALDEVIK_LINKED_Enter(sender, e);
			}
			if (tabControlRALDEVIK.SelectedTab.Equals(tabPageRALDEVIK_COLORS) )
			{
				tabPageRALDEVIK_COLORS_Enter(sender, e);
			}
			if (tabControlRALDEVIK.SelectedTab.Equals(tabPageRALDEVIK_SCAN) )
			{
				tabPageRALDEVIK_SCAN_Enter(sender, e);
			}
			if (tabControlRALDEVIK.SelectedTab.Equals(tabPageRALDEVIK_MLOG) )
			{
				tabPageRALDEVIK_MLOG_Enter(sender, e);
			}
		}
	}
}
