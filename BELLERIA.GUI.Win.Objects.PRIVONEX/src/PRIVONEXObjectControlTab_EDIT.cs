/*
 * Shows one typed document in an editable tabbed view: ten child tab controls each present one
 * collection of the document, and a toolbar holds built-in buttons, plug-in document actions and
 * buttons for the selected row or row collection, with a status control beside it. Init reads
 * workplace rights, may narrow read-only, raises the cancelable OnBeforeOpen, registers the
 * allowed collections and fields, loads plug-ins, initializes the child tabs and raises OnOpen
 * last. Selections in the child tabs reach Common_OnItemSelect, which drives SetRow and
 * SetRowCollection. These share last_row and last_row_collection with the click handlers and rely
 * on clearToolTip, which trims the strip back to toolStripItemsCount items. Closing, deleting,
 * saving and status changes each raise a cancelable Before event first, and the IViewsInfo members
 * return localized column captions keyed by column name.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Diagnostics;

using BELLERIA.Common;
using BELLERIA.BLL.Document;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.BLL.Document.Events;

using BELLERIA.GUI.Common;
using BELLERIA.BLL.Common.Utils;
using BELLERIA.GUI.Win.Common.ObjectRights;


namespace BELLERIA.GUI.Win.Objects.PRIVONEX
{
	/// <summary>
	/// ObjectControlTab_EDIT
	/// </summary>
    public partial class PRIVONEXObjectControlTab_EDIT : DocumentControlBase, IDisposable, BELLERIA.GUI.Win.IObjectUISubscriber, BELLERIA.GUI.Win.IControlLocalizable, IViewsInfo
	{
        // Переделанный тип для Document
        private BELLERIA.BLL.Objects.PRIVONEX.Document document_typed;

        public bool TabbedStyle { get; set; }
        
        /// <summary>
        /// Only the setter differs from the base. Code in this class reads Document in three
        /// places: the XML export for TypeName and DocumentID, documentAction_item_Click where it
        /// is handed to the action's Init, and doLocalize where Summary becomes the host form's
        /// title.
        /// </summary>
        public override BELLERIA.BLL.Document.IDocument Document
        {
            get
            {
                return base.Document;
            }
            set
            {
                // Every assignment stores the document in the base and then runs LoadDocument,
                // even when the same document is assigned again.
                base.Document = value;
                LoadDocument();
            }
        }

        #region Constructors, Init

        /// <summary>
        /// Parameterless constructor for the designer and for hosts that create the control without
        /// a manager. It runs the main constructor with a null manager.
        /// </summary>
        public PRIVONEXObjectControlTab_EDIT() : this(null)
        {
        }
        /// <summary>
        /// View and column captions come from the resources of PRIVONEXObjectControlTab, not of
        /// this _EDIT class. Both classes read the same ROWVIEW and view caption keys.
        /// </summary>
        private System.ComponentModel.ComponentResourceManager resources_local = new System.ComponentModel.ComponentResourceManager(typeof(PRIVONEXObjectControlTab));

        /// <summary>
        /// Number of toolbar items that belong to the editor itself and must survive clearToolTip.
        /// It starts at 11, the items InitializeComponent puts on toolStrip1: Close, Property,
        /// Secure, Delete, XML, Excel, Word, Report and three separators. Init then adds one for
        /// every plug-in button it creates and two for the separators around them. With three
        /// plug-ins found this gives 11 + 3 + 2 = 16, the number of items then on the strip.
        /// Anything past that index is treated as a row or row-collection button and is removed on
        /// the next context change.
        /// </summary>
        protected int toolStripItemsCount = 11;

        /// <summary>
        /// Rights of the current workplace for this document. The value is null until Init, and
        /// also when the workplace returns none; in that case AlignButtons and Init enforce no
        /// right.
        /// </summary>
        private BELLERIA.BLL.Document.IDocumentAllows current_wp_allows = null;
        /// <summary>
        /// One re-entry guard for each tab Enter handler.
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
        /// <summary>
        /// The ten flags are independent of each other. Entering one tab from inside another tab's
        /// handler is therefore not blocked; a flag only stops the same handler from running its
        /// body again while it is already running.
        /// </summary>
        private bool in_tabPagePRIVONEX_DTABLES_Enter = false;

        /// <summary>
        /// процессор событий
        /// </summary>
        protected PRIVONEXUIEvents event_processor = new PRIVONEXUIEvents();

        /// <summary>
        /// InitializeComponent never assigns this container, so it stays null and Dispose passes
        /// over it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        
        /// <summary>
        /// Создать новый объект
        /// </summary>
        /// <param name="manager">менеджер, используемый для создания элемента управления</param>
        public PRIVONEXObjectControlTab_EDIT(GUIObjectManager manager)
        {
            // Set before InitializeComponent, which passes this.GUIObjectManager into the
            // constructor of every child tab control.
            GUIObjectManager_ = manager;
            // Sets the mode string on the base before any child control exists. The string matches
            // the _EDIT suffix of this class and of the child tab and row control classes it
            // creates.
            base.Mode = "EDIT";
            // Builds the toolbar with its eleven items, the ten data tab pages with their child
            // controls, the hidden bottom panel and the properties tab, which is not attached to
            // the tab control. The child controls receive the GUIObjectManager value stored just
            // above.
            InitializeComponent();

            // A language change in any child tab re-localizes this whole control and is raised
            // again with this control as sender.
            if (!base.DesignMode)
            {
                control_PRIVONEX.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(this.control_OnLanguageChanged);
                control_RALDEVIK_PIECE.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(this.control_OnLanguageChanged);
                control_PRIVONEX_APPROVER.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(this.control_OnLanguageChanged);
                control_PRIVONEX_DRAROLIO.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(this.control_OnLanguageChanged);
                control_IXRIFEN_STATREPORT_MASK.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(this.control_OnLanguageChanged);
                control_PRIVONEX_MLOG.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(this.control_OnLanguageChanged);
                control_PRIVONEX_JRNL.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(this.control_OnLanguageChanged);
                control_PRIVONEX_HISTORY.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(this.control_OnLanguageChanged);
                control_PRIVONEX_REF.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(this.control_OnLanguageChanged);
                // All ten child tab controls are wired, one per data tab page.
                // documentStatusControlPRIVONEX and documentControlMain are not subscribed here,
                // so their language changes do not reach control_OnLanguageChanged.
                control_PRIVONEX_DTABLES.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(this.control_OnLanguageChanged);


                            // Runs only outside design mode, together with the subscriptions
                            // above, and calls the parameterless overload, which handles the close
                            // button alone.
                            setIcons();
            }
        }

        /// <summary>
        /// Constructor-time lookup for the close button only, under the key "CloseIcon", and only
        /// if GUIManager is already available. Init later repeats the lookup for all buttons under
        /// lowercase keys, so whichever one finds an icon last decides the image.
        /// </summary>
        private void setIcons()
        {

            // close icon
            if (GUIManager != null && GUIManager.WorkPlace != null && GUIManager.WorkPlace.ActiveIcons != null)
            {
                Icon icon = GUIManager.WorkPlace.ActiveIcons["CloseIcon"];
                if (icon != null)
                {
                                         
                    // ToBitmap converts the icon into a bitmap at the icon's own size. The strip
                    // then scales item images to its 32 by 32 ImageScalingSize set in
                    // InitializeComponent.
                    this.toolStripButtonClose.Image = icon.ToBitmap();

                }
            }
               
        }

        /// <summary>
        /// Listeners of this control always see this control as the sender, whichever child tab
        /// changed language.
        /// </summary>
        private void control_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
        {
            // Re-localizes with the parameters the child reported. When those parameters are
            // recursive, doLocalize localizes every child tab again, including the one that raised
            // the event.
            this.Localize(e.LocalizeParameters);
                
            (this as BELLERIA.GUI.Win.IControlLocalizator).Rise_OnLanguageChanged(this, e);
        }



        /// <summary>
        /// Runs after the window has closed and raises OnClose for the document.
        /// </summary>
        private void ParentForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // FormClosed fires only after the close went through, so OnClose here always follows
            // an OnBeforeClose that no subscriber vetoed in ParentForm_FormClosing.
            base.Rise_OnClose(new DocumentArgs(document_));
        }

        
        /// <summary>
        /// Обработка закрытия формы
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ParentForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Lets OnBeforeClose subscribers veto closing the host window. A veto reason is not
            // shown on this path.
            BELLERIA.BLL.Document.Events.DocumentCancelArgs args = new BELLERIA.BLL.Document.Events.DocumentCancelArgs(document_);
            base.Rise_OnBeforeClose(args);
            // Copying the flag back is what turns a subscriber veto into a cancelled window close.
            // A cancelled close raises no FormClosed, so OnClose then does not follow.
            e.Cancel = args.Cancel;
        }
        
        /// <summary>
        /// задизаблить кнопки действий юзера над документом в зависимости от прав, назначенных на данный документ
        /// </summary>
        protected void AlignButtons()
        {
            // Each button keeps its Enabled state only if the matching right is granted. The AND
            // can switch buttons off but never on, so a button that starts disabled stays disabled
            // here, like Secure, which InitializeComponent disables. With null rights every button
            // keeps its state.
            if (current_wp_allows != null)
            {
                this.toolStripButtonDelete.Enabled = this.toolStripButtonDelete.Enabled && current_wp_allows.AllowDelete;
                // When AlignButtons runs from Init, the read right is already known to be granted,
                // because Init returns earlier without it. With rights present, the Report button
                // and the three export buttons therefore keep the state they had.
                this.toolStripButtonReport.Enabled = this.toolStripButtonReport.Enabled && current_wp_allows.AllowRead;
                this.toolStripButtonXMLExport.Enabled = this.toolStripButtonXMLExport.Enabled && current_wp_allows.AllowRead;
                this.toolStripButtonExportExcel.Enabled = this.toolStripButtonExportExcel.Enabled && current_wp_allows.AllowRead;
                this.toolStripButtonExportWord.Enabled = this.toolStripButtonExportWord.Enabled && current_wp_allows.AllowRead;
                // Without the write right the Property button is disabled, and the properties tab
                // with documentControlMain cannot be opened from the toolbar. Init has in that
                // case also forced read-only for every child control.
                this.toolStripButtonProperty.Enabled = this.toolStripButtonProperty.Enabled && current_wp_allows.AllowWrite;
                this.toolStripButtonSecure.Enabled = this.toolStripButtonSecure.Enabled && current_wp_allows.AllowPermissionChange;

                // The status control has its own right, AllowStatusChange, apart from the write
                // right. A user may be able to edit the document but not change its status, or the
                // reverse.
                this.documentStatusControlPRIVONEX.Enabled = this.documentStatusControlPRIVONEX.Enabled && current_wp_allows.AllowStatusChange;
            }
        }
        
        /// <summary>
        /// Задать IGUIManager, IDocument, изменяемость контрола
        /// </summary>
        /// <param name="guiManager">IGUIManager</param>
        /// <param name="document">IDocument</param>
        public override void Init(
            IGUIManager guiManager
            , BELLERIA.BLL.Document.IDocument document
            )
        {
            // The two-argument overload always asks for a read-only control. Only the
            // three-argument overload can open the document editable.
            this.Init(
                guiManager
                , document
                , true
                );
        }
        
        /// <summary>
        /// Replaces built-in toolbar images with workplace icons registered under these lowercase
        /// keys. A key that is not found, or an icon that is null, leaves the image set by
        /// InitializeComponent.
        /// </summary>
        private void setIcons(IGUIManager guiManager)
        {
            Icon icon;
            if ((guiManager != null) && (guiManager.WorkPlace != null) && (guiManager.WorkPlace.ActiveIcons != null))
            {

                // Pairs each lowercase icon key with the button it styles. The list covers all
                // eight built-in buttons; separators and the plug-in and context buttons added
                // later are not in it.
                List<KeyValuePair<string, ToolStripButton>> pair_icon_search = new List<KeyValuePair<string, ToolStripButton>>();
                pair_icon_search.Add(new KeyValuePair<string, ToolStripButton>("deleteicon", this.toolStripButtonDelete));
                pair_icon_search.Add(new KeyValuePair<string, ToolStripButton>("reporticon", this.toolStripButtonReport));
                pair_icon_search.Add(new KeyValuePair<string, ToolStripButton>("closeicon", this.toolStripButtonClose));
                pair_icon_search.Add(new KeyValuePair<string, ToolStripButton>("xmlexporticon", this.toolStripButtonXMLExport));
                pair_icon_search.Add(new KeyValuePair<string, ToolStripButton>("excelexporticon", this.toolStripButtonExportExcel));
                pair_icon_search.Add(new KeyValuePair<string, ToolStripButton>("wordexporticon", this.toolStripButtonExportWord));
                pair_icon_search.Add(new KeyValuePair<string, ToolStripButton>("propertyicon", this.toolStripButtonProperty));
                pair_icon_search.Add(new KeyValuePair<string, ToolStripButton>("secureicon", this.toolStripButtonSecure));


                foreach (KeyValuePair<string, ToolStripButton> pair_icon_name in pair_icon_search)
                {
                    // ContainsKey guards the indexer, so a key the workplace does not have skips
                    // its button instead of reaching the lookup. A present key with a null icon is
                    // skipped by the test below.
                    if (guiManager.WorkPlace.ActiveIcons.ContainsKey(pair_icon_name.Key))
                    {
                        icon = guiManager.WorkPlace.ActiveIcons[pair_icon_name.Key];
                        if (icon != null)
                        {

                            pair_icon_name.Value.Image = icon.ToBitmap();

                        }
                    }
                    
                }

            }
        }

        /// <summary>
        /// Задать IGUIManager, IDocument, изменяемость контрола
        /// </summary>
        /// <param name="guiManager">IGUIManager</param>
        /// <param name="document">IDocument</param>
        /// <param name="readOnly">контрол в readonly режиме</param>
        public override void Init(
            IGUIManager guiManager
            , BELLERIA.BLL.Document.IDocument document
            , bool readOnly
            )
        {

            
            // Icons are applied first, before any rights are read. Even a control that closes
            // itself for lack of the read right has had its toolbar images replaced.
            setIcons(guiManager);
            


            // Rights are read once for each Init call and kept in current_wp_allows for
            // AlignButtons. A null WorkPlace skips the read and leaves whatever value the field
            // held before.
            if (guiManager.WorkPlace != null)
                 current_wp_allows = guiManager.WorkPlace.GetDocumentAllows(document);

            // Without the read right, the control raises OnClose and removes itself from its
            // parent before anything else is set up. base.Init never runs on this path. When
            // WorkPlace is null or GetDocumentAllows returns null, no right is enforced anywhere
            // in this control.
            if ((current_wp_allows != null) && (!current_wp_allows.AllowRead))
            {
                base.Rise_OnClose(new DocumentArgs(document));
                // The null-conditional operator makes the removal a no-op when the control has no
                // parent yet; OnClose has still been raised in that case.
                base.Parent?.Controls.Remove(this);
                return;
            }
            else
            {
                // A missing write right forces read-only even when the caller asked for an
                // editable control. Rights can only narrow readOnly here, never widen it. The
                // resulting value goes to base.Init, every child tab, the document control and the
                // status control.
                if ((current_wp_allows != null) && (!current_wp_allows.AllowWrite))
                {
                    readOnly = true;
                }

                base.Init(guiManager, document, readOnly);
                
                // For a document of another type, base.Init has already run with it, but the
                // control is marked uninitialized. Nothing after this point runs: no event
                // processor, no subscriptions, no plug-ins, no child tabs and no OnOpen.
                if (!(document is BELLERIA.BLL.Objects.PRIVONEX.Document))
                {
                    initialized_ = false;
                    return;
                }
                // The cast cannot fail here, because the type test above returned for anything
                // else. From here on document_typed supplies the typed collections for the child
                // tabs, plug-in activation and the report data.
                document_typed = (BELLERIA.BLL.Objects.PRIVONEX.Document)document;
                
                // Инициализация процессора событий
                
                this.initEventProcessor();



                // Подписываемся на все возможные события на уровне документа
                
                this.SubScribe_Document(this, document_);



                // Call OnBeforeOpen
                BELLERIA.BLL.Document.Events.DocumentCancelArgs cancelArgs = new BELLERIA.BLL.Document.Events.DocumentCancelArgs(document_);
                // The event processor is initialized and subscribed above, before this first Rise_
                // call. Whatever it subscribes to can therefore take part in OnBeforeOpen. Moving
                // those two calls below this line would let OnBeforeOpen pass them by.
                base.Rise_OnBeforeOpen(cancelArgs);
                // A cancelled open marks the control uninitialized, raises OnClose and closes the
                // host form when there is one. The reason is shown with the product name as
                // caption, and only when it is not blank.
                if (cancelArgs.Cancel)
                {
                    if (!String.IsNullOrWhiteSpace(cancelArgs.Reason))
                    {
                        MessageBox.Show(cancelArgs.Reason, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);                
                                                
                    }
                    this.initialized_ = false;

                    base.Rise_OnClose(new DocumentArgs(document_));

                    // On a first Init the form hooks further below are not wired yet, so this
                    // Close does not run ParentForm_FormClosing of this control and OnBeforeClose
                    // is not raised a second time. With no host form, only the OnClose above
                    // informs the host.
                    if (this.FindForm() != null)
                        this.FindForm().Close();
                    return;
                }
                // Regist Form events
                
                if (this.FindForm() != null)
                {
                    // The host form's closing events are wired here, so closing the window from
                    // its frame also goes through OnBeforeClose and OnClose. FindForm returns null
                    // when the control is not yet placed on a form, and then these hooks are not
                    // made.
                    this.FindForm().FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ParentForm_FormClosing);
                    this.FindForm().FormClosed += new FormClosedEventHandler(ParentForm_FormClosed);
                }
                
                // Регистрация описаний прав доступа к объектам внутри документа

                    base.AllowedCollectionsAdd("PRIVONEX", true, true, true, true);
                    // Fields registered with both flags false are the JSystemSettings and
                    // Prepared* ones. LastParsed, and CreatedByRef and CreatedDT of
                    // PRIVONEX_HISTORY, have only the second flag off. All other fields have both
                    // flags on.
                    base.AllowedFieldsAdd("PRIVONEX", "Name", true, true);
                    base.AllowedFieldsAdd("PRIVONEX", "Note", true, true);
                    base.AllowedFieldsAdd("PRIVONEX", "ObjectTypeName", true, true);
                    base.AllowedFieldsAdd("PRIVONEX", "IsActive", true, true);
                    base.AllowedFieldsAdd("PRIVONEX", "STDAccOwner", true, true);
                    base.AllowedFieldsAdd("PRIVONEX", "TheIntervalStyle", true, true);
                    base.AllowedFieldsAdd("PRIVONEX", "ExcelPage", true, true);
                    base.AllowedFieldsAdd("PRIVONEX", "ExcelCol", true, true);
                    base.AllowedFieldsAdd("PRIVONEX", "ExcelRow", true, true);
                    base.AllowedFieldsAdd("PRIVONEX", "ExcelFile", true, true);
                    base.AllowedFieldsAdd("PRIVONEX", "PreparedJSONReport", false, false);
                    base.AllowedFieldsAdd("PRIVONEX", "PreparedDT", false, false);
                    base.AllowedFieldsAdd("PRIVONEX", "PreparedJSONStruct", false, false);
                    base.AllowedFieldsAdd("PRIVONEX", "ExcelPageYear", true, true);
                    base.AllowedFieldsAdd("PRIVONEX", "ExcelColYear", true, true);
                    base.AllowedFieldsAdd("PRIVONEX", "ExcelRowYear", true, true);
                    base.AllowedFieldsAdd("PRIVONEX", "ExcelPageQarter", true, true);
                    base.AllowedFieldsAdd("PRIVONEX", "ExcelColQarter", true, true);
                    base.AllowedFieldsAdd("PRIVONEX", "ExcelRowQuarter", true, true);
                    base.AllowedFieldsAdd("PRIVONEX", "ExcelPageDate", true, true);
                    base.AllowedFieldsAdd("PRIVONEX", "ExcelColDate", true, true);
                    base.AllowedFieldsAdd("PRIVONEX", "ExcelRowDate", true, true);
                    base.AllowedFieldsAdd("PRIVONEX", "JSystemSettings", false, false);
                    base.AllowedFieldsAdd("PRIVONEX", "DayOfWeek", true, true);
                    base.AllowedFieldsAdd("PRIVONEX", "AutoCreate", true, true);
                    base.AllowedFieldsAdd("PRIVONEX", "LastParsed", true, false);
                    base.AllowedFieldsAdd("PRIVONEX", "DateProceedFrom", true, true);
                    base.AllowedFieldsAdd("PRIVONEX", "ControlCode", true, true);
                    base.AllowedFieldsAdd("PRIVONEX", "ReportTypeRef", true, true);
                    base.AllowedFieldsAdd("PRIVONEX", "IsYearSummary", true, true);
                    base.AllowedFieldsAdd("PRIVONEX", "ExcelPageMonth", true, true);
                    base.AllowedFieldsAdd("PRIVONEX", "ExcelColMonth", true, true);
                    base.AllowedFieldsAdd("PRIVONEX", "ExcelRowMonth", true, true);
                    base.AllowedFieldsAdd("PRIVONEX", "IsAllowSubReports", true, true);
                    base.AllowedFieldsAdd("PRIVONEX", "IsForceSubReports", true, true);
                    base.AllowedFieldsAdd("PRIVONEX", "IsCalculated", true, true);
                    base.AllowedFieldsAdd("PRIVONEX", "ActiveFrom", true, true);
                    base.AllowedFieldsAdd("PRIVONEX", "ActiveTo", true, true);
                    base.AllowedFieldsAdd("PRIVONEX", "PreviouseStatReport", true, true);
                    base.AllowedFieldsAdd("PRIVONEX", "NextStatReport", true, true);
                    
                    // The collection names registered here also appear as cases in
                    // GetPieceRowControl and GetDefaultColumns.
                    base.AllowedCollectionsAdd("LORRANIA_REPORT_TABLE", true, true, true, true);
                    // Eleven of the twenty-one collections registered in Init, this one included,
                    // have no tab page in this control. They still have cases in
                    // GetPieceRowControl and GetDefaultColumns.
                    base.AllowedFieldsAdd("LORRANIA_REPORT_TABLE", "Sequence", true, true);
                    base.AllowedFieldsAdd("LORRANIA_REPORT_TABLE", "Name", true, true);
                    base.AllowedFieldsAdd("LORRANIA_REPORT_TABLE", "Note", true, true);
                    base.AllowedFieldsAdd("LORRANIA_REPORT_TABLE", "IsActive", true, true);
                    base.AllowedFieldsAdd("LORRANIA_REPORT_TABLE", "DBCode", true, true);
                    base.AllowedFieldsAdd("LORRANIA_REPORT_TABLE", "HeaderExcel", true, true);
                    base.AllowedFieldsAdd("LORRANIA_REPORT_TABLE", "RowExcel", true, true);
                    base.AllowedFieldsAdd("LORRANIA_REPORT_TABLE", "HeaderLastExcel", true, true);
                    base.AllowedFieldsAdd("LORRANIA_REPORT_TABLE", "RowLastExcel", true, true);
                    base.AllowedFieldsAdd("LORRANIA_REPORT_TABLE", "JSystemSettings", false, false);
                    base.AllowedFieldsAdd("LORRANIA_REPORT_TABLE", "ControlCode", true, true);
                    base.AllowedFieldsAdd("LORRANIA_REPORT_TABLE", "NextTablePart", true, true);
                    base.AllowedFieldsAdd("LORRANIA_REPORT_TABLE", "IsUseDataGraphOnly", true, true);
                    base.AllowedFieldsAdd("LORRANIA_REPORT_TABLE", "IsAutoNIT", true, true);
                    base.AllowedFieldsAdd("LORRANIA_REPORT_TABLE", "NITTableFor", true, true);
                    
                    base.AllowedCollectionsAdd("LORRANIA_REPORT_TABLE_ROW", true, true, true, true);
                    base.AllowedFieldsAdd("LORRANIA_REPORT_TABLE_ROW", "Sequence", true, true);
                    base.AllowedFieldsAdd("LORRANIA_REPORT_TABLE_ROW", "Name", true, true);
                    base.AllowedFieldsAdd("LORRANIA_REPORT_TABLE_ROW", "Note", true, true);
                    base.AllowedFieldsAdd("LORRANIA_REPORT_TABLE_ROW", "DBCode", true, true);
                    base.AllowedFieldsAdd("LORRANIA_REPORT_TABLE_ROW", "IsActive", true, true);
                    base.AllowedFieldsAdd("LORRANIA_REPORT_TABLE_ROW", "ExcelIndex", true, true);
                    base.AllowedFieldsAdd("LORRANIA_REPORT_TABLE_ROW", "RowType", true, true);
                    base.AllowedFieldsAdd("LORRANIA_REPORT_TABLE_ROW", "JSystemSettings", false, false);
                    base.AllowedFieldsAdd("LORRANIA_REPORT_TABLE_ROW", "PreferedWidths", true, true);
                    base.AllowedFieldsAdd("LORRANIA_REPORT_TABLE_ROW", "PreferedHeights", true, true);
                    base.AllowedFieldsAdd("LORRANIA_REPORT_TABLE_ROW", "ControlCode", true, true);
                    base.AllowedFieldsAdd("LORRANIA_REPORT_TABLE_ROW", "ControlCodeLocal", true, true);
                    
                    base.AllowedCollectionsAdd("RALDEVIK_ROW_PREV", true, true, true, true);
                    base.AllowedFieldsAdd("RALDEVIK_ROW_PREV", "CurrentRow", true, true);
                    base.AllowedFieldsAdd("RALDEVIK_ROW_PREV", "IsPrevDeleted", true, true);
                    base.AllowedFieldsAdd("RALDEVIK_ROW_PREV", "CreatedDT", true, true);
                    base.AllowedFieldsAdd("RALDEVIK_ROW_PREV", "CreatedByRef", true, true);
                    base.AllowedFieldsAdd("RALDEVIK_ROW_PREV", "NewControleCode", true, true);
                    base.AllowedFieldsAdd("RALDEVIK_ROW_PREV", "OldControleCode", true, true);
                    base.AllowedFieldsAdd("RALDEVIK_ROW_PREV", "NewCode", true, true);
                    base.AllowedFieldsAdd("RALDEVIK_ROW_PREV", "OldCode", true, true);
                    base.AllowedFieldsAdd("RALDEVIK_ROW_PREV", "OldRow", true, true);
                    
                    base.AllowedCollectionsAdd("RALDEVIK_PIECE", true, true, true, true);
                    base.AllowedFieldsAdd("RALDEVIK_PIECE", "Name", true, true);
                    base.AllowedFieldsAdd("RALDEVIK_PIECE", "Code", true, true);
                    base.AllowedFieldsAdd("RALDEVIK_PIECE", "Note", true, true);
                    base.AllowedFieldsAdd("RALDEVIK_PIECE", "IsActive", true, true);
                    base.AllowedFieldsAdd("RALDEVIK_PIECE", "Sequence", true, true);
                    base.AllowedFieldsAdd("RALDEVIK_PIECE", "ExcelSheet", true, true);
                    base.AllowedFieldsAdd("RALDEVIK_PIECE", "JSystemSettings", false, false);
                    
                    base.AllowedCollectionsAdd("LORRANIA_REPORT_TABLE_HEADER", true, true, true, true);
                    base.AllowedFieldsAdd("LORRANIA_REPORT_TABLE_HEADER", "Sequence", true, true);
                    base.AllowedFieldsAdd("LORRANIA_REPORT_TABLE_HEADER", "Name", true, true);
                    base.AllowedFieldsAdd("LORRANIA_REPORT_TABLE_HEADER", "Note", true, true);
                    base.AllowedFieldsAdd("LORRANIA_REPORT_TABLE_HEADER", "IsActive", true, true);
                    base.AllowedFieldsAdd("LORRANIA_REPORT_TABLE_HEADER", "DBCode", true, true);
                    base.AllowedFieldsAdd("LORRANIA_REPORT_TABLE_HEADER", "ExcelIndex", true, true);
                    base.AllowedFieldsAdd("LORRANIA_REPORT_TABLE_HEADER", "DataType", true, true);
                    base.AllowedFieldsAdd("LORRANIA_REPORT_TABLE_HEADER", "ExcelMask", true, true);
                    base.AllowedFieldsAdd("LORRANIA_REPORT_TABLE_HEADER", "HeaderType", true, true);
                    base.AllowedFieldsAdd("LORRANIA_REPORT_TABLE_HEADER", "JSystemSettings", false, false);
                    base.AllowedFieldsAdd("LORRANIA_REPORT_TABLE_HEADER", "THData", true, true);
                    base.AllowedFieldsAdd("LORRANIA_REPORT_TABLE_HEADER", "PreferedWidths", true, true);
                    base.AllowedFieldsAdd("LORRANIA_REPORT_TABLE_HEADER", "PreferedHeights", true, true);
                    base.AllowedFieldsAdd("LORRANIA_REPORT_TABLE_HEADER", "ControlCode", true, true);
                    base.AllowedFieldsAdd("LORRANIA_REPORT_TABLE_HEADER", "ControlCodeLocal", true, true);
                    
                    base.AllowedCollectionsAdd("RALDEVIK_HEADER_PREV", true, true, true, true);
                    base.AllowedFieldsAdd("RALDEVIK_HEADER_PREV", "IsPrevDeleted", true, true);
                    base.AllowedFieldsAdd("RALDEVIK_HEADER_PREV", "CurrentHeader", true, true);
                    base.AllowedFieldsAdd("RALDEVIK_HEADER_PREV", "CreatedByRef", true, true);
                    base.AllowedFieldsAdd("RALDEVIK_HEADER_PREV", "CreatedDT", true, true);
                    base.AllowedFieldsAdd("RALDEVIK_HEADER_PREV", "NewControleCode", true, true);
                    base.AllowedFieldsAdd("RALDEVIK_HEADER_PREV", "OldControleCode", true, true);
                    base.AllowedFieldsAdd("RALDEVIK_HEADER_PREV", "NewCode", true, true);
                    base.AllowedFieldsAdd("RALDEVIK_HEADER_PREV", "OldCode", true, true);
                    base.AllowedFieldsAdd("RALDEVIK_HEADER_PREV", "OldHeader", true, true);
                    
                    base.AllowedCollectionsAdd("PRIVONEX_APPROVER", true, true, true, true);
                    base.AllowedFieldsAdd("PRIVONEX_APPROVER", "Sequence", true, true);
                    base.AllowedFieldsAdd("PRIVONEX_APPROVER", "ApproverRef", true, true);
                    base.AllowedFieldsAdd("PRIVONEX_APPROVER", "IsResetApprover", true, true);
                    base.AllowedFieldsAdd("PRIVONEX_APPROVER", "IsBackDRAROLIO", true, true);
                    
                    base.AllowedCollectionsAdd("RALDEVIK_TREEHEADER", true, true, true, true);
                    base.AllowedFieldsAdd("RALDEVIK_TREEHEADER", "Sequence", true, true);
                    base.AllowedFieldsAdd("RALDEVIK_TREEHEADER", "HeaderRef", true, true);
                    base.AllowedFieldsAdd("RALDEVIK_TREEHEADER", "LowLevelCount", true, true);
                    base.AllowedFieldsAdd("RALDEVIK_TREEHEADER", "MaxLevels", true, true);
                    base.AllowedFieldsAdd("RALDEVIK_TREEHEADER", "Caption", true, true);
                    base.AllowedFieldsAdd("RALDEVIK_TREEHEADER", "JSystemSettings", false, false);
                    base.AllowedFieldsAdd("RALDEVIK_TREEHEADER", "VMerge", true, true);
                    base.AllowedFieldsAdd("RALDEVIK_TREEHEADER", "RMerge", true, true);
                    base.AllowedFieldsAdd("RALDEVIK_TREEHEADER", "PreferedHeights", true, true);
                    base.AllowedFieldsAdd("RALDEVIK_TREEHEADER", "PreferedWidths", true, true);
                    
                    base.AllowedCollectionsAdd("RALDEVIK_TABLE_DEPENDED", true, true, true, true);
                    base.AllowedFieldsAdd("RALDEVIK_TABLE_DEPENDED", "StatReportRef", true, true);
                    base.AllowedFieldsAdd("RALDEVIK_TABLE_DEPENDED", "IsHavePrev", true, true);
                    base.AllowedFieldsAdd("RALDEVIK_TABLE_DEPENDED", "ActiveFrom", true, true);
                    base.AllowedFieldsAdd("RALDEVIK_TABLE_DEPENDED", "ActiveTo", true, true);
                    base.AllowedFieldsAdd("RALDEVIK_TABLE_DEPENDED", "IsChangesApplied", true, true);
                    base.AllowedFieldsAdd("RALDEVIK_TABLE_DEPENDED", "ApplaiedAt", true, true);
                    
                    base.AllowedCollectionsAdd("RALDEVIK_TREEROWS", true, true, true, true);
                    base.AllowedFieldsAdd("RALDEVIK_TREEROWS", "Sequence", true, true);
                    base.AllowedFieldsAdd("RALDEVIK_TREEROWS", "RowRef", true, true);
                    base.AllowedFieldsAdd("RALDEVIK_TREEROWS", "LowLevelCount", true, true);
                    base.AllowedFieldsAdd("RALDEVIK_TREEROWS", "MaxLevels", true, true);
                    base.AllowedFieldsAdd("RALDEVIK_TREEROWS", "Caption", true, true);
                    base.AllowedFieldsAdd("RALDEVIK_TREEROWS", "JSystemSettings", false, false);
                    base.AllowedFieldsAdd("RALDEVIK_TREEROWS", "VMerge", true, true);
                    base.AllowedFieldsAdd("RALDEVIK_TREEROWS", "RMerge", true, true);
                    base.AllowedFieldsAdd("RALDEVIK_TREEROWS", "PreferedWidths", true, true);
                    base.AllowedFieldsAdd("RALDEVIK_TREEROWS", "PreferedHeights", true, true);
                    
                    base.AllowedCollectionsAdd("PRIVONEX_DRAROLIO", true, true, true, true);
                    base.AllowedFieldsAdd("PRIVONEX_DRAROLIO", "Sequence", true, true);
                    base.AllowedFieldsAdd("PRIVONEX_DRAROLIO", "DRAROLIORef", true, true);
                    
                    base.AllowedCollectionsAdd("IXRIFEN_RPORT_EXTRA_CELLS", true, true, true, true);
                    base.AllowedFieldsAdd("IXRIFEN_RPORT_EXTRA_CELLS", "RowRef", true, true);
                    base.AllowedFieldsAdd("IXRIFEN_RPORT_EXTRA_CELLS", "HeaderRef", true, true);
                    base.AllowedFieldsAdd("IXRIFEN_RPORT_EXTRA_CELLS", "IsActive", true, true);
                    base.AllowedFieldsAdd("IXRIFEN_RPORT_EXTRA_CELLS", "DataType", true, true);
                    base.AllowedFieldsAdd("IXRIFEN_RPORT_EXTRA_CELLS", "ExcelMask", true, true);
                    base.AllowedFieldsAdd("IXRIFEN_RPORT_EXTRA_CELLS", "PresetValue", true, true);
                    base.AllowedFieldsAdd("IXRIFEN_RPORT_EXTRA_CELLS", "JSystemSettings", false, false);
                    base.AllowedFieldsAdd("IXRIFEN_RPORT_EXTRA_CELLS", "NewRowIndex", true, true);
                    base.AllowedFieldsAdd("IXRIFEN_RPORT_EXTRA_CELLS", "NewColumnIndex", true, true);
                    base.AllowedFieldsAdd("IXRIFEN_RPORT_EXTRA_CELLS", "PresetDRAROLIOData", true, true);
                    
                    base.AllowedCollectionsAdd("IXRIFEN_STATREPORT_MASK", true, true, true, true);
                    base.AllowedFieldsAdd("IXRIFEN_STATREPORT_MASK", "DataType", true, true);
                    base.AllowedFieldsAdd("IXRIFEN_STATREPORT_MASK", "ExcelMask", true, true);
                    
                    base.AllowedCollectionsAdd("RALDEVIK_CELL_COMMENT", true, true, true, true);
                    base.AllowedFieldsAdd("RALDEVIK_CELL_COMMENT", "HeaderRef", true, true);
                    base.AllowedFieldsAdd("RALDEVIK_CELL_COMMENT", "RowRef", true, true);
                    base.AllowedFieldsAdd("RALDEVIK_CELL_COMMENT", "IsActive", true, true);
                    base.AllowedFieldsAdd("RALDEVIK_CELL_COMMENT", "Note", true, true);
                    base.AllowedFieldsAdd("RALDEVIK_CELL_COMMENT", "PresetValue", true, true);
                    base.AllowedFieldsAdd("RALDEVIK_CELL_COMMENT", "JSystemSettings", false, false);
                    
                    base.AllowedCollectionsAdd("PRIVONEX_MLOG", true, true, true, true);
                    base.AllowedFieldsAdd("PRIVONEX_MLOG", "FLDCreatedDT", true, true);
                    base.AllowedFieldsAdd("PRIVONEX_MLOG", "CreatedByRefAcc", true, true);
                    base.AllowedFieldsAdd("PRIVONEX_MLOG", "Log", true, true);
                    
                    base.AllowedCollectionsAdd("RALDEVIK_TABLE_PREV", true, true, true, true);
                    base.AllowedFieldsAdd("RALDEVIK_TABLE_PREV", "CreatedByRef", true, true);
                    base.AllowedFieldsAdd("RALDEVIK_TABLE_PREV", "CreatedDT", true, true);
                    base.AllowedFieldsAdd("RALDEVIK_TABLE_PREV", "NewControleCode", true, true);
                    base.AllowedFieldsAdd("RALDEVIK_TABLE_PREV", "PreviouseTable", true, true);
                    base.AllowedFieldsAdd("RALDEVIK_TABLE_PREV", "TheComment", true, true);
                    base.AllowedFieldsAdd("RALDEVIK_TABLE_PREV", "OldPieceCode", true, true);
                    base.AllowedFieldsAdd("RALDEVIK_TABLE_PREV", "NewPieceCode", true, true);
                    base.AllowedFieldsAdd("RALDEVIK_TABLE_PREV", "OldControleCode", true, true);
                    base.AllowedFieldsAdd("RALDEVIK_TABLE_PREV", "OldTableCode", true, true);
                    base.AllowedFieldsAdd("RALDEVIK_TABLE_PREV", "NewCodeTable", true, true);
                    
                    // PRIVONEX_JRNL is the only collection registered with its last flag false and
                    // with no fields at all.
                    base.AllowedCollectionsAdd("PRIVONEX_JRNL", true, true, true, false);


                    // PreparedJSONReport and PreparedJSONStruct have both flags on in this
                    // collection but both off in the PRIVONEX collection. The flags are kept for
                    // each collection and field pair, not for a field name alone.
                    base.AllowedCollectionsAdd("PRIVONEX_HISTORY", true, true, true, true);
                    base.AllowedFieldsAdd("PRIVONEX_HISTORY", "CreatedByRef", true, false);
                    base.AllowedFieldsAdd("PRIVONEX_HISTORY", "CreatedDT", true, false);
                    base.AllowedFieldsAdd("PRIVONEX_HISTORY", "DateFrom", true, true);
                    base.AllowedFieldsAdd("PRIVONEX_HISTORY", "DateTo", true, true);
                    base.AllowedFieldsAdd("PRIVONEX_HISTORY", "PreparedJSONReport", true, true);
                    base.AllowedFieldsAdd("PRIVONEX_HISTORY", "PreparedJSONStruct", true, true);
                    base.AllowedFieldsAdd("PRIVONEX_HISTORY", "PreparedJSONRules", true, true);
                    base.AllowedFieldsAdd("PRIVONEX_HISTORY", "PreparedJSONMethodics", true, true);
                    base.AllowedFieldsAdd("PRIVONEX_HISTORY", "PreparedJSONControles", true, true);
                    base.AllowedFieldsAdd("PRIVONEX_HISTORY", "ExcelFile", true, true);
                    
                    // PRIVONEX_REF registers the six fields of RALDEVIK_TABLE_DEPENDED and eight
                    // more. It is also the only collection that gets row-collection plug-ins,
                    // registered further down in Init.
                    base.AllowedCollectionsAdd("PRIVONEX_REF", true, true, true, true);
                    base.AllowedFieldsAdd("PRIVONEX_REF", "StatReportRef", true, true);
                    base.AllowedFieldsAdd("PRIVONEX_REF", "IsHavePrev", true, true);
                    base.AllowedFieldsAdd("PRIVONEX_REF", "ActiveFrom", true, true);
                    base.AllowedFieldsAdd("PRIVONEX_REF", "ActiveTo", true, true);
                    base.AllowedFieldsAdd("PRIVONEX_REF", "IsChangesApplied", true, true);
                    base.AllowedFieldsAdd("PRIVONEX_REF", "ApplaiedAt", true, true);
                    base.AllowedFieldsAdd("PRIVONEX_REF", "IsHaveToChange", true, true);
                    base.AllowedFieldsAdd("PRIVONEX_REF", "IsFormulaDepends", true, true);
                    base.AllowedFieldsAdd("PRIVONEX_REF", "IsControleDepends", true, true);
                    base.AllowedFieldsAdd("PRIVONEX_REF", "IsMethodicDepends", true, true);
                    base.AllowedFieldsAdd("PRIVONEX_REF", "IsCopyPrepared", true, true);
                    base.AllowedFieldsAdd("PRIVONEX_REF", "NewStatReportRef", true, true);
                    base.AllowedFieldsAdd("PRIVONEX_REF", "CopyStatReportDate", true, true);
                    base.AllowedFieldsAdd("PRIVONEX_REF", "IsForceCreateCopy", true, true);
                    
                    // Six fields are registered for PRIVONEX_DTABLES, while GetDefaultColumns
                    // lists five of them for this part; TheComment has no default column.
                    base.AllowedCollectionsAdd("PRIVONEX_DTABLES", true, true, true, true);
                    base.AllowedFieldsAdd("PRIVONEX_DTABLES", "CreatedByRef", true, true);
                    base.AllowedFieldsAdd("PRIVONEX_DTABLES", "CreatedDT", true, true);
                    base.AllowedFieldsAdd("PRIVONEX_DTABLES", "PreviouseTable", true, true);
                    base.AllowedFieldsAdd("PRIVONEX_DTABLES", "ControleCode", true, true);
                    base.AllowedFieldsAdd("PRIVONEX_DTABLES", "TheComment", true, true);
                    base.AllowedFieldsAdd("PRIVONEX_DTABLES", "OldPieceCode", true, true);
                    

                // Инициализация дополнительных Toolbar кнопок для Action

                List<IGUIDocumentAction> action_button_list = new List<IGUIDocumentAction>();

                //добавление разделителя Toolbar для дополнительных кнопок
                this.toolStrip1.Items.Add(new ToolStripSeparator());


                // Every plug-in block below follows the same steps: load by assembly and type
                // name, add an image-only button tagged with the action, and wire
                // documentAction_item_Click. It then asks IsActivate whether to show the button
                // and counts the button either way. A null result from GetAssembly skips the
                // block. The direct cast throws InvalidCastException if the loaded object does not
                // implement IGUIDocumentAction, and that aborts Init at this point.
                IGUIDocumentAction assemblyType0 = null;
                assemblyType0 = (IGUIDocumentAction)BELLERIA.Common.SystemUtils.GetAssembly("IXRIFEN.JSONReportBuilder", "GUIDocumentAction");
                
                if (assemblyType0 != null)
                {
                    action_button_list.Add(assemblyType0);
                    // Items.Add with a text and an image creates a button whose text is the
                    // action's Name. DisplayStyle Image then hides that text, so the Caption
                    // appears only as the tooltip.
                    ToolStripItem button = this.toolStrip1.Items.Add(assemblyType0.Name, assemblyType0.GetIcon());
                    button.ToolTipText = assemblyType0.Caption;
                    button.DisplayStyle = ToolStripItemDisplayStyle.Image;
                    // The Tag is how documentAction_item_Click finds the action on a click.
                    // Besides the Tag, the action is only kept in action_button_list, which goes
                    // to action_document below.
                    button.Tag = assemblyType0;
                    button.Click += new System.EventHandler(this.documentAction_item_Click);
                    // Set before IsActivate, so the activation check and any change the plug-in
                    // makes to its own ReadOnly start from the control's current read-only state.
                    assemblyType0.ReadOnly = base.ReadOnly;
                    if (!assemblyType0.IsActivate(document_typed, this))
                    {
                        button.Visible = false;
                    }
                    else
                    {
                        // Each plug-in that activates overwrites readOnly_ with its own ReadOnly
                        // value. The last active plug-in in this list therefore decides the flag
                        // that documentAction_item_Click, rowAction_item_Click and
                        // rowCollectionAction_item_Click later pass to every action's Init. A
                        // plug-in whose IsActivate returns false leaves readOnly_ as it was.
                        readOnly_ = assemblyType0.ReadOnly;
                    }
                    // Counted even when the button is hidden below. A hidden button still sits on
                    // the strip, and clearToolTip counts items, not visible ones. Leaving this out
                    // would let the next row change delete the last plug-in buttons.
                    this.toolStripItemsCount++;
                }

                // Each block reuses assemblyType0. The next GetAssembly call replaces its value,
                // and a null result skips the whole block, so a plug-in that is absent leaves no
                // button and no count.
                assemblyType0 = null;
                assemblyType0 = (IGUIDocumentAction)BELLERIA.Common.SystemUtils.GetAssembly("IXRIFEN.GUI.Helper", "IXRIFEN.GUI.Helper.Actions.Spravka.MEIGUIAction_Spravka");
                
                if (assemblyType0 != null)
                {
                    action_button_list.Add(assemblyType0);
                    ToolStripItem button = this.toolStrip1.Items.Add(assemblyType0.Name, assemblyType0.GetIcon());
                    button.ToolTipText = assemblyType0.Caption;
                    button.DisplayStyle = ToolStripItemDisplayStyle.Image;
                    button.Tag = assemblyType0;
                    button.Click += new System.EventHandler(this.documentAction_item_Click);
                    assemblyType0.ReadOnly = base.ReadOnly;
                    if (!assemblyType0.IsActivate(document_typed, this))
                    {
                        button.Visible = false;
                    }
                    else
                    {
                        readOnly_ = assemblyType0.ReadOnly;
                    }
                    // Worked count after two plug-ins load: the strip holds 11 built-in items, the
                    // opening separator and two buttons, 14 items, while toolStripItemsCount is 11
                    // + 2 = 13. The final += 2 and the closing separator make both 15.
                    this.toolStripItemsCount++;
                }

                assemblyType0 = null;
                // The order of these blocks fixes the order of the buttons on the strip and of the
                // actions in action_button_list. A plug-in later in the order also wins the
                // readOnly_ assignment.
                assemblyType0 = (IGUIDocumentAction)BELLERIA.Common.SystemUtils.GetAssembly("IXRIFEN.StatReportCheckDataLoader", "GUIDocumentCheckData");
                
                if (assemblyType0 != null)
                {
                    action_button_list.Add(assemblyType0);
                    ToolStripItem button = this.toolStrip1.Items.Add(assemblyType0.Name, assemblyType0.GetIcon());
                    button.ToolTipText = assemblyType0.Caption;
                    button.DisplayStyle = ToolStripItemDisplayStyle.Image;
                    button.Tag = assemblyType0;
                    button.Click += new System.EventHandler(this.documentAction_item_Click);
                    assemblyType0.ReadOnly = base.ReadOnly;
                    if (!assemblyType0.IsActivate(document_typed, this))
                    {
                        button.Visible = false;
                    }
                    else
                    {
                        readOnly_ = assemblyType0.ReadOnly;
                    }
                    this.toolStripItemsCount++;
                }

                assemblyType0 = null;
                assemblyType0 = (IGUIDocumentAction)BELLERIA.Common.SystemUtils.GetAssembly("IXRIFEN.GUI.Action.RebuildJSONReport", "RebuildReport");
                
                if (assemblyType0 != null)
                {
                    action_button_list.Add(assemblyType0);
                    ToolStripItem button = this.toolStrip1.Items.Add(assemblyType0.Name, assemblyType0.GetIcon());
                    button.ToolTipText = assemblyType0.Caption;
                    button.DisplayStyle = ToolStripItemDisplayStyle.Image;
                    button.Tag = assemblyType0;
                    button.Click += new System.EventHandler(this.documentAction_item_Click);
                    assemblyType0.ReadOnly = base.ReadOnly;
                    if (!assemblyType0.IsActivate(document_typed, this))
                    {
                        button.Visible = false;
                    }
                    else
                    {
                        readOnly_ = assemblyType0.ReadOnly;
                    }
                    this.toolStripItemsCount++;
                }

                assemblyType0 = null;
                assemblyType0 = (IGUIDocumentAction)BELLERIA.Common.SystemUtils.GetAssembly("IXRIFEN.GUI.Action.ControlesLoader", "ActionLoader");
                
                if (assemblyType0 != null)
                {
                    action_button_list.Add(assemblyType0);
                    ToolStripItem button = this.toolStrip1.Items.Add(assemblyType0.Name, assemblyType0.GetIcon());
                    button.ToolTipText = assemblyType0.Caption;
                    button.DisplayStyle = ToolStripItemDisplayStyle.Image;
                    button.Tag = assemblyType0;
                    button.Click += new System.EventHandler(this.documentAction_item_Click);
                    assemblyType0.ReadOnly = base.ReadOnly;
                    if (!assemblyType0.IsActivate(document_typed, this))
                    {
                        button.Visible = false;
                    }
                    else
                    {
                        readOnly_ = assemblyType0.ReadOnly;
                    }
                    this.toolStripItemsCount++;
                }

                assemblyType0 = null;
                assemblyType0 = (IGUIDocumentAction)BELLERIA.Common.SystemUtils.GetAssembly("IXRIFEN.GUI.Helper", "IXRIFEN.GUI.Helper.Actions.MEIGUIAction_RuleFormulaUpload");
                
                if (assemblyType0 != null)
                {
                    action_button_list.Add(assemblyType0);
                    ToolStripItem button = this.toolStrip1.Items.Add(assemblyType0.Name, assemblyType0.GetIcon());
                    button.ToolTipText = assemblyType0.Caption;
                    button.DisplayStyle = ToolStripItemDisplayStyle.Image;
                    button.Tag = assemblyType0;
                    button.Click += new System.EventHandler(this.documentAction_item_Click);
                    assemblyType0.ReadOnly = base.ReadOnly;
                    if (!assemblyType0.IsActivate(document_typed, this))
                    {
                        button.Visible = false;
                    }
                    else
                    {
                        readOnly_ = assemblyType0.ReadOnly;
                    }
                    this.toolStripItemsCount++;
                }

                assemblyType0 = null;
                assemblyType0 = (IGUIDocumentAction)BELLERIA.Common.SystemUtils.GetAssembly("IXRIFEN.GUI.Action.TablePreview", "ReportFullPreview");
                
                if (assemblyType0 != null)
                {
                    action_button_list.Add(assemblyType0);
                    ToolStripItem button = this.toolStrip1.Items.Add(assemblyType0.Name, assemblyType0.GetIcon());
                    button.ToolTipText = assemblyType0.Caption;
                    button.DisplayStyle = ToolStripItemDisplayStyle.Image;
                    button.Tag = assemblyType0;
                    button.Click += new System.EventHandler(this.documentAction_item_Click);
                    assemblyType0.ReadOnly = base.ReadOnly;
                    if (!assemblyType0.IsActivate(document_typed, this))
                    {
                        button.Visible = false;
                    }
                    else
                    {
                        readOnly_ = assemblyType0.ReadOnly;
                    }
                    this.toolStripItemsCount++;
                }

                // IXRIFEN.GUI.Helper      MEIGUIAction_ReportDefRowNumer	
                assemblyType0 = null;
                assemblyType0 = (IGUIDocumentAction)BELLERIA.Common.SystemUtils.GetAssembly("IXRIFEN.GUI.Helper", "MEIGUIAction_ReportDefRowNumer");
                
                if (assemblyType0 != null)
                {
                    action_button_list.Add(assemblyType0);
                    ToolStripItem button = this.toolStrip1.Items.Add(assemblyType0.Name, assemblyType0.GetIcon());
                    button.ToolTipText = assemblyType0.Caption;
                    button.DisplayStyle = ToolStripItemDisplayStyle.Image;
                    button.Tag = assemblyType0;
                    button.Click += new System.EventHandler(this.documentAction_item_Click);
                    assemblyType0.ReadOnly = base.ReadOnly;
                    if (!assemblyType0.IsActivate(document_typed, this))
                    {
                        button.Visible = false;
                    }
                    else
                    {
                        readOnly_ = assemblyType0.ReadOnly;
                    }
                    this.toolStripItemsCount++;
                }

                // TelleMex      GUIRowActionExcelRules
                assemblyType0 = null;
                assemblyType0 = (IGUIDocumentAction)BELLERIA.Common.SystemUtils.GetAssembly("TelleMex", "GUIRowActionExcelRules");
                
                if (assemblyType0 != null)
                {
                    action_button_list.Add(assemblyType0);
                    ToolStripItem button = this.toolStrip1.Items.Add(assemblyType0.Name, assemblyType0.GetIcon());
                    button.ToolTipText = assemblyType0.Caption;
                    button.DisplayStyle = ToolStripItemDisplayStyle.Image;
                    button.Tag = assemblyType0;
                    button.Click += new System.EventHandler(this.documentAction_item_Click);
                    assemblyType0.ReadOnly = base.ReadOnly;
                    if (!assemblyType0.IsActivate(document_typed, this))
                    {
                        button.Visible = false;
                    }
                    else
                    {
                        readOnly_ = assemblyType0.ReadOnly;
                    }
                    this.toolStripItemsCount++;
                }

                assemblyType0 = null;
                // This block loads another type from the same assembly as the ControlesLoader
                // block above. One assembly can therefore supply more than one button.
                assemblyType0 = (IGUIDocumentAction)BELLERIA.Common.SystemUtils.GetAssembly("IXRIFEN.GUI.Action.ControlesLoader", "ActionCalculateLoader");
                
                if (assemblyType0 != null)
                {
                    action_button_list.Add(assemblyType0);
                    ToolStripItem button = this.toolStrip1.Items.Add(assemblyType0.Name, assemblyType0.GetIcon());
                    button.ToolTipText = assemblyType0.Caption;
                    button.DisplayStyle = ToolStripItemDisplayStyle.Image;
                    button.Tag = assemblyType0;
                    button.Click += new System.EventHandler(this.documentAction_item_Click);
                    assemblyType0.ReadOnly = base.ReadOnly;
                    if (!assemblyType0.IsActivate(document_typed, this))
                    {
                        button.Visible = false;
                    }
                    else
                    {
                        readOnly_ = assemblyType0.ReadOnly;
                    }
                    this.toolStripItemsCount++;
                }

                // IXRIFEN.GUI.Helper      MEIGUIAction_ReportControl	
                assemblyType0 = null;
                // This is the last document action. If it activates, its ReadOnly is the value
                // readOnly_ keeps. Its button is also the last item before the closing separator.
                assemblyType0 = (IGUIDocumentAction)BELLERIA.Common.SystemUtils.GetAssembly("IXRIFEN.GUI.Helper", "MEIGUIAction_ReportControl");
                
                if (assemblyType0 != null)
                {
                    action_button_list.Add(assemblyType0);
                    ToolStripItem button = this.toolStrip1.Items.Add(assemblyType0.Name, assemblyType0.GetIcon());
                    button.ToolTipText = assemblyType0.Caption;
                    button.DisplayStyle = ToolStripItemDisplayStyle.Image;
                    button.Tag = assemblyType0;
                    button.Click += new System.EventHandler(this.documentAction_item_Click);
                    assemblyType0.ReadOnly = base.ReadOnly;
                    if (!assemblyType0.IsActivate(document_typed, this))
                    {
                        button.Visible = false;
                    }
                    else
                    {
                        readOnly_ = assemblyType0.ReadOnly;
                    }
                    this.toolStripItemsCount++;
                }

                // Counts the two separators that bracket the plug-in buttons: the one added before
                // the first plug-in and the one added right after this line. Both are added
                // whatever happens, so they count even when no plug-in loads, giving 11 + 0 + 2 =
                // 13.
                this.toolStripItemsCount += 2;

                //добавление разделителя Toolbar для дополнительных кнопок
                this.toolStrip1.Items.Add(new ToolStripSeparator());


                // The document action list is registered under the DOCUMENT_CAPTION resource
                // string. The key therefore depends on the resource culture in effect when Init
                // runs.
                action_document.Add(Resources.FD.GUI.Win.Objects.Resource.DOCUMENT_CAPTION, action_button_list);

                // Инициализация дополнительных Toolbar кнопок для RowCollection
                System.Collections.Generic.List<BELLERIA.GUI.Win.IGUIRowCollectionAction> action_button_list_rowcollection;

                // PRIVONEX_REF collection

                action_button_list_rowcollection = new System.Collections.Generic.List<BELLERIA.GUI.Win.IGUIRowCollectionAction>();
                
                BELLERIA.GUI.Win.IGUIRowCollectionAction rowcollection_actionT1 = null;
                // Row-collection plug-ins get no button during Init. SetRowCollection creates
                // their buttons each time a PRIVONEX_REF collection is selected, and removes them
                // again through clearToolTip.
                rowcollection_actionT1 = (BELLERIA.GUI.Win.IGUIRowCollectionAction)BELLERIA.Common.SystemUtils.GetAssembly("IXRIFEN.GUI.Helper", "IXRIFEN.GUI.Helper.Actions.MEIGUIAction_SearchLinked");
                                
                // An action that fails to load is left out, so this list holds between zero and
                // three actions. A loaded object that does not implement IGUIRowCollectionAction
                // throws InvalidCastException at the cast above and ends Init there.
                if (rowcollection_actionT1 != null)
                {
                    action_button_list_rowcollection.Add(rowcollection_actionT1);
                }
                
                rowcollection_actionT1 = null;

                BELLERIA.GUI.Win.IGUIRowCollectionAction rowcollection_actionT2 = null;
                rowcollection_actionT2 = (BELLERIA.GUI.Win.IGUIRowCollectionAction)BELLERIA.Common.SystemUtils.GetAssembly("IXRIFEN.GUI.Helper", "IXRIFEN.GUI.Helper.Actions.MEIGUIAction_Was2NowFromExcel");
                                
                if (rowcollection_actionT2 != null)
                {
                    action_button_list_rowcollection.Add(rowcollection_actionT2);
                }
                
                rowcollection_actionT2 = null;

                BELLERIA.GUI.Win.IGUIRowCollectionAction rowcollection_actionT3 = null;
                rowcollection_actionT3 = (BELLERIA.GUI.Win.IGUIRowCollectionAction)BELLERIA.Common.SystemUtils.GetAssembly("IXRIFEN.GUI.Helper", "IXRIFEN.GUI.Helper.Actions.MEIGUIAction_Was2NowLinked");
                                
                if (rowcollection_actionT3 != null)
                {
                    action_button_list_rowcollection.Add(rowcollection_actionT3);
                }
                
                rowcollection_actionT3 = null;


                // SetRowCollection looks these actions up by the collection control's TypeName, so
                // these three buttons appear only while a PRIVONEX_REF collection is selected.
                // Each is added only when its plug-in loads, and the list is registered even when
                // it is empty.
                action_rowcollection.Add("PRIVONEX_REF", action_button_list_rowcollection);
  
                // LORRANIA_REPORT_TABLE

                System.Collections.Generic.List<BELLERIA.GUI.Win.IGUIRowAction> action_button_list_row;

                
                // The row actions get their own list because their interface differs from the
                // collection actions. Like that list, it is registered even when every load
                // returns null.
                action_button_list_row = new System.Collections.Generic.List<BELLERIA.GUI.Win.IGUIRowAction>();
                                
                BELLERIA.GUI.Win.IGUIRowAction T1_row_actionT1 = null;
                // This cast is to IGUIRowAction, so a loaded object of another interface throws
                // InvalidCastException and Init stops before the child tabs are initialized.
                T1_row_actionT1 = (BELLERIA.GUI.Win.IGUIRowAction)BELLERIA.Common.SystemUtils.GetAssembly("TelleMex", "ExcelHelper");
                
                if (T1_row_actionT1 != null)
                {
                    action_button_list_row.Add(T1_row_actionT1);
                }
                
                T1_row_actionT1 = null;
                
                BELLERIA.GUI.Win.IGUIRowAction T1_row_actionT2 = null;
                T1_row_actionT2 = (BELLERIA.GUI.Win.IGUIRowAction)BELLERIA.Common.SystemUtils.GetAssembly("TelleMex", "ExtraCellLoader");
                
                if (T1_row_actionT2 != null)
                {
                    action_button_list_row.Add(T1_row_actionT2);
                }
                
                T1_row_actionT2 = null;
                
                BELLERIA.GUI.Win.IGUIRowAction T1_row_actionT3 = null;
                T1_row_actionT3 = (BELLERIA.GUI.Win.IGUIRowAction)BELLERIA.Common.SystemUtils.GetAssembly("IXRIFEN.GUI.Action.TablePreview", "TablePreview");
                
                if (T1_row_actionT3 != null)
                {
                    action_button_list_row.Add(T1_row_actionT3);
                }
                
                T1_row_actionT3 = null;

                
                // SetRow matches these actions against the row's TypeName, so they appear only for
                // LORRANIA_REPORT_TABLE rows. They are not counted in toolStripItemsCount, so
                // clearToolTip removes them whenever the context changes.
                action_row.Add("LORRANIA_REPORT_TABLE", action_button_list_row);
                
                // Инициализация контролов, вложенных в данный контрол

                control_PRIVONEX.Init(guiManager, document_typed.PRIVONEXCollection, this, readOnly, true);
                (control_PRIVONEX as IActiveItem).OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Common_OnItemSelect);

                // Like control_PRIVONEX above, each child tab gets its own collection of the typed
                // document, this control as owner and the same read-only flag. A selection in any
                // of them goes to Common_OnItemSelect.
                control_RALDEVIK_PIECE.Init(guiManager, document_typed.RALDEVIK_PIECECollection, this, readOnly, true);
                (control_RALDEVIK_PIECE as IActiveItem).OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Common_OnItemSelect);

                control_PRIVONEX_APPROVER.Init(guiManager, document_typed.PRIVONEX_APPROVERCollection, this, readOnly, true);
                (control_PRIVONEX_APPROVER as IActiveItem).OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Common_OnItemSelect);

                control_PRIVONEX_DRAROLIO.Init(guiManager, document_typed.PRIVONEX_DRAROLIOCollection, this, readOnly, true);
                (control_PRIVONEX_DRAROLIO as IActiveItem).OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Common_OnItemSelect);

                control_IXRIFEN_STATREPORT_MASK.Init(guiManager, document_typed.IXRIFEN_STATREPORT_MASKCollection, this, readOnly, true);
                (control_IXRIFEN_STATREPORT_MASK as IActiveItem).OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Common_OnItemSelect);

                control_PRIVONEX_MLOG.Init(guiManager, document_typed.PRIVONEX_MLOGCollection, this, readOnly, true);
                (control_PRIVONEX_MLOG as IActiveItem).OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Common_OnItemSelect);

                control_PRIVONEX_JRNL.Init(guiManager, document_typed.PRIVONEX_JRNLCollection, this, readOnly, true);
                (control_PRIVONEX_JRNL as IActiveItem).OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Common_OnItemSelect);

                control_PRIVONEX_HISTORY.Init(guiManager, document_typed.PRIVONEX_HISTORYCollection, this, readOnly, true);
                (control_PRIVONEX_HISTORY as IActiveItem).OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Common_OnItemSelect);

                control_PRIVONEX_REF.Init(guiManager, document_typed.PRIVONEX_REFCollection, this, readOnly, true);
                (control_PRIVONEX_REF as IActiveItem).OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Common_OnItemSelect);

                control_PRIVONEX_DTABLES.Init(guiManager, document_typed.PRIVONEX_DTABLESCollection, this, readOnly, true);
                (control_PRIVONEX_DTABLES as IActiveItem).OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Common_OnItemSelect);


                // Инициализация контрола, отвечающего за статус и стадию документа
                documentControlMain.Init(guiManager, document, readOnly);
                // The status control takes the document first and the manager second, the reverse
                // of the documentControlMain.Init call just above; both get the same readOnly
                // value.
                documentStatusControlPRIVONEX.Init(document, guiManager, readOnly);
                // The handlers are attached to the document itself, not to the status control.
                // They react to a status change however it is started, as long as the document
                // raises its status events.
                document_.OnBeforeStatusChange += new BELLERIA.BLL.Document.Events.DocumentStatusCancelEvent(document__OnBeforeStatusChange);
                document_.OnStatusChange += new BELLERIA.BLL.Document.Events.DocumentStatusEvent(document__OnStatusChange);


				// Only the first tab's data is shown during Init. The other tabs load through
				// their Enter handlers when the user enters them.
				control_PRIVONEX.ShowData();

                (this as IControlLocalizable).Localize(new BELLERIA.GUI.Win.LocalizeParameters(System.Threading.Thread.CurrentThread.CurrentCulture, true, true, false));

                // Runs after the plug-in buttons and child controls exist, and only adjusts the
                // built-in buttons and the status control.
                AlignButtons();
                
                if (!this.DesignMode)
                {
                    Boolean isBig = false;
                    // A null value means the setting is off. Any non-null value is unboxed with a
                    // direct cast below, so a value that is not a Boolean throws
                    // InvalidCastException here and ends Init before OnOpen is raised.
                    Object isBigO = ((BELLERIA.IFDCustomObjects)this.manager_).CustomObject("BigTabsInDocument");
                    // Reaching this check means manager_ was successfully cast to the
                    // custom-objects interface on the line above. A manager without that interface
                    // throws InvalidCastException there, before OnOpen.
                    if (isBigO != null)
                    {
                        if ((Boolean)isBigO)
                        {
                            isBig = true;
                        }
                    }

                    // The ten fonts are filled only when isBig is true. Otherwise they stay null
                    // and nothing is written back to the child controls.
                    System.Drawing.Font tf0 = null;
                    System.Drawing.Font tf1 = null;
                    System.Drawing.Font tf2 = null;
                    System.Drawing.Font tf3 = null;
                    System.Drawing.Font tf4 = null;
                    System.Drawing.Font tf5 = null;
                    System.Drawing.Font tf6 = null;
                    System.Drawing.Font tf7 = null;
                    System.Drawing.Font tf8 = null;
                    System.Drawing.Font tf9 = null;
                    if (isBig)
                    {
                        // A child control without a font of its own shows its parent's font. Each
                        // child's current font is therefore read first and written back after the
                        // tab control's font is doubled, so only the tab headers grow. For an 8.25
                        // pt tab font the headers become 16.5 pt, while the contents of the ten
                        // data tabs stay at 8.25 pt.
                        tf0 = control_PRIVONEX.Font;
                        tf1 = control_RALDEVIK_PIECE.Font;
                        tf2 = control_PRIVONEX_APPROVER.Font;
                        tf3 = control_PRIVONEX_DRAROLIO.Font;
                        tf4 = control_IXRIFEN_STATREPORT_MASK.Font;
                        tf5 = control_PRIVONEX_MLOG.Font;
                        tf6 = control_PRIVONEX_JRNL.Font;
                        tf7 = control_PRIVONEX_HISTORY.Font;
                        tf8 = control_PRIVONEX_REF.Font;
                        tf9 = control_PRIVONEX_DTABLES.Font;
                        // The new Font keeps the family and style and doubles the size. That
                        // constructor measures the size in points, whatever unit the old font
                        // used.
                        this.tabControlPRIVONEX.Font = new Font(this.tabControlPRIVONEX.Font.FontFamily, this.tabControlPRIVONEX.Font.Size * 2, this.tabControlPRIVONEX.Font.Style);
                        control_PRIVONEX.Font = tf0;
                        control_RALDEVIK_PIECE.Font = tf1;
                        control_PRIVONEX_APPROVER.Font = tf2;
                        control_PRIVONEX_DRAROLIO.Font = tf3;
                        control_IXRIFEN_STATREPORT_MASK.Font = tf4;
                        control_PRIVONEX_MLOG.Font = tf5;
                        control_PRIVONEX_JRNL.Font = tf6;
                        control_PRIVONEX_HISTORY.Font = tf7;
                        control_PRIVONEX_REF.Font = tf8;
                        control_PRIVONEX_DTABLES.Font = tf9;
                    }
                }
                // OnOpen is raised last, only after rights, type and OnBeforeOpen have all passed.
                base.Rise_OnOpen(new DocumentArgs(document_));
            }
        }

        void document__OnBeforeStatusChange(object sender, DocumentStatusCancelArgs e)
        {
            // A status change already cancelled by another subscriber is left alone, unless it
            // also asks to close the document. In every other case the OnBeforeClose subscribers
            // are asked, because document__OnStatusChange raises OnClose after any completed
            // status change.
            if ((e.Cancel) && (!e.Close)) return;
            // Call OnBeforeClose
            BELLERIA.BLL.Document.Events.DocumentCancelArgs args = new BELLERIA.BLL.Document.Events.DocumentCancelArgs(document_);
            // The close check runs before the status actually changes. A veto here stops the
            // change itself instead of leaving a changed document open.
            base.Rise_OnBeforeClose(args);
            if (args.Cancel)
            {
                
                if (!String.IsNullOrWhiteSpace(args.Reason))
                {
                    // Unlike the OnBeforeOpen veto in Init, this message box has no caption and no
                    // icon.
                    MessageBox.Show(args.Reason);
                }

                // The status change is cancelled whenever a close is vetoed, whether or not the
                // veto gave a reason. The reason is only shown when it is not blank.
                e.Cancel = true;
                return;
            }
        }

        void document__OnStatusChange(object sender, DocumentStatusArgs e)
        {
            // Every completed status change raises OnClose for this document, whatever the new
            // status is.
            base.Rise_OnClose(new DocumentArgs(document_));
        }

        /// <summary>
        ///  Обработка события выбора строки
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Common_OnItemSelect(object sender, ActiveItemArgument e)
        {

            // Dispatches selections coming from any child tab. ActionObject must implement the
            // interface that matches ActionType, or the cast below throws InvalidCastException.
            switch (e.ActionType)
            {
                case ActiveItemArgument.ActiveItemType.IDocumentControl:
                    SetDocumentControl();
                    break;
                case ActiveItemArgument.ActiveItemType.IRowCollectionControl:
                    IRowCollectionControl rc = (IRowCollectionControl)e.ActionObject;                    
                    SetRowCollection(rc);
                    // DoEvents processes pending window messages, including repaints of the
                    // changed toolbar, before returning. Other event handlers, this one included,
                    // can run during that call.
                    Application.DoEvents();
                    break;
                case ActiveItemArgument.ActiveItemType.IRowControl:
                    // SetRow, not this handler, decides which buttons stay and which are removed.
                    // A row selection does not call clearToolTip directly.
                    IRowControl row = (IRowControl)e.ActionObject;                    
                    SetRow(row);
                    Application.DoEvents();
                    break;

                // Any other item type drops all context buttons and leaves the built-in and
                // plug-in buttons.
                default:
                    this.clearToolTip();
                    break;
            }
        }

        /// <summary>
        /// Shares last_row, last_row_control, last_row_collection and last_row_collection_control
        /// with SetRowCollection and the click handlers. After either method returns, at most one
        /// of last_row and last_row_collection is set.
        /// </summary>
        void SetRow(IRowControl row_control)
        {
            // A null row means no row is selected: context buttons and row state are cleared. Each
            // tab Enter handler calls this with null to reset the toolbar.
            if (row_control == null)
            {
                clearToolTip();

                this.last_row = null;
                this.last_row_control = null;
                return;
            }

            // Coming from a row collection, its buttons are removed and the collection state is
            // cleared. A row click never leaves collection actions on the strip.
            if ( this.last_row_collection != null)
                this.clearToolTip();

            this.last_row_collection = null;
            this.last_row_collection_control = null;

            // When the row type changes, the previous type's buttons are dropped before the new
            // type's buttons are added. Buttons of two row types are never on the strip at once.
            if (this.last_row != null)
                if (this.last_row.TypeName != row_control.Row.TypeName)
                {
                    clearToolTip();

                    this.last_row_collection = null;                    
                }

            // Init always adds one entry to action_row, so after Init this count is at least one.
            // With a count of zero the method returns before storing the row, leaving last_row and
            // last_row_control unchanged.
            if (this.action_row.Count <= 0)
                return;

            // Buttons are built only when the selected row's type differs from the previous row's
            // type, or when no row was selected before. Selecting another row of the same type
            // keeps the existing buttons. They keep the Visible state that IsActivate gave them
            // for the first row of that type.
            if (this.action_row.ContainsKey(row_control.Row.TypeName))
                if ((this.last_row == null) || (this.last_row.TypeName != row_control.Row.TypeName))
                {
                    // Each action of the row's type gets a new button at the end of the strip,
                    // past toolStripItemsCount, so the next clearToolTip removes it.
                    foreach (IGUIRowAction action in action_row[row_control.Row.TypeName])
                    {
                        ToolStripItem button = this.toolStrip1.Items.Add(action.Name, action.GetIcon());
                        button.ToolTipText = action.Caption;
                        button.DisplayStyle = ToolStripItemDisplayStyle.Image;
                        button.Tag = action;
                        button.Click += new System.EventHandler(this.rowAction_item_Click);
                        // IsActivate receives the row and its control. A false result hides the
                        // button but leaves it on the strip, where clearToolTip still removes it
                        // later.
                        if (!action.IsActivate(row_control.Row, row_control))
                        {
                            button.Visible = false;
                        }

                    }
                }
            
            // Stored for rowAction_item_Click, which hands this row and its control to the action
            // when a button is clicked. The stored row is the latest one selected, not necessarily
            // the row IsActivate was checked against.
            this.last_row = row_control.Row;
            this.last_row_control = row_control;
            
            
        }

        /// <summary>
        /// The action is initialized again on every click with the current managers, document and
        /// readOnly_, and then runs without dialog style. If it asks to close afterwards, the
        /// normal close path runs, and OnBeforeClose can still veto it.
        /// </summary>
        void documentAction_item_Click(object sender, EventArgs e)
        {
            // The cast assumes the sender is a strip item. Only the plug-in buttons created in
            // Init are wired to this handler.
            ToolStripItem button = (ToolStripItem)sender;
            // The Tag holds the action attached when the button was created. A null Tag is
            // ignored.
            IGUIDocumentAction action = (IGUIDocumentAction)button.Tag;

            if (action == null)
                return;

            // DialogStyle is set to false on every click, so a value the action changed during an
            // earlier run does not carry over.
            action.DialogStyle = false;
            // this.Document is passed, not document_typed, together with readOnly_ as plug-in
            // activation in Init left it.
            action.Init(this.guiManager_, this.manager_, this.Document, this, readOnly_);
            action.RunAction();

            // CloseEvent is read only after RunAction returns, so the action decides during its
            // run whether the view should close.
            if (action.CloseEvent)
            {
                toolStripButtonClose_Click(this, new EventArgs());
            }

        }

        void rowCollectionAction_item_Click(object sender, EventArgs e)
        {
            ToolStripItem button = (ToolStripItem)sender;
            // The Tag holds the action that SetRowCollection attached when it created this button.
            IGUIRowCollectionAction action = (IGUIRowCollectionAction)button.Tag;

            if (action == null)
                return;

            action.DialogStyle = false;
            // The collection action gets the selected collection and its control. No row is
            // passed.
            action.Init(this.guiManager_, this.manager_, this.last_row_collection, null, this.last_row_collection_control, readOnly_);
            action.RunAction();

            if (action.CloseEvent)
            {
                toolStripButtonClose_Click(this, new EventArgs());
            }

        }

        void rowAction_item_Click(object sender, EventArgs e)
        {
            ToolStripItem button = (ToolStripItem)sender;
            // The Tag holds the action that SetRow attached when it created this button.
            // clearToolTip unhooks this handler before it removes such a button.
            IGUIRowAction action = (IGUIRowAction)button.Tag;

            if (action == null)
                return;

            action.DialogStyle = false;
            // The row and control passed are the ones stored by the latest SetRow call, which may
            // be a later row of the same type than the one IsActivate checked.
            action.Init(this.guiManager_, this.manager_, this.last_row, this.last_row_control, readOnly_);
            action.RunAction();

            if (action.CloseEvent)
            {
                toolStripButtonClose_Click(this, new EventArgs());
            }

        }

        void clearToolTip()
        {
            // Removes items from the end of the strip until only the first toolStripItemsCount
            // remain. This relies on every item added during Init being counted in
            // toolStripItemsCount, visible or not. An item added later with Items.Add goes to the
            // end and is removed here unless the count is raised too. Row-action buttons are
            // detached from rowAction_item_Click before removal.
            while (this.toolStrip1.Items.Count > this.toolStripItemsCount)
            {
                // Worked example: with a count of 15 and three row buttons appended, the strip has
                // 18 items. The loop takes the last item three times and stops at 15, and the
                // built-in and plug-in items keep their indexes.
                ToolStripItem last_button = this.toolStrip1.Items[this.toolStrip1.Items.Count - 1];
                if (last_button.Tag is IGUIRowAction)
                {
                    last_button.Click -= new System.EventHandler(this.rowAction_item_Click);
                }
                // Items.Remove takes the item off the strip without disposing it.
                this.toolStrip1.Items.Remove(last_button);
                

            }

        }

        /// <summary>
        /// Keeps the row-collection buttons in step with the selected collection. The buttons are
        /// rebuilt only when the collection differs by Equals from the one stored before.
        /// </summary>
        void SetRowCollection(IRowCollectionControl row_collection_control)
        {
            if (row_collection_control == null)
            {
                // Unlike SetRow(null), this clears both last_row_collection and last_row.
                // last_row_control and last_row_collection_control keep their old values.
                clearToolTip();
                
                this.last_row_collection = null;             
                this.last_row = null;

                return;
            }
            
            
            // Re-selecting the same collection returns early and leaves its buttons in place. A
            // different collection first clears the old buttons. Equals decides sameness, so this
            // follows whatever equality the RowCollection type defines.
            if (this.last_row_collection != null)
            {
                if (!this.last_row_collection.Equals(row_collection_control.RowCollection))
                {
                    clearToolTip();

                    this.last_row_collection = null;
                }
                else
                    return;
            }
                        
            // Selecting a collection clears the selected row. The next SetRow sees no previous
            // type and builds its buttons again.
            if (this.last_row != null)
                clearToolTip();
            this.last_row = null;

            // Stored for rowCollectionAction_item_Click, which passes both values to the action on
            // a click.
            this.last_row_collection = row_collection_control.RowCollection;
            this.last_row_collection_control = row_collection_control;

            if (this.action_rowcollection.Count <= 0)
                return;

            // The lookup uses the collection control's TypeName, while SetRow looks actions up by
            // the row's TypeName.
            if (this.action_rowcollection.ContainsKey(row_collection_control.TypeName))
            {                
                // Buttons are created on every change of collection, since selecting the same
                // collection again has already returned above.
                foreach (IGUIRowCollectionAction action in action_rowcollection[row_collection_control.TypeName])
                {
                    ToolStripItem button = this.toolStrip1.Items.Add(action.Name, action.GetIcon());
                    button.ToolTipText = action.Caption;
                    button.DisplayStyle = ToolStripItemDisplayStyle.Image;
                    button.Tag = action;
                    button.Click += new System.EventHandler(this.rowCollectionAction_item_Click);
                    // IsActivate is checked once, when the button is created. The button keeps
                    // that visibility until the collection changes and the buttons are rebuilt.
                    if (!action.IsActivate(row_collection_control.RowCollection, row_collection_control))
                    {
                        button.Visible = false;
                    }

                }
                
                
            }            
            
        }

        private void SetDocumentControl()
        {
           
        }

        #endregion

        private void tabPagePRIVONEX_Enter(object sender, EventArgs e)
        {
            // The flag blocks re-entry while the body runs and is cleared on every exit, nested or
            // not. Entering a tab drops row and collection context, so only built-in and plug-in
            // buttons remain. ShowData(true) then refreshes the page. The other nine Enter
            // handlers follow the same pattern for their own tab.
            if (!in_tabPagePRIVONEX_Enter)
            {
            in_tabPagePRIVONEX_Enter = true;

            // SetRow runs before SetRowCollection. After both calls, last_row and
            // last_row_collection are null and every context button is gone.
            SetRow(null);
            SetRowCollection(null);

            // Passes true to ShowData, while Init shows this same control with the parameterless
            // ShowData.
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

            // PRIVONEX_JRNL has no registered fields and only the common default columns, yet its
            // tab loads and refreshes like the others.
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
        /// A veto skips the save and shows its reason when that is not blank. OnSave is raised
        /// only when Save returns true.
        /// </summary>
        private void documentControlMain_OnSave(object sender, CancelEventArgs e)
        {
            // Call OnBeforeSave
            BELLERIA.BLL.Document.Events.DocumentCancelArgs args = new BELLERIA.BLL.Document.Events.DocumentCancelArgs(document_);
            // The CancelEventArgs from documentControlMain is neither read nor set. A veto only
            // skips the save here.
            base.Rise_OnBeforeSave(args);
            if (args.Cancel)
            {
                if (!String.IsNullOrWhiteSpace(args.Reason))
                {
                    MessageBox.Show(args.Reason);
                }
                return;
            }
            // The result of Save decides whether OnSave follows. A false result raises nothing and
            // shows no message.
            if (document_.Save())
            {
                base.Rise_OnSave(new DocumentArgs(document_));
            }
        }

        private void toolStripButtonDelete_Click(object sender, EventArgs e)
        {
            // Call OnBeforeDelete
            BELLERIA.BLL.Document.Events.DocumentCancelArgs args = new BELLERIA.BLL.Document.Events.DocumentCancelArgs(document_);
            base.Rise_OnBeforeDelete(args);
            if (args.Cancel)
            {
                if (!String.IsNullOrWhiteSpace(args.Reason))
                {
                    MessageBox.Show(args.Reason);
                }
                return;
            }
            // The confirmation shows the document Summary, and No stops here. OnDelete is raised
            // only when DocumentDelete reports success. The control does not close itself on this
            // path.
            if (MessageBox.Show(string.Format(Resources.FD.GUI.Win.Objects.Resource.MESSAGE_DELETE, document_.Summary), Resources.FD.GUI.Win.Objects.Resource.CAPTION_DELETE, MessageBoxButtons.YesNo) == DialogResult.No) return;
            // The delete goes through manager_ with the document's type name and ID, not through a
            // method of document_.
            if (manager_.DocumentDelete(document_.TypeName, document_.DocumentID))
            {
                base.Rise_OnDelete(new DocumentArgs(document_));
            }
        }

        /// <summary>
        /// This method only raises events, and the host decides what closing does. A veto stops
        /// before OnClose and shows its reason when that is not blank.
        /// </summary>
        private void toolStripButtonClose_Click(object sender, EventArgs e)
        {
   
            // Call OnBeforeClose
            BELLERIA.BLL.Document.Events.DocumentCancelArgs args = new BELLERIA.BLL.Document.Events.DocumentCancelArgs(document_);
            base.Rise_OnBeforeClose(args);
            if (args.Cancel)
            {
                if (!String.IsNullOrWhiteSpace(args.Reason))
                {
                    MessageBox.Show(args.Reason);
                }
                return;
            }

            // documentAction_item_Click and the two row click handlers send plug-in close requests
            // through this same method, with this control as sender.
            base.Rise_OnClose(new DocumentArgs(document_));

      
        }

        private void toolStripButtonProperty_Click(object sender, EventArgs e)
        {
            // With CheckOnClick, Checked already holds the new state when Click runs.
            // InitializeComponent never adds tabPageDocument, so the properties tab exists only
            // while this button is checked. It is inserted at index 0 and selected.
            if (toolStripButtonProperty.Checked)
            {
                // Inserting at index 0 shifts the ten data tabs one place to the right.
                // tabControlPRIVONEX_Click compares pages, not indexes, so it still finds the
                // right Enter handler.
                tabControlPRIVONEX.TabPages.Insert(0, tabPageDocument);
                tabControlPRIVONEX.SelectedIndex = 0;
            }
            else
            {
                // Remove detaches the page but keeps it in the tabPageDocument field. The next
                // check inserts the same page with the same documentControlMain that Init already
                // initialized.
                tabControlPRIVONEX.TabPages.Remove(tabPageDocument);
            }
        }
        
        private void toolStripButtonXMLExport_Click(object sender, EventArgs e)
        {
            // The XML, Excel and Word exports share saveFileDialogMain, so each handler sets every
            // dialog property it relies on before showing it.
            saveFileDialogMain.AddExtension = true;
            saveFileDialogMain.DefaultExt = "xml";
            saveFileDialogMain.Filter = Resources.FD.GUI.Win.Objects.Resource.CAPTION_XML_FILES + " (*.xml)|*.xml";

            saveFileDialogMain.CreatePrompt = false;
            saveFileDialogMain.OverwritePrompt = true;
            saveFileDialogMain.CheckPathExists = true;
            // The default file name is the type name, an underscore, the document ID and ".xml".
            // For a document of type T with ID 42 it is "T_42.xml".
            saveFileDialogMain.FileName = Document.TypeName + "_" + Document.DocumentID.ToString() + ".xml";

            // Cancelling the dialog ends the export before the document is loaded.
            if (saveFileDialogMain.ShowDialog() != DialogResult.OK)
                return;

            try
            {
                ((BELLERIA.BLL.Document.Document)this.document_typed).LoadAll();
                // The whole document is loaded before SaveXML. A failure in either step is shown
                // as a message box, and no file is promised.
                this.Document.SaveXML(saveFileDialogMain.FileName);
            }
            catch (Exception xmlE)
            {
                // Only the exception message is shown, and the control stays open.
                MessageBox.Show(xmlE.Message);
            }
        }

        private void toolStripButtonExportExcel_Click(object sender, EventArgs e)
        {
            
            // The Excel, Word and Report buttons, and the separator before Report, are hidden by
            // InitializeComponent. These handlers run only if something shows the buttons again.
            saveFileDialogMain.AddExtension = true;
            saveFileDialogMain.DefaultExt = "xls";
            saveFileDialogMain.Filter = Resources.FD.GUI.Win.Objects.Resource.CAPTION_EXCEL_FILES + " (*.xls)|*.xls";

            saveFileDialogMain.CreatePrompt = false;
            saveFileDialogMain.OverwritePrompt = true;
            saveFileDialogMain.CheckPathExists = true;
            // The file name is cleared here, unlike the XML export, which proposes one built from
            // the type name and document ID.
            saveFileDialogMain.FileName = "";

            if (saveFileDialogMain.ShowDialog() != DialogResult.OK)
                return;

            try
            {
                // A new Report instance is built on each click. Here it is only used to render
                // into a file and is never shown.
                Report report_excel = new Report();
                List<BELLERIA.BLL.Objects.PRIVONEX.Document> l_document = new List<BELLERIA.BLL.Objects.PRIVONEX.Document>();

                ((BELLERIA.BLL.Document.Document)this.document_typed).LoadAll();
                
                l_document.Add(this.document_typed);
                // The report definition is named by an embedded resource path, and the one-element
                // list holding this document is bound under the data source name DSPRIVONEX.
                report_excel.Init(this.document_typed,
                   "FD.GUI.Win.Objects.PRIVONEX.Report.PRIVONEXReport_EDIT.rdlc", "DSPRIVONEX", l_document);


                // Render returns the whole rendered file as a byte array. It is copied to the
                // chosen path, and File.Create replaces an existing file after the overwrite
                // prompt. The file then opens through its shell association. A failure to open it
                // is ignored, because the file is already written by then.
                System.IO.MemoryStream memstream = new System.IO.MemoryStream(report_excel.ReportViewer.LocalReport.Render("Excel"));
                System.IO.FileStream fs = System.IO.File.Create(saveFileDialogMain.FileName);
                memstream.WriteTo(fs);
                fs.Close();
                memstream.Close();

                System.Diagnostics.Process p = new System.Diagnostics.Process();
                p.StartInfo.FileName = saveFileDialogMain.FileName;
                p.StartInfo.UseShellExecute = true;
                try
                {
                    p.Start();
                }
                catch
                {
                }

            }
            catch (Exception exE)
            {
                MessageBox.Show(exE.Message);
            }
            
            
        }

        private void toolStripButtonExportWord_Click(object sender, EventArgs e)
        {
            
            saveFileDialogMain.AddExtension = true;
            // Same steps as the Excel export, with the Word render format and the .doc extension.
            saveFileDialogMain.DefaultExt = "doc";
            saveFileDialogMain.Filter = Resources.FD.GUI.Win.Objects.Resource.CAPTION_WORD_FILES + " (*.doc)|*.doc";

            saveFileDialogMain.CreatePrompt = false;
            saveFileDialogMain.OverwritePrompt = true;
            saveFileDialogMain.CheckPathExists = true;
            saveFileDialogMain.FileName = "";

            if (saveFileDialogMain.ShowDialog() != DialogResult.OK)
                return;

            try
            {
                Report report_excel = new Report();
                List<BELLERIA.BLL.Objects.PRIVONEX.Document> l_document = new List<BELLERIA.BLL.Objects.PRIVONEX.Document>();

                ((BELLERIA.BLL.Document.Document)this.document_typed).LoadAll();
                
                l_document.Add(this.document_typed);
                report_excel.Init(this.document_typed,
                   "FD.GUI.Win.Objects.PRIVONEX.Report.PRIVONEXReport_EDIT.rdlc", "DSPRIVONEX", l_document);


                System.IO.MemoryStream memstream = new System.IO.MemoryStream(report_excel.ReportViewer.LocalReport.Render("Word"));
                System.IO.FileStream fs = System.IO.File.Create(saveFileDialogMain.FileName);
                memstream.WriteTo(fs);
                fs.Close();
                memstream.Close();

                System.Diagnostics.Process p = new System.Diagnostics.Process();
                p.StartInfo.FileName = saveFileDialogMain.FileName;
                p.StartInfo.UseShellExecute = true;
                // Unlike the Excel export, a failure to start the program for the file lands in
                // the outer catch and is shown as a message, even though the file has already been
                // written.
                p.Start();

                
            }
            catch (Exception exE)
            {
                MessageBox.Show(exE.Message);
            }
            
        }

        /// <summary>
        /// There is no try block here. Exceptions from LoadAll, report setup or the modal preview
        /// reach the toolbar's caller.
        /// </summary>
        private void toolStripButtonReport_Click(object sender, EventArgs e)
        {
            Report report = new Report();
            List<BELLERIA.BLL.Objects.PRIVONEX.Document> l_document = new List<BELLERIA.BLL.Objects.PRIVONEX.Document>();

            ((BELLERIA.BLL.Document.Document)this.document_typed).LoadAll();

            l_document.Add(this.document_typed);
            report.Init(this.document_typed,
                "FD.GUI.Win.Objects.PRIVONEX.Report.PRIVONEXReport_EDIT.rdlc", "DSPRIVONEX", l_document);
            // ShowDialog is modal, so the editor cannot be used until the preview closes.
            report.ShowDialog();
        }


        
        private void toolStripButtonSecure_Click(object sender, EventArgs e)
        {

            // The rights designer opens only when the document's Permissions.ACL is set. Otherwise
            // the click does nothing.
            if (this.document_.Permissions.ACL)
            {
                // The designer receives the document, the form found for this control as owner,
                // and the type name. Run starts it, and nothing here reads a result back or
                // refreshes the view.
                BELLERIA.GUI.Win.Common.ObjectRights.FormDesignerProvider form_designer = new
                BELLERIA.GUI.Win.Common.ObjectRights.FormDesignerProvider(document_, this.FindForm(), document_.TypeName);
                form_designer.Run();
            }
            
        }
        
        /// <summary>
        /// Get control of row by part name - for control localization interface
        /// </summary>
        /// <param name="name">Part name</param>
        /// <returns>Row Control</returns>
        public override BELLERIA.GUI.Win.IRowControl GetPieceRowControl(string name)
        {
            // Each known part name gets a new edit row control. An unknown name falls back to the
            // base implementation. A new language-change subscription is made on every call,
            // including for controls that come from the base.
            IRowControl retVal = null;
            // The switch compares names case-sensitively and has twenty cases. Each matches a
            // collection registered in Init; PRIVONEX_JRNL has no case and goes to the base.
            switch (name)
            {
                case "PRIVONEX":
                    retVal = new PRIVONEXRowControl_EDIT();
                    break;
                case "RALDEVIK_HEADER_PREV":
                    retVal = new RALDEVIK_HEADER_PREVRowControl_EDIT();
                    break;
                case "PRIVONEX_APPROVER":
                    retVal = new PRIVONEX_APPROVERRowControl_EDIT();
                    break;
                case "RALDEVIK_TABLE_DEPENDED":
                    retVal = new RALDEVIK_TABLE_DEPENDEDRowControl_EDIT();
                    break;
                case "RALDEVIK_PIECE":
                    retVal = new RALDEVIK_PIECERowControl_EDIT();
                    break;
                case "LORRANIA_REPORT_TABLE":
                    retVal = new LORRANIA_REPORT_TABLERowControl_EDIT();
                    break;
                case "PRIVONEX_MLOG":
                    retVal = new PRIVONEX_MLOGRowControl_EDIT();
                    break;
                case "RALDEVIK_ROW_PREV":
                    retVal = new RALDEVIK_ROW_PREVRowControl_EDIT();
                    break;
                case "RALDEVIK_TREEROWS":
                    retVal = new RALDEVIK_TREEROWSRowControl_EDIT();
                    break;
                case "PRIVONEX_DRAROLIO":
                    retVal = new PRIVONEX_DRAROLIORowControl_EDIT();
                    break;
                case "PRIVONEX_REF":
                    retVal = new PRIVONEX_REFRowControl_EDIT();
                    break;
                case "IXRIFEN_STATREPORT_MASK":
                    retVal = new IXRIFEN_STATREPORT_MASKRowControl_EDIT();
                    break;
                case "LORRANIA_REPORT_TABLE_ROW":
                    retVal = new LORRANIA_REPORT_TABLE_ROWRowControl_EDIT();
                    break;
                case "LORRANIA_REPORT_TABLE_HEADER":
                    retVal = new LORRANIA_REPORT_TABLE_HEADERRowControl_EDIT();
                    break;
                case "RALDEVIK_CELL_COMMENT":
                    retVal = new RALDEVIK_CELL_COMMENTRowControl_EDIT();
                    break;
                case "PRIVONEX_HISTORY":
                    retVal = new PRIVONEX_HISTORYRowControl_EDIT();
                    break;
                case "PRIVONEX_DTABLES":
                    retVal = new PRIVONEX_DTABLESRowControl_EDIT();
                    break;
                case "RALDEVIK_TREEHEADER":
                    retVal = new RALDEVIK_TREEHEADERRowControl_EDIT();
                    break;
                case "IXRIFEN_RPORT_EXTRA_CELLS":
                    retVal = new IXRIFEN_RPORT_EXTRA_CELLSRowControl_EDIT();
                    break;
                case "RALDEVIK_TABLE_PREV":
                    retVal = new RALDEVIK_TABLE_PREVRowControl_EDIT();
                    break;

            }

            // When the base also returns null, retVal stays null. The type test below is then
            // false, no subscription is made, and null is returned.
            if (retVal == null)
            {
                retVal = base.GetPieceRowControl(name);
            }
            if (retVal is IControlLocalizator)
            {
                (retVal as IControlLocalizator).OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(result_OnLanguageChanged);
            }
            
            return retVal;
        }
        // Перегружаем метод для локализации дочерних контролов
        private void result_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
        {
            // A child row control's language change re-localizes this control and is raised again
            // with this control as sender.
            this.Localize(e.LocalizeParameters);
            (this as BELLERIA.GUI.Win.IControlLocalizator).Rise_OnLanguageChanged(this, e);
        }

        protected void initEventProcessor()
        {
            // Must run before the first SubScribe_ call, because every subscription override below
            // delegates to event_processor.
            event_processor.Init(this.manager_, this.guiManager_, this);
        }

        /// <summary>
        /// Подписка на все возможные события на уровне документа
        /// </summary>
        /// <param name="documentControl">контрол документа</param>
        /// <param name="document">документ</param>
        override public void SubScribe_Document(IDocumentControl documentControl, BELLERIA.BLL.Document.IDocument document)
        {
            // Init calls this with this control and document_, right after initEventProcessor and
            // before OnBeforeOpen.
            event_processor.SubScribe_Document(documentControl, document);
        }

        /// <summary>
        /// Отписка от всех возможных событий на уровне документа
        /// </summary>
        /// <param name="documentControl">контрол документа</param>
        /// <param name="document">документ</param>
        override public void UnSubScribe_Document(IDocumentControl documentControl, BELLERIA.BLL.Document.IDocument document)
        {
            event_processor.UnSubScribe_Document(documentControl, document);
        }

        /// <summary>
        /// Подписка на все возможные события на уровне поля строки
        /// </summary>
        /// <param name="row">строка</param>
        /// <param name="fieldControl">контрол поля</param>
        /// <param name="field">поле</param>
        override public void SubScribe_Field (BELLERIA.BLL.Document.IRow row
            , BELLERIA.GUI.Win.Fields.IFieldControl fieldControl
            , BELLERIA.BLL.Document.IField field)
        {
            // Every SubScribe_ and UnSubScribe_ override in this class forwards its arguments
            // unchanged to event_processor and does no work of its own.
            event_processor.SubScribe_Field(row, fieldControl, field);
        }

        /// <summary>
        /// Подписка на все возможные события на уровне коллекции строк
        /// </summary>
        /// <param name="rowCollection">коллекция строк</param>
        /// <param name="rowControl">контрол</param>
        override public void SubScribe_RowCollectionControl(BELLERIA.BLL.Document.IRowCollection rowCollection, IRowCollectionControl rowControl)
        {
            event_processor.SubScribe_RowCollectionControl(rowCollection, rowControl);
        }

        /// <summary>
        /// Подписка на все возможные события на уровне строки
        /// </summary>
        /// <param name="row">строка</param>
        /// <param name="rowControl">контрол</param>
        override public void SubScribe_RowControl(BELLERIA.BLL.Document.IRow row, IRowControl rowControl)
        {
            event_processor.SubScribe_RowControl(row, rowControl);
        }

        /// <summary>
        /// Отписка от всех возможных событий на уровне поля строки
        /// </summary>
        /// <param name="row">строка</param>
        /// <param name="fieldControl">контрол поля</param>
        /// <param name="field">поле</param>
        override public void UnSubScribe_Field(BELLERIA.BLL.Document.IRow row
            , BELLERIA.GUI.Win.Fields.IFieldControl fieldControl
            , BELLERIA.BLL.Document.IField field)
        {
            event_processor.UnSubScribe_Field(row, fieldControl, field);
        }

        /// <summary>
        /// Отписка от всех возможных событий на уровне коллекции строк
        /// </summary>
        /// <param name="rowCollection">коллекция строк</param>
        /// <param name="rowControl">контрол</param>
        override public void UnSubScribe_RowCollectionControl(BELLERIA.BLL.Document.IRowCollection rowCollection, IRowCollectionControl rowControl)
        {
            event_processor.UnSubScribe_RowCollectionControl(rowCollection, rowControl);
        }

        /// <summary>
        /// Отписка от всех возможных событий на уровне строки
        /// </summary>
        /// <param name="row">строка</param>
        /// <param name="rowControl">контрол</param>
        override public void UnSubScribe_RowControl(BELLERIA.BLL.Document.IRow row, IRowControl rowControl)
        {
            event_processor.UnSubScribe_RowControl(row, rowControl);
        }


    #region IControlLocalizable
        /// <summary>
        /// Локализация данного контрола
        /// </summary>
        /// <param name="localizeParameters_">Локализационные параметры</param>
        protected override void doLocalize(LocalizeParameters localizeParameters_)
        {
            // Only interface localization does anything here. Parameters without LocalizeInterface
            // leave the control unchanged.
            if (localizeParameters_.LocalizeInterface)
            {

                // The caption cache is emptied on every interface localization, before any
                // resource is applied.
                typeNameCaption_.Clear();
                // Resources come from PRIVONEXObjectControlTab, the same type resources_local
                // uses.
                System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PRIVONEXObjectControlTab));



                // The status control gets this resource manager before it is localized, so it
                // reads its captions from the same resource set.
                this.documentStatusControlPRIVONEX.StatusControlResource = resources;
                (this.documentStatusControlPRIVONEX as IControlLocalizable).Localize(localizeParameters_);

                // ApplyResources with a name and no culture reads the current UI culture of the
                // thread, not the culture carried in localizeParameters_.
                resources.ApplyResources(this.tabPagePRIVONEX, "tabPagePRIVONEX");

                // Child tabs are localized only for recursive requests. Otherwise just the tab
                // captions change.
                if (localizeParameters_.Recursive)
                {
                    if (control_PRIVONEX != null)
                    {
                        (control_PRIVONEX as IControlLocalizable).Localize(localizeParameters_);
                    }
                }

                resources.ApplyResources(this.tabPageRALDEVIK_PIECE, "tabPageRALDEVIK_PIECE");

                if (localizeParameters_.Recursive)
                {
                    if (control_RALDEVIK_PIECE != null)
                    {
                        (control_RALDEVIK_PIECE as IControlLocalizable).Localize(localizeParameters_);
                    }
                }

                resources.ApplyResources(this.tabPagePRIVONEX_APPROVER, "tabPagePRIVONEX_APPROVER");

                if (localizeParameters_.Recursive)
                {
                    if (control_PRIVONEX_APPROVER != null)
                    {
                        (control_PRIVONEX_APPROVER as IControlLocalizable).Localize(localizeParameters_);
                    }
                }

                resources.ApplyResources(this.tabPagePRIVONEX_DRAROLIO, "tabPagePRIVONEX_DRAROLIO");

                if (localizeParameters_.Recursive)
                {
                    if (control_PRIVONEX_DRAROLIO != null)
                    {
                        (control_PRIVONEX_DRAROLIO as IControlLocalizable).Localize(localizeParameters_);
                    }
                }

                resources.ApplyResources(this.tabPageIXRIFEN_STATREPORT_MASK, "tabPageIXRIFEN_STATREPORT_MASK");

                if (localizeParameters_.Recursive)
                {
                    if (control_IXRIFEN_STATREPORT_MASK != null)
                    {
                        (control_IXRIFEN_STATREPORT_MASK as IControlLocalizable).Localize(localizeParameters_);
                    }
                }

                resources.ApplyResources(this.tabPagePRIVONEX_MLOG, "tabPagePRIVONEX_MLOG");

                if (localizeParameters_.Recursive)
                {
                    if (control_PRIVONEX_MLOG != null)
                    {
                        (control_PRIVONEX_MLOG as IControlLocalizable).Localize(localizeParameters_);
                    }
                }

                resources.ApplyResources(this.tabPagePRIVONEX_JRNL, "tabPagePRIVONEX_JRNL");

                if (localizeParameters_.Recursive)
                {
                    if (control_PRIVONEX_JRNL != null)
                    {
                        (control_PRIVONEX_JRNL as IControlLocalizable).Localize(localizeParameters_);
                    }
                }

                resources.ApplyResources(this.tabPagePRIVONEX_HISTORY, "tabPagePRIVONEX_HISTORY");

                if (localizeParameters_.Recursive)
                {
                    if (control_PRIVONEX_HISTORY != null)
                    {
                        (control_PRIVONEX_HISTORY as IControlLocalizable).Localize(localizeParameters_);
                    }
                }

                resources.ApplyResources(this.tabPagePRIVONEX_REF, "tabPagePRIVONEX_REF");

                if (localizeParameters_.Recursive)
                {
                    if (control_PRIVONEX_REF != null)
                    {
                        (control_PRIVONEX_REF as IControlLocalizable).Localize(localizeParameters_);
                    }
                }

                resources.ApplyResources(this.tabPagePRIVONEX_DTABLES, "tabPagePRIVONEX_DTABLES");

                if (localizeParameters_.Recursive)
                {
                    if (control_PRIVONEX_DTABLES != null)
                    {
                        (control_PRIVONEX_DTABLES as IControlLocalizable).Localize(localizeParameters_);
                    }
                }

                // Only the built-in strip items are localized. Plug-in and context buttons keep
                // the captions their actions supplied when the buttons were created.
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

                // tabPageDocument is localized even while it is not on the tab control, so it
                // shows current captions when the Property button inserts it.
                resources.ApplyResources(this.tabPageDocument, "tabPageDocument");

                try
                {
                    Form frm = this.FindForm();
                    if (frm != null)
                    {
                        // "$this.Text" is used as a format pattern with the document Summary as
                        // {0}. With the pattern "Form: {0}" and the summary "Annual" the title
                        // becomes "Form: Annual". A blank pattern uses the summary alone. Any
                        // exception, such as FormatException from a pattern that uses {1}, is
                        // swallowed and leaves the title as it was.
                        String formText = resources.GetString("$this.Text");
                        if (!String.IsNullOrWhiteSpace(formText))
                    		frm.Text = String.Format(formText, this.Document.Summary);
                        else
                 		frm.Text = this.Document.Summary;
                    }
                }
                catch
                {
                }
            }
        }
        /// <summary>
        /// Событие "Язык изменился"
        /// </summary>
        public event BELLERIA.GUI.GUIEvents.LanguageChanged OnLanguageChanged;
        /// <summary>
        /// Внутренний метод для инициирования события "Язык изменился"
        /// </summary>
        public void Rise_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
        {
            if (OnLanguageChanged != null)
            {
                // The event is raised with this control as sender, whatever sender was passed in,
                // and only when there are subscribers.
                OnLanguageChanged(this, e);
            }
        }

    #endregion IControlLocalizable

    #region IViewsInfo

    /// <summary>
    /// StringDictionary keys are case-insensitive, and Add throws ArgumentException for a key that
    /// is already present. A view column must not reuse one of the six common keys added above,
    /// such as "Created" or "Changed", even in another case. An unknown view name returns only the
    /// common columns.
    /// </summary>
    StringDictionary IViewsInfo.GetViewColumns(string ViewName)
    {
        // StringDictionary stores keys in lower case. Keys read back from the result come out as,
        // for example, "document_name", so callers should match column names without regard to
        // case.
        StringDictionary result = new StringDictionary();
        result.Add("Document_Name", resources_local.GetString("ROWVIEW.DOCUMENT_NAME"));
        result.Add("Document_Description", resources_local.GetString("ROWVIEW.DOCUMENT_DESCRIPTION"));
        result.Add("Document_StatusName", resources_local.GetString("ROWVIEW.DOCUMENT_STATUS_NAME"));
        result.Add("Row_Description", resources_local.GetString("ROWVIEW.ROW_BRIEF_PRIMARY"));
        result.Add("Created", resources_local.GetString("ROWVIEW.ROW_CREATED"));
        result.Add("Changed", resources_local.GetString("ROWVIEW.ROW_CHANGED"));
        // Five view names are known, and the match is case-sensitive. For example,
        // "viewRALDEVIK_PIECE" returns 6 + 5 = 11 entries, and "viewPRIVONEX" returns 6 + 30 = 36.
        switch (ViewName)
        {
            case "viewPRIVONEX":

                result.Add("Name", resources_local.GetString("viewPRIVONEX.ViewColumnCaption.Name"));
                result.Add("STDAccOwner", resources_local.GetString("viewPRIVONEX.ViewColumnCaption.STDAccOwner"));
                result.Add("IsActive", resources_local.GetString("viewPRIVONEX.ViewColumnCaption.IsActive"));
                result.Add("ObjectTypeName", resources_local.GetString("viewPRIVONEX.ViewColumnCaption.ObjectTypeName"));
                result.Add("ExcelPage", resources_local.GetString("viewPRIVONEX.ViewColumnCaption.ExcelPage"));
                result.Add("ExcelRow", resources_local.GetString("viewPRIVONEX.ViewColumnCaption.ExcelRow"));
                result.Add("TheIntervalStyle", resources_local.GetString("viewPRIVONEX.ViewColumnCaption.TheIntervalStyle"));
                result.Add("ExcelCol", resources_local.GetString("viewPRIVONEX.ViewColumnCaption.ExcelCol"));
                result.Add("ExcelColYear", resources_local.GetString("viewPRIVONEX.ViewColumnCaption.ExcelColYear"));
                result.Add("AutoCreate", resources_local.GetString("viewPRIVONEX.ViewColumnCaption.AutoCreate"));
                result.Add("ExcelPageDate", resources_local.GetString("viewPRIVONEX.ViewColumnCaption.ExcelPageDate"));
                result.Add("ReportTypeRef", resources_local.GetString("viewPRIVONEX.ViewColumnCaption.ReportTypeRef"));
                // LastParsed is offered as a view column, although Init registers it with its
                // second flag off.
                result.Add("LastParsed", resources_local.GetString("viewPRIVONEX.ViewColumnCaption.LastParsed"));
                result.Add("ControlCode", resources_local.GetString("viewPRIVONEX.ViewColumnCaption.ControlCode"));
                result.Add("ExcelColDate", resources_local.GetString("viewPRIVONEX.ViewColumnCaption.ExcelColDate"));
                result.Add("ExcelPageQarter", resources_local.GetString("viewPRIVONEX.ViewColumnCaption.ExcelPageQarter"));
                result.Add("ExcelPageYear", resources_local.GetString("viewPRIVONEX.ViewColumnCaption.ExcelPageYear"));
                result.Add("ExcelColQarter", resources_local.GetString("viewPRIVONEX.ViewColumnCaption.ExcelColQarter"));
                result.Add("ExcelRowQuarter", resources_local.GetString("viewPRIVONEX.ViewColumnCaption.ExcelRowQuarter"));
                result.Add("ExcelRowDate", resources_local.GetString("viewPRIVONEX.ViewColumnCaption.ExcelRowDate"));
                result.Add("DayOfWeek", resources_local.GetString("viewPRIVONEX.ViewColumnCaption.DayOfWeek"));
                result.Add("ExcelRowYear", resources_local.GetString("viewPRIVONEX.ViewColumnCaption.ExcelRowYear"));
                result.Add("DateProceedFrom", resources_local.GetString("viewPRIVONEX.ViewColumnCaption.DateProceedFrom"));
                result.Add("IsYearSummary", resources_local.GetString("viewPRIVONEX.ViewColumnCaption.IsYearSummary"));
                result.Add("ExcelRowMonth", resources_local.GetString("viewPRIVONEX.ViewColumnCaption.ExcelRowMonth"));
                result.Add("ExcelColMonth", resources_local.GetString("viewPRIVONEX.ViewColumnCaption.ExcelColMonth"));
                result.Add("ExcelPageMonth", resources_local.GetString("viewPRIVONEX.ViewColumnCaption.ExcelPageMonth"));
                result.Add("IsAllowSubReports", resources_local.GetString("viewPRIVONEX.ViewColumnCaption.IsAllowSubReports"));
                result.Add("IsForceSubReports", resources_local.GetString("viewPRIVONEX.ViewColumnCaption.IsForceSubReports"));
                result.Add("IsCalculated", resources_local.GetString("viewPRIVONEX.ViewColumnCaption.IsCalculated"));
                
                break;
            case "viewRALDEVIK_PIECE":

                result.Add("IsActive", resources_local.GetString("viewRALDEVIK_PIECE.ViewColumnCaption.IsActive"));
                result.Add("Name", resources_local.GetString("viewRALDEVIK_PIECE.ViewColumnCaption.Name"));
                result.Add("Code", resources_local.GetString("viewRALDEVIK_PIECE.ViewColumnCaption.Code"));
                result.Add("Note", resources_local.GetString("viewRALDEVIK_PIECE.ViewColumnCaption.Note"));
                result.Add("Sequence", resources_local.GetString("viewRALDEVIK_PIECE.ViewColumnCaption.Sequence"));
                
                break;
            case "viewLORRANIA_REPORT_TABLE":

                result.Add("Sequence", resources_local.GetString("viewLORRANIA_REPORT_TABLE.ViewColumnCaption.Sequence"));
                result.Add("IsActive", resources_local.GetString("viewLORRANIA_REPORT_TABLE.ViewColumnCaption.IsActive"));
                result.Add("Name", resources_local.GetString("viewLORRANIA_REPORT_TABLE.ViewColumnCaption.Name"));
                result.Add("DBCode", resources_local.GetString("viewLORRANIA_REPORT_TABLE.ViewColumnCaption.DBCode"));
                result.Add("IsAutoNIT", resources_local.GetString("viewLORRANIA_REPORT_TABLE.ViewColumnCaption.IsAutoNIT"));
                result.Add("ControlCode", resources_local.GetString("viewLORRANIA_REPORT_TABLE.ViewColumnCaption.ControlCode"));
                result.Add("IsUseDataGraphOnly", resources_local.GetString("viewLORRANIA_REPORT_TABLE.ViewColumnCaption.IsUseDataGraphOnly"));
                result.Add("RowLastExcel", resources_local.GetString("viewLORRANIA_REPORT_TABLE.ViewColumnCaption.RowLastExcel"));
                result.Add("HeaderLastExcel", resources_local.GetString("viewLORRANIA_REPORT_TABLE.ViewColumnCaption.HeaderLastExcel"));
                result.Add("HeaderExcel", resources_local.GetString("viewLORRANIA_REPORT_TABLE.ViewColumnCaption.HeaderExcel"));
                result.Add("RowExcel", resources_local.GetString("viewLORRANIA_REPORT_TABLE.ViewColumnCaption.RowExcel"));
                result.Add("NextTablePart", resources_local.GetString("viewLORRANIA_REPORT_TABLE.ViewColumnCaption.NextTablePart"));
                
                break;
            case "viewLORRANIA_REPORT_TABLE_HEADER":

                result.Add("Sequence", resources_local.GetString("viewLORRANIA_REPORT_TABLE_HEADER.ViewColumnCaption.Sequence"));
                result.Add("Note", resources_local.GetString("viewLORRANIA_REPORT_TABLE_HEADER.ViewColumnCaption.Note"));
                result.Add("DBCode", resources_local.GetString("viewLORRANIA_REPORT_TABLE_HEADER.ViewColumnCaption.DBCode"));
                result.Add("IsActive", resources_local.GetString("viewLORRANIA_REPORT_TABLE_HEADER.ViewColumnCaption.IsActive"));
                result.Add("Name", resources_local.GetString("viewLORRANIA_REPORT_TABLE_HEADER.ViewColumnCaption.Name"));
                result.Add("ExcelIndex", resources_local.GetString("viewLORRANIA_REPORT_TABLE_HEADER.ViewColumnCaption.ExcelIndex"));
                result.Add("HeaderType", resources_local.GetString("viewLORRANIA_REPORT_TABLE_HEADER.ViewColumnCaption.HeaderType"));
                result.Add("THData", resources_local.GetString("viewLORRANIA_REPORT_TABLE_HEADER.ViewColumnCaption.THData"));
                result.Add("ExcelMask", resources_local.GetString("viewLORRANIA_REPORT_TABLE_HEADER.ViewColumnCaption.ExcelMask"));
                result.Add("DataType", resources_local.GetString("viewLORRANIA_REPORT_TABLE_HEADER.ViewColumnCaption.DataType"));
                
                break;
            case "viewLORRANIA_REPORT_TABLE_ROW":

                result.Add("Note", resources_local.GetString("viewLORRANIA_REPORT_TABLE_ROW.ViewColumnCaption.Note"));
                result.Add("Sequence", resources_local.GetString("viewLORRANIA_REPORT_TABLE_ROW.ViewColumnCaption.Sequence"));
                result.Add("IsActive", resources_local.GetString("viewLORRANIA_REPORT_TABLE_ROW.ViewColumnCaption.IsActive"));
                result.Add("DBCode", resources_local.GetString("viewLORRANIA_REPORT_TABLE_ROW.ViewColumnCaption.DBCode"));
                result.Add("Name", resources_local.GetString("viewLORRANIA_REPORT_TABLE_ROW.ViewColumnCaption.Name"));
                result.Add("RowType", resources_local.GetString("viewLORRANIA_REPORT_TABLE_ROW.ViewColumnCaption.RowType"));
                result.Add("ExcelIndex", resources_local.GetString("viewLORRANIA_REPORT_TABLE_ROW.ViewColumnCaption.ExcelIndex"));
                
                break;
            case "viewPRIVONEX_HISTORY":

                result.Add("DateFrom", resources_local.GetString("viewPRIVONEX_HISTORY.ViewColumnCaption.DateFrom"));
                result.Add("DateTo", resources_local.GetString("viewPRIVONEX_HISTORY.ViewColumnCaption.DateTo"));
                result.Add("CreatedByRef", resources_local.GetString("viewPRIVONEX_HISTORY.ViewColumnCaption.CreatedByRef"));
                result.Add("CreatedDT", resources_local.GetString("viewPRIVONEX_HISTORY.ViewColumnCaption.CreatedDT"));
                
                break;
        }
        // GetString returns null for a missing resource key, and StringDictionary stores that null
        // as the caption.
        return result;
    }

    /// <summary>
    /// Keyed by part name, not by view name as in GetViewColumns. Every part gets the eleven common
    /// columns first. PRIVONEX_JRNL and any name not listed return just those. The duplicate-key
    /// rule of GetViewColumns applies here as well.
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
        // All twenty-one collections registered in Init have a case here, and twenty of them add
        // columns. For example, "PRIVONEX_DRAROLIO" returns 11 + 2 = 13 entries.
        switch (PartName)
        {
            case "PRIVONEX":

                // The PRIVONEX part uses the same viewPRIVONEX resource keys as GetViewColumns, so
                // both methods show the same thirty captions.
                result.Add("Name", resources_local.GetString("viewPRIVONEX.ViewColumnCaption.Name"));
                result.Add("STDAccOwner", resources_local.GetString("viewPRIVONEX.ViewColumnCaption.STDAccOwner"));
                result.Add("IsActive", resources_local.GetString("viewPRIVONEX.ViewColumnCaption.IsActive"));
                result.Add("ObjectTypeName", resources_local.GetString("viewPRIVONEX.ViewColumnCaption.ObjectTypeName"));
                result.Add("ExcelPage", resources_local.GetString("viewPRIVONEX.ViewColumnCaption.ExcelPage"));
                result.Add("ExcelRow", resources_local.GetString("viewPRIVONEX.ViewColumnCaption.ExcelRow"));
                result.Add("TheIntervalStyle", resources_local.GetString("viewPRIVONEX.ViewColumnCaption.TheIntervalStyle"));
                result.Add("ExcelCol", resources_local.GetString("viewPRIVONEX.ViewColumnCaption.ExcelCol"));
                result.Add("ExcelColYear", resources_local.GetString("viewPRIVONEX.ViewColumnCaption.ExcelColYear"));
                result.Add("AutoCreate", resources_local.GetString("viewPRIVONEX.ViewColumnCaption.AutoCreate"));
                result.Add("ExcelPageDate", resources_local.GetString("viewPRIVONEX.ViewColumnCaption.ExcelPageDate"));
                result.Add("ReportTypeRef", resources_local.GetString("viewPRIVONEX.ViewColumnCaption.ReportTypeRef"));
                result.Add("LastParsed", resources_local.GetString("viewPRIVONEX.ViewColumnCaption.LastParsed"));
                result.Add("ControlCode", resources_local.GetString("viewPRIVONEX.ViewColumnCaption.ControlCode"));
                result.Add("ExcelColDate", resources_local.GetString("viewPRIVONEX.ViewColumnCaption.ExcelColDate"));
                result.Add("ExcelPageQarter", resources_local.GetString("viewPRIVONEX.ViewColumnCaption.ExcelPageQarter"));
                result.Add("ExcelPageYear", resources_local.GetString("viewPRIVONEX.ViewColumnCaption.ExcelPageYear"));
                result.Add("ExcelColQarter", resources_local.GetString("viewPRIVONEX.ViewColumnCaption.ExcelColQarter"));
                result.Add("ExcelRowQuarter", resources_local.GetString("viewPRIVONEX.ViewColumnCaption.ExcelRowQuarter"));
                result.Add("ExcelRowDate", resources_local.GetString("viewPRIVONEX.ViewColumnCaption.ExcelRowDate"));
                result.Add("DayOfWeek", resources_local.GetString("viewPRIVONEX.ViewColumnCaption.DayOfWeek"));
                result.Add("ExcelRowYear", resources_local.GetString("viewPRIVONEX.ViewColumnCaption.ExcelRowYear"));
                result.Add("DateProceedFrom", resources_local.GetString("viewPRIVONEX.ViewColumnCaption.DateProceedFrom"));
                result.Add("IsYearSummary", resources_local.GetString("viewPRIVONEX.ViewColumnCaption.IsYearSummary"));
                result.Add("ExcelRowMonth", resources_local.GetString("viewPRIVONEX.ViewColumnCaption.ExcelRowMonth"));
                result.Add("ExcelColMonth", resources_local.GetString("viewPRIVONEX.ViewColumnCaption.ExcelColMonth"));
                result.Add("ExcelPageMonth", resources_local.GetString("viewPRIVONEX.ViewColumnCaption.ExcelPageMonth"));
                result.Add("IsAllowSubReports", resources_local.GetString("viewPRIVONEX.ViewColumnCaption.IsAllowSubReports"));
                result.Add("IsForceSubReports", resources_local.GetString("viewPRIVONEX.ViewColumnCaption.IsForceSubReports"));
                result.Add("IsCalculated", resources_local.GetString("viewPRIVONEX.ViewColumnCaption.IsCalculated"));
                
                break;
            case "RALDEVIK_HEADER_PREV":

                // Parts with no view in GetViewColumns read their captions under the part name
                // with a _DefView prefix. RALDEVIK_PIECE, the three LORRANIA parts and
                // PRIVONEX_HISTORY reuse the view keys.
                result.Add("CreatedByRef", resources_local.GetString("RALDEVIK_HEADER_PREV_DefView.ViewColumnCaption.CreatedByRef"));
                result.Add("CreatedDT", resources_local.GetString("RALDEVIK_HEADER_PREV_DefView.ViewColumnCaption.CreatedDT"));
                result.Add("CurrentHeader", resources_local.GetString("RALDEVIK_HEADER_PREV_DefView.ViewColumnCaption.CurrentHeader"));
                result.Add("NewControleCode", resources_local.GetString("RALDEVIK_HEADER_PREV_DefView.ViewColumnCaption.NewControleCode"));
                result.Add("OldControleCode", resources_local.GetString("RALDEVIK_HEADER_PREV_DefView.ViewColumnCaption.OldControleCode"));
                result.Add("NewCode", resources_local.GetString("RALDEVIK_HEADER_PREV_DefView.ViewColumnCaption.NewCode"));
                result.Add("OldCode", resources_local.GetString("RALDEVIK_HEADER_PREV_DefView.ViewColumnCaption.OldCode"));
                result.Add("IsPrevDeleted", resources_local.GetString("RALDEVIK_HEADER_PREV_DefView.ViewColumnCaption.IsPrevDeleted"));
                result.Add("OldHeader", resources_local.GetString("RALDEVIK_HEADER_PREV_DefView.ViewColumnCaption.OldHeader"));
                
                break;
            case "PRIVONEX_APPROVER":

                result.Add("Sequence", resources_local.GetString("PRIVONEX_APPROVER_DefView.ViewColumnCaption.Sequence"));
                result.Add("ApproverRef", resources_local.GetString("PRIVONEX_APPROVER_DefView.ViewColumnCaption.ApproverRef"));
                result.Add("IsResetApprover", resources_local.GetString("PRIVONEX_APPROVER_DefView.ViewColumnCaption.IsResetApprover"));
                result.Add("IsBackDRAROLIO", resources_local.GetString("PRIVONEX_APPROVER_DefView.ViewColumnCaption.IsBackDRAROLIO"));
                
                break;
            case "RALDEVIK_TABLE_DEPENDED":

                result.Add("StatReportRef", resources_local.GetString("RALDEVIK_TABLE_DEPENDED_DefView.ViewColumnCaption.StatReportRef"));
                result.Add("IsHavePrev", resources_local.GetString("RALDEVIK_TABLE_DEPENDED_DefView.ViewColumnCaption.IsHavePrev"));
                result.Add("ActiveFrom", resources_local.GetString("RALDEVIK_TABLE_DEPENDED_DefView.ViewColumnCaption.ActiveFrom"));
                result.Add("ActiveTo", resources_local.GetString("RALDEVIK_TABLE_DEPENDED_DefView.ViewColumnCaption.ActiveTo"));
                result.Add("IsChangesApplied", resources_local.GetString("RALDEVIK_TABLE_DEPENDED_DefView.ViewColumnCaption.IsChangesApplied"));
                result.Add("ApplaiedAt", resources_local.GetString("RALDEVIK_TABLE_DEPENDED_DefView.ViewColumnCaption.ApplaiedAt"));
                
                break;
            case "RALDEVIK_PIECE":

                result.Add("IsActive", resources_local.GetString("viewRALDEVIK_PIECE.ViewColumnCaption.IsActive"));
                result.Add("Name", resources_local.GetString("viewRALDEVIK_PIECE.ViewColumnCaption.Name"));
                result.Add("Code", resources_local.GetString("viewRALDEVIK_PIECE.ViewColumnCaption.Code"));
                result.Add("Note", resources_local.GetString("viewRALDEVIK_PIECE.ViewColumnCaption.Note"));
                result.Add("Sequence", resources_local.GetString("viewRALDEVIK_PIECE.ViewColumnCaption.Sequence"));
                
                break;
            case "LORRANIA_REPORT_TABLE":

                result.Add("Sequence", resources_local.GetString("viewLORRANIA_REPORT_TABLE.ViewColumnCaption.Sequence"));
                result.Add("IsActive", resources_local.GetString("viewLORRANIA_REPORT_TABLE.ViewColumnCaption.IsActive"));
                result.Add("Name", resources_local.GetString("viewLORRANIA_REPORT_TABLE.ViewColumnCaption.Name"));
                result.Add("DBCode", resources_local.GetString("viewLORRANIA_REPORT_TABLE.ViewColumnCaption.DBCode"));
                result.Add("IsAutoNIT", resources_local.GetString("viewLORRANIA_REPORT_TABLE.ViewColumnCaption.IsAutoNIT"));
                result.Add("ControlCode", resources_local.GetString("viewLORRANIA_REPORT_TABLE.ViewColumnCaption.ControlCode"));
                result.Add("IsUseDataGraphOnly", resources_local.GetString("viewLORRANIA_REPORT_TABLE.ViewColumnCaption.IsUseDataGraphOnly"));
                result.Add("RowLastExcel", resources_local.GetString("viewLORRANIA_REPORT_TABLE.ViewColumnCaption.RowLastExcel"));
                result.Add("HeaderLastExcel", resources_local.GetString("viewLORRANIA_REPORT_TABLE.ViewColumnCaption.HeaderLastExcel"));
                result.Add("HeaderExcel", resources_local.GetString("viewLORRANIA_REPORT_TABLE.ViewColumnCaption.HeaderExcel"));
                result.Add("RowExcel", resources_local.GetString("viewLORRANIA_REPORT_TABLE.ViewColumnCaption.RowExcel"));
                result.Add("NextTablePart", resources_local.GetString("viewLORRANIA_REPORT_TABLE.ViewColumnCaption.NextTablePart"));
                
                break;
            case "LORRANIA_REPORT_TABLE_HEADER":

                result.Add("Sequence", resources_local.GetString("viewLORRANIA_REPORT_TABLE_HEADER.ViewColumnCaption.Sequence"));
                result.Add("Note", resources_local.GetString("viewLORRANIA_REPORT_TABLE_HEADER.ViewColumnCaption.Note"));
                result.Add("DBCode", resources_local.GetString("viewLORRANIA_REPORT_TABLE_HEADER.ViewColumnCaption.DBCode"));
                result.Add("IsActive", resources_local.GetString("viewLORRANIA_REPORT_TABLE_HEADER.ViewColumnCaption.IsActive"));
                result.Add("Name", resources_local.GetString("viewLORRANIA_REPORT_TABLE_HEADER.ViewColumnCaption.Name"));
                result.Add("ExcelIndex", resources_local.GetString("viewLORRANIA_REPORT_TABLE_HEADER.ViewColumnCaption.ExcelIndex"));
                result.Add("HeaderType", resources_local.GetString("viewLORRANIA_REPORT_TABLE_HEADER.ViewColumnCaption.HeaderType"));
                result.Add("THData", resources_local.GetString("viewLORRANIA_REPORT_TABLE_HEADER.ViewColumnCaption.THData"));
                result.Add("ExcelMask", resources_local.GetString("viewLORRANIA_REPORT_TABLE_HEADER.ViewColumnCaption.ExcelMask"));
                result.Add("DataType", resources_local.GetString("viewLORRANIA_REPORT_TABLE_HEADER.ViewColumnCaption.DataType"));
                
                break;
            case "RALDEVIK_CELL_COMMENT":

                result.Add("HeaderRef", resources_local.GetString("RALDEVIK_CELL_COMMENT_DefView.ViewColumnCaption.HeaderRef"));
                result.Add("RowRef", resources_local.GetString("RALDEVIK_CELL_COMMENT_DefView.ViewColumnCaption.RowRef"));
                result.Add("IsActive", resources_local.GetString("RALDEVIK_CELL_COMMENT_DefView.ViewColumnCaption.IsActive"));
                result.Add("PresetValue", resources_local.GetString("RALDEVIK_CELL_COMMENT_DefView.ViewColumnCaption.PresetValue"));
                
                break;
            case "LORRANIA_REPORT_TABLE_ROW":

                result.Add("Note", resources_local.GetString("viewLORRANIA_REPORT_TABLE_ROW.ViewColumnCaption.Note"));
                result.Add("Sequence", resources_local.GetString("viewLORRANIA_REPORT_TABLE_ROW.ViewColumnCaption.Sequence"));
                result.Add("IsActive", resources_local.GetString("viewLORRANIA_REPORT_TABLE_ROW.ViewColumnCaption.IsActive"));
                result.Add("DBCode", resources_local.GetString("viewLORRANIA_REPORT_TABLE_ROW.ViewColumnCaption.DBCode"));
                result.Add("Name", resources_local.GetString("viewLORRANIA_REPORT_TABLE_ROW.ViewColumnCaption.Name"));
                result.Add("RowType", resources_local.GetString("viewLORRANIA_REPORT_TABLE_ROW.ViewColumnCaption.RowType"));
                result.Add("ExcelIndex", resources_local.GetString("viewLORRANIA_REPORT_TABLE_ROW.ViewColumnCaption.ExcelIndex"));
                
                break;
            case "RALDEVIK_ROW_PREV":

                result.Add("CreatedByRef", resources_local.GetString("RALDEVIK_ROW_PREV_DefView.ViewColumnCaption.CreatedByRef"));
                result.Add("CreatedDT", resources_local.GetString("RALDEVIK_ROW_PREV_DefView.ViewColumnCaption.CreatedDT"));
                result.Add("CurrentRow", resources_local.GetString("RALDEVIK_ROW_PREV_DefView.ViewColumnCaption.CurrentRow"));
                result.Add("NewControleCode", resources_local.GetString("RALDEVIK_ROW_PREV_DefView.ViewColumnCaption.NewControleCode"));
                result.Add("OldControleCode", resources_local.GetString("RALDEVIK_ROW_PREV_DefView.ViewColumnCaption.OldControleCode"));
                result.Add("NewCode", resources_local.GetString("RALDEVIK_ROW_PREV_DefView.ViewColumnCaption.NewCode"));
                result.Add("OldCode", resources_local.GetString("RALDEVIK_ROW_PREV_DefView.ViewColumnCaption.OldCode"));
                result.Add("IsPrevDeleted", resources_local.GetString("RALDEVIK_ROW_PREV_DefView.ViewColumnCaption.IsPrevDeleted"));
                result.Add("OldRow", resources_local.GetString("RALDEVIK_ROW_PREV_DefView.ViewColumnCaption.OldRow"));
                
                break;
            case "PRIVONEX_HISTORY":

                result.Add("DateFrom", resources_local.GetString("viewPRIVONEX_HISTORY.ViewColumnCaption.DateFrom"));
                result.Add("DateTo", resources_local.GetString("viewPRIVONEX_HISTORY.ViewColumnCaption.DateTo"));
                // CreatedByRef and CreatedDT are keys of their own, distinct from the common
                // Created key even without regard to case, so these adds do not collide.
                result.Add("CreatedByRef", resources_local.GetString("viewPRIVONEX_HISTORY.ViewColumnCaption.CreatedByRef"));
                result.Add("CreatedDT", resources_local.GetString("viewPRIVONEX_HISTORY.ViewColumnCaption.CreatedDT"));
                
                break;
            case "PRIVONEX_DTABLES":

                result.Add("CreatedByRef", resources_local.GetString("PRIVONEX_DTABLES_DefView.ViewColumnCaption.CreatedByRef"));
                result.Add("CreatedDT", resources_local.GetString("PRIVONEX_DTABLES_DefView.ViewColumnCaption.CreatedDT"));
                result.Add("ControleCode", resources_local.GetString("PRIVONEX_DTABLES_DefView.ViewColumnCaption.ControleCode"));
                result.Add("PreviouseTable", resources_local.GetString("PRIVONEX_DTABLES_DefView.ViewColumnCaption.PreviouseTable"));
                result.Add("OldPieceCode", resources_local.GetString("PRIVONEX_DTABLES_DefView.ViewColumnCaption.OldPieceCode"));
                
                break;
            case "PRIVONEX_MLOG":

                result.Add("FLDCreatedDT", resources_local.GetString("PRIVONEX_MLOG_DefView.ViewColumnCaption.FLDCreatedDT"));
                result.Add("CreatedByRefAcc", resources_local.GetString("PRIVONEX_MLOG_DefView.ViewColumnCaption.CreatedByRefAcc"));
                result.Add("Log", resources_local.GetString("PRIVONEX_MLOG_DefView.ViewColumnCaption.Log"));
                
                break;
            case "PRIVONEX_JRNL":

                break;
            case "RALDEVIK_TREEROWS":

                result.Add("Sequence", resources_local.GetString("RALDEVIK_TREEROWS_DefView.ViewColumnCaption.Sequence"));
                result.Add("RowRef", resources_local.GetString("RALDEVIK_TREEROWS_DefView.ViewColumnCaption.RowRef"));
                result.Add("LowLevelCount", resources_local.GetString("RALDEVIK_TREEROWS_DefView.ViewColumnCaption.LowLevelCount"));
                result.Add("MaxLevels", resources_local.GetString("RALDEVIK_TREEROWS_DefView.ViewColumnCaption.MaxLevels"));
                result.Add("Caption", resources_local.GetString("RALDEVIK_TREEROWS_DefView.ViewColumnCaption.Caption"));
                result.Add("VMerge", resources_local.GetString("RALDEVIK_TREEROWS_DefView.ViewColumnCaption.VMerge"));
                result.Add("RMerge", resources_local.GetString("RALDEVIK_TREEROWS_DefView.ViewColumnCaption.RMerge"));
                result.Add("PreferedWidths", resources_local.GetString("RALDEVIK_TREEROWS_DefView.ViewColumnCaption.PreferedWidths"));
                result.Add("PreferedHeights", resources_local.GetString("RALDEVIK_TREEROWS_DefView.ViewColumnCaption.PreferedHeights"));
                
                break;
            case "PRIVONEX_DRAROLIO":

                result.Add("Sequence", resources_local.GetString("PRIVONEX_DRAROLIO_DefView.ViewColumnCaption.Sequence"));
                result.Add("DRAROLIORef", resources_local.GetString("PRIVONEX_DRAROLIO_DefView.ViewColumnCaption.DRAROLIORef"));
                
                break;
            case "PRIVONEX_REF":

                result.Add("StatReportRef", resources_local.GetString("PRIVONEX_REF_DefView.ViewColumnCaption.StatReportRef"));
                result.Add("IsHavePrev", resources_local.GetString("PRIVONEX_REF_DefView.ViewColumnCaption.IsHavePrev"));
                result.Add("ActiveFrom", resources_local.GetString("PRIVONEX_REF_DefView.ViewColumnCaption.ActiveFrom"));
                result.Add("ActiveTo", resources_local.GetString("PRIVONEX_REF_DefView.ViewColumnCaption.ActiveTo"));
                result.Add("IsChangesApplied", resources_local.GetString("PRIVONEX_REF_DefView.ViewColumnCaption.IsChangesApplied"));
                result.Add("ApplaiedAt", resources_local.GetString("PRIVONEX_REF_DefView.ViewColumnCaption.ApplaiedAt"));
                result.Add("IsHaveToChange", resources_local.GetString("PRIVONEX_REF_DefView.ViewColumnCaption.IsHaveToChange"));
                result.Add("IsFormulaDepends", resources_local.GetString("PRIVONEX_REF_DefView.ViewColumnCaption.IsFormulaDepends"));
                result.Add("IsControleDepends", resources_local.GetString("PRIVONEX_REF_DefView.ViewColumnCaption.IsControleDepends"));
                result.Add("IsMethodicDepends", resources_local.GetString("PRIVONEX_REF_DefView.ViewColumnCaption.IsMethodicDepends"));
                result.Add("IsCopyPrepared", resources_local.GetString("PRIVONEX_REF_DefView.ViewColumnCaption.IsCopyPrepared"));
                result.Add("NewStatReportRef", resources_local.GetString("PRIVONEX_REF_DefView.ViewColumnCaption.NewStatReportRef"));
                result.Add("CopyStatReportDate", resources_local.GetString("PRIVONEX_REF_DefView.ViewColumnCaption.CopyStatReportDate"));
                result.Add("IsForceCreateCopy", resources_local.GetString("PRIVONEX_REF_DefView.ViewColumnCaption.IsForceCreateCopy"));
                
                break;
            case "IXRIFEN_STATREPORT_MASK":

                result.Add("DataType", resources_local.GetString("IXRIFEN_STATREPORT_MASK_DefView.ViewColumnCaption.DataType"));
                result.Add("ExcelMask", resources_local.GetString("IXRIFEN_STATREPORT_MASK_DefView.ViewColumnCaption.ExcelMask"));
                
                break;
            case "IXRIFEN_RPORT_EXTRA_CELLS":

                result.Add("HeaderRef", resources_local.GetString("IXRIFEN_RPORT_EXTRA_CELLS_DefView.ViewColumnCaption.HeaderRef"));
                result.Add("RowRef", resources_local.GetString("IXRIFEN_RPORT_EXTRA_CELLS_DefView.ViewColumnCaption.RowRef"));
                result.Add("IsActive", resources_local.GetString("IXRIFEN_RPORT_EXTRA_CELLS_DefView.ViewColumnCaption.IsActive"));
                result.Add("DataType", resources_local.GetString("IXRIFEN_RPORT_EXTRA_CELLS_DefView.ViewColumnCaption.DataType"));
                result.Add("ExcelMask", resources_local.GetString("IXRIFEN_RPORT_EXTRA_CELLS_DefView.ViewColumnCaption.ExcelMask"));
                result.Add("PresetValue", resources_local.GetString("IXRIFEN_RPORT_EXTRA_CELLS_DefView.ViewColumnCaption.PresetValue"));
                result.Add("PresetDRAROLIOData", resources_local.GetString("IXRIFEN_RPORT_EXTRA_CELLS_DefView.ViewColumnCaption.PresetDRAROLIOData"));
                result.Add("NewRowIndex", resources_local.GetString("IXRIFEN_RPORT_EXTRA_CELLS_DefView.ViewColumnCaption.NewRowIndex"));
                result.Add("NewColumnIndex", resources_local.GetString("IXRIFEN_RPORT_EXTRA_CELLS_DefView.ViewColumnCaption.NewColumnIndex"));
                
                break;
            case "RALDEVIK_TREEHEADER":

                result.Add("Sequence", resources_local.GetString("RALDEVIK_TREEHEADER_DefView.ViewColumnCaption.Sequence"));
                result.Add("HeaderRef", resources_local.GetString("RALDEVIK_TREEHEADER_DefView.ViewColumnCaption.HeaderRef"));
                result.Add("LowLevelCount", resources_local.GetString("RALDEVIK_TREEHEADER_DefView.ViewColumnCaption.LowLevelCount"));
                result.Add("MaxLevels", resources_local.GetString("RALDEVIK_TREEHEADER_DefView.ViewColumnCaption.MaxLevels"));
                result.Add("Caption", resources_local.GetString("RALDEVIK_TREEHEADER_DefView.ViewColumnCaption.Caption"));
                result.Add("VMerge", resources_local.GetString("RALDEVIK_TREEHEADER_DefView.ViewColumnCaption.VMerge"));
                result.Add("RMerge", resources_local.GetString("RALDEVIK_TREEHEADER_DefView.ViewColumnCaption.RMerge"));
                result.Add("PreferedWidths", resources_local.GetString("RALDEVIK_TREEHEADER_DefView.ViewColumnCaption.PreferedWidths"));
                result.Add("PreferedHeights", resources_local.GetString("RALDEVIK_TREEHEADER_DefView.ViewColumnCaption.PreferedHeights"));
                
                break;
            case "RALDEVIK_TABLE_PREV":

                result.Add("CreatedByRef", resources_local.GetString("RALDEVIK_TABLE_PREV_DefView.ViewColumnCaption.CreatedByRef"));
                result.Add("CreatedDT", resources_local.GetString("RALDEVIK_TABLE_PREV_DefView.ViewColumnCaption.CreatedDT"));
                result.Add("PreviouseTable", resources_local.GetString("RALDEVIK_TABLE_PREV_DefView.ViewColumnCaption.PreviouseTable"));
                result.Add("NewControleCode", resources_local.GetString("RALDEVIK_TABLE_PREV_DefView.ViewColumnCaption.NewControleCode"));
                result.Add("OldControleCode", resources_local.GetString("RALDEVIK_TABLE_PREV_DefView.ViewColumnCaption.OldControleCode"));
                result.Add("NewPieceCode", resources_local.GetString("RALDEVIK_TABLE_PREV_DefView.ViewColumnCaption.NewPieceCode"));
                result.Add("OldPieceCode", resources_local.GetString("RALDEVIK_TABLE_PREV_DefView.ViewColumnCaption.OldPieceCode"));
                result.Add("NewCodeTable", resources_local.GetString("RALDEVIK_TABLE_PREV_DefView.ViewColumnCaption.NewCodeTable"));
                result.Add("OldTableCode", resources_local.GetString("RALDEVIK_TABLE_PREV_DefView.ViewColumnCaption.OldTableCode"));
                
                break;
        }
        return result;
    }

    /// <summary>
    /// Uses captions under the DOCUMENTVIEW. prefix, a separate set of resource keys from the
    /// viewPRIVONEX captions, although the column keys are the same.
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

        // Adds the same thirty column keys as the viewPRIVONEX case, so the result has 11 + 30 =
        // 41 entries.
        result.Add("Name", resources_local.GetString("DOCUMENTVIEW.viewPRIVONEX.ViewColumnCaption.Name"));
        result.Add("STDAccOwner", resources_local.GetString("DOCUMENTVIEW.viewPRIVONEX.ViewColumnCaption.STDAccOwner"));
        result.Add("IsActive", resources_local.GetString("DOCUMENTVIEW.viewPRIVONEX.ViewColumnCaption.IsActive"));
        result.Add("ObjectTypeName", resources_local.GetString("DOCUMENTVIEW.viewPRIVONEX.ViewColumnCaption.ObjectTypeName"));
        result.Add("ExcelPage", resources_local.GetString("DOCUMENTVIEW.viewPRIVONEX.ViewColumnCaption.ExcelPage"));
        result.Add("ExcelRow", resources_local.GetString("DOCUMENTVIEW.viewPRIVONEX.ViewColumnCaption.ExcelRow"));
        result.Add("TheIntervalStyle", resources_local.GetString("DOCUMENTVIEW.viewPRIVONEX.ViewColumnCaption.TheIntervalStyle"));
        result.Add("ExcelCol", resources_local.GetString("DOCUMENTVIEW.viewPRIVONEX.ViewColumnCaption.ExcelCol"));
        result.Add("ExcelColYear", resources_local.GetString("DOCUMENTVIEW.viewPRIVONEX.ViewColumnCaption.ExcelColYear"));
        result.Add("AutoCreate", resources_local.GetString("DOCUMENTVIEW.viewPRIVONEX.ViewColumnCaption.AutoCreate"));
        result.Add("ExcelPageDate", resources_local.GetString("DOCUMENTVIEW.viewPRIVONEX.ViewColumnCaption.ExcelPageDate"));
        result.Add("ReportTypeRef", resources_local.GetString("DOCUMENTVIEW.viewPRIVONEX.ViewColumnCaption.ReportTypeRef"));
        result.Add("LastParsed", resources_local.GetString("DOCUMENTVIEW.viewPRIVONEX.ViewColumnCaption.LastParsed"));
        result.Add("ControlCode", resources_local.GetString("DOCUMENTVIEW.viewPRIVONEX.ViewColumnCaption.ControlCode"));
        result.Add("ExcelColDate", resources_local.GetString("DOCUMENTVIEW.viewPRIVONEX.ViewColumnCaption.ExcelColDate"));
        result.Add("ExcelPageQarter", resources_local.GetString("DOCUMENTVIEW.viewPRIVONEX.ViewColumnCaption.ExcelPageQarter"));
        result.Add("ExcelPageYear", resources_local.GetString("DOCUMENTVIEW.viewPRIVONEX.ViewColumnCaption.ExcelPageYear"));
        result.Add("ExcelColQarter", resources_local.GetString("DOCUMENTVIEW.viewPRIVONEX.ViewColumnCaption.ExcelColQarter"));
        result.Add("ExcelRowQuarter", resources_local.GetString("DOCUMENTVIEW.viewPRIVONEX.ViewColumnCaption.ExcelRowQuarter"));
        result.Add("ExcelRowDate", resources_local.GetString("DOCUMENTVIEW.viewPRIVONEX.ViewColumnCaption.ExcelRowDate"));
        result.Add("DayOfWeek", resources_local.GetString("DOCUMENTVIEW.viewPRIVONEX.ViewColumnCaption.DayOfWeek"));
        result.Add("ExcelRowYear", resources_local.GetString("DOCUMENTVIEW.viewPRIVONEX.ViewColumnCaption.ExcelRowYear"));
        result.Add("DateProceedFrom", resources_local.GetString("DOCUMENTVIEW.viewPRIVONEX.ViewColumnCaption.DateProceedFrom"));
        result.Add("IsYearSummary", resources_local.GetString("DOCUMENTVIEW.viewPRIVONEX.ViewColumnCaption.IsYearSummary"));
        result.Add("ExcelRowMonth", resources_local.GetString("DOCUMENTVIEW.viewPRIVONEX.ViewColumnCaption.ExcelRowMonth"));
        result.Add("ExcelColMonth", resources_local.GetString("DOCUMENTVIEW.viewPRIVONEX.ViewColumnCaption.ExcelColMonth"));
        result.Add("ExcelPageMonth", resources_local.GetString("DOCUMENTVIEW.viewPRIVONEX.ViewColumnCaption.ExcelPageMonth"));
        result.Add("IsAllowSubReports", resources_local.GetString("DOCUMENTVIEW.viewPRIVONEX.ViewColumnCaption.IsAllowSubReports"));
        result.Add("IsForceSubReports", resources_local.GetString("DOCUMENTVIEW.viewPRIVONEX.ViewColumnCaption.IsForceSubReports"));
        result.Add("IsCalculated", resources_local.GetString("DOCUMENTVIEW.viewPRIVONEX.ViewColumnCaption.IsCalculated"));
        
        return result;
    }
    #endregion

    /// <summary>
    /// Clicking a tab header also runs the Enter handler of the selected page. Re-clicking the
    /// active tab therefore refreshes its data and clears the context buttons, which Enter alone
    /// would not do for a page that is already active.
    /// </summary>
    private void tabControlPRIVONEX_Click(object sender, EventArgs e)
    {
        // Each page is compared with SelectedTab in turn, and at most one matches, so at most one
        // Enter handler runs per click. With the properties tab selected none of the ten match and
        // nothing runs.
        if (tabControlPRIVONEX.SelectedTab.Equals(this.tabPagePRIVONEX))
        {
            this.tabPagePRIVONEX_Enter(sender, e);
        }
        
        if (tabControlPRIVONEX.SelectedTab.Equals(this.tabPageRALDEVIK_PIECE))
        {
            this.tabPageRALDEVIK_PIECE_Enter(sender, e);
        }
        
        if (tabControlPRIVONEX.SelectedTab.Equals(this.tabPagePRIVONEX_APPROVER))
        {
            this.tabPagePRIVONEX_APPROVER_Enter(sender, e);
        }
        
        if (tabControlPRIVONEX.SelectedTab.Equals(this.tabPagePRIVONEX_DRAROLIO))
        {
            this.tabPagePRIVONEX_DRAROLIO_Enter(sender, e);
        }
        
        if (tabControlPRIVONEX.SelectedTab.Equals(this.tabPageIXRIFEN_STATREPORT_MASK))
        {
            this.tabPageIXRIFEN_STATREPORT_MASK_Enter(sender, e);
        }
        
        if (tabControlPRIVONEX.SelectedTab.Equals(this.tabPagePRIVONEX_MLOG))
        {
            this.tabPagePRIVONEX_MLOG_Enter(sender, e);
        }
        
        if (tabControlPRIVONEX.SelectedTab.Equals(this.tabPagePRIVONEX_JRNL))
        {
            this.tabPagePRIVONEX_JRNL_Enter(sender, e);
        }
        
        if (tabControlPRIVONEX.SelectedTab.Equals(this.tabPagePRIVONEX_HISTORY))
        {
            this.tabPagePRIVONEX_HISTORY_Enter(sender, e);
        }
        
        if (tabControlPRIVONEX.SelectedTab.Equals(this.tabPagePRIVONEX_REF))
        {
            this.tabPagePRIVONEX_REF_Enter(sender, e);
        }
        
        if (tabControlPRIVONEX.SelectedTab.Equals(this.tabPagePRIVONEX_DTABLES))
        {
            this.tabPagePRIVONEX_DTABLES_Enter(sender, e);
        }
        
    }
    /// <summary>
    /// Освобождение используемых ресурсов
    /// </summary>
    /// <param name="disposing">true - освободить управляемые и неуправляемые ресурсы; false - освободить только неуправляемые ресурсы.</param>
    protected override void Dispose(bool disposing)
    {
        // Only the designer container is disposed here, and everything else is left to the base
        // class.
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }


    #region Component Designer generated code

    /// <summary>
    /// Требуемый метод для поддержки конструктора — не изменяйте 
    /// содержимое этого метода с помощью редактора кода.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PRIVONEXObjectControlTab_EDIT));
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
        this.documentStatusControlPRIVONEX = new BELLERIA.GUI.Win.DocumentStatusControl();
        this.panelPRIVONEX = new System.Windows.Forms.Panel();
        this.tabControlPRIVONEX = new System.Windows.Forms.TabControl();
        this.tabPageDocument = new System.Windows.Forms.TabPage();
        this.documentControlMain = new BELLERIA.GUI.Win.DocumentControl();
        this.toolStripButtonSecure.Enabled = false;
        this.tabPagePRIVONEX = new System.Windows.Forms.TabPage();
        this.control_PRIVONEX = new BELLERIA.GUI.Win.Objects.PRIVONEX.PRIVONEXControlTab_EDIT(this.GUIObjectManager, this);
        this.tabPageRALDEVIK_PIECE = new System.Windows.Forms.TabPage();
        this.control_RALDEVIK_PIECE = new BELLERIA.GUI.Win.Objects.PRIVONEX.RALDEVIK_PIECEControlTab_EDIT(this.GUIObjectManager, this);
        this.tabPagePRIVONEX_APPROVER = new System.Windows.Forms.TabPage();
        this.control_PRIVONEX_APPROVER = new BELLERIA.GUI.Win.Objects.PRIVONEX.PRIVONEX_APPROVERControlTab_EDIT(this.GUIObjectManager, this);
        this.tabPagePRIVONEX_DRAROLIO = new System.Windows.Forms.TabPage();
        this.control_PRIVONEX_DRAROLIO = new BELLERIA.GUI.Win.Objects.PRIVONEX.PRIVONEX_DRAROLIOControlTab_EDIT(this.GUIObjectManager, this);
        this.tabPageIXRIFEN_STATREPORT_MASK = new System.Windows.Forms.TabPage();
        this.control_IXRIFEN_STATREPORT_MASK = new BELLERIA.GUI.Win.Objects.PRIVONEX.IXRIFEN_STATREPORT_MASKControlTab_EDIT(this.GUIObjectManager, this);
        this.tabPagePRIVONEX_MLOG = new System.Windows.Forms.TabPage();
        this.control_PRIVONEX_MLOG = new BELLERIA.GUI.Win.Objects.PRIVONEX.PRIVONEX_MLOGControlTab_EDIT(this.GUIObjectManager, this);
        this.tabPagePRIVONEX_JRNL = new System.Windows.Forms.TabPage();
        this.control_PRIVONEX_JRNL = new BELLERIA.GUI.Win.Objects.PRIVONEX.PRIVONEX_JRNLControlTab_EDIT(this.GUIObjectManager, this);
        this.tabPagePRIVONEX_HISTORY = new System.Windows.Forms.TabPage();
        this.control_PRIVONEX_HISTORY = new BELLERIA.GUI.Win.Objects.PRIVONEX.PRIVONEX_HISTORYControlTab_EDIT(this.GUIObjectManager, this);
        this.tabPagePRIVONEX_REF = new System.Windows.Forms.TabPage();
        this.control_PRIVONEX_REF = new BELLERIA.GUI.Win.Objects.PRIVONEX.PRIVONEX_REFControlTab_EDIT(this.GUIObjectManager, this);
        this.tabPagePRIVONEX_DTABLES = new System.Windows.Forms.TabPage();
        this.control_PRIVONEX_DTABLES = new BELLERIA.GUI.Win.Objects.PRIVONEX.PRIVONEX_DTABLESControlTab_EDIT(this.GUIObjectManager, this);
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
        this.toolStripButtonClose.Image = global::BELLERIA.Common.IconExManager.Close_Image;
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
        this.toolStripButtonProperty.Image = global::BELLERIA.Common.IconExManager.Settings_Image;
        this.toolStripButtonProperty.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.toolStripButtonProperty.Name = "toolStripButtonProperty";
        this.toolStripButtonProperty.Size = new System.Drawing.Size(36, 36);
        this.toolStripButtonProperty.Text = BELLERIA.Resources.FD.GUI.Win.Objects.Resource.BUTTON_PROPERTIES;
        this.toolStripButtonProperty.Click += new System.EventHandler(this.toolStripButtonProperty_Click);
        // 
        // toolStripButtonSecure
        // 
        this.toolStripButtonSecure.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.toolStripButtonSecure.Image = global::BELLERIA.Common.IconExManager.Keys_Image;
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
        this.toolStripButtonXMLExport.Image = global::BELLERIA.Common.IconExManager.Xml_Image;
        this.toolStripButtonXMLExport.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.toolStripButtonXMLExport.Name = "toolStripButtonXMLExport";
        this.toolStripButtonXMLExport.Size = new System.Drawing.Size(36, 36);
        this.toolStripButtonXMLExport.Text = BELLERIA.Resources.FD.GUI.Win.Objects.Resource.BUTTON_XML;
        this.toolStripButtonXMLExport.Click += new System.EventHandler(this.toolStripButtonXMLExport_Click);
        // 
        // toolStripButtonExportExcel
        // 
        this.toolStripButtonExportExcel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.toolStripButtonExportExcel.Image = global::BELLERIA.Common.IconExManager.ReportExcel_Image;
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
        this.toolStripButtonExportWord.Image = global::BELLERIA.Common.IconExManager.ReportWord_Image;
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
        this.toolStripButtonReport.Image = global::BELLERIA.Common.IconExManager.Report_Image;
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
        this.tabControlPRIVONEX.Click += new System.EventHandler(tabControlPRIVONEX_Click);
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
        this.toolStripButtonDelete.Image = global::BELLERIA.Common.IconExManager.Delete_Image;
        this.toolStripButtonDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.toolStripButtonDelete.Name = "toolStripButtonDelete";
        this.toolStripButtonDelete.Size = new System.Drawing.Size(36, 36);
        this.toolStripButtonDelete.Text = BELLERIA.Resources.FD.GUI.Win.Objects.Resource.BUTTON_DELETE;
        this.toolStripButtonDelete.Click += new System.EventHandler(this.toolStripButtonDelete_Click);
        // 
        // PRIVONEXObjectControlTab_EDIT
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.panelPRIVONEX);
        this.Controls.Add(this.panelBottom);
        this.Controls.Add(this.panelTop);
        this.Name = "PRIVONEXObjectControlTab_EDIT";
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

    private System.Windows.Forms.Panel panelTop;
    /// <summary>
    /// Docked to the right of the top panel beside the toolbar. AlignButtons can disable it through
    /// the status-change right, and Init gives it the same readOnly value as the child tabs.
    /// </summary>
    private BELLERIA.GUI.Win.DocumentStatusControl documentStatusControlPRIVONEX;
    private System.Windows.Forms.Panel panelPRIVONEX;
    private System.Windows.Forms.Panel panelBottom;
    /// <summary>
    /// Holds the ten data tabs, and the properties tab while the Property button is checked. Its
    /// Click handler reruns the Enter handler of the selected page, and in big-tab mode Init
    /// doubles its font.
    /// </summary>
    private System.Windows.Forms.TabControl tabControlPRIVONEX;
    private System.Windows.Forms.TabPage tabPagePRIVONEX;
    private BELLERIA.GUI.Win.Objects.PRIVONEX.PRIVONEXControlTab_EDIT control_PRIVONEX;
    private System.Windows.Forms.TabPage tabPageRALDEVIK_PIECE;
    private BELLERIA.GUI.Win.Objects.PRIVONEX.RALDEVIK_PIECEControlTab_EDIT control_RALDEVIK_PIECE;
    private System.Windows.Forms.TabPage tabPagePRIVONEX_APPROVER;
    private BELLERIA.GUI.Win.Objects.PRIVONEX.PRIVONEX_APPROVERControlTab_EDIT control_PRIVONEX_APPROVER;
    private System.Windows.Forms.TabPage tabPagePRIVONEX_DRAROLIO;
    private BELLERIA.GUI.Win.Objects.PRIVONEX.PRIVONEX_DRAROLIOControlTab_EDIT control_PRIVONEX_DRAROLIO;
    private System.Windows.Forms.TabPage tabPageIXRIFEN_STATREPORT_MASK;
    private BELLERIA.GUI.Win.Objects.PRIVONEX.IXRIFEN_STATREPORT_MASKControlTab_EDIT control_IXRIFEN_STATREPORT_MASK;
    private System.Windows.Forms.TabPage tabPagePRIVONEX_MLOG;
    private BELLERIA.GUI.Win.Objects.PRIVONEX.PRIVONEX_MLOGControlTab_EDIT control_PRIVONEX_MLOG;
    private System.Windows.Forms.TabPage tabPagePRIVONEX_JRNL;
    private BELLERIA.GUI.Win.Objects.PRIVONEX.PRIVONEX_JRNLControlTab_EDIT control_PRIVONEX_JRNL;
    private System.Windows.Forms.TabPage tabPagePRIVONEX_HISTORY;
    private BELLERIA.GUI.Win.Objects.PRIVONEX.PRIVONEX_HISTORYControlTab_EDIT control_PRIVONEX_HISTORY;
    private System.Windows.Forms.TabPage tabPagePRIVONEX_REF;
    private BELLERIA.GUI.Win.Objects.PRIVONEX.PRIVONEX_REFControlTab_EDIT control_PRIVONEX_REF;
    private System.Windows.Forms.TabPage tabPagePRIVONEX_DTABLES;
    private BELLERIA.GUI.Win.Objects.PRIVONEX.PRIVONEX_DTABLESControlTab_EDIT control_PRIVONEX_DTABLES;
    private System.Windows.Forms.TabPage tabPageDocument;
    /// <summary>
    /// Raises OnSave, which documentControlMain_OnSave handles by adding the OnBeforeSave veto and
    /// the call to Save.
    /// </summary>
    private BELLERIA.GUI.Win.DocumentControl documentControlMain;
    /// <summary>
    /// The strip holds the built-in items first and everything Init or the selection handlers
    /// append after them. clearToolTip relies on that order.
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
    /// Shared by the XML, Excel and Word exports. Each export resets the filter, extension, prompts
    /// and file name before showing it.
    /// </summary>
    private System.Windows.Forms.SaveFileDialog saveFileDialogMain;
    private System.Windows.Forms.OpenFileDialog openFileDialogMain;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
    private System.Windows.Forms.ToolStripButton toolStripButtonDelete;
    private System.Windows.Forms.ToolStripButton toolStripButtonSecure;

    #endregion
    }
}
