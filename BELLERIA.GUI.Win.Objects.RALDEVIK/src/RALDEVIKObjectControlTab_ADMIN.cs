/*
 * Edits one RALDEVIK document as a tabbed WinForms view. Each of eight tabs hosts a child control
 * bound to one of the document's row collections, and a document page can be toggled in from the
 * toolbar. Init must run before the view is usable: it applies workplace rights, lets listeners
 * veto the open, registers collections and fields, loads optional plug-in actions onto the
 * toolbar, and then binds every child. Selecting a row or a collection in a child reaches
 * Common_OnItemSelect, which appends context buttons after the fixed toolbar items and trims them
 * again on the next change. Close, save, delete and status change each raise a vetoable Before
 * event first. The IViewsInfo members return localized grid column captions.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Common;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Common;
using System.Diagnostics;
using System.Collections.Specialized;
using BELLERIA.BLL.Objects.RALDEVIK;
using BELLERIA.GUI.Win.Fields;
using Microsoft.Reporting.WinForms;
using MessageBox = System.Windows.Forms.MessageBox;

namespace BELLERIA.GUI.Win.Objects.RALDEVIK
{
	/// <summary>
	/// RALDEVIKObjectControlTab_ADMIN
	/// </summary>
	public partial class RALDEVIKObjectControlTab_ADMIN: DocumentControlBase, IObjectUISubscriber, IControlLocalizable, IViewsInfo
	{
		/// <summary>
		/// Typed reference to the document, set in Init only after the type check passes. The
		/// export, report and plug-in code reaches collections and LoadAll through it, so it stays
		/// null when Init returns early.
		/// </summary>
		private BELLERIA.BLL.Objects.RALDEVIK.Document document_typed;

		public bool TabbedStyle { get; set; }

		/// <summary>
		/// Assigning Document does more than store it: after the base keeps the value, LoadDocument
		/// is called, so every assignment also triggers a load.
		/// </summary>
		public override IDocument Document
		{
			get
			{
				return base.Document;
			}
			set
			{
				base.Document = value;
				this.LoadDocument();
			}
		}

		/// <summary>
		/// **Конструктор без параметров
		/// </summary>
		public RALDEVIKObjectControlTab_ADMIN()
			: this(null) {}
		/// <summary>
		/// Caption source for the three IViewsInfo members at the end of the class. It reads the
		/// resources of RALDEVIKObjectControlTab rather than this ADMIN type, so both controls show
		/// the same column captions.
		/// </summary>
		private ComponentResourceManager resources_local = new ComponentResourceManager(typeof(RALDEVIKObjectControlTab));
		
		#region МЕТОДЫ
		/// <summary>
		/// Количество элементов в тулбаре
		/// </summary>
		protected int toolStripItemsCount = 11;

		/// <summary>
		/// Права рабочего места на документ
		/// </summary>
		private IDocumentAllows current_wp_allows = null;

		/// <summary>
		/// Обработчик событий объекта
		/// </summary>
		protected RALDEVIKUIEvents event_processor = new RALDEVIKUIEvents();
		
		#region --- Конструкторы ---
		/// <summary>
		/// **Конструктор
		/// </summary>
		/// <param name="manager">Для доступа к FileRepository, DataBase, WP, Localizator</param>
		public RALDEVIKObjectControlTab_ADMIN(GUIObjectManager manager)
		{
			// The manager is stored before InitializeComponent, which constructs each child tab
			// control with base.GUIObjectManager and this control as its owner.
			GUIObjectManager_ = manager;
			Mode = "ADMIN";
			InitializeComponent();
			// In the designer nothing is wired. At run time a language change in any of the eight
			// child controls goes to control_OnLanguageChanged, which relocalizes this whole
			// control and passes the change upward.
			if (!(DesignMode))
			{
				control_RALDEVIK_INFO.OnLanguageChanged += new LanguageChanged(control_OnLanguageChanged);
				control_RALDEVIK_DATA.OnLanguageChanged += new LanguageChanged(control_OnLanguageChanged);
				control_RALDEVIK_Approver.OnLanguageChanged += new LanguageChanged(control_OnLanguageChanged);
				control_RALDEVIK_COMMENTS.OnLanguageChanged += new LanguageChanged(control_OnLanguageChanged);
				control_RALDEVIK_LINKED.OnLanguageChanged += new LanguageChanged(control_OnLanguageChanged);
				control_RALDEVIK_COLORS.OnLanguageChanged += new LanguageChanged(control_OnLanguageChanged);
				control_RALDEVIK_SCAN.OnLanguageChanged += new LanguageChanged(control_OnLanguageChanged);
				control_RALDEVIK_MLOG.OnLanguageChanged += new LanguageChanged(control_OnLanguageChanged);
				// Only the Close image is replaced here, and only when GUIManager, its WorkPlace
				// and ActiveIcons are all non-null. Init applies the full icon set later through
				// the overload that takes a manager.
				this.setIcons();
			}
		}
		#endregion --- Конструкторы ---

		/// <summary>
		/// Устанавливает иконки на кнопочках
		/// </summary>
		private void setIcons()
		{
			if (GUIManager != null && GUIManager.WorkPlace != null && GUIManager.WorkPlace.ActiveIcons != null)
			{
				Icon ic = GUIManager.WorkPlace.ActiveIcons["CloseIcon"];
				if (ic != null)
				{
					// ToBitmap turns the workplace Icon into the Image a ToolStripButton shows. A
					// null icon leaves the designer image in place.
					toolStripButtonClose.Image = ic.ToBitmap();
				}
			}
		}
		/// <summary>
		/// Обработчик смены языка текущего контрола
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void control_OnLanguageChanged(Object sender, LanguageChangedArgument e)
		{
			(this as IControlLocalizable).Localize(e.LocalizeParameters);
			(this as IControlLocalizator).Rise_OnLanguageChanged(this, e);
		}

		/// <summary>
		/// Init attaches this to the hosting form, so closing the window raises OnClose, the same
		/// event the Close button raises.
		/// </summary>
		private void ParentForm_FormClosed(Object sender, FormClosedEventArgs e)
		{
			Rise_OnClose(new DocumentArgs(document_));
		}

		/// <summary>
		/// Also attached in Init. Listeners get OnBeforeClose first, and any veto they set is
		/// copied into e.Cancel, which keeps the form open.
		/// </summary>
		private void ParentForm_FormClosing(Object sender, FormClosingEventArgs e)
		{
			DocumentCancelArgs argCancel = new DocumentCancelArgs( document_ );
			Rise_OnBeforeClose(argCancel);
			e.Cancel = argCancel.Cancel;
		}

		/// <summary>
		/// Выравнивает видимость кнопок
		/// </summary>
		protected void AlignButtons()
		{
			// With no rights object nothing changes. Each button's Enabled is ANDed with one
			// right, so this step can only turn controls off, never on. Delete needs AllowDelete,
			// Report and the three export buttons need AllowRead, Property needs AllowWrite,
			// Secure needs AllowPermissionChange and the status control needs AllowStatusChange.
			if (current_wp_allows != null)
			{
				toolStripButtonDelete.Enabled = toolStripButtonDelete.Enabled && current_wp_allows.AllowDelete;
				toolStripButtonReport.Enabled = toolStripButtonReport.Enabled && current_wp_allows.AllowRead;
				toolStripButtonXMLExport.Enabled = toolStripButtonXMLExport.Enabled && current_wp_allows.AllowRead;
				toolStripButtonExportExcel.Enabled = toolStripButtonExportExcel.Enabled && current_wp_allows.AllowRead;
				toolStripButtonExportWord.Enabled = toolStripButtonExportWord.Enabled && current_wp_allows.AllowRead;
				toolStripButtonProperty.Enabled = toolStripButtonProperty.Enabled && current_wp_allows.AllowWrite;
				toolStripButtonSecure.Enabled = toolStripButtonSecure.Enabled && current_wp_allows.AllowPermissionChange;
				this.documentStatusControlRALDEVIK.Enabled = this.documentStatusControlRALDEVIK.Enabled && current_wp_allows.AllowStatusChange;
			}
		}



		/// <summary>
		/// Инициализация строки документа и коллекций
		/// </summary>
		/// <param name="guiManager"></param>
		/// <param name="document"></param>
		public override void Init(IGUIManager guiManager, IDocument document)
		{
			// The two-argument Init always opens the document read-only by passing true.
			Init(guiManager, document, true);
		}
		
		private void setIcons(IGUIManager guiManager)
		{
			// Replaces toolbar images from the workplace's icon set by lower-case key. A key that
			// is absent, or maps to null, leaves the designer image on that button. Only the eight
			// fixed buttons are covered; separators and plug-in buttons are not.
			if (guiManager != null && guiManager.WorkPlace != null && guiManager.WorkPlace.ActiveIcons != null)
			{
				List<KeyValuePair<String, ToolStripButton>> icon_buttons = new List<KeyValuePair<String, ToolStripButton>>();
				icon_buttons.Add(new KeyValuePair<String, ToolStripButton>("deleteicon", toolStripButtonDelete));
				icon_buttons.Add(new KeyValuePair<String, ToolStripButton>("reporticon", toolStripButtonReport));
				icon_buttons.Add(new KeyValuePair<String, ToolStripButton>("closeicon", toolStripButtonClose));
				icon_buttons.Add(new KeyValuePair<String, ToolStripButton>("xmlexporticon", toolStripButtonXMLExport));
				icon_buttons.Add(new KeyValuePair<String, ToolStripButton>("excelexporticon", toolStripButtonExportExcel));
				icon_buttons.Add(new KeyValuePair<String, ToolStripButton>("wordexporticon", toolStripButtonExportWord));
				icon_buttons.Add(new KeyValuePair<String, ToolStripButton>("propertyicon", toolStripButtonProperty));
				icon_buttons.Add(new KeyValuePair<String, ToolStripButton>("secureicon", toolStripButtonSecure));
				foreach (KeyValuePair<String, ToolStripButton> keyvalue in icon_buttons)
				{
					if (guiManager.WorkPlace.ActiveIcons.ContainsKey(keyvalue.Key))
					{
						Icon ic = guiManager.WorkPlace.ActiveIcons[keyvalue.Key];
						if (ic != null)
						{
							keyvalue.Value.Image = ic.ToBitmap();
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Инициализация строки документа и коллекций
		/// </summary>
		/// <param name="guiManager"></param>
		/// <param name="document"></param>
		/// <param name="readOnly"></param>
		public override void Init(IGUIManager guiManager, IDocument document, bool readOnly)
		{
			// Icons are set before the rights check, so they are applied even when the control
			// then closes itself for lack of read access.
			this.setIcons(guiManager);
			// When WorkPlace is null the rights lookup is skipped and current_wp_allows keeps the
			// value it already had, which is null for a new control.
			if (guiManager.WorkPlace != null) current_wp_allows = guiManager.WorkPlace.GetDocumentAllows(document);
			// A workplace without read rights never gets a built control: listeners get OnClose,
			// the control removes itself from its parent and returns before base.Init. A null allows
			// object means no restriction is applied.
			if (current_wp_allows != null && !current_wp_allows.AllowRead)
			{
				Rise_OnClose(new DocumentArgs(document));
				Parent?.Controls.Remove(this);
				return;
			}
			// Lacking write rights overrides the caller: the control and every child bound below
			// become read-only even if readOnly was passed as false.
			if (current_wp_allows != null && !current_wp_allows.AllowWrite)
			{
				readOnly = true;
			}
			// base.Init receives readOnly after the rights adjustment above.
			base.Init(guiManager, document, readOnly);
			// A document of any other type leaves the control marked uninitialized: no tabs are
			// bound, no event processor is set up and no open events are raised.
			if (!(document is BELLERIA.BLL.Objects.RALDEVIK.Document))
			{
				this.initialized_ = false;
				return;
			}
			document_typed = (BELLERIA.BLL.Objects.RALDEVIK.Document)(document);
			// initEventProcessor gives the processor the managers and this control. It runs before
			// SubScribe_Document because that override forwards straight to the processor.
			initEventProcessor();
			SubScribe_Document(this, document_);
			DocumentCancelArgs argCancel = new DocumentCancelArgs(document_);
			// Listeners can veto the open by setting Cancel, optionally with a Reason to show the
			// user.
			Rise_OnBeforeOpen(argCancel);
			// A vetoed open shows the reason if there is one, raises OnClose and closes the form.
			// The method then returns, so nothing else in Init runs after the close request.
			if (argCancel.Cancel)
			{
				if (!string.IsNullOrWhiteSpace(argCancel.Reason))
				{
					MessageBox.Show(argCancel.Reason, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
				this.initialized_ = false;
				Rise_OnClose(new DocumentArgs(document_));
				if (FindForm() != null) FindForm().Close();
				return;
			}
			// The form handlers are attached only when the control already sits in a form at this
			// point. A control placed in a form later gets no window-close handling from here.
			if (FindForm() != null)
			{
				FindForm().FormClosing += new FormClosingEventHandler(ParentForm_FormClosing);
				FindForm().FormClosed += new FormClosedEventHandler(ParentForm_FormClosed);
					}
			#region Действия с документом и коллекциями строк
			// Registers each of the eight collections and their fields through
			// AllowedCollectionsAdd and AllowedFieldsAdd. Every collection gets four true flags.
			// Each field gets two flags; for example, CreatedDT and CreatedBy here pass false as
			// the second flag. The flags are passed on unchanged and their meaning is defined by
			// those methods.
			AllowedCollectionsAdd("RALDEVIK_INFO", true, true, true, true);
			AllowedFieldsAdd("RALDEVIK_INFO", "CreatedDT", true, false);
			AllowedFieldsAdd("RALDEVIK_INFO", "CreatedBy", true, false);
			AllowedFieldsAdd("RALDEVIK_INFO", "QUAVEVIA_Ref", true, true);
			AllowedFieldsAdd("RALDEVIK_INFO", "PrivoNexRef", true, false);
			AllowedFieldsAdd("RALDEVIK_INFO", "FinishedDT", true, true);
			AllowedFieldsAdd("RALDEVIK_INFO", "ApproverRef", true, true);
			AllowedFieldsAdd("RALDEVIK_INFO", "Year", true, true);
			AllowedFieldsAdd("RALDEVIK_INFO", "Quarter", true, true);
			AllowedFieldsAdd("RALDEVIK_INFO", "Month", true, true);
			AllowedFieldsAdd("RALDEVIK_INFO", "IsSummary", true, false);
			AllowedFieldsAdd("RALDEVIK_INFO", "ActiveRules", true, false);
			AllowedFieldsAdd("RALDEVIK_INFO", "IsSigned", true, true);
			AllowedFieldsAdd("RALDEVIK_INFO", "ReportType", true, false);
			AllowedFieldsAdd("RALDEVIK_INFO", "DateOn", true, true);
			// Code is the only RALDEVIK_INFO field registered with both flags false.
			AllowedFieldsAdd("RALDEVIK_INFO", "Code", false, false);
			AllowedFieldsAdd("RALDEVIK_INFO", "IsDelegated", true, true);
			AllowedFieldsAdd("RALDEVIK_INFO", "DelegateApproverDRAROLIO", true, true);
			AllowedFieldsAdd("RALDEVIK_INFO", "ReportTypeRef", true, false);
			AllowedFieldsAdd("RALDEVIK_INFO", "IsYearSummary", true, false);
			AllowedFieldsAdd("RALDEVIK_INFO", "TagComment", true, true);
			AllowedFieldsAdd("RALDEVIK_INFO", "IsAllowSubReports", true, true);
			AllowedFieldsAdd("RALDEVIK_INFO", "IsSubSummary", true, false);
			// The remaining collections follow the same pattern, each registered with four true
			// collection flags before its fields.
			AllowedCollectionsAdd("RALDEVIK_DATA", true, true, true, true);
			AllowedFieldsAdd("RALDEVIK_DATA", "ReportJSONData", true, true);
			AllowedFieldsAdd("RALDEVIK_DATA", "JSONRules", true, true);
			AllowedFieldsAdd("RALDEVIK_DATA", "JSONStruct", true, true);
			AllowedFieldsAdd("RALDEVIK_DATA", "DTJSONPrepared", true, true);
			AllowedFieldsAdd("RALDEVIK_DATA", "JSONControles", true, true);
			AllowedCollectionsAdd("RALDEVIK_Approver", true, true, true, true);
			AllowedFieldsAdd("RALDEVIK_Approver", "ApproverRef", true, true);
			AllowedFieldsAdd("RALDEVIK_Approver", "LastApprove", true, true);
			AllowedFieldsAdd("RALDEVIK_Approver", "IsApproved", true, true);
			AllowedFieldsAdd("RALDEVIK_Approver", "Sequence", true, true);
			AllowedFieldsAdd("RALDEVIK_Approver", "IsResetApprover", true, true);
			AllowedFieldsAdd("RALDEVIK_Approver", "IsBackDRAROLIO", true, true);
			AllowedCollectionsAdd("RALDEVIK_COMMENTS", true, true, true, true);
			AllowedFieldsAdd("RALDEVIK_COMMENTS", "Sequence", true, true);
			AllowedFieldsAdd("RALDEVIK_COMMENTS", "CreatedDT", true, true);
			AllowedFieldsAdd("RALDEVIK_COMMENTS", "CreatedBY", true, true);
			AllowedFieldsAdd("RALDEVIK_COMMENTS", "TheComment", true, true);
			// In RALDEVIK_COMMENTS the four code fields pass false as the second flag, while the
			// same names in RALDEVIK_COLORS below pass true.
			AllowedFieldsAdd("RALDEVIK_COMMENTS", "PieceCode", true, false);
			AllowedFieldsAdd("RALDEVIK_COMMENTS", "TableCode", true, false);
			AllowedFieldsAdd("RALDEVIK_COMMENTS", "HeaderCode", true, false);
			AllowedFieldsAdd("RALDEVIK_COMMENTS", "RowCode", true, false);
			AllowedFieldsAdd("RALDEVIK_COMMENTS", "AditionalNote", true, true);
			AllowedCollectionsAdd("RALDEVIK_LINKED", true, true, true, true);
			AllowedFieldsAdd("RALDEVIK_LINKED", "ReportRef", true, true);
			AllowedFieldsAdd("RALDEVIK_LINKED", "DRAROLIORef", true, true);
			AllowedFieldsAdd("RALDEVIK_LINKED", "IXRIFENSubType", true, true);
			AllowedCollectionsAdd("RALDEVIK_COLORS", true, true, true, true);
			AllowedFieldsAdd("RALDEVIK_COLORS", "PieceCode", true, true);
			AllowedFieldsAdd("RALDEVIK_COLORS", "TableCode", true, true);
			AllowedFieldsAdd("RALDEVIK_COLORS", "HeaderCode", true, true);
			AllowedFieldsAdd("RALDEVIK_COLORS", "RowCode", true, true);
			AllowedFieldsAdd("RALDEVIK_COLORS", "ColorCode", true, true);
			AllowedCollectionsAdd("RALDEVIK_SCAN", true, true, true, true);
			// The creation fields of RALDEVIK_SCAN pass false as the second flag, as the creation
			// fields of RALDEVIK_INFO do.
			AllowedFieldsAdd("RALDEVIK_SCAN", "CreatedDT", true, false);
			AllowedFieldsAdd("RALDEVIK_SCAN", "CreatedBy", true, false);
			AllowedFieldsAdd("RALDEVIK_SCAN", "TheImage", true, true);
			AllowedFieldsAdd("RALDEVIK_SCAN", "TheNote", true, true);
			AllowedCollectionsAdd("RALDEVIK_MLOG", true, true, true, true);
			// All three RALDEVIK_MLOG fields are registered with both flags true.
			AllowedFieldsAdd("RALDEVIK_MLOG", "FLDCreatedDT", true, true);
			AllowedFieldsAdd("RALDEVIK_MLOG", "CreatedByRefAcc", true, true);
			AllowedFieldsAdd("RALDEVIK_MLOG", "Log", true, true);
			//Действия с документом
			List<IGUIDocumentAction> document_actions = new List<IGUIDocumentAction>();
			// Separator that opens the plug-in section. This separator and the closing one are
			// counted together by the +2 further down, so toolStripItemsCount ends equal to the
			// number of items present after Init.
			toolStrip1.Items.Add(new ToolStripSeparator());
			IGUIDocumentAction iGUIDocumentAction = null;
			
			// Each of the nine blocks below loads one optional plug-in action by assembly and type
			// name through SystemUtils.GetAssembly. A null result skips the block, adding no
			// button and leaving the count unchanged. Because of the cast, a loaded object must
			// implement IGUIDocumentAction.
			iGUIDocumentAction = (IGUIDocumentAction)BELLERIA.Common.SystemUtils.GetAssembly("IXRIFEN.GUI.ExcelImport", "ExcelImport");
			if (iGUIDocumentAction != null)
			{
				document_actions.Add(iGUIDocumentAction);
				// The button shows only the icon, and its Tag holds the action so
				// documentAction_item_Click can get it back from the sender.
				ToolStripItem ts = toolStrip1.Items.Add(iGUIDocumentAction.Name, iGUIDocumentAction.GetIcon());
				ts.ToolTipText = iGUIDocumentAction.Caption;
				ts.DisplayStyle = ToolStripItemDisplayStyle.Image;
				ts.Tag = iGUIDocumentAction;
				ts.Click += new EventHandler(documentAction_item_Click);
				// The action starts from the control's current ReadOnly value. If the action then
				// reports itself active, its ReadOnly is copied into readOnly_, which the click
				// handlers later pass to every action they run.
				iGUIDocumentAction.ReadOnly = this.ReadOnly;
				// IsActivate decides visibility from the typed document and this control. A hidden
				// button still stays in Items, which is why the count grows either way.
				if (!iGUIDocumentAction.IsActivate(document_typed, this))
				{
					ts.Visible = false;
				}
				else
				{
					readOnly_ = iGUIDocumentAction.ReadOnly;
				}
				// Counting every added button, visible or not, keeps clearToolTip from deleting
				// plug-in buttons when it trims row-specific buttons.
				toolStripItemsCount = toolStripItemsCount + 1;
			}
			
			iGUIDocumentAction = null;
			
			// Same steps as the block above; only the assembly and type names differ.
			iGUIDocumentAction = (IGUIDocumentAction)BELLERIA.Common.SystemUtils.GetAssembly("IXRIFEN.GUI.ExcelExport", "ExportReport");
			if (iGUIDocumentAction != null)
			{
				document_actions.Add(iGUIDocumentAction);
				ToolStripItem ts = toolStrip1.Items.Add(iGUIDocumentAction.Name, iGUIDocumentAction.GetIcon());
				ts.ToolTipText = iGUIDocumentAction.Caption;
				ts.DisplayStyle = ToolStripItemDisplayStyle.Image;
				ts.Tag = iGUIDocumentAction;
				ts.Click += new EventHandler(documentAction_item_Click);
				iGUIDocumentAction.ReadOnly = this.ReadOnly;
				if (!iGUIDocumentAction.IsActivate(document_typed, this))
				{
					ts.Visible = false;
				}
				else
				{
					readOnly_ = iGUIDocumentAction.ReadOnly;
				}
				toolStripItemsCount = toolStripItemsCount + 1;
			}
			
			iGUIDocumentAction = null;
			
			// The approve and reject actions are separate types from one assembly. Each has its
			// own button and its own IsActivate check, so either, both or neither can be shown.
			iGUIDocumentAction = (IGUIDocumentAction)BELLERIA.Common.SystemUtils.GetAssembly("IXRIFEN.GUI.Report.Approver", "ApproverYes");
			if (iGUIDocumentAction != null)
			{
				document_actions.Add(iGUIDocumentAction);
				ToolStripItem ts = toolStrip1.Items.Add(iGUIDocumentAction.Name, iGUIDocumentAction.GetIcon());
				ts.ToolTipText = iGUIDocumentAction.Caption;
				ts.DisplayStyle = ToolStripItemDisplayStyle.Image;
				ts.Tag = iGUIDocumentAction;
				ts.Click += new EventHandler(documentAction_item_Click);
				iGUIDocumentAction.ReadOnly = this.ReadOnly;
				if (!iGUIDocumentAction.IsActivate(document_typed, this))
				{
					ts.Visible = false;
				}
				else
				{
					readOnly_ = iGUIDocumentAction.ReadOnly;
				}
				toolStripItemsCount = toolStripItemsCount + 1;
			}
			
			iGUIDocumentAction = null;
			
			// The reject action gets its own counted button, built the same way as the approve
			// action above.
			iGUIDocumentAction = (IGUIDocumentAction)BELLERIA.Common.SystemUtils.GetAssembly("IXRIFEN.GUI.Report.Approver", "ApproverNo");
			if (iGUIDocumentAction != null)
			{
				document_actions.Add(iGUIDocumentAction);
				ToolStripItem ts = toolStrip1.Items.Add(iGUIDocumentAction.Name, iGUIDocumentAction.GetIcon());
				ts.ToolTipText = iGUIDocumentAction.Caption;
				ts.DisplayStyle = ToolStripItemDisplayStyle.Image;
				ts.Tag = iGUIDocumentAction;
				ts.Click += new EventHandler(documentAction_item_Click);
				iGUIDocumentAction.ReadOnly = this.ReadOnly;
				if (!iGUIDocumentAction.IsActivate(document_typed, this))
				{
					ts.Visible = false;
				}
				else
				{
					readOnly_ = iGUIDocumentAction.ReadOnly;
				}
				toolStripItemsCount = toolStripItemsCount + 1;
			}
			
			iGUIDocumentAction = null;
			
			// This and the next two lookups target the helper assembly. Each adds one counted
			// button only when its type loads.
			iGUIDocumentAction = (IGUIDocumentAction)BELLERIA.Common.SystemUtils.GetAssembly("IXRIFEN.GUI.Helper", "MEIGUIAction_1REPORT2DBFSummary");
			if (iGUIDocumentAction != null)
			{
				document_actions.Add(iGUIDocumentAction);
				ToolStripItem ts = toolStrip1.Items.Add(iGUIDocumentAction.Name, iGUIDocumentAction.GetIcon());
				ts.ToolTipText = iGUIDocumentAction.Caption;
				ts.DisplayStyle = ToolStripItemDisplayStyle.Image;
				ts.Tag = iGUIDocumentAction;
				ts.Click += new EventHandler(documentAction_item_Click);
				iGUIDocumentAction.ReadOnly = this.ReadOnly;
				if (!iGUIDocumentAction.IsActivate(document_typed, this))
				{
					ts.Visible = false;
				}
				else
				{
					readOnly_ = iGUIDocumentAction.ReadOnly;
				}
				toolStripItemsCount = toolStripItemsCount + 1;
			}
			
			iGUIDocumentAction = null;
			
			// The type name is given with its namespace here, unlike most other lookups, and
			// GetAssembly receives it as written.
			iGUIDocumentAction = (IGUIDocumentAction)BELLERIA.Common.SystemUtils.GetAssembly("IXRIFEN.GUI.Helper", "IXRIFEN.GUI.Helper.Actions.MEIGUIAction_CreateSubReports");
			if (iGUIDocumentAction != null)
			{
				document_actions.Add(iGUIDocumentAction);
				ToolStripItem ts = toolStrip1.Items.Add(iGUIDocumentAction.Name, iGUIDocumentAction.GetIcon());
				ts.ToolTipText = iGUIDocumentAction.Caption;
				ts.DisplayStyle = ToolStripItemDisplayStyle.Image;
				ts.Tag = iGUIDocumentAction;
				ts.Click += new EventHandler(documentAction_item_Click);
				iGUIDocumentAction.ReadOnly = this.ReadOnly;
				if (!iGUIDocumentAction.IsActivate(document_typed, this))
				{
					ts.Visible = false;
				}
				else
				{
					readOnly_ = iGUIDocumentAction.ReadOnly;
				}
				toolStripItemsCount = toolStripItemsCount + 1;
			}
			
			iGUIDocumentAction = null;
			
			// Same steps for MEIGUIAction_SumSubReports: one more counted button when it loads.
			iGUIDocumentAction = (IGUIDocumentAction)BELLERIA.Common.SystemUtils.GetAssembly("IXRIFEN.GUI.Helper", "MEIGUIAction_SumSubReports");
			if (iGUIDocumentAction != null)
			{
				document_actions.Add(iGUIDocumentAction);
				ToolStripItem ts = toolStrip1.Items.Add(iGUIDocumentAction.Name, iGUIDocumentAction.GetIcon());
				ts.ToolTipText = iGUIDocumentAction.Caption;
				ts.DisplayStyle = ToolStripItemDisplayStyle.Image;
				ts.Tag = iGUIDocumentAction;
				ts.Click += new EventHandler(documentAction_item_Click);
				iGUIDocumentAction.ReadOnly = this.ReadOnly;
				if (!iGUIDocumentAction.IsActivate(document_typed, this))
				{
					ts.Visible = false;
				}
				else
				{
					readOnly_ = iGUIDocumentAction.ReadOnly;
				}
				toolStripItemsCount = toolStripItemsCount + 1;
			}
			
			iGUIDocumentAction = null;
			
			// The two sub-report approval lookups finish the plug-in list. This one also passes a
			// fully qualified type name as written.
			iGUIDocumentAction = (IGUIDocumentAction)BELLERIA.Common.SystemUtils.GetAssembly("IXRIFEN.GUI.Report.Approver", "IXRIFEN.GUI.Report.Approver.ApproverNoSubReports");
			if (iGUIDocumentAction != null)
			{
				document_actions.Add(iGUIDocumentAction);
				ToolStripItem ts = toolStrip1.Items.Add(iGUIDocumentAction.Name, iGUIDocumentAction.GetIcon());
				ts.ToolTipText = iGUIDocumentAction.Caption;
				ts.DisplayStyle = ToolStripItemDisplayStyle.Image;
				ts.Tag = iGUIDocumentAction;
				ts.Click += new EventHandler(documentAction_item_Click);
				iGUIDocumentAction.ReadOnly = this.ReadOnly;
				if (!iGUIDocumentAction.IsActivate(document_typed, this))
				{
					ts.Visible = false;
				}
				else
				{
					readOnly_ = iGUIDocumentAction.ReadOnly;
				}
				toolStripItemsCount = toolStripItemsCount + 1;
			}
			
			iGUIDocumentAction = null;
			
			// Last of the nine lookups. Its button, like the others, sits before the closing
			// separator added next.
			iGUIDocumentAction = (IGUIDocumentAction)BELLERIA.Common.SystemUtils.GetAssembly("IXRIFEN.GUI.Report.Approver", "ApproverYesSubReports");
			if (iGUIDocumentAction != null)
			{
				document_actions.Add(iGUIDocumentAction);
				ToolStripItem ts = toolStrip1.Items.Add(iGUIDocumentAction.Name, iGUIDocumentAction.GetIcon());
				ts.ToolTipText = iGUIDocumentAction.Caption;
				ts.DisplayStyle = ToolStripItemDisplayStyle.Image;
				ts.Tag = iGUIDocumentAction;
				ts.Click += new EventHandler(documentAction_item_Click);
				iGUIDocumentAction.ReadOnly = this.ReadOnly;
				if (!iGUIDocumentAction.IsActivate(document_typed, this))
				{
					ts.Visible = false;
				}
				else
				{
					readOnly_ = iGUIDocumentAction.ReadOnly;
				}
				toolStripItemsCount = toolStripItemsCount + 1;
			}
			// Adds the two separators: the one added before the plug-ins and the one on the next
			// line. Example: if three of the nine plug-ins load, the strip has 11 + 1 + 3 + 1 = 16
			// items and the count is 11 + 3 + 2 = 16. Only buttons appended after this point are
			// ever trimmed.
			toolStripItemsCount = toolStripItemsCount + 2;
			toolStrip1.Items.Add(new ToolStripSeparator());
			// The loaded document actions are handed to the base under the localized
			// DOCUMENT_CAPTION text as key.
			action_document.Add(BELLERIA.Resources.FD.GUI.Win.Objects.Resource.DOCUMENT_CAPTION, document_actions);
			
			//Действия с rowcollection
			List<IGUIRowCollectionAction> rowcollection_actions;
			IGUIRowCollectionAction iGUIRowCollectionAction;
			
		 // A new list is registered under RALDEVIK_DATA even when the rebuild action does not
		 // load. That key then exists with an empty list, and SetRowCollection adds no buttons for
		 // it.
		 rowcollection_actions = new List<IGUIRowCollectionAction>();
		iGUIRowCollectionAction = null;
		
		// Only one row-collection action is looked up, and only for the RALDEVIK_DATA collection.
		iGUIRowCollectionAction = (IGUIRowCollectionAction)BELLERIA.Common.SystemUtils.GetAssembly("IXRIFEN.GUI.Helper", "MEIGUIAction_NITRebuild");
		if (iGUIRowCollectionAction != null)
		{
			 rowcollection_actions.Add(iGUIRowCollectionAction);
		}
			action_rowcollection.Add("RALDEVIK_DATA", rowcollection_actions);

			#endregion Действия с документом и коллекциями строк
			// Each child gets its collection from the typed document, this control as owner, and
			// the local readOnly, not readOnly_ as changed by plug-ins. Routing its OnItemSelect
			// to Common_OnItemSelect lets selections in the child drive the toolbar.
			control_RALDEVIK_INFO.Init(guiManager, document_typed.RALDEVIK_INFOCollection, this, readOnly, true);
			((IActiveItem)control_RALDEVIK_INFO).OnItemSelect += new GUIEvents.ActiveItemHandler(Common_OnItemSelect);
			control_RALDEVIK_DATA.Init(guiManager, document_typed.RALDEVIK_DATACollection, this, readOnly, true);
			((IActiveItem)control_RALDEVIK_DATA).OnItemSelect += new GUIEvents.ActiveItemHandler(Common_OnItemSelect);
			control_RALDEVIK_Approver.Init(guiManager, document_typed.RALDEVIK_ApproverCollection, this, readOnly, true);
			((IActiveItem)control_RALDEVIK_Approver).OnItemSelect += new GUIEvents.ActiveItemHandler(Common_OnItemSelect);
			control_RALDEVIK_COMMENTS.Init(guiManager, document_typed.RALDEVIK_COMMENTSCollection, this, readOnly, true);
			((IActiveItem)control_RALDEVIK_COMMENTS).OnItemSelect += new GUIEvents.ActiveItemHandler(Common_OnItemSelect);
			control_RALDEVIK_LINKED.Init(guiManager, document_typed.RALDEVIK_LINKEDCollection, this, readOnly, true);
			((IActiveItem)control_RALDEVIK_LINKED).OnItemSelect += new GUIEvents.ActiveItemHandler(Common_OnItemSelect);
			control_RALDEVIK_COLORS.Init(guiManager, document_typed.RALDEVIK_COLORSCollection, this, readOnly, true);
			((IActiveItem)control_RALDEVIK_COLORS).OnItemSelect += new GUIEvents.ActiveItemHandler(Common_OnItemSelect);
			control_RALDEVIK_SCAN.Init(guiManager, document_typed.RALDEVIK_SCANCollection, this, readOnly, true);
			((IActiveItem)control_RALDEVIK_SCAN).OnItemSelect += new GUIEvents.ActiveItemHandler(Common_OnItemSelect);
			control_RALDEVIK_MLOG.Init(guiManager, document_typed.RALDEVIK_MLOGCollection, this, readOnly, true);
			((IActiveItem)control_RALDEVIK_MLOG).OnItemSelect += new GUIEvents.ActiveItemHandler(Common_OnItemSelect);
			// The document editor and the status strip are initialized with the same document and
			// readOnly value as the tabs.
			documentControlMain.Init(guiManager, document, readOnly);
			documentStatusControlRALDEVIK.Init(document, guiManager, readOnly);
            // Status changes are tied to closing: a pending change first asks OnBeforeClose
            // listeners, and a completed change raises OnClose.
            document_.OnBeforeStatusChange += document__OnBeforeStatusChange;
            document_.OnStatusChange += document__OnStatusChange;
			// Only the RALDEVIK_INFO tab is filled now. It is the first page, because the document
			// page is not in the tab control until the Property button adds it. Other tabs fill
			// through their Enter handlers.
			control_RALDEVIK_INFO.ShowData();
			(this as IControlLocalizable).Localize(new LocalizeParameters(Application.CurrentCulture, true, true, false));
			// AlignButtons runs after every button exists and the interface is localized.
			AlignButtons();
			// The tab font enlargement is skipped in the designer.
			if (!this.DesignMode)
			{
				bool bigTabsInDocument = false;
				// BigTabsInDocument is an optional setting from the object manager. Without a
				// value, the tabs stay at normal size.
				object co = ((IFDCustomObjects)manager_).CustomObject("BigTabsInDocument");
				if (co != null)
				{
					if ((bool)co)
					{
						bigTabsInDocument = true;
					}
				}
				Font fnt_raldevik_info = null;
				Font fnt_raldevik_data = null;
				Font fnt_raldevik_approver = null;
				Font fnt_raldevik_comments = null;
				Font fnt_raldevik_linked = null;
				Font fnt_raldevik_colors = null;
				Font fnt_raldevik_scan = null;
				Font fnt_raldevik_mlog = null;
				// Child controls inherit Font from their parent, so each child's current font is
				// captured first and assigned back after the tab control's font is doubled. The
				// children keep their old size and only the tab headers grow, for example from
				// 8.25 pt to 16.5 pt.
				if (bigTabsInDocument)
				{
					fnt_raldevik_info = control_RALDEVIK_INFO.Font;
					fnt_raldevik_data = control_RALDEVIK_DATA.Font;
					fnt_raldevik_approver = control_RALDEVIK_Approver.Font;
					fnt_raldevik_comments = control_RALDEVIK_COMMENTS.Font;
					fnt_raldevik_linked = control_RALDEVIK_LINKED.Font;
					fnt_raldevik_colors = control_RALDEVIK_COLORS.Font;
					fnt_raldevik_scan = control_RALDEVIK_SCAN.Font;
					fnt_raldevik_mlog = control_RALDEVIK_MLOG.Font;
					// A new Font with the same family and style and twice the size replaces the
					// tab control's font.
					tabControlRALDEVIK.Font = new Font(tabControlRALDEVIK.Font.FontFamily, tabControlRALDEVIK.Font.Size*2.0f, tabControlRALDEVIK.Font.Style);
					control_RALDEVIK_INFO.Font = fnt_raldevik_info;
					control_RALDEVIK_DATA.Font = fnt_raldevik_data;
					control_RALDEVIK_Approver.Font = fnt_raldevik_approver;
					control_RALDEVIK_COMMENTS.Font = fnt_raldevik_comments;
					control_RALDEVIK_LINKED.Font = fnt_raldevik_linked;
					control_RALDEVIK_COLORS.Font = fnt_raldevik_colors;
					control_RALDEVIK_SCAN.Font = fnt_raldevik_scan;
					control_RALDEVIK_MLOG.Font = fnt_raldevik_mlog;
				}
			}
			// OnOpen is raised only after every part is bound and localized, so listeners see a
			// fully built control.
			Rise_OnOpen(new DocumentArgs(document_));
		}
		
		private void document__OnBeforeStatusChange(Object sender, DocumentStatusCancelArgs e)
		{
			// Returns at once when another handler has already vetoed the change and no close is
			// involved. Example: Cancel=true with Close=false returns here. Cancel=false, or
			// Cancel=true with Close=true, goes on to ask OnBeforeClose.
			if (e.Cancel && !e.Close) return;
			DocumentCancelArgs argCancel = new DocumentCancelArgs(document_);
			// The status change is handled like a close. An OnBeforeClose veto also vetoes the
			// status change by setting e.Cancel, after the Reason is shown if one was given.
			Rise_OnBeforeClose(argCancel);
			if (argCancel.Cancel)
			{
				if (!string.IsNullOrWhiteSpace(argCancel.Reason))
				{
					MessageBox.Show(argCancel.Reason);
				}
				e.Cancel = true;
				return;
			}
		}

		private void document__OnStatusChange(Object sender, DocumentStatusArgs e)
		{
			// After a completed status change, listeners are told the document is closing.
			Rise_OnClose(new DocumentArgs(document_));
		}		
		#endregion МЕТОДЫ

		#region Common_OnItemSelect
		/// <summary>
		/// Обработчик события выбора элемента
		/// </summary>
		protected void Common_OnItemSelect(object sender, GUIEvents.ActiveItemArgument e)
		{
			switch (e.ActionType)
			{
				case ActiveItemArgument.ActiveItemType.IDocumentControl:
					// The document itself was selected. SetDocumentControl adds nothing, so row or
					// collection buttons already on the toolbar stay.
					SetDocumentControl();
					break;
				case ActiveItemArgument.ActiveItemType.IRowCollectionControl:
					IRowCollectionControl row_collection_control = (IRowCollectionControl)e.ActionObject;
					SetRowCollection(row_collection_control);
					// DoEvents processes pending window messages before the selection handler
					// returns, so the toolbar can update with the buttons just added.
					Application.DoEvents();
					break;
				case ActiveItemArgument.ActiveItemType.IRowControl:
					IRowControl row_control = (IRowControl)e.ActionObject;
					SetRow(row_control);
					Application.DoEvents();
					break;
				default:
					// Any other selection kind removes all context buttons.
					clearToolTip();
										break;
			}
		}
		/// <summary>
		/// Устанавливает для тулбара тултипы для текущей строки
		/// </summary>
		/// <param name="row"></param>
		private void SetRow(IRowControl row_control)
		{
			// A null row, sent by the tab Enter handlers, drops every context button and forgets
			// the last row.
			if (row_control == null)
			{
				clearToolTip();
				last_row = null;
				last_row_control = null;
				return;
			}
			// Moving from a collection to a row removes the collection's buttons and forgets that
			// collection.
			if (last_row_collection != null) clearToolTip();
			last_row_collection = null;
			last_row_collection_control = null;
			// A row of a different type than the last one gets a cleared toolbar. A row of the
			// same type keeps the buttons already shown.
			if (last_row != null && last_row.TypeName != row_control.Row.TypeName)
			{
				clearToolTip();
				last_row_collection = null;
			}
			// Если для строки есть действия
			if (!(action_row.Count > 0)) return;
			// Buttons are built only when the type differs from the last row's type, so repeated
			// selections of one type do not stack duplicates. Their visibility comes from
			// IsActivate for the first row of that run.
			if (action_row.ContainsKey(row_control.Row.TypeName) && (last_row == null || last_row.TypeName != row_control.Row.TypeName))
			{
				// Если для строки еще не добавляли кнопки
				foreach (IGUIRowAction rowaction in action_row[row_control.Row.TypeName])
				{
					// Row-action buttons are appended after toolStripItemsCount, so clearToolTip
					// can remove them again.
					ToolStripItem ts = toolStrip1.Items.Add(rowaction.Name, rowaction.GetIcon());
					ts.ToolTipText = rowaction.Caption;
					ts.DisplayStyle = ToolStripItemDisplayStyle.Image; 
					ts.Tag = rowaction;
					ts.Click += new EventHandler(rowAction_item_Click);
					if (!rowaction.IsActivate(row_control.Row, row_control))
					{
						ts.Visible = false;
					}
				}
			}
			// Kept for rowAction_item_Click, which hands this row and its control to the clicked
			// action.
			last_row = row_control.Row;
			last_row_control = row_control;
			
		}
		/// <summary>
		/// Обработчик нажатия на кнопку (GUIDocumentAction)
		/// </summary>
		private void documentAction_item_Click(object sender, System.EventArgs e)
		{
			// The clicked item carries its action in Tag, set when Init created the button.
			ToolStripItem ts = (ToolStripItem)sender;
			IGUIDocumentAction action = (IGUIDocumentAction)ts.Tag;
			if (action == null) return;
			// DialogStyle is turned off before Init and RunAction. The action receives the GUI and
			// object managers, the current document, this control and readOnly_.
			action.DialogStyle = false;
			action.Init(guiManager_, manager_, Document, this, readOnly_);
			action.RunAction();
			// An action can ask for the view to close. That request goes through the Close button
			// handler, so OnBeforeClose listeners can still veto it.
			if (action.CloseEvent)
			{
				toolStripButtonClose_Click(this, new System.EventArgs());
			}
		}
		/// <summary>
		/// Обработчик нажатия на кнопку (RowCollection)
		/// </summary>
		private void rowCollectionAction_item_Click(object sender, System.EventArgs e)
		{
			ToolStripItem ts = (ToolStripItem)sender;
			IGUIRowCollectionAction action = (IGUIRowCollectionAction)ts.Tag;
			if (action == null) return;
			action.DialogStyle = false;
			// The collection and its control are the ones SetRowCollection recorded when the
			// selection was made. The second argument is passed as null.
			action.Init(guiManager_, manager_, last_row_collection, null, last_row_collection_control, readOnly_);
			action.RunAction();
			if (action.CloseEvent)
			{
				toolStripButtonClose_Click(this, new System.EventArgs());
			}
		}
		/// <summary>
		/// Обработчик нажатия на кнопку (Row)
		/// </summary>
		private void rowAction_item_Click(object sender, System.EventArgs e)
		{
			ToolStripItem ts = (ToolStripItem)sender;
			IGUIRowAction action = (IGUIRowAction)ts.Tag;
			if (action == null) return;
			action.DialogStyle = false;
			// Uses the row and row control recorded by the last SetRow call.
			action.Init(guiManager_, manager_, last_row, last_row_control, readOnly_);
			action.RunAction();
			if (action.CloseEvent)
			{
				toolStripButtonClose_Click(this, new System.EventArgs());
			}
		}
		/// <summary>
		/// Очищает последний найденные кнопки для строки
		/// </summary>
		private void clearToolTip()
		{
			// Последующие удаляем
			while (toolStrip1.Items.Count > toolStripItemsCount)
			{
				// Removes from the end while more items exist than toolStripItemsCount, so the
				// fixed and plug-in items at the front stay. Example: with a count of 16 and 18
				// items, the last two are removed.
				ToolStripItem item = toolStrip1.Items[toolStrip1.Items.Count -1];
				// Only row-action items are detached from their click handler before removal.
				// Collection-action items are removed with their handler still attached.
				if (item.Tag is IGUIRowAction)
				{
					item.Click -= new System.EventHandler(rowAction_item_Click);
				}
				toolStrip1.Items.Remove(item);
			}
		}
		/// <summary>
		/// Устанавливает для тулбара тултипы для текущей коллекции
		/// </summary>
		/// <param name="rowCollection"></param>
		private void SetRowCollection(IRowCollectionControl row_collection_control)
		{
			// A null control, sent by the tab Enter handlers, removes all context buttons and
			// forgets both the collection and the row.
			if (row_collection_control == null)
			{
				clearToolTip();
				last_row_collection = null;
				last_row = null;
				return;
			}
			if (last_row_collection != null)
			{
				// Selecting the same collection again returns without touching the toolbar. A
				// different collection first clears the old buttons.
				if (!last_row_collection.Equals(row_collection_control.RowCollection)){
					clearToolTip();
					last_row_collection = null;
				}else
				{
					return;
				}
			}
			// Buttons of a previously selected row are removed, because row buttons and collection
			// buttons never share the toolbar.
			if (last_row != null)
				clearToolTip();
			last_row = null;
			// Recorded for rowCollectionAction_item_Click, which passes them to the clicked
			// action.
			last_row_collection = row_collection_control.RowCollection;
			last_row_collection_control = row_collection_control;
			// Если для коллекции есть действия
			if (action_rowcollection.Count> 0 )
			{
				// The lookup is by the control's TypeName. Only "RALDEVIK_DATA" is registered in
				// Init, so other collections add no buttons.
				if (action_rowcollection.ContainsKey(row_collection_control.TypeName))
				{
					foreach (IGUIRowCollectionAction rowcollectionaction in action_rowcollection[row_collection_control.TypeName])
					{
						
						// Each action gets an image-only button after the fixed items, with the
						// action in Tag. IsActivate, checked against the collection and its
						// control, decides whether the button is shown.
						ToolStripItem ts = toolStrip1.Items.Add(rowcollectionaction.Name, rowcollectionaction.GetIcon());
						ts.ToolTipText = rowcollectionaction.Caption;
						ts.DisplayStyle = ToolStripItemDisplayStyle.Image; 
						ts.Tag = rowcollectionaction;
						ts.Click += new EventHandler(rowCollectionAction_item_Click);
						if (!rowcollectionaction.IsActivate(row_collection_control.RowCollection, row_collection_control))
						{
							ts.Visible = false;
						}
					}
				}
			}
		}
		/// <summary>
		/// Выбор в тулбаре тултипов для Document-а
		/// </summary>
		private void SetDocumentControl()
		{
			
		}


		#endregion Common_OnItemSelect

#region Tab pages
		/// <summary>
		/// Вход на вкладку tabPageRALDEVIK_INFO
		/// </summary>
		private bool in_tabPageRALDEVIK_INFO_Enter = false;
		
		
		/// <summary>
		/// Entering the page resets the row and collection context, so no stale context buttons
		/// remain, and then refreshes the INFO control. The flag makes a nested call, made while
		/// this one runs, skip the refresh.
		/// </summary>
		private void tabPageRALDEVIK_INFO_Enter(object sender, EventArgs e)
		{
			if (!in_tabPageRALDEVIK_INFO_Enter)
			{
				in_tabPageRALDEVIK_INFO_Enter = true;
				//Обнуляем текущую выбранную строку и коллекцию
				SetRow(null);
				SetRowCollection(null);
				// Tabs refresh with ShowData(true), while Init fills the first tab with ShowData()
				// and no argument.
				control_RALDEVIK_INFO.ShowData(true);
			}
			// The flag is cleared at the end of every call, so a nested call lowers the guard
			// before the outer call finishes.
			in_tabPageRALDEVIK_INFO_Enter = false;
		}
		
		/// <summary>
		/// Вход на вкладку tabPageRALDEVIK_DATA
		/// </summary>
		private bool in_tabPageRALDEVIK_DATA_Enter = false;
		
		
		/// <summary>
		/// Same reset and refresh as the INFO page, for the DATA control. DATA is the only
		/// collection with a registered row-collection action.
		/// </summary>
		private void tabPageRALDEVIK_DATA_Enter(object sender, EventArgs e)
		{
			if (!in_tabPageRALDEVIK_DATA_Enter)
			{
				in_tabPageRALDEVIK_DATA_Enter = true;
				//Обнуляем текущую выбранную строку и коллекцию
				SetRow(null);
				SetRowCollection(null);
				control_RALDEVIK_DATA.ShowData(true);
			}
			in_tabPageRALDEVIK_DATA_Enter = false;
		}
		
		/// <summary>
		/// Вход на вкладку tabPageRALDEVIK_Approver
		/// </summary>
		private bool in_tabPageRALDEVIK_Approver_Enter = false;
		
		
		/// <summary>
		/// Same reset and refresh, for the approver list control.
		/// </summary>
		private void tabPageRALDEVIK_Approver_Enter(object sender, EventArgs e)
		{
			if (!in_tabPageRALDEVIK_Approver_Enter)
			{
				in_tabPageRALDEVIK_Approver_Enter = true;
				//Обнуляем текущую выбранную строку и коллекцию
				SetRow(null);
				SetRowCollection(null);
				control_RALDEVIK_Approver.ShowData(true);
			}
			in_tabPageRALDEVIK_Approver_Enter = false;
		}
		
		/// <summary>
		/// Вход на вкладку tabPageRALDEVIK_COMMENTS
		/// </summary>
		private bool in_tabPageRALDEVIK_COMMENTS_Enter = false;
		
		
		/// <summary>
		/// Same reset and refresh, for the comments control.
		/// </summary>
		private void tabPageRALDEVIK_COMMENTS_Enter(object sender, EventArgs e)
		{
			if (!in_tabPageRALDEVIK_COMMENTS_Enter)
			{
				in_tabPageRALDEVIK_COMMENTS_Enter = true;
				//Обнуляем текущую выбранную строку и коллекцию
				SetRow(null);
				SetRowCollection(null);
				control_RALDEVIK_COMMENTS.ShowData(true);
			}
			in_tabPageRALDEVIK_COMMENTS_Enter = false;
		}
		
		/// <summary>
		/// Вход на вкладку tabPageRALDEVIK_LINKED
		/// </summary>
		private bool in_tabPageRALDEVIK_LINKED_Enter = false;
		
		
		/// <summary>
		/// Same reset and refresh, for the linked-reports control.
		/// </summary>
		private void tabPageRALDEVIK_LINKED_Enter(object sender, EventArgs e)
		{
			if (!in_tabPageRALDEVIK_LINKED_Enter)
			{
				in_tabPageRALDEVIK_LINKED_Enter = true;
				//Обнуляем текущую выбранную строку и коллекцию
				SetRow(null);
				SetRowCollection(null);
				control_RALDEVIK_LINKED.ShowData(true);
			}
			in_tabPageRALDEVIK_LINKED_Enter = false;
		}
		
		/// <summary>
		/// Вход на вкладку tabPageRALDEVIK_COLORS
		/// </summary>
		private bool in_tabPageRALDEVIK_COLORS_Enter = false;
		
		
		/// <summary>
		/// Same reset and refresh, for the colors control.
		/// </summary>
		private void tabPageRALDEVIK_COLORS_Enter(object sender, EventArgs e)
		{
			if (!in_tabPageRALDEVIK_COLORS_Enter)
			{
				in_tabPageRALDEVIK_COLORS_Enter = true;
				//Обнуляем текущую выбранную строку и коллекцию
				SetRow(null);
				SetRowCollection(null);
				control_RALDEVIK_COLORS.ShowData(true);
			}
			in_tabPageRALDEVIK_COLORS_Enter = false;
		}
		
		/// <summary>
		/// Вход на вкладку tabPageRALDEVIK_SCAN
		/// </summary>
		private bool in_tabPageRALDEVIK_SCAN_Enter = false;
		
		
		/// <summary>
		/// Same reset and refresh, for the scans control.
		/// </summary>
		private void tabPageRALDEVIK_SCAN_Enter(object sender, EventArgs e)
		{
			if (!in_tabPageRALDEVIK_SCAN_Enter)
			{
				in_tabPageRALDEVIK_SCAN_Enter = true;
				//Обнуляем текущую выбранную строку и коллекцию
				SetRow(null);
				SetRowCollection(null);
				control_RALDEVIK_SCAN.ShowData(true);
			}
			in_tabPageRALDEVIK_SCAN_Enter = false;
		}
		
		/// <summary>
		/// Вход на вкладку tabPageRALDEVIK_MLOG
		/// </summary>
		private bool in_tabPageRALDEVIK_MLOG_Enter = false;
		
		
		/// <summary>
		/// Same reset and refresh, for the MLOG control.
		/// </summary>
		private void tabPageRALDEVIK_MLOG_Enter(object sender, EventArgs e)
		{
			if (!in_tabPageRALDEVIK_MLOG_Enter)
			{
				in_tabPageRALDEVIK_MLOG_Enter = true;
				//Обнуляем текущую выбранную строку и коллекцию
				SetRow(null);
				SetRowCollection(null);
				control_RALDEVIK_MLOG.ShowData(true);
			}
			in_tabPageRALDEVIK_MLOG_Enter = false;
		}
#endregion Tab pages

		/// <summary>
		/// Raised by the document editor's save button. OnBeforeSave listeners can stop the save;
		/// otherwise document_.Save() runs, and OnSave is raised only when Save returns true, so a
		/// failed save notifies nobody.
		/// </summary>
		private void documentControlMain_OnSave(object sender, CancelEventArgs e)
		{
			DocumentCancelArgs argCancel = new DocumentCancelArgs(document_);
			Rise_OnBeforeSave(argCancel);
			// A veto stops the save; a non-empty Reason is shown.
			if (argCancel.Cancel)
			{
				if (!string.IsNullOrWhiteSpace(argCancel.Reason))
				{
					MessageBox.Show(argCancel.Reason);
				}
				return;
			}

			if (document_.Save())
			{
				Rise_OnSave(new DocumentArgs(document_));
			}
		}

		/// <summary>
		/// Deleting passes three gates in order: the OnBeforeDelete veto, the user's Yes/No
		/// confirmation with the document summary in its text, and the result of
		/// manager_.DocumentDelete by type name and ID. OnDelete follows only when all three pass.
		/// </summary>
		private void toolStripButtonDelete_Click(object sender, EventArgs e)
		{
			DocumentCancelArgs argCancel = new DocumentCancelArgs(document_);
			Rise_OnBeforeDelete(argCancel);
			// A veto stops the delete before the confirmation prompt; a non-empty Reason is shown.
			if (argCancel.Cancel)
			{
				if (!string.IsNullOrWhiteSpace(argCancel.Reason))
				{
					MessageBox.Show(argCancel.Reason);
				}
				return;
			}
			// Answering No ends the handler with nothing deleted.
			if (MessageBox.Show(string.Format(BELLERIA.Resources.FD.GUI.Win.Objects.Resource.MESSAGE_DELETE, document_.Summary), BELLERIA.Resources.FD.GUI.Win.Objects.Resource.CAPTION_DELETE, MessageBoxButtons.YesNo) == DialogResult.No)
				return;
			if (manager_.DocumentDelete(document_.TypeName, document_.DocumentID))
			{
				Rise_OnDelete(new DocumentArgs(document_));
			}

		}

		/// <summary>
		/// The Close button only notifies listeners: after an unvetoed OnBeforeClose it raises
		/// OnClose and leaves removing the view to them.
		/// </summary>
		private void toolStripButtonClose_Click(object sender, EventArgs e)
		{
			DocumentCancelArgs argsCancel = new DocumentCancelArgs( document_ );
			Rise_OnBeforeClose( argsCancel );
			// A veto keeps the view open; a non-empty Reason is shown.
			if ( argsCancel.Cancel )
			{
				if (!string.IsNullOrWhiteSpace(argsCancel.Reason))
				{
					MessageBox.Show( argsCancel.Reason );
				}
				return;
			}
			
			Rise_OnClose( new DocumentArgs( document_ ) );
		}

		/// <summary>
		/// The Property button toggles through CheckOnClick. Checked inserts the document page at
		/// index 0 and selects it; unchecked removes the page again. The page is not among the tab
		/// control's pages at start, so it appears only through this button.
		/// </summary>
		private void toolStripButtonProperty_Click(object sender, EventArgs e)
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

		private void toolStripButtonXMLExport_Click(object sender, EventArgs e)
		{
			saveFileDialogMain.AddExtension = true;
			saveFileDialogMain.DefaultExt = "xml";
			saveFileDialogMain.Filter = BELLERIA.Resources.FD.GUI.Win.Objects.Resource.CAPTION_XML_FILES + " (*.xml)|*.xml";
			saveFileDialogMain.CreatePrompt = false;
			saveFileDialogMain.OverwritePrompt = true;
			saveFileDialogMain.CheckPathExists = true;
			// Suggests a file name made of the type name, an underscore and the ID; for example,
			// type T with ID 42 gives T_42.xml.
			saveFileDialogMain.FileName = Document.TypeName + "_" + Document.DocumentID.ToString() + ".xml";
			if (saveFileDialogMain.ShowDialog() == DialogResult.OK)
			{
				try
				{
					// LoadAll runs before SaveXML, so the file holds every collection and not only
					// the parts already shown. Any failure is reported in a message box.
					document_typed.LoadAll();
					Document.SaveXML(saveFileDialogMain.FileName);
				}
				catch (Exception ex)
				{
					System.Windows.Forms.MessageBox.Show(ex.Message);
				}
			}
		}

		/// <summary>
		/// Renders the RALDEVIKReport_ADMIN report definition in Excel format for this one
		/// document, writes the bytes to the chosen file and then tries to open it with its
		/// associated program. The designer hides this button.
		/// </summary>
		private void toolStripButtonExportExcel_Click(object sender, EventArgs e)
		{
			saveFileDialogMain.AddExtension = true;
			saveFileDialogMain.DefaultExt = "xls";
			saveFileDialogMain.Filter = BELLERIA.Resources.FD.GUI.Win.Objects.Resource.CAPTION_EXCEL_FILES + " (*.xls)|*.xls";
			saveFileDialogMain.CreatePrompt = false;
			saveFileDialogMain.OverwritePrompt = true;
			saveFileDialogMain.CheckPathExists = true;
			saveFileDialogMain.FileName = "";
			if (saveFileDialogMain.ShowDialog() == DialogResult.OK)
			{
				try
				{
					Report report = new Report();
					List<BELLERIA.BLL.Objects.RALDEVIK.Document> reports = new List<BELLERIA.BLL.Objects.RALDEVIK.Document>();
					document_typed.LoadAll();
					reports.Add(document_typed);
					// The report's data source is a list holding only this document, under the
					// name DSRALDEVIK.
					report.Init(document_typed, "FD.GUI.Win.Objects.RALDEVIK.Report.RALDEVIKReport_ADMIN.rdlc", "DSRALDEVIK", reports);
					// LocalReport.Render returns the whole file as a byte array, which is copied
					// to disk through a MemoryStream.
					Byte[] buffer = report.ReportViewer.LocalReport.Render("Excel");
					MemoryStream stream = new MemoryStream(buffer);
					FileStream file = File.Create(saveFileDialogMain.FileName);
					stream.WriteTo(file);
					file.Close();
					stream.Close();
					Process process = new Process();
					process.StartInfo.FileName = saveFileDialogMain.FileName;
					// A failure to open the saved file is ignored, so the export counts as done
					// once the file is written.
					try
					{
						process.Start();
					}
					catch
					{}
				}
				catch (Exception ex)
				{
					System.Windows.Forms.MessageBox.Show(ex.Message);
				}
			}
		}

		/// <summary>
		/// Same steps as the Excel export but with the Word renderer. Here, a failure to open the
		/// file is reported by the outer catch like any other export error. The designer hides this
		/// button too.
		/// </summary>
		private void toolStripButtonExportWord_Click(object sender, EventArgs e)
		{
			saveFileDialogMain.AddExtension = true;
			saveFileDialogMain.DefaultExt = "doc";
			saveFileDialogMain.Filter = BELLERIA.Resources.FD.GUI.Win.Objects.Resource.CAPTION_WORD_FILES + " (*.doc)|*.doc";
			saveFileDialogMain.CreatePrompt = false;
			saveFileDialogMain.OverwritePrompt = true;
			saveFileDialogMain.CheckPathExists = true;
			saveFileDialogMain.FileName = "";
			if (saveFileDialogMain.ShowDialog() == DialogResult.OK)
			{
				try 
				{
					Report report = new Report();
					List<BELLERIA.BLL.Objects.RALDEVIK.Document> reports = new List<BELLERIA.BLL.Objects.RALDEVIK.Document>();
					document_typed.LoadAll();
					reports.Add(document_typed);
					report.Init(document_typed, "FD.GUI.Win.Objects.RALDEVIK.Report.RALDEVIKReport_ADMIN.rdlc", "DSRALDEVIK", reports);
					Byte[] buffer = report.ReportViewer.LocalReport.Render("Word");
					MemoryStream stream = new MemoryStream(buffer);
					FileStream file = File.Create(saveFileDialogMain.FileName);
					stream.WriteTo(file);
					file.Close();
					stream.Close();
					Process process = new Process();
					process.StartInfo.FileName = saveFileDialogMain.FileName;
					process.Start();
				}
				catch (Exception ex)
				{
					System.Windows.Forms.MessageBox.Show(ex.Message);
				}
			}
		}
		
		/// <summary>
		/// Builds the same report and shows it in a modal viewer. Unlike the exports, this handler
		/// catches no errors. The designer hides this button.
		/// </summary>
		private void toolStripButtonReport_Click(object sender, EventArgs e)
		{
			Report report = new Report();
			List<BELLERIA.BLL.Objects.RALDEVIK.Document> reports = new List<BELLERIA.BLL.Objects.RALDEVIK.Document>();
			document_typed.LoadAll();
			reports.Add(document_typed);
			report.Init(document_typed, "FD.GUI.Win.Objects.RALDEVIK.Report.RALDEVIKReport_ADMIN.rdlc", "DSRALDEVIK", reports);
			report.ShowDialog();
		}

		private void toolStripButtonSecure_Click(object sender, EventArgs e)
		{
			// The rights editor opens only when the document's permissions use an ACL; otherwise
			// the click does nothing. The editor is owned by the hosting form and keyed by the
			// document type name.
			if (document_.Permissions.ACL)
			{
				BELLERIA.GUI.Win.Common.ObjectRights.FormDesignerProvider rights = new BELLERIA.GUI.Win.Common.ObjectRights.FormDesignerProvider(document_, FindForm(), document_.TypeName);
				rights.Run();
			}
		}


		/// <summary>
		/// Returns a new ADMIN row control for each of the eight collection names. Every call
		/// builds a fresh control, and when that control localizes, it is subscribed so its
		/// language changes relocalize this control.
		/// </summary>
		public override IRowControl GetPieceRowControl(String name)
		{
			IRowControl result = null;
			switch (name)
			{
				case "RALDEVIK_INFO":
					result = new RALDEVIK_INFORowControl_ADMIN();
					break;
				case "RALDEVIK_DATA":
					result = new RALDEVIK_DATARowControl_ADMIN();
					break;
				case "RALDEVIK_Approver":
					result = new RALDEVIK_ApproverRowControl_ADMIN();
					break;
				case "RALDEVIK_COMMENTS":
					result = new RALDEVIK_COMMENTSRowControl_ADMIN();
					break;
				case "RALDEVIK_LINKED":
					result = new RALDEVIK_LINKEDRowControl_ADMIN();
					break;
				case "RALDEVIK_COLORS":
					result = new RALDEVIK_COLORSRowControl_ADMIN();
					break;
				case "RALDEVIK_SCAN":
					result = new RALDEVIK_SCANRowControl_ADMIN();
					break;
				case "RALDEVIK_MLOG":
					result = new RALDEVIK_MLOGRowControl_ADMIN();
					break;
			}
			if (result == null)
			{
				// Any other name falls back to the base, and that result is subscribed as well if
				// it localizes.
				result = base.GetPieceRowControl(name);
			}
			if (result is IControlLocalizator)
			{
				(result as IControlLocalizator).OnLanguageChanged += new LanguageChanged(result_OnLanguageChanged);
			}
			return result;
		}
		
		/// <summary>
		/// Handles language changes from row controls built in GetPieceRowControl the same way as
		/// changes from the tab controls: relocalize this control, then raise its own
		/// OnLanguageChanged.
		/// </summary>
		private void result_OnLanguageChanged(Object sender, LanguageChangedArgument e)
		{
			(this as IControlLocalizable).Localize(e.LocalizeParameters);
			(this as IControlLocalizator).Rise_OnLanguageChanged(this, e);
		}

		#region IObjectUISubscriber Members

		/// <summary>
		/// Passes the object and GUI managers and this control to the processor. Init calls this
		/// before any subscription.
		/// </summary>
		protected void initEventProcessor()
		{
			event_processor.Init(manager_, guiManager_, this);
		}

		/// <summary>
		/// This and every other subscribe and unsubscribe override forward unchanged to
		/// event_processor, so the object-specific event handling sits in RALDEVIKUIEvents.
		/// </summary>
		public override void SubScribe_Document(IDocumentControl documentControl, IDocument document)
		{
			event_processor.SubScribe_Document(documentControl, document);
		}

		public override void UnSubScribe_Document(IDocumentControl documentControl, IDocument document)
		{
			event_processor.UnSubScribe_Document(documentControl, document);
		}

		public override void SubScribe_Field(IRow row, IFieldControl fieldControl, IField field)
		{
			event_processor.SubScribe_Field(row, fieldControl, field);
		}

		public override void SubScribe_RowCollectionControl(IRowCollection rowCollection, IRowCollectionControl rowControl)
		{
			event_processor.SubScribe_RowCollectionControl(rowCollection, rowControl);
		}

		public override void SubScribe_RowControl(IRow row, IRowControl rowControl)
		{
			event_processor.SubScribe_RowControl(row, rowControl);
		}

		public override void UnSubScribe_Field(IRow row, IFieldControl fieldControl, IField field)
		{
			event_processor.UnSubScribe_Field(row, fieldControl, field);
		}

		public override void UnSubScribe_RowCollectionControl(IRowCollection rowCollection, IRowCollectionControl rowControl)
		{
			event_processor.UnSubScribe_RowCollectionControl(rowCollection, rowControl);
		}

		public override void UnSubScribe_RowControl(IRow row, IRowControl rowControl)
		{
			event_processor.UnSubScribe_RowControl(row, rowControl);
		}

		#endregion

		/// <summary>
		/// Следует переопределить методом, который будет выполнять локализацию объекта управления. Параметры, определяющие критерии локализации, передаются через параметры.
		/// </summary>
		/// <param name="localizeParameters">Параметры локализации.</param>
		protected override void doLocalize( LocalizeParameters localizeParameters_ )
		{
			// Nothing happens unless the interface is to be localized.
			if (localizeParameters_.LocalizeInterface )
			{
				// typeNameCaption_ is cleared before the captions are applied again.
				typeNameCaption_.Clear();
				// Resources come from RALDEVIKObjectControlTab rather than this ADMIN type, so
				// both share one set of captions.
				ComponentResourceManager resources = new ComponentResourceManager(typeof(RALDEVIKObjectControlTab));
				// The status control gets the same resource set before its own localization, so
				// its texts also come from RALDEVIKObjectControlTab.
				documentStatusControlRALDEVIK.StatusControlResource = resources;
                (documentStatusControlRALDEVIK as IControlLocalizable).Localize(localizeParameters_);
				// ApplyResources overwrites the designer values of the page, such as its Text,
				// with whatever the resources hold under the page's name. With Recursive set, the
				// page's child control localizes too, one page after another.
				resources.ApplyResources(this.tabPageRALDEVIK_INFO, "tabPageRALDEVIK_INFO");
				if (localizeParameters_.Recursive)
				{
					if (control_RALDEVIK_INFO != null)
					{
						(control_RALDEVIK_INFO as IControlLocalizable).Localize(localizeParameters_);
					}
				}
				resources.ApplyResources(this.tabPageRALDEVIK_DATA, "tabPageRALDEVIK_DATA");
				if (localizeParameters_.Recursive)
				{
					if (control_RALDEVIK_DATA != null)
					{
						(control_RALDEVIK_DATA as IControlLocalizable).Localize(localizeParameters_);
					}
				}
				resources.ApplyResources(this.tabPageRALDEVIK_Approver, "tabPageRALDEVIK_Approver");
				if (localizeParameters_.Recursive)
				{
					if (control_RALDEVIK_Approver != null)
					{
						(control_RALDEVIK_Approver as IControlLocalizable).Localize(localizeParameters_);
					}
				}
				resources.ApplyResources(this.tabPageRALDEVIK_COMMENTS, "tabPageRALDEVIK_COMMENTS");
				if (localizeParameters_.Recursive)
				{
					if (control_RALDEVIK_COMMENTS != null)
					{
						(control_RALDEVIK_COMMENTS as IControlLocalizable).Localize(localizeParameters_);
					}
				}
				resources.ApplyResources(this.tabPageRALDEVIK_LINKED, "tabPageRALDEVIK_LINKED");
				if (localizeParameters_.Recursive)
				{
					if (control_RALDEVIK_LINKED != null)
					{
						(control_RALDEVIK_LINKED as IControlLocalizable).Localize(localizeParameters_);
					}
				}
				resources.ApplyResources(this.tabPageRALDEVIK_COLORS, "tabPageRALDEVIK_COLORS");
				if (localizeParameters_.Recursive)
				{
					if (control_RALDEVIK_COLORS != null)
					{
						(control_RALDEVIK_COLORS as IControlLocalizable).Localize(localizeParameters_);
					}
				}
				resources.ApplyResources(this.tabPageRALDEVIK_SCAN, "tabPageRALDEVIK_SCAN");
				if (localizeParameters_.Recursive)
				{
					if (control_RALDEVIK_SCAN != null)
					{
						(control_RALDEVIK_SCAN as IControlLocalizable).Localize(localizeParameters_);
					}
				}
				resources.ApplyResources(this.tabPageRALDEVIK_MLOG, "tabPageRALDEVIK_MLOG");
				if (localizeParameters_.Recursive)
				{
					if (control_RALDEVIK_MLOG != null)
					{
						(control_RALDEVIK_MLOG as IControlLocalizable).Localize(localizeParameters_);
					}
				}
				// The toolbar, its three separators and its eight fixed buttons take their texts
				// from the same resources. Plug-in buttons keep the captions their actions gave
				// them.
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
				try
				{
					Form f = FindForm();
					if (f != null)
					{
						// The form caption is a format string with the document summary as its
						// argument; for example, "Report {0}" with summary "Q1" gives "Report Q1".
						// An empty or absent caption resource shows the summary alone. Any
						// exception while setting the caption is ignored.
						string fcaption = resources.GetString("$this.Text");
						if (!string.IsNullOrWhiteSpace(fcaption)) f.Text = string.Format(fcaption, Document.Summary);
						else f.Text = Document.Summary;
					}
				}
				catch
				{
				}

				
			}


		}
		#region OnLanguageChanged
		public event LanguageChanged OnLanguageChanged;
		/// <summary>
		/// Вызывает событие OnLanguageChanged.
		/// </summary>
		/// <param name="sender">Объект, инициировавший собыитие.</param>
		public void Rise_OnLanguageChanged( Object sender, LanguageChangedArgument e )
		{
			// The sender argument is not passed on: listeners always receive this control as
			// sender, whichever child first raised the change.
			if ( OnLanguageChanged != null )
			{
				OnLanguageChanged.Invoke( this, e );
			}
		}
		#endregion
		System.Collections.Specialized.StringDictionary IViewsInfo.GetViewColumns(string ViewName)
		{
			// Keys are column names and values are localized captions from resources_local.
			// StringDictionary compares keys without regard to case, and Add throws on a duplicate
			// key, so a new column must differ from every existing key by more than case.
			System.Collections.Specialized.StringDictionary result = new System.Collections.Specialized.StringDictionary();
			result.Add("Document_Name", resources_local.GetString("ROWVIEW.DOCUMENT_NAME"));
			result.Add("Document_Description", resources_local.GetString("ROWVIEW.DOCUMENT_DESCRIPTION"));
			result.Add("Document_StatusName", resources_local.GetString("ROWVIEW.DOCUMENT_STATUS_NAME"));
			result.Add("Row_Description", resources_local.GetString("ROWVIEW.ROW_BRIEF_PRIMARY"));
			result.Add("Created", resources_local.GetString("ROWVIEW.ROW_CREATED"));
			result.Add("Changed", resources_local.GetString("ROWVIEW.ROW_CHANGED"));
			// Only "viewRALDEVIK_INFO" adds view-specific columns; any other view name gets the
			// common columns only.
			switch (ViewName)
			{
				case "viewRALDEVIK_INFO":
					// The INFO view adds 21 field columns after the six common ones.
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
			return result;
		}

		System.Collections.Specialized.StringDictionary IViewsInfo.GetDefaultColumns(string PartName)
		{
			// Default columns for one collection: eleven common document and row columns,
			// including IDs and type names, followed by that collection's own fields. An unknown
			// part name yields only the eleven common columns.
			System.Collections.Specialized.StringDictionary result = new System.Collections.Specialized.StringDictionary();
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
				// RALDEVIK_DATA adds only its DTJSONPrepared column; its other fields are not
				// default columns.
				case "RALDEVIK_DATA":
					result.Add("DTJSONPrepared", resources_local.GetString("RALDEVIK_DATA_DefView.ViewColumnCaption.DTJSONPrepared"));
					break;
				case "RALDEVIK_Approver":
					result.Add("Sequence", resources_local.GetString("RALDEVIK_Approver_DefView.ViewColumnCaption.Sequence"));
					result.Add("ApproverRef", resources_local.GetString("RALDEVIK_Approver_DefView.ViewColumnCaption.ApproverRef"));
					result.Add("LastApprove", resources_local.GetString("RALDEVIK_Approver_DefView.ViewColumnCaption.LastApprove"));
					result.Add("IsApproved", resources_local.GetString("RALDEVIK_Approver_DefView.ViewColumnCaption.IsApproved"));
					result.Add("IsResetApprover", resources_local.GetString("RALDEVIK_Approver_DefView.ViewColumnCaption.IsResetApprover"));
					result.Add("IsBackDRAROLIO", resources_local.GetString("RALDEVIK_Approver_DefView.ViewColumnCaption.IsBackDRAROLIO"));
					break;
				case "RALDEVIK_COMMENTS":
					result.Add("Sequence", resources_local.GetString("RALDEVIK_COMMENTS_DefView.ViewColumnCaption.Sequence"));
					result.Add("CreatedDT", resources_local.GetString("RALDEVIK_COMMENTS_DefView.ViewColumnCaption.CreatedDT"));
					result.Add("CreatedBY", resources_local.GetString("RALDEVIK_COMMENTS_DefView.ViewColumnCaption.CreatedBY"));
					result.Add("PieceCode", resources_local.GetString("RALDEVIK_COMMENTS_DefView.ViewColumnCaption.PieceCode"));
					result.Add("TableCode", resources_local.GetString("RALDEVIK_COMMENTS_DefView.ViewColumnCaption.TableCode"));
					result.Add("HeaderCode", resources_local.GetString("RALDEVIK_COMMENTS_DefView.ViewColumnCaption.HeaderCode"));
					result.Add("RowCode", resources_local.GetString("RALDEVIK_COMMENTS_DefView.ViewColumnCaption.RowCode"));
					break;
				case "RALDEVIK_LINKED":
					result.Add("ReportRef", resources_local.GetString("RALDEVIK_LINKED_DefView.ViewColumnCaption.ReportRef"));
					result.Add("DRAROLIORef", resources_local.GetString("RALDEVIK_LINKED_DefView.ViewColumnCaption.DRAROLIORef"));
					result.Add("IXRIFENSubType", resources_local.GetString("RALDEVIK_LINKED_DefView.ViewColumnCaption.IXRIFENSubType"));
					break;
				case "RALDEVIK_COLORS":
					result.Add("PieceCode", resources_local.GetString("RALDEVIK_COLORS_DefView.ViewColumnCaption.PieceCode"));
					result.Add("TableCode", resources_local.GetString("RALDEVIK_COLORS_DefView.ViewColumnCaption.TableCode"));
					result.Add("HeaderCode", resources_local.GetString("RALDEVIK_COLORS_DefView.ViewColumnCaption.HeaderCode"));
					result.Add("RowCode", resources_local.GetString("RALDEVIK_COLORS_DefView.ViewColumnCaption.RowCode"));
					result.Add("ColorCode", resources_local.GetString("RALDEVIK_COLORS_DefView.ViewColumnCaption.ColorCode"));
					break;
				// The SCAN part adds only its two creation columns.
				case "RALDEVIK_SCAN":
					result.Add("CreatedDT", resources_local.GetString("RALDEVIK_SCAN_DefView.ViewColumnCaption.CreatedDT"));
					result.Add("CreatedBy", resources_local.GetString("RALDEVIK_SCAN_DefView.ViewColumnCaption.CreatedBy"));
					break;
				case "RALDEVIK_MLOG":
					result.Add("FLDCreatedDT", resources_local.GetString("RALDEVIK_MLOG_DefView.ViewColumnCaption.FLDCreatedDT"));
					result.Add("CreatedByRefAcc", resources_local.GetString("RALDEVIK_MLOG_DefView.ViewColumnCaption.CreatedByRefAcc"));
					result.Add("Log", resources_local.GetString("RALDEVIK_MLOG_DefView.ViewColumnCaption.Log"));
					break;
			}
			return result;
		}
		StringDictionary IViewsInfo.GetDocumentViewColumns()
		{
			// The document-wide view has the eleven common columns plus the INFO fields. The INFO
			// captions come from resource keys prefixed with DOCUMENTVIEW, separate from the keys
			// the row views use.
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
		/// Выбор вкладки
		/// </summary>
		private void tabControlRALDEVIK_Click(object sender, System.EventArgs e)
		{
			// Every click on the tab control re-runs the Enter handler of the selected page, so
			// that page is reset and refreshed even without a new Enter event. When the document
			// page is selected, none of these checks match.
			if (tabControlRALDEVIK.SelectedTab.Equals(tabPageRALDEVIK_INFO))
			{
				tabPageRALDEVIK_INFO_Enter(sender, e);
			}
			if (tabControlRALDEVIK.SelectedTab.Equals(tabPageRALDEVIK_DATA))
			{
				tabPageRALDEVIK_DATA_Enter(sender, e);
			}
			if (tabControlRALDEVIK.SelectedTab.Equals(tabPageRALDEVIK_Approver))
			{
				tabPageRALDEVIK_Approver_Enter(sender, e);
			}
			if (tabControlRALDEVIK.SelectedTab.Equals(tabPageRALDEVIK_COMMENTS))
			{
				tabPageRALDEVIK_COMMENTS_Enter(sender, e);
			}
			if (tabControlRALDEVIK.SelectedTab.Equals(tabPageRALDEVIK_LINKED))
			{
				tabPageRALDEVIK_LINKED_Enter(sender, e);
			}
			if (tabControlRALDEVIK.SelectedTab.Equals(tabPageRALDEVIK_COLORS))
			{
				tabPageRALDEVIK_COLORS_Enter(sender, e);
			}
			if (tabControlRALDEVIK.SelectedTab.Equals(tabPageRALDEVIK_SCAN))
			{
				tabPageRALDEVIK_SCAN_Enter(sender, e);
			}
			if (tabControlRALDEVIK.SelectedTab.Equals(tabPageRALDEVIK_MLOG))
			{
				tabPageRALDEVIK_MLOG_Enter(sender, e);
			}
		}
	}
}
