/*
 * Edits one mail document in tabs. Init checks the workplace permissions, then binds the typed
 * document's three row collections to the info, attachment and recipient tab controls, hooks
 * status and form-closing events, localizes, and raises OnOpen. Close, delete and save first raise
 * a cancellable "before" event, and any handler can veto them. Export and report handlers call
 * LoadAll on the document before writing XML or rendering the report. Selecting a row or row
 * collection in a child tab adds per-type action buttons after the fixed tool strip items, and
 * clearToolTip trims them back. The IObjectUISubscriber overrides pass each call to an
 * STDMailUIEvents instance.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Collections.Specialized;
using BELLERIA.Common;
using BELLERIA.Resources.FD.GUI.Win.Objects;
using BELLERIA.GUI;
using BELLERIA.GUI.Win;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Common;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Objects.STDMail;
using MessageBox = System.Windows.Forms.MessageBox;

namespace BELLERIA.GUI.Win.Objects.STDMail {
	public partial class STDMailObjectControlTab : DocumentControlBase, IViewsInfo {
		/// <summary>
		/// Set by Init only when the document really is an STDMail Document. The export and report
		/// handlers use it directly, so they depend on Init having got past that type check.
		/// </summary>
		private BELLERIA.BLL.Objects.STDMail.Document document_typed;
		#region IViewsInfo Members
		/// <summary>
		/// Maps each column name to its caption. Six common row columns are always added, and the
		/// view "viewSTDMail_Info" adds eight info columns, giving 14. Any other view name returns
		/// only the six. StringDictionary keys ignore case, and Add throws on a repeated key, so a
		/// new column must not reuse an existing name.
		/// </summary>
		StringDictionary IViewsInfo.GetViewColumns(string ViewName) {
			StringDictionary sd = new StringDictionary();
			sd.Add("Document_Name", resources_local.GetString("ROWVIEW.DOCUMENT_NAME"));
			sd.Add("Document_Description", resources_local.GetString("ROWVIEW.DOCUMENT_DESCRIPTION"));
			sd.Add("Document_StatusName", resources_local.GetString("ROWVIEW.DOCUMENT_STATUS_NAME"));
			sd.Add("Row_Description", resources_local.GetString("ROWVIEW.ROW_BRIEF_PRIMARY"));
			sd.Add("Created", resources_local.GetString("ROWVIEW.ROW_CREATED"));
			sd.Add("Changed", resources_local.GetString("ROWVIEW.ROW_CHANGED"));

			switch(ViewName) {
				case "viewSTDMail_Info":
					sd.Add("CreatedDT", resources_local.GetString("viewSTDMail_Info.ViewColumnCaption.CreatedDT"));
					sd.Add("TheFromName", resources_local.GetString("viewSTDMail_Info.ViewColumnCaption.TheFromName"));
					sd.Add("Subject", resources_local.GetString("viewSTDMail_Info.ViewColumnCaption.Subject"));
					sd.Add("Sended", resources_local.GetString("viewSTDMail_Info.ViewColumnCaption.Sended"));
					sd.Add("IsDelete", resources_local.GetString("viewSTDMail_Info.ViewColumnCaption.IsDelete"));
					sd.Add("SentDT", resources_local.GetString("viewSTDMail_Info.ViewColumnCaption.SentDT"));
					sd.Add("IsHTML", resources_local.GetString("viewSTDMail_Info.ViewColumnCaption.IsHTML"));
					sd.Add("SMTPServer", resources_local.GetString("viewSTDMail_Info.ViewColumnCaption.SMTPServer"));
					break;

			}

			return sd;
		}
		/// <summary>
		/// Starts with eleven common document and row columns, then adds the part's own columns:
		/// eight for STDMail_Info (19 in all), one (TheName) for STDMail_Attach (12), two for
		/// STDMail_To (13). An unknown part name returns the eleven common ones.
		/// </summary>
		StringDictionary IViewsInfo.GetDefaultColumns(string PartName) {
			StringDictionary sd=new StringDictionary();
			sd.Add("DocumentID", resources_local.GetString("ROWVIEW.DOCUMENT_ID"));
			sd.Add("Document_TypeName", resources_local.GetString("ROWVIEW.DOCUMENT_TYPENAME"));
			sd.Add("Document_Name", resources_local.GetString("ROWVIEW.DOCUMENT_NAME"));
			sd.Add("Document_Description", resources_local.GetString("ROWVIEW.DOCUMENT_DESCRIPTION"));
			sd.Add("Document_StatusName", resources_local.GetString("ROWVIEW.DOCUMENT_STATUS_NAME"));
			sd.Add("Document_StatusID", resources_local.GetString("ROWVIEW.DOCUMENT_STATUSID"));
			sd.Add("RowID", resources_local.GetString("ROWVIEW.ROW_ID_PRIMARY"));
			sd.Add("Row_TypeName", resources_local.GetString("ROWVIEW.ROW_TYPENAME_PRIMARY"));
			sd.Add("Row_Description", resources_local.GetString("ROWVIEW.ROW_BRIEF_PRIMARY"));
			sd.Add("Created", resources_local.GetString("ROWVIEW.ROW_CREATED"));
			sd.Add("Changed", resources_local.GetString("ROWVIEW.ROW_CHANGED"));

			switch(PartName) {

				case "STDMail_Info":

					sd.Add("CreatedDT", resources_local.GetString("viewSTDMail_Info.ViewColumnCaption.CreatedDT"));
					sd.Add("TheFromName", resources_local.GetString("viewSTDMail_Info.ViewColumnCaption.TheFromName"));
					sd.Add("Subject", resources_local.GetString("viewSTDMail_Info.ViewColumnCaption.Subject"));
					sd.Add("Sended", resources_local.GetString("viewSTDMail_Info.ViewColumnCaption.Sended"));
					sd.Add("IsDelete", resources_local.GetString("viewSTDMail_Info.ViewColumnCaption.IsDelete"));
					sd.Add("SentDT", resources_local.GetString("viewSTDMail_Info.ViewColumnCaption.SentDT"));
					sd.Add("IsHTML", resources_local.GetString("viewSTDMail_Info.ViewColumnCaption.IsHTML"));
					sd.Add("SMTPServer", resources_local.GetString("viewSTDMail_Info.ViewColumnCaption.SMTPServer"));

					break;

				case "STDMail_Attach":

					sd.Add("TheName", resources_local.GetString("STDMail_Attach_DefView.ViewColumnCaption.TheName"));

					break;

				case "STDMail_To":

					sd.Add("TheType", resources_local.GetString("STDMail_To_DefView.ViewColumnCaption.TheType"));
					sd.Add("TheTo", resources_local.GetString("STDMail_To_DefView.ViewColumnCaption.TheTo"));

					break;


			}

			return sd;
		}

		/// <summary>
		/// The same eleven common columns plus the eight info columns, 19 in all. The info captions
		/// come from keys with the "DOCUMENTVIEW." prefix, so they are separate resource entries
		/// from those used by GetViewColumns.
		/// </summary>
		StringDictionary IViewsInfo.GetDocumentViewColumns()
		{
			StringDictionary sd = new StringDictionary();
			sd.Add("DocumentID", resources_local.GetString("ROWVIEW.DOCUMENT_ID"));
			sd.Add("Document_TypeName", resources_local.GetString("ROWVIEW.DOCUMENT_TYPENAME"));
			sd.Add("Document_Name", resources_local.GetString("ROWVIEW.DOCUMENT_NAME"));
			sd.Add("Document_Description", resources_local.GetString("ROWVIEW.DOCUMENT_DESCRIPTION"));
			sd.Add("Document_StatusName", resources_local.GetString("ROWVIEW.DOCUMENT_STATUS_NAME"));
			sd.Add("Document_StatusID", resources_local.GetString("ROWVIEW.DOCUMENT_STATUSID"));
			sd.Add("RowID", resources_local.GetString("ROWVIEW.ROW_ID_PRIMARY"));
			sd.Add("Row_TypeName", resources_local.GetString("ROWVIEW.ROW_TYPENAME_PRIMARY"));
			sd.Add("Row_Description", resources_local.GetString("ROWVIEW.ROW_BRIEF_PRIMARY"));
			sd.Add("Created", resources_local.GetString("ROWVIEW.ROW_CREATED"));
			sd.Add("Changed", resources_local.GetString("ROWVIEW.ROW_CHANGED"));
			sd.Add("CreatedDT", resources_local.GetString("DOCUMENTVIEW.viewSTDMail_Info.ViewColumnCaption.CreatedDT"));
			sd.Add("TheFromName", resources_local.GetString("DOCUMENTVIEW.viewSTDMail_Info.ViewColumnCaption.TheFromName"));
			sd.Add("Subject", resources_local.GetString("DOCUMENTVIEW.viewSTDMail_Info.ViewColumnCaption.Subject"));
			sd.Add("Sended", resources_local.GetString("DOCUMENTVIEW.viewSTDMail_Info.ViewColumnCaption.Sended"));
			sd.Add("IsDelete", resources_local.GetString("DOCUMENTVIEW.viewSTDMail_Info.ViewColumnCaption.IsDelete"));
			sd.Add("SentDT", resources_local.GetString("DOCUMENTVIEW.viewSTDMail_Info.ViewColumnCaption.SentDT"));
			sd.Add("IsHTML", resources_local.GetString("DOCUMENTVIEW.viewSTDMail_Info.ViewColumnCaption.IsHTML"));
			sd.Add("SMTPServer", resources_local.GetString("DOCUMENTVIEW.viewSTDMail_Info.ViewColumnCaption.SMTPServer")); 
			return sd;
		}
		#endregion

		#region Properties

		/// <summary>
		/// The constructor sets this to true.
		/// </summary>
		public bool TabbedStyle { get; set; }

		/// <summary>
		/// The value is stored in the base class before LoadDocument runs, so LoadDocument already
		/// sees the new document.
		/// </summary>
		public override IDocument Document {
			get { return base.Document;}
			set { 
				base.Document = value;
				LoadDocument();
			}
		}
		#endregion
		/// <summary>
		/// Used for the IViewsInfo column captions. doLocalize builds its own resource manager for
		/// the same type.
		/// </summary>
		private ComponentResourceManager resources_local = new ComponentResourceManager(typeof(STDMailObjectControlTab));		

		/// <summary>
		/// Chains to the main constructor with a null manager, for use without a GUIObjectManager.
		/// </summary>
		public STDMailObjectControlTab() : this(null) { }

		/// <summary>
		/// Number of fixed tool strip items from InitializeComponent: eight buttons and three
		/// separators. clearToolTip removes every item past this count, so adding or removing a
		/// fixed item in the designer needs this number changed too.
		/// </summary>
		protected int toolStripItemsCount = 11;
		/// <summary>
		/// Permissions the workplace grants for the current document. They stay null when there is
		/// no workplace, and null means Init and AlignButtons apply no permission limits.
		/// </summary>
		IDocumentAllows current_wp_allows = null;
		/// <summary>
		/// The manager is stored before InitializeComponent because the designer code creates the
		/// three child tabs with base.GUIObjectManager. Language changes from the child tabs are
		/// handled only at run time.
		/// </summary>
		public STDMailObjectControlTab(GUIObjectManager manager) {
			GUIObjectManager_ = manager;
			TabbedStyle=true;

			InitializeComponent();

			if(!DesignMode) {
				control_STDMail_Info.OnLanguageChanged += new GUIEvents.LanguageChanged(control_OnLanguageChanged);
				control_STDMail_Attach.OnLanguageChanged += new GUIEvents.LanguageChanged(control_OnLanguageChanged);
				control_STDMail_To.OnLanguageChanged += new GUIEvents.LanguageChanged(control_OnLanguageChanged);
			}
		}

		/// <summary>
		/// Replaces the images of eight toolbar buttons with the workplace's active icons, looked
		/// up by fixed keys such as "deleteicon". A button keeps its designer image when its key is
		/// absent or its icon is null, and nothing changes if the manager, workplace or icon table
		/// is null.
		/// </summary>
		private void setIcons(IGUIManager guiManager) {
			if(guiManager != null && guiManager.WorkPlace != null && guiManager.WorkPlace.ActiveIcons != null) {
				List<KeyValuePair<string, ToolStripButton>> iconkeys = new List<KeyValuePair<string, ToolStripButton>>();
				iconkeys.Add(new KeyValuePair<string, ToolStripButton>("deleteicon", toolStripButtonDelete));
				iconkeys.Add(new KeyValuePair<string, ToolStripButton>("reporticon", toolStripButtonReport));
				iconkeys.Add(new KeyValuePair<string, ToolStripButton>("closeicon", toolStripButtonClose));
				iconkeys.Add(new KeyValuePair<string, ToolStripButton>("xmlexporticon", toolStripButtonXMLExport));
				iconkeys.Add(new KeyValuePair<string, ToolStripButton>("excelexporticon", toolStripButtonExportExcel));
				iconkeys.Add(new KeyValuePair<string, ToolStripButton>("wordexporticon", toolStripButtonExportWord));
				iconkeys.Add(new KeyValuePair<string, ToolStripButton>("propertyicon", toolStripButtonProperty));
				iconkeys.Add(new KeyValuePair<string, ToolStripButton>("secureicon", toolStripButtonSecure));
				foreach(KeyValuePair<string, ToolStripButton> keypair in iconkeys) {
					if(guiManager.WorkPlace.ActiveIcons.ContainsKey(keypair.Key)) {
						System.Drawing.Icon icon = guiManager.WorkPlace.ActiveIcons[keypair.Key];
						if(icon != null) {
							keypair.Value.Image = icon.ToBitmap();
						}
					}
				}
			}
		}

		#region event_processor

		/// <summary>
		/// Receives every subscription call forwarded by the IObjectUISubscriber overrides below.
		/// initEventProcessor must run before the first SubScribe_Document, and Init keeps that
		/// order.
		/// </summary>
		protected STDMailUIEvents event_processor = new STDMailUIEvents();
		protected void initEventProcessor() {
			event_processor.Init(manager_, guiManager_, this);
		}
		#endregion

		#region control's event handling

		/// <summary>
		/// Relocalizes this control, then passes the same argument on to its own OnLanguageChanged
		/// subscribers.
		/// </summary>
		void control_OnLanguageChanged(object sender, LanguageChangedArgument e) {
			Localize(e.LocalizeParameters);
			(this as IControlLocalizator).Rise_OnLanguageChanged(this, e);
		}

		/// <summary>
		/// Reports the close once the host form has actually closed.
		/// </summary>
		void ParentForm_FormClosed(object sender, FormClosedEventArgs e) {
			Rise_OnClose(new DocumentArgs(document_));
		}

		/// <summary>
		/// Lets OnBeforeClose handlers veto closing the host form through args.Cancel.
		/// </summary>
		void ParentForm_FormClosing(object sender, FormClosingEventArgs e) {
			DocumentCancelArgs args = new DocumentCancelArgs(document_);
			Rise_OnBeforeClose(args);
			e.Cancel = args.Cancel;
		}
		#endregion

		/// <summary>
		/// Only ever disables controls: each one stays enabled only if it already was and the
		/// matching permission allows it. For example, if Delete is enabled and AllowDelete is
		/// false, Delete becomes disabled, and a later call with AllowDelete true leaves it
		/// disabled. Read covers the report and export buttons, Write covers properties, and the
		/// status control needs AllowStatusChange.
		/// </summary>
		protected void AlignButtons() {
			if(current_wp_allows != null) {
                toolStripButtonDelete.Enabled = toolStripButtonDelete.Enabled && current_wp_allows.AllowDelete;
                toolStripButtonReport.Enabled = toolStripButtonReport.Enabled && current_wp_allows.AllowRead;
                toolStripButtonXMLExport.Enabled = toolStripButtonXMLExport.Enabled && current_wp_allows.AllowRead;
                toolStripButtonExportExcel.Enabled = toolStripButtonExportExcel.Enabled && current_wp_allows.AllowRead;
                toolStripButtonExportWord.Enabled = toolStripButtonExportWord.Enabled && current_wp_allows.AllowRead;
                toolStripButtonProperty.Enabled = toolStripButtonProperty.Enabled && current_wp_allows.AllowWrite;
                toolStripButtonSecure.Enabled = toolStripButtonSecure.Enabled && current_wp_allows.AllowPermissionChange;
                documentStatusControlSTDMail.Enabled = documentStatusControlSTDMail.Enabled && current_wp_allows.AllowStatusChange;
            }
		}

		/// <summary>
		/// Without an explicit flag the document opens read-only.
		/// </summary>
		public override void Init(IGUIManager guiManager, IDocument document) {
			Init(guiManager,document,true);
		}
		/// <summary>
		/// Order matters here. Permissions are checked before base.Init, the event processor is set
		/// up before the document is subscribed, the open can be vetoed before any child tab is
		/// bound, and OnOpen is raised last.
		/// </summary>
		public override void Init(IGUIManager guiManager, IDocument document, bool readOnly) {
			setIcons(guiManager);
			// When there is no workplace, current_wp_allows keeps its earlier value, null on a
			// fresh control.
			if(guiManager.WorkPlace != null) current_wp_allows = guiManager.WorkPlace.GetDocumentAllows(document);
			// Without read permission the control raises OnClose, removes itself from its parent
			// and returns before base.Init, so nothing else is initialized.
			if(current_wp_allows != null && !current_wp_allows.AllowRead) {
				Rise_OnClose(new DocumentArgs(document));
				Parent?.Controls.Remove(this);
				return;
			}

			// Missing write permission makes the document read-only whatever the caller passed.
			if(current_wp_allows != null && !current_wp_allows.AllowWrite) {
				readOnly = true;
			}

			base.Init(guiManager,document,readOnly);

			// Any other document type leaves the control marked as not initialized, with no child
			// tabs bound.
			if(!(document is BELLERIA.BLL.Objects.STDMail.Document)) {
				initialized_=false;
				return;
			}

			this.document_typed=(BELLERIA.BLL.Objects.STDMail.Document)document;

			#region events' subscribers

			initEventProcessor();
			SubScribe_Document(this,document_);

			#endregion

			// Any OnBeforeOpen handler can cancel the open. A non-blank reason is shown as a
			// warning, the control is marked uninitialized, OnClose is raised and the host form
			// (if any) is closed.
			DocumentCancelArgs args = new DocumentCancelArgs(document_);
			Rise_OnBeforeOpen(args);

			if(args.Cancel) {
				if(!String.IsNullOrWhiteSpace(args.Reason)) {
					MessageBox.Show(args.Reason, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
				initialized_=false;
				Rise_OnClose(new DocumentArgs(document_));
				if(FindForm() != null) FindForm().Close();
				return;
			}

			#region form event handlers
			// Form close hooks are attached only if the control is already inside a form at this
			// point.
			if(FindForm() != null) {
				FindForm().FormClosing += new FormClosingEventHandler(ParentForm_FormClosing);
				FindForm().FormClosed += new FormClosedEventHandler(ParentForm_FormClosed);
			}
			#endregion

			// Each tab gets its own collection from the typed document, and all three send item
			// selections to Common_OnItemSelect so the tool strip actions follow the active tab.
			control_STDMail_Info.Init(guiManager, this.document_typed.STDMail_InfoCollection, this, readOnly, true);
			control_STDMail_Info.OnItemSelect += new ActiveItemHandler(Common_OnItemSelect);
			control_STDMail_Attach.Init(guiManager, this.document_typed.STDMail_AttachCollection, this, readOnly, true);
			control_STDMail_Attach.OnItemSelect += new ActiveItemHandler(Common_OnItemSelect);
			control_STDMail_To.Init(guiManager, this.document_typed.STDMail_ToCollection, this, readOnly, true);
			control_STDMail_To.OnItemSelect += new ActiveItemHandler(Common_OnItemSelect);
			documentControlMain.Init(guiManager, document, readOnly);
			documentStatusControlSTDMail.Init(document, guiManager, readOnly);
			// A status change goes through OnBeforeClose first and raises OnClose after it
			// happens.
			document_.OnBeforeStatusChange += new DocumentStatusCancelEvent(document__OnBeforeStatusChange);
			document_.OnStatusChange += new DocumentStatusEvent(document__OnStatusChange);
			// Only the info tab loads its data now. The attachment and recipient tabs load when
			// they are entered.
			control_STDMail_Info.ShowData();
			Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
			// Runs after the child controls and the status control are initialized, so the
			// permission limits are applied on top of their initial Enabled state.
			AlignButtons();

			if(!DesignMode) {
				bool bigDocumentTabs = false;
				// The "BigTabsInDocument" custom object, if present, must be a boolean, since any
				// other type makes the cast throw.
				object customObject = manager_.CustomObject("BigTabsInDocument");
				if(customObject != null) {
					if((bool)customObject) {
						bigDocumentTabs = true;
					}
				}
				#region BigTabsInDocumentForm
				Font f1 = null;
				Font f2 = null;
				Font f3 = null;
				// Setting the tab control's font would also change the child tabs, which take
				// their parent's font unless they have their own. Their current fonts are saved
				// first and set back explicitly, so only the tab headers double in size. For
				// example, an 8.25 pt header font becomes 16.5 pt.
				if(bigDocumentTabs) {
					f1 = control_STDMail_Info.Font;
					f2 = control_STDMail_Attach.Font;
					f3 = control_STDMail_To.Font;

					tabControlSTDMail.Font = new Font(tabControlSTDMail.Font.FontFamily, tabControlSTDMail.Font.Size * 2, tabControlSTDMail.Font.Style);

					control_STDMail_Info.Font = f1;
					control_STDMail_Attach.Font = f2;
					control_STDMail_To.Font = f3;
				}
				#endregion
			}
			Rise_OnOpen(new DocumentArgs(document_));
		}

		/// <summary>
		/// When the change is already cancelled and not closing, nothing happens. Otherwise
		/// OnBeforeClose handlers are asked, and a veto cancels the status change and shows any
		/// non-blank reason.
		/// </summary>
		void document__OnBeforeStatusChange(object sender, DocumentStatusCancelArgs e) {
			if(e.Cancel && !e.Close) return;
			DocumentCancelArgs args = new DocumentCancelArgs(document_);
			Rise_OnBeforeClose(args);
			if(args.Cancel) {
				if(!String.IsNullOrWhiteSpace(args.Reason)) {
					MessageBox.Show(args.Reason);
				}
				e.Cancel=true;
			}
		}

		/// <summary>
		/// Any completed status change is reported as closing the document.
		/// </summary>
		void document__OnStatusChange(object sender, DocumentStatusArgs e) {
			Rise_OnClose(new DocumentArgs(document_));
		}

		/// <summary>
		/// Updates the dynamic tool strip buttons for what was selected. After rows or collections
		/// change, DoEvents handles pending window messages so the new buttons are processed before
		/// returning. Any unknown selection type just removes the dynamic buttons.
		/// </summary>
		protected void Common_OnItemSelect(object sender, ActiveItemArgument e) {
			
			switch(e.ActionType) {
				case ActiveItemArgument.ActiveItemType.IDocumentControl:
					SetDocumentControl();
					break;
				case ActiveItemArgument.ActiveItemType.IRowCollectionControl:
					IRowCollectionControl rowCollectionControl = (IRowCollectionControl)e.ActionObject;
					SetRowCollection(rowCollectionControl);
					System.Windows.Forms.Application.DoEvents();
					break;
				case ActiveItemArgument.ActiveItemType.IRowControl:
					IRowControl rowControl = (IRowControl)e.ActionObject;
					SetRow(rowControl);
					System.Windows.Forms.Application.DoEvents();
					break;

				default:
					clearToolTip();
					break;
			}

		}

		/// <summary>
		/// A null row clears the dynamic buttons and the remembered row. Selecting a row first
		/// drops any remembered row collection and its buttons.
		/// </summary>
		private void SetRow(IRowControl row_control) {
			if(row_control == null) {
				clearToolTip();
				last_row = null;
				last_row_control = null;
				return;
			}
			if(last_row_collection != null) clearToolTip();
			last_row_collection = null;
			last_row_collection_control = null;
			if(last_row != null)
				if(last_row.TypeName != row_control.Row.TypeName) {
					clearToolTip();
					last_row_collection = null;
				}
			// With no row actions registered, the method returns here, before the row is
			// remembered.
			if(!(action_row.Count > 0)) return;
			// Buttons are added only when the row type differs from the last row's type. Selecting
			// another row of the same type keeps the existing buttons, with the visibility
			// IsActivate gave them for the earlier row.
			if(action_row.ContainsKey(row_control.Row.TypeName) && (last_row == null || last_row.TypeName != row_control.Row.TypeName)) {
				#region row actions
				foreach(IGUIRowAction av in action_row[row_control.Row.TypeName]) {
					ToolStripItem item1 = toolStrip1.Items.Add(av.Name, av.GetIcon());
					item1.ToolTipText = av.Caption;
					item1.DisplayStyle = ToolStripItemDisplayStyle.Image;
					item1.Tag = av;
					item1.Click += new EventHandler(rowAction_item_Click);
					// An inactive action is hidden rather than skipped, so it still counts as a
					// dynamic item that clearToolTip removes.
					if(!av.IsActivate(row_control.Row, row_control)) {
						item1.Visible = false;
					}
				}
				#endregion
			}
			last_row = row_control.Row;
			last_row_control = row_control;
		}


		/// <summary>
		/// The tool strip item's Tag carries the action. It runs against the whole document, and a
		/// CloseEvent goes through the normal close path, which OnBeforeClose can still veto.
		/// </summary>
		private void documentAction_item_Click(object sender, EventArgs e) {
			ToolStripItem activesender = (ToolStripItem)sender;
			IGUIDocumentAction action = (IGUIDocumentAction)activesender.Tag;
			if(action == null) return;
			action.DialogStyle = false;
			action.Init(guiManager_, manager_, Document, this, readOnly_);
			action.RunAction();
			if(action.CloseEvent) {
				toolStripButtonClose_Click(this, new EventArgs());
			}
		}
		/// <summary>
		/// Runs the tagged collection action against the remembered collection and its control,
		/// passing null for the row.
		/// </summary>
		private void rowCollectionAction_item_Click(object sender, EventArgs e) {
			ToolStripItem activesender = (ToolStripItem)sender;
			IGUIRowCollectionAction action = (IGUIRowCollectionAction)activesender.Tag;
			if(action == null) return;
			action.DialogStyle = false;
			action.Init(guiManager_, manager_, last_row_collection, null, last_row_collection_control, readOnly_);
			action.RunAction();
			if(action.CloseEvent) {
				toolStripButtonClose_Click(this, new EventArgs());
			}
		}
		/// <summary>
		/// Runs the tagged row action on the remembered row and row control.
		/// </summary>
		private void rowAction_item_Click(object sender, EventArgs e) {
			ToolStripItem activesender = (ToolStripItem)sender;
			IGUIRowAction action = (IGUIRowAction)activesender.Tag;
			if(action == null) return;
			action.DialogStyle = false;
			action.Init(guiManager_, manager_, last_row, last_row_control, readOnly_);
			action.RunAction();
			if(action.CloseEvent) {
				toolStripButtonClose_Click(this, new EventArgs());
			}
		}

		/// <summary>
		/// Removes dynamic items from the end until only the fixed ones remain. For example, 11
		/// fixed items plus 3 row actions make 14, and the last three are removed one by one.
		/// </summary>
		private void clearToolTip() {
			while(toolStrip1.Items.Count > toolStripItemsCount) {
				ToolStripItem item = toolStrip1.Items[toolStrip1.Items.Count - 1];
				if(item.Tag is IGUIRowAction) {
					item.Click -= new EventHandler(rowAction_item_Click);
				}
				toolStrip1.Items.Remove(item);
			}
		}
		/// <summary>
		/// A null control clears everything. Selecting the same collection again (compared with
		/// Equals) returns with nothing changed, while a different one clears the old buttons
		/// before the new actions are added. Actions are looked up by the control's TypeName.
		/// </summary>
		private void SetRowCollection(IRowCollectionControl row_collection_control) {
			if(row_collection_control == null) {
				clearToolTip();
				last_row_collection = null;
				last_row = null;
				return;
			}
			if(last_row_collection != null) {
				if(!last_row_collection.Equals(row_collection_control.RowCollection)) {
					clearToolTip();
					last_row_collection = null;
				}
				else return;
			}
			// Leaving a selected row clears its row buttons before the collection buttons are
			// added.
			if(last_row != null) clearToolTip();
			last_row = null;
			last_row_collection = row_collection_control.RowCollection;
			last_row_collection_control = row_collection_control;

			if(!(action_rowcollection.Count > 0)) return;
			if(action_rowcollection.ContainsKey(row_collection_control.TypeName)) {
				#region row collection actions
				foreach(IGUIRowCollectionAction av in action_rowcollection[row_collection_control.TypeName]) {
					ToolStripItem item1 = toolStrip1.Items.Add(av.Name, av.GetIcon());
					item1.ToolTipText = av.Caption;
					item1.DisplayStyle = ToolStripItemDisplayStyle.Image;
					item1.Tag = av;
					item1.Click += new EventHandler(rowCollectionAction_item_Click);
					if(!av.IsActivate(row_collection_control.RowCollection, row_collection_control)) {
						item1.Visible = false;
					}
				}
				#endregion
			}
		}
		private void SetDocumentControl() {
		}

		/// <summary>
		/// Entering a tab drops the row and collection selections and their buttons, then shows
		/// that tab's data.
		/// </summary>
		private void tabPageSTDMail_Info_Enter(object sender, EventArgs e) {
			SetRow(null);
			SetRowCollection(null);
			control_STDMail_Info.ShowData(true);
		}

		private void tabPageSTDMail_Attach_Enter(object sender, EventArgs e) {
			SetRow(null);
			SetRowCollection(null);
			control_STDMail_Attach.ShowData(true);
		}

		private void tabPageSTDMail_To_Enter(object sender, EventArgs e) {
			SetRow(null);
			SetRowCollection(null);
			control_STDMail_To.ShowData(true);
		}

		/// <summary>
		/// OnBeforeSave handlers can veto the save. OnSave is raised only when
		/// SaveDocumentDefinition returns true.
		/// </summary>
		private void documentControlMain_OnSave(object sender, CancelEventArgs e) {
			DocumentCancelArgs args = new DocumentCancelArgs(document_);
			Rise_OnBeforeSave(args);
			if(args.Cancel) {
				if(!String.IsNullOrWhiteSpace(args.Reason)) {
					MessageBox.Show(args.Reason);
				}
				return;
			}
			if(document_.SaveDocumentDefinition()) {
				Rise_OnSave(new DocumentArgs(document_));
			}
		}

		/// <summary>
		/// OnBeforeDelete handlers can veto, and the user must then confirm with Yes, shown with
		/// the document summary. OnDelete is raised only when the manager reports the delete
		/// succeeded.
		/// </summary>
		private void toolStripButtonDelete_Click(object sender, EventArgs e) {

			DocumentCancelArgs args = new DocumentCancelArgs(document_);
			Rise_OnBeforeDelete(args);
			if(args.Cancel) {
				if(!String.IsNullOrWhiteSpace(args.Reason)) {
					MessageBox.Show(args.Reason);
				}
				return;
			}
			if(MessageBox.Show(String.Format(Resource.MESSAGE_DELETE, document_.Summary),
								Resource.CAPTION_DELETE,
								MessageBoxButtons.YesNo) != DialogResult.Yes) return;
			if(manager_.DocumentDelete(document_.TypeName, document_.DocumentID)) {
				Rise_OnDelete(new DocumentArgs(document_));
			}
		}
		/// <summary>
		/// This only raises the close events. Handlers of OnClose decide what actually closes.
		/// </summary>
		private void toolStripButtonClose_Click(object sender, EventArgs e) {

			DocumentCancelArgs args = new DocumentCancelArgs(document_);
			Rise_OnBeforeClose(args);
			if(args.Cancel) {
				if(!String.IsNullOrWhiteSpace(args.Reason)) {
					MessageBox.Show(args.Reason);
				}
				return;
			}
			Rise_OnClose(new DocumentArgs(document_));
		}
		/// <summary>
		/// CheckOnClick is set in the designer, so Checked already shows the new state when Click
		/// runs. Checked puts the document properties tab first and selects it, and unchecked takes
		/// it out.
		/// </summary>
		private void toolStripButtonProperty_Click(object sender, EventArgs e) {
			if(toolStripButtonProperty.Checked) {
				tabControlSTDMail.TabPages.Insert(0, tabPageDocument);
				tabControlSTDMail.SelectedIndex=0;
			} else {
				tabControlSTDMail.TabPages.Remove(tabPageDocument);
			}
		}
		/// <summary>
		/// The suggested file name is the type name and document ID, so type T with ID 42 gives
		/// "T_42.xml". LoadAll runs before SaveXML so every part is loaded. Any exception is shown
		/// as a message.
		/// </summary>
		private void toolStripButtonXMLExport_Click(object sender, EventArgs e) {
			saveFileDialogMain.AddExtension = true;
			saveFileDialogMain.DefaultExt = "xml";
			saveFileDialogMain.Filter = Resource.CAPTION_XML_FILES+" (*.xml)|*.xml";
			saveFileDialogMain.CreatePrompt = false;
			saveFileDialogMain.OverwritePrompt = true;
			saveFileDialogMain.CheckPathExists = true;
			saveFileDialogMain.FileName = Document.TypeName + "_" + Document.DocumentID.ToString() + ".xml";
			if(saveFileDialogMain.ShowDialog() == DialogResult.OK) {
				try {
					document_typed.LoadAll();
					Document.SaveXML(saveFileDialogMain.FileName);
				} catch(Exception exc) {
					MessageBox.Show(exc.Message);
					return;
				}
			}
		}
		/// <summary>
		/// Renders the report definition with data source "DSSTDMail" over a list holding just this
		/// document, writes the Excel output bytes to the chosen file, then opens the file with the
		/// shell.
		/// </summary>
		private void toolStripButtonExportExcel_Click(object sender, EventArgs e) {
			saveFileDialogMain.AddExtension = true;
			saveFileDialogMain.DefaultExt = "xls";
			saveFileDialogMain.Filter = Resource.CAPTION_EXCEL_FILES +" (*.xls)|*.xls";
			saveFileDialogMain.CreatePrompt = false;
			saveFileDialogMain.OverwritePrompt = true;
			saveFileDialogMain.CheckPathExists = true;
			saveFileDialogMain.FileName = "";

			if(saveFileDialogMain.ShowDialog() == DialogResult.OK) {
				try {
					Report r = new Report();


					List<BELLERIA.BLL.Objects.STDMail.Document> some_doc = new List<BELLERIA.BLL.Objects.STDMail.Document>();
					document_typed.LoadAll();
					some_doc.Add(document_typed);
					r.Init(document_typed, "FD.GUI.Win.Objects.STDMail.Report.STDMailReport.rdlc", "DSSTDMail", some_doc);
					byte[] buffer = r.ReportViewer.LocalReport.Render("Excel");
					MemoryStream ms = new MemoryStream(buffer);
					System.IO.FileStream fs = System.IO.File.Create(saveFileDialogMain.FileName);
					ms.WriteTo(fs);
					fs.Close();
					ms.Close();
					// A failure to open the written file is ignored, because the file has already
					// been saved.
					try {
						System.Diagnostics.Process p = new System.Diagnostics.Process();
						p.StartInfo.FileName = saveFileDialogMain.FileName;
						p.StartInfo.UseShellExecute = true;
						p.Start();
					} catch {
					}

				} catch(Exception exc) {
					MessageBox.Show(exc.Message);
					return;
				}
			}
		}
		/// <summary>
		/// Same steps as the Excel export, but the report is rendered as Word.
		/// </summary>
		private void toolStripButtonExportWord_Click(object sender, EventArgs e)
		{
			saveFileDialogMain.AddExtension = true;
			saveFileDialogMain.DefaultExt = "doc";
			saveFileDialogMain.Filter = Resource.CAPTION_WORD_FILES+" (*.doc)|*.doc";
			saveFileDialogMain.CreatePrompt = false;
			saveFileDialogMain.OverwritePrompt = true;
			saveFileDialogMain.CheckPathExists = true;
			saveFileDialogMain.FileName = "";
			if(saveFileDialogMain.ShowDialog() == DialogResult.OK) {
				try {
                    Report r = new Report();


                    List<BELLERIA.BLL.Objects.STDMail.Document> some_doc = new List<BELLERIA.BLL.Objects.STDMail.Document>();
                    document_typed.LoadAll();
                    some_doc.Add(document_typed);
                    r.Init(document_typed, "FD.GUI.Win.Objects.STDMail.Report.STDMailReport.rdlc", "DSSTDMail", some_doc);
					byte[] buffer = r.ReportViewer.LocalReport.Render("Word"); //Word
					MemoryStream ms = new MemoryStream(buffer);
					System.IO.FileStream fs = System.IO.File.Create(saveFileDialogMain.FileName);
					ms.WriteTo(fs);
					fs.Close();
					ms.Close();
					try {
						System.Diagnostics.Process p = new System.Diagnostics.Process();
						p.StartInfo.FileName = saveFileDialogMain.FileName;
						p.StartInfo.UseShellExecute = true;
						p.Start();
					} catch {
					}

				} catch(Exception exc) {
					MessageBox.Show(exc.Message);
					return;
				}
			}
		}
		/// <summary>
		/// Shows the same report in a modal viewer. There is no try block, so errors from loading
		/// or rendering reach the caller.
		/// </summary>
		private void toolStripButtonReport_Click(object sender, EventArgs e)
		{
			Report r = new Report();

			List<BELLERIA.BLL.Objects.STDMail.Document> some_doc = new List<BELLERIA.BLL.Objects.STDMail.Document>();
			document_typed.LoadAll();
			some_doc.Add(document_typed);
			r.Init(document_typed, "FD.GUI.Win.Objects.STDMail.Report.STDMailReport.rdlc", "DSSTDMail", some_doc);

			r.ShowDialog();

			
		}
        /// <summary>
        /// The rights editor opens only when the document's permissions report ACL.
        /// </summary>
        private void toolStripButtonSecure_Click(object sender, EventArgs e) {
            if (document_.Permissions.ACL) {
                BELLERIA.GUI.Win.Common.ObjectRights.FormDesignerProvider provider = new BELLERIA.GUI.Win.Common.ObjectRights.FormDesignerProvider(document_, FindForm(), document_.TypeName);
                provider.Run();
            }
        }

		#region IObjectUISubscriber implementation
        /// <summary>
        /// Gives the matching row control for the three mail parts and asks the base class for any
        /// other name. Whatever is returned, if it can be localized, passes its language changes on
        /// to this control.
        /// </summary>
        public override IRowControl GetPieceRowControl(string name) {
            IRowControl rv = null;
            switch (name) {
                case "STDMail_Info":
                    rv = new STDMail_InfoRowControl();
                    break;
                case "STDMail_Attach":
                    rv = new STDMail_AttachRowControl();
                    break;
                case "STDMail_To":
                    rv = new STDMail_ToRowControl();
                    break;
               default:
                    break;
            }
            if (rv == null) {
                rv = base.GetPieceRowControl(name);
            }
            if (rv is IControlLocalizator) {
                (rv as IControlLocalizator).OnLanguageChanged += new LanguageChanged(result_OnLanguageChanged);
            }
            return rv;
        }

		/// <summary>
		/// Relocalizes this control when a row control created by GetPieceRowControl changes
		/// language, then raises its own event.
		/// </summary>
		void result_OnLanguageChanged(object sender, LanguageChangedArgument e) {
			Localize(e.LocalizeParameters);
			(this as IControlLocalizator).Rise_OnLanguageChanged(this, e);
		}

		/// <summary>
		/// This and the subscription overrides below hand every call to the STDMail event
		/// processor.
		/// </summary>
		public override void SubScribe_Document(IDocumentControl documentControl, IDocument document) {
			event_processor.SubScribe_Document(documentControl, document);
		}

		public override void UnSubScribe_Document(IDocumentControl documentControl, IDocument document) {
			event_processor.UnSubScribe_Document(documentControl, document);

		}

		public override void SubScribe_Field(IRow row, BELLERIA.GUI.Win.Fields.IFieldControl fieldControl, IField field) {
			event_processor.SubScribe_Field(row, fieldControl, field);

		}

		public override void SubScribe_RowCollectionControl(IRowCollection rowCollection, IRowCollectionControl rowControl) {
			event_processor.SubScribe_RowCollectionControl(rowCollection, rowControl);

		}

		public override void SubScribe_RowControl(IRow row, IRowControl rowControl) {
			event_processor.SubScribe_RowControl(row, rowControl);

		}

		public override void UnSubScribe_Field(IRow row, BELLERIA.GUI.Win.Fields.IFieldControl fieldControl, IField field) {
			event_processor.UnSubScribe_Field(row, fieldControl, field);

		}

		public override void UnSubScribe_RowCollectionControl(IRowCollection rowCollection, IRowCollectionControl rowControl) {
			event_processor.UnSubScribe_RowCollectionControl(rowCollection, rowControl);
			
		}

		public override void UnSubScribe_RowControl(IRow row, IRowControl rowControl) {
			event_processor.UnSubScribe_RowControl(row, rowControl);
		}


		#endregion

		#region IControlLocalizable Members
		/// <summary>
		/// Interface text is rebuilt only when LocalizeInterface is set. The child controls are
		/// localized on every call.
		/// </summary>
		protected override void doLocalize(LocalizeParameters localizeParameters) {
			if(localizeParameters.LocalizeInterface) {	
				// Captions are added back only for the cultures "en-US" and "ru-RU", so under any
				// other culture the map stays empty after Clear.
				typeNameCaption_.Clear();
				if(System.Windows.Forms.Application.CurrentCulture.Name == "en-US") {
					typeNameCaption_.Add("STDMail_Info", BELLERIA.Common.SystemUtils.StringFromBase64String("0KHQvtC+0LHRidC10L3QuNC1"));
					typeNameCaption_.Add("STDMail_Attach", BELLERIA.Common.SystemUtils.StringFromBase64String("0JLQu9C+0LbQtdC90LjRjw=="));
					typeNameCaption_.Add("STDMail_To", BELLERIA.Common.SystemUtils.StringFromBase64String("0JDQtNGA0LXRgdCw0YLRiw=="));
				}
				if(System.Windows.Forms.Application.CurrentCulture.Name == "ru-RU") {
					typeNameCaption_.Add("STDMail_Info", BELLERIA.Common.SystemUtils.StringFromBase64String("0KHQvtC+0LHRidC10L3QuNC1"));
					typeNameCaption_.Add("STDMail_Attach", BELLERIA.Common.SystemUtils.StringFromBase64String("0JLQu9C+0LbQtdC90LjRjw=="));
					typeNameCaption_.Add("STDMail_To", BELLERIA.Common.SystemUtils.StringFromBase64String("0JDQtNGA0LXRgdCw0YLRiw=="));
				}
				ComponentResourceManager resources = new ComponentResourceManager(typeof(STDMailObjectControlTab));
				documentStatusControlSTDMail.StatusControlResource = resources;
				resources.ApplyResources(tabPageSTDMail_Info, "tabPageSTDMail_Info");
				resources.ApplyResources(tabPageSTDMail_Attach, "tabPageSTDMail_Attach");
				resources.ApplyResources(tabPageSTDMail_To, "tabPageSTDMail_To");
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
				resources.ApplyResources(tabPageDocument, "tabPageDocument");
				// The form title uses the "$this.Text" resource as a format string with the
				// document summary as {0}, or the bare summary when that resource is blank. Errors
				// here are ignored.
				try {
					System.Windows.Forms.Form parentForm = FindForm();
					if(parentForm != null) {
						string key = resources.GetString("$this.Text");
						if(!String.IsNullOrWhiteSpace(key))
							parentForm.Text = String.Format(key, Document.Summary);
						else
							parentForm.Text = Document.Summary;
					}
				} catch {
				}
			}
			((IControlLocalizable)documentStatusControlSTDMail).Localize(localizeParameters);
			((IControlLocalizable)documentControlMain).Localize(localizeParameters);
			control_STDMail_Info.Localize(localizeParameters);
			control_STDMail_Attach.Localize(localizeParameters);
			control_STDMail_To.Localize(localizeParameters);
		}
		#endregion
		/// <summary>
		/// Runs the enter logic of the selected tab on a header click as well, so clicking a tab
		/// repeats the reset and data refresh even when its page is already active.
		/// </summary>
		private void tabControlSTDMail_Click(object sender, System.EventArgs e) {
			if(tabControlSTDMail.SelectedTab.Equals(tabPageSTDMail_Info))
				tabPageSTDMail_Info_Enter(sender, e);
			if(tabControlSTDMail.SelectedTab.Equals(tabPageSTDMail_Attach))
				tabPageSTDMail_Attach_Enter(sender, e);
			if(tabControlSTDMail.SelectedTab.Equals(tabPageSTDMail_To))
				tabPageSTDMail_To_Enter(sender, e);
		}
	}
}
