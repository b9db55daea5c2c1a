/*
 * Shows one PRIVONEX document read-only in a user control built from a toolbar, a status control
 * and ten tab pages, each holding a child control bound to one of the document's collections. Init
 * checks the work place rights and may close at once or force read-only. It then registers the
 * allowed collections and fields, initialises the tab controls, hooks document and form events and
 * raises OnOpen last. Selection events from the tabs append row or collection action buttons after
 * the eleven fixed toolbar items, and clearToolTip trims them back. Localisation, row-control
 * lookup and view column captions all read the resources of PRIVONEXObjectControlTab.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Diagnostics;
using System.Windows.Forms;

using BELLERIA;


using BELLERIA.Resources.FD.GUI.Win.Objects;

using static BELLERIA.Common.IconManager;


using static BELLERIA.GUI.Win.Common.MessageBox;

using BELLERIA.BLL.Document;
using BELLERIA.BLL.Common;

using BELLERIA.BLL.Objects.PRIVONEX;
using BELLERIA.GUI.GUIEvents;
using System.Collections.Specialized;
using BELLERIA.GUI.Win.Common.ObjectRights;

namespace BELLERIA.GUI.Win.Objects.PRIVONEX
{
	public partial class PRIVONEXObjectControlTab_RO : DocumentControlBase, IDisposable, IObjectUISubscriber, IControlLocalizable, IViewsInfo
	{
		/// <summary>
		/// View captions are read from the resources of PRIVONEXObjectControlTab, so this
		/// read-only screen shares them with that type.
		/// </summary>
		private ComponentResourceManager resources_local = new ComponentResourceManager(typeof(PRIVONEXObjectControlTab));

		/// <summary>
		/// This must equal the number of items the designer puts on toolStrip1. Those items are
		/// Close, a separator, Properties, Rights, Delete, a separator, XML, Excel, Word, a
		/// separator and Report, which makes 11. clearToolTip keeps indices 0 to 10 and removes
		/// everything after them, so action buttons added later start at index 11. If a designer
		/// item is added or removed without changing this number, clearToolTip either deletes a
		/// fixed button or leaves one action button behind.
		/// </summary>
		protected int toolStripItemsCount = 11;

		/// <summary>
		/// Set only when Init receives a PRIVONEX document. The exports, print and XML
		/// export read it.
		/// </summary>
		private BELLERIA.BLL.Objects.PRIVONEX.Document document_typed = null;

        /// <summary>
        /// Stays null when no work place rights are obtained, and then no rights restrict the
        /// toolbar or force read-only.
        /// </summary>
        private IDocumentAllows current_wp_allows = null;

		/// <summary>
		/// Designer container for non-visual components. Dispose disposes it only when it is
		/// non-null, and then lets the base class finish.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Docked at the top and 42 pixels high. It holds toolStrip1 on the left and the status
		/// control docked to the right.
		/// </summary>
		private System.Windows.Forms.Panel panelTop;
		/// <summary>
		/// Receives the document, manager and effective readOnly in Init. It gets its resource
		/// manager in doLocalize just before its own Localize call, and it is the one control
		/// outside the toolbar whose Enabled AlignButtons can clear.
		/// </summary>
		private DocumentStatusControl documentStatusControlPRIVONEX;
		/// <summary>
		/// Fills the space between the top and bottom panels and holds only tabControlPRIVONEX,
		/// which is docked to fill it.
		/// </summary>
		private System.Windows.Forms.Panel panelPRIVONEX;
		/// <summary>
		/// Docked at the bottom, hidden from the start and given no children, so it takes no room
		/// on screen.
		/// </summary>
		private System.Windows.Forms.Panel panelBottom;
		/// <summary>
		/// Holds the ten designer pages. The Properties button inserts tabPageDocument at index 0
		/// and removes it again. Its Click handler re-runs the Enter handler of whichever designer
		/// page is selected.
		/// </summary>
		private System.Windows.Forms.TabControl tabControlPRIVONEX;
		private System.Windows.Forms.TabPage tabPagePRIVONEX;
		/// <summary>
		/// The only tab control whose ShowData runs inside Init. The other nine load their data
		/// when their page is entered or their header is clicked.
		/// </summary>
		private PRIVONEXControlTab_RO control_PRIVONEX;
		private System.Windows.Forms.TabPage tabPageRALDEVIK_PIECE;
		private RALDEVIK_PIECEControlTab_RO control_RALDEVIK_PIECE;
		private System.Windows.Forms.TabPage tabPagePRIVONEX_APPROVER;
		private PRIVONEX_APPROVERControlTab_RO control_PRIVONEX_APPROVER;
		private System.Windows.Forms.TabPage tabPagePRIVONEX_DRAROLIO;
		private PRIVONEX_DRAROLIOControlTab_RO control_PRIVONEX_DRAROLIO;
		private System.Windows.Forms.TabPage tabPageIXRIFEN_STATREPORT_MASK;
		private IXRIFEN_STATREPORT_MASKControlTab_RO control_IXRIFEN_STATREPORT_MASK;
		private System.Windows.Forms.TabPage tabPagePRIVONEX_MLOG;
		private PRIVONEX_MLOGControlTab_RO control_PRIVONEX_MLOG;
		private System.Windows.Forms.TabPage tabPagePRIVONEX_JRNL;
		private PRIVONEX_JRNLControlTab_RO control_PRIVONEX_JRNL;
		private System.Windows.Forms.TabPage tabPagePRIVONEX_HISTORY;
		private PRIVONEX_HISTORYControlTab_RO control_PRIVONEX_HISTORY;
		private System.Windows.Forms.TabPage tabPagePRIVONEX_REF;
		private PRIVONEX_REFControlTab_RO control_PRIVONEX_REF;
		private System.Windows.Forms.TabPage tabPagePRIVONEX_DTABLES;
		private PRIVONEX_DTABLESControlTab_RO control_PRIVONEX_DTABLES;
		/// <summary>
		/// Built in InitializeComponent but never added to the tab control there.
		/// toolStripButtonProperty_Click inserts and removes it, so code that indexes the tab pages
		/// must allow for it at index 0.
		/// </summary>
		private System.Windows.Forms.TabPage tabPageDocument;
		/// <summary>
		/// The designer allows only its Save button. Its OnSave event goes to
		/// documentControlMain_OnSave, which asks OnBeforeSave listeners before the document is
		/// saved.
		/// </summary>
		private DocumentControl documentControlMain;
		/// <summary>
		/// Holds the eleven designer items, followed by any action buttons that SetRow and
		/// SetRowCollection append. clearToolTip removes items from the end until only
		/// toolStripItemsCount of them remain.
		/// </summary>
		private System.Windows.Forms.ToolStrip toolStrip1;
		/// <summary>
		/// Its image can be replaced twice. The parameterless setIcons in the constructor uses the
		/// key "CloseIcon", and Init later uses "closeicon" through the other overload. The last
		/// one that finds a non-null icon wins.
		/// </summary>
		private System.Windows.Forms.ToolStripButton toolStripButtonClose;
		/// <summary>
		/// CheckOnClick is set, so each click flips Checked, and toolStripButtonProperty_Click
		/// shows or hides the Document tab from that state. AlignButtons disables it when the work
		/// place has no write rights.
		/// </summary>
		private System.Windows.Forms.ToolStripButton toolStripButtonProperty;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripButton toolStripButtonXMLExport;
		private System.Windows.Forms.ToolStripButton toolStripButtonExportExcel;
		private System.Windows.Forms.ToolStripButton toolStripButtonExportWord;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripButton toolStripButtonReport;
		/// <summary>
		/// One dialog serves the XML, Excel and Word exports. Each handler therefore sets every
		/// option and the file name before showing it, instead of relying on what the previous
		/// export left behind.
		/// </summary>
		private System.Windows.Forms.SaveFileDialog saveFileDialogMain;
		private System.Windows.Forms.OpenFileDialog openFileDialogMain;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		/// <summary>
		/// AlignButtons disables it without delete rights. Its click goes through OnBeforeDelete
		/// and a Yes/No question before the manager deletes the document.
		/// </summary>
		private System.Windows.Forms.ToolStripButton toolStripButtonDelete;
		private System.Windows.Forms.ToolStripButton toolStripButtonSecure;

		public bool TabbedStyle { set; get; }

		/// <summary>
		/// Assigning a document stores it in the base class first and then reloads it through
		/// LoadDocument.
		/// </summary>
		public override IDocument Document 
		{ 
			set 
			{
				base.Document = value;
				LoadDocument();
			}
			get { return base.Document; }
		}

		/// <summary>
		/// With this overload every tab's child control is constructed with a null
		/// GUIObjectManager, because InitializeComponent reads the manager that the chained
		/// constructor stores.
		/// </summary>
		public PRIVONEXObjectControlTab_RO():this(null)
        {

        }

		public PRIVONEXObjectControlTab_RO(GUIObjectManager manager):base()
		{
			// The manager is stored before InitializeComponent because InitializeComponent passes
			// this.GUIObjectManager to the constructor of every tab's child control. Storing it
			// afterwards would build the children without it.
			this.GUIObjectManager_ = manager;
			// Mode is set before InitializeComponent, so it is already "RO" when the child tab
			// controls are constructed with this control as their owner.
			this.Mode = "RO";

			// Creates the toolbar, tab pages and child controls. The event hookups below read
			// those fields, so they must follow this call.
			InitializeComponent();

			// Every tab control's language change is routed to one handler, so a change raised
			// inside any tab re-localises the whole screen.
			if (!DesignMode)
			{
				control_PRIVONEX.OnLanguageChanged += new LanguageChanged(control_OnLanguageChanged);
				control_RALDEVIK_PIECE.OnLanguageChanged += new LanguageChanged(control_OnLanguageChanged);
				control_PRIVONEX_APPROVER.OnLanguageChanged += new LanguageChanged(control_OnLanguageChanged);
				control_PRIVONEX_DRAROLIO.OnLanguageChanged += new LanguageChanged(control_OnLanguageChanged);
				control_IXRIFEN_STATREPORT_MASK.OnLanguageChanged += new LanguageChanged(control_OnLanguageChanged);
				control_PRIVONEX_MLOG.OnLanguageChanged += new LanguageChanged(control_OnLanguageChanged);
				control_PRIVONEX_JRNL.OnLanguageChanged += new LanguageChanged(control_OnLanguageChanged);
				control_PRIVONEX_HISTORY.OnLanguageChanged += new LanguageChanged(control_OnLanguageChanged);
				control_PRIVONEX_REF.OnLanguageChanged += new LanguageChanged(control_OnLanguageChanged);
				control_PRIVONEX_DTABLES.OnLanguageChanged += new LanguageChanged(control_OnLanguageChanged);
				// The parameterless setIcons reads the GUIManager property rather than the manager
				// argument, and it changes only the close button. Init later sets all eight button
				// images through the other overload.
				setIcons();
			}
		}

		/// <summary>
		/// Runs only from the constructor, and only outside design mode. It touches no button other
		/// than Close.
		/// </summary>
		private void setIcons()
		{
			// A missing manager, work place or icon table, or a null icon, leaves the designer
			// image in place.
			if (GUIManager != null && GUIManager.WorkPlace != null && GUIManager.WorkPlace.ActiveIcons != null)
			{
				// Unlike the overload used by Init, this one indexes the icon table directly,
				// without a ContainsKey check, and uses a key with different casing.
				Icon _icon = GUIManager.WorkPlace.ActiveIcons["CloseIcon"];
				if (_icon != null)
				{
					// ToBitmap builds a new Bitmap from the icon, so the button gets its own image
					// object rather than the icon itself.
					toolStripButtonClose.Image = _icon.ToBitmap();
				}
			}
		}

		/// <summary>
		/// Localises this control first, then re-raises the event with this control as sender.
		/// Listeners above see one change for the whole screen, whichever tab raised it.
		/// </summary>
		void control_OnLanguageChanged(object sender, LanguageChangedArgument e)
		{
			((IControlLocalizable)this).Localize(e.LocalizeParameters);	
			((IControlLocalizator)this).Rise_OnLanguageChanged(this, e);
		}

		/// <summary>
		/// Raised after the hosting form has closed. It is hooked only when the control was on a
		/// form during Init.
		/// </summary>
		private void ParentForm_FormClosed(object sender, FormClosedEventArgs e)
		{
			// document_ is the base-class field set during Init. This handler is hooked only after
			// base.Init has run, so the field is already filled when the form closes.
			Rise_OnClose(new BELLERIA.BLL.Document.Events.DocumentArgs(document_));
		}

		/// <summary>
		/// Lets OnBeforeClose listeners veto closing the hosting form. A Cancel set by any listener
		/// keeps the form open.
		/// </summary>
		private void ParentForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			BELLERIA.BLL.Document.Events.DocumentCancelArgs _ev = new BELLERIA.BLL.Document.Events.DocumentCancelArgs(document_);
			Rise_OnBeforeClose(_ev);
			// Only Cancel is copied back to the form. Any Reason a listener sets is not shown on
			// this path, unlike the Close button, save, delete and status-change paths, which show
			// a non-blank Reason.
			e.Cancel = _ev.Cancel;
		}

		/// <summary>
		/// Narrows the toolbar to the rights of the work place. Each line ANDs the button's current
		/// Enabled with one right, so a button already disabled stays disabled and nothing is ever
		/// enabled here. With no rights object, every button keeps its state. Delete needs
		/// AllowDelete. Print and the three exports need AllowRead. Properties needs AllowWrite,
		/// Rights needs AllowPermissionChange, and the status control needs AllowStatusChange.
		/// </summary>
		protected void AlignButtons()
		{
            if (current_wp_allows != null)
            {                
                // Delete depends only on AllowDelete. A work place with delete rights but no write
                // rights therefore keeps an enabled Delete button, even on a screen that Init
                // forced read-only.
                toolStripButtonDelete.Enabled = toolStripButtonDelete.Enabled && current_wp_allows.AllowDelete;                        

                // When AlignButtons is reached from Init, AllowRead is already true, because Init
                // closes the screen without it. These four lines can disable anything only when
                // AlignButtons is called from elsewhere with rights lacking AllowRead.
                toolStripButtonReport.Enabled = toolStripButtonReport.Enabled && current_wp_allows.AllowRead;
                toolStripButtonXMLExport.Enabled = toolStripButtonXMLExport.Enabled && current_wp_allows.AllowRead;
                toolStripButtonExportExcel.Enabled = toolStripButtonExportExcel.Enabled && current_wp_allows.AllowRead;
                toolStripButtonExportWord.Enabled = toolStripButtonExportWord.Enabled && current_wp_allows.AllowRead;

                // Properties follows AllowWrite, the same right whose absence makes Init force
                // readOnly. Without write rights the Document tab therefore cannot be opened from
                // this button.
                toolStripButtonProperty.Enabled = toolStripButtonProperty.Enabled && current_wp_allows.AllowWrite;

                toolStripButtonSecure.Enabled = toolStripButtonSecure.Enabled && current_wp_allows.AllowPermissionChange;

                documentStatusControlPRIVONEX.Enabled = documentStatusControlPRIVONEX.Enabled && current_wp_allows.AllowStatusChange;
            }
		}

		/// <summary>
		/// The two-argument overload always opens the document read-only.
		/// </summary>
		public override void Init(IGUIManager guiManager, IDocument document)
		{			
			// readOnly is fixed to true here. The three-argument Init can still force true when
			// write rights are missing, but it never turns a true into false.
			Init(guiManager, document, true);
		}

		/// <summary>
		/// Maps work place icon keys to toolbar buttons. A key missing from ActiveIcons, or a null
		/// icon, leaves that button's designer image unchanged.
		/// </summary>
		private void setIcons(IGUIManager guiManager)
		{
			// Uses the same null chain as the parameterless overload, but on the manager passed to
			// Init rather than on the GUIManager property.
			if (guiManager != null && guiManager.WorkPlace != null && guiManager.WorkPlace.ActiveIcons != null)
			{
				// Each key is looked up on its own, so a missing or null icon affects only its own
				// button. The close button appears here again, with a lower-case key.
				List<KeyValuePair<string, ToolStripButton>> _iconcontrollist = new List<KeyValuePair<string, ToolStripButton>>();
				_iconcontrollist.Add(new KeyValuePair<string, ToolStripButton>("deleteicon", toolStripButtonDelete));
				_iconcontrollist.Add(new KeyValuePair<string, ToolStripButton>("reporticon", toolStripButtonReport));
				_iconcontrollist.Add(new KeyValuePair<string, ToolStripButton>("closeicon", toolStripButtonClose));
				_iconcontrollist.Add(new KeyValuePair<string, ToolStripButton>("xmlexporticon", toolStripButtonXMLExport));
				_iconcontrollist.Add(new KeyValuePair<string, ToolStripButton>("excelexporticon", toolStripButtonExportExcel));
				_iconcontrollist.Add(new KeyValuePair<string, ToolStripButton>("wordexporticon", toolStripButtonExportWord));
				_iconcontrollist.Add(new KeyValuePair<string, ToolStripButton>("propertyicon", toolStripButtonProperty));
				_iconcontrollist.Add(new KeyValuePair<string, ToolStripButton>("secureicon", toolStripButtonSecure));

				foreach (var _keyvalue in _iconcontrollist)
				{
					if (guiManager.WorkPlace.ActiveIcons.ContainsKey(_keyvalue.Key))
					{
						Icon _icon = guiManager.WorkPlace.ActiveIcons[_keyvalue.Key];
						if (_icon != null)
						{
							_keyvalue.Value.Image = _icon.ToBitmap();
						}
					}
				}
			}
		}

		/// <summary>
		/// The order of steps matters: icons, rights, the read check, forced read-only, base.Init,
		/// the typed document, the event processor and subscription, the OnBeforeOpen veto, the
		/// form hooks, field registration, the tab controls, the status events, the first tab's
		/// data, localisation, the toolbar rights, the tab fonts and finally OnOpen.
		/// </summary>
		public override void Init(IGUIManager guiManager, IDocument document, bool readOnly)
		{
            // setIcons accepts a null guiManager, but the next statement reads
            // guiManager.WorkPlace directly, so Init needs a non-null manager.
            setIcons(guiManager);
            
            // current_wp_allows stays null when there is no work place. In that case neither the
            // rights checks below nor AlignButtons restrict anything.
            if (guiManager.WorkPlace != null) 
                current_wp_allows = guiManager.WorkPlace.GetDocumentAllows(document);

            // Without read rights the screen closes before base.Init. OnClose is raised and the
            // control removes itself from its parent, so no tab, field registration or toolbar
            // state is set up.
            if (current_wp_allows != null && !current_wp_allows.AllowRead)
            {
                // The parameter is used here because document_ is filled only by base.Init, which
                // never runs on this path.
                Rise_OnClose(new BELLERIA.BLL.Document.Events.DocumentArgs(document));
                // With no parent, the null-conditional operator skips the removal, but OnClose has
                // already been raised.
                Parent?.Controls.Remove(this);
            }
            else
            {
                // Missing write rights force read-only even when the caller asked for read-write.
                // Every tab control, the document control and the status control below then
                // receive readOnly as true.
                if (current_wp_allows != null && !current_wp_allows.AllowWrite)
                {
                    readOnly = true;
                }

                // The code below works on document_ and readOnly_ from the base class rather than
                // on the parameters, so base.Init comes first.
                base.Init(guiManager, document, readOnly);

                // Only a PRIVONEX document is set up. Any other document type leaves
                // initialized_ false, with no tabs, fields or events bound.
                if (document is BELLERIA.BLL.Objects.PRIVONEX.Document)
                {
                    // document_typed keeps the typed reference that the tab collections below and
                    // the report, export and XML handlers read.
                    document_typed = (BELLERIA.BLL.Objects.PRIVONEX.Document)document;

                    // initEventProcessor must run before SubScribe_Document. The subscription is
                    // forwarded to event_processor, which only receives the managers and this
                    // control in initEventProcessor.
                    initEventProcessor();
                    // Passes this control and document_, so the processor, bound one line earlier,
                    // subscribes the document exactly as base.Init stored it.
                    SubScribe_Document(this, document_);

                    // OnBeforeOpen listeners can refuse the opening. A non-blank Reason is shown
                    // as a warning, initialized_ is cleared, OnClose is raised and the hosting
                    // form, if there is one, is asked to close.
                    BELLERIA.BLL.Document.Events.DocumentCancelArgs _ev = new BELLERIA.BLL.Document.Events.DocumentCancelArgs(document_);
                    Rise_OnBeforeOpen(_ev);
                    if (_ev.Cancel)
                    {
                        if (!String.IsNullOrWhiteSpace(_ev.Reason))
                        {
                            MessageBox.Show(_ev.Reason, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        initialized_ = false;
                        Rise_OnClose(new BELLERIA.BLL.Document.Events.DocumentArgs(document_));
                        // FindForm walks up the parent chain to the hosting form. Closing it
                        // raises that form's FormClosing and FormClosed, which this call of Init
                        // has not yet hooked, so only OnClose from the line above reaches
                        // listeners.
                        if (FindForm() != null)
                            FindForm().Close();
                        // Returning here skips field registration, the tab controls, the
                        // status-event hooks and OnOpen. The document subscription made above
                        // stays in place.
                        return;
                    }
                    // The form events are hooked only if the control already sits on a form at
                    // this point. A control placed on a form after Init gets no FormClosing veto
                    // and raises no OnClose when that form closes.
                    if (FindForm() != null)
                    {
                        // Each Init call adds another pair of handlers, and none are removed in
                        // this class. A second Init while the control sits on the same form would
                        // therefore raise the close events twice.
                        FindForm().FormClosing += new FormClosingEventHandler(ParentForm_FormClosing);
                        FindForm().FormClosed += new FormClosedEventHandler(ParentForm_FormClosed);
                    }

  					/// Collections PRIVONEX info about.
					this.AllowedCollectionsAdd("PRIVONEX", true, false, false, false);
					// These type and field names, spellings included (LORRANIA_ and IXRIFEN_ prefixes,
					// IXRIFEN_RPORT_EXTRA_CELLS, Qarter, Previouse, Controle), are also used in
					// GetPieceRowControl and the view methods. A rename has to be made in every
					// place.
					this.AllowedFieldsAdd("PRIVONEX", "Name", true, false);
					this.AllowedFieldsAdd("PRIVONEX", "Note", true, false);
					this.AllowedFieldsAdd("PRIVONEX", "ObjectTypeName", true, false);
					this.AllowedFieldsAdd("PRIVONEX", "IsActive", true, false);
					this.AllowedFieldsAdd("PRIVONEX", "STDAccOwner", true, false);
					this.AllowedFieldsAdd("PRIVONEX", "TheIntervalStyle", true, false);
					this.AllowedFieldsAdd("PRIVONEX", "ExcelPage", true, false);
					this.AllowedFieldsAdd("PRIVONEX", "ExcelCol", true, false);
					this.AllowedFieldsAdd("PRIVONEX", "ExcelRow", true, false);
					this.AllowedFieldsAdd("PRIVONEX", "ExcelFile", true, false);
					// In this collection only PreparedJSONReport, PreparedDT, PreparedJSONStruct
					// and JSystemSettings are registered with false as the first flag. Every other
					// field has true.
					this.AllowedFieldsAdd("PRIVONEX", "PreparedJSONReport", false, false);
					this.AllowedFieldsAdd("PRIVONEX", "PreparedDT", false, false);
					this.AllowedFieldsAdd("PRIVONEX", "PreparedJSONStruct", false, false);
					this.AllowedFieldsAdd("PRIVONEX", "ExcelPageYear", true, false);
					this.AllowedFieldsAdd("PRIVONEX", "ExcelColYear", true, false);
					this.AllowedFieldsAdd("PRIVONEX", "ExcelRowYear", true, false);
					this.AllowedFieldsAdd("PRIVONEX", "ExcelPageQarter", true, false);
					this.AllowedFieldsAdd("PRIVONEX", "ExcelColQarter", true, false);
					this.AllowedFieldsAdd("PRIVONEX", "ExcelRowQuarter", true, false);
					this.AllowedFieldsAdd("PRIVONEX", "ExcelPageDate", true, false);
					this.AllowedFieldsAdd("PRIVONEX", "ExcelColDate", true, false);
					this.AllowedFieldsAdd("PRIVONEX", "ExcelRowDate", true, false);
					this.AllowedFieldsAdd("PRIVONEX", "JSystemSettings", false, false);
					this.AllowedFieldsAdd("PRIVONEX", "DayOfWeek", true, false);
					this.AllowedFieldsAdd("PRIVONEX", "AutoCreate", true, false);
					this.AllowedFieldsAdd("PRIVONEX", "LastParsed", true, false);
					this.AllowedFieldsAdd("PRIVONEX", "DateProceedFrom", true, false);
					this.AllowedFieldsAdd("PRIVONEX", "ControlCode", true, false);
					this.AllowedFieldsAdd("PRIVONEX", "ReportTypeRef", true, false);
					this.AllowedFieldsAdd("PRIVONEX", "IsYearSummary", true, false);
					this.AllowedFieldsAdd("PRIVONEX", "ExcelPageMonth", true, false);
					this.AllowedFieldsAdd("PRIVONEX", "ExcelColMonth", true, false);
					this.AllowedFieldsAdd("PRIVONEX", "ExcelRowMonth", true, false);
					this.AllowedFieldsAdd("PRIVONEX", "IsAllowSubReports", true, false);
					this.AllowedFieldsAdd("PRIVONEX", "IsForceSubReports", true, false);
					this.AllowedFieldsAdd("PRIVONEX", "IsCalculated", true, false);
					this.AllowedFieldsAdd("PRIVONEX", "ActiveFrom", true, false);
					this.AllowedFieldsAdd("PRIVONEX", "ActiveTo", true, false);
					this.AllowedFieldsAdd("PRIVONEX", "PreviouseStatReport", true, false);
					this.AllowedFieldsAdd("PRIVONEX", "NextStatReport", true, false);

					// LORRANIA_REPORT_TABLE gets 15 fields. No tab control here is bound to it,
					// yet it has a row control in GetPieceRowControl and a case in GetViewColumns.
					// Twelve of its fields are view columns, leaving out Note, JSystemSettings and
					// NITTableFor.
					this.AllowedCollectionsAdd("LORRANIA_REPORT_TABLE", true, false, false, false);
					this.AllowedFieldsAdd("LORRANIA_REPORT_TABLE", "Sequence", true, false);
					this.AllowedFieldsAdd("LORRANIA_REPORT_TABLE", "Name", true, false);
					this.AllowedFieldsAdd("LORRANIA_REPORT_TABLE", "Note", true, false);
					this.AllowedFieldsAdd("LORRANIA_REPORT_TABLE", "IsActive", true, false);
					this.AllowedFieldsAdd("LORRANIA_REPORT_TABLE", "DBCode", true, false);
					this.AllowedFieldsAdd("LORRANIA_REPORT_TABLE", "HeaderExcel", true, false);
					this.AllowedFieldsAdd("LORRANIA_REPORT_TABLE", "RowExcel", true, false);
					this.AllowedFieldsAdd("LORRANIA_REPORT_TABLE", "HeaderLastExcel", true, false);
					this.AllowedFieldsAdd("LORRANIA_REPORT_TABLE", "RowLastExcel", true, false);
					this.AllowedFieldsAdd("LORRANIA_REPORT_TABLE", "JSystemSettings", false, false);
					this.AllowedFieldsAdd("LORRANIA_REPORT_TABLE", "ControlCode", true, false);
					this.AllowedFieldsAdd("LORRANIA_REPORT_TABLE", "NextTablePart", true, false);
					this.AllowedFieldsAdd("LORRANIA_REPORT_TABLE", "IsUseDataGraphOnly", true, false);
					this.AllowedFieldsAdd("LORRANIA_REPORT_TABLE", "IsAutoNIT", true, false);
					this.AllowedFieldsAdd("LORRANIA_REPORT_TABLE", "NITTableFor", true, false);

					// Twelve fields. The view and default columns show seven of them: Note,
					// Sequence, IsActive, DBCode, Name, RowType and ExcelIndex. PreferedWidths,
					// PreferedHeights, ControlCode, ControlCodeLocal and JSystemSettings are
					// registered only.
					this.AllowedCollectionsAdd("LORRANIA_REPORT_TABLE_ROW", true, false, false, false);
					this.AllowedFieldsAdd("LORRANIA_REPORT_TABLE_ROW", "Sequence", true, false);
					this.AllowedFieldsAdd("LORRANIA_REPORT_TABLE_ROW", "Name", true, false);
					this.AllowedFieldsAdd("LORRANIA_REPORT_TABLE_ROW", "Note", true, false);
					this.AllowedFieldsAdd("LORRANIA_REPORT_TABLE_ROW", "DBCode", true, false);
					this.AllowedFieldsAdd("LORRANIA_REPORT_TABLE_ROW", "IsActive", true, false);
					this.AllowedFieldsAdd("LORRANIA_REPORT_TABLE_ROW", "ExcelIndex", true, false);
					this.AllowedFieldsAdd("LORRANIA_REPORT_TABLE_ROW", "RowType", true, false);
					this.AllowedFieldsAdd("LORRANIA_REPORT_TABLE_ROW", "JSystemSettings", false, false);
					this.AllowedFieldsAdd("LORRANIA_REPORT_TABLE_ROW", "PreferedWidths", true, false);
					this.AllowedFieldsAdd("LORRANIA_REPORT_TABLE_ROW", "PreferedHeights", true, false);
					this.AllowedFieldsAdd("LORRANIA_REPORT_TABLE_ROW", "ControlCode", true, false);
					this.AllowedFieldsAdd("LORRANIA_REPORT_TABLE_ROW", "ControlCodeLocal", true, false);

					// All nine registered fields of RALDEVIK_ROW_PREV are also its default
					// columns, captioned from "_DefView" keys. It has no tab of its own and no
					// case in GetViewColumns.
					this.AllowedCollectionsAdd("RALDEVIK_ROW_PREV", true, false, false, false);
					this.AllowedFieldsAdd("RALDEVIK_ROW_PREV", "CurrentRow", true, false);
					this.AllowedFieldsAdd("RALDEVIK_ROW_PREV", "IsPrevDeleted", true, false);
					this.AllowedFieldsAdd("RALDEVIK_ROW_PREV", "CreatedDT", true, false);
					this.AllowedFieldsAdd("RALDEVIK_ROW_PREV", "CreatedByRef", true, false);
					this.AllowedFieldsAdd("RALDEVIK_ROW_PREV", "NewControleCode", true, false);
					this.AllowedFieldsAdd("RALDEVIK_ROW_PREV", "OldControleCode", true, false);
					this.AllowedFieldsAdd("RALDEVIK_ROW_PREV", "NewCode", true, false);
					this.AllowedFieldsAdd("RALDEVIK_ROW_PREV", "OldCode", true, false);
					this.AllowedFieldsAdd("RALDEVIK_ROW_PREV", "OldRow", true, false);

					// Seven fields. ExcelSheet and JSystemSettings are registered but left out of
					// both viewRALDEVIK_PIECE and the default columns. This collection has its own
					// tab.
					this.AllowedCollectionsAdd("RALDEVIK_PIECE", true, false, false, false);
					this.AllowedFieldsAdd("RALDEVIK_PIECE", "Name", true, false);
					this.AllowedFieldsAdd("RALDEVIK_PIECE", "Code", true, false);
					this.AllowedFieldsAdd("RALDEVIK_PIECE", "Note", true, false);
					this.AllowedFieldsAdd("RALDEVIK_PIECE", "IsActive", true, false);
					this.AllowedFieldsAdd("RALDEVIK_PIECE", "Sequence", true, false);
					this.AllowedFieldsAdd("RALDEVIK_PIECE", "ExcelSheet", true, false);
					this.AllowedFieldsAdd("RALDEVIK_PIECE", "JSystemSettings", false, false);

					// Fifteen fields. The view and default columns show ten of them, including
					// THData, which is registered with false as its first flag.
					this.AllowedCollectionsAdd("LORRANIA_REPORT_TABLE_HEADER", true, false, false, false);
					this.AllowedFieldsAdd("LORRANIA_REPORT_TABLE_HEADER", "Sequence", true, false);
					this.AllowedFieldsAdd("LORRANIA_REPORT_TABLE_HEADER", "Name", true, false);
					this.AllowedFieldsAdd("LORRANIA_REPORT_TABLE_HEADER", "Note", true, false);
					this.AllowedFieldsAdd("LORRANIA_REPORT_TABLE_HEADER", "IsActive", true, false);
					this.AllowedFieldsAdd("LORRANIA_REPORT_TABLE_HEADER", "DBCode", true, false);
					this.AllowedFieldsAdd("LORRANIA_REPORT_TABLE_HEADER", "ExcelIndex", true, false);
					this.AllowedFieldsAdd("LORRANIA_REPORT_TABLE_HEADER", "DataType", true, false);
					this.AllowedFieldsAdd("LORRANIA_REPORT_TABLE_HEADER", "ExcelMask", true, false);
					this.AllowedFieldsAdd("LORRANIA_REPORT_TABLE_HEADER", "HeaderType", true, false);
					// Unlike the JSystemSettings fields of the other collections, this one is
					// registered with true as the first flag.
					this.AllowedFieldsAdd("LORRANIA_REPORT_TABLE_HEADER", "JSystemSettings", true, false);
					// THData is the only field of LORRANIA_REPORT_TABLE_HEADER registered with false as
					// the first flag.
					this.AllowedFieldsAdd("LORRANIA_REPORT_TABLE_HEADER", "THData", false, false);
					this.AllowedFieldsAdd("LORRANIA_REPORT_TABLE_HEADER", "PreferedWidths", true, false);
					this.AllowedFieldsAdd("LORRANIA_REPORT_TABLE_HEADER", "PreferedHeights", true, false);
					this.AllowedFieldsAdd("LORRANIA_REPORT_TABLE_HEADER", "ControlCode", true, false);
					this.AllowedFieldsAdd("LORRANIA_REPORT_TABLE_HEADER", "ControlCodeLocal", true, false);

					// Mirrors RALDEVIK_ROW_PREV, with CurrentHeader and OldHeader in place of
					// CurrentRow and OldRow. All nine fields are also default columns.
					this.AllowedCollectionsAdd("RALDEVIK_HEADER_PREV", true, false, false, false);
					this.AllowedFieldsAdd("RALDEVIK_HEADER_PREV", "IsPrevDeleted", true, false);
					this.AllowedFieldsAdd("RALDEVIK_HEADER_PREV", "CurrentHeader", true, false);
					this.AllowedFieldsAdd("RALDEVIK_HEADER_PREV", "CreatedByRef", true, false);
					this.AllowedFieldsAdd("RALDEVIK_HEADER_PREV", "CreatedDT", true, false);
					this.AllowedFieldsAdd("RALDEVIK_HEADER_PREV", "NewControleCode", true, false);
					this.AllowedFieldsAdd("RALDEVIK_HEADER_PREV", "OldControleCode", true, false);
					this.AllowedFieldsAdd("RALDEVIK_HEADER_PREV", "NewCode", true, false);
					this.AllowedFieldsAdd("RALDEVIK_HEADER_PREV", "OldCode", true, false);
					this.AllowedFieldsAdd("RALDEVIK_HEADER_PREV", "OldHeader", true, false);

					// Four fields, all of them default columns. This collection is bound to its
					// own tab, so its rows are what the approver tab shows.
					this.AllowedCollectionsAdd("PRIVONEX_APPROVER", true, false, false, false);
					this.AllowedFieldsAdd("PRIVONEX_APPROVER", "Sequence", true, false);
					this.AllowedFieldsAdd("PRIVONEX_APPROVER", "ApproverRef", true, false);
					this.AllowedFieldsAdd("PRIVONEX_APPROVER", "IsResetApprover", true, false);
					this.AllowedFieldsAdd("PRIVONEX_APPROVER", "IsBackDRAROLIO", true, false);

					// Ten fields, named like those of RALDEVIK_TREEROWS except HeaderRef in place
					// of RowRef. Every field except JSystemSettings is a default column.
					this.AllowedCollectionsAdd("RALDEVIK_TREEHEADER", true, false, false, false);
					this.AllowedFieldsAdd("RALDEVIK_TREEHEADER", "Sequence", true, false);
					this.AllowedFieldsAdd("RALDEVIK_TREEHEADER", "HeaderRef", true, false);
					this.AllowedFieldsAdd("RALDEVIK_TREEHEADER", "LowLevelCount", true, false);
					this.AllowedFieldsAdd("RALDEVIK_TREEHEADER", "MaxLevels", true, false);
					this.AllowedFieldsAdd("RALDEVIK_TREEHEADER", "Caption", true, false);
					this.AllowedFieldsAdd("RALDEVIK_TREEHEADER", "JSystemSettings", false, false);
					this.AllowedFieldsAdd("RALDEVIK_TREEHEADER", "VMerge", true, false);
					this.AllowedFieldsAdd("RALDEVIK_TREEHEADER", "RMerge", true, false);
					this.AllowedFieldsAdd("RALDEVIK_TREEHEADER", "PreferedHeights", true, false);
					this.AllowedFieldsAdd("RALDEVIK_TREEHEADER", "PreferedWidths", true, false);

					// Six fields whose names match the first six of PRIVONEX_REF. All six are
					// default columns, though this collection has no tab here.
					this.AllowedCollectionsAdd("RALDEVIK_TABLE_DEPENDED", true, false, false, false);
					this.AllowedFieldsAdd("RALDEVIK_TABLE_DEPENDED", "StatReportRef", true, false);
					this.AllowedFieldsAdd("RALDEVIK_TABLE_DEPENDED", "IsHavePrev", true, false);
					this.AllowedFieldsAdd("RALDEVIK_TABLE_DEPENDED", "ActiveFrom", true, false);
					this.AllowedFieldsAdd("RALDEVIK_TABLE_DEPENDED", "ActiveTo", true, false);
					this.AllowedFieldsAdd("RALDEVIK_TABLE_DEPENDED", "IsChangesApplied", true, false);
					this.AllowedFieldsAdd("RALDEVIK_TABLE_DEPENDED", "ApplaiedAt", true, false);

					// Same layout as RALDEVIK_TREEHEADER, with RowRef in place of HeaderRef. Nine
					// of the ten fields are default columns, all except JSystemSettings.
					this.AllowedCollectionsAdd("RALDEVIK_TREEROWS", true, false, false, false);
					this.AllowedFieldsAdd("RALDEVIK_TREEROWS", "Sequence", true, false);
					this.AllowedFieldsAdd("RALDEVIK_TREEROWS", "RowRef", true, false);
					this.AllowedFieldsAdd("RALDEVIK_TREEROWS", "LowLevelCount", true, false);
					this.AllowedFieldsAdd("RALDEVIK_TREEROWS", "MaxLevels", true, false);
					this.AllowedFieldsAdd("RALDEVIK_TREEROWS", "Caption", true, false);
					this.AllowedFieldsAdd("RALDEVIK_TREEROWS", "JSystemSettings", false, false);
					this.AllowedFieldsAdd("RALDEVIK_TREEROWS", "VMerge", true, false);
					this.AllowedFieldsAdd("RALDEVIK_TREEROWS", "RMerge", true, false);
					this.AllowedFieldsAdd("RALDEVIK_TREEROWS", "PreferedWidths", true, false);
					this.AllowedFieldsAdd("RALDEVIK_TREEROWS", "PreferedHeights", true, false);

					// Two fields, both default columns. The collection has its own tab.
					this.AllowedCollectionsAdd("PRIVONEX_DRAROLIO", true, false, false, false);
					this.AllowedFieldsAdd("PRIVONEX_DRAROLIO", "Sequence", true, false);
					this.AllowedFieldsAdd("PRIVONEX_DRAROLIO", "DRAROLIORef", true, false);

					// Ten fields. All except JSystemSettings are default columns, captioned from
					// "IXRIFEN_RPORT_EXTRA_CELLS_DefView" keys.
					this.AllowedCollectionsAdd("IXRIFEN_RPORT_EXTRA_CELLS", true, false, false, false);
					this.AllowedFieldsAdd("IXRIFEN_RPORT_EXTRA_CELLS", "RowRef", true, false);
					this.AllowedFieldsAdd("IXRIFEN_RPORT_EXTRA_CELLS", "HeaderRef", true, false);
					this.AllowedFieldsAdd("IXRIFEN_RPORT_EXTRA_CELLS", "IsActive", true, false);
					this.AllowedFieldsAdd("IXRIFEN_RPORT_EXTRA_CELLS", "DataType", true, false);
					this.AllowedFieldsAdd("IXRIFEN_RPORT_EXTRA_CELLS", "ExcelMask", true, false);
					this.AllowedFieldsAdd("IXRIFEN_RPORT_EXTRA_CELLS", "PresetValue", true, false);
					this.AllowedFieldsAdd("IXRIFEN_RPORT_EXTRA_CELLS", "JSystemSettings", false, false);
					this.AllowedFieldsAdd("IXRIFEN_RPORT_EXTRA_CELLS", "NewRowIndex", true, false);
					this.AllowedFieldsAdd("IXRIFEN_RPORT_EXTRA_CELLS", "NewColumnIndex", true, false);
					this.AllowedFieldsAdd("IXRIFEN_RPORT_EXTRA_CELLS", "PresetDRAROLIOData", true, false);

					// Two fields, DataType and ExcelMask, names also used by the header and
					// extra-cell collections. It has its own tab.
					this.AllowedCollectionsAdd("IXRIFEN_STATREPORT_MASK", true, false, false, false);
					this.AllowedFieldsAdd("IXRIFEN_STATREPORT_MASK", "DataType", true, false);
					this.AllowedFieldsAdd("IXRIFEN_STATREPORT_MASK", "ExcelMask", true, false);

					// Six fields. The default columns leave out Note and JSystemSettings and keep
					// HeaderRef, RowRef, IsActive and PresetValue.
					this.AllowedCollectionsAdd("RALDEVIK_CELL_COMMENT", true, false, false, false);
					this.AllowedFieldsAdd("RALDEVIK_CELL_COMMENT", "HeaderRef", true, false);
					this.AllowedFieldsAdd("RALDEVIK_CELL_COMMENT", "RowRef", true, false);
					this.AllowedFieldsAdd("RALDEVIK_CELL_COMMENT", "IsActive", true, false);
					this.AllowedFieldsAdd("RALDEVIK_CELL_COMMENT", "Note", true, false);
					this.AllowedFieldsAdd("RALDEVIK_CELL_COMMENT", "PresetValue", true, false);
					this.AllowedFieldsAdd("RALDEVIK_CELL_COMMENT", "JSystemSettings", false, false);

					// Three fields, all of them default columns. The collection is shown on its
					// own tab.
					this.AllowedCollectionsAdd("PRIVONEX_MLOG", true, false, false, false);
					this.AllowedFieldsAdd("PRIVONEX_MLOG", "FLDCreatedDT", true, false);
					this.AllowedFieldsAdd("PRIVONEX_MLOG", "CreatedByRefAcc", true, false);
					this.AllowedFieldsAdd("PRIVONEX_MLOG", "Log", true, false);

					// Ten fields. TheComment is the only one left out of the default columns.
					this.AllowedCollectionsAdd("RALDEVIK_TABLE_PREV", true, false, false, false);
					this.AllowedFieldsAdd("RALDEVIK_TABLE_PREV", "CreatedByRef", true, false);
					this.AllowedFieldsAdd("RALDEVIK_TABLE_PREV", "CreatedDT", true, false);
					this.AllowedFieldsAdd("RALDEVIK_TABLE_PREV", "NewControleCode", true, false);
					this.AllowedFieldsAdd("RALDEVIK_TABLE_PREV", "PreviouseTable", true, false);
					this.AllowedFieldsAdd("RALDEVIK_TABLE_PREV", "TheComment", true, false);
					this.AllowedFieldsAdd("RALDEVIK_TABLE_PREV", "OldPieceCode", true, false);
					this.AllowedFieldsAdd("RALDEVIK_TABLE_PREV", "NewPieceCode", true, false);
					this.AllowedFieldsAdd("RALDEVIK_TABLE_PREV", "OldControleCode", true, false);
					this.AllowedFieldsAdd("RALDEVIK_TABLE_PREV", "OldTableCode", true, false);
					this.AllowedFieldsAdd("RALDEVIK_TABLE_PREV", "NewCodeTable", true, false);

					// PRIVONEX_JRNL is registered without any fields. GetDefaultColumns
					// likewise adds nothing for it beyond the common columns.
					this.AllowedCollectionsAdd("PRIVONEX_JRNL", true, false, false, false);

					// Ten fields. The view and default columns show only DateFrom, DateTo,
					// CreatedByRef and CreatedDT, so none of the prepared JSON fields or ExcelFile
					// appear in lists.
					this.AllowedCollectionsAdd("PRIVONEX_HISTORY", true, false, false, false);
					this.AllowedFieldsAdd("PRIVONEX_HISTORY", "CreatedByRef", true, false);
					this.AllowedFieldsAdd("PRIVONEX_HISTORY", "CreatedDT", true, false);
					this.AllowedFieldsAdd("PRIVONEX_HISTORY", "DateFrom", true, false);
					this.AllowedFieldsAdd("PRIVONEX_HISTORY", "DateTo", true, false);
					this.AllowedFieldsAdd("PRIVONEX_HISTORY", "PreparedJSONReport", false, false);
					this.AllowedFieldsAdd("PRIVONEX_HISTORY", "PreparedJSONStruct", false, false);
					this.AllowedFieldsAdd("PRIVONEX_HISTORY", "PreparedJSONRules", false, false);
					// PreparedJSONMethodics and PreparedJSONControles are registered with true,
					// while the other three PreparedJSON fields of the history use false.
					this.AllowedFieldsAdd("PRIVONEX_HISTORY", "PreparedJSONMethodics", true, false);
					this.AllowedFieldsAdd("PRIVONEX_HISTORY", "PreparedJSONControles", true, false);
					this.AllowedFieldsAdd("PRIVONEX_HISTORY", "ExcelFile", true, false);

					// Fourteen fields, each of them also a default column in the same order. The
					// collection has its own tab.
					this.AllowedCollectionsAdd("PRIVONEX_REF", true, false, false, false);
					this.AllowedFieldsAdd("PRIVONEX_REF", "StatReportRef", true, false);
					this.AllowedFieldsAdd("PRIVONEX_REF", "IsHavePrev", true, false);
					this.AllowedFieldsAdd("PRIVONEX_REF", "ActiveFrom", true, false);
					this.AllowedFieldsAdd("PRIVONEX_REF", "ActiveTo", true, false);
					this.AllowedFieldsAdd("PRIVONEX_REF", "IsChangesApplied", true, false);
					this.AllowedFieldsAdd("PRIVONEX_REF", "ApplaiedAt", true, false);
					this.AllowedFieldsAdd("PRIVONEX_REF", "IsHaveToChange", true, false);
					this.AllowedFieldsAdd("PRIVONEX_REF", "IsFormulaDepends", true, false);
					this.AllowedFieldsAdd("PRIVONEX_REF", "IsControleDepends", true, false);
					this.AllowedFieldsAdd("PRIVONEX_REF", "IsMethodicDepends", true, false);
					this.AllowedFieldsAdd("PRIVONEX_REF", "IsCopyPrepared", true, false);
					this.AllowedFieldsAdd("PRIVONEX_REF", "NewStatReportRef", true, false);
					this.AllowedFieldsAdd("PRIVONEX_REF", "CopyStatReportDate", true, false);
					this.AllowedFieldsAdd("PRIVONEX_REF", "IsForceCreateCopy", true, false);

					// PRIVONEX_DTABLES is the only collection registered with all four
					// flags true. Every other collection sets only the first.
					this.AllowedCollectionsAdd("PRIVONEX_DTABLES",true, true , true , true  );
					// Six fields. The default columns list five of them and leave out TheComment.
					this.AllowedFieldsAdd("PRIVONEX_DTABLES", "CreatedByRef", true, false);
					this.AllowedFieldsAdd("PRIVONEX_DTABLES", "CreatedDT", true, false);
					this.AllowedFieldsAdd("PRIVONEX_DTABLES", "PreviouseTable", true, false);
					this.AllowedFieldsAdd("PRIVONEX_DTABLES", "ControleCode", true, false);
					this.AllowedFieldsAdd("PRIVONEX_DTABLES", "TheComment", true, false);
					this.AllowedFieldsAdd("PRIVONEX_DTABLES", "OldPieceCode", true, false);

					// Each tab control gets its collection and the tree-list mode that matches
					// readOnly. It then reports selections to Common_OnItemSelect, which builds
					// the action buttons.
					control_PRIVONEX.Init(guiManager, document_typed.PRIVONEXCollection,	this,readOnly, true); control_PRIVONEX.OnItemSelect += new ActiveItemHandler(Common_OnItemSelect);
					// Every tab below is bound the same way. A collection that gets a tab needs
					// its own Init line and OnItemSelect hookup here, or its tab stays empty and
					// sends no selections.
					control_RALDEVIK_PIECE.Init(guiManager, document_typed.RALDEVIK_PIECECollection,	this,readOnly, true); control_RALDEVIK_PIECE.OnItemSelect += new ActiveItemHandler(Common_OnItemSelect);
					control_PRIVONEX_APPROVER.Init(guiManager, document_typed.PRIVONEX_APPROVERCollection,	this,readOnly, true); control_PRIVONEX_APPROVER.OnItemSelect += new ActiveItemHandler(Common_OnItemSelect);
					control_PRIVONEX_DRAROLIO.Init(guiManager, document_typed.PRIVONEX_DRAROLIOCollection,	this,readOnly, true); control_PRIVONEX_DRAROLIO.OnItemSelect += new ActiveItemHandler(Common_OnItemSelect);
					control_IXRIFEN_STATREPORT_MASK.Init(guiManager, document_typed.IXRIFEN_STATREPORT_MASKCollection,	this,readOnly, true); control_IXRIFEN_STATREPORT_MASK.OnItemSelect += new ActiveItemHandler(Common_OnItemSelect);
					control_PRIVONEX_MLOG.Init(guiManager, document_typed.PRIVONEX_MLOGCollection,	this,readOnly, true); control_PRIVONEX_MLOG.OnItemSelect += new ActiveItemHandler(Common_OnItemSelect);
					control_PRIVONEX_JRNL.Init(guiManager, document_typed.PRIVONEX_JRNLCollection,	this,readOnly, true); control_PRIVONEX_JRNL.OnItemSelect += new ActiveItemHandler(Common_OnItemSelect);
					control_PRIVONEX_HISTORY.Init(guiManager, document_typed.PRIVONEX_HISTORYCollection,	this,readOnly, true); control_PRIVONEX_HISTORY.OnItemSelect += new ActiveItemHandler(Common_OnItemSelect);
					control_PRIVONEX_REF.Init(guiManager, document_typed.PRIVONEX_REFCollection,	this,readOnly, true); control_PRIVONEX_REF.OnItemSelect += new ActiveItemHandler(Common_OnItemSelect);
					// The DTABLES control is the only one initialised with the plain readOnly flag
					// instead of a tree-list mode.
					control_PRIVONEX_DTABLES.Init(guiManager, document_typed.PRIVONEX_DTABLESCollection,	this,readOnly, true); control_PRIVONEX_DTABLES.OnItemSelect += new ActiveItemHandler(Common_OnItemSelect);
					// The document control gets the untyped document argument and the effective
					// readOnly. It sits on tabPageDocument, which is not on the tab control until
					// Properties is checked.
					documentControlMain.Init(guiManager, document, readOnly);

					// The status control takes the document before the manager, the reverse of the
					// order used by the other Init calls.
					documentStatusControlPRIVONEX.Init(document, guiManager, readOnly);

					// Both status events are hooked here, so from now on any status change passes
					// the close listeners first and ends with OnClose.
					document_.OnBeforeStatusChange += new BELLERIA.BLL.Document.Events.DocumentStatusCancelEvent(document__OnBeforeStatusChange);
					document_.OnStatusChange += new BELLERIA.BLL.Document.Events.DocumentStatusEvent(document__OnStatusChange);

					// Only the first tab's data is shown during Init. The other tabs show their
					// data when entered or clicked.
					control_PRIVONEX.ShowData();

					((IControlLocalizable)this).Localize(new LocalizeParameters(Application.CurrentCulture, true, true, false));

                    // Runs after the tab controls, the document control and the status control are
                    // initialised. The rights therefore narrow whatever Enabled state those steps
                    // left, and no later step in Init can re-enable a button they turned off.
                    AlignButtons();

					// In design mode, the CustomObject lookup and the whole font change are
					// skipped.
					if (!DesignMode)
					{
						/// Определяем, нужно ли утолщить шрифт для соновных вкладок документа.
						bool b_biggerfonttabs = false;
						// A null result leaves the tabs at normal size. Any non-null value is cast
						// to bool, so a value of another type throws InvalidCastException here.
						// That happens after the tabs are initialised and before OnOpen is raised.
						object o_biggerfonttabs = manager_.CustomObject("BigTabsInDocument");
						if (o_biggerfonttabs != null)
						{
							if ((bool)o_biggerfonttabs)
							{
								b_biggerfonttabs = true;
							}
						}

						// Font is an ambient property in Windows Forms: a child without a font of
						// its own shows its parent's. Each tab content control's font is read
						// here, before the tab control's font changes. Read afterwards, it would
						// already return the doubled size.
						Font initfont_control_PRIVONEX = null;
						Font initfont_control_RALDEVIK_PIECE = null;
						Font initfont_control_PRIVONEX_APPROVER = null;
						Font initfont_control_PRIVONEX_DRAROLIO = null;
						Font initfont_control_IXRIFEN_STATREPORT_MASK = null;
						Font initfont_control_PRIVONEX_MLOG = null;
						Font initfont_control_PRIVONEX_JRNL = null;
						Font initfont_control_PRIVONEX_HISTORY = null;
						Font initfont_control_PRIVONEX_REF = null;
						Font initfont_control_PRIVONEX_DTABLES = null;
						// Without the flag, every saved font stays null and no font is touched, so
						// the tabs keep their designer and inherited fonts.
						if (b_biggerfonttabs)
						{
							initfont_control_PRIVONEX = control_PRIVONEX.Font;
							initfont_control_RALDEVIK_PIECE = control_RALDEVIK_PIECE.Font;
							initfont_control_PRIVONEX_APPROVER = control_PRIVONEX_APPROVER.Font;
							initfont_control_PRIVONEX_DRAROLIO = control_PRIVONEX_DRAROLIO.Font;
							initfont_control_IXRIFEN_STATREPORT_MASK = control_IXRIFEN_STATREPORT_MASK.Font;
							initfont_control_PRIVONEX_MLOG = control_PRIVONEX_MLOG.Font;
							initfont_control_PRIVONEX_JRNL = control_PRIVONEX_JRNL.Font;
							initfont_control_PRIVONEX_HISTORY = control_PRIVONEX_HISTORY.Font;
							initfont_control_PRIVONEX_REF = control_PRIVONEX_REF.Font;
							initfont_control_PRIVONEX_DTABLES = control_PRIVONEX_DTABLES.Font;
							// Doubles only the tab headers. For example, a 9pt tab font becomes
							// 18pt with the same family and style.
							tabControlPRIVONEX.Font = new Font(tabControlPRIVONEX.Font.FontFamily, tabControlPRIVONEX.Font.Size * 2, tabControlPRIVONEX.Font.Style);
							// Assigning the saved fonts back gives each child an explicit font, so
							// the grids inside the tabs keep their original size. Without these
							// assignments, the contents of every tab would double along with the
							// headers.
							control_PRIVONEX.Font = initfont_control_PRIVONEX;
							control_RALDEVIK_PIECE.Font = initfont_control_RALDEVIK_PIECE;
							control_PRIVONEX_APPROVER.Font = initfont_control_PRIVONEX_APPROVER;
							control_PRIVONEX_DRAROLIO.Font = initfont_control_PRIVONEX_DRAROLIO;
							control_IXRIFEN_STATREPORT_MASK.Font = initfont_control_IXRIFEN_STATREPORT_MASK;
							control_PRIVONEX_MLOG.Font = initfont_control_PRIVONEX_MLOG;
							control_PRIVONEX_JRNL.Font = initfont_control_PRIVONEX_JRNL;
							control_PRIVONEX_HISTORY.Font = initfont_control_PRIVONEX_HISTORY;
							control_PRIVONEX_REF.Font = initfont_control_PRIVONEX_REF;
							control_PRIVONEX_DTABLES.Font = initfont_control_PRIVONEX_DTABLES;
						}
					}

					// OnOpen is raised last, once the tabs, localisation, toolbar rights and tab
					// fonts are in place.
					Rise_OnOpen(new BELLERIA.BLL.Document.Events.DocumentArgs(document_));
				}
				else
				{
					// A document of another type leaves the control uninitialised. The rights and
					// icons set above remain.
					initialized_ = false;
				}
			}
		}

		private void document__OnBeforeStatusChange(object sender, BELLERIA.BLL.Document.Events.DocumentStatusCancelArgs e)
		{
			// A status change that is already cancelled and is not a closing change needs no
			// check. Any other status change is treated as closing the screen. OnBeforeClose
			// listeners are asked, and their veto cancels the status change itself, with any
			// non-blank Reason shown.
			if (e.Cancel && !e.Close) return;
			BELLERIA.BLL.Document.Events.DocumentCancelArgs _ev = new BELLERIA.BLL.Document.Events.DocumentCancelArgs(document_);
			Rise_OnBeforeClose(_ev);
			if (_ev.Cancel)
			{
				if (!String.IsNullOrWhiteSpace(_ev.Reason))
				{
					MessageBox.Show(_ev.Reason);
				}
				// Cancel is only ever set to true here. A change that every listener allows keeps
				// whatever Cancel value it arrived with.
				e.Cancel = true;
			}
		}

		private void document__OnStatusChange(object sender, BELLERIA.BLL.Document.Events.DocumentStatusArgs e)
		{
			// Every completed status change raises OnClose for this screen.
			Rise_OnClose(new BELLERIA.BLL.Document.Events.DocumentArgs(document_));
		}

		/// <summary>
		/// Selection events from every tab arrive here. They decide which action buttons follow the
		/// fixed toolbar items.
		/// </summary>
		protected void Common_OnItemSelect(object sender, ActiveItemArgument e)
		{
			// ActionType picks the handler. ActionObject is cast without a type check, so it must
			// be of the type that ActionType names, or an InvalidCastException follows.
			switch (e.ActionType)
			{
				case ActiveItemArgument.ActiveItemType.IDocumentControl:
					// SetDocumentControl is empty, so selecting the document keeps any row or
					// collection buttons already on the toolbar.
					SetDocumentControl();
					break;
				case ActiveItemArgument.ActiveItemType.IRowCollectionControl:
					// A null ActionObject casts to null and reaches SetRowCollection(null), which
					// removes all action buttons and forgets the collection and the row.
					IRowCollectionControl _rcc = (IRowCollectionControl)e.ActionObject;
					SetRowCollection(_rcc);
					// DoEvents runs pending window messages, such as painting the new buttons,
					// before this handler returns. Other handlers, including another selection,
					// can run during this call.
					Application.DoEvents();					
					break;
				case ActiveItemArgument.ActiveItemType.IRowControl:
					// As with collections, a null ActionObject reaches SetRow(null), which removes
					// the action buttons and forgets the row.
					IRowControl _rc = (IRowControl)e.ActionObject;
					SetRow(_rc);
					// Same message pumping as for a collection selection, with the same chance of
					// other handlers running first.
					Application.DoEvents();					
					break;
				case ActiveItemArgument.ActiveItemType.none:
				default:
					// none and any unlisted value remove the action buttons but leave last_row and
					// last_row_collection as they were.
					clearToolTip();
					break;
			}
		}

		/// <summary>
		/// Rows of the same type share one set of action buttons. The buttons are built only when
		/// the selected row's type differs from the last row's type, and IsActivate is evaluated
		/// only at that moment. Selecting another row of the same type keeps the buttons and
		/// visibility computed for the first row. A null control removes the buttons and forgets
		/// the row.
		/// </summary>
		private void SetRow(IRowControl row_control)
		{
			if (row_control == null)
			{
				clearToolTip();
				last_row = null;
				last_row_control = null;
				return;
			}

			// Buttons left by a selected collection are removed once a row is selected, and the
			// collection is forgotten.
			if (last_row_collection != null)
				clearToolTip();

			// Cleared even when no buttons were removed above, so the next collection selection
			// never takes the early return in SetRowCollection and always rebuilds its buttons.
			last_row_collection = null;
			last_row_collection_control = null;

			// Switching to a row of a different type removes the previous type's buttons before
			// the new ones are added.
			if (last_row != null)
				if (last_row.TypeName != row_control.Row.TypeName)
				{
					clearToolTip();
					last_row_collection = null;
				}

			// With no row actions registered, the method returns before last_row is updated, so
			// last_row and last_row_control keep their earlier values.
			if (action_row.Count == 0)
				return;

			// Example: rows R1 and R2 of type A and R3 of type B. Selecting R1 adds A's buttons
			// from index 11. R2 adds nothing and only becomes last_row. R3 clears them and adds
			// B's. A type missing from action_row adds no buttons but still becomes last_row.
			if (action_row.ContainsKey(row_control.Row.TypeName) && (last_row == null || (last_row.TypeName != row_control.Row.TypeName)))
				foreach (IGUIRowAction _action in action_row[row_control.Row.TypeName])
				{
					// Add(text, image) appends after the fixed items. Name becomes the item text,
					// but with DisplayStyle set to Image only the icon shows, and Caption serves
					// as the tooltip.
					ToolStripItem item = toolStrip1.Items.Add(_action.Name, _action.GetIcon());
					item.ToolTipText = _action.Caption;
					item.DisplayStyle = ToolStripItemDisplayStyle.Image;
					item.Tag = _action;
					// All row buttons share one handler, which finds its action from Tag at click
					// time. clearToolTip detaches this handler when it removes the button.
					item.Click += new System.EventHandler(this.rowAction_item_Click);
					// Actions that do not apply to this row are still added, but hidden, so the
					// toolbar keeps one button per registered action.
					if ( !_action.IsActivate(row_control.Row, row_control) )
					{
						item.Visible = false;
					}
				}

			// Stored after the buttons are built, so the type comparison above always compares
			// against the previously selected row.
			last_row = row_control.Row;
			last_row_control = row_control;
		}

		/// <summary>
		/// Action buttons carry their action in Tag, and a button without one does nothing.
		/// DialogStyle is cleared before Init, and an action that sets CloseEvent closes the screen
		/// through the Close button's path, where OnBeforeClose can still stop it.
		/// </summary>
		private void documentAction_item_Click(object sender, EventArgs e)
		{
			ToolStripItem _item = (ToolStripItem)sender;
			IGUIDocumentAction _action = (IGUIDocumentAction)_item.Tag;
			if (_action == null)
				return;

			_action.DialogStyle = false;
			// Actions get the Document property and readOnly_, which Init may have forced to true
			// when write rights were missing.
			_action.Init(guiManager_, manager_, Document, this, readOnly_);
			_action.RunAction();

			if (_action.CloseEvent)
			{
				toolStripButtonClose_Click(this, new EventArgs());
			}
		}

		/// <summary>
		/// Collection actions receive the last selected collection and its control, with null in
		/// place of a row.
		/// </summary>
		private void rowCollectionAction_item_Click(object sender, EventArgs e)
		{
			ToolStripItem _item = (ToolStripItem)sender;
			// The cast assumes Tag holds a collection action. Only SetRowCollection puts items
			// with this handler on the toolbar.
			IGUIRowCollectionAction _action = (IGUIRowCollectionAction)_item.Tag;
			if (_action == null)
				return;

			_action.DialogStyle = false;
			// last_row_collection and its control are the values SetRowCollection stored.
			// Re-selecting the same collection returns early there and leaves the stored control
			// unchanged.
			_action.Init(guiManager_, manager_, last_row_collection, null, last_row_collection_control, readOnly_);
			_action.RunAction();

			if (_action.CloseEvent)
			{
				// The Close path asks OnBeforeClose, so an action that asks to close can still be
				// vetoed, and the screen then stays open.
				toolStripButtonClose_Click(this, new EventArgs());
			}
		}

		/// <summary>
		/// Row actions receive the last selected row and its control, as remembered by SetRow.
		/// </summary>
		private void rowAction_item_Click(object sender, EventArgs e)
		{
			ToolStripItem _item = (ToolStripItem)sender;
			// Tag is cast before the null check, so a Tag of another type throws
			// InvalidCastException instead of returning quietly.
			IGUIRowAction _action = (IGUIRowAction)_item.Tag;
			if (_action == null)
				return;

			_action.DialogStyle = false;
			// last_row and last_row_control come from SetRow, so the action runs on the row
			// selected last, even when its buttons were built and their visibility decided for an
			// earlier row of the same type.
			_action.Init(guiManager_, manager_, last_row, last_row_control, readOnly_);
			_action.RunAction();

			if (_action.CloseEvent)
			{
				toolStripButtonClose_Click(this, new EventArgs());
			}
		}

		/// <summary>
		/// Removes items from the end until only the fixed designer items remain. Only row action
		/// buttons have their Click handler detached before removal.
		/// </summary>
		private void clearToolTip()
		{
			// Example: with 11 fixed items and three action buttons, Count is 14. The loop removes
			// indices 13, 12 and 11 and stops once Count is 11.
			while (toolStrip1.Items.Count > toolStripItemsCount)
			{
				ToolStripItem item = toolStrip1.Items[toolStrip1.Items.Count - 1];
				if (item.Tag is IGUIRowAction)
				{
					item.Click -= new System.EventHandler(this.rowAction_item_Click);
				}
				toolStrip1.Items.Remove(item);
			}
		}

		/// <summary>
		/// Re-selecting the same collection, compared with Equals, returns at once and keeps its
		/// buttons. A different collection removes the old buttons first. A null control removes
		/// every action button and forgets both the collection and the row.
		/// </summary>
		private void SetRowCollection(IRowCollectionControl row_collection_control)
		{
			if (row_collection_control == null)
			{
				clearToolTip();
				last_row_collection = null;
				last_row = null;
				return;
			}

			// Equals decides whether this is the same collection. For a collection type that does
			// not override Equals, this means the same object.
			if (last_row_collection != null)
				if (!last_row_collection.Equals(row_collection_control.RowCollection))
				{
					clearToolTip();
					last_row_collection = null;
				}
				else
					return;

			// Selecting a collection forgets the selected row, so a later row selection is treated
			// as a new row type.
			if (last_row != null)
				clearToolTip();
			last_row = null;
			last_row_collection = row_collection_control.RowCollection;
			last_row_collection_control = row_collection_control;

			// With no collection actions registered, the collection and its control are still
			// remembered, unlike SetRow, which returns before storing the row.
			if (action_rowcollection.Count == 0)
				return;

			// The action list is looked up by the control's TypeName, while the stored collection
			// comes from its RowCollection property.
			if (action_rowcollection.ContainsKey(row_collection_control.TypeName))
				foreach (IGUIRowCollectionAction _action in action_rowcollection[row_collection_control.TypeName])
				{
					// As in SetRow, Name is the item text and Caption the tooltip, with only the
					// icon shown.
					ToolStripItem item = toolStrip1.Items.Add(_action.Name, _action.GetIcon());
					item.ToolTipText = _action.Caption;
					item.DisplayStyle = ToolStripItemDisplayStyle.Image;
					item.Tag = _action;
					item.Click += new System.EventHandler(this.rowCollectionAction_item_Click);
					// As with rows, actions that do not apply to the collection are added hidden
					// rather than left out.
					if (!_action.IsActivate(row_collection_control.RowCollection, row_collection_control))
					{
						item.Visible = false;
					}
				}
		}

		/// <summary>
		/// Selecting the document itself leaves the toolbar unchanged.
		/// </summary>
		private void SetDocumentControl()
		{
		}

		/// <summary>
		/// Each flag stops a nested call of its tab's Enter handler that arrives while ShowData for
		/// that tab is still running. The flag is cleared at the end of every call, so the next
		/// entry refreshes again.
		/// </summary>
		private bool in_tabPagePRIVONEX_Enter = false;
		private bool in_tabPageRALDEVIK_PIECE_Enter = false;
		private bool in_tabPagePRIVONEX_APPROVER_Enter = false;
		private bool in_tabPagePRIVONEX_DRAROLIO_Enter = false;
		private bool in_tabPageIXRIFEN_STATREPORT_MASK_Enter = false;
		private bool in_tabPagePRIVONEX_MLOG_Enter = false;
		private bool in_tabPagePRIVONEX_JRNL_Enter = false;
		private bool in_tabPagePRIVONEX_HISTORY_Enter = false;
		private bool in_tabPagePRIVONEX_REF_Enter = false;
		private bool in_tabPagePRIVONEX_DTABLES_Enter = false;

		private void tabPagePRIVONEX_Enter(object sender, EventArgs e)
		{
			if (!in_tabPagePRIVONEX_Enter)
			{
				in_tabPagePRIVONEX_Enter = true;

				// Entering a tab first removes the row and collection action buttons of the
				// previous tab, so no action stays bound to a row of another tab.
				SetRow(null);
				SetRowCollection(null);

				// ShowData(true) reloads the page on every entry. Init uses the parameterless
				// ShowData, and only for this first page.
				control_PRIVONEX.ShowData(true);
			}
			in_tabPagePRIVONEX_Enter = false;
		}

		private void tabPageRALDEVIK_PIECE_Enter(object sender, EventArgs e)
		{
			if (!in_tabPageRALDEVIK_PIECE_Enter)
			{
				in_tabPageRALDEVIK_PIECE_Enter = true;

				SetRow(null);
				SetRowCollection(null);

				control_RALDEVIK_PIECE.ShowData(true);
			}
			in_tabPageRALDEVIK_PIECE_Enter = false;
		}

		private void tabPagePRIVONEX_APPROVER_Enter(object sender, EventArgs e)
		{
			if (!in_tabPagePRIVONEX_APPROVER_Enter)
			{
				in_tabPagePRIVONEX_APPROVER_Enter = true;

				SetRow(null);
				SetRowCollection(null);

				control_PRIVONEX_APPROVER.ShowData(true);
			}
			in_tabPagePRIVONEX_APPROVER_Enter = false;
		}

		private void tabPagePRIVONEX_DRAROLIO_Enter(object sender, EventArgs e)
		{
			if (!in_tabPagePRIVONEX_DRAROLIO_Enter)
			{
				in_tabPagePRIVONEX_DRAROLIO_Enter = true;

				SetRow(null);
				SetRowCollection(null);

				control_PRIVONEX_DRAROLIO.ShowData(true);
			}
			in_tabPagePRIVONEX_DRAROLIO_Enter = false;
		}

		private void tabPageIXRIFEN_STATREPORT_MASK_Enter(object sender, EventArgs e)
		{
			if (!in_tabPageIXRIFEN_STATREPORT_MASK_Enter)
			{
				in_tabPageIXRIFEN_STATREPORT_MASK_Enter = true;

				SetRow(null);
				SetRowCollection(null);

				control_IXRIFEN_STATREPORT_MASK.ShowData(true);
			}
			in_tabPageIXRIFEN_STATREPORT_MASK_Enter = false;
		}

		private void tabPagePRIVONEX_MLOG_Enter(object sender, EventArgs e)
		{
			if (!in_tabPagePRIVONEX_MLOG_Enter)
			{
				in_tabPagePRIVONEX_MLOG_Enter = true;

				SetRow(null);
				SetRowCollection(null);

				control_PRIVONEX_MLOG.ShowData(true);
			}
			in_tabPagePRIVONEX_MLOG_Enter = false;
		}

		private void tabPagePRIVONEX_JRNL_Enter(object sender, EventArgs e)
		{
			if (!in_tabPagePRIVONEX_JRNL_Enter)
			{
				in_tabPagePRIVONEX_JRNL_Enter = true;

				SetRow(null);
				SetRowCollection(null);

				control_PRIVONEX_JRNL.ShowData(true);
			}
			in_tabPagePRIVONEX_JRNL_Enter = false;
		}

		private void tabPagePRIVONEX_HISTORY_Enter(object sender, EventArgs e)
		{
			if (!in_tabPagePRIVONEX_HISTORY_Enter)
			{
				in_tabPagePRIVONEX_HISTORY_Enter = true;

				SetRow(null);
				SetRowCollection(null);

				control_PRIVONEX_HISTORY.ShowData(true);
			}
			in_tabPagePRIVONEX_HISTORY_Enter = false;
		}

		private void tabPagePRIVONEX_REF_Enter(object sender, EventArgs e)
		{
			if (!in_tabPagePRIVONEX_REF_Enter)
			{
				in_tabPagePRIVONEX_REF_Enter = true;

				SetRow(null);
				SetRowCollection(null);

				control_PRIVONEX_REF.ShowData(true);
			}
			in_tabPagePRIVONEX_REF_Enter = false;
		}

		private void tabPagePRIVONEX_DTABLES_Enter(object sender, EventArgs e)
		{
			if (!in_tabPagePRIVONEX_DTABLES_Enter)
			{
				in_tabPagePRIVONEX_DTABLES_Enter = true;

				SetRow(null);
				SetRowCollection(null);

				control_PRIVONEX_DTABLES.ShowData(true);
			}
			in_tabPagePRIVONEX_DTABLES_Enter = false;
		}

		/// <summary>
		/// Save goes through OnBeforeSave first, and a veto with a non-blank Reason is shown and
		/// stops the save. OnSave is raised only when document_.Save() returns true.
		/// </summary>
		private void documentControlMain_OnSave(object sender, CancelEventArgs e)
		{
			BELLERIA.BLL.Document.Events.DocumentCancelArgs _ev = new BELLERIA.BLL.Document.Events.DocumentCancelArgs(document_);
			Rise_OnBeforeSave(_ev);
			if (_ev.Cancel)
			{
				if (!String.IsNullOrWhiteSpace(_ev.Reason))
				{
					MessageBox.Show(_ev.Reason);
				}
				return;
			}

			// A false result from Save raises no event and shows no message here.
			if (document_.Save())
			{
				Rise_OnSave(new BELLERIA.BLL.Document.Events.DocumentArgs(document_));
			}
		}

		/// <summary>
		/// Delete asks OnBeforeDelete listeners, then asks the user with the document's Summary
		/// inserted into the message. OnDelete is raised only when the manager reports that the
		/// deletion succeeded.
		/// </summary>
		private void toolStripButtonDelete_Click(object sender, EventArgs e)
		{
			BELLERIA.BLL.Document.Events.DocumentCancelArgs _ev = new BELLERIA.BLL.Document.Events.DocumentCancelArgs(document_);
			Rise_OnBeforeDelete(_ev);
			if (_ev.Cancel)
			{
				if (!String.IsNullOrWhiteSpace(_ev.Reason))
				{
					MessageBox.Show(_ev.Reason);
				}
				return;
			}

			// MESSAGE_DELETE is a format string with the document's Summary as {0}. For a template
			// "Delete {0}?" and the summary "F-12", the user sees "Delete F-12?". Only No returns;
			// Yes continues to the deletion.
			if (MessageBox.Show(String.Format(BELLERIA.Resources.FD.GUI.Win.Objects.Resource.MESSAGE_DELETE, document_.Summary), BELLERIA.Resources.FD.GUI.Win.Objects.Resource.CAPTION_DELETE, MessageBoxButtons.YesNo) == DialogResult.No)
				return;

			// Deletion goes through the manager by type name and document ID. The screen is not
			// closed here, and a failed deletion raises nothing.
			if (manager_.DocumentDelete(document_.TypeName, document_.DocumentID))
			{
				Rise_OnDelete(new BELLERIA.BLL.Document.Events.DocumentArgs(document_));
			}
		}

		/// <summary>
		/// Close only raises the events; the hosting form is not closed here. Action buttons whose
		/// action sets CloseEvent use this same path.
		/// </summary>
		private void toolStripButtonClose_Click(object sender, EventArgs e)
		{
			BELLERIA.BLL.Document.Events.DocumentCancelArgs _ev = new BELLERIA.BLL.Document.Events.DocumentCancelArgs(document_);
			Rise_OnBeforeClose(_ev);
			if (_ev.Cancel)
			{
				if (!String.IsNullOrWhiteSpace(_ev.Reason))
				{
					MessageBox.Show(_ev.Reason);
				}
				return;
			}

			Rise_OnClose(new BELLERIA.BLL.Document.Events.DocumentArgs(document_));
		}

		private void toolStripButtonProperty_Click(object sender, EventArgs e)
		{
			// The Document tab is not among the designer's tab pages. Because CheckOnClick is set,
			// Checked already holds the new state when Click runs. When checked, the tab is
			// inserted at index 0 and selected; when unchecked, it is removed again.
			if (toolStripButtonProperty.Checked)
			{
				// Inserting at 0 moves the ten designer pages one place to the right, and
				// selecting index 0 brings the Document tab to the front.
				tabControlPRIVONEX.TabPages.Insert(0, tabPageDocument);
				tabControlPRIVONEX.SelectedIndex = 0;
			}
			else
			{
				tabControlPRIVONEX.TabPages.Remove(tabPageDocument);
			}
		}

		/// <summary>
		/// Reached from the XML button, which AlignButtons disables without read rights. It
		/// suggests a name, loads the whole document and writes it as XML.
		/// </summary>
		private void toolStripButtonXMLExport_Click(object sender, EventArgs e)
		{
			// With AddExtension and DefaultExt set, ".xml" is appended when the name the user
			// types has no extension.
			saveFileDialogMain.AddExtension = true;
			saveFileDialogMain.DefaultExt = "xml";
			saveFileDialogMain.Filter = BELLERIA.Resources.FD.GUI.Win.Objects.Resource.CAPTION_XML_FILES + " (*.xml)|*.xml";
			saveFileDialogMain.CreatePrompt = false;
			saveFileDialogMain.OverwritePrompt = true;
			saveFileDialogMain.CheckPathExists = true;
			// The suggested file name joins TypeName and DocumentID. For TypeName T and DocumentID
			// 42 it is "T_42.xml".
			saveFileDialogMain.FileName = Document.TypeName + "_" + Document.DocumentID.ToString() + ".xml";
			// Cancelling the dialog loads nothing and writes nothing.
			if (saveFileDialogMain.ShowDialog() == DialogResult.OK)
			{
				try
				{
					// LoadAll runs before writing, so the XML is taken from the fully loaded
					// document. Any exception from loading or writing is shown as a message, and
					// the screen stays open.
					this.document_typed.LoadAll();
					Document.SaveXML(saveFileDialogMain.FileName);
				}
				catch (Exception err)
				{
					MessageBox.Show(err.Message);
				}
			}
		}

		/// <summary>
		/// Renders the report to Excel in memory, writes it to the chosen file and opens the file.
		/// The button for it is hidden in the designer.
		/// </summary>
		private void toolStripButtonExportExcel_Click(object sender, EventArgs e)
		{
			saveFileDialogMain.AddExtension = true;
			saveFileDialogMain.DefaultExt = "xls";
			saveFileDialogMain.Filter = BELLERIA.Resources.FD.GUI.Win.Objects.Resource.CAPTION_EXCEL_FILES + " (*.xls)|*.xls";
			saveFileDialogMain.CreatePrompt = false;
			saveFileDialogMain.OverwritePrompt = true;
			saveFileDialogMain.CheckPathExists = true;
			// An empty FileName offers no suggested name, unlike the XML export, which proposes
			// TypeName_DocumentID.xml.
			saveFileDialogMain.FileName = "";
			if (saveFileDialogMain.ShowDialog() == DialogResult.OK)
			{
				try
				{
					// A new Report form is built for each export and used only to render. It is
					// never shown.
					Report _reportForm = new Report();
					List<BELLERIA.BLL.Objects.PRIVONEX.Document> _docList = new List<BELLERIA.BLL.Objects.PRIVONEX.Document>();
                    // LoadAll runs before the report is set up, so the rendered file includes the
                    // fully loaded document. The list holds this one document.
                    this.document_typed.LoadAll();
					_docList.Add(document_typed);
					// Print, Excel and Word use the same embedded report definition, data source
					// name and single-document list. Changing one of them means changing all
					// three.
					_reportForm.Init(document_typed, "FD.GUI.Win.Objects.PRIVONEX.Report.PRIVONEXReport_RO.rdlc", "DSPRIVONEX", _docList);

					// Render returns the whole file in memory. It is then copied into a file
					// created at the chosen path, replacing any existing file after the overwrite
					// prompt.
					byte[] Bytes = _reportForm.ReportViewer.LocalReport.Render("Excel");

					// WriteTo copies the whole buffer into the file stream, and closing the file
					// stream writes everything to disk.
					System.IO.MemoryStream stream = new System.IO.MemoryStream(Bytes);
					System.IO.FileStream fs = System.IO.File.Create(saveFileDialogMain.FileName);

					stream.WriteTo(fs);

					fs.Close();

					stream.Close();

					Process StartPro = new Process();
					// The file path itself is started, so the shell chooses the program registered
					// for the .xls extension.
					StartPro.StartInfo.FileName = saveFileDialogMain.FileName;
					// Opening a document through its associated program needs UseShellExecute,
					// which defaults to false in .NET 5. A failure to open is ignored here, and
					// the written file stays.
					StartPro.StartInfo.UseShellExecute = true;
					try
					{
						StartPro.Start();
					}
					catch
					{
					}
				}
				catch (Exception err)
				{
					MessageBox.Show(err.Message);
				}
			}
		}

		/// <summary>
		/// Same path as the Excel export, rendering the "Word" format to a .doc file. Its button is
		/// hidden in the designer too.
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
					Report _reportForm = new Report();
					List<BELLERIA.BLL.Objects.PRIVONEX.Document> _docList = new List<BELLERIA.BLL.Objects.PRIVONEX.Document>();
                    this.document_typed.LoadAll();
					_docList.Add(document_typed);
					_reportForm.Init(document_typed, "FD.GUI.Win.Objects.PRIVONEX.Report.PRIVONEXReport_RO.rdlc", "DSPRIVONEX", _docList);

					// The format name is the only rendering difference from the Excel export.
					byte[] Bytes = _reportForm.ReportViewer.LocalReport.Render("Word");

					System.IO.MemoryStream stream = new System.IO.MemoryStream(Bytes);
					System.IO.FileStream fs = System.IO.File.Create(saveFileDialogMain.FileName);

					stream.WriteTo(fs);

					fs.Close();

					stream.Close();

					Process StartPro = new Process();
					StartPro.StartInfo.FileName = saveFileDialogMain.FileName;
					StartPro.StartInfo.UseShellExecute = true;
					// In the Word export, a failure to open the file goes to the outer handler and
					// is shown like an export error, although the file has already been written.
					StartPro.Start();
				}
				catch (Exception err)
				{
					MessageBox.Show(err.Message);
				}
			}
		}

		/// <summary>
		/// Shows the report modally after loading the whole document, with the same definition and
		/// data source name as the exports.
		/// </summary>
		private void toolStripButtonReport_Click(object sender, EventArgs e)
		{
			// Unlike the exports, no try block surrounds this handler, so an exception from
			// LoadAll or from the report setup is not caught here.
			Report _reportForm = new Report();
			List<BELLERIA.BLL.Objects.PRIVONEX.Document> _docList = new List<BELLERIA.BLL.Objects.PRIVONEX.Document>();
            this.document_typed.LoadAll();
			_docList.Add(document_typed);
			_reportForm.Init(document_typed, "FD.GUI.Win.Objects.PRIVONEX.Report.PRIVONEXReport_RO.rdlc", "DSPRIVONEX", _docList);

			// ShowDialog blocks until the report window is closed.
			_reportForm.ShowDialog();
		}

		/// <summary>
		/// Opens the permission designer only when the document's ACL flag is set; otherwise the
		/// click does nothing.
		/// </summary>
		private void toolStripButtonSecure_Click(object sender, EventArgs e)
		{
			if (document_.Permissions.ACL)
			{
				// FindForm() returns null when the control is not on a form, and the provider then
				// receives a null owner.
				FormDesignerProvider provider=new FormDesignerProvider(document_,FindForm(), document_.TypeName);
				provider.Run();
			}
		}

		/// <summary>
		/// Maps part type names to their read-only row controls, and an unknown name falls back to
		/// the base class. Each call hooks a new language handler on the new instance, so a
		/// language change in any row control re-localises the whole screen.
		/// </summary>
		public override BELLERIA.GUI.Win.IRowControl GetPieceRowControl(string name)
		{
			// Example: "PRIVONEX_JRNL" matches no case, so the base class supplies its row
			// control, as it does for any unlisted name.
			IRowControl _result = null;
			switch(name)
			{
				case "PRIVONEX":
					_result = new PRIVONEXRowControl_RO();
					break;

				case "RALDEVIK_PIECE":
					_result = new RALDEVIK_PIECERowControl_RO();
					break;

				case "LORRANIA_REPORT_TABLE":
					_result = new LORRANIA_REPORT_TABLERowControl_RO();
					break;

				case "LORRANIA_REPORT_TABLE_ROW":
					_result = new LORRANIA_REPORT_TABLE_ROWRowControl_RO();
					break;

				case "RALDEVIK_ROW_PREV":
					_result = new RALDEVIK_ROW_PREVRowControl_RO();
					break;

				case "LORRANIA_REPORT_TABLE_HEADER":
					_result = new LORRANIA_REPORT_TABLE_HEADERRowControl_RO();
					break;

				case "RALDEVIK_HEADER_PREV":
					_result = new RALDEVIK_HEADER_PREVRowControl_RO();
					break;

				case "PRIVONEX_APPROVER":
					_result = new PRIVONEX_APPROVERRowControl_RO();
					break;

				case "RALDEVIK_TREEHEADER":
					_result = new RALDEVIK_TREEHEADERRowControl_RO();
					break;

				case "RALDEVIK_TABLE_DEPENDED":
					_result = new RALDEVIK_TABLE_DEPENDEDRowControl_RO();
					break;

				case "RALDEVIK_TREEROWS":
					_result = new RALDEVIK_TREEROWSRowControl_RO();
					break;

				case "PRIVONEX_DRAROLIO":
					_result = new PRIVONEX_DRAROLIORowControl_RO();
					break;

				case "IXRIFEN_RPORT_EXTRA_CELLS":
					_result = new IXRIFEN_RPORT_EXTRA_CELLSRowControl_RO();
					break;

				case "IXRIFEN_STATREPORT_MASK":
					_result = new IXRIFEN_STATREPORT_MASKRowControl_RO();
					break;

				case "RALDEVIK_CELL_COMMENT":
					_result = new RALDEVIK_CELL_COMMENTRowControl_RO();
					break;

				case "PRIVONEX_MLOG":
					_result = new PRIVONEX_MLOGRowControl_RO();
					break;

				case "RALDEVIK_TABLE_PREV":
					_result = new RALDEVIK_TABLE_PREVRowControl_RO();
					break;

				case "PRIVONEX_HISTORY":
					_result = new PRIVONEX_HISTORYRowControl_RO();
					break;

				case "PRIVONEX_REF":
					_result = new PRIVONEX_REFRowControl_RO();
					break;

				case "PRIVONEX_DTABLES":
					_result = new PRIVONEX_DTABLESRowControl_RO();
					break;

			}
			if (_result == null)
			{
				_result = base.GetPieceRowControl(name);
			}
			// Only results implementing IControlLocalizator are hooked. The handler is not removed
			// here, so it stays attached as long as the row control lives.
			if (_result is IControlLocalizator)
			{
				((IControlLocalizator)_result).OnLanguageChanged += new LanguageChanged(result_OnLanguageChanged);
			}
			return _result;
		}

		/// <summary>
		/// Same steps as control_OnLanguageChanged: localise this control with the parameters
		/// received, then re-raise the event with this control as sender.
		/// </summary>
		void result_OnLanguageChanged(object sender, LanguageChangedArgument e)
		{
			((IControlLocalizable)this).Localize(e.LocalizeParameters);
			((IControlLocalizator)this).Rise_OnLanguageChanged(this, e);
		}

		/// <summary>
		/// Binds the processor to manager_, guiManager_ and this control. Init calls it immediately
		/// before SubScribe_Document.
		/// </summary>
		protected void initEventProcessor()
		{
			event_processor.Init(manager_, guiManager_, this);
		}

		/// <summary>
		/// Created with the control, and bound to the managers and this control only in Init. Every
		/// subscribe and unsubscribe call below is forwarded to it.
		/// </summary>
		protected PRIVONEXUIEvents event_processor = new PRIVONEXUIEvents();

		public override void SubScribe_Document(IDocumentControl documentControl, IDocument document)
		{
			event_processor.SubScribe_Document(documentControl, document);
		}

		public override void UnSubScribe_Document(IDocumentControl documentControl, IDocument document)
		{
			event_processor.UnSubScribe_Document(documentControl, document);
		}

		public override void SubScribe_Field(IRow row, BELLERIA.GUI.Win.Fields.IFieldControl fieldControl, BELLERIA.BLL.Document.IField field)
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

		public override void UnSubScribe_Field(IRow row, BELLERIA.GUI.Win.Fields.IFieldControl fieldControl, BELLERIA.BLL.Document.IField field)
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
		/// <summary>
		/// Runs only when LocalizeInterface is set, and child tabs are localised only when
		/// Recursive is also set. Captions come from the resources of
		/// PRIVONEXObjectControlTab, not of this _RO class. Applying them replaces the tab
		/// texts set in the designer.
		/// </summary>
		protected override void doLocalize(LocalizeParameters localizeParameters_)
		{
			// With LocalizeInterface false nothing is applied, not even the form title.
			if (localizeParameters_.LocalizeInterface)
			{
				// typeNameCaption_, a base-class field, is emptied each time the interface is
				// localised.
				typeNameCaption_.Clear();

				// A fresh resource manager is created on each call, separate from resources_local,
				// which the view methods use.
				ComponentResourceManager res = new ComponentResourceManager(typeof(PRIVONEXObjectControlTab));
				// The status control receives the resource manager before its own Localize call,
				// which reads from it.
				documentStatusControlPRIVONEX.StatusControlResource = res;
				((IControlLocalizable)documentStatusControlPRIVONEX).Localize(localizeParameters_);
			
				// The two-argument ApplyResources uses the current UI culture, not a culture
				// carried in localizeParameters_. Each page reads the keys under its own name,
				// such as "tabPagePRIVONEX.Text".
				res.ApplyResources(this.tabPagePRIVONEX, "tabPagePRIVONEX");
				if (localizeParameters_.Recursive)
				{
					if (control_PRIVONEX != null)
					{
						((IControlLocalizable)control_PRIVONEX).Localize(localizeParameters_);
					} 
				}
				res.ApplyResources(this.tabPageRALDEVIK_PIECE, "tabPageRALDEVIK_PIECE");
				if (localizeParameters_.Recursive)
				{
					if (control_RALDEVIK_PIECE != null)
					{
						((IControlLocalizable)control_RALDEVIK_PIECE).Localize(localizeParameters_);
					} 
				}
				res.ApplyResources(this.tabPagePRIVONEX_APPROVER, "tabPagePRIVONEX_APPROVER");
				if (localizeParameters_.Recursive)
				{
					if (control_PRIVONEX_APPROVER != null)
					{
						((IControlLocalizable)control_PRIVONEX_APPROVER).Localize(localizeParameters_);
					} 
				}
				res.ApplyResources(this.tabPagePRIVONEX_DRAROLIO, "tabPagePRIVONEX_DRAROLIO");
				if (localizeParameters_.Recursive)
				{
					if (control_PRIVONEX_DRAROLIO != null)
					{
						((IControlLocalizable)control_PRIVONEX_DRAROLIO).Localize(localizeParameters_);
					} 
				}
				res.ApplyResources(this.tabPageIXRIFEN_STATREPORT_MASK, "tabPageIXRIFEN_STATREPORT_MASK");
				if (localizeParameters_.Recursive)
				{
					if (control_IXRIFEN_STATREPORT_MASK != null)
					{
						((IControlLocalizable)control_IXRIFEN_STATREPORT_MASK).Localize(localizeParameters_);
					} 
				}
				res.ApplyResources(this.tabPagePRIVONEX_MLOG, "tabPagePRIVONEX_MLOG");
				if (localizeParameters_.Recursive)
				{
					if (control_PRIVONEX_MLOG != null)
					{
						((IControlLocalizable)control_PRIVONEX_MLOG).Localize(localizeParameters_);
					} 
				}
				res.ApplyResources(this.tabPagePRIVONEX_JRNL, "tabPagePRIVONEX_JRNL");
				if (localizeParameters_.Recursive)
				{
					if (control_PRIVONEX_JRNL != null)
					{
						((IControlLocalizable)control_PRIVONEX_JRNL).Localize(localizeParameters_);
					} 
				}
				res.ApplyResources(this.tabPagePRIVONEX_HISTORY, "tabPagePRIVONEX_HISTORY");
				if (localizeParameters_.Recursive)
				{
					if (control_PRIVONEX_HISTORY != null)
					{
						((IControlLocalizable)control_PRIVONEX_HISTORY).Localize(localizeParameters_);
					} 
				}
				res.ApplyResources(this.tabPagePRIVONEX_REF, "tabPagePRIVONEX_REF");
				if (localizeParameters_.Recursive)
				{
					if (control_PRIVONEX_REF != null)
					{
						((IControlLocalizable)control_PRIVONEX_REF).Localize(localizeParameters_);
					} 
				}
				res.ApplyResources(this.tabPagePRIVONEX_DTABLES, "tabPagePRIVONEX_DTABLES");
				if (localizeParameters_.Recursive)
				{
					if (control_PRIVONEX_DTABLES != null)
					{
						((IControlLocalizable)control_PRIVONEX_DTABLES).Localize(localizeParameters_);
					} 
				}
				// The toolbar items are localised after the tabs. ApplyResources sets every
				// property that has a key for an item, so these keys can replace the Resource
				// texts the designer assigned.
				res.ApplyResources(this.toolStrip1, "toolStrip1");
				res.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
				res.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
				res.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
				res.ApplyResources(this.toolStripButtonClose, "toolStripButtonClose");
				res.ApplyResources(this.toolStripButtonProperty, "toolStripButtonProperty");
				res.ApplyResources(this.toolStripButtonSecure, "toolStripButtonSecure");
				res.ApplyResources(this.toolStripButtonDelete, "toolStripButtonDelete");
				res.ApplyResources(this.toolStripButtonXMLExport, "toolStripButtonXMLExport");
				res.ApplyResources(this.toolStripButtonExportExcel, "toolStripButtonExportExcel");
				res.ApplyResources(this.toolStripButtonExportWord, "toolStripButtonExportWord");
				res.ApplyResources(this.toolStripButtonReport, "toolStripButtonReport");
				// tabPageDocument is localised even while it is not on the tab control, so its
				// caption is ready when Properties inserts it.
				res.ApplyResources(this.tabPageDocument, "tabPageDocument");
				try
				{
					// With no hosting form, the title step is skipped.
					Form pForm = this.FindForm();
					if (pForm != null)
					{
						// "$this.Text" is used as a format string with Document.Summary as {0}.
						// For example, "Form {0}" with the summary "F-12" gives "Form F-12". Any
						// exception, such as one from a malformed format string, is swallowed and
						// leaves the title unchanged.
						String text = res.GetString("$this.Text");
						if (!String.IsNullOrWhiteSpace(text))  //Если задан текст по ресурсу для формы, то он первичен - иначе выводим краткое описание документа.
							pForm.Text = String.Format(text, Document.Summary);
						else
							pForm.Text = Document.Summary;
					}
				}
				catch
				{
				}
			}
		}

		#region IControlLocalizator Members

		/// <summary>
		/// Raised by Rise_OnLanguageChanged after this control has localised itself in answer to a
		/// change from a tab or row control.
		/// </summary>
		public event LanguageChanged OnLanguageChanged;

		/// <summary>
		/// Raises the event with this control as sender. With no subscribers, nothing happens.
		/// </summary>
		public void Rise_OnLanguageChanged(object sender, LanguageChangedArgument e)
		{
			if (OnLanguageChanged != null)
			{
				OnLanguageChanged(this, e);
			}
		}

		#endregion

		#region IViewsInfo Members

		/// <summary>
		/// Every view starts with six common row columns, and a view name not listed here returns
		/// only those. StringDictionary stores keys in lower case and Add throws ArgumentException
		/// on a duplicate key. A view column may therefore not repeat a common key in any casing,
		/// and the same key may not be added twice within one view. A caption missing from the
		/// resources is stored as null.
		/// </summary>
		StringDictionary IViewsInfo.GetViewColumns(string ViewName)
		{
			// Keys are stored lower-cased, so a lookup by "Document_Name" or "document_name" finds
			// the same caption.
			StringDictionary _columns = new StringDictionary();
			// The ROWVIEW keys are shared with the other two view methods, so changing one of
			// those captions changes it in all three.
			_columns.Add("Document_Name", this.resources_local.GetString("ROWVIEW.DOCUMENT_NAME"));
			_columns.Add("Document_Description", this.resources_local.GetString("ROWVIEW.DOCUMENT_DESCRIPTION"));
			_columns.Add("Document_StatusName", this.resources_local.GetString("ROWVIEW.DOCUMENT_STATUS_NAME"));
			_columns.Add("Row_Description", this.resources_local.GetString("ROWVIEW.ROW_BRIEF_PRIMARY"));
			_columns.Add("Created", this.resources_local.GetString("ROWVIEW.ROW_CREATED"));
			_columns.Add("Changed", this.resources_local.GetString("ROWVIEW.ROW_CHANGED"));
			// View names carry the "view" prefix, for example "viewPRIVONEX".
			// GetDefaultColumns is keyed by part name without it.
			switch (ViewName)
			{
				// Example: "viewPRIVONEX" yields the six common columns plus thirty part columns,
				// 36 in all. "viewprivonex" matches no case, since the switch is case-sensitive,
				// and yields only the six.
				case "viewPRIVONEX":
					_columns.Add("Name", this.resources_local.GetString("viewPRIVONEX.ViewColumnCaption.Name"));
					_columns.Add("STDAccOwner", this.resources_local.GetString("viewPRIVONEX.ViewColumnCaption.STDAccOwner"));
					_columns.Add("IsActive", this.resources_local.GetString("viewPRIVONEX.ViewColumnCaption.IsActive"));
					_columns.Add("ObjectTypeName", this.resources_local.GetString("viewPRIVONEX.ViewColumnCaption.ObjectTypeName"));
					_columns.Add("ExcelPage", this.resources_local.GetString("viewPRIVONEX.ViewColumnCaption.ExcelPage"));
					_columns.Add("ExcelRow", this.resources_local.GetString("viewPRIVONEX.ViewColumnCaption.ExcelRow"));
					_columns.Add("TheIntervalStyle", this.resources_local.GetString("viewPRIVONEX.ViewColumnCaption.TheIntervalStyle"));
					_columns.Add("ExcelCol", this.resources_local.GetString("viewPRIVONEX.ViewColumnCaption.ExcelCol"));
					_columns.Add("ExcelColYear", this.resources_local.GetString("viewPRIVONEX.ViewColumnCaption.ExcelColYear"));
					_columns.Add("AutoCreate", this.resources_local.GetString("viewPRIVONEX.ViewColumnCaption.AutoCreate"));
					_columns.Add("ExcelPageDate", this.resources_local.GetString("viewPRIVONEX.ViewColumnCaption.ExcelPageDate"));
					_columns.Add("ReportTypeRef", this.resources_local.GetString("viewPRIVONEX.ViewColumnCaption.ReportTypeRef"));
					_columns.Add("LastParsed", this.resources_local.GetString("viewPRIVONEX.ViewColumnCaption.LastParsed"));
					_columns.Add("ControlCode", this.resources_local.GetString("viewPRIVONEX.ViewColumnCaption.ControlCode"));
					_columns.Add("ExcelColDate", this.resources_local.GetString("viewPRIVONEX.ViewColumnCaption.ExcelColDate"));
					_columns.Add("ExcelPageQarter", this.resources_local.GetString("viewPRIVONEX.ViewColumnCaption.ExcelPageQarter"));
					_columns.Add("ExcelPageYear", this.resources_local.GetString("viewPRIVONEX.ViewColumnCaption.ExcelPageYear"));
					_columns.Add("ExcelColQarter", this.resources_local.GetString("viewPRIVONEX.ViewColumnCaption.ExcelColQarter"));
					_columns.Add("ExcelRowQuarter", this.resources_local.GetString("viewPRIVONEX.ViewColumnCaption.ExcelRowQuarter"));
					_columns.Add("ExcelRowDate", this.resources_local.GetString("viewPRIVONEX.ViewColumnCaption.ExcelRowDate"));
					_columns.Add("DayOfWeek", this.resources_local.GetString("viewPRIVONEX.ViewColumnCaption.DayOfWeek"));
					_columns.Add("ExcelRowYear", this.resources_local.GetString("viewPRIVONEX.ViewColumnCaption.ExcelRowYear"));
					_columns.Add("DateProceedFrom", this.resources_local.GetString("viewPRIVONEX.ViewColumnCaption.DateProceedFrom"));
					_columns.Add("IsYearSummary", this.resources_local.GetString("viewPRIVONEX.ViewColumnCaption.IsYearSummary"));
					_columns.Add("ExcelRowMonth", this.resources_local.GetString("viewPRIVONEX.ViewColumnCaption.ExcelRowMonth"));
					_columns.Add("ExcelColMonth", this.resources_local.GetString("viewPRIVONEX.ViewColumnCaption.ExcelColMonth"));
					_columns.Add("ExcelPageMonth", this.resources_local.GetString("viewPRIVONEX.ViewColumnCaption.ExcelPageMonth"));
					_columns.Add("IsAllowSubReports", this.resources_local.GetString("viewPRIVONEX.ViewColumnCaption.IsAllowSubReports"));
					_columns.Add("IsForceSubReports", this.resources_local.GetString("viewPRIVONEX.ViewColumnCaption.IsForceSubReports"));
					_columns.Add("IsCalculated", this.resources_local.GetString("viewPRIVONEX.ViewColumnCaption.IsCalculated"));
					break;
				// Five columns. The registered ExcelSheet and JSystemSettings fields have no view
				// column.
				case "viewRALDEVIK_PIECE":
					_columns.Add("IsActive", this.resources_local.GetString("viewRALDEVIK_PIECE.ViewColumnCaption.IsActive"));
					_columns.Add("Name", this.resources_local.GetString("viewRALDEVIK_PIECE.ViewColumnCaption.Name"));
					_columns.Add("Code", this.resources_local.GetString("viewRALDEVIK_PIECE.ViewColumnCaption.Code"));
					_columns.Add("Note", this.resources_local.GetString("viewRALDEVIK_PIECE.ViewColumnCaption.Note"));
					_columns.Add("Sequence", this.resources_local.GetString("viewRALDEVIK_PIECE.ViewColumnCaption.Sequence"));
					break;
				// Caption keys follow "<view name>.ViewColumnCaption.<field>", so renaming a view
				// means renaming its resource keys too.
				case "viewLORRANIA_REPORT_TABLE":
					_columns.Add("Sequence", this.resources_local.GetString("viewLORRANIA_REPORT_TABLE.ViewColumnCaption.Sequence"));
					_columns.Add("IsActive", this.resources_local.GetString("viewLORRANIA_REPORT_TABLE.ViewColumnCaption.IsActive"));
					_columns.Add("Name", this.resources_local.GetString("viewLORRANIA_REPORT_TABLE.ViewColumnCaption.Name"));
					_columns.Add("DBCode", this.resources_local.GetString("viewLORRANIA_REPORT_TABLE.ViewColumnCaption.DBCode"));
					_columns.Add("IsAutoNIT", this.resources_local.GetString("viewLORRANIA_REPORT_TABLE.ViewColumnCaption.IsAutoNIT"));
					_columns.Add("ControlCode", this.resources_local.GetString("viewLORRANIA_REPORT_TABLE.ViewColumnCaption.ControlCode"));
					_columns.Add("IsUseDataGraphOnly", this.resources_local.GetString("viewLORRANIA_REPORT_TABLE.ViewColumnCaption.IsUseDataGraphOnly"));
					_columns.Add("RowLastExcel", this.resources_local.GetString("viewLORRANIA_REPORT_TABLE.ViewColumnCaption.RowLastExcel"));
					_columns.Add("HeaderLastExcel", this.resources_local.GetString("viewLORRANIA_REPORT_TABLE.ViewColumnCaption.HeaderLastExcel"));
					_columns.Add("HeaderExcel", this.resources_local.GetString("viewLORRANIA_REPORT_TABLE.ViewColumnCaption.HeaderExcel"));
					_columns.Add("RowExcel", this.resources_local.GetString("viewLORRANIA_REPORT_TABLE.ViewColumnCaption.RowExcel"));
					_columns.Add("NextTablePart", this.resources_local.GetString("viewLORRANIA_REPORT_TABLE.ViewColumnCaption.NextTablePart"));
					break;
				case "viewLORRANIA_REPORT_TABLE_HEADER":
					_columns.Add("Sequence", this.resources_local.GetString("viewLORRANIA_REPORT_TABLE_HEADER.ViewColumnCaption.Sequence"));
					_columns.Add("Note", this.resources_local.GetString("viewLORRANIA_REPORT_TABLE_HEADER.ViewColumnCaption.Note"));
					_columns.Add("DBCode", this.resources_local.GetString("viewLORRANIA_REPORT_TABLE_HEADER.ViewColumnCaption.DBCode"));
					_columns.Add("IsActive", this.resources_local.GetString("viewLORRANIA_REPORT_TABLE_HEADER.ViewColumnCaption.IsActive"));
					_columns.Add("Name", this.resources_local.GetString("viewLORRANIA_REPORT_TABLE_HEADER.ViewColumnCaption.Name"));
					_columns.Add("ExcelIndex", this.resources_local.GetString("viewLORRANIA_REPORT_TABLE_HEADER.ViewColumnCaption.ExcelIndex"));
					_columns.Add("HeaderType", this.resources_local.GetString("viewLORRANIA_REPORT_TABLE_HEADER.ViewColumnCaption.HeaderType"));
					_columns.Add("THData", this.resources_local.GetString("viewLORRANIA_REPORT_TABLE_HEADER.ViewColumnCaption.THData"));
					_columns.Add("ExcelMask", this.resources_local.GetString("viewLORRANIA_REPORT_TABLE_HEADER.ViewColumnCaption.ExcelMask"));
					_columns.Add("DataType", this.resources_local.GetString("viewLORRANIA_REPORT_TABLE_HEADER.ViewColumnCaption.DataType"));
					break;
				case "viewLORRANIA_REPORT_TABLE_ROW":
					_columns.Add("Note", this.resources_local.GetString("viewLORRANIA_REPORT_TABLE_ROW.ViewColumnCaption.Note"));
					_columns.Add("Sequence", this.resources_local.GetString("viewLORRANIA_REPORT_TABLE_ROW.ViewColumnCaption.Sequence"));
					_columns.Add("IsActive", this.resources_local.GetString("viewLORRANIA_REPORT_TABLE_ROW.ViewColumnCaption.IsActive"));
					_columns.Add("DBCode", this.resources_local.GetString("viewLORRANIA_REPORT_TABLE_ROW.ViewColumnCaption.DBCode"));
					_columns.Add("Name", this.resources_local.GetString("viewLORRANIA_REPORT_TABLE_ROW.ViewColumnCaption.Name"));
					_columns.Add("RowType", this.resources_local.GetString("viewLORRANIA_REPORT_TABLE_ROW.ViewColumnCaption.RowType"));
					_columns.Add("ExcelIndex", this.resources_local.GetString("viewLORRANIA_REPORT_TABLE_ROW.ViewColumnCaption.ExcelIndex"));
					break;
				// A view name for any other part, such as "viewPRIVONEX_MLOG", matches no case and
				// returns only the six common columns.
				case "viewPRIVONEX_HISTORY":
					_columns.Add("DateFrom", this.resources_local.GetString("viewPRIVONEX_HISTORY.ViewColumnCaption.DateFrom"));
					_columns.Add("DateTo", this.resources_local.GetString("viewPRIVONEX_HISTORY.ViewColumnCaption.DateTo"));
					_columns.Add("CreatedByRef", this.resources_local.GetString("viewPRIVONEX_HISTORY.ViewColumnCaption.CreatedByRef"));
					_columns.Add("CreatedDT", this.resources_local.GetString("viewPRIVONEX_HISTORY.ViewColumnCaption.CreatedDT"));
					break;
			}
			// A new dictionary is built on every call, so one caller's changes never reach
			// another.
			return _columns;
		}

		/// <summary>
		/// Every part starts with eleven common columns. The main-part columns use "view…" resource
		/// keys, while the other parts read "…_DefView" keys. An unknown part name returns only the
		/// common columns, under the same duplicate-key rule as above.
		/// </summary>
		StringDictionary IViewsInfo.GetDefaultColumns(string PartName)
		{
			// Adds DocumentID, Document_TypeName, Document_StatusID, RowID and Row_TypeName to the
			// six common view columns.
			StringDictionary _columns = new StringDictionary();
			_columns.Add("DocumentID", this.resources_local.GetString("ROWVIEW.DOCUMENT_ID"));
			_columns.Add("Document_TypeName", this.resources_local.GetString("ROWVIEW.DOCUMENT_TYPENAME"));
			_columns.Add("Document_Name", this.resources_local.GetString("ROWVIEW.DOCUMENT_NAME"));
			_columns.Add("Document_Description", this.resources_local.GetString("ROWVIEW.DOCUMENT_DESCRIPTION"));
			_columns.Add("Document_StatusName", this.resources_local.GetString("ROWVIEW.DOCUMENT_STATUS_NAME"));
			_columns.Add("Document_StatusID", this.resources_local.GetString("ROWVIEW.DOCUMENT_STATUSID"));
			_columns.Add("RowID", this.resources_local.GetString("ROWVIEW.ROW_ID_PRIMARY"));
			_columns.Add("Row_TypeName", this.resources_local.GetString("ROWVIEW.ROW_TYPENAME_PRIMARY"));
			_columns.Add("Row_Description", this.resources_local.GetString("ROWVIEW.ROW_BRIEF_PRIMARY"));
			_columns.Add("Created", this.resources_local.GetString("ROWVIEW.ROW_CREATED"));
			_columns.Add("Changed", this.resources_local.GetString("ROWVIEW.ROW_CHANGED"));
			// PartName has no "view" prefix, but the main-part, piece, table, header, row and
			// history cases read the same "view…" captions as GetViewColumns.
			switch (PartName)
			{
				case "PRIVONEX":
					_columns.Add("Name", this.resources_local.GetString("viewPRIVONEX.ViewColumnCaption.Name"));
					_columns.Add("STDAccOwner", this.resources_local.GetString("viewPRIVONEX.ViewColumnCaption.STDAccOwner"));
					_columns.Add("IsActive", this.resources_local.GetString("viewPRIVONEX.ViewColumnCaption.IsActive"));
					_columns.Add("ObjectTypeName", this.resources_local.GetString("viewPRIVONEX.ViewColumnCaption.ObjectTypeName"));
					_columns.Add("ExcelPage", this.resources_local.GetString("viewPRIVONEX.ViewColumnCaption.ExcelPage"));
					_columns.Add("ExcelRow", this.resources_local.GetString("viewPRIVONEX.ViewColumnCaption.ExcelRow"));
					_columns.Add("TheIntervalStyle", this.resources_local.GetString("viewPRIVONEX.ViewColumnCaption.TheIntervalStyle"));
					_columns.Add("ExcelCol", this.resources_local.GetString("viewPRIVONEX.ViewColumnCaption.ExcelCol"));
					_columns.Add("ExcelColYear", this.resources_local.GetString("viewPRIVONEX.ViewColumnCaption.ExcelColYear"));
					_columns.Add("AutoCreate", this.resources_local.GetString("viewPRIVONEX.ViewColumnCaption.AutoCreate"));
					_columns.Add("ExcelPageDate", this.resources_local.GetString("viewPRIVONEX.ViewColumnCaption.ExcelPageDate"));
					_columns.Add("ReportTypeRef", this.resources_local.GetString("viewPRIVONEX.ViewColumnCaption.ReportTypeRef"));
					_columns.Add("LastParsed", this.resources_local.GetString("viewPRIVONEX.ViewColumnCaption.LastParsed"));
					_columns.Add("ControlCode", this.resources_local.GetString("viewPRIVONEX.ViewColumnCaption.ControlCode"));
					_columns.Add("ExcelColDate", this.resources_local.GetString("viewPRIVONEX.ViewColumnCaption.ExcelColDate"));
					_columns.Add("ExcelPageQarter", this.resources_local.GetString("viewPRIVONEX.ViewColumnCaption.ExcelPageQarter"));
					_columns.Add("ExcelPageYear", this.resources_local.GetString("viewPRIVONEX.ViewColumnCaption.ExcelPageYear"));
					_columns.Add("ExcelColQarter", this.resources_local.GetString("viewPRIVONEX.ViewColumnCaption.ExcelColQarter"));
					_columns.Add("ExcelRowQuarter", this.resources_local.GetString("viewPRIVONEX.ViewColumnCaption.ExcelRowQuarter"));
					_columns.Add("ExcelRowDate", this.resources_local.GetString("viewPRIVONEX.ViewColumnCaption.ExcelRowDate"));
					_columns.Add("DayOfWeek", this.resources_local.GetString("viewPRIVONEX.ViewColumnCaption.DayOfWeek"));
					_columns.Add("ExcelRowYear", this.resources_local.GetString("viewPRIVONEX.ViewColumnCaption.ExcelRowYear"));
					_columns.Add("DateProceedFrom", this.resources_local.GetString("viewPRIVONEX.ViewColumnCaption.DateProceedFrom"));
					_columns.Add("IsYearSummary", this.resources_local.GetString("viewPRIVONEX.ViewColumnCaption.IsYearSummary"));
					_columns.Add("ExcelRowMonth", this.resources_local.GetString("viewPRIVONEX.ViewColumnCaption.ExcelRowMonth"));
					_columns.Add("ExcelColMonth", this.resources_local.GetString("viewPRIVONEX.ViewColumnCaption.ExcelColMonth"));
					_columns.Add("ExcelPageMonth", this.resources_local.GetString("viewPRIVONEX.ViewColumnCaption.ExcelPageMonth"));
					_columns.Add("IsAllowSubReports", this.resources_local.GetString("viewPRIVONEX.ViewColumnCaption.IsAllowSubReports"));
					_columns.Add("IsForceSubReports", this.resources_local.GetString("viewPRIVONEX.ViewColumnCaption.IsForceSubReports"));
					_columns.Add("IsCalculated", this.resources_local.GetString("viewPRIVONEX.ViewColumnCaption.IsCalculated"));
					break;
				case "RALDEVIK_PIECE":
					_columns.Add("IsActive", this.resources_local.GetString("viewRALDEVIK_PIECE.ViewColumnCaption.IsActive"));
					_columns.Add("Name", this.resources_local.GetString("viewRALDEVIK_PIECE.ViewColumnCaption.Name"));
					_columns.Add("Code", this.resources_local.GetString("viewRALDEVIK_PIECE.ViewColumnCaption.Code"));
					_columns.Add("Note", this.resources_local.GetString("viewRALDEVIK_PIECE.ViewColumnCaption.Note"));
					_columns.Add("Sequence", this.resources_local.GetString("viewRALDEVIK_PIECE.ViewColumnCaption.Sequence"));
					break;
				case "LORRANIA_REPORT_TABLE":
					_columns.Add("Sequence", this.resources_local.GetString("viewLORRANIA_REPORT_TABLE.ViewColumnCaption.Sequence"));
					_columns.Add("IsActive", this.resources_local.GetString("viewLORRANIA_REPORT_TABLE.ViewColumnCaption.IsActive"));
					_columns.Add("Name", this.resources_local.GetString("viewLORRANIA_REPORT_TABLE.ViewColumnCaption.Name"));
					_columns.Add("DBCode", this.resources_local.GetString("viewLORRANIA_REPORT_TABLE.ViewColumnCaption.DBCode"));
					_columns.Add("IsAutoNIT", this.resources_local.GetString("viewLORRANIA_REPORT_TABLE.ViewColumnCaption.IsAutoNIT"));
					_columns.Add("ControlCode", this.resources_local.GetString("viewLORRANIA_REPORT_TABLE.ViewColumnCaption.ControlCode"));
					_columns.Add("IsUseDataGraphOnly", this.resources_local.GetString("viewLORRANIA_REPORT_TABLE.ViewColumnCaption.IsUseDataGraphOnly"));
					_columns.Add("RowLastExcel", this.resources_local.GetString("viewLORRANIA_REPORT_TABLE.ViewColumnCaption.RowLastExcel"));
					_columns.Add("HeaderLastExcel", this.resources_local.GetString("viewLORRANIA_REPORT_TABLE.ViewColumnCaption.HeaderLastExcel"));
					_columns.Add("HeaderExcel", this.resources_local.GetString("viewLORRANIA_REPORT_TABLE.ViewColumnCaption.HeaderExcel"));
					_columns.Add("RowExcel", this.resources_local.GetString("viewLORRANIA_REPORT_TABLE.ViewColumnCaption.RowExcel"));
					_columns.Add("NextTablePart", this.resources_local.GetString("viewLORRANIA_REPORT_TABLE.ViewColumnCaption.NextTablePart"));
					break;
				case "LORRANIA_REPORT_TABLE_HEADER":
					_columns.Add("Sequence", this.resources_local.GetString("viewLORRANIA_REPORT_TABLE_HEADER.ViewColumnCaption.Sequence"));
					_columns.Add("Note", this.resources_local.GetString("viewLORRANIA_REPORT_TABLE_HEADER.ViewColumnCaption.Note"));
					_columns.Add("DBCode", this.resources_local.GetString("viewLORRANIA_REPORT_TABLE_HEADER.ViewColumnCaption.DBCode"));
					_columns.Add("IsActive", this.resources_local.GetString("viewLORRANIA_REPORT_TABLE_HEADER.ViewColumnCaption.IsActive"));
					_columns.Add("Name", this.resources_local.GetString("viewLORRANIA_REPORT_TABLE_HEADER.ViewColumnCaption.Name"));
					_columns.Add("ExcelIndex", this.resources_local.GetString("viewLORRANIA_REPORT_TABLE_HEADER.ViewColumnCaption.ExcelIndex"));
					_columns.Add("HeaderType", this.resources_local.GetString("viewLORRANIA_REPORT_TABLE_HEADER.ViewColumnCaption.HeaderType"));
					_columns.Add("THData", this.resources_local.GetString("viewLORRANIA_REPORT_TABLE_HEADER.ViewColumnCaption.THData"));
					_columns.Add("ExcelMask", this.resources_local.GetString("viewLORRANIA_REPORT_TABLE_HEADER.ViewColumnCaption.ExcelMask"));
					_columns.Add("DataType", this.resources_local.GetString("viewLORRANIA_REPORT_TABLE_HEADER.ViewColumnCaption.DataType"));
					break;
				// Every part captioned from "_DefView" keys, starting with this one, has no case
				// in GetViewColumns.
				case "RALDEVIK_CELL_COMMENT":
					_columns.Add("HeaderRef", this.resources_local.GetString("RALDEVIK_CELL_COMMENT_DefView.ViewColumnCaption.HeaderRef"));
					_columns.Add("RowRef", this.resources_local.GetString("RALDEVIK_CELL_COMMENT_DefView.ViewColumnCaption.RowRef"));
					_columns.Add("IsActive", this.resources_local.GetString("RALDEVIK_CELL_COMMENT_DefView.ViewColumnCaption.IsActive"));
					_columns.Add("PresetValue", this.resources_local.GetString("RALDEVIK_CELL_COMMENT_DefView.ViewColumnCaption.PresetValue"));
					break;
				case "LORRANIA_REPORT_TABLE_ROW":
					_columns.Add("Note", this.resources_local.GetString("viewLORRANIA_REPORT_TABLE_ROW.ViewColumnCaption.Note"));
					_columns.Add("Sequence", this.resources_local.GetString("viewLORRANIA_REPORT_TABLE_ROW.ViewColumnCaption.Sequence"));
					_columns.Add("IsActive", this.resources_local.GetString("viewLORRANIA_REPORT_TABLE_ROW.ViewColumnCaption.IsActive"));
					_columns.Add("DBCode", this.resources_local.GetString("viewLORRANIA_REPORT_TABLE_ROW.ViewColumnCaption.DBCode"));
					_columns.Add("Name", this.resources_local.GetString("viewLORRANIA_REPORT_TABLE_ROW.ViewColumnCaption.Name"));
					_columns.Add("RowType", this.resources_local.GetString("viewLORRANIA_REPORT_TABLE_ROW.ViewColumnCaption.RowType"));
					_columns.Add("ExcelIndex", this.resources_local.GetString("viewLORRANIA_REPORT_TABLE_ROW.ViewColumnCaption.ExcelIndex"));
					break;
				case "PRIVONEX_MLOG":
					_columns.Add("FLDCreatedDT", this.resources_local.GetString("PRIVONEX_MLOG_DefView.ViewColumnCaption.FLDCreatedDT"));
					_columns.Add("CreatedByRefAcc", this.resources_local.GetString("PRIVONEX_MLOG_DefView.ViewColumnCaption.CreatedByRefAcc"));
					_columns.Add("Log", this.resources_local.GetString("PRIVONEX_MLOG_DefView.ViewColumnCaption.Log"));
					break;
				// Matches the registration of PRIVONEX_JRNL without fields. The result is the
				// eleven common columns, the same as for an unknown part.
				case "PRIVONEX_JRNL":
					break;
				case "PRIVONEX_HISTORY":
					_columns.Add("DateFrom", this.resources_local.GetString("viewPRIVONEX_HISTORY.ViewColumnCaption.DateFrom"));
					_columns.Add("DateTo", this.resources_local.GetString("viewPRIVONEX_HISTORY.ViewColumnCaption.DateTo"));
					_columns.Add("CreatedByRef", this.resources_local.GetString("viewPRIVONEX_HISTORY.ViewColumnCaption.CreatedByRef"));
					_columns.Add("CreatedDT", this.resources_local.GetString("viewPRIVONEX_HISTORY.ViewColumnCaption.CreatedDT"));
					break;
				// Nine of the ten registered fields. JSystemSettings is left out, as in the tree
				// and cell-comment cases.
				case "IXRIFEN_RPORT_EXTRA_CELLS":
					_columns.Add("HeaderRef", this.resources_local.GetString("IXRIFEN_RPORT_EXTRA_CELLS_DefView.ViewColumnCaption.HeaderRef"));
					_columns.Add("RowRef", this.resources_local.GetString("IXRIFEN_RPORT_EXTRA_CELLS_DefView.ViewColumnCaption.RowRef"));
					_columns.Add("IsActive", this.resources_local.GetString("IXRIFEN_RPORT_EXTRA_CELLS_DefView.ViewColumnCaption.IsActive"));
					_columns.Add("DataType", this.resources_local.GetString("IXRIFEN_RPORT_EXTRA_CELLS_DefView.ViewColumnCaption.DataType"));
					_columns.Add("ExcelMask", this.resources_local.GetString("IXRIFEN_RPORT_EXTRA_CELLS_DefView.ViewColumnCaption.ExcelMask"));
					_columns.Add("PresetValue", this.resources_local.GetString("IXRIFEN_RPORT_EXTRA_CELLS_DefView.ViewColumnCaption.PresetValue"));
					_columns.Add("PresetDRAROLIOData", this.resources_local.GetString("IXRIFEN_RPORT_EXTRA_CELLS_DefView.ViewColumnCaption.PresetDRAROLIOData"));
					_columns.Add("NewRowIndex", this.resources_local.GetString("IXRIFEN_RPORT_EXTRA_CELLS_DefView.ViewColumnCaption.NewRowIndex"));
					_columns.Add("NewColumnIndex", this.resources_local.GetString("IXRIFEN_RPORT_EXTRA_CELLS_DefView.ViewColumnCaption.NewColumnIndex"));
					break;
				case "RALDEVIK_TREEHEADER":
					_columns.Add("Sequence", this.resources_local.GetString("RALDEVIK_TREEHEADER_DefView.ViewColumnCaption.Sequence"));
					_columns.Add("HeaderRef", this.resources_local.GetString("RALDEVIK_TREEHEADER_DefView.ViewColumnCaption.HeaderRef"));
					_columns.Add("LowLevelCount", this.resources_local.GetString("RALDEVIK_TREEHEADER_DefView.ViewColumnCaption.LowLevelCount"));
					_columns.Add("MaxLevels", this.resources_local.GetString("RALDEVIK_TREEHEADER_DefView.ViewColumnCaption.MaxLevels"));
					_columns.Add("Caption", this.resources_local.GetString("RALDEVIK_TREEHEADER_DefView.ViewColumnCaption.Caption"));
					_columns.Add("VMerge", this.resources_local.GetString("RALDEVIK_TREEHEADER_DefView.ViewColumnCaption.VMerge"));
					_columns.Add("RMerge", this.resources_local.GetString("RALDEVIK_TREEHEADER_DefView.ViewColumnCaption.RMerge"));
					_columns.Add("PreferedWidths", this.resources_local.GetString("RALDEVIK_TREEHEADER_DefView.ViewColumnCaption.PreferedWidths"));
					_columns.Add("PreferedHeights", this.resources_local.GetString("RALDEVIK_TREEHEADER_DefView.ViewColumnCaption.PreferedHeights"));
					break;
				case "RALDEVIK_TABLE_PREV":
					_columns.Add("CreatedByRef", this.resources_local.GetString("RALDEVIK_TABLE_PREV_DefView.ViewColumnCaption.CreatedByRef"));
					_columns.Add("CreatedDT", this.resources_local.GetString("RALDEVIK_TABLE_PREV_DefView.ViewColumnCaption.CreatedDT"));
					_columns.Add("PreviouseTable", this.resources_local.GetString("RALDEVIK_TABLE_PREV_DefView.ViewColumnCaption.PreviouseTable"));
					_columns.Add("NewControleCode", this.resources_local.GetString("RALDEVIK_TABLE_PREV_DefView.ViewColumnCaption.NewControleCode"));
					_columns.Add("OldControleCode", this.resources_local.GetString("RALDEVIK_TABLE_PREV_DefView.ViewColumnCaption.OldControleCode"));
					_columns.Add("NewPieceCode", this.resources_local.GetString("RALDEVIK_TABLE_PREV_DefView.ViewColumnCaption.NewPieceCode"));
					_columns.Add("OldPieceCode", this.resources_local.GetString("RALDEVIK_TABLE_PREV_DefView.ViewColumnCaption.OldPieceCode"));
					_columns.Add("NewCodeTable", this.resources_local.GetString("RALDEVIK_TABLE_PREV_DefView.ViewColumnCaption.NewCodeTable"));
					_columns.Add("OldTableCode", this.resources_local.GetString("RALDEVIK_TABLE_PREV_DefView.ViewColumnCaption.OldTableCode"));
					break;
				case "RALDEVIK_TREEROWS":
					_columns.Add("Sequence", this.resources_local.GetString("RALDEVIK_TREEROWS_DefView.ViewColumnCaption.Sequence"));
					_columns.Add("RowRef", this.resources_local.GetString("RALDEVIK_TREEROWS_DefView.ViewColumnCaption.RowRef"));
					_columns.Add("LowLevelCount", this.resources_local.GetString("RALDEVIK_TREEROWS_DefView.ViewColumnCaption.LowLevelCount"));
					_columns.Add("MaxLevels", this.resources_local.GetString("RALDEVIK_TREEROWS_DefView.ViewColumnCaption.MaxLevels"));
					_columns.Add("Caption", this.resources_local.GetString("RALDEVIK_TREEROWS_DefView.ViewColumnCaption.Caption"));
					_columns.Add("VMerge", this.resources_local.GetString("RALDEVIK_TREEROWS_DefView.ViewColumnCaption.VMerge"));
					_columns.Add("RMerge", this.resources_local.GetString("RALDEVIK_TREEROWS_DefView.ViewColumnCaption.RMerge"));
					_columns.Add("PreferedWidths", this.resources_local.GetString("RALDEVIK_TREEROWS_DefView.ViewColumnCaption.PreferedWidths"));
					_columns.Add("PreferedHeights", this.resources_local.GetString("RALDEVIK_TREEROWS_DefView.ViewColumnCaption.PreferedHeights"));
					break;
				case "RALDEVIK_ROW_PREV":
					_columns.Add("CreatedByRef", this.resources_local.GetString("RALDEVIK_ROW_PREV_DefView.ViewColumnCaption.CreatedByRef"));
					_columns.Add("CreatedDT", this.resources_local.GetString("RALDEVIK_ROW_PREV_DefView.ViewColumnCaption.CreatedDT"));
					_columns.Add("CurrentRow", this.resources_local.GetString("RALDEVIK_ROW_PREV_DefView.ViewColumnCaption.CurrentRow"));
					_columns.Add("NewControleCode", this.resources_local.GetString("RALDEVIK_ROW_PREV_DefView.ViewColumnCaption.NewControleCode"));
					_columns.Add("OldControleCode", this.resources_local.GetString("RALDEVIK_ROW_PREV_DefView.ViewColumnCaption.OldControleCode"));
					_columns.Add("NewCode", this.resources_local.GetString("RALDEVIK_ROW_PREV_DefView.ViewColumnCaption.NewCode"));
					_columns.Add("OldCode", this.resources_local.GetString("RALDEVIK_ROW_PREV_DefView.ViewColumnCaption.OldCode"));
					_columns.Add("IsPrevDeleted", this.resources_local.GetString("RALDEVIK_ROW_PREV_DefView.ViewColumnCaption.IsPrevDeleted"));
					_columns.Add("OldRow", this.resources_local.GetString("RALDEVIK_ROW_PREV_DefView.ViewColumnCaption.OldRow"));
					break;
				case "PRIVONEX_DRAROLIO":
					_columns.Add("Sequence", this.resources_local.GetString("PRIVONEX_DRAROLIO_DefView.ViewColumnCaption.Sequence"));
					_columns.Add("DRAROLIORef", this.resources_local.GetString("PRIVONEX_DRAROLIO_DefView.ViewColumnCaption.DRAROLIORef"));
					break;
				// All fourteen registered fields, in the order they were registered.
				case "PRIVONEX_REF":
					_columns.Add("StatReportRef", this.resources_local.GetString("PRIVONEX_REF_DefView.ViewColumnCaption.StatReportRef"));
					_columns.Add("IsHavePrev", this.resources_local.GetString("PRIVONEX_REF_DefView.ViewColumnCaption.IsHavePrev"));
					_columns.Add("ActiveFrom", this.resources_local.GetString("PRIVONEX_REF_DefView.ViewColumnCaption.ActiveFrom"));
					_columns.Add("ActiveTo", this.resources_local.GetString("PRIVONEX_REF_DefView.ViewColumnCaption.ActiveTo"));
					_columns.Add("IsChangesApplied", this.resources_local.GetString("PRIVONEX_REF_DefView.ViewColumnCaption.IsChangesApplied"));
					_columns.Add("ApplaiedAt", this.resources_local.GetString("PRIVONEX_REF_DefView.ViewColumnCaption.ApplaiedAt"));
					_columns.Add("IsHaveToChange", this.resources_local.GetString("PRIVONEX_REF_DefView.ViewColumnCaption.IsHaveToChange"));
					_columns.Add("IsFormulaDepends", this.resources_local.GetString("PRIVONEX_REF_DefView.ViewColumnCaption.IsFormulaDepends"));
					_columns.Add("IsControleDepends", this.resources_local.GetString("PRIVONEX_REF_DefView.ViewColumnCaption.IsControleDepends"));
					_columns.Add("IsMethodicDepends", this.resources_local.GetString("PRIVONEX_REF_DefView.ViewColumnCaption.IsMethodicDepends"));
					_columns.Add("IsCopyPrepared", this.resources_local.GetString("PRIVONEX_REF_DefView.ViewColumnCaption.IsCopyPrepared"));
					_columns.Add("NewStatReportRef", this.resources_local.GetString("PRIVONEX_REF_DefView.ViewColumnCaption.NewStatReportRef"));
					_columns.Add("CopyStatReportDate", this.resources_local.GetString("PRIVONEX_REF_DefView.ViewColumnCaption.CopyStatReportDate"));
					_columns.Add("IsForceCreateCopy", this.resources_local.GetString("PRIVONEX_REF_DefView.ViewColumnCaption.IsForceCreateCopy"));
					break;
				case "IXRIFEN_STATREPORT_MASK":
					_columns.Add("DataType", this.resources_local.GetString("IXRIFEN_STATREPORT_MASK_DefView.ViewColumnCaption.DataType"));
					_columns.Add("ExcelMask", this.resources_local.GetString("IXRIFEN_STATREPORT_MASK_DefView.ViewColumnCaption.ExcelMask"));
					break;
				case "RALDEVIK_HEADER_PREV":
					_columns.Add("CreatedByRef", this.resources_local.GetString("RALDEVIK_HEADER_PREV_DefView.ViewColumnCaption.CreatedByRef"));
					_columns.Add("CreatedDT", this.resources_local.GetString("RALDEVIK_HEADER_PREV_DefView.ViewColumnCaption.CreatedDT"));
					_columns.Add("CurrentHeader", this.resources_local.GetString("RALDEVIK_HEADER_PREV_DefView.ViewColumnCaption.CurrentHeader"));
					_columns.Add("NewControleCode", this.resources_local.GetString("RALDEVIK_HEADER_PREV_DefView.ViewColumnCaption.NewControleCode"));
					_columns.Add("OldControleCode", this.resources_local.GetString("RALDEVIK_HEADER_PREV_DefView.ViewColumnCaption.OldControleCode"));
					_columns.Add("NewCode", this.resources_local.GetString("RALDEVIK_HEADER_PREV_DefView.ViewColumnCaption.NewCode"));
					_columns.Add("OldCode", this.resources_local.GetString("RALDEVIK_HEADER_PREV_DefView.ViewColumnCaption.OldCode"));
					_columns.Add("IsPrevDeleted", this.resources_local.GetString("RALDEVIK_HEADER_PREV_DefView.ViewColumnCaption.IsPrevDeleted"));
					_columns.Add("OldHeader", this.resources_local.GetString("RALDEVIK_HEADER_PREV_DefView.ViewColumnCaption.OldHeader"));
					break;
				case "RALDEVIK_TABLE_DEPENDED":
					_columns.Add("StatReportRef", this.resources_local.GetString("RALDEVIK_TABLE_DEPENDED_DefView.ViewColumnCaption.StatReportRef"));
					_columns.Add("IsHavePrev", this.resources_local.GetString("RALDEVIK_TABLE_DEPENDED_DefView.ViewColumnCaption.IsHavePrev"));
					_columns.Add("ActiveFrom", this.resources_local.GetString("RALDEVIK_TABLE_DEPENDED_DefView.ViewColumnCaption.ActiveFrom"));
					_columns.Add("ActiveTo", this.resources_local.GetString("RALDEVIK_TABLE_DEPENDED_DefView.ViewColumnCaption.ActiveTo"));
					_columns.Add("IsChangesApplied", this.resources_local.GetString("RALDEVIK_TABLE_DEPENDED_DefView.ViewColumnCaption.IsChangesApplied"));
					_columns.Add("ApplaiedAt", this.resources_local.GetString("RALDEVIK_TABLE_DEPENDED_DefView.ViewColumnCaption.ApplaiedAt"));
					break;
				case "PRIVONEX_APPROVER":
					_columns.Add("Sequence", this.resources_local.GetString("PRIVONEX_APPROVER_DefView.ViewColumnCaption.Sequence"));
					_columns.Add("ApproverRef", this.resources_local.GetString("PRIVONEX_APPROVER_DefView.ViewColumnCaption.ApproverRef"));
					_columns.Add("IsResetApprover", this.resources_local.GetString("PRIVONEX_APPROVER_DefView.ViewColumnCaption.IsResetApprover"));
					_columns.Add("IsBackDRAROLIO", this.resources_local.GetString("PRIVONEX_APPROVER_DefView.ViewColumnCaption.IsBackDRAROLIO"));
					break;
				// Five columns. TheComment is registered for the collection but not listed here.
				case "PRIVONEX_DTABLES":
					_columns.Add("CreatedByRef", this.resources_local.GetString("PRIVONEX_DTABLES_DefView.ViewColumnCaption.CreatedByRef"));
					_columns.Add("CreatedDT", this.resources_local.GetString("PRIVONEX_DTABLES_DefView.ViewColumnCaption.CreatedDT"));
					_columns.Add("ControleCode", this.resources_local.GetString("PRIVONEX_DTABLES_DefView.ViewColumnCaption.ControleCode"));
					_columns.Add("PreviouseTable", this.resources_local.GetString("PRIVONEX_DTABLES_DefView.ViewColumnCaption.PreviouseTable"));
					_columns.Add("OldPieceCode", this.resources_local.GetString("PRIVONEX_DTABLES_DefView.ViewColumnCaption.OldPieceCode"));
					break;
			}
			return _columns;
		}

		/// <summary>
		/// Eleven common columns plus thirty main-part columns, 41 in all. Captions are read from
		/// "DOCUMENTVIEW." keys, separate from the per-view captions.
		/// </summary>
		StringDictionary IViewsInfo.GetDocumentViewColumns()
		{
			// Unlike GetViewColumns, the main-part captions here use "DOCUMENTVIEW.viewPRIVONEX"
			// keys, so the document list and the part view can be captioned differently.
			StringDictionary _columns = new StringDictionary();
			_columns.Add("DocumentID", this.resources_local.GetString("ROWVIEW.DOCUMENT_ID"));
			_columns.Add("Document_TypeName", this.resources_local.GetString("ROWVIEW.DOCUMENT_TYPENAME"));
			_columns.Add("Document_Name", this.resources_local.GetString("ROWVIEW.DOCUMENT_NAME"));
			_columns.Add("Document_Description", this.resources_local.GetString("ROWVIEW.DOCUMENT_DESCRIPTION"));
			_columns.Add("Document_StatusName", this.resources_local.GetString("ROWVIEW.DOCUMENT_STATUS_NAME"));
			_columns.Add("Document_StatusID", this.resources_local.GetString("ROWVIEW.DOCUMENT_STATUSID"));
			_columns.Add("RowID", this.resources_local.GetString("ROWVIEW.ROW_ID_PRIMARY"));
			_columns.Add("Row_TypeName", this.resources_local.GetString("ROWVIEW.ROW_TYPENAME_PRIMARY"));
			_columns.Add("Row_Description", this.resources_local.GetString("ROWVIEW.ROW_BRIEF_PRIMARY"));
			_columns.Add("Created", this.resources_local.GetString("ROWVIEW.ROW_CREATED"));
			_columns.Add("Changed", this.resources_local.GetString("ROWVIEW.ROW_CHANGED"));
			_columns.Add("Name", this.resources_local.GetString("DOCUMENTVIEW.viewPRIVONEX.ViewColumnCaption.Name"));
			_columns.Add("STDAccOwner", this.resources_local.GetString("DOCUMENTVIEW.viewPRIVONEX.ViewColumnCaption.STDAccOwner"));
			_columns.Add("IsActive", this.resources_local.GetString("DOCUMENTVIEW.viewPRIVONEX.ViewColumnCaption.IsActive"));
			_columns.Add("ObjectTypeName", this.resources_local.GetString("DOCUMENTVIEW.viewPRIVONEX.ViewColumnCaption.ObjectTypeName"));
			_columns.Add("ExcelPage", this.resources_local.GetString("DOCUMENTVIEW.viewPRIVONEX.ViewColumnCaption.ExcelPage"));
			_columns.Add("ExcelRow", this.resources_local.GetString("DOCUMENTVIEW.viewPRIVONEX.ViewColumnCaption.ExcelRow"));
			_columns.Add("TheIntervalStyle", this.resources_local.GetString("DOCUMENTVIEW.viewPRIVONEX.ViewColumnCaption.TheIntervalStyle"));
			_columns.Add("ExcelCol", this.resources_local.GetString("DOCUMENTVIEW.viewPRIVONEX.ViewColumnCaption.ExcelCol"));
			_columns.Add("ExcelColYear", this.resources_local.GetString("DOCUMENTVIEW.viewPRIVONEX.ViewColumnCaption.ExcelColYear"));
			_columns.Add("AutoCreate", this.resources_local.GetString("DOCUMENTVIEW.viewPRIVONEX.ViewColumnCaption.AutoCreate"));
			_columns.Add("ExcelPageDate", this.resources_local.GetString("DOCUMENTVIEW.viewPRIVONEX.ViewColumnCaption.ExcelPageDate"));
			_columns.Add("ReportTypeRef", this.resources_local.GetString("DOCUMENTVIEW.viewPRIVONEX.ViewColumnCaption.ReportTypeRef"));
			_columns.Add("LastParsed", this.resources_local.GetString("DOCUMENTVIEW.viewPRIVONEX.ViewColumnCaption.LastParsed"));
			_columns.Add("ControlCode", this.resources_local.GetString("DOCUMENTVIEW.viewPRIVONEX.ViewColumnCaption.ControlCode"));
			_columns.Add("ExcelColDate", this.resources_local.GetString("DOCUMENTVIEW.viewPRIVONEX.ViewColumnCaption.ExcelColDate"));
			_columns.Add("ExcelPageQarter", this.resources_local.GetString("DOCUMENTVIEW.viewPRIVONEX.ViewColumnCaption.ExcelPageQarter"));
			_columns.Add("ExcelPageYear", this.resources_local.GetString("DOCUMENTVIEW.viewPRIVONEX.ViewColumnCaption.ExcelPageYear"));
			_columns.Add("ExcelColQarter", this.resources_local.GetString("DOCUMENTVIEW.viewPRIVONEX.ViewColumnCaption.ExcelColQarter"));
			_columns.Add("ExcelRowQuarter", this.resources_local.GetString("DOCUMENTVIEW.viewPRIVONEX.ViewColumnCaption.ExcelRowQuarter"));
			_columns.Add("ExcelRowDate", this.resources_local.GetString("DOCUMENTVIEW.viewPRIVONEX.ViewColumnCaption.ExcelRowDate"));
			_columns.Add("DayOfWeek", this.resources_local.GetString("DOCUMENTVIEW.viewPRIVONEX.ViewColumnCaption.DayOfWeek"));
			_columns.Add("ExcelRowYear", this.resources_local.GetString("DOCUMENTVIEW.viewPRIVONEX.ViewColumnCaption.ExcelRowYear"));
			_columns.Add("DateProceedFrom", this.resources_local.GetString("DOCUMENTVIEW.viewPRIVONEX.ViewColumnCaption.DateProceedFrom"));
			_columns.Add("IsYearSummary", this.resources_local.GetString("DOCUMENTVIEW.viewPRIVONEX.ViewColumnCaption.IsYearSummary"));
			_columns.Add("ExcelRowMonth", this.resources_local.GetString("DOCUMENTVIEW.viewPRIVONEX.ViewColumnCaption.ExcelRowMonth"));
			_columns.Add("ExcelColMonth", this.resources_local.GetString("DOCUMENTVIEW.viewPRIVONEX.ViewColumnCaption.ExcelColMonth"));
			_columns.Add("ExcelPageMonth", this.resources_local.GetString("DOCUMENTVIEW.viewPRIVONEX.ViewColumnCaption.ExcelPageMonth"));
			_columns.Add("IsAllowSubReports", this.resources_local.GetString("DOCUMENTVIEW.viewPRIVONEX.ViewColumnCaption.IsAllowSubReports"));
			_columns.Add("IsForceSubReports", this.resources_local.GetString("DOCUMENTVIEW.viewPRIVONEX.ViewColumnCaption.IsForceSubReports"));
			_columns.Add("IsCalculated", this.resources_local.GetString("DOCUMENTVIEW.viewPRIVONEX.ViewColumnCaption.IsCalculated"));
			return _columns;
		}
		#endregion
		/// <summary>
		/// Clicking a tab header calls the Enter handler of the selected page. The page's data is
		/// therefore shown again even when the click does not change the tab. Only one of these
		/// conditions can match.
		/// </summary>
		private void tabControlPRIVONEX_Click(object sender, EventArgs e)
		{ 
			// When the Document tab is selected, no condition matches, so clicking its header
			// neither refreshes data nor removes action buttons.
			if (tabControlPRIVONEX.SelectedTab.Equals(tabPagePRIVONEX))
			{
				this.tabPagePRIVONEX_Enter(sender, e);
			} 
			if (tabControlPRIVONEX.SelectedTab.Equals(tabPageRALDEVIK_PIECE))
			{
				this.tabPageRALDEVIK_PIECE_Enter(sender, e);
			} 
			if (tabControlPRIVONEX.SelectedTab.Equals(tabPagePRIVONEX_APPROVER))
			{
				this.tabPagePRIVONEX_APPROVER_Enter(sender, e);
			} 
			if (tabControlPRIVONEX.SelectedTab.Equals(tabPagePRIVONEX_DRAROLIO))
			{
				this.tabPagePRIVONEX_DRAROLIO_Enter(sender, e);
			} 
			if (tabControlPRIVONEX.SelectedTab.Equals(tabPageIXRIFEN_STATREPORT_MASK))
			{
				this.tabPageIXRIFEN_STATREPORT_MASK_Enter(sender, e);
			} 
			if (tabControlPRIVONEX.SelectedTab.Equals(tabPagePRIVONEX_MLOG))
			{
				this.tabPagePRIVONEX_MLOG_Enter(sender, e);
			} 
			if (tabControlPRIVONEX.SelectedTab.Equals(tabPagePRIVONEX_JRNL))
			{
				this.tabPagePRIVONEX_JRNL_Enter(sender, e);
			} 
			if (tabControlPRIVONEX.SelectedTab.Equals(tabPagePRIVONEX_HISTORY))
			{
				this.tabPagePRIVONEX_HISTORY_Enter(sender, e);
			} 
			if (tabControlPRIVONEX.SelectedTab.Equals(tabPagePRIVONEX_REF))
			{
				this.tabPagePRIVONEX_REF_Enter(sender, e);
			} 
			if (tabControlPRIVONEX.SelectedTab.Equals(tabPagePRIVONEX_DTABLES))
			{
				this.tabPagePRIVONEX_DTABLES_Enter(sender, e);
			} 
		}

		/// <summary>
		/// Disposes the designer container, if any, before the base class runs its own disposal.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Other code relies on this designer state. The toolbar has 11 items, matching
		/// toolStripItemsCount. Excel, Word, Report and the second separator are hidden, and Rights
		/// starts disabled. The Document tab page is not added to the tab control until Properties
		/// is checked. AlignButtons never changes Visible and never enables a button.
		/// </summary>
		private void InitializeComponent()
		{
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
			this.documentStatusControlPRIVONEX = new DocumentStatusControl();
			this.panelPRIVONEX = new System.Windows.Forms.Panel();
			this.tabControlPRIVONEX = new System.Windows.Forms.TabControl();
			this.tabPageDocument = new System.Windows.Forms.TabPage();
			this.documentControlMain = new DocumentControl();
			this.toolStripButtonSecure.Enabled = false;
			this.tabPagePRIVONEX = new System.Windows.Forms.TabPage();
			this.control_PRIVONEX = new PRIVONEXControlTab_RO(this.GUIObjectManager, this);
			this.tabPageRALDEVIK_PIECE = new System.Windows.Forms.TabPage();
			this.control_RALDEVIK_PIECE = new RALDEVIK_PIECEControlTab_RO(this.GUIObjectManager, this);
			this.tabPagePRIVONEX_APPROVER = new System.Windows.Forms.TabPage();
			this.control_PRIVONEX_APPROVER = new PRIVONEX_APPROVERControlTab_RO(this.GUIObjectManager, this);
			this.tabPagePRIVONEX_DRAROLIO = new System.Windows.Forms.TabPage();
			this.control_PRIVONEX_DRAROLIO = new PRIVONEX_DRAROLIOControlTab_RO(this.GUIObjectManager, this);
			this.tabPageIXRIFEN_STATREPORT_MASK = new System.Windows.Forms.TabPage();
			this.control_IXRIFEN_STATREPORT_MASK = new IXRIFEN_STATREPORT_MASKControlTab_RO(this.GUIObjectManager, this);
			this.tabPagePRIVONEX_MLOG = new System.Windows.Forms.TabPage();
			this.control_PRIVONEX_MLOG = new PRIVONEX_MLOGControlTab_RO(this.GUIObjectManager, this);
			this.tabPagePRIVONEX_JRNL = new System.Windows.Forms.TabPage();
			this.control_PRIVONEX_JRNL = new PRIVONEX_JRNLControlTab_RO(this.GUIObjectManager, this);
			this.tabPagePRIVONEX_HISTORY = new System.Windows.Forms.TabPage();
			this.control_PRIVONEX_HISTORY = new PRIVONEX_HISTORYControlTab_RO(this.GUIObjectManager, this);
			this.tabPagePRIVONEX_REF = new System.Windows.Forms.TabPage();
			this.control_PRIVONEX_REF = new PRIVONEX_REFControlTab_RO(this.GUIObjectManager, this);
			this.tabPagePRIVONEX_DTABLES = new System.Windows.Forms.TabPage();
			this.control_PRIVONEX_DTABLES = new PRIVONEX_DTABLESControlTab_RO(this.GUIObjectManager, this);
			this.panelBottom = new System.Windows.Forms.Panel();
			this.saveFileDialogMain = new System.Windows.Forms.SaveFileDialog();
			this.openFileDialogMain = new System.Windows.Forms.OpenFileDialog();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripButtonDelete = new System.Windows.Forms.ToolStripButton();
			this.panelTop.SuspendLayout();
			this.toolStrip1.SuspendLayout();
			this.panelPRIVONEX.SuspendLayout();
			this.tabControlPRIVONEX.SuspendLayout();
			this.tabPageDocument.SuspendLayout();
			this.tabPagePRIVONEX.SuspendLayout();
			this.tabPageRALDEVIK_PIECE.SuspendLayout();
			this.tabPagePRIVONEX_APPROVER.SuspendLayout();
			this.tabPagePRIVONEX_DRAROLIO.SuspendLayout();
			this.tabPageIXRIFEN_STATREPORT_MASK.SuspendLayout();
			this.tabPagePRIVONEX_MLOG.SuspendLayout();
			this.tabPagePRIVONEX_JRNL.SuspendLayout();
			this.tabPagePRIVONEX_HISTORY.SuspendLayout();
			this.tabPagePRIVONEX_REF.SuspendLayout();
			this.tabPagePRIVONEX_DTABLES.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelTop
			// 
			this.panelTop.Controls.Add(this.toolStrip1);
			this.panelTop.Controls.Add(this.documentStatusControlPRIVONEX);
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
			this.toolStripButtonClose.Image = BELLERIA.Common.IconExManager.Close_Image;
			this.toolStripButtonClose.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonClose.Name = "toolStripButtonClose";
			this.toolStripButtonClose.Size = new System.Drawing.Size(36, 36);
			this.toolStripButtonClose.Text = BELLERIA.Resources.FD.GUI.Win.Objects.Resource.BUTTON_CLOSE;
			this.toolStripButtonClose.Click += new System.EventHandler(this.toolStripButtonClose_Click);
			// 
			// toolStripButtonProperty
			// 
			this.toolStripButtonProperty.CheckOnClick = true;
			this.toolStripButtonProperty.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonProperty.Image = BELLERIA.Common.IconExManager.Settings_Image;
			this.toolStripButtonProperty.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonProperty.Name = "toolStripButtonProperty";
			this.toolStripButtonProperty.Size = new System.Drawing.Size(36, 36);
			this.toolStripButtonProperty.Text = BELLERIA.Resources.FD.GUI.Win.Objects.Resource.BUTTON_PROPERTIES;
			this.toolStripButtonProperty.Click += new System.EventHandler(this.toolStripButtonProperty_Click);
			// 
			// toolStripButtonSecure
			// 
			this.toolStripButtonSecure.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonSecure.Image = BELLERIA.Common.IconExManager.Keys_Image;
			this.toolStripButtonSecure.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonSecure.Name = "toolStripButtonSecure";
			this.toolStripButtonSecure.Size = new System.Drawing.Size(36, 36);
			this.toolStripButtonSecure.Text = BELLERIA.Resources.FD.GUI.Win.Objects.Resource.BUTTON_RIGHTS;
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
			this.toolStripButtonXMLExport.Image = BELLERIA.Common.IconExManager.Xml_Image;
			this.toolStripButtonXMLExport.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonXMLExport.Name = "toolStripButtonXMLExport";
			this.toolStripButtonXMLExport.Size = new System.Drawing.Size(36, 36);
			this.toolStripButtonXMLExport.Text = BELLERIA.Resources.FD.GUI.Win.Objects.Resource.BUTTON_XML;
			this.toolStripButtonXMLExport.Click += new System.EventHandler(this.toolStripButtonXMLExport_Click);
			// 
			// toolStripButtonExportExcel
			// 
			this.toolStripButtonExportExcel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonExportExcel.Image = BELLERIA.Common.IconExManager.ReportExcel_Image;
			this.toolStripButtonExportExcel.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonExportExcel.Name = "toolStripButtonExportExcel";
			this.toolStripButtonExportExcel.Size = new System.Drawing.Size(36, 36);
			this.toolStripButtonExportExcel.Text = BELLERIA.Resources.FD.GUI.Win.Objects.Resource.BUTTON_EXCEL;
			this.toolStripButtonExportExcel.Click += new System.EventHandler(this.toolStripButtonExportExcel_Click);
			this.toolStripButtonExportExcel.Visible = false;
			// 
			// toolStripButtonExportWord
			// 
			this.toolStripButtonExportWord.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonExportWord.Image = BELLERIA.Common.IconExManager.ReportWord_Image;
			this.toolStripButtonExportWord.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonExportWord.Name = "toolStripButtonExportWord";
			this.toolStripButtonExportWord.Size = new System.Drawing.Size(36, 36);
			this.toolStripButtonExportWord.Text = BELLERIA.Resources.FD.GUI.Win.Objects.Resource.BUTTON_WORD;
			this.toolStripButtonExportWord.Click += new System.EventHandler(this.toolStripButtonExportWord_Click);
			this.toolStripButtonExportWord.Visible = false;
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(6, 39);
			this.toolStripSeparator2.Visible = false;
			// 
			// toolStripButtonReport
			// 
			this.toolStripButtonReport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonReport.Image = BELLERIA.Common.IconExManager.Report_Image;
			this.toolStripButtonReport.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonReport.Name = "toolStripButtonReport";
			this.toolStripButtonReport.Size = new System.Drawing.Size(36, 36);
			this.toolStripButtonReport.Text = BELLERIA.Resources.FD.GUI.Win.Objects.Resource.BUTTON_REPORT;
			this.toolStripButtonReport.Click += new System.EventHandler(this.toolStripButtonReport_Click);
			this.toolStripButtonReport.Visible = false;
			// 
			// documentStatusControlPRIVONEX
			// 
			this.documentStatusControlPRIVONEX.Dock = System.Windows.Forms.DockStyle.Right;
			this.documentStatusControlPRIVONEX.Location = new System.Drawing.Point(452, 0);
			this.documentStatusControlPRIVONEX.Name = "documentStatusControlPRIVONEX";
			this.documentStatusControlPRIVONEX.Size = new System.Drawing.Size(319, 30);
			this.documentStatusControlPRIVONEX.TabIndex = 0;
			// 
			// panelPRIVONEX
			// 
			this.panelPRIVONEX.Controls.Add(this.tabControlPRIVONEX);
			this.panelPRIVONEX.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelPRIVONEX.Location = new System.Drawing.Point(0, 42);
			this.panelPRIVONEX.Name = "panelPRIVONEX";
			this.panelPRIVONEX.Size = new System.Drawing.Size(771, 305);
			this.panelPRIVONEX.TabIndex = 2;
			// 
			// tabControlPRIVONEX
			// 
			this.tabControlPRIVONEX.Controls.Add(this.tabPagePRIVONEX);
			this.tabControlPRIVONEX.Controls.Add(this.tabPageRALDEVIK_PIECE);
			this.tabControlPRIVONEX.Controls.Add(this.tabPagePRIVONEX_APPROVER);
			this.tabControlPRIVONEX.Controls.Add(this.tabPagePRIVONEX_DRAROLIO);
			this.tabControlPRIVONEX.Controls.Add(this.tabPageIXRIFEN_STATREPORT_MASK);
			this.tabControlPRIVONEX.Controls.Add(this.tabPagePRIVONEX_MLOG);
			this.tabControlPRIVONEX.Controls.Add(this.tabPagePRIVONEX_JRNL);
			this.tabControlPRIVONEX.Controls.Add(this.tabPagePRIVONEX_HISTORY);
			this.tabControlPRIVONEX.Controls.Add(this.tabPagePRIVONEX_REF);
			this.tabControlPRIVONEX.Controls.Add(this.tabPagePRIVONEX_DTABLES);
			this.tabControlPRIVONEX.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControlPRIVONEX.Location = new System.Drawing.Point(0, 0);
			this.tabControlPRIVONEX.Name = "tabControlPRIVONEX";
			this.tabControlPRIVONEX.SelectedIndex = 0;
			this.tabControlPRIVONEX.Size = new System.Drawing.Size(771, 305);
			this.tabControlPRIVONEX.TabIndex = 0;
			this.tabControlPRIVONEX.Click += new System.EventHandler(this.tabControlPRIVONEX_Click);
			// 
			// tabPageDocument
			// 
			this.tabPageDocument.Controls.Add(this.documentControlMain);
			this.tabPageDocument.Location = new System.Drawing.Point(4, 22);
			this.tabPageDocument.Name = "tabPageDocument";
			this.tabPageDocument.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageDocument.Size = new System.Drawing.Size(763, 291);
			this.tabPageDocument.TabIndex = 1;
			this.tabPageDocument.Text = BELLERIA.Resources.FD.GUI.Win.Objects.Resource.DOCUMENT_CAPTION;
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
			// tabPagePRIVONEX
			// 
			this.tabPagePRIVONEX.Controls.Add(this.control_PRIVONEX);
			this.tabPagePRIVONEX.Location = new System.Drawing.Point(4, 22);
			this.tabPagePRIVONEX.Name = "tabPagePRIVONEX";
			this.tabPagePRIVONEX.Padding = new System.Windows.Forms.Padding(3);
			this.tabPagePRIVONEX.Size = new System.Drawing.Size(763, 284);
			this.tabPagePRIVONEX.TabIndex = 0;
			this.tabPagePRIVONEX.Text = "Описание формы отчётности";
			this.tabPagePRIVONEX.UseVisualStyleBackColor = true;
			this.tabPagePRIVONEX.Enter += new System.EventHandler(this.tabPagePRIVONEX_Enter);
			// 
			// control_PRIVONEX
			// 
			this.control_PRIVONEX.Dock = System.Windows.Forms.DockStyle.Fill;
			this.control_PRIVONEX.Location = new System.Drawing.Point(3, 3);
			this.control_PRIVONEX.Name = "control_PRIVONEX";
			this.control_PRIVONEX.Size = new System.Drawing.Size(757, 278);
			this.control_PRIVONEX.TabIndex = 0;
			// 
			// tabPageRALDEVIK_PIECE
			// 
			this.tabPageRALDEVIK_PIECE.Controls.Add(this.control_RALDEVIK_PIECE);
			this.tabPageRALDEVIK_PIECE.Location = new System.Drawing.Point(4, 22);
			this.tabPageRALDEVIK_PIECE.Name = "tabPageRALDEVIK_PIECE";
			this.tabPageRALDEVIK_PIECE.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageRALDEVIK_PIECE.Size = new System.Drawing.Size(763, 284);
			this.tabPageRALDEVIK_PIECE.TabIndex = 0;
			this.tabPageRALDEVIK_PIECE.Text = "Раздел отчёта";
			this.tabPageRALDEVIK_PIECE.UseVisualStyleBackColor = true;
			this.tabPageRALDEVIK_PIECE.Enter += new System.EventHandler(this.tabPageRALDEVIK_PIECE_Enter);
			// 
			// control_RALDEVIK_PIECE
			// 
			this.control_RALDEVIK_PIECE.Dock = System.Windows.Forms.DockStyle.Fill;
			this.control_RALDEVIK_PIECE.Location = new System.Drawing.Point(3, 3);
			this.control_RALDEVIK_PIECE.Name = "control_RALDEVIK_PIECE";
			this.control_RALDEVIK_PIECE.Size = new System.Drawing.Size(757, 278);
			this.control_RALDEVIK_PIECE.TabIndex = 0;
			// 
			// tabPagePRIVONEX_APPROVER
			// 
			this.tabPagePRIVONEX_APPROVER.Controls.Add(this.control_PRIVONEX_APPROVER);
			this.tabPagePRIVONEX_APPROVER.Location = new System.Drawing.Point(4, 22);
			this.tabPagePRIVONEX_APPROVER.Name = "tabPagePRIVONEX_APPROVER";
			this.tabPagePRIVONEX_APPROVER.Padding = new System.Windows.Forms.Padding(3);
			this.tabPagePRIVONEX_APPROVER.Size = new System.Drawing.Size(763, 284);
			this.tabPagePRIVONEX_APPROVER.TabIndex = 0;
			this.tabPagePRIVONEX_APPROVER.Text = "Утверждающие сотрудники";
			this.tabPagePRIVONEX_APPROVER.UseVisualStyleBackColor = true;
			this.tabPagePRIVONEX_APPROVER.Enter += new System.EventHandler(this.tabPagePRIVONEX_APPROVER_Enter);
			// 
			// control_PRIVONEX_APPROVER
			// 
			this.control_PRIVONEX_APPROVER.Dock = System.Windows.Forms.DockStyle.Fill;
			this.control_PRIVONEX_APPROVER.Location = new System.Drawing.Point(3, 3);
			this.control_PRIVONEX_APPROVER.Name = "control_PRIVONEX_APPROVER";
			this.control_PRIVONEX_APPROVER.Size = new System.Drawing.Size(757, 278);
			this.control_PRIVONEX_APPROVER.TabIndex = 0;
			// 
			// tabPagePRIVONEX_DRAROLIO
			// 
			this.tabPagePRIVONEX_DRAROLIO.Controls.Add(this.control_PRIVONEX_DRAROLIO);
			this.tabPagePRIVONEX_DRAROLIO.Location = new System.Drawing.Point(4, 22);
			this.tabPagePRIVONEX_DRAROLIO.Name = "tabPagePRIVONEX_DRAROLIO";
			this.tabPagePRIVONEX_DRAROLIO.Padding = new System.Windows.Forms.Padding(3);
			this.tabPagePRIVONEX_DRAROLIO.Size = new System.Drawing.Size(763, 284);
			this.tabPagePRIVONEX_DRAROLIO.TabIndex = 0;
			this.tabPagePRIVONEX_DRAROLIO.Text = "Медицинские организации";
			this.tabPagePRIVONEX_DRAROLIO.UseVisualStyleBackColor = true;
			this.tabPagePRIVONEX_DRAROLIO.Enter += new System.EventHandler(this.tabPagePRIVONEX_DRAROLIO_Enter);
			// 
			// control_PRIVONEX_DRAROLIO
			// 
			this.control_PRIVONEX_DRAROLIO.Dock = System.Windows.Forms.DockStyle.Fill;
			this.control_PRIVONEX_DRAROLIO.Location = new System.Drawing.Point(3, 3);
			this.control_PRIVONEX_DRAROLIO.Name = "control_PRIVONEX_DRAROLIO";
			this.control_PRIVONEX_DRAROLIO.Size = new System.Drawing.Size(757, 278);
			this.control_PRIVONEX_DRAROLIO.TabIndex = 0;
			// 
			// tabPageIXRIFEN_STATREPORT_MASK
			// 
			this.tabPageIXRIFEN_STATREPORT_MASK.Controls.Add(this.control_IXRIFEN_STATREPORT_MASK);
			this.tabPageIXRIFEN_STATREPORT_MASK.Location = new System.Drawing.Point(4, 22);
			this.tabPageIXRIFEN_STATREPORT_MASK.Name = "tabPageIXRIFEN_STATREPORT_MASK";
			this.tabPageIXRIFEN_STATREPORT_MASK.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageIXRIFEN_STATREPORT_MASK.Size = new System.Drawing.Size(763, 284);
			this.tabPageIXRIFEN_STATREPORT_MASK.TabIndex = 0;
			this.tabPageIXRIFEN_STATREPORT_MASK.Text = "Маски ввода по умолчанию";
			this.tabPageIXRIFEN_STATREPORT_MASK.UseVisualStyleBackColor = true;
			this.tabPageIXRIFEN_STATREPORT_MASK.Enter += new System.EventHandler(this.tabPageIXRIFEN_STATREPORT_MASK_Enter);
			// 
			// control_IXRIFEN_STATREPORT_MASK
			// 
			this.control_IXRIFEN_STATREPORT_MASK.Dock = System.Windows.Forms.DockStyle.Fill;
			this.control_IXRIFEN_STATREPORT_MASK.Location = new System.Drawing.Point(3, 3);
			this.control_IXRIFEN_STATREPORT_MASK.Name = "control_IXRIFEN_STATREPORT_MASK";
			this.control_IXRIFEN_STATREPORT_MASK.Size = new System.Drawing.Size(757, 278);
			this.control_IXRIFEN_STATREPORT_MASK.TabIndex = 0;
			// 
			// tabPagePRIVONEX_MLOG
			// 
			this.tabPagePRIVONEX_MLOG.Controls.Add(this.control_PRIVONEX_MLOG);
			this.tabPagePRIVONEX_MLOG.Location = new System.Drawing.Point(4, 22);
			this.tabPagePRIVONEX_MLOG.Name = "tabPagePRIVONEX_MLOG";
			this.tabPagePRIVONEX_MLOG.Padding = new System.Windows.Forms.Padding(3);
			this.tabPagePRIVONEX_MLOG.Size = new System.Drawing.Size(763, 284);
			this.tabPagePRIVONEX_MLOG.TabIndex = 0;
			this.tabPagePRIVONEX_MLOG.Text = "Обработка";
			this.tabPagePRIVONEX_MLOG.UseVisualStyleBackColor = true;
			this.tabPagePRIVONEX_MLOG.Enter += new System.EventHandler(this.tabPagePRIVONEX_MLOG_Enter);
			// 
			// control_PRIVONEX_MLOG
			// 
			this.control_PRIVONEX_MLOG.Dock = System.Windows.Forms.DockStyle.Fill;
			this.control_PRIVONEX_MLOG.Location = new System.Drawing.Point(3, 3);
			this.control_PRIVONEX_MLOG.Name = "control_PRIVONEX_MLOG";
			this.control_PRIVONEX_MLOG.Size = new System.Drawing.Size(757, 278);
			this.control_PRIVONEX_MLOG.TabIndex = 0;
			// 
			// tabPagePRIVONEX_JRNL
			// 
			this.tabPagePRIVONEX_JRNL.Controls.Add(this.control_PRIVONEX_JRNL);
			this.tabPagePRIVONEX_JRNL.Location = new System.Drawing.Point(4, 22);
			this.tabPagePRIVONEX_JRNL.Name = "tabPagePRIVONEX_JRNL";
			this.tabPagePRIVONEX_JRNL.Padding = new System.Windows.Forms.Padding(3);
			this.tabPagePRIVONEX_JRNL.Size = new System.Drawing.Size(763, 284);
			this.tabPagePRIVONEX_JRNL.TabIndex = 0;
			this.tabPagePRIVONEX_JRNL.Text = "Экземпляры";
			this.tabPagePRIVONEX_JRNL.UseVisualStyleBackColor = true;
			this.tabPagePRIVONEX_JRNL.Enter += new System.EventHandler(this.tabPagePRIVONEX_JRNL_Enter);
			// 
			// control_PRIVONEX_JRNL
			// 
			this.control_PRIVONEX_JRNL.Dock = System.Windows.Forms.DockStyle.Fill;
			this.control_PRIVONEX_JRNL.Location = new System.Drawing.Point(3, 3);
			this.control_PRIVONEX_JRNL.Name = "control_PRIVONEX_JRNL";
			this.control_PRIVONEX_JRNL.Size = new System.Drawing.Size(757, 278);
			this.control_PRIVONEX_JRNL.TabIndex = 0;
			// 
			// tabPagePRIVONEX_HISTORY
			// 
			this.tabPagePRIVONEX_HISTORY.Controls.Add(this.control_PRIVONEX_HISTORY);
			this.tabPagePRIVONEX_HISTORY.Location = new System.Drawing.Point(4, 22);
			this.tabPagePRIVONEX_HISTORY.Name = "tabPagePRIVONEX_HISTORY";
			this.tabPagePRIVONEX_HISTORY.Padding = new System.Windows.Forms.Padding(3);
			this.tabPagePRIVONEX_HISTORY.Size = new System.Drawing.Size(763, 284);
			this.tabPagePRIVONEX_HISTORY.TabIndex = 0;
			this.tabPagePRIVONEX_HISTORY.Text = "Исторя формы отчётности";
			this.tabPagePRIVONEX_HISTORY.UseVisualStyleBackColor = true;
			this.tabPagePRIVONEX_HISTORY.Enter += new System.EventHandler(this.tabPagePRIVONEX_HISTORY_Enter);
			// 
			// control_PRIVONEX_HISTORY
			// 
			this.control_PRIVONEX_HISTORY.Dock = System.Windows.Forms.DockStyle.Fill;
			this.control_PRIVONEX_HISTORY.Location = new System.Drawing.Point(3, 3);
			this.control_PRIVONEX_HISTORY.Name = "control_PRIVONEX_HISTORY";
			this.control_PRIVONEX_HISTORY.Size = new System.Drawing.Size(757, 278);
			this.control_PRIVONEX_HISTORY.TabIndex = 0;
			// 
			// tabPagePRIVONEX_REF
			// 
			this.tabPagePRIVONEX_REF.Controls.Add(this.control_PRIVONEX_REF);
			this.tabPagePRIVONEX_REF.Location = new System.Drawing.Point(4, 22);
			this.tabPagePRIVONEX_REF.Name = "tabPagePRIVONEX_REF";
			this.tabPagePRIVONEX_REF.Padding = new System.Windows.Forms.Padding(3);
			this.tabPagePRIVONEX_REF.Size = new System.Drawing.Size(763, 284);
			this.tabPagePRIVONEX_REF.TabIndex = 0;
			this.tabPagePRIVONEX_REF.Text = "Зависимые отчёты";
			this.tabPagePRIVONEX_REF.UseVisualStyleBackColor = true;
			this.tabPagePRIVONEX_REF.Enter += new System.EventHandler(this.tabPagePRIVONEX_REF_Enter);
			// 
			// control_PRIVONEX_REF
			// 
			this.control_PRIVONEX_REF.Dock = System.Windows.Forms.DockStyle.Fill;
			this.control_PRIVONEX_REF.Location = new System.Drawing.Point(3, 3);
			this.control_PRIVONEX_REF.Name = "control_PRIVONEX_REF";
			this.control_PRIVONEX_REF.Size = new System.Drawing.Size(757, 278);
			this.control_PRIVONEX_REF.TabIndex = 0;
			// 
			// tabPagePRIVONEX_DTABLES
			// 
			this.tabPagePRIVONEX_DTABLES.Controls.Add(this.control_PRIVONEX_DTABLES);
			this.tabPagePRIVONEX_DTABLES.Location = new System.Drawing.Point(4, 22);
			this.tabPagePRIVONEX_DTABLES.Name = "tabPagePRIVONEX_DTABLES";
			this.tabPagePRIVONEX_DTABLES.Padding = new System.Windows.Forms.Padding(3);
			this.tabPagePRIVONEX_DTABLES.Size = new System.Drawing.Size(763, 284);
			this.tabPagePRIVONEX_DTABLES.TabIndex = 0;
			this.tabPagePRIVONEX_DTABLES.Text = "История: Удалённые таблицы";
			this.tabPagePRIVONEX_DTABLES.UseVisualStyleBackColor = true;
			this.tabPagePRIVONEX_DTABLES.Enter += new System.EventHandler(this.tabPagePRIVONEX_DTABLES_Enter);
			// 
			// control_PRIVONEX_DTABLES
			// 
			this.control_PRIVONEX_DTABLES.Dock = System.Windows.Forms.DockStyle.Fill;
			this.control_PRIVONEX_DTABLES.Location = new System.Drawing.Point(3, 3);
			this.control_PRIVONEX_DTABLES.Name = "control_PRIVONEX_DTABLES";
			this.control_PRIVONEX_DTABLES.Size = new System.Drawing.Size(757, 278);
			this.control_PRIVONEX_DTABLES.TabIndex = 0;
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
			this.toolStripButtonDelete.Image = BELLERIA.Common.IconExManager.Delete_Image;
			this.toolStripButtonDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonDelete.Name = "toolStripButtonDelete";
			this.toolStripButtonDelete.Size = new System.Drawing.Size(36, 36);
			this.toolStripButtonDelete.Text = BELLERIA.Resources.FD.GUI.Win.Objects.Resource.BUTTON_DELETE;
			this.toolStripButtonDelete.Click += new System.EventHandler(this.toolStripButtonDelete_Click);
			// 
			// PRIVONEXObjectControlTab_RO
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.panelPRIVONEX);
			this.Controls.Add(this.panelBottom);
			this.Controls.Add(this.panelTop);
			this.Name = "PRIVONEXObjectControlTab_RO";
			this.Size = new System.Drawing.Size(771, 383);
			this.panelTop.ResumeLayout(false);
			this.panelTop.PerformLayout();
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.panelPRIVONEX.ResumeLayout(false);
			this.tabControlPRIVONEX.ResumeLayout(false);
			this.tabPageDocument.ResumeLayout(false);
			this.tabPagePRIVONEX.ResumeLayout(false);
			this.tabPageRALDEVIK_PIECE.ResumeLayout(false);
			this.tabPagePRIVONEX_APPROVER.ResumeLayout(false);
			this.tabPagePRIVONEX_DRAROLIO.ResumeLayout(false);
			this.tabPageIXRIFEN_STATREPORT_MASK.ResumeLayout(false);
			this.tabPagePRIVONEX_MLOG.ResumeLayout(false);
			this.tabPagePRIVONEX_JRNL.ResumeLayout(false);
			this.tabPagePRIVONEX_HISTORY.ResumeLayout(false);
			this.tabPagePRIVONEX_REF.ResumeLayout(false);
			this.tabPagePRIVONEX_DTABLES.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
