/*
 * Shows an object-type definition document as a tabbed Windows Forms screen, with a toolbar for
 * close, properties, rights, delete, XML export, report exports and a report, plus a status
 * control. Init drives the setup: it checks the workplace rights, binds the typed document's eight
 * collections to their tab controls, registers extra toolbar actions per row type, localizes,
 * aligns the buttons and raises OnOpen. Tab controls report selections to Common_OnItemSelect,
 * which appends or strips extra buttons after the designer items, while last_row and
 * last_row_collection remember what those buttons act on. Close, delete, save and status changes
 * first raise a cancellable "Before" event and go ahead only when no listener cancels it. The
 * IViewsInfo members build column caption tables from this control's own resources.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using BELLERIA.Common;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.GUIEvents;

using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Objects.OBJECTTYPE;
using MessageBox = System.Windows.Forms.MessageBox;
using ObjectRights = BELLERIA.GUI.Win.Common.ObjectRights;

namespace BELLERIA.GUI.Win.Objects.OBJECTTYPE
{
	/// <summary>
	/// Object type document control.
	/// </summary>
	public partial class OBJECTTYPEObjectControlTab : DocumentControlBase, IViewsInfo
	{
		/// <summary>
		/// Typed view of the same document held by the base class; it stays null when Init receives
		/// a document of another type, and the export, report and tab code reads it without a null
		/// check.
		/// </summary>
		private BELLERIA.BLL.Objects.OBJECTTYPE.Document document_typed = null;

		#region Controls

		/// <summary>
		/// Docked at the top with a designer height of 42 pixels; it holds the toolbar on the left
		/// and the status control docked to its right edge.
		/// </summary>
		private System.Windows.Forms.Panel panelTop;
		/// <summary>
		/// Initialized in Init with the document and the adjusted read-only flag. AlignButtons
		/// disables it when the workplace denies status changes, and doLocalize hands it the same
		/// resource manager it uses for the tabs.
		/// </summary>
		private DocumentStatusControl documentStatusControlOBJECTTYPE;
		private System.Windows.Forms.Panel panelOBJECTTYPE;
		private System.Windows.Forms.Panel panelBottom;
		/// <summary>
		/// The designer puts the eight collection tabs on this control. The document properties tab
		/// is inserted and removed at run time by the Property button, and a click on any header
		/// reruns the Enter handler of the selected tab.
		/// </summary>
		private System.Windows.Forms.TabControl tabControlOBJECTTYPE;
		private System.Windows.Forms.TabPage tabPageOBJECTTYPE;
		private OBJECTTYPEControlTab control_OBJECTTYPE;
		private System.Windows.Forms.TabPage tabPagePART;
		private PARTControlTab control_PART;
		private System.Windows.Forms.TabPage tabPageOBJECTMODE;
		private OBJECTMODEControlTab control_OBJECTMODE;
		private System.Windows.Forms.TabPage tabPageINSTANCEVALIDATOR;
		private INSTANCEVALIDATORControlTab control_INSTANCEVALIDATOR;
		private System.Windows.Forms.TabPage tabPageTYPEMENU;
		private TYPEMENUControlTab control_TYPEMENU;
		private System.Windows.Forms.TabPage tabPageDOCEVENTS;
		private DOCEVENTSControlTab control_DOCEVENTS;
		private System.Windows.Forms.TabPage tabPageDOCUIEVENTS;
		private DOCUIEVENTSControlTab control_DOCUIEVENTS;
		private System.Windows.Forms.TabPage tabPageDOCSTATUS;
		private DOCSTATUSControlTab control_DOCSTATUS;
		/// <summary>
		/// Created by the designer but not added to the tab control, so it appears only while the
		/// Property button is checked.
		/// </summary>
		private System.Windows.Forms.TabPage tabPageDocument;
		private DocumentControl documentControlMain;
		/// <summary>
		/// The designer places 11 items here, which is the value of toolStripItemsCount. Extra
		/// action buttons are appended after them and later removed from the end by clearToolTip,
		/// so designer items must stay first.
		/// </summary>
		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.ToolStripButton toolStripButtonClose;
		private System.Windows.Forms.ToolStripButton toolStripButtonProperty;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripButton toolStripButtonXMLExport;
		private System.Windows.Forms.ToolStripButton toolStripButtonExportExcel;
		private System.Windows.Forms.ToolStripButton toolStripButtonExportWord;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripButton toolStripButtonReport;
		/// <summary>
		/// Shared by the XML export and both report exports. Each handler resets the extension,
		/// filter, prompts and file name before showing it, so no setting carries over from the
		/// previous export.
		/// </summary>
		private System.Windows.Forms.SaveFileDialog saveFileDialogMain;
		private System.Windows.Forms.OpenFileDialog openFileDialogMain;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripButton toolStripButtonDelete;
		private System.Windows.Forms.ToolStripButton toolStripButtonSecure;
		#endregion
		/// <summary>
		/// Tab style
		/// </summary>
		public bool TabbedStyle { get; set; }

		/// <summary>
		/// document property
		/// </summary>
		public override BLL.Document.IDocument Document
		{
			// The getter passes straight through to the base class; only the setter adds
			// behaviour.
			get
			{
				return base.Document;
			}
			set
			{
				base.Document = value;
				// Setting the document reloads the view at once, so assigning the same document
				// again still repeats the load.
				LoadDocument();
			}
		}

		/// <summary>
		/// default ctor
		/// </summary>
		public OBJECTTYPEObjectControlTab() : this(null)
		{
		}

		#region LocalResourceMamanger
		/// <summary>
		/// Created once per instance and read by the three IViewsInfo caption methods; doLocalize
		/// builds its own fresh manager instead. A key missing from the resources yields a null
		/// caption, which StringDictionary accepts as a value.
		/// </summary>
		private ComponentResourceManager resources_local = new ComponentResourceManager(typeof(OBJECTTYPEObjectControlTab));
		#endregion

		/// <summary>
		/// Count of standard tool strip items
		/// </summary>
		protected int toolStripItemsCount = 11;
		
		/// <summary>
		/// current allows for current workplace
		/// </summary>
		BELLERIA.BLL.Document.IDocumentAllows current_wp_allows = null;

		/// <summary>
		/// Created with the control, but only usable after initEventProcessor has passed it the
		/// managers, so every SubScribe_/UnSubScribe_ override depends on Init having run first.
		/// </summary>
		protected OBJECTTYPEUIEvents event_processor = new OBJECTTYPEUIEvents();

		/// <summary>
		/// Disposed in Dispose when not null; InitializeComponent does not assign it, so it stays
		/// null.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// default ctor
		/// </summary>
		/// <param name="manager"></param>
		public OBJECTTYPEObjectControlTab(GUIObjectManager manager)
		{
			// The manager is stored before InitializeComponent because the designer code passes
			// base.GUIObjectManager into every tab control's constructor.
			GUIObjectManager_ = manager;
			// Both constructors pass through here, so TabbedStyle starts as true for every
			// instance.
			TabbedStyle = true;

			// InitializeComponent creates the child tab controls, so the language subscriptions
			// below must come after it; before this call the control_ fields are null.
			InitializeComponent();

			// Each tab control reports a language change here, and the handler relocalizes the
			// whole screen and passes the event up. This is skipped in the designer, where the
			// controls have no live handlers to call.
			if (!DesignMode)
			{
				control_OBJECTTYPE.OnLanguageChanged += new GUIEvents.LanguageChanged(control_OnLanguageChanged);
				control_PART.OnLanguageChanged += new GUIEvents.LanguageChanged(control_OnLanguageChanged);
				control_OBJECTMODE.OnLanguageChanged += new GUIEvents.LanguageChanged(control_OnLanguageChanged);
				control_INSTANCEVALIDATOR.OnLanguageChanged += new GUIEvents.LanguageChanged(control_OnLanguageChanged);
				control_TYPEMENU.OnLanguageChanged += new GUIEvents.LanguageChanged(control_OnLanguageChanged);
				control_DOCEVENTS.OnLanguageChanged += new GUIEvents.LanguageChanged(control_OnLanguageChanged);
				control_DOCUIEVENTS.OnLanguageChanged += new GUIEvents.LanguageChanged(control_OnLanguageChanged);
				control_DOCSTATUS.OnLanguageChanged += new GUIEvents.LanguageChanged(control_OnLanguageChanged);
			}
		}

		/// <summary>
		/// Replaces the designer images with icons the current workplace supplies under fixed keys.
		/// A missing key or a null icon keeps the designer image, so a workplace can override only
		/// some buttons.
		/// </summary>
		private void setIcons(IGUIManager guiManager)
		{
			// Any missing link (no manager, no workplace or no icon table) leaves every button
			// with its designer image and returns without error.
			if (guiManager != null && guiManager.WorkPlace != null && guiManager.WorkPlace.ActiveIcons != null)
			{
				// Pairs each lookup key with its button. The eight keys cover the eight buttons on
				// the toolbar; the three separators have no image and are not listed.
				var icon_list = new System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, ToolStripButton>>();

				icon_list.Add(new System.Collections.Generic.KeyValuePair<string, ToolStripButton>("deleteicon", toolStripButtonDelete));
				icon_list.Add(new System.Collections.Generic.KeyValuePair<string, ToolStripButton>("reporticon", toolStripButtonReport));
				icon_list.Add(new System.Collections.Generic.KeyValuePair<string, ToolStripButton>("closeicon", toolStripButtonClose));
				icon_list.Add(new System.Collections.Generic.KeyValuePair<string, ToolStripButton>("xmlexporticon", toolStripButtonXMLExport));
				icon_list.Add(new System.Collections.Generic.KeyValuePair<string, ToolStripButton>("excelexporticon", toolStripButtonExportExcel));
				icon_list.Add(new System.Collections.Generic.KeyValuePair<string, ToolStripButton>("wordexporticon", toolStripButtonExportWord));
				icon_list.Add(new System.Collections.Generic.KeyValuePair<string, ToolStripButton>("propertyicon", toolStripButtonProperty));
				icon_list.Add(new System.Collections.Generic.KeyValuePair<string, ToolStripButton>("secureicon", toolStripButtonSecure));
				
				foreach (var iconItem in icon_list)
				{
					// ContainsKey is checked before the indexer is read, so a key the workplace
					// does not supply is skipped quietly.
					if (guiManager.WorkPlace.ActiveIcons.ContainsKey(iconItem.Key))
					{
						var icon = guiManager.WorkPlace.ActiveIcons[iconItem.Key];
						if (icon != null)
						{
							// The stored icon is converted with ToBitmap because
							// ToolStripButton.Image takes an Image; the new bitmap replaces the
							// designer image for this button only.
							iconItem.Value.Image = icon.ToBitmap();
						}
					}
				}
			}
		}

		#region Locolization
		/// <summary>
		/// Shared by all eight tab controls. It relocalizes the whole screen, not only the control
		/// that raised the event, and then raises the event again with this screen as sender so the
		/// parent can follow.
		/// </summary>
		private void control_OnLanguageChanged(object sender, LanguageChangedArgument e)
		{
			// The parameters from the child are passed on unchanged, so the screen uses the same
			// culture and flags that the child used.
			Localize(e.LocalizeParameters);
			(this as IControlLocalizator).Rise_OnLanguageChanged(this, e);
		}

		#endregion

		#region on parent form closed
		/// <summary>
		/// Closing the host form is reported to listeners as closing the document.
		/// </summary>
		private void ParentForm_FormClosed(object sender, FormClosedEventArgs e)
		{
			// Raised after the form has already closed, so nothing can cancel it here; the veto
			// chance is in ParentForm_FormClosing, which runs first.
			Rise_OnClose(new DocumentArgs(document_));
		}

		/// <summary>
		/// Listeners on OnBeforeClose can veto closing the host form; their Cancel is copied
		/// straight onto the form's closing event.
		/// </summary>
		private void ParentForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// A fresh args object is built for each closing attempt, so a Cancel from an earlier
			// attempt does not carry over to the next one.
			DocumentCancelArgs dce = new DocumentCancelArgs(document_);
			Rise_OnBeforeClose(dce);
			// The assignment replaces any earlier value of e.Cancel rather than combining with it,
			// so the listeners' answer is what the form sees.
			e.Cancel = dce.Cancel;
		}
		#endregion


		/// <summary>
		/// Установка параметров кнопок
		/// </summary>
		protected void AlignButtons()
		{
			// With no workplace rights object, every button and the status control keep the state
			// they already have.
			if (current_wp_allows != null)
			{
				// Each state is combined with its right using AND, so this can only disable.
				// Example: Delete enabled and AllowDelete false gives false; Delete already
				// disabled stays disabled even when AllowDelete is true. Delete follows
				// AllowDelete; report and the three exports follow AllowRead; properties follows
				// AllowWrite; rights follows AllowPermissionChange.
				toolStripButtonDelete.Enabled = toolStripButtonDelete.Enabled && current_wp_allows.AllowDelete;
				toolStripButtonReport.Enabled = toolStripButtonReport.Enabled && current_wp_allows.AllowRead;
				toolStripButtonXMLExport.Enabled = toolStripButtonXMLExport.Enabled && current_wp_allows.AllowRead;
				toolStripButtonExportExcel.Enabled = toolStripButtonExportExcel.Enabled && current_wp_allows.AllowRead;
				toolStripButtonExportWord.Enabled = toolStripButtonExportWord.Enabled && current_wp_allows.AllowRead;
				toolStripButtonProperty.Enabled = toolStripButtonProperty.Enabled && current_wp_allows.AllowWrite;
				toolStripButtonSecure.Enabled = toolStripButtonSecure.Enabled && current_wp_allows.AllowPermissionChange;
				// The status control follows the status-change right instead of write access, so a
				// read-only user may still be allowed to change status.
				documentStatusControlOBJECTTYPE.Enabled = documentStatusControlOBJECTTYPE.Enabled && current_wp_allows.AllowStatusChange;
			}
		}

		/// <summary>
		/// Инициализация объекта
		/// </summary>
		/// <param name="guiManager">Менеджер компонентов интерфейса</param>
		/// <param name="document">Документ</param>
		public override void Init(IGUIManager guiManager, IDocument document)
		{
			// The single-argument overload always asks for a read-only view; write access is never
			// granted through this path.
			Init(guiManager, document, true);
		}

		/// <summary>
		/// Инициализация объекта
		/// </summary>
		/// <param name="guiManager">Менеджер компонентов интерфейса</param>
		/// <param name="document">Документ</param>
		public override void Init(IGUIManager guiManager, IDocument document, Boolean readOnly)
		{
			// Icons are set before the permission check so the buttons are right even if the
			// control is torn down below.
			setIcons(guiManager);

			// Without a workplace, current_wp_allows keeps its previous value, which is null on a
			// first Init, and then none of the permission checks below apply.
			if (guiManager.WorkPlace != null)
				current_wp_allows = guiManager.WorkPlace.GetDocumentAllows(document);

			// Without read access the document is reported closed and this control removes itself
			// from its parent before anything else is initialized. The control may have
			// no parent yet.
			if (current_wp_allows != null && !current_wp_allows.AllowRead)
			{
				// At this point base.Init has not run, so the close is reported with the document
				// passed in rather than the stored one.
				Rise_OnClose(new DocumentArgs(document));
				Parent?.Controls.Remove(this);
				// Returning here leaves the icons from setIcons in place, but no tab is bound, no
				// event is subscribed and AlignButtons does not run.
				return;
			}

			// A missing write right forces read-only, whatever the caller asked for; the reverse
			// never happens.
			if (current_wp_allows != null && !current_wp_allows.AllowWrite)
			{
				// Example: a caller passes readOnly false while AllowWrite is false; readOnly
				// becomes true, and base.Init, every tab control, the document control and the
				// status control below all receive true.
				readOnly = true;
			}
			// base.Init runs before the type test below, so even a document of another type is
			// handed to the base class first.
			base.Init(guiManager, document, readOnly);

			// Only the typed object-type document can fill the tabs. Any other document leaves the
			// control marked uninitialized after the base Init, with no tabs bound.
			if (!(document is BELLERIA.BLL.Objects.OBJECTTYPE.Document))
			{
				// The control then stays marked uninitialized, without the event processor,
				// subscriptions, actions or tab bindings set up below.
				initialized_ = false;
				return;
			}

			// The cast cannot fail here because the type test above has already passed.
			document_typed = (BELLERIA.BLL.Objects.OBJECTTYPE.Document)document;

			//предварительные преобразования
			initEventProcessor();
			// Document UI subscriptions go through event_processor, so they are made after
			// initEventProcessor and before the OnBeforeOpen listeners run.
			SubScribe_Document(this, document_);
			DocumentCancelArgs e = new DocumentCancelArgs(document_);
			// Raised before any tab is bound or any action is registered, so a listener that
			// cancels stops all the loading that follows.
			Rise_OnBeforeOpen(e);
			// An open vetoed by a handler shows the handler's reason, if it gave one, then reports
			// the close and shuts the host form, so the screen never appears half loaded.
			if (e.Cancel)
			{
				if (!String.IsNullOrWhiteSpace(e.Reason))
				{
					// This message uses the application's product name as caption and a warning
					// icon; the later veto messages in this class use the plain MessageBox.Show
					// overload.
					MessageBox.Show(e.Reason, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
				initialized_ = false;
				Rise_OnClose(new DocumentArgs(document_));
				// FindForm returns null while the control is not yet placed on a form; then only
				// the OnClose event reports the cancelled open.
				if (FindForm() != null) FindForm().Close();
			}
			else
			{
				//регистрируем события на закрытие формы
				if (FindForm() != null)
				{
					// The form handlers are attached only after a successful open and only when a
					// form is found now, so a vetoed screen or one not yet on a form does not
					// react to its form closing.
					FindForm().FormClosing += new System.Windows.Forms.FormClosingEventHandler(ParentForm_FormClosing);
					FindForm().FormClosed += new System.Windows.Forms.FormClosedEventHandler(ParentForm_FormClosed);
				}

				// Each row type name gets a list of extra toolbar actions, loaded by assembly and
				// class name. If an assembly cannot be loaded, the list stays empty but the key is
				// still added, and SetRow then adds no buttons for that type.
				System.Collections.Generic.List<IGUIRowAction> ra_list_PART = new System.Collections.Generic.List<IGUIRowAction>();
				IGUIRowAction ra_o_PART = null;
				// Each action object is loaded through SystemUtils.GetAssembly from the assembly
				// and class names given here and cast to IGUIRowAction; a null result adds nothing
				// to the list.
				ra_o_PART = (IGUIRowAction)SystemUtils.GetAssembly("BELLERIA.GUI.Win.ViewBuilder", "GUIRowAction");
				if (ra_o_PART != null)
				{
					ra_list_PART.Add(ra_o_PART);
				}
				// The key must equal the row's TypeName exactly, because SetRow looks up
				// action_row by Row.TypeName.
				action_row.Add("PART", ra_list_PART);
				System.Collections.Generic.List<IGUIRowAction> ra_list_FIELD = new System.Collections.Generic.List<IGUIRowAction>();
				IGUIRowAction ra_o_FIELD = null;
				ra_o_FIELD = (IGUIRowAction)SystemUtils.GetAssembly("BELLERIA.GUI.Win.Actions.DefaultValue", "GUIRowAction");
				if (ra_o_FIELD != null)
				{
					ra_list_FIELD.Add(ra_o_FIELD);
				}
				action_row.Add("FIELD", ra_list_FIELD);
				System.Collections.Generic.List<IGUIRowAction> ra_list_FIELDFILTERITEM = new System.Collections.Generic.List<IGUIRowAction>();
				IGUIRowAction ra_o_FIELDFILTERITEM = null;
				// This entry uses a class named FilterBuilder rather than GUIRowAction, so the
				// class name passed must match the class in that assembly.
				ra_o_FIELDFILTERITEM = (IGUIRowAction)SystemUtils.GetAssembly("BELLERIA.GUI.Win.Actions.FieldFilterBuilder", "FilterBuilder");
				if (ra_o_FIELDFILTERITEM != null)
				{
					ra_list_FIELDFILTERITEM.Add(ra_o_FIELDFILTERITEM);
				}
				action_row.Add("FIELDFILTERITEM", ra_list_FIELDFILTERITEM);
				
				System.Collections.Generic.List<IGUIRowAction> ra_list_PARTVIEW = new System.Collections.Generic.List<IGUIRowAction>();
				IGUIRowAction ra_o_PARTVIEW = null;
				// Rows of type PARTVIEW get this action; the class name ViewAddJournalAction
				// differs from the usual GUIRowAction name.
				ra_o_PARTVIEW = (IGUIRowAction)SystemUtils.GetAssembly("BELLERIA.GUI.Win.Actions.ViewAddJournal", "ViewAddJournalAction");
				if (ra_o_PARTVIEW != null)
				{
					ra_list_PARTVIEW.Add(ra_o_PARTVIEW);
				}
				action_row.Add("PARTVIEW", ra_list_PARTVIEW);

				System.Collections.Generic.List<IGUIRowAction> ra_list_OBJECTMODE = new System.Collections.Generic.List<IGUIRowAction>();
				IGUIRowAction ra_o_OBJECTMODE = null;
				// OBJECTMODE rows get their action from the ModeBuilder assembly; this key is the
				// last of five registered here.
				ra_o_OBJECTMODE = (IGUIRowAction)SystemUtils.GetAssembly("BELLERIA.GUI.Win.Actions.ModeBuilder", "GUIRowAction");
				if (ra_o_OBJECTMODE != null)
				{
					ra_list_OBJECTMODE.Add(ra_o_OBJECTMODE);
				}
				action_row.Add("OBJECTMODE", ra_list_OBJECTMODE);

				// инициализация контролов
				control_OBJECTTYPE.Init(guiManager, document_typed.OBJECTTYPECollection, this, readOnly, true);
				// All eight tabs report selection to the one handler, which is how the shared
				// toolbar follows whichever tab holds the active item.
				control_OBJECTTYPE.OnItemSelect += new GUIEvents.ActiveItemHandler(this.Common_OnItemSelect);
				control_PART.Init(guiManager, document_typed.PARTCollection, this, readOnly, true);
				control_PART.OnItemSelect += new GUIEvents.ActiveItemHandler(this.Common_OnItemSelect);
				control_OBJECTMODE.Init(guiManager, document_typed.OBJECTMODECollection, this, readOnly, true);
				control_OBJECTMODE.OnItemSelect += new GUIEvents.ActiveItemHandler(this.Common_OnItemSelect);
				control_INSTANCEVALIDATOR.Init(guiManager, document_typed.INSTANCEVALIDATORCollection, this, readOnly, true);
				control_INSTANCEVALIDATOR.OnItemSelect += new GUIEvents.ActiveItemHandler(this.Common_OnItemSelect);
				control_TYPEMENU.Init(guiManager, document_typed.TYPEMENUCollection, this, readOnly, true);
				control_TYPEMENU.OnItemSelect += new GUIEvents.ActiveItemHandler(this.Common_OnItemSelect);
				control_DOCEVENTS.Init(guiManager, document_typed.DOCEVENTSCollection, this, readOnly, true);
				control_DOCEVENTS.OnItemSelect += new GUIEvents.ActiveItemHandler(this.Common_OnItemSelect);
				control_DOCUIEVENTS.Init(guiManager, document_typed.DOCUIEVENTSCollection, this, readOnly, true);
				control_DOCUIEVENTS.OnItemSelect += new GUIEvents.ActiveItemHandler(this.Common_OnItemSelect);
				control_DOCSTATUS.Init(guiManager, document_typed.DOCSTATUSCollection, this, readOnly, true);
				control_DOCSTATUS.OnItemSelect += new GUIEvents.ActiveItemHandler(this.Common_OnItemSelect);
				
				// The properties control is bound now even though its tab stays hidden until the
				// Property button is checked.
				documentControlMain.Init(guiManager, document, readOnly);
				// This Init takes the document before guiManager, unlike the other Init calls
				// here.
				documentStatusControlOBJECTTYPE.Init(document, guiManager, readOnly);

				// Status changes go through this screen: before a change, close listeners may veto
				// it; after a change, the screen reports itself closed.
				document_.OnBeforeStatusChange += new BELLERIA.BLL.Document.Events.DocumentStatusCancelEvent(document__OnBeforeStatusChange);
				document_.OnStatusChange += new BELLERIA.BLL.Document.Events.DocumentStatusEvent(document__OnStatusChange);
				// Only the first tab is filled now; the other tabs load their data when entered.
				control_OBJECTTYPE.ShowData();

				// Localization runs after all child controls are initialized because it also
				// relocalizes each child and sets the form title from Document.Summary.
				Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));
				// Buttons are aligned after localization so the permission-based Enabled states
				// are the last ones set during Init.
				AlignButtons();

				// The user setting is read only at run time; in the designer the tabs keep the
				// designer font.
				if (!DesignMode)
				{
					// The BigTabsInDocument user setting is read as a Boolean; if it is absent,
					// tabs keep their normal size.
					bool bigTabsInDocument = false;
					// The setting comes from manager_ through IFDCustomObjects.CustomObject; a
					// null result means the setting is absent and tabs keep their size.
					object userSetup = ((IFDCustomObjects)manager_).CustomObject("BigTabsInDocument");
					if (userSetup != null)
					{
						// The unboxing cast expects the stored value to be a Boolean.
						if ((Boolean)userSetup)
						{
							bigTabsInDocument = true;
						}
					}
					// These locals stay null unless big tabs are on, and they are used only inside
					// that branch.
					Font oBJECTTYPE_init_Font = null;
					Font PART_init_Font = null;
					Font OBJECTMODE_init_Font = null;
					Font INSTANCEVALIDATOR_init_Font = null;
					Font TYPEMENU_init_Font = null;
					Font DOCEVENTS_init_Font = null;
					Font DOCUIEVENTS_init_Font = null;
					Font DOCSTATUS_init_Font = null;

					// Child controls inherit the tab control's font unless they have their own, so
					// each child's font is saved first and put back after the tab font is doubled.
					// Only the tab headers grow, for example from 8.25 pt to 16.5 pt, while the
					// tab contents keep their size.
					if (bigTabsInDocument)
					{
						// A child's Font getter returns the inherited font when the child has none
						// of its own, so the saved value is the font it shows at this moment.
						oBJECTTYPE_init_Font = control_OBJECTTYPE.Font;
						PART_init_Font = control_PART.Font;
						OBJECTMODE_init_Font = control_OBJECTMODE.Font;
						INSTANCEVALIDATOR_init_Font = control_INSTANCEVALIDATOR.Font;
						TYPEMENU_init_Font = control_TYPEMENU.Font;
						DOCEVENTS_init_Font = control_DOCEVENTS.Font;
						DOCUIEVENTS_init_Font = control_DOCUIEVENTS.Font;
						DOCSTATUS_init_Font = control_DOCSTATUS.Font;

						// Only the size changes; FontFamily and Style of the current tab control
						// font are kept.
						tabControlOBJECTTYPE.Font = new Font(tabControlOBJECTTYPE.Font.FontFamily, tabControlOBJECTTYPE.Font.Size * 2, tabControlOBJECTTYPE.Font.Style);
						
						// Assigning the saved font makes it the child's own font, so the child
						// stops following the doubled font of the tab control.
						control_OBJECTTYPE.Font = oBJECTTYPE_init_Font;
						control_PART.Font = PART_init_Font;
						control_OBJECTMODE.Font = OBJECTMODE_init_Font;
						control_INSTANCEVALIDATOR.Font = INSTANCEVALIDATOR_init_Font;
						control_TYPEMENU.Font = TYPEMENU_init_Font;
						control_DOCEVENTS.Font = DOCEVENTS_init_Font;
						control_DOCUIEVENTS.Font = DOCUIEVENTS_init_Font;
						control_DOCSTATUS.Font = DOCSTATUS_init_Font;
					}

				}


				// OnOpen is raised last, after data, localization and permissions are in place.
				Rise_OnOpen(new DocumentArgs(document_));
			}
		}
		
		/// <summary>
		/// On document onStatusChange event
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void document__OnBeforeStatusChange(object sender, DocumentStatusCancelArgs e)
		{
			// A change that is already cancelled and not closing needs no further check. In every
			// other case, close listeners are asked, and any veto from them cancels the status
			// change.
			if (e.Cancel && !(e.Close)) return;
			// The status change is treated like closing this screen, so the same OnBeforeClose
			// listeners that decide the Close button also decide the status change.
			DocumentCancelArgs dce = new DocumentCancelArgs(document_);
			Rise_OnBeforeClose(dce);
			if (dce.Cancel)
			{
				if (!String.IsNullOrWhiteSpace(dce.Reason))
				{
					MessageBox.Show(dce.Reason);
				}
				// Only a veto sets Cancel. When the close listeners agree, e.Cancel keeps its
				// earlier value, so a change that arrived cancelled with Close set stays
				// cancelled.
				e.Cancel = true;
			}
		}

		/// <summary>
		/// On document status changed
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void document__OnStatusChange(object sender, DocumentStatusArgs e)
		{
			// After any status change the screen reports itself closed, so listeners treat the
			// document as reopened under its new status instead of keeping this view.
			Rise_OnClose(new DocumentArgs(document_));
		}
		
		#region Common event handlers

	   /// <summary>
	   /// Each tab control raises this with the kind of item in ActionType and the item itself in
	   /// ActionObject; the item decides which extra buttons the shared toolbar shows.
	   /// </summary>
	   protected void Common_OnItemSelect(object sender, ActiveItemArgument e)
        {
            // The tab controls report which kind of item became active. A row collection or a row
            // rebuilds the extra toolbar buttons; any other kind strips them.
            switch (e.ActionType)
            {

                // A collection selection rebuilds buttons from action_rowcollection, which Init
                // does not fill.
                case ActiveItemArgument.ActiveItemType.IRowCollectionControl:
                    IRowCollectionControl rc = (IRowCollectionControl)e.ActionObject;
                    SetRowCollection(rc);
                    // Pumps messages so the rebuilt toolbar repaints before the selection handler
                    // returns.
                    System.Windows.Forms.Application.DoEvents();
                    break;
                case ActiveItemArgument.ActiveItemType.IDocumentControl:
                    SetDocumentControl();
                    break;
                case ActiveItemArgument.ActiveItemType.IRowControl:
                    // The cast relies on ActionType matching the real type of ActionObject.
                    IRowControl rc1 = (IRowControl)e.ActionObject;
                    SetRow(rc1);
                    System.Windows.Forms.Application.DoEvents();
                    break;
                // Any other kind removes the extra buttons but leaves last_row and
                // last_row_collection as they were.
                default:
                    clearToolTip();
                    break;
            }
        }

        /// <summary>
        /// Keeps the extra toolbar buttons in step with the selected row. Buttons are rebuilt only
        /// when the row type changes, so moving between rows of the same type keeps the existing
        /// buttons and their visibility.
        /// </summary>
        private void SetRow(BELLERIA.GUI.Win.IRowControl row_control)
        {
            // если ничего не выбрано
            if (row_control == null)
            {
                // Nothing selected: the extra buttons go away and the remembered row is cleared,
                // so the next selection of any type rebuilds them.
                clearToolTip();
                // Only the row side is cleared here; the tab Enter handlers follow this with
                // SetRowCollection(null) to clear the collection side.
                last_row = null;
                last_row_control = null;
                return;
            }

            // если активность перешла с TreeView на объект наполнения страницы
            if (last_row_collection != null) clearToolTip();
            // Once a row is selected, the collection and its control are forgotten, so
            // rowCollectionAction_item_Click has no collection to act on until one is selected
            // again.
            last_row_collection = null;
            last_row_collection_control = null;

            // если активность перешла со строки одного типа, на строку другого
            if (last_row != null)
                if (last_row.TypeName != row_control.Row.TypeName)
                {
                    clearToolTip();
                    last_row_collection = null;
                }

            // With no registered actions at all, the method returns before last_row and
            // last_row_control are updated.
            if (action_row.Count <= 0) return;

            // Buttons are added only for a type that has registered actions and differs from the
            // previous row's type; otherwise the same buttons would be added twice.
            if (action_row.ContainsKey(row_control.Row.TypeName) && (last_row == null || last_row.TypeName != row_control.Row.TypeName))
            {
                // The action list is the one Init stored under this row type; a type with an empty
                // list, for example one whose assembly failed to load, adds no buttons.
                foreach (IGUIRowAction ira in action_row[row_control.Row.TypeName])
                {
                    // Items.Add appends after the designer items, which lets clearToolTip remove
                    // extras from the end; the action object is kept in Tag for the click handler.
                    ToolStripItem tsi = toolStrip1.Items.Add(ira.Name, ira.GetIcon());
                    tsi.ToolTipText = ira.Caption;
                    tsi.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
                    tsi.Tag = ira;
                    // One handler serves every row action; it reads the action from Tag and the
                    // row from last_row.
                    tsi.Click += new EventHandler(this.rowAction_item_Click);

                    // An action that does not apply to this row stays on the toolbar but is
                    // hidden.
                    if (!ira.IsActivate(row_control.Row, row_control))
                    {
                        tsi.Visible = false;
                    }
                }
            }
            // Example: a PART row and then a FIELD row: the types differ, so clearToolTip drops
            // the PART button and the FIELD button is added; a second FIELD row adds nothing and
            // only updates these two fields.
            last_row = row_control.Row;
            last_row_control = row_control;
        }


        /// <summary>
        /// Runs a document-level action inline, without its dialog style. If the action asks to
        /// close, this goes through the normal close path, so close listeners can still veto it.
        /// </summary>
        void documentAction_item_Click(object sender, EventArgs e)
        {
            // The sender is the toolbar item that was clicked, and its Tag holds the action built
            // for it.
            ToolStripItem tsi = (ToolStripItem)sender;
            IGUIDocumentAction gda = (IGUIDocumentAction)tsi.Tag;
            if (gda == null) return;
            // DialogStyle is set to false before Init so the action runs inline on this screen.
            gda.DialogStyle = false;
            gda.Init(guiManager_, this.manager_, this.Document, this, readOnly_);
            gda.RunAction();
            if (gda.CloseEvent)
            {
                toolStripButtonClose_Click(this, new EventArgs());
            }

        }

        /// <summary>
        /// Runs a collection action against the collection last selected, with no row, in the same
        /// way as a document action.
        /// </summary>
        void rowCollectionAction_item_Click(object sender, EventArgs e)
        {
            ToolStripItem tsi = (ToolStripItem)sender;
            // The Tag holds the collection action set in SetRowCollection; a null Tag ends the
            // click.
            IGUIRowCollectionAction gda = (IGUIRowCollectionAction)tsi.Tag;
            if (gda == null) return;
            gda.DialogStyle = false;
            // The collection and its control come from the last SetRowCollection call; readOnly_
            // passes the screen's read-only flag through.
            gda.Init(guiManager_, this.manager_, last_row_collection, null, last_row_collection_control, readOnly_);
            gda.RunAction();
            if (gda.CloseEvent)
            {
                toolStripButtonClose_Click(this, new EventArgs());
            }

        }
		                    
        /// <summary>
        /// Runs a row action against the row and row control last selected in SetRow.
        /// </summary>
        void rowAction_item_Click(object sender, EventArgs e)
        {
            ToolStripItem tsi = (ToolStripItem)sender;
            // The Tag holds the row action set in SetRow; a null Tag ends the click.
            IGUIRowAction gda = (IGUIRowAction)tsi.Tag;
            if (gda == null) return;
            gda.DialogStyle = false;
            // last_row and last_row_control are the row and control from the latest SetRow call;
            // the action also gets both managers and the screen's read-only flag.
            gda.Init(guiManager_, this.manager_, last_row, last_row_control, readOnly_);
            gda.RunAction();
            if (gda.CloseEvent)
            {
                // A close request goes through the toolbar Close handler, so OnBeforeClose
                // listeners can still veto it.
                toolStripButtonClose_Click(this, new EventArgs());
            }
        }

        /// <summary>
        /// Removes items from the end of the toolbar until only the designer items remain, which
        /// relies on extra actions always being appended after them.
        /// </summary>
        void clearToolTip()
        {
            // Example: after a PART row added one button the strip has 12 items; the loop removes
            // the last item and stops at 11.
            while (toolStrip1.Items.Count > toolStripItemsCount)
            {
                ToolStripItem tsi = toolStrip1.Items[toolStrip1.Items.Count - 1];
                // The Click handler is detached only for row actions; other extra items are
                // removed without this step.
                if (tsi.Tag is IGUIRowAction)
                {
                    tsi.Click -= new EventHandler(this.rowAction_item_Click);
                }
                toolStrip1.Items.Remove(tsi);
            }
        }
                
        /// <summary>
        /// Set row collection
        /// </summary>
        /// <param name="row_collection_control"></param>
        private void SetRowCollection(BELLERIA.GUI.Win.IRowCollectionControl row_collection_control)
        {
            // если ничего не выбрано
            if (row_collection_control == null)
            {
                // Clears the remembered collection and row; the two control references keep their
                // old values.
                clearToolTip();
                last_row_collection = null;
                last_row = null;
                return;
            }

            // если выбрана другая коллекция
            if (last_row_collection != null)
            {
                // Reselecting the same collection returns early and keeps its buttons; only a
                // different collection clears them and rebuilds.
                if (!last_row_collection.Equals(row_collection_control.RowCollection))
                {
                    clearToolTip();
                    last_row_collection = null;
                }
                else return;
            }
            // Selecting a collection forgets the row, so rowAction_item_Click receives a null row
            // until a row is selected again.
            last_row = null;
            last_row_collection = row_collection_control.RowCollection;
            last_row_collection_control = row_collection_control;


            // Collection actions come from action_rowcollection, which Init does not fill, so this
            // list can be empty here.
            if (action_rowcollection.Count <= 0) return;

            // Collection actions are looked up by the control's TypeName, not by a row type.
            if (action_rowcollection.ContainsKey(row_collection_control.TypeName))
            {
                foreach (IGUIRowCollectionAction ira in action_rowcollection[row_collection_control.TypeName])
                {
                    ToolStripItem tsi = toolStrip1.Items.Add(ira.Name, ira.GetIcon());
                    tsi.ToolTipText = ira.Caption;
                    tsi.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
                    tsi.Tag = ira;
                    tsi.Click += new EventHandler(this.rowCollectionAction_item_Click);
                    // IsActivate gets the collection and its control; a false answer keeps the
                    // button on the toolbar but hidden.
                    if (!ira.IsActivate(row_collection_control.RowCollection, row_collection_control))
                    {
                        tsi.Visible = false;
                    }
                }
            }
        }

        private void SetDocumentControl()
        {
        }

		#endregion

		#region Event handlers
		/// <summary>
		/// Guards against re-entry: clearing the selection and reloading the tab can move focus and
		/// fire Enter again while this handler is still running. The same pattern repeats for every
		/// tab below.
		/// </summary>
		private Boolean in_tabPageOBJECTTYPE_Enter = false;

		/// <summary>
		/// Event handler when data control tab gets focus
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void tabPageOBJECTTYPE_Enter(object sender, System.EventArgs e)
		{
			// If the flag is already set, the call does nothing, so a nested Enter during the
			// reload is ignored.
			if (!in_tabPageOBJECTTYPE_Enter)
			{
				in_tabPageOBJECTTYPE_Enter = true;
				// Entering a tab forgets the previous row and collection, so toolbar actions from
				// another tab cannot run against data that is no longer shown.
				SetRow(null);
				SetRowCollection(null);
				// Passing true reloads the tab's data each time it is entered, including a click
				// on the tab that is already selected.
				control_OBJECTTYPE.ShowData(true);
			}
			// The flag is cleared after the work, so the next real entry into the tab reloads it
			// again.
			in_tabPageOBJECTTYPE_Enter = false;
		}

		private Boolean in_tabPagePART_Enter = false;

		/// <summary>
		/// Event handler when data control tab gets focus
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void tabPagePART_Enter(object sender, System.EventArgs e)
		{
			// Same pattern as tabPageOBJECTTYPE_Enter, for the PART tab.
			if (!in_tabPagePART_Enter)
			{
				in_tabPagePART_Enter = true;
				SetRow(null);
				SetRowCollection(null);
				// Reloads the PART collection bound to this tab in Init.
				control_PART.ShowData(true);
			}
			in_tabPagePART_Enter = false;
		}

		private Boolean in_tabPageOBJECTMODE_Enter = false;

		/// <summary>
		/// Event handler when data control tab gets focus
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void tabPageOBJECTMODE_Enter(object sender, System.EventArgs e)
		{
			// Same pattern for the OBJECTMODE tab.
			if (!in_tabPageOBJECTMODE_Enter)
			{
				in_tabPageOBJECTMODE_Enter = true;
				SetRow(null);
				SetRowCollection(null);
				// Reloads the OBJECTMODE collection bound in Init.
				control_OBJECTMODE.ShowData(true);
			}
			in_tabPageOBJECTMODE_Enter = false;
		}

		private Boolean in_tabPageINSTANCEVALIDATOR_Enter = false;

		/// <summary>
		/// Event handler when data control tab gets focus
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void tabPageINSTANCEVALIDATOR_Enter(object sender, System.EventArgs e)
		{
			// Same pattern for the INSTANCEVALIDATOR tab.
			if (!in_tabPageINSTANCEVALIDATOR_Enter)
			{
				in_tabPageINSTANCEVALIDATOR_Enter = true;
				SetRow(null);
				SetRowCollection(null);
				// Reloads the INSTANCEVALIDATOR collection bound in Init.
				control_INSTANCEVALIDATOR.ShowData(true);
			}
			in_tabPageINSTANCEVALIDATOR_Enter = false;
		}

		private Boolean in_tabPageTYPEMENU_Enter = false;

		/// <summary>
		/// Event handler when data control tab gets focus
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void tabPageTYPEMENU_Enter(object sender, System.EventArgs e)
		{
			// Same pattern for the TYPEMENU tab.
			if (!in_tabPageTYPEMENU_Enter)
			{
				in_tabPageTYPEMENU_Enter = true;
				SetRow(null);
				SetRowCollection(null);
				// Reloads the TYPEMENU collection bound in Init.
				control_TYPEMENU.ShowData(true);
			}
			in_tabPageTYPEMENU_Enter = false;
		}

		private Boolean in_tabPageDOCEVENTS_Enter = false;

		/// <summary>
		/// Event handler when data control tab gets focus
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void tabPageDOCEVENTS_Enter(object sender, System.EventArgs e)
		{
			// Same pattern for the DOCEVENTS tab.
			if (!in_tabPageDOCEVENTS_Enter)
			{
				in_tabPageDOCEVENTS_Enter = true;
				SetRow(null);
				SetRowCollection(null);
				// Reloads the DOCEVENTS collection bound in Init.
				control_DOCEVENTS.ShowData(true);
			}
			in_tabPageDOCEVENTS_Enter = false;
		}

		private Boolean in_tabPageDOCUIEVENTS_Enter = false;

		/// <summary>
		/// Event handler when data control tab gets focus
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void tabPageDOCUIEVENTS_Enter(object sender, System.EventArgs e)
		{
			// Same pattern for the DOCUIEVENTS tab.
			if (!in_tabPageDOCUIEVENTS_Enter)
			{
				in_tabPageDOCUIEVENTS_Enter = true;
				SetRow(null);
				SetRowCollection(null);
				// Reloads the DOCUIEVENTS collection bound in Init.
				control_DOCUIEVENTS.ShowData(true);
			}
			in_tabPageDOCUIEVENTS_Enter = false;
		}

		private Boolean in_tabPageDOCSTATUS_Enter = false;

		/// <summary>
		/// Event handler when data control tab gets focus
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void tabPageDOCSTATUS_Enter(object sender, System.EventArgs e)
		{
			// Same pattern for the DOCSTATUS tab.
			if (!in_tabPageDOCSTATUS_Enter)
			{
				in_tabPageDOCSTATUS_Enter = true;
				SetRow(null);
				SetRowCollection(null);
				// Reloads the DOCSTATUS collection bound in Init.
				control_DOCSTATUS.ShowData(true);
			}
			in_tabPageDOCSTATUS_Enter = false;
		}

		/// <summary>
		/// Save listeners may veto the save, and their reason is shown if they gave one. OnSave is
		/// raised only when the definition was actually saved.
		/// </summary>
		private void documentControlMain_OnSave(object sender, CancelEventArgs e)
		{
            // Each save attempt builds its own args object, so a veto applies only to that
            // attempt.
            DocumentCancelArgs dce = new DocumentCancelArgs(document_);
            Rise_OnBeforeSave(dce);
            if (dce.Cancel)
            {
                if (!String.IsNullOrWhiteSpace(dce.Reason))
                {
                    MessageBox.Show(dce.Reason);
                }
                return;
            }
			// SaveDocumentDefinition returns whether the save took place; a false result raises
			// nothing and shows nothing here.
			if (document_.SaveDocumentDefinition())
			{
				Rise_OnSave(new DocumentArgs(document_));
			}
		}

		#region ToolStrip event handlers
		/// <summary>
		/// The order is veto first, then user confirmation, then deletion. OnDelete is raised only
		/// when the manager reports that the delete succeeded.
		/// </summary>
		private void toolStripButtonDelete_Click(object sender, EventArgs e)
		{
            // Each delete attempt builds its own args object, so a veto applies only to that
            // attempt.
            DocumentCancelArgs dce = new DocumentCancelArgs(document_);
            Rise_OnBeforeDelete(dce);
            if (dce.Cancel)
            {
                if (!String.IsNullOrWhiteSpace(dce.Reason))
                {
                    MessageBox.Show(dce.Reason);
                }
                return;
            }
			// MESSAGE_DELETE is used as a format string with the document summary as {0}; with Yes
			// and No buttons, only No stops here.
			if (MessageBox.Show(String.Format(BELLERIA.Resources.FD.GUI.Win.Objects.Resource.MESSAGE_DELETE, document_.Summary), BELLERIA.Resources.FD.GUI.Win.Objects.Resource.CAPTION_DELETE, MessageBoxButtons.YesNo) == DialogResult.No) return;
			// The delete is made through manager_ by type name and document ID, and this handler
			// does not close the screen itself.
			if (manager_.DocumentDelete(document_.TypeName, document_.DocumentID))
			{
				Rise_OnDelete(new DocumentArgs(document_));
			}
		}

		/// <summary>
		/// Close listeners may veto closing; the document is reported closed only when none of them
		/// does.
		/// </summary>
		private void toolStripButtonClose_Click(object sender, EventArgs e)
		{
            // Each close attempt builds its own args object, so a veto applies only to that
            // attempt.
            DocumentCancelArgs dce = new DocumentCancelArgs(document_);
            Rise_OnBeforeClose(dce);
            if (dce.Cancel)
            {
                if (!String.IsNullOrWhiteSpace(dce.Reason))
                {
                    MessageBox.Show(dce.Reason);
                }
                return;
            }
			// Only OnClose is raised here; the handler does not close the host form itself.
			Rise_OnClose(new DocumentArgs(document_));
		}

		/// <summary>
		/// CheckOnClick has already flipped Checked when this runs. Checked shows the document
		/// properties tab as the first tab and selects it; unchecked removes it again.
		/// </summary>
		private void toolStripButtonProperty_Click(object sender, EventArgs e)
		{
			if (toolStripButtonProperty.Checked)
			{
				// Inserting at index 0 makes the properties tab the first tab and moves the others
				// right; SelectedIndex 0 then shows it.
				tabControlOBJECTTYPE.TabPages.Insert(0, tabPageDocument);
				tabControlOBJECTTYPE.SelectedIndex = 0;
			}
			else
			{
				// Removing the page only hides it; documentControlMain stays bound to the
				// document.
				tabControlOBJECTTYPE.TabPages.Remove(tabPageDocument);
			}
		}

		/// <summary>
		/// The default file name is built as TypeName_DocumentID.xml, for example OBJECTTYPE_42.xml
		/// for a document whose ID is 42.
		/// </summary>
		private void toolStripButtonXMLExport_Click(object sender, EventArgs e)
		{
			// With AddExtension and DefaultExt set, a name typed without an extension gets .xml
			// added.
			saveFileDialogMain.AddExtension = true;
			saveFileDialogMain.DefaultExt = "xml";
			saveFileDialogMain.Filter = BELLERIA.Resources.FD.GUI.Win.Objects.Resource.CAPTION_XML_FILES + " (*.xml)|*.xml";
			saveFileDialogMain.CreatePrompt = false;
			saveFileDialogMain.OverwritePrompt = true;
			saveFileDialogMain.CheckPathExists = true;
			saveFileDialogMain.FileName = Document.TypeName + "_" + Document.DocumentID.ToString() + ".xml";

			if (saveFileDialogMain.ShowDialog() == DialogResult.OK)
			{
				try
				{
					// All parts are loaded before saving so the XML holds the full definition, not
					// only the parts already opened. Any failure is shown as a message and leaves
					// the screen open.
					document_typed.LoadAll();
					// The dialog's OverwritePrompt has already asked the user before an existing
					// file is replaced.
					Document.SaveXML(saveFileDialogMain.FileName);
				}
				catch (Exception ex)
				{
					// Only the exception message is shown, and the screen stays as it was.
					MessageBox.Show(ex.Message);
				}
			}
		}

		/// <summary>
		/// Renders the object-type report into Excel format, writes the file, then opens it with
		/// the shell. A failure to start a viewer is ignored, so the saved file stays; other errors
		/// are shown as a message.
		/// </summary>
		private void toolStripButtonExportExcel_Click(object sender, EventArgs e)
		{
			saveFileDialogMain.AddExtension = true;
			saveFileDialogMain.DefaultExt = "xls";
			saveFileDialogMain.Filter = BELLERIA.Resources.FD.GUI.Win.Objects.Resource.CAPTION_EXCEL_FILES + " (*.xls)|*.xls";
			saveFileDialogMain.CreatePrompt = false;
			saveFileDialogMain.OverwritePrompt = true;
			saveFileDialogMain.CheckPathExists = true;
			// The file name is cleared so the dialog does not start with a name left by an earlier
			// export.
			saveFileDialogMain.FileName = "";

			if (saveFileDialogMain.ShowDialog() == DialogResult.OK)
			{
				try
				{
					// The report receives a list with only this document, fully loaded, bound to
					// the DSOBJECTTYPE data set of the embedded report definition.
					Report rep = new Report();
					System.Collections.Generic.List<BELLERIA.BLL.Objects.OBJECTTYPE.Document> doc_list = new System.Collections.Generic.List<BELLERIA.BLL.Objects.OBJECTTYPE.Document>();
					document_typed.LoadAll();
					doc_list.Add(document_typed);
					rep.Init(document_typed, "FD.GUI.Win.Objects.OBJECTTYPE.Report.OBJECTTYPEReport.rdlc", "DSOBJECTTYPE", doc_list);
					// LocalReport.Render returns the whole rendered file as a byte array; the
					// MemoryStream only wraps it so WriteTo can copy it into the file.
					MemoryStream rs = new MemoryStream(rep.ReportViewer.LocalReport.Render("Excel"));
					// File.Create replaces an existing file, which the dialog has already
					// confirmed with the user.
					FileStream fs = File.Create(saveFileDialogMain.FileName);
					rs.WriteTo(fs);
					fs.Close();
					rs.Close();
					Process repprocess = new Process();
					repprocess.StartInfo.FileName = saveFileDialogMain.FileName;
					// With UseShellExecute true, the file opens in whatever program the system
					// associates with its extension.
					repprocess.StartInfo.UseShellExecute = true;
					try
					{
						repprocess.Start();
					}
					catch { }
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message);
				}
			}
		}

		/// <summary>
		/// Same flow as the Excel export, rendered in Word format.
		/// </summary>
		private void toolStripButtonExportWord_Click(object sender, EventArgs e)
		{
			saveFileDialogMain.AddExtension = true;
			saveFileDialogMain.DefaultExt = "doc";
			saveFileDialogMain.Filter = BELLERIA.Resources.FD.GUI.Win.Objects.Resource.CAPTION_WORD_FILES + " (*.doc)|*.doc";
			saveFileDialogMain.CreatePrompt = false;
			saveFileDialogMain.OverwritePrompt = true;
			saveFileDialogMain.CheckPathExists = true;
			// The file name is cleared so the dialog does not start with a name left by an earlier
			// export.
			saveFileDialogMain.FileName = "";

			if (saveFileDialogMain.ShowDialog() == DialogResult.OK)
			{
				try
				{
					Report rep = new Report();
					System.Collections.Generic.List<BELLERIA.BLL.Objects.OBJECTTYPE.Document> doc_list = new System.Collections.Generic.List<BELLERIA.BLL.Objects.OBJECTTYPE.Document>();
					document_typed.LoadAll();
					doc_list.Add(document_typed);
					rep.Init(document_typed, "FD.GUI.Win.Objects.OBJECTTYPE.Report.OBJECTTYPEReport.rdlc", "DSOBJECTTYPE", doc_list);
					// Same rendering step as the spreadsheet export, with the "Word" format name
					// passed to Render.
					MemoryStream rs = new MemoryStream(rep.ReportViewer.LocalReport.Render("Word"));
					FileStream fs = File.Create(saveFileDialogMain.FileName);
					rs.WriteTo(fs);
					fs.Close();
					rs.Close();
					Process repprocess = new Process();
					repprocess.StartInfo.FileName = saveFileDialogMain.FileName;
					repprocess.StartInfo.UseShellExecute = true;
					try
					{
						// As in the spreadsheet export, a viewer that cannot start is ignored and
						// the written file stays.
						repprocess.Start();
					}
					catch { }
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message);
				}
			}
		}

		/// <summary>
		/// Shows the same report in a dialog without saving a file. All parts are loaded first so
		/// the report covers the whole definition.
		/// </summary>
		private void toolStripButtonReport_Click(object sender, EventArgs e)
		{
			Report rep = new Report();
			System.Collections.Generic.List<BELLERIA.BLL.Objects.OBJECTTYPE.Document> doc_list = new System.Collections.Generic.List<BELLERIA.BLL.Objects.OBJECTTYPE.Document>();
			document_typed.LoadAll();
			doc_list.Add(document_typed);
			rep.Init(document_typed, "FD.GUI.Win.Objects.OBJECTTYPE.Report.OBJECTTYPEReport.rdlc", "DSOBJECTTYPE", doc_list);
			// ShowDialog blocks until the report window is closed.
			rep.ShowDialog();
		}

		private void toolStripButtonSecure_Click(object sender, EventArgs e)
		{
			// The rights editor opens only for documents under ACL; otherwise the button does
			// nothing.
			if (document_.Permissions.ACL)
			{
				// The provider receives the document, this screen's form as owner and the type
				// name; FindForm returns null when the control is not on a form.
				ObjectRights.FormDesignerProvider fdp = new ObjectRights.FormDesignerProvider(
								document_,
								FindForm(), document_.TypeName
								);
				// Run opens the rights editor for this document.
				fdp.Run();
			}
		}


		#endregion ToolStrip event handlers
		#endregion Event handlers

		#region Methods
		/// <summary>
		/// Maps a row type name to its row control. Names not listed fall back to the base class,
		/// and every control that supports localization is tied into this screen's language
		/// changes.
		/// </summary>
		public override BELLERIA.GUI.Win.IRowControl GetPieceRowControl(String name)
		{
			// result stays null for any name outside the list, which sends the request to the base
			// class below.
			BELLERIA.GUI.Win.IRowControl result = null;
			switch (name)
			{
				// String case labels compare exactly and with case, so mixed-case names such as
				// FldExtenders and ViewColumn must be passed with that spelling. The names listed
				// are the same type names as in the caption table of doLocalize.
				case "OBJECTTYPE":
					result = new OBJECTTYPERowControl();
					break;
				case "PART":
					result = new PARTRowControl();
					break;
				case "FIELD":
					result = new FIELDRowControl();
					break;
				case "FIELDMENU":
					result = new FIELDMENURowControl();
					break;
				case "FIELDPARAMMAP":
					result = new FIELDPARAMMAPRowControl();
					break;
				case "FIELDVALIDATOR":
					result = new FIELDVALIDATORRowControl();
					break;
				case "FIELDSRCDEF":
					result = new FIELDSRCDEFRowControl();
					break;
				case "FldExtenders":
					result = new FldExtendersRowControl();
					break;
				case "FIELDEVENTS":
					result = new FIELDEVENTSRowControl();
					break;
				case "FIELDFILTERGROUP":
					result = new FIELDFILTERGROUPRowControl();
					break;
				case "FIELDFILTERITEM":
					result = new FIELDFILTERITEMRowControl();
					break;
				case "FIELDUIEVENTS":
					result = new FIELDUIEVENTSRowControl();
					break;
				case "FLDDEFAULT":
					result = new FLDDEFAULTRowControl();
					break;
				case "FIELD_BACKREF":
					result = new FIELD_BACKREFRowControl();
					break;
				case "PARTMENU":
					result = new PARTMENURowControl();
					break;
				case "PARTPARAMMAP":
					result = new PARTPARAMMAPRowControl();
					break;
				case "UNIQUECONSTRAINT":
					result = new UNIQUECONSTRAINTRowControl();
					break;
				case "CONSTRAINTFIELD":
					result = new CONSTRAINTFIELDRowControl();
					break;
				case "UCCHECK_INTERVALS":
					result = new UCCHECK_INTERVALSRowControl();
					break;
				case "PARTVIEW":
					result = new PARTVIEWRowControl();
					break;
				case "ViewColumn":
					result = new ViewColumnRowControl();
					break;
				case "PARTVIEW_LNK":
					result = new PARTVIEW_LNKRowControl();
					break;
				case "ExtenderInterface":
					result = new ExtenderInterfaceRowControl();
					break;
				case "ROWUIEVENTS":
					result = new ROWUIEVENTSRowControl();
					break;
				case "ROWCOLLUIEVENTS":
					result = new ROWCOLLUIEVENTSRowControl();
					break;
				case "ROWEVENTS":
					result = new ROWEVENTSRowControl();
					break;
				case "ROWCOLLEVENTS":
					result = new ROWCOLLEVENTSRowControl();
					break;
				case "PARTCOLLMENU":
					result = new PARTCOLLMENURowControl();
					break;
				case "PART_EXTENDER":
					result = new PART_EXTENDERRowControl();
					break;
				case "OBJECTMODE":
					result = new OBJECTMODERowControl();
					break;
				case "STRUCTRESTRICTION":
					result = new STRUCTRESTRICTIONRowControl();
					break;
				case "FIELDRESTRICTION":
					result = new FIELDRESTRICTIONRowControl();
					break;
				case "FIELDMENURESTRICT":
					result = new FIELDMENURESTRICTRowControl();
					break;
				case "PARTCOLLMENURESTRICT":
					result = new PARTCOLLMENURESTRICTRowControl();
					break;
				case "PARTMENURESTRICT":
					result = new PARTMENURESTRICTRowControl();
					break;
				case "TYPEMENURESTRICT":
					result = new TYPEMENURESTRICTRowControl();
					break;
				case "METHODRESTRICTION":
					result = new METHODRESTRICTIONRowControl();
					break;
				case "INSTANCEVALIDATOR":
					result = new INSTANCEVALIDATORRowControl();
					break;
				case "TYPEMENU":
					result = new TYPEMENURowControl();
					break;
				case "DOCEVENTS":
					result = new DOCEVENTSRowControl();
					break;
				case "DOCUIEVENTS":
					result = new DOCUIEVENTSRowControl();
					break;
				case "DOCSTATUS":
					result = new DOCSTATUSRowControl();
					break;
				case "DSSTEPOUT":
					result = new DSSTEPOUTRowControl();
					break;
			}
			// Every listed name creates a new control; only an unlisted name reaches the base
			// class.
			if (result == null)
			{
				// The base class may also return null; the localization check below then does
				// nothing, since null is not an IControlLocalizator.
				result = base.GetPieceRowControl(name);
			}
			
			// Each call returns a new control, so each one gets its own language subscription.
			if (result is IControlLocalizator)
			{
                (result as IControlLocalizator).OnLanguageChanged += new LanguageChanged(result_OnLanguageChanged);
            }
			return result;
		}

        /// <summary>
        /// A language change in a row control relocalizes this screen and raises the event again
        /// from here.
        /// </summary>
        void result_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            this.Localize(e.LocalizeParameters);
            // тем самым поднимаем локализационное событие по всей цепочке
            (this as IControlLocalizator).Rise_OnLanguageChanged(this, e);
        }


		/// <summary>
		/// Hands the event processor the document and GUI managers; it must run before any
		/// subscription is made.
		/// </summary>
		protected void initEventProcessor()
		{
			event_processor.Init(manager_, guiManager_, this);
		}

		/// <summary>
		/// Подписка событий по обработке UI документа
		/// </summary>
		/// <param name="document">Документ</param>
        public override void SubScribe_Document(IDocumentControl documentControl, BLL.Document.IDocument document)
		{
			// This and the seven overrides below pass their arguments unchanged to
			// event_processor, which does the subscription work.
			event_processor.SubScribe_Document(documentControl, document);
		}

		/// <summary>
		/// Отписка событий по обработке UI документа
		/// </summary>
		/// <param name="document">Документ</param>
        public override void UnSubScribe_Document(IDocumentControl documentControl, BLL.Document.IDocument document)
		{
			event_processor.UnSubScribe_Document(documentControl, document);
		}

		/// <summary>
		/// Подписка событий по обработке UI поля документа
		/// </summary>
		/// <param name="fieldControl"></param>
		/// <param name="field"></param>
        public override void SubScribe_Field(IRow row, BELLERIA.GUI.Win.Fields.IFieldControl fieldControl, IField field)
		{
			event_processor.SubScribe_Field(row, fieldControl, field);
		}

		/// <summary>
		/// подписка событий на элемент управления коллекции
		/// </summary>
		/// <param name="rowCollection"></param>
		/// <param name="rowControl"></param>
        public override void SubScribe_RowCollectionControl(IRowCollection rowCollection, IRowCollectionControl rowControl)
		{
			event_processor.SubScribe_RowCollectionControl(rowCollection, rowControl);
		}

		/// <summary>
		/// Подписка событий на элемент управлени строки
		/// </summary>
		/// <param name="row"></param>
		/// <param name="rowControl"></param>
        public override void SubScribe_RowControl(IRow row, IRowControl rowControl)
		{
			event_processor.SubScribe_RowControl(row, rowControl);
		}

		/// <summary>
		/// Отписка событий по обработке UI поля документа
		/// </summary>
		/// <param name="fieldControl"></param>
		/// <param name="field"></param>
		public override void UnSubScribe_Field(IRow row, BELLERIA.GUI.Win.Fields.IFieldControl fieldControl, IField field)
		{
			event_processor.UnSubScribe_Field(row, fieldControl, field);
		}

		/// <summary>
		/// отписка событий от элемента управления коллекции
		/// </summary>
		/// <param name="rowCollection"></param>
		/// <param name="rowControl"></param>
		public override void UnSubScribe_RowCollectionControl(BLL.Document.IRowCollection rowCollection, IRowCollectionControl rowControl)
		{
			event_processor.UnSubScribe_RowCollectionControl(rowCollection, rowControl);
		}

		/// <summary>
		/// Отписка событий от элемента управления строки
		/// </summary>
		/// <param name="row"></param>
		/// <param name="rowControl"></param>
		public override void UnSubScribe_RowControl(BLL.Document.IRow row, BELLERIA.GUI.Win.IRowControl rowControl)
		{
			event_processor.UnSubScribe_RowControl(row, rowControl);
		}
		#endregion

		#region Localization

        /// <summary>
        /// Rebuilds the type captions only for en-US and ru-RU. In any other culture the dictionary
        /// is left empty after Clear. Child controls are localized in every case.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            // With LocalizeInterface false, the caption table, tab texts, button texts and form
            // title are left as they are, and only the child controls below are localized.
            if (localizeParameters.LocalizeInterface)
            {
                // Cleared first so a change of culture leaves no old captions and the Add calls
                // below cannot meet keys from an earlier run.
                typeNameCaption_.Clear();
                // The culture name must match exactly, so a culture such as en-GB falls through
                // both branches and leaves the table empty.
                if (Application.CurrentCulture.Name == "en-US")
                {
                    // The captions are kept as Base64 text and decoded by
                    // SystemUtils.StringFromBase64String as they are added.
                    typeNameCaption_.Add("OBJECTTYPE", SystemUtils.StringFromBase64String("T2JqZWN0IHR5cGU="));
                    typeNameCaption_.Add("PART", SystemUtils.StringFromBase64String("UGFydA=="));
                    typeNameCaption_.Add("FIELD", SystemUtils.StringFromBase64String("RmllbGQ="));
                    typeNameCaption_.Add("FIELDMENU", SystemUtils.StringFromBase64String("0JzQtdGC0L7QtNGLINC/0L7Qu9GP"));
                    typeNameCaption_.Add("FIELDPARAMMAP", SystemUtils.StringFromBase64String("0J7RgtC+0LHRgNCw0LbQtdC90LjQtSDQv9Cw0YDQsNC80LXRgtGA0L7Qsg=="));
                    typeNameCaption_.Add("FIELDVALIDATOR", SystemUtils.StringFromBase64String("0JvQvtCz0LjQutCwINC/0L7Qu9GPINC90LAg0YTQvtGA0LzQtQ=="));
                    typeNameCaption_.Add("FIELDSRCDEF", SystemUtils.StringFromBase64String("0J7Qv9C40YHQsNC90LjQtSDQuNGB0YLQvtGH0L3QuNC60LAg0LTQsNC90L3Ri9GF"));
                    typeNameCaption_.Add("FldExtenders", SystemUtils.StringFromBase64String("0JjQvdGC0LXRgNGE0LXQudGB0Ysg0YDQsNGB0YjQuNGA0LXQvdC40Y8="));
                    typeNameCaption_.Add("FIELDEVENTS", SystemUtils.StringFromBase64String("0KHQvtCx0YvRgtC40Y8="));
                    typeNameCaption_.Add("FIELDFILTERGROUP", SystemUtils.StringFromBase64String("RmllbGQgZmlsdGVyIGdyb3Vw"));
                    typeNameCaption_.Add("FIELDFILTERITEM", SystemUtils.StringFromBase64String("RmlsdGVyIGVsZW1lbnQ="));
                    typeNameCaption_.Add("FIELDUIEVENTS", SystemUtils.StringFromBase64String("0KHQvtCx0YvRgtC40Y8gVUk="));
                    typeNameCaption_.Add("FLDDEFAULT", SystemUtils.StringFromBase64String("0JfQvdCw0YfQtdC90LjQtSDQv9C+INGD0LzQvtC70YfQsNC90LjRjg=="));
                    typeNameCaption_.Add("FIELD_BACKREF", SystemUtils.StringFromBase64String("QmFjayByZWZlcmVuY2U="));
                    typeNameCaption_.Add("PARTMENU", SystemUtils.StringFromBase64String("UGFydCBtZXRob2Rz"));
                    typeNameCaption_.Add("PARTPARAMMAP", SystemUtils.StringFromBase64String("0J7RgtC+0LHRgNCw0LbQtdC90LjQtSDQv9Cw0YDQsNC80LXRgtGA0L7Qsg=="));
                    typeNameCaption_.Add("UNIQUECONSTRAINT", SystemUtils.StringFromBase64String("VW5pcXVlIGNvbnN0cmFpbnQ="));
                    typeNameCaption_.Add("CONSTRAINTFIELD", SystemUtils.StringFromBase64String("0J/QvtC70Y8g0L7Qs9GA0LDQvdC40YfQtdC90LjRjw=="));
                    typeNameCaption_.Add("UCCHECK_INTERVALS", SystemUtils.StringFromBase64String("SW50ZXJ2YWwgY29uc3RyYWludHM="));
                    typeNameCaption_.Add("PARTVIEW", SystemUtils.StringFromBase64String("Vmlldw=="));
                    typeNameCaption_.Add("ViewColumn", SystemUtils.StringFromBase64String("0JrQvtC70L7QvdC60LA="));
                    typeNameCaption_.Add("PARTVIEW_LNK", SystemUtils.StringFromBase64String("0KHQstGP0LfQsNC90L3Ri9C1INC/0YDQtdC00YHRgtCw0LLQu9C10L3QuNGP"));
                    typeNameCaption_.Add("ExtenderInterface", SystemUtils.StringFromBase64String("RXhwYW5kZWQgaW50ZXJmYWNlcw=="));
                    typeNameCaption_.Add("ROWUIEVENTS", SystemUtils.StringFromBase64String("Um93IFVJIGV2ZW50cw=="));
                    typeNameCaption_.Add("ROWCOLLUIEVENTS", SystemUtils.StringFromBase64String("Q29sbGVjdGlvbiBVSSBldmVudHM="));
                    typeNameCaption_.Add("ROWEVENTS", SystemUtils.StringFromBase64String("Um93IGV2ZW50cw=="));
                    typeNameCaption_.Add("ROWCOLLEVENTS", SystemUtils.StringFromBase64String("Q29sbGVjdGlvbiBldmVudHM="));
                    typeNameCaption_.Add("PARTCOLLMENU", SystemUtils.StringFromBase64String("UGFydCBjb2xsZWN0aW9uIG1ldGhvZHM="));
                    typeNameCaption_.Add("PART_EXTENDER", SystemUtils.StringFromBase64String("UGFydCBleHRlbmRlcg=="));
                    typeNameCaption_.Add("OBJECTMODE", SystemUtils.StringFromBase64String("T2JqZWN0IG1vZGU="));
                    typeNameCaption_.Add("STRUCTRESTRICTION", SystemUtils.StringFromBase64String("UmVzdHJpY3Rpb24gb2YgcGFydHM="));
                    typeNameCaption_.Add("FIELDRESTRICTION", SystemUtils.StringFromBase64String("UmVzY3RyaWN0aW9uIG9mIGZpZWxkcw=="));
                    typeNameCaption_.Add("FIELDMENURESTRICT", SystemUtils.StringFromBase64String("0J7Qs9GA0LDQvdC40YfQtdC90LjRjyDQvNC10YLQvtC00L7QsiDQv9C+0LvRjw=="));
                    typeNameCaption_.Add("PARTCOLLMENURESTRICT", SystemUtils.StringFromBase64String("UmVzdHJpY3Rpb24gb2YgcGFydCBtZXRob2Rz"));
                    typeNameCaption_.Add("PARTMENURESTRICT", SystemUtils.StringFromBase64String("UmVzY3RyaWN0IG9mIHBhcnQgcm93IG1ldGhvZHM="));
                    typeNameCaption_.Add("TYPEMENURESTRICT", SystemUtils.StringFromBase64String("UmVzdHJpY3Rpb24gb2YgZG9jdW1lbnQgbWV0aG9kcw=="));
                    typeNameCaption_.Add("METHODRESTRICTION", SystemUtils.StringFromBase64String("UmVzY3RyaWN0aW9uIG9mIG1ldGhvZHM="));
                    typeNameCaption_.Add("INSTANCEVALIDATOR", SystemUtils.StringFromBase64String("T2JqZWN0IHZhbGlkYXRvcg=="));
                    typeNameCaption_.Add("TYPEMENU", SystemUtils.StringFromBase64String("RG9jdW1lbnQgbWV0aG9kcw=="));
                    typeNameCaption_.Add("DOCEVENTS", SystemUtils.StringFromBase64String("RG9jdW1lbnQgZXZlbnRz"));
                    typeNameCaption_.Add("DOCUIEVENTS", SystemUtils.StringFromBase64String("RG9jdW1lbnQgVUkgZXZlbnRz"));
                    typeNameCaption_.Add("DOCSTATUS", SystemUtils.StringFromBase64String("RG9jdW1lbnQgc3RhdGVz"));
                    typeNameCaption_.Add("DSSTEPOUT", SystemUtils.StringFromBase64String("0J/QtdGA0LXRhdC+0LTRiw=="));
                }
                // A separate if rather than else; the two culture names differ, so at most one
                // branch adds captions.
                if (Application.CurrentCulture.Name == "ru-RU")
                {
                    typeNameCaption_.Add("OBJECTTYPE", SystemUtils.StringFromBase64String("0KLQuNC/INC+0LHRitC10LrRgtCw"));
                    typeNameCaption_.Add("PART", SystemUtils.StringFromBase64String("0KDQsNC30LTQtdC7"));
                    typeNameCaption_.Add("FIELD", SystemUtils.StringFromBase64String("0J/QvtC70LU="));
                    typeNameCaption_.Add("FIELDMENU", SystemUtils.StringFromBase64String("0JzQtdGC0L7QtNGLINC/0L7Qu9GP"));
                    typeNameCaption_.Add("FIELDPARAMMAP", SystemUtils.StringFromBase64String("0J7RgtC+0LHRgNCw0LbQtdC90LjQtSDQv9Cw0YDQsNC80LXRgtGA0L7Qsg=="));
                    typeNameCaption_.Add("FIELDVALIDATOR", SystemUtils.StringFromBase64String("0JvQvtCz0LjQutCwINC/0L7Qu9GPINC90LAg0YTQvtGA0LzQtQ=="));
                    typeNameCaption_.Add("FIELDSRCDEF", SystemUtils.StringFromBase64String("0J7Qv9C40YHQsNC90LjQtSDQuNGB0YLQvtGH0L3QuNC60LAg0LTQsNC90L3Ri9GF"));
                    typeNameCaption_.Add("FldExtenders", SystemUtils.StringFromBase64String("0JjQvdGC0LXRgNGE0LXQudGB0Ysg0YDQsNGB0YjQuNGA0LXQvdC40Y8="));
                    typeNameCaption_.Add("FIELDEVENTS", SystemUtils.StringFromBase64String("0KHQvtCx0YvRgtC40Y8="));
                    typeNameCaption_.Add("FIELDFILTERGROUP", SystemUtils.StringFromBase64String("0JPRgNGD0L/Qv9CwINC00LjQvdCw0LzQuNGH0LXRgdC60L7Qs9C+INGE0LjQu9GM0YLRgNCw"));
                    typeNameCaption_.Add("FIELDFILTERITEM", SystemUtils.StringFromBase64String("0K3Qu9C10LzQtdC90YIg0YTQuNC70YzRgtGA0LA="));
                    typeNameCaption_.Add("FIELDUIEVENTS", SystemUtils.StringFromBase64String("0KHQvtCx0YvRgtC40Y8gVUk="));
                    typeNameCaption_.Add("FLDDEFAULT", SystemUtils.StringFromBase64String("0JfQvdCw0YfQtdC90LjQtSDQv9C+INGD0LzQvtC70YfQsNC90LjRjg=="));
                    typeNameCaption_.Add("FIELD_BACKREF", SystemUtils.StringFromBase64String("0J7QsdGA0LDRgtC90LDRjyDRgdGB0YvQu9C60LA="));
                    typeNameCaption_.Add("PARTMENU", SystemUtils.StringFromBase64String("0JzQtdGC0L7QtNGLINGB0YLRgNC+0LrQuCDRgNCw0LfQtNC10LvQsA=="));
                    typeNameCaption_.Add("PARTPARAMMAP", SystemUtils.StringFromBase64String("0J7RgtC+0LHRgNCw0LbQtdC90LjQtSDQv9Cw0YDQsNC80LXRgtGA0L7Qsg=="));
                    typeNameCaption_.Add("UNIQUECONSTRAINT", SystemUtils.StringFromBase64String("0J7Qs9GA0LDQvdC40YfQtdC90LjQtSDRg9C90LjQutCw0LvRjNC90L7RgdGC0Lg="));
                    typeNameCaption_.Add("CONSTRAINTFIELD", SystemUtils.StringFromBase64String("0J/QvtC70Y8g0L7Qs9GA0LDQvdC40YfQtdC90LjRjw=="));
                    typeNameCaption_.Add("UCCHECK_INTERVALS", SystemUtils.StringFromBase64String("0JjQvdGC0LXRgNCy0LDQu9GLINC+0LPRgNCw0L3QuNGH0LXQvdC40Y8="));
                    typeNameCaption_.Add("PARTVIEW", SystemUtils.StringFromBase64String("0J/RgNC10LTRgdGC0LDQstC70LXQvdC40LU="));
                    typeNameCaption_.Add("ViewColumn", SystemUtils.StringFromBase64String("0JrQvtC70L7QvdC60LA="));
                    typeNameCaption_.Add("PARTVIEW_LNK", SystemUtils.StringFromBase64String("0KHQstGP0LfQsNC90L3Ri9C1INC/0YDQtdC00YHRgtCw0LLQu9C10L3QuNGP"));
                    typeNameCaption_.Add("ExtenderInterface", SystemUtils.StringFromBase64String("0JjQvdGC0LXRgNGE0LXQudGB0Ysg0YDQsNGB0YjQuNGA0LXQvdC40Y8="));
                    typeNameCaption_.Add("ROWUIEVENTS", SystemUtils.StringFromBase64String("0KHQvtCx0YvRgtC40Y8gVUkg0YHRgtGA0L7QutC4"));
                    typeNameCaption_.Add("ROWCOLLUIEVENTS", SystemUtils.StringFromBase64String("0KHQvtCx0YvRgtC40Y8gVUkg0LrQvtC70LvQtdC60YbQuNC4"));
                    typeNameCaption_.Add("ROWEVENTS", SystemUtils.StringFromBase64String("0KHQvtCx0YvRgtC40Y8g0YHRgtGA0L7QutC4"));
                    typeNameCaption_.Add("ROWCOLLEVENTS", SystemUtils.StringFromBase64String("0KHQvtCx0YvRgtC40Y8g0LrQvtC70LvQtdC60YbQuNC4"));
                    typeNameCaption_.Add("PARTCOLLMENU", SystemUtils.StringFromBase64String("0JzQtdGC0L7QtNGLINGA0LDQt9C00LXQu9Cw"));
                    typeNameCaption_.Add("PART_EXTENDER", SystemUtils.StringFromBase64String("0KDQsNGB0YjQuNGA0LXQvdC40Y8g0YDQsNC30LTQtdC70LA="));
                    typeNameCaption_.Add("OBJECTMODE", SystemUtils.StringFromBase64String("0KDQtdC20LjQvCDRgNCw0LHQvtGC0Ys="));
                    typeNameCaption_.Add("STRUCTRESTRICTION", SystemUtils.StringFromBase64String("0J7RgNCz0LDQvdC40YfQtdC90LjRjyDRgNCw0LfQtNC10LvQvtCy"));
                    typeNameCaption_.Add("FIELDRESTRICTION", SystemUtils.StringFromBase64String("0J7Qs9GA0LDQvdC40YfQtdC90LjRjyDQv9C+0LvQtdC5"));
                    typeNameCaption_.Add("FIELDMENURESTRICT", SystemUtils.StringFromBase64String("0J7Qs9GA0LDQvdC40YfQtdC90LjRjyDQvNC10YLQvtC00L7QsiDQv9C+0LvRjw=="));
                    typeNameCaption_.Add("PARTCOLLMENURESTRICT", SystemUtils.StringFromBase64String("0J7Qs9GA0LDQvdC40YfQtdC90LjRjyDQvNC10YLQvtC00L7QsiDRgNCw0LfQtNC10LvQsA=="));
                    typeNameCaption_.Add("PARTMENURESTRICT", SystemUtils.StringFromBase64String("0J7Qs9GA0LDQvdC40YfQtdC90LjRjyDQvNC10YLQvtC00L7QsiDRgdGC0YDQvtC60Lgg0YDQsNC30LTQtdC70LA="));
                    typeNameCaption_.Add("TYPEMENURESTRICT", SystemUtils.StringFromBase64String("0J7Qs9GA0LDQvdC40YfQtdC90LjRjyDQvNC10YLQvtC00L7QsiDQtNC+0LrRg9C80LXQvdGC0LA="));
                    typeNameCaption_.Add("METHODRESTRICTION", SystemUtils.StringFromBase64String("0J7Qs9GA0LDQvdC40YfQtdC90LjRjyDQvNC10YLQvtC00L7Qsg=="));
                    typeNameCaption_.Add("INSTANCEVALIDATOR", SystemUtils.StringFromBase64String("0J/RgNC+0LLQtdGA0LrQsCDQv9GA0LDQstC40LvRjNC90L7RgdGC0Lg="));
                    typeNameCaption_.Add("TYPEMENU", SystemUtils.StringFromBase64String("0JzQtdGC0L7QtNGLINGC0LjQv9Cw"));
                    typeNameCaption_.Add("DOCEVENTS", SystemUtils.StringFromBase64String("0KHQvtCx0YvRgtC40Y8g0LTQvtC60YPQvNC10L3RgtCw"));
                    typeNameCaption_.Add("DOCUIEVENTS", SystemUtils.StringFromBase64String("0KHQvtCx0YvRgtC40Y8gVUkg0JTQvtC60YPQvNC10L3RgtCw"));
                    typeNameCaption_.Add("DOCSTATUS", SystemUtils.StringFromBase64String("0KHQvtGB0YLQvtGP0L3QuNGPINC00L7QutGD0LzQtdC90YLQsA=="));
                    typeNameCaption_.Add("DSSTEPOUT", SystemUtils.StringFromBase64String("0J/QtdGA0LXRhdC+0LTRiw=="));
                }
                // A fresh resource manager applies the current culture's resources to tabs and
                // buttons; the status control gets the same manager so its texts use the same
                // culture.
                ComponentResourceManager resources = new ComponentResourceManager(typeof(OBJECTTYPEObjectControlTab));
                // The status control gets this manager before the tabs and buttons are
                // relocalized.
                this.documentStatusControlOBJECTTYPE.StatusControlResource = resources;
                    
                    // ApplyResources with an object and a name reads the resources stored under
                    // that name followed by a property name, such as tabPageOBJECTTYPE.Text, for
                    // the current UI culture, and leaves properties that have no resource
                    // unchanged.
                    resources.ApplyResources(this.tabPageOBJECTTYPE, "tabPageOBJECTTYPE");
                    resources.ApplyResources(this.tabPagePART, "tabPagePART");
                    resources.ApplyResources(this.tabPageOBJECTMODE, "tabPageOBJECTMODE");
                    resources.ApplyResources(this.tabPageINSTANCEVALIDATOR, "tabPageINSTANCEVALIDATOR");
                    resources.ApplyResources(this.tabPageTYPEMENU, "tabPageTYPEMENU");
                    resources.ApplyResources(this.tabPageDOCEVENTS, "tabPageDOCEVENTS");
                    resources.ApplyResources(this.tabPageDOCUIEVENTS, "tabPageDOCUIEVENTS");
                    resources.ApplyResources(this.tabPageDOCSTATUS, "tabPageDOCSTATUS");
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
                    // The properties tab is localized whether or not it is currently on the tab
                    // control.
                    resources.ApplyResources(this.tabPageDocument, "tabPageDocument");
					// The form title uses the $this.Text resource as a format string with the
					// summary as {0}, or the bare summary when that resource is empty. Any error
					// here is ignored so localization finishes.
					try
					{
						// FindForm returns null when the control is not on a form; the title is
						// then left alone.
						Form form = FindForm();
						if (form != null)
						{
                            // "$this.Text" is the key the designer uses for a control's own Text.
                            // Example: with a resource of "{0} - editor" and a summary of
                            // "Orders", the title becomes "Orders - editor".
                            string x = resources.GetString("$this.Text");
							// A resource whose braces do not form a valid format makes
							// string.Format throw; the empty catch below then keeps the previous
							// title.
							if (!string.IsNullOrWhiteSpace(x)) form.Text = string.Format(x, Document.Summary);
                            else form.Text = Document.Summary;
						}
					}
					catch
					{
					}
            }
            ((IControlLocalizable)this.documentStatusControlOBJECTTYPE).Localize(localizeParameters);
            // The status control, the properties control and the eight tab controls are localized
            // with the same parameters, even when LocalizeInterface is false.
            this.documentControlMain.Localize(localizeParameters);
            this.control_OBJECTTYPE.Localize(localizeParameters);
            this.control_PART.Localize(localizeParameters);
            this.control_OBJECTMODE.Localize(localizeParameters);
            this.control_INSTANCEVALIDATOR.Localize(localizeParameters);
			this.control_TYPEMENU.Localize(localizeParameters);
            this.control_DOCEVENTS.Localize(localizeParameters);
            this.control_DOCUIEVENTS.Localize(localizeParameters);
            this.control_DOCSTATUS.Localize(localizeParameters);
        }
		#endregion

		/// <summary>
		/// Column captions for a named view: the common document and row columns first, then the
		/// columns of the view. StringDictionary keys ignore case and Add throws on a duplicate, so
		/// no view may repeat a common key. An unknown view name gets only the common columns.
		/// </summary>
		StringDictionary IViewsInfo.GetViewColumns(string ViewName)
		{
			// StringDictionary stores its keys in lower case, so keys that differ only by case
			// count as the same key.
			StringDictionary result = new StringDictionary();
			// These six common columns come first for every view name.
			result.Add("Document_Name", resources_local.GetString("ROWVIEW.DOCUMENT_NAME"));
			result.Add("Document_Description", resources_local.GetString("ROWVIEW.DOCUMENT_DESCRIPTION"));
			result.Add("Document_StatusName", resources_local.GetString("ROWVIEW.DOCUMENT_STATUS_NAME"));
			result.Add("Row_Description", resources_local.GetString("ROWVIEW.ROW_BRIEF_PRIMARY"));
			result.Add("Created", resources_local.GetString("ROWVIEW.ROW_CREATED"));
			result.Add("Changed", resources_local.GetString("ROWVIEW.ROW_CHANGED"));

			// Example: "viewOBJECTTYPE" gives 6 + 10 = 16 entries, "viewOBJECTMODE" gives 6 + 9 =
			// 15, and any other name gives the 6 common ones.
			switch (ViewName)
			{
				case "viewOBJECTTYPE":
					result.Add("AllowRefToObject", resources_local.GetString("viewOBJECTTYPE.ViewColumnCaption.AllowRefToObject"));
					result.Add("ReplicaType", resources_local.GetString("viewOBJECTTYPE.ViewColumnCaption.ReplicaType"));
					result.Add("AllowSearch", resources_local.GetString("viewOBJECTTYPE.ViewColumnCaption.AllowSearch"));
					result.Add("IsSingleInstance", resources_local.GetString("viewOBJECTTYPE.ViewColumnCaption.IsSingleInstance"));
					result.Add("Name", resources_local.GetString("viewOBJECTTYPE.ViewColumnCaption.Name"));
					result.Add("Caption", resources_local.GetString("viewOBJECTTYPE.ViewColumnCaption.Caption"));
					result.Add("IsJournalChange", resources_local.GetString("viewOBJECTTYPE.ViewColumnCaption.IsJournalChange"));
					result.Add("ChooseView", resources_local.GetString("viewOBJECTTYPE.ViewColumnCaption.ChooseView"));
					result.Add("shablonBrief", resources_local.GetString("viewOBJECTTYPE.ViewColumnCaption.shablonBrief"));
					result.Add("Package", resources_local.GetString("viewOBJECTTYPE.ViewColumnCaption.Package"));
					break;
				case "viewOBJECTMODE":
					result.Add("AllowReport", resources_local.GetString("viewOBJECTMODE.ViewColumnCaption.AllowReport"));
					result.Add("AllowWord", resources_local.GetString("viewOBJECTMODE.ViewColumnCaption.AllowWord"));
					result.Add("AllowXML", resources_local.GetString("viewOBJECTMODE.ViewColumnCaption.AllowXML"));
					result.Add("DefaultMode", resources_local.GetString("viewOBJECTMODE.ViewColumnCaption.DefaultMode"));
					result.Add("AllowExcel", resources_local.GetString("viewOBJECTMODE.ViewColumnCaption.AllowExcel"));
					result.Add("Name", resources_local.GetString("viewOBJECTMODE.ViewColumnCaption.Name"));
					result.Add("Sequence", resources_local.GetString("viewOBJECTMODE.ViewColumnCaption.Sequence"));
					result.Add("Caption", resources_local.GetString("viewOBJECTMODE.ViewColumnCaption.Caption"));
					result.Add("TheComment", resources_local.GetString("viewOBJECTMODE.ViewColumnCaption.TheComment"));
					break;
			}
			// The caller receives a new dictionary on every call.
			return result;
		}

		/// <summary>
		/// Default captions for a part: all standard document and row columns, then the columns of
		/// that part. OBJECTTYPE and OBJECTMODE reuse their view captions; an unknown part gets
		/// only the standard columns.
		/// </summary>
		StringDictionary IViewsInfo.GetDefaultColumns(string PartName)
		{
			// Eleven standard columns: the six from GetViewColumns plus DocumentID,
			// Document_TypeName, Document_StatusID, RowID and Row_TypeName.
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

			// The part names are the same type names that GetPieceRowControl handles; their keys
			// follow the pattern part name, then _DefView.ViewColumnCaption., then column name.
			// Example: "FIELD" gives 11 + 18 = 29 entries.
			switch (PartName)
			{
				case "OBJECTTYPE":
				result.Add("AllowRefToObject", resources_local.GetString("viewOBJECTTYPE.ViewColumnCaption.AllowRefToObject"));
				result.Add("ReplicaType", resources_local.GetString("viewOBJECTTYPE.ViewColumnCaption.ReplicaType"));
				result.Add("AllowSearch", resources_local.GetString("viewOBJECTTYPE.ViewColumnCaption.AllowSearch"));
				result.Add("IsSingleInstance", resources_local.GetString("viewOBJECTTYPE.ViewColumnCaption.IsSingleInstance"));
				result.Add("Name", resources_local.GetString("viewOBJECTTYPE.ViewColumnCaption.Name"));
				result.Add("Caption", resources_local.GetString("viewOBJECTTYPE.ViewColumnCaption.Caption"));
				result.Add("IsJournalChange", resources_local.GetString("viewOBJECTTYPE.ViewColumnCaption.IsJournalChange"));
				result.Add("ChooseView", resources_local.GetString("viewOBJECTTYPE.ViewColumnCaption.ChooseView"));
				result.Add("shablonBrief", resources_local.GetString("viewOBJECTTYPE.ViewColumnCaption.shablonBrief"));
				result.Add("Package", resources_local.GetString("viewOBJECTTYPE.ViewColumnCaption.Package"));
					break;
				// PART captions come from PART_DefView keys, and several column names, such as
				// Name and Caption, repeat across parts with their own key each.
				case "PART":
				result.Add("IsObjectName", resources_local.GetString("PART_DefView.ViewColumnCaption.IsObjectName"));
				result.Add("OnRunAction", resources_local.GetString("PART_DefView.ViewColumnCaption.OnRunAction"));
				result.Add("Sequence", resources_local.GetString("PART_DefView.ViewColumnCaption.Sequence"));
				result.Add("ChooseView", resources_local.GetString("PART_DefView.ViewColumnCaption.ChooseView"));
				result.Add("OnCreateAction", resources_local.GetString("PART_DefView.ViewColumnCaption.OnCreateAction"));
				result.Add("PartType", resources_local.GetString("PART_DefView.ViewColumnCaption.PartType"));
				result.Add("Name", resources_local.GetString("PART_DefView.ViewColumnCaption.Name"));
				result.Add("Caption", resources_local.GetString("PART_DefView.ViewColumnCaption.Caption"));
				result.Add("shablonBrief", resources_local.GetString("PART_DefView.ViewColumnCaption.shablonBrief"));
				result.Add("ManualRegister", resources_local.GetString("PART_DefView.ViewColumnCaption.ManualRegister"));
				result.Add("IsJournalChange", resources_local.GetString("PART_DefView.ViewColumnCaption.IsJournalChange"));
				result.Add("AddBehaivor", resources_local.GetString("PART_DefView.ViewColumnCaption.AddBehaivor"));
				result.Add("OnSaveAction", resources_local.GetString("PART_DefView.ViewColumnCaption.OnSaveAction"));
				result.Add("ExtenderObject", resources_local.GetString("PART_DefView.ViewColumnCaption.ExtenderObject"));
				result.Add("OnDeleteAction", resources_local.GetString("PART_DefView.ViewColumnCaption.OnDeleteAction"));
				result.Add("Journal", resources_local.GetString("PART_DefView.ViewColumnCaption.Journal"));
					break;
				case "FIELD":
				result.Add("UIReadOnly", resources_local.GetString("FIELD_DefView.ViewColumnCaption.UIReadOnly"));
				result.Add("InternalReference", resources_local.GetString("FIELD_DefView.ViewColumnCaption.InternalReference"));
				result.Add("shablonBrief", resources_local.GetString("FIELD_DefView.ViewColumnCaption.shablonBrief"));
				result.Add("Name", resources_local.GetString("FIELD_DefView.ViewColumnCaption.Name"));
				result.Add("TheNumerator", resources_local.GetString("FIELD_DefView.ViewColumnCaption.TheNumerator"));
				result.Add("NumberDateField", resources_local.GetString("FIELD_DefView.ViewColumnCaption.NumberDateField"));
				result.Add("AllowNull", resources_local.GetString("FIELD_DefView.ViewColumnCaption.AllowNull"));
				result.Add("DataSize", resources_local.GetString("FIELD_DefView.ViewColumnCaption.DataSize"));
				result.Add("IsAutoNumber", resources_local.GetString("FIELD_DefView.ViewColumnCaption.IsAutoNumber"));
				result.Add("Sequence", resources_local.GetString("FIELD_DefView.ViewColumnCaption.Sequence"));
				result.Add("CreateRefOnly", resources_local.GetString("FIELD_DefView.ViewColumnCaption.CreateRefOnly"));
				result.Add("FieldType", resources_local.GetString("FIELD_DefView.ViewColumnCaption.FieldType"));
				result.Add("RefToPart", resources_local.GetString("FIELD_DefView.ViewColumnCaption.RefToPart"));
				result.Add("RefToType", resources_local.GetString("FIELD_DefView.ViewColumnCaption.RefToType"));
				result.Add("IsBrief", resources_local.GetString("FIELD_DefView.ViewColumnCaption.IsBrief"));
				result.Add("ZoneTemplate", resources_local.GetString("FIELD_DefView.ViewColumnCaption.ZoneTemplate"));
				result.Add("Caption", resources_local.GetString("FIELD_DefView.ViewColumnCaption.Caption"));
				result.Add("IsHidden", resources_local.GetString("FIELD_DefView.ViewColumnCaption.IsHidden"));
					break;
				case "FIELDMENU":
				result.Add("ToolTip", resources_local.GetString("FIELDMENU_DefView.ViewColumnCaption.ToolTip"));
				result.Add("Caption", resources_local.GetString("FIELDMENU_DefView.ViewColumnCaption.Caption"));
				result.Add("Name", resources_local.GetString("FIELDMENU_DefView.ViewColumnCaption.Name"));
				result.Add("HotKey", resources_local.GetString("FIELDMENU_DefView.ViewColumnCaption.HotKey"));
				result.Add("ClassName", resources_local.GetString("FIELDMENU_DefView.ViewColumnCaption.ClassName"));
				result.Add("IsMenuItem", resources_local.GetString("FIELDMENU_DefView.ViewColumnCaption.IsMenuItem"));
				result.Add("IsToolBarButton", resources_local.GetString("FIELDMENU_DefView.ViewColumnCaption.IsToolBarButton"));
				result.Add("AssemblyName", resources_local.GetString("FIELDMENU_DefView.ViewColumnCaption.AssemblyName"));
					break;
				case "FIELDPARAMMAP":
				result.Add("NoEdit", resources_local.GetString("FIELDPARAMMAP_DefView.ViewColumnCaption.NoEdit"));
				result.Add("FieldName", resources_local.GetString("FIELDPARAMMAP_DefView.ViewColumnCaption.FieldName"));
				result.Add("ParamName", resources_local.GetString("FIELDPARAMMAP_DefView.ViewColumnCaption.ParamName"));
					break;
				// FIELDVALIDATOR adds a single column, so it returns 11 + 1 = 12 entries.
				case "FIELDVALIDATOR":
				result.Add("Target", resources_local.GetString("FIELDVALIDATOR_DefView.ViewColumnCaption.Target"));
					break;
				case "FIELDSRCDEF":
				result.Add("ConnectionString", resources_local.GetString("FIELDSRCDEF_DefView.ViewColumnCaption.ConnectionString"));
				result.Add("BriefString", resources_local.GetString("FIELDSRCDEF_DefView.ViewColumnCaption.BriefString"));
				result.Add("DataSource", resources_local.GetString("FIELDSRCDEF_DefView.ViewColumnCaption.DataSource"));
				result.Add("SortField", resources_local.GetString("FIELDSRCDEF_DefView.ViewColumnCaption.SortField"));
				result.Add("Provider", resources_local.GetString("FIELDSRCDEF_DefView.ViewColumnCaption.Provider"));
				result.Add("DontShowDialog", resources_local.GetString("FIELDSRCDEF_DefView.ViewColumnCaption.DontShowDialog"));
				result.Add("IDField", resources_local.GetString("FIELDSRCDEF_DefView.ViewColumnCaption.IDField"));
				result.Add("FilterString", resources_local.GetString("FIELDSRCDEF_DefView.ViewColumnCaption.FilterString"));
					break;
				case "FldExtenders":
				result.Add("TheConfig", resources_local.GetString("FldExtenders_DefView.ViewColumnCaption.TheConfig"));
				result.Add("TheName", resources_local.GetString("FldExtenders_DefView.ViewColumnCaption.TheName"));
				result.Add("TargetPlatform", resources_local.GetString("FldExtenders_DefView.ViewColumnCaption.TargetPlatform"));
				result.Add("TheObject", resources_local.GetString("FldExtenders_DefView.ViewColumnCaption.TheObject"));
					break;
				case "FIELDEVENTS":
				result.Add("ClassName", resources_local.GetString("FIELDEVENTS_DefView.ViewColumnCaption.ClassName"));
				result.Add("AssemblyName", resources_local.GetString("FIELDEVENTS_DefView.ViewColumnCaption.AssemblyName"));
				result.Add("Target", resources_local.GetString("FIELDEVENTS_DefView.ViewColumnCaption.Target"));
				result.Add("BllEvent", resources_local.GetString("FIELDEVENTS_DefView.ViewColumnCaption.BllEvent"));
					break;
				case "FIELDFILTERGROUP":
				result.Add("Sequence", resources_local.GetString("FIELDFILTERGROUP_DefView.ViewColumnCaption.Sequence"));
				result.Add("GroupConcat", resources_local.GetString("FIELDFILTERGROUP_DefView.ViewColumnCaption.GroupConcat"));
					break;
				case "FIELDFILTERITEM":
				result.Add("Sequence", resources_local.GetString("FIELDFILTERITEM_DefView.ViewColumnCaption.Sequence"));
				result.Add("PartRef", resources_local.GetString("FIELDFILTERITEM_DefView.ViewColumnCaption.PartRef"));
				result.Add("FieldRef", resources_local.GetString("FIELDFILTERITEM_DefView.ViewColumnCaption.FieldRef"));
				result.Add("STDPartFieldRef", resources_local.GetString("FIELDFILTERITEM_DefView.ViewColumnCaption.STDPartFieldRef"));
				result.Add("STDDocumentField", resources_local.GetString("FIELDFILTERITEM_DefView.ViewColumnCaption.STDDocumentField"));
				result.Add("TheStatus", resources_local.GetString("FIELDFILTERITEM_DefView.ViewColumnCaption.TheStatus"));
				result.Add("EnvVariable", resources_local.GetString("FIELDFILTERITEM_DefView.ViewColumnCaption.EnvVariable"));
				result.Add("TXTValue", resources_local.GetString("FIELDFILTERITEM_DefView.ViewColumnCaption.TXTValue"));
				result.Add("IsByDocument", resources_local.GetString("FIELDFILTERITEM_DefView.ViewColumnCaption.IsByDocument"));
				result.Add("IsByParent", resources_local.GetString("FIELDFILTERITEM_DefView.ViewColumnCaption.IsByParent"));
				result.Add("Condition", resources_local.GetString("FIELDFILTERITEM_DefView.ViewColumnCaption.Condition"));
				result.Add("StdLinkFields", resources_local.GetString("FIELDFILTERITEM_DefView.ViewColumnCaption.StdLinkFields"));
				result.Add("DestinationField", resources_local.GetString("FIELDFILTERITEM_DefView.ViewColumnCaption.DestinationField"));
				result.Add("ViewColumn", resources_local.GetString("FIELDFILTERITEM_DefView.ViewColumnCaption.ViewColumn"));
				result.Add("IsByParentTree", resources_local.GetString("FIELDFILTERITEM_DefView.ViewColumnCaption.IsByParentTree"));
					break;
				case "FIELDUIEVENTS":
				result.Add("UIEvent", resources_local.GetString("FIELDUIEVENTS_DefView.ViewColumnCaption.UIEvent"));
				result.Add("AssemblyName", resources_local.GetString("FIELDUIEVENTS_DefView.ViewColumnCaption.AssemblyName"));
				result.Add("ClassName", resources_local.GetString("FIELDUIEVENTS_DefView.ViewColumnCaption.ClassName"));
				result.Add("Target", resources_local.GetString("FIELDUIEVENTS_DefView.ViewColumnCaption.Target"));
					break;
				case "FLDDEFAULT":
				result.Add("Target", resources_local.GetString("FLDDEFAULT_DefView.ViewColumnCaption.Target"));
					break;
				case "FIELD_BACKREF":
				result.Add("PartRef", resources_local.GetString("FIELD_BACKREF_DefView.ViewColumnCaption.PartRef"));
				result.Add("IsDocumentRef", resources_local.GetString("FIELD_BACKREF_DefView.ViewColumnCaption.IsDocumentRef"));
				result.Add("FieldRef", resources_local.GetString("FIELD_BACKREF_DefView.ViewColumnCaption.FieldRef"));
				result.Add("IsAddNewRow", resources_local.GetString("FIELD_BACKREF_DefView.ViewColumnCaption.IsAddNewRow"));
					break;
				case "PARTMENU":
				result.Add("Target", resources_local.GetString("PARTMENU_DefView.ViewColumnCaption.Target"));
				result.Add("HotKey", resources_local.GetString("PARTMENU_DefView.ViewColumnCaption.HotKey"));
				result.Add("IsToolBarButton", resources_local.GetString("PARTMENU_DefView.ViewColumnCaption.IsToolBarButton"));
				result.Add("Name", resources_local.GetString("PARTMENU_DefView.ViewColumnCaption.Name"));
				result.Add("ToolTip", resources_local.GetString("PARTMENU_DefView.ViewColumnCaption.ToolTip"));
				result.Add("AssemblyName", resources_local.GetString("PARTMENU_DefView.ViewColumnCaption.AssemblyName"));
				result.Add("IsMenuItem", resources_local.GetString("PARTMENU_DefView.ViewColumnCaption.IsMenuItem"));
				result.Add("Caption", resources_local.GetString("PARTMENU_DefView.ViewColumnCaption.Caption"));
				result.Add("ClassName", resources_local.GetString("PARTMENU_DefView.ViewColumnCaption.ClassName"));
					break;
				case "PARTPARAMMAP":
				result.Add("FieldName", resources_local.GetString("PARTPARAMMAP_DefView.ViewColumnCaption.FieldName"));
				result.Add("NoEdit", resources_local.GetString("PARTPARAMMAP_DefView.ViewColumnCaption.NoEdit"));
				result.Add("ParamName", resources_local.GetString("PARTPARAMMAP_DefView.ViewColumnCaption.ParamName"));
					break;
				case "UNIQUECONSTRAINT":
				result.Add("PerParent", resources_local.GetString("UNIQUECONSTRAINT_DefView.ViewColumnCaption.PerParent"));
				result.Add("Name", resources_local.GetString("UNIQUECONSTRAINT_DefView.ViewColumnCaption.Name"));
					break;
				case "CONSTRAINTFIELD":
				result.Add("TheField", resources_local.GetString("CONSTRAINTFIELD_DefView.ViewColumnCaption.TheField"));
				result.Add("TheCondition", resources_local.GetString("CONSTRAINTFIELD_DefView.ViewColumnCaption.TheCondition"));
					break;
				case "UCCHECK_INTERVALS":
				result.Add("CheckField", resources_local.GetString("UCCHECK_INTERVALS_DefView.ViewColumnCaption.CheckField"));
				result.Add("MaximumField", resources_local.GetString("UCCHECK_INTERVALS_DefView.ViewColumnCaption.MaximumField"));
				result.Add("MinimumField", resources_local.GetString("UCCHECK_INTERVALS_DefView.ViewColumnCaption.MinimumField"));
				result.Add("StrongCondition", resources_local.GetString("UCCHECK_INTERVALS_DefView.ViewColumnCaption.StrongCondition"));
					break;
				case "PARTVIEW":
				// The four FilterField keys are added out of numeric order; StringDictionary does
				// not keep insertion order, so the order here does not matter.
				result.Add("FilterField1", resources_local.GetString("PARTVIEW_DefView.ViewColumnCaption.FilterField1"));
				result.Add("ForChoose", resources_local.GetString("PARTVIEW_DefView.ViewColumnCaption.ForChoose"));
				result.Add("FilterField0", resources_local.GetString("PARTVIEW_DefView.ViewColumnCaption.FilterField0"));
				result.Add("FilterField3", resources_local.GetString("PARTVIEW_DefView.ViewColumnCaption.FilterField3"));
				result.Add("FilterField2", resources_local.GetString("PARTVIEW_DefView.ViewColumnCaption.FilterField2"));
				result.Add("Name", resources_local.GetString("PARTVIEW_DefView.ViewColumnCaption.Name"));
				result.Add("the_Alias", resources_local.GetString("PARTVIEW_DefView.ViewColumnCaption.the_Alias"));
					break;
				case "ViewColumn":
				// The key is written in lower case, which StringDictionary treats the same as
				// "Sequence".
				result.Add("sequence", resources_local.GetString("ViewColumn_DefView.ViewColumnCaption.sequence"));
				result.Add("Aggregation", resources_local.GetString("ViewColumn_DefView.ViewColumnCaption.Aggregation"));
				result.Add("Field", resources_local.GetString("ViewColumn_DefView.ViewColumnCaption.Field"));
				result.Add("Name", resources_local.GetString("ViewColumn_DefView.ViewColumnCaption.Name"));
				result.Add("FromPart", resources_local.GetString("ViewColumn_DefView.ViewColumnCaption.FromPart"));
				result.Add("ForCombo", resources_local.GetString("ViewColumn_DefView.ViewColumnCaption.ForCombo"));
				result.Add("the_Alias", resources_local.GetString("ViewColumn_DefView.ViewColumnCaption.the_Alias"));
					break;
				case "PARTVIEW_LNK":
				result.Add("TheView", resources_local.GetString("PARTVIEW_LNK_DefView.ViewColumnCaption.TheView"));
				result.Add("RefType", resources_local.GetString("PARTVIEW_LNK_DefView.ViewColumnCaption.RefType"));
				result.Add("HandJoin", resources_local.GetString("PARTVIEW_LNK_DefView.ViewColumnCaption.HandJoin"));
				result.Add("SEQ", resources_local.GetString("PARTVIEW_LNK_DefView.ViewColumnCaption.SEQ"));
				result.Add("TheJoinSource", resources_local.GetString("PARTVIEW_LNK_DefView.ViewColumnCaption.TheJoinSource"));
				result.Add("TheJoinDestination", resources_local.GetString("PARTVIEW_LNK_DefView.ViewColumnCaption.TheJoinDestination"));
					break;
				case "ExtenderInterface":
				result.Add("TheObject", resources_local.GetString("ExtenderInterface_DefView.ViewColumnCaption.TheObject"));
				result.Add("TheName", resources_local.GetString("ExtenderInterface_DefView.ViewColumnCaption.TheName"));
				result.Add("TheConfig", resources_local.GetString("ExtenderInterface_DefView.ViewColumnCaption.TheConfig"));
				result.Add("TargetPlatform", resources_local.GetString("ExtenderInterface_DefView.ViewColumnCaption.TargetPlatform"));
					break;
				case "ROWUIEVENTS":
				result.Add("Target", resources_local.GetString("ROWUIEVENTS_DefView.ViewColumnCaption.Target"));
				result.Add("ClassName", resources_local.GetString("ROWUIEVENTS_DefView.ViewColumnCaption.ClassName"));
				result.Add("UIEvent", resources_local.GetString("ROWUIEVENTS_DefView.ViewColumnCaption.UIEvent"));
				result.Add("AssemblyName", resources_local.GetString("ROWUIEVENTS_DefView.ViewColumnCaption.AssemblyName"));
					break;
				case "ROWCOLLUIEVENTS":
				result.Add("Target", resources_local.GetString("ROWCOLLUIEVENTS_DefView.ViewColumnCaption.Target"));
				result.Add("ClassName", resources_local.GetString("ROWCOLLUIEVENTS_DefView.ViewColumnCaption.ClassName"));
				result.Add("UIEvent", resources_local.GetString("ROWCOLLUIEVENTS_DefView.ViewColumnCaption.UIEvent"));
				result.Add("AssemblyName", resources_local.GetString("ROWCOLLUIEVENTS_DefView.ViewColumnCaption.AssemblyName"));
					break;
				case "ROWEVENTS":
				result.Add("Target", resources_local.GetString("ROWEVENTS_DefView.ViewColumnCaption.Target"));
				result.Add("ClassName", resources_local.GetString("ROWEVENTS_DefView.ViewColumnCaption.ClassName"));
				result.Add("AssemblyName", resources_local.GetString("ROWEVENTS_DefView.ViewColumnCaption.AssemblyName"));
				result.Add("BllEvent", resources_local.GetString("ROWEVENTS_DefView.ViewColumnCaption.BllEvent"));
					break;
				case "ROWCOLLEVENTS":
				result.Add("BllEvent", resources_local.GetString("ROWCOLLEVENTS_DefView.ViewColumnCaption.BllEvent"));
				result.Add("AssemblyName", resources_local.GetString("ROWCOLLEVENTS_DefView.ViewColumnCaption.AssemblyName"));
				result.Add("ClassName", resources_local.GetString("ROWCOLLEVENTS_DefView.ViewColumnCaption.ClassName"));
				result.Add("Target", resources_local.GetString("ROWCOLLEVENTS_DefView.ViewColumnCaption.Target"));
					break;
				case "PARTCOLLMENU":
				result.Add("HotKey", resources_local.GetString("PARTCOLLMENU_DefView.ViewColumnCaption.HotKey"));
				result.Add("Target", resources_local.GetString("PARTCOLLMENU_DefView.ViewColumnCaption.Target"));
				result.Add("ToolTip", resources_local.GetString("PARTCOLLMENU_DefView.ViewColumnCaption.ToolTip"));
				result.Add("Name", resources_local.GetString("PARTCOLLMENU_DefView.ViewColumnCaption.Name"));
				result.Add("ClassName", resources_local.GetString("PARTCOLLMENU_DefView.ViewColumnCaption.ClassName"));
				result.Add("AssemblyName", resources_local.GetString("PARTCOLLMENU_DefView.ViewColumnCaption.AssemblyName"));
				result.Add("IsMenuItem", resources_local.GetString("PARTCOLLMENU_DefView.ViewColumnCaption.IsMenuItem"));
				result.Add("Caption", resources_local.GetString("PARTCOLLMENU_DefView.ViewColumnCaption.Caption"));
				result.Add("IsToolBarButton", resources_local.GetString("PARTCOLLMENU_DefView.ViewColumnCaption.IsToolBarButton"));
					break;
				case "PART_EXTENDER":
				result.Add("Target", resources_local.GetString("PART_EXTENDER_DefView.ViewColumnCaption.Target"));
				result.Add("Name", resources_local.GetString("PART_EXTENDER_DefView.ViewColumnCaption.Name"));
				result.Add("AssemblyName", resources_local.GetString("PART_EXTENDER_DefView.ViewColumnCaption.AssemblyName"));
				result.Add("ClassName", resources_local.GetString("PART_EXTENDER_DefView.ViewColumnCaption.ClassName"));
					break;
				// OBJECTMODE reuses the viewOBJECTMODE caption keys instead of a DefView key set,
				// so this part and that view show the same captions.
				case "OBJECTMODE":
				result.Add("AllowReport", resources_local.GetString("viewOBJECTMODE.ViewColumnCaption.AllowReport"));
				result.Add("AllowWord", resources_local.GetString("viewOBJECTMODE.ViewColumnCaption.AllowWord"));
				result.Add("AllowXML", resources_local.GetString("viewOBJECTMODE.ViewColumnCaption.AllowXML"));
				result.Add("DefaultMode", resources_local.GetString("viewOBJECTMODE.ViewColumnCaption.DefaultMode"));
				result.Add("AllowExcel", resources_local.GetString("viewOBJECTMODE.ViewColumnCaption.AllowExcel"));
				result.Add("Name", resources_local.GetString("viewOBJECTMODE.ViewColumnCaption.Name"));
				result.Add("Sequence", resources_local.GetString("viewOBJECTMODE.ViewColumnCaption.Sequence"));
				result.Add("Caption", resources_local.GetString("viewOBJECTMODE.ViewColumnCaption.Caption"));
				result.Add("TheComment", resources_local.GetString("viewOBJECTMODE.ViewColumnCaption.TheComment"));
					break;
				case "STRUCTRESTRICTION":
				result.Add("Sequence", resources_local.GetString("STRUCTRESTRICTION_DefView.ViewColumnCaption.Sequence"));
				result.Add("AllowRead", resources_local.GetString("STRUCTRESTRICTION_DefView.ViewColumnCaption.AllowRead"));
				result.Add("AllowAdd", resources_local.GetString("STRUCTRESTRICTION_DefView.ViewColumnCaption.AllowAdd"));
				result.Add("AllowEdit", resources_local.GetString("STRUCTRESTRICTION_DefView.ViewColumnCaption.AllowEdit"));
				result.Add("AllowDelete", resources_local.GetString("STRUCTRESTRICTION_DefView.ViewColumnCaption.AllowDelete"));
				result.Add("Struct", resources_local.GetString("STRUCTRESTRICTION_DefView.ViewColumnCaption.Struct"));
					break;
				case "FIELDRESTRICTION":
				result.Add("Sequence", resources_local.GetString("FIELDRESTRICTION_DefView.ViewColumnCaption.Sequence"));
				result.Add("AllowModify", resources_local.GetString("FIELDRESTRICTION_DefView.ViewColumnCaption.AllowModify"));
				result.Add("AllowRead", resources_local.GetString("FIELDRESTRICTION_DefView.ViewColumnCaption.AllowRead"));
				result.Add("TheField", resources_local.GetString("FIELDRESTRICTION_DefView.ViewColumnCaption.TheField"));
					break;
				case "FIELDMENURESTRICT":
				result.Add("AllowIt", resources_local.GetString("FIELDMENURESTRICT_DefView.ViewColumnCaption.AllowIt"));
				result.Add("Sequence", resources_local.GetString("FIELDMENURESTRICT_DefView.ViewColumnCaption.Sequence"));
				result.Add("TheFieldMethod", resources_local.GetString("FIELDMENURESTRICT_DefView.ViewColumnCaption.TheFieldMethod"));
					break;
				case "PARTCOLLMENURESTRICT":
				result.Add("TheCOLLMenu", resources_local.GetString("PARTCOLLMENURESTRICT_DefView.ViewColumnCaption.TheCOLLMenu"));
				result.Add("Sequence", resources_local.GetString("PARTCOLLMENURESTRICT_DefView.ViewColumnCaption.Sequence"));
				result.Add("AllowIt", resources_local.GetString("PARTCOLLMENURESTRICT_DefView.ViewColumnCaption.AllowIt"));
					break;
				case "PARTMENURESTRICT":
				result.Add("ThePartMenu", resources_local.GetString("PARTMENURESTRICT_DefView.ViewColumnCaption.ThePartMenu"));
				result.Add("AllowIt", resources_local.GetString("PARTMENURESTRICT_DefView.ViewColumnCaption.AllowIt"));
				result.Add("Sequence", resources_local.GetString("PARTMENURESTRICT_DefView.ViewColumnCaption.Sequence"));
					break;
				case "TYPEMENURESTRICT":
				result.Add("Sequence", resources_local.GetString("TYPEMENURESTRICT_DefView.ViewColumnCaption.Sequence"));
				result.Add("AllowIt", resources_local.GetString("TYPEMENURESTRICT_DefView.ViewColumnCaption.AllowIt"));
				result.Add("TheTypeMenu", resources_local.GetString("TYPEMENURESTRICT_DefView.ViewColumnCaption.TheTypeMenu"));
					break;
				case "METHODRESTRICTION":
				result.Add("IsRestricted", resources_local.GetString("METHODRESTRICTION_DefView.ViewColumnCaption.IsRestricted"));
				result.Add("Method", resources_local.GetString("METHODRESTRICTION_DefView.ViewColumnCaption.Method"));
				result.Add("Part", resources_local.GetString("METHODRESTRICTION_DefView.ViewColumnCaption.Part"));
					break;
				case "INSTANCEVALIDATOR":
				result.Add("ClassName", resources_local.GetString("INSTANCEVALIDATOR_DefView.ViewColumnCaption.ClassName"));
				result.Add("Target", resources_local.GetString("INSTANCEVALIDATOR_DefView.ViewColumnCaption.Target"));
				result.Add("AssemblyName", resources_local.GetString("INSTANCEVALIDATOR_DefView.ViewColumnCaption.AssemblyName"));
					break;
				case "TYPEMENU":
				result.Add("IsMenuItem", resources_local.GetString("TYPEMENU_DefView.ViewColumnCaption.IsMenuItem"));
				result.Add("ToolTip", resources_local.GetString("TYPEMENU_DefView.ViewColumnCaption.ToolTip"));
				result.Add("Target", resources_local.GetString("TYPEMENU_DefView.ViewColumnCaption.Target"));
				result.Add("IsToolBarButton", resources_local.GetString("TYPEMENU_DefView.ViewColumnCaption.IsToolBarButton"));
				result.Add("Caption", resources_local.GetString("TYPEMENU_DefView.ViewColumnCaption.Caption"));
				result.Add("AssemblyName", resources_local.GetString("TYPEMENU_DefView.ViewColumnCaption.AssemblyName"));
				result.Add("Name", resources_local.GetString("TYPEMENU_DefView.ViewColumnCaption.Name"));
				result.Add("HotKey", resources_local.GetString("TYPEMENU_DefView.ViewColumnCaption.HotKey"));
				result.Add("ClassName", resources_local.GetString("TYPEMENU_DefView.ViewColumnCaption.ClassName"));
					break;
				case "DOCEVENTS":
				result.Add("Target", resources_local.GetString("DOCEVENTS_DefView.ViewColumnCaption.Target"));
				result.Add("ClassName", resources_local.GetString("DOCEVENTS_DefView.ViewColumnCaption.ClassName"));
				result.Add("AssemblyName", resources_local.GetString("DOCEVENTS_DefView.ViewColumnCaption.AssemblyName"));
				result.Add("BllEvent", resources_local.GetString("DOCEVENTS_DefView.ViewColumnCaption.BllEvent"));
					break;
				case "DOCUIEVENTS":
				result.Add("AssemblyName", resources_local.GetString("DOCUIEVENTS_DefView.ViewColumnCaption.AssemblyName"));
				result.Add("Target", resources_local.GetString("DOCUIEVENTS_DefView.ViewColumnCaption.Target"));
				result.Add("ClassName", resources_local.GetString("DOCUIEVENTS_DefView.ViewColumnCaption.ClassName"));
				result.Add("UIEvent", resources_local.GetString("DOCUIEVENTS_DefView.ViewColumnCaption.UIEvent"));
					break;
				case "DOCSTATUS":
				// DOCSTATUS adds two columns, giving 11 + 2 = 13 entries.
				result.Add("IsStartUp", resources_local.GetString("DOCSTATUS_DefView.ViewColumnCaption.IsStartUp"));
				result.Add("StatusRef", resources_local.GetString("DOCSTATUS_DefView.ViewColumnCaption.StatusRef"));
					break;
				case "DSSTEPOUT":
				result.Add("InStatus", resources_local.GetString("DSSTEPOUT_DefView.ViewColumnCaption.InStatus"));
				result.Add("IsOnlyIt", resources_local.GetString("DSSTEPOUT_DefView.ViewColumnCaption.IsOnlyIt"));
				result.Add("StatusToRef", resources_local.GetString("DSSTEPOUT_DefView.ViewColumnCaption.StatusToRef"));
					break;
			}
			// An unknown part name returns only the eleven standard columns.
			return result;
		}

		/// <summary>
		/// Captions for the document-level view come from DOCUMENTVIEW keys, which differ from the
		/// row view keys used above even where the column names match.
		/// </summary>
		StringDictionary IViewsInfo.GetDocumentViewColumns()
		{
			// The same eleven standard columns as GetDefaultColumns are followed by ten
			// object-type columns, 21 entries in all.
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

			result.Add("AllowRefToObject", resources_local.GetString("DOCUMENTVIEW.viewOBJECTTYPE.ViewColumnCaption.AllowRefToObject"));
			result.Add("ReplicaType", resources_local.GetString("DOCUMENTVIEW.viewOBJECTTYPE.ViewColumnCaption.ReplicaType"));
			result.Add("AllowSearch", resources_local.GetString("DOCUMENTVIEW.viewOBJECTTYPE.ViewColumnCaption.AllowSearch"));
			result.Add("IsSingleInstance", resources_local.GetString("DOCUMENTVIEW.viewOBJECTTYPE.ViewColumnCaption.IsSingleInstance"));
			result.Add("Name", resources_local.GetString("DOCUMENTVIEW.viewOBJECTTYPE.ViewColumnCaption.Name"));
			result.Add("Caption", resources_local.GetString("DOCUMENTVIEW.viewOBJECTTYPE.ViewColumnCaption.Caption"));
			result.Add("IsJournalChange", resources_local.GetString("DOCUMENTVIEW.viewOBJECTTYPE.ViewColumnCaption.IsJournalChange"));
			result.Add("ChooseView", resources_local.GetString("DOCUMENTVIEW.viewOBJECTTYPE.ViewColumnCaption.ChooseView"));
			result.Add("shablonBrief", resources_local.GetString("DOCUMENTVIEW.viewOBJECTTYPE.ViewColumnCaption.shablonBrief"));
			result.Add("Package", resources_local.GetString("DOCUMENTVIEW.viewOBJECTTYPE.ViewColumnCaption.Package"));

			// The caller receives a new dictionary on every call.
			return result;
		}

		#region Tab handlers
		/// <summary>
		/// Clicking a tab header runs the Enter handler of the selected tab, so clicking the
		/// current tab reloads it, which the Enter event alone would not do.
		/// </summary>
		private void tabControlOBJECTTYPE_Click(object sender, EventArgs e)
		{
			// Each test is independent and at most one can match. The properties tab has no branch
			// here, so clicking its header runs nothing.
			if (tabControlOBJECTTYPE.SelectedTab.Equals(this.tabPageOBJECTTYPE))
			{
				tabPageOBJECTTYPE_Enter(sender, e);
			}
			if (tabControlOBJECTTYPE.SelectedTab.Equals(this.tabPagePART))
			{
				tabPagePART_Enter(sender, e);
			}
			if (tabControlOBJECTTYPE.SelectedTab.Equals(this.tabPageOBJECTMODE))
			{
				tabPageOBJECTMODE_Enter(sender, e);
			}
			if (tabControlOBJECTTYPE.SelectedTab.Equals(this.tabPageINSTANCEVALIDATOR))
			{
				tabPageINSTANCEVALIDATOR_Enter(sender, e);
			}
			if (tabControlOBJECTTYPE.SelectedTab.Equals(this.tabPageTYPEMENU))
			{
				tabPageTYPEMENU_Enter(sender, e);
			}
			if (tabControlOBJECTTYPE.SelectedTab.Equals(this.tabPageDOCEVENTS))
			{
				tabPageDOCEVENTS_Enter(sender, e);
			}
			if (tabControlOBJECTTYPE.SelectedTab.Equals(this.tabPageDOCUIEVENTS))
			{
				tabPageDOCUIEVENTS_Enter(sender, e);
			}
			if (tabControlOBJECTTYPE.SelectedTab.Equals(this.tabPageDOCSTATUS))
			{
				tabPageDOCSTATUS_Enter(sender, e);
			}
		}

		#endregion

		#region Component Designer generated code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Only the designer component container is disposed here; everything else is left to
			// the base class.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the toolbar's 11 items in this order: Close, separator, Properties, Rights,
		/// Delete, separator, XML export, spreadsheet export, document export, separator and
		/// Report. The tab controls are created with base.GUIObjectManager, which the constructor
		/// has already set. Eight pages go on the tab control, while tabPageDocument is built and
		/// filled but not added. panelBottom is created hidden. The page captions are decoded from
		/// Base64 text through SystemUtils.StringFromBase64String, and doLocalize may later replace
		/// them from resources.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OBJECTTYPEObjectControlTab));
			this.panelTop = new System.Windows.Forms.Panel();
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.toolStripButtonClose = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonProperty = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripButtonXMLExport = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonExportExcel = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonExportWord = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripButtonReport = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonSecure = new System.Windows.Forms.ToolStripButton();
			this.documentStatusControlOBJECTTYPE = new DocumentStatusControl();
			this.panelOBJECTTYPE = new System.Windows.Forms.Panel();
			this.tabControlOBJECTTYPE = new System.Windows.Forms.TabControl();
			this.tabPageDocument = new System.Windows.Forms.TabPage();
			this.documentControlMain = new DocumentControl();
			this.tabPageOBJECTTYPE = new System.Windows.Forms.TabPage();
			this.control_OBJECTTYPE = new OBJECTTYPEControlTab(base.GUIObjectManager, this);
			this.tabPagePART = new System.Windows.Forms.TabPage();
			this.control_PART = new PARTControlTab(base.GUIObjectManager, this);
			this.tabPageOBJECTMODE = new System.Windows.Forms.TabPage();
			this.control_OBJECTMODE = new OBJECTMODEControlTab(base.GUIObjectManager, this);
			this.tabPageINSTANCEVALIDATOR = new System.Windows.Forms.TabPage();
			this.control_INSTANCEVALIDATOR = new INSTANCEVALIDATORControlTab(base.GUIObjectManager, this);
			this.tabPageTYPEMENU = new System.Windows.Forms.TabPage();
			this.control_TYPEMENU = new TYPEMENUControlTab(base.GUIObjectManager, this);
			this.tabPageDOCEVENTS = new System.Windows.Forms.TabPage();
			this.control_DOCEVENTS = new DOCEVENTSControlTab(base.GUIObjectManager, this);
			this.tabPageDOCUIEVENTS = new System.Windows.Forms.TabPage();
			this.control_DOCUIEVENTS = new DOCUIEVENTSControlTab(base.GUIObjectManager, this);
			this.tabPageDOCSTATUS = new System.Windows.Forms.TabPage();
			this.control_DOCSTATUS = new DOCSTATUSControlTab(base.GUIObjectManager, this);
			this.panelBottom = new System.Windows.Forms.Panel();
			this.saveFileDialogMain = new System.Windows.Forms.SaveFileDialog();
			this.openFileDialogMain = new System.Windows.Forms.OpenFileDialog();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripButtonDelete = new System.Windows.Forms.ToolStripButton();
			this.panelTop.SuspendLayout();
			this.toolStrip1.SuspendLayout();
			this.panelOBJECTTYPE.SuspendLayout();
			this.tabControlOBJECTTYPE.SuspendLayout();
			this.tabPageDocument.SuspendLayout();
			this.tabPageOBJECTTYPE.SuspendLayout();
			this.tabPagePART.SuspendLayout();
			this.tabPageOBJECTMODE.SuspendLayout();
			this.tabPageINSTANCEVALIDATOR.SuspendLayout();
			this.tabPageTYPEMENU.SuspendLayout();
			this.tabPageDOCEVENTS.SuspendLayout();
			this.tabPageDOCUIEVENTS.SuspendLayout();
			this.tabPageDOCSTATUS.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelTop
			// 
			this.panelTop.Controls.Add(this.toolStrip1);
			this.panelTop.Controls.Add(this.documentStatusControlOBJECTTYPE);
			this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelTop.Location = new System.Drawing.Point(0, 0);
			this.panelTop.Name = "panelTop";
			this.panelTop.Size = new System.Drawing.Size(771, 42);
			this.panelTop.TabIndex = 0;
			// 
			// toolStrip1
			// 
			this.toolStrip1.ImageScalingSize = new System.Drawing.Size(32, 32);
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonClose,
            this.toolStripSeparator3,
            this.toolStripButtonProperty,
            this.toolStripButtonSecure,
            this.toolStripButtonDelete,
            this.toolStripSeparator1,
            this.toolStripButtonXMLExport,
            this.toolStripButtonExportExcel,
            this.toolStripButtonExportWord,
            this.toolStripSeparator2,
            this.toolStripButtonReport});
			this.toolStrip1.Location = new System.Drawing.Point(0, 0);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
			this.toolStrip1.Size = new System.Drawing.Size(452, 39);
			this.toolStrip1.TabIndex = 3;
			this.toolStrip1.Text = "toolStrip1";
			// 
			// toolStripButtonClose
			// 
			this.toolStripButtonClose.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonClose.Image = global::BELLERIA.Common.IconExManager.Close_Image;
			this.toolStripButtonClose.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonClose.Name = "toolStripButtonClose";
			this.toolStripButtonClose.Size = new System.Drawing.Size(36, 36);
			this.toolStripButtonClose.Text = global::BELLERIA.Resources.FD.GUI.Win.Objects.Resource.BUTTON_CLOSE;
			this.toolStripButtonClose.Click += new System.EventHandler(this.toolStripButtonClose_Click);
			// 
			// toolStripButtonProperty
			// 
			this.toolStripButtonProperty.CheckOnClick = true;
			this.toolStripButtonProperty.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonProperty.Image = global::BELLERIA.Common.IconExManager.Settings_Image;
			this.toolStripButtonProperty.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonProperty.Name = "toolStripButtonProperty";
			this.toolStripButtonProperty.Size = new System.Drawing.Size(36, 36);
			this.toolStripButtonProperty.Text = global::BELLERIA.Resources.FD.GUI.Win.Objects.Resource.BUTTON_PROPERTIES;
			this.toolStripButtonProperty.Click += new System.EventHandler(this.toolStripButtonProperty_Click);
			// 
			// toolStripButtonSecure
			// 
			this.toolStripButtonSecure.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonSecure.Image = global::BELLERIA.Common.IconExManager.Keys_Image;
			this.toolStripButtonSecure.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonSecure.Name = "toolStripButtonSecure";
			this.toolStripButtonSecure.Size = new System.Drawing.Size(36, 36);
			this.toolStripButtonSecure.Text = global::BELLERIA.Resources.FD.GUI.Win.Objects.Resource.BUTTON_RIGHTS;
			this.toolStripButtonSecure.Click += new System.EventHandler(this.toolStripButtonSecure_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 39);
			// 
			// toolStripButtonXMLExport
			// 
			this.toolStripButtonXMLExport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonXMLExport.Image = global::BELLERIA.Common.IconExManager.Xml_Image;
			this.toolStripButtonXMLExport.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonXMLExport.Name = "toolStripButtonXMLExport";
			this.toolStripButtonXMLExport.Size = new System.Drawing.Size(36, 36);
			this.toolStripButtonXMLExport.Text = global::BELLERIA.Resources.FD.GUI.Win.Objects.Resource.BUTTON_XML;
			this.toolStripButtonXMLExport.Click += new System.EventHandler(this.toolStripButtonXMLExport_Click);
			// 
			// toolStripButtonExportExcel
			// 
			this.toolStripButtonExportExcel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonExportExcel.Image = global::BELLERIA.Common.IconExManager.ReportExcel_Image;
			this.toolStripButtonExportExcel.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonExportExcel.Name = "toolStripButtonExportExcel";
			this.toolStripButtonExportExcel.Size = new System.Drawing.Size(36, 36);
			this.toolStripButtonExportExcel.Text = global::BELLERIA.Resources.FD.GUI.Win.Objects.Resource.BUTTON_EXCEL;
			this.toolStripButtonExportExcel.Click += new System.EventHandler(this.toolStripButtonExportExcel_Click);
			this.toolStripButtonExportExcel.Visible = true;
			// 
			// toolStripButtonExportWord
			// 
			this.toolStripButtonExportWord.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonExportWord.Image = global::BELLERIA.Common.IconExManager.ReportWord_Image;
			this.toolStripButtonExportWord.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonExportWord.Name = "toolStripButtonExportWord";
			this.toolStripButtonExportWord.Size = new System.Drawing.Size(36, 36);
			this.toolStripButtonExportWord.Text = global::BELLERIA.Resources.FD.GUI.Win.Objects.Resource.BUTTON_WORD;
			this.toolStripButtonExportWord.Click += new System.EventHandler(this.toolStripButtonExportWord_Click);
			this.toolStripButtonExportWord.Visible = true;
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(6, 39);
			this.toolStripSeparator2.Visible = true;
			// 
			// toolStripButtonReport
			// 
			this.toolStripButtonReport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonReport.Image = global::BELLERIA.Common.IconExManager.Report_Image;
			this.toolStripButtonReport.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonReport.Name = "toolStripButtonReport";
			this.toolStripButtonReport.Size = new System.Drawing.Size(36, 36);
			this.toolStripButtonReport.Text = global::BELLERIA.Resources.FD.GUI.Win.Objects.Resource.BUTTON_REPORT;
			this.toolStripButtonReport.Click += new System.EventHandler(this.toolStripButtonReport_Click);
			this.toolStripButtonReport.Visible = true;
			// 
			// documentStatusControlOBJECTTYPE
			// 
			this.documentStatusControlOBJECTTYPE.Dock = System.Windows.Forms.DockStyle.Right;
			this.documentStatusControlOBJECTTYPE.Location = new System.Drawing.Point(452, 0);
			this.documentStatusControlOBJECTTYPE.Name = "documentStatusControlOBJECTTYPE";
			this.documentStatusControlOBJECTTYPE.Size = new System.Drawing.Size(319, 30);
			this.documentStatusControlOBJECTTYPE.TabIndex = 0;
			// 
			// panelOBJECTTYPE
			// 
			this.panelOBJECTTYPE.Controls.Add(this.tabControlOBJECTTYPE);
			this.panelOBJECTTYPE.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelOBJECTTYPE.Location = new System.Drawing.Point(0, 42);
			this.panelOBJECTTYPE.Name = "panelOBJECTTYPE";
			this.panelOBJECTTYPE.Size = new System.Drawing.Size(771, 305);
			this.panelOBJECTTYPE.TabIndex = 2;
			// 
			// tabControlOBJECTTYPE
			// 
			this.tabControlOBJECTTYPE.Controls.Add(this.tabPageOBJECTTYPE);
			this.tabControlOBJECTTYPE.Controls.Add(this.tabPagePART);
			this.tabControlOBJECTTYPE.Controls.Add(this.tabPageOBJECTMODE);
			this.tabControlOBJECTTYPE.Controls.Add(this.tabPageINSTANCEVALIDATOR);
			this.tabControlOBJECTTYPE.Controls.Add(this.tabPageTYPEMENU);
			this.tabControlOBJECTTYPE.Controls.Add(this.tabPageDOCEVENTS);
			this.tabControlOBJECTTYPE.Controls.Add(this.tabPageDOCUIEVENTS);
			this.tabControlOBJECTTYPE.Controls.Add(this.tabPageDOCSTATUS);
			this.tabControlOBJECTTYPE.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControlOBJECTTYPE.Location = new System.Drawing.Point(0, 0);
			this.tabControlOBJECTTYPE.Name = "tabControlOBJECTTYPE";
			this.tabControlOBJECTTYPE.SelectedIndex = 0;
			this.tabControlOBJECTTYPE.Size = new System.Drawing.Size(771, 305);
			this.tabControlOBJECTTYPE.TabIndex = 0;
			this.tabControlOBJECTTYPE.Click += new System.EventHandler(this.tabControlOBJECTTYPE_Click);
			// 
			// tabPageDocument
			// 
			this.tabPageDocument.Controls.Add(this.documentControlMain);
			this.tabPageDocument.Location = new System.Drawing.Point(4, 22);
			this.tabPageDocument.Name = "tabPageDocument";
			this.tabPageDocument.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageDocument.Size = new System.Drawing.Size(763, 291);
			this.tabPageDocument.TabIndex = 1;
			this.tabPageDocument.Text = global::BELLERIA.Resources.FD.GUI.Win.Objects.Resource.DOCUMENT_CAPTION;
			this.tabPageDocument.UseVisualStyleBackColor = true;
			// 
			// documentControlMain
			// 
			this.documentControlMain.AllowCloseButton = false;
			this.documentControlMain.AllowOpenButton = false;
			this.documentControlMain.AllowSaveButton = true;
			this.documentControlMain.AllowSaveXMLButton = false;
			this.documentControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.documentControlMain.Document = null;
			this.documentControlMain.Location = new System.Drawing.Point(3, 3);
			this.documentControlMain.MinimumSize = new System.Drawing.Size(535, 187);
			this.documentControlMain.Name = "documentControlMain";
			this.documentControlMain.ShowButtonsArea = true;
			this.documentControlMain.ShowStatus = false;
			this.documentControlMain.Size = new System.Drawing.Size(757, 285);
			this.documentControlMain.TabIndex = 0;
			this.documentControlMain.OnSave += new System.ComponentModel.CancelEventHandler(this.documentControlMain_OnSave);
			// 
			// tabPageOBJECTTYPE
			// 
			this.tabPageOBJECTTYPE.Controls.Add(this.control_OBJECTTYPE);
			this.tabPageOBJECTTYPE.Location = new System.Drawing.Point(4, 22);
			this.tabPageOBJECTTYPE.Name = "tabPageOBJECTTYPE";
			this.tabPageOBJECTTYPE.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageOBJECTTYPE.Size = new System.Drawing.Size(763, 284);
			this.tabPageOBJECTTYPE.TabIndex = 0;
			this.tabPageOBJECTTYPE.Text = global::BELLERIA.Common.SystemUtils.StringFromBase64String("0KLQuNC/INC+0LHRitC10LrRgtCw");
			this.tabPageOBJECTTYPE.UseVisualStyleBackColor = true;
			this.tabPageOBJECTTYPE.Enter += new System.EventHandler(this.tabPageOBJECTTYPE_Enter);
			// 
			// control_OBJECTTYPE
			// 
			this.control_OBJECTTYPE.Dock = System.Windows.Forms.DockStyle.Fill;
			this.control_OBJECTTYPE.Location = new System.Drawing.Point(3, 3);
			this.control_OBJECTTYPE.Name = "control_OBJECTTYPE";
			this.control_OBJECTTYPE.Size = new System.Drawing.Size(757, 278);
			this.control_OBJECTTYPE.TabIndex = 0;
			// 
			// tabPagePART
			// 
			this.tabPagePART.Controls.Add(this.control_PART);
			this.tabPagePART.Location = new System.Drawing.Point(4, 22);
			this.tabPagePART.Name = "tabPagePART";
			this.tabPagePART.Padding = new System.Windows.Forms.Padding(3);
			this.tabPagePART.Size = new System.Drawing.Size(763, 284);
			this.tabPagePART.TabIndex = 0;
			this.tabPagePART.Text = global::BELLERIA.Common.SystemUtils.StringFromBase64String("0KDQsNC30LTQtdC7");
			this.tabPagePART.UseVisualStyleBackColor = true;
			this.tabPagePART.Enter += new System.EventHandler(this.tabPagePART_Enter);
			// 
			// control_PART
			// 
			this.control_PART.Dock = System.Windows.Forms.DockStyle.Fill;
			this.control_PART.Location = new System.Drawing.Point(3, 3);
			this.control_PART.Name = "control_PART";
			this.control_PART.Size = new System.Drawing.Size(757, 278);
			this.control_PART.TabIndex = 0;
			// 
			// tabPageOBJECTMODE
			// 
			this.tabPageOBJECTMODE.Controls.Add(this.control_OBJECTMODE);
			this.tabPageOBJECTMODE.Location = new System.Drawing.Point(4, 22);
			this.tabPageOBJECTMODE.Name = "tabPageOBJECTMODE";
			this.tabPageOBJECTMODE.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageOBJECTMODE.Size = new System.Drawing.Size(763, 284);
			this.tabPageOBJECTMODE.TabIndex = 0;
			this.tabPageOBJECTMODE.Text = global::BELLERIA.Common.SystemUtils.StringFromBase64String("0KDQtdC20LjQvCDRgNCw0LHQvtGC0Ys=");
			this.tabPageOBJECTMODE.UseVisualStyleBackColor = true;
			this.tabPageOBJECTMODE.Enter += new System.EventHandler(this.tabPageOBJECTMODE_Enter);
			// 
			// control_OBJECTMODE
			// 
			this.control_OBJECTMODE.Dock = System.Windows.Forms.DockStyle.Fill;
			this.control_OBJECTMODE.Location = new System.Drawing.Point(3, 3);
			this.control_OBJECTMODE.Name = "control_OBJECTMODE";
			this.control_OBJECTMODE.Size = new System.Drawing.Size(757, 278);
			this.control_OBJECTMODE.TabIndex = 0;
			// 
			// tabPageINSTANCEVALIDATOR
			// 
			this.tabPageINSTANCEVALIDATOR.Controls.Add(this.control_INSTANCEVALIDATOR);
			this.tabPageINSTANCEVALIDATOR.Location = new System.Drawing.Point(4, 22);
			this.tabPageINSTANCEVALIDATOR.Name = "tabPageINSTANCEVALIDATOR";
			this.tabPageINSTANCEVALIDATOR.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageINSTANCEVALIDATOR.Size = new System.Drawing.Size(763, 284);
			this.tabPageINSTANCEVALIDATOR.TabIndex = 0;
			this.tabPageINSTANCEVALIDATOR.Text = global::BELLERIA.Common.SystemUtils.StringFromBase64String("0J/RgNC+0LLQtdGA0LrQsCDQv9GA0LDQstC40LvRjNC90L7RgdGC0Lg=");
			this.tabPageINSTANCEVALIDATOR.UseVisualStyleBackColor = true;
			this.tabPageINSTANCEVALIDATOR.Enter += new System.EventHandler(this.tabPageINSTANCEVALIDATOR_Enter);
			// 
			// control_INSTANCEVALIDATOR
			// 
			this.control_INSTANCEVALIDATOR.Dock = System.Windows.Forms.DockStyle.Fill;
			this.control_INSTANCEVALIDATOR.Location = new System.Drawing.Point(3, 3);
			this.control_INSTANCEVALIDATOR.Name = "control_INSTANCEVALIDATOR";
			this.control_INSTANCEVALIDATOR.Size = new System.Drawing.Size(757, 278);
			this.control_INSTANCEVALIDATOR.TabIndex = 0;
			// 
			// tabPageTYPEMENU
			// 
			this.tabPageTYPEMENU.Controls.Add(this.control_TYPEMENU);
			this.tabPageTYPEMENU.Location = new System.Drawing.Point(4, 22);
			this.tabPageTYPEMENU.Name = "tabPageTYPEMENU";
			this.tabPageTYPEMENU.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageTYPEMENU.Size = new System.Drawing.Size(763, 284);
			this.tabPageTYPEMENU.TabIndex = 0;
			this.tabPageTYPEMENU.Text = global::BELLERIA.Common.SystemUtils.StringFromBase64String("0JzQtdGC0L7QtNGLINGC0LjQv9Cw");
			this.tabPageTYPEMENU.UseVisualStyleBackColor = true;
			this.tabPageTYPEMENU.Enter += new System.EventHandler(this.tabPageTYPEMENU_Enter);
			// 
			// control_TYPEMENU
			// 
			this.control_TYPEMENU.Dock = System.Windows.Forms.DockStyle.Fill;
			this.control_TYPEMENU.Location = new System.Drawing.Point(3, 3);
			this.control_TYPEMENU.Name = "control_TYPEMENU";
			this.control_TYPEMENU.Size = new System.Drawing.Size(757, 278);
			this.control_TYPEMENU.TabIndex = 0;
			// 
			// tabPageDOCEVENTS
			// 
			this.tabPageDOCEVENTS.Controls.Add(this.control_DOCEVENTS);
			this.tabPageDOCEVENTS.Location = new System.Drawing.Point(4, 22);
			this.tabPageDOCEVENTS.Name = "tabPageDOCEVENTS";
			this.tabPageDOCEVENTS.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageDOCEVENTS.Size = new System.Drawing.Size(763, 284);
			this.tabPageDOCEVENTS.TabIndex = 0;
			this.tabPageDOCEVENTS.Text = global::BELLERIA.Common.SystemUtils.StringFromBase64String("0KHQvtCx0YvRgtC40Y8g0LTQvtC60YPQvNC10L3RgtCw");
			this.tabPageDOCEVENTS.UseVisualStyleBackColor = true;
			this.tabPageDOCEVENTS.Enter += new System.EventHandler(this.tabPageDOCEVENTS_Enter);
			// 
			// control_DOCEVENTS
			// 
			this.control_DOCEVENTS.Dock = System.Windows.Forms.DockStyle.Fill;
			this.control_DOCEVENTS.Location = new System.Drawing.Point(3, 3);
			this.control_DOCEVENTS.Name = "control_DOCEVENTS";
			this.control_DOCEVENTS.Size = new System.Drawing.Size(757, 278);
			this.control_DOCEVENTS.TabIndex = 0;
			// 
			// tabPageDOCUIEVENTS
			// 
			this.tabPageDOCUIEVENTS.Controls.Add(this.control_DOCUIEVENTS);
			this.tabPageDOCUIEVENTS.Location = new System.Drawing.Point(4, 22);
			this.tabPageDOCUIEVENTS.Name = "tabPageDOCUIEVENTS";
			this.tabPageDOCUIEVENTS.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageDOCUIEVENTS.Size = new System.Drawing.Size(763, 284);
			this.tabPageDOCUIEVENTS.TabIndex = 0;
			this.tabPageDOCUIEVENTS.Text = global::BELLERIA.Common.SystemUtils.StringFromBase64String("0KHQvtCx0YvRgtC40Y8gVUkg0JTQvtC60YPQvNC10L3RgtCw");
			this.tabPageDOCUIEVENTS.UseVisualStyleBackColor = true;
			this.tabPageDOCUIEVENTS.Enter += new System.EventHandler(this.tabPageDOCUIEVENTS_Enter);
			// 
			// control_DOCUIEVENTS
			// 
			this.control_DOCUIEVENTS.Dock = System.Windows.Forms.DockStyle.Fill;
			this.control_DOCUIEVENTS.Location = new System.Drawing.Point(3, 3);
			this.control_DOCUIEVENTS.Name = "control_DOCUIEVENTS";
			this.control_DOCUIEVENTS.Size = new System.Drawing.Size(757, 278);
			this.control_DOCUIEVENTS.TabIndex = 0;
			// 
			// tabPageDOCSTATUS
			// 
			this.tabPageDOCSTATUS.Controls.Add(this.control_DOCSTATUS);
			this.tabPageDOCSTATUS.Location = new System.Drawing.Point(4, 22);
			this.tabPageDOCSTATUS.Name = "tabPageDOCSTATUS";
			this.tabPageDOCSTATUS.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageDOCSTATUS.Size = new System.Drawing.Size(763, 284);
			this.tabPageDOCSTATUS.TabIndex = 0;
			this.tabPageDOCSTATUS.Text = global::BELLERIA.Common.SystemUtils.StringFromBase64String("0KHQvtGB0YLQvtGP0L3QuNGPINC00L7QutGD0LzQtdC90YLQsA==");
			this.tabPageDOCSTATUS.UseVisualStyleBackColor = true;
			this.tabPageDOCSTATUS.Enter += new System.EventHandler(this.tabPageDOCSTATUS_Enter);
			// 
			// control_DOCSTATUS
			// 
			this.control_DOCSTATUS.Dock = System.Windows.Forms.DockStyle.Fill;
			this.control_DOCSTATUS.Location = new System.Drawing.Point(3, 3);
			this.control_DOCSTATUS.Name = "control_DOCSTATUS";
			this.control_DOCSTATUS.Size = new System.Drawing.Size(757, 278);
			this.control_DOCSTATUS.TabIndex = 0;
			// 
			// panelBottom
			// 
			this.panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelBottom.Location = new System.Drawing.Point(0, 347);
			this.panelBottom.Name = "panelBottom";
			this.panelBottom.Size = new System.Drawing.Size(771, 36);
			this.panelBottom.TabIndex = 1;
			this.panelBottom.Visible = false;
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(6, 39);
			// 
			// toolStripButtonDelete
			// 
			this.toolStripButtonDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonDelete.Image = global::BELLERIA.Common.IconExManager.Delete_Image;
			this.toolStripButtonDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonDelete.Name = "toolStripButtonDelete";
			this.toolStripButtonDelete.Size = new System.Drawing.Size(36, 36);
			this.toolStripButtonDelete.Text = global::BELLERIA.Resources.FD.GUI.Win.Objects.Resource.BUTTON_DELETE;
			this.toolStripButtonDelete.Click += new System.EventHandler(this.toolStripButtonDelete_Click);
			// 
			// OBJECTTYPEObjectControlTab
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.panelOBJECTTYPE);
			this.Controls.Add(this.panelBottom);
			this.Controls.Add(this.panelTop);
			this.Name = "OBJECTTYPEObjectControlTab";
			this.Size = new System.Drawing.Size(771, 383);
			this.panelTop.ResumeLayout(false);
			this.panelTop.PerformLayout();
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.panelOBJECTTYPE.ResumeLayout(false);
			this.tabControlOBJECTTYPE.ResumeLayout(false);
			this.tabPageDocument.ResumeLayout(false);
			this.tabPageOBJECTTYPE.ResumeLayout(false);
			this.tabPagePART.ResumeLayout(false);
			this.tabPageOBJECTMODE.ResumeLayout(false);
			this.tabPageINSTANCEVALIDATOR.ResumeLayout(false);
			this.tabPageTYPEMENU.ResumeLayout(false);
			this.tabPageDOCEVENTS.ResumeLayout(false);
			this.tabPageDOCUIEVENTS.ResumeLayout(false);
			this.tabPageDOCSTATUS.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
