/*
 * Hosts a TypeList document in a WinForms control: a toolbar of document commands, a status
 * control, and a tab control whose three pages show the document's type, journal and
 * registered-procedure collections. Init checks the workplace rights, binds the typed document to
 * the child tabs, hooks the host form's closing events and raises the DocumentControlBase open and
 * close notifications. Row and row-collection selections in the tabs reach Common_OnItemSelect,
 * which appends action buttons after the fixed toolbar items; clearToolTip removes them again.
 * Save, delete and close each raise a cancellable Rise_OnBefore… event first and act only when it
 * is not cancelled. The remaining members forward field and row subscriptions to an
 * FDTypeListUIEvents instance and supply localized captions and view column lists.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Collections.Specialized;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

using BELLERIA.BLL.Document.Events;

using BELLERIA.BLL;
using BELLERIA.BLL.Document;
using TypeListBLL = BELLERIA.BLL.Objects.FDTypeList;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.GUI.Win.Common.ObjectRights;
using Microsoft.Reporting.WinForms;
using System.Diagnostics;
using System.Windows.Forms.VisualStyles;

namespace BELLERIA.GUI.Win.Objects.FDTypeList
{
    /// <summary>
    /// контрол, вычисляемый для отображения интерфейса настроек для системной настройки
    /// </summary>
    public partial class FDTypeListObjectControlTab : DocumentControlBase, IObjectUISubscriber, IControlLocalizable, IViewsInfo
    {
        /// <summary>
        /// The document passed to Init, kept with its TypeList type so its three collections and
        /// LoadAll can be reached without casting. Init sets it only when the document really is a
        /// TypeList document.
        /// </summary>
        private TypeListBLL.Document document_typed;

        /// <summary>
        /// Свойство определяет отображать или нет данные на закладках таким же образом как они отображаютсяв диалогах добавления и выбра объектов
        /// </summary>
        public bool TabbedStyle { get; set; } 

        /// <summary>
        /// документ отображаемый в контроле
        /// </summary>
        public override BLL.Document.IDocument Document
        {
            get { return base.Document; }
            // After the base class stores the new document, LoadDocument is called so the view
            // follows the assignment.
            set { base.Document = value; LoadDocument(); }
        }

        /// <summary>
        /// конструктор
        /// </summary>
        public FDTypeListObjectControlTab()
            : this(null)
        {
        }

        /// <summary>
        /// Source of the column captions for the three IViewsInfo methods.
        /// ResourceManager.GetString returns null for a name it cannot find, so a missing resource
        /// puts a null caption into the column map.
        /// </summary>
        private System.ComponentModel.ComponentResourceManager resources_local = new System.ComponentModel.ComponentResourceManager(typeof(FDTypeListObjectControlTab));

        /// <summary>
        /// получить количество предопределенных кнопок на ToolStripe
        /// </summary>
        protected int toolStripItemsCount = 11;

        /// <summary>
        /// Workplace rights for the open document, fetched in Init. Null means no restriction: Init
        /// then skips both the read and the write checks, and AlignButtons leaves every button as
        /// it is.
        /// </summary>
        private IDocumentAllows current_wp_allows = null;

        /// <summary>
        /// обработчик событий
        /// </summary>
        protected FDTypeListUIEvents event_processor
      = new FDTypeListUIEvents();

        /// <summary> 
        /// Требуемая переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// конструктор
        /// </summary>
        /// <param name="manager">менеджер объектов оконного интерфейса</param>
        public FDTypeListObjectControlTab(GUIObjectManager manager)
        {
            // The manager is stored before InitializeComponent because InitializeComponent passes
            // GUIObjectManager to the constructors of the three list tabs.
            GUIObjectManager_ = manager;

            // Tabbed presentation is the default. Nothing in this control reads the flag, so it
            // only carries a setting for whoever consumes it.
            TabbedStyle = true;

            // Builds the toolbar, status control and tab pages. tabPageDocument is created here
            // but not added to the tab control; toolStripButtonProperty_Click inserts and removes
            // it.
            InitializeComponent();
            if (!DesignMode)
            {
                // A language change raised in any of the three list tabs is routed to
                // control_OnLanguageChanged, so the whole control is localized again and the
                // change is passed on upward.
                control_TypeList.OnLanguageChanged += new GUIEvents.LanguageChanged(control_OnLanguageChanged);
                control_JournalList.OnLanguageChanged += new GUIEvents.LanguageChanged(control_OnLanguageChanged);
                control_RegisteredProceduresList.OnLanguageChanged += new GUIEvents.LanguageChanged(control_OnLanguageChanged); 
                 
            }
        }

        /// <summary>
        /// Replaces the designer images of the eight toolbar buttons with icons from the
        /// workplace's ActiveIcons map. Separators are not touched, and if the manager, its
        /// workplace or the icon map is null, every button keeps its designer image.
        /// </summary>
        private void setIcons(IGUIManager guiManager)
        {
            if (guiManager != null && guiManager.WorkPlace != null && guiManager.WorkPlace.ActiveIcons != null)
            {
                // Each pair links an icon key in ActiveIcons to the button that shows it. A new
                // toolbar button gets a workplace icon only once its key is added to this list.
                var pairs = new List<KeyValuePair<string, System.Windows.Forms.ToolStripButton>>();
                pairs.Add(new KeyValuePair<string, System.Windows.Forms.ToolStripButton>("deleteicon", this.toolStripButtonDelete));
                pairs.Add(new KeyValuePair<string, System.Windows.Forms.ToolStripButton>("reporticon", this.toolStripButtonReport));
                pairs.Add(new KeyValuePair<string, System.Windows.Forms.ToolStripButton>("closeicon", this.toolStripButtonClose));
                pairs.Add(new KeyValuePair<string, System.Windows.Forms.ToolStripButton>("xmlexporticon", this.toolStripButtonXMLExport));
                pairs.Add(new KeyValuePair<string, System.Windows.Forms.ToolStripButton>("excelexporticon", this.toolStripButtonExportExcel));
                pairs.Add(new KeyValuePair<string, System.Windows.Forms.ToolStripButton>("wordexporticon", this.toolStripButtonExportWord));
                pairs.Add(new KeyValuePair<string, System.Windows.Forms.ToolStripButton>("propertyicon", this.toolStripButtonProperty));
                pairs.Add(new KeyValuePair<string, System.Windows.Forms.ToolStripButton>("secureicon", this.toolStripButtonSecure));
                foreach (var pair in pairs)
                {
                    // Buttons whose key is missing from the map, or whose stored icon is null,
                    // keep the image the designer gave them.
                    if (guiManager.WorkPlace.ActiveIcons.ContainsKey(pair.Key))
                    {
                        var icon = guiManager.WorkPlace.ActiveIcons[pair.Key];
                        if (icon != null)
                        {
                            // Icon.ToBitmap turns the icon into a bitmap, because a
                            // ToolStripButton shows an Image rather than an Icon.
                            pair.Value.Image = icon.ToBitmap();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Handles a language change from one of the list tabs. The whole control is localized with
        /// the received parameters, then the event is raised again with this control as the sender
        /// so listeners above it are told as well.
        /// </summary>
        void control_OnLanguageChanged(object sender, GUIEvents.LanguageChangedArgument e)
        {
            (this as IControlLocalizable).Localize(e.LocalizeParameters);
            (this as IControlLocalizator).Rise_OnLanguageChanged(this, e);
        }

        /// <summary>
        /// обработчик события "форма закрыта"
        /// </summary>
        /// <param name="sender">контрол или объект, который сгенерировал событие</param>
        /// <param name="e">аргументы события</param>
        private void ParentForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Hooked in Init once the form is known. When the host form has closed, the document
            // close notification is raised for the current document.
            Rise_OnClose(new DocumentArgs(document_));
        }

        /// <summary>
        /// обработчик события "закрытие формы"
        /// </summary>
        /// <param name="sender">контрол или объект, который сгенерировал событие</param>
        /// <param name="e">аргументы события</param>
        private void ParentForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The form's closing is turned into a cancellable before-close notification for the
            // document.
            var arg = new DocumentCancelArgs(document_);
            Rise_OnBeforeClose(arg);
            // If any listener cancels, the form stays open. This is the same check the close
            // button performs, so closing the window and pressing Close are vetoed the same way.
            e.Cancel = arg.Cancel;
        }

        /// <summary>
        /// привести доступность кнопок в соответствие с правами
        /// </summary>
        protected void AlignButtons()
        {
            // With no rights object, nothing changes. Each line ANDs a button's current Enabled
            // value with a right, so this method can only disable buttons and never enables one
            // that is already disabled. Delete needs AllowDelete; report and the three exports
            // need AllowRead; properties need AllowWrite; rights editing needs
            // AllowPermissionChange; the status control needs AllowStatusChange.
            if (current_wp_allows != null)
            {
                toolStripButtonDelete.Enabled = toolStripButtonDelete.Enabled && current_wp_allows.AllowDelete;
                toolStripButtonReport.Enabled = toolStripButtonReport.Enabled && current_wp_allows.AllowRead;
                toolStripButtonXMLExport.Enabled = toolStripButtonXMLExport.Enabled && current_wp_allows.AllowRead;
                toolStripButtonExportExcel.Enabled = toolStripButtonExportExcel.Enabled && current_wp_allows.AllowRead;
                toolStripButtonExportWord.Enabled = toolStripButtonExportWord.Enabled && current_wp_allows.AllowRead;
                toolStripButtonProperty.Enabled = toolStripButtonProperty.Enabled && current_wp_allows.AllowWrite;
                toolStripButtonSecure.Enabled = toolStripButtonSecure.Enabled && current_wp_allows.AllowPermissionChange;
                documentStatusControlFDTypeList.Enabled = documentStatusControlFDTypeList.Enabled && current_wp_allows.AllowStatusChange;
            }
        }

        /// <summary>
        /// инициировать контрол
        /// </summary>
        /// <param name="guiManager">менеджер интерфейса оконного приложения</param>
        /// <param name="document">документ, отображаемый в контроле</param>
        public override void Init(IGUIManager guiManager, IDocument document)
        {
            // The two-argument overload opens the document read-only by passing true; an editable
            // view needs the three-argument overload with false.
            Init(guiManager, document, true);
        }

        /// <summary>
        /// инициировать контрол
        /// </summary>
        /// <param name="guiManager">менеджер интерфейса оконного приложения</param>
        /// <param name="document">документ, отображаемый в контроле</param>
        /// <param name="readOnly">признак редактирования документа</param>
        public override void Init(IGUIManager guiManager, IDocument document, bool readOnly)
        {
            // Workplace icons are applied first, before the rights check, so they are in place
            // even when the control closes at once.
            setIcons(guiManager);

            // guiManager is used here without a null check, so callers must pass a manager; the
            // rights object stays null when there is no workplace.
            if (guiManager.WorkPlace != null)
                current_wp_allows = guiManager.WorkPlace.GetDocumentAllows(document);

            // Without read rights the control closes and takes itself out of its parent. A null
            // current_wp_allows means no restriction.
            if (current_wp_allows != null && !current_wp_allows.AllowRead)
            {
                // Without read rights the control raises close for the document and removes itself
                // from its parent, and none of the remaining setup runs.
                Rise_OnClose(new DocumentArgs(document));
                Parent?.Controls.Remove(this);
            }
            else
            {
                // Write rights can only make the view stricter: a missing AllowWrite turns an
                // editable open into a read-only one, but a read-only request is never made
                // editable here.
                if (current_wp_allows != null && !current_wp_allows.AllowWrite)
                {
                    readOnly = true;
                }
                // The base class receives the possibly tightened readOnly flag. The fields used
                // below (document_, manager_, guiManager_, readOnly_) are read only after this
                // call.
                base.Init(guiManager, document, readOnly);

                // Any document that is not a TypeList document marks the control as not
                // initialized and stops here: no tabs are bound and no open event is raised.
                if (!(document is TypeListBLL.Document))
                {
                    initialized_ = false;
                }
                else
                {
                    document_typed = (TypeListBLL.Document)document;

                    // The event processor is initialized before SubScribe_Document, because
                    // SubScribe_Document only forwards to that processor.
                    initEventProcessor();

                    SubScribe_Document(this, document_);

                    // Listeners may veto the opening through the cancellable before-open event; a
                    // non-blank Reason is shown to the user as a warning.
                    var arg = new DocumentCancelArgs(document_);
                    Rise_OnBeforeOpen(arg);
                    if (arg.Cancel)
                    {
                        if (!string.IsNullOrWhiteSpace(arg.Reason))
                        {
                            System.Windows.Forms.MessageBox.Show(arg.Reason, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        // On a veto the control is marked as not initialized, close is raised for
                        // the document, and the host form, if there is one, is closed.
                        initialized_ = false;
                        Rise_OnClose(new DocumentArgs(document_));
                        if (FindForm() != null) FindForm().Close();
                    }
                    else
                    {
                        // The form handlers are attached only if the control already sits on a
                        // form when Init runs. A control placed on a form later gets no
                        // form-closing veto and no close event from the form.
                        if (FindForm() != null)
                        {
                            FindForm().FormClosing += new FormClosingEventHandler(ParentForm_FormClosing);
                            FindForm().FormClosed += new FormClosedEventHandler(ParentForm_FormClosed);
                        }

                        // Each list tab gets its collection from the typed document, this control
                        // as its host and the effective readOnly flag. All three tabs report
                        // selections to the same Common_OnItemSelect handler, which manages the
                        // extra toolbar buttons.
                        control_TypeList.Init(guiManager, document_typed.TypeListCollection, this, readOnly, true);
                        control_TypeList.OnItemSelect += Common_OnItemSelect;
                        control_JournalList.Init(guiManager, document_typed.JournalListCollection, this, readOnly, true);
                        control_JournalList.OnItemSelect += Common_OnItemSelect;
                        control_RegisteredProceduresList.Init(guiManager, document_typed.RegisteredProceduresListCollection, this, readOnly, true);
                        control_RegisteredProceduresList.OnItemSelect += Common_OnItemSelect;

                        // The document page is initialized even though it is hidden until the
                        // properties button is checked, so its save button works as soon as it is
                        // shown.
                        documentControlMain.Init(guiManager, document, readOnly);

                        // The document's status events are hooked here, so a status change can be
                        // vetoed through the before-close notification and closes the view once it
                        // happens.
                        documentStatusControlFDTypeList.Init(document, guiManager, readOnly);
                        document_.OnBeforeStatusChange += document__OnBeforeStatusChange;
                        document_.OnStatusChange += document__OnStatusChange;

                        // Only the first tab loads its data now; the other tabs load theirs when
                        // their page is entered or clicked.
                        control_TypeList.ShowData();

                        (this as IControlLocalizable).Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));
                        // Button rights are applied last, after localization, so they act on the
                        // buttons' final state.
                        AlignButtons();

                        // ================ Начало User code ================
                        if (!DesignMode)
                        {

                            // Large tab headers are turned on only when the manager's custom
                            // object "BigTabsInDocument" is a boxed true. The call requires
                            // manager_ to implement IFDCustomObjects, and any value other than
                            // null or a bool makes the unboxing cast throw.
                            bool bBigTactsNeed = false;
                            object objBigTabsInDocument = (manager_ as IFDCustomObjects).CustomObject("BigTabsInDocument");
                            if (objBigTabsInDocument != null)
                            {
                                bool _objBigTabsInDocument = (bool)objBigTabsInDocument;
                                if (_objBigTabsInDocument)
                                {
                                    bBigTactsNeed = true;
                                }

                            }
                            Font font_control_TypeList = null;
                            Font font_control_JournalList = null;
                            Font font_control_RegisteredProceduresList = null;
                            if (bBigTactsNeed)
                            {
                                // In WinForms a child control without its own font inherits its
                                // parent's font. The three list tabs' current fonts are saved
                                // first and assigned back after the change, so only the tab
                                // headers grow.
                                font_control_TypeList = control_TypeList.Font;
                                font_control_JournalList = control_JournalList.Font;
                                font_control_RegisteredProceduresList = control_RegisteredProceduresList.Font;
                                


                                // Doubles the tab control's font size while keeping its family and
                                // style; for example, a 9 pt header font becomes 18 pt.
                                tabControlFDTypeList.Font = new Font(tabControlFDTypeList.Font.FontFamily, tabControlFDTypeList.Font.Size * 2, tabControlFDTypeList.Font.Style);
                                control_TypeList.Font = font_control_TypeList;
                                control_JournalList.Font = font_control_JournalList;
                                control_RegisteredProceduresList.Font = font_control_RegisteredProceduresList;
                            }
                        }
                        // ================ Конец User code ================

                        Rise_OnOpen(new DocumentArgs(document_));
                    }
                }
            }
        }

        /// <summary>
        /// Runs before the document's status changes. A change that is already cancelled, and does
        /// not also ask to close, is left alone. Otherwise the control asks its listeners whether
        /// the view may close, since a completed status change closes it.
        /// </summary>
        private void document__OnBeforeStatusChange(object sender, DocumentStatusCancelArgs e)
        {
            if (e.Cancel && !e.Close) return;
            var dca = new DocumentCancelArgs(document_);
            Rise_OnBeforeClose(dca);

            // If a listener refuses the close, its non-blank reason is shown and the status change
            // itself is cancelled.
            if (dca.Cancel)
            {
                if (!string.IsNullOrWhiteSpace(dca.Reason))
                {
                    MessageBox.Show(dca.Reason);
                }
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Once the status has changed, the view raises its close notification.
        /// </summary>
        private void document__OnStatusChange(object sender, DocumentStatusArgs e)
        {
            Rise_OnClose(new DocumentArgs(document_));
        }

        /// <summary>
        /// обработчик события "выбор варианта справочника"
        /// </summary>
        /// <param name="sender">контрол или объект, который сгенерировал событие</param>
        /// <param name="e">аргументы события</param>
        protected void Common_OnItemSelect(object sender, ActiveItemArgument e)
        {
            // Dispatches on the kind of object that was selected. The document case does nothing
            // here, the two row cases rebuild the extra toolbar buttons, and any other kind
            // removes the extra buttons.
            switch (e.ActionType)
            {
                case ActiveItemArgument.ActiveItemType.IDocumentControl:
                    SetDocumentControl();
                    break;
                case ActiveItemArgument.ActiveItemType.IRowCollectionControl:
                    // ActionObject is cast directly to the interface that matches ActionType, so a
                    // sender must put an IRowCollectionControl there when it reports this type.
                    IRowCollectionControl rc = (IRowCollectionControl)e.ActionObject;
                    SetRowCollection(rc);

                    // ================ Начало User code ================

                    Application.DoEvents();
                    // ================ Конец User code ================

                    break;
                case ActiveItemArgument.ActiveItemType.IRowControl:
                    // As above, the IRowControl type requires an IRowControl in ActionObject, or
                    // the cast throws.
                    IRowControl r = (IRowControl)e.ActionObject;
                    SetRow(r);

                    // ================ Начало User code ================

                    Application.DoEvents();
                    // ================ Конец User code ================

                    break;
                default:
                    clearToolTip();
                    break;
            }
        }

        /// <summary>
        /// Maintains the row-action buttons for the selected row. A null row removes all extra
        /// buttons and forgets the last row. A non-null row removes any collection-action buttons
        /// and adds the actions registered for the row's TypeName only when that type differs from
        /// the previous row's type.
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
                // Buttons from a previously selected collection are removed first, and the
                // collection is forgotten, so row and collection actions are never shown together.
                if (last_row_collection != null) clearToolTip();
                last_row_collection = null;
                last_row_collection_control = null;

                // When the selected row's type differs from the last row's type, the old row
                // buttons are removed so the buttons of the new type can replace them.
                if (last_row != null)
                    if (last_row.TypeName != row_control.Row.TypeName)
                    {
                        clearToolTip();
                        last_row_collection = null;
                    }
                // With no row actions registered for any type, the method returns here, before
                // last_row and last_row_control are updated.
                if (action_row.Count == 0) return;
                // Buttons are created only for a type that has actions and differs from the last
                // row's type. Selecting another row of the same type keeps the existing buttons,
                // so their visibility is not checked again for the new row.
                if (action_row.ContainsKey(row_control.Row.TypeName) && (last_row == null || last_row.TypeName !=
                    row_control.Row.TypeName))
                {
                    foreach (IGUIRowAction action in action_row[row_control.Row.TypeName])
                    {
                        // Each action becomes a toolbar item appended after the fixed items, with
                        // the action object kept in Tag so rowAction_item_Click can find it again.
                        ToolStripItem item = toolStrip1.Items.Add(action.Name,
                            action.GetIcon());
                        item.ToolTipText = action.Caption;
                        item.DisplayStyle = ToolStripItemDisplayStyle.Image;
                        item.Tag = action;
                        item.Click += rowAction_item_Click;

                        // Actions that IsActivate rejects for this row stay in the toolbar but are
                        // hidden, and clearToolTip still removes them.
                        if (!action.IsActivate(row_control.Row, row_control))
                        {
                            item.Visible = false;
                        }
                    }
                }
                // Remembered for the next selection and for rowAction_item_Click, which passes
                // these two values to the action it runs.
                last_row = row_control.Row;
                last_row_control = row_control;
            }
        }

        /// <summary>
        /// Runs the document action stored in the clicked item's Tag, in non-dialog mode, against
        /// the current document and read-only state. An action that sets CloseEvent goes on to run
        /// the close button path, which listeners can still cancel.
        /// </summary>
        private void documentAction_item_Click(object sender, EventArgs e)
        {
            ToolStripItem item = (ToolStripItem)sender;
            IGUIDocumentAction a = (IGUIDocumentAction)item.Tag;
            if (a == null) return;
            a.DialogStyle = false;
            a.Init(guiManager_, manager_, Document, this, readOnly_);
            a.RunAction();
            if (a.CloseEvent)
            {
                toolStripButtonClose_Click(this, new EventArgs());
            }
        }

        /// <summary>
        /// Runs the clicked collection action against the last selected collection and its control,
        /// with null as the fourth argument of Init. If the action sets CloseEvent, it goes through
        /// the normal close path.
        /// </summary>
        private void rowCollectionAction_item_Click(object sender, EventArgs e)
        {
            ToolStripItem item = (ToolStripItem)sender;
            IGUIRowCollectionAction a = (IGUIRowCollectionAction)item.Tag;
            if (a == null) return;
            a.DialogStyle = false;
            a.Init(guiManager_, manager_, last_row_collection, null, last_row_collection_control, readOnly_);
            a.RunAction();
            if (a.CloseEvent)
            {
                toolStripButtonClose_Click(this, new EventArgs());
            }
        }

        /// <summary>
        /// Runs the clicked row action against the last selected row and its control. If the action
        /// sets CloseEvent, it goes through the normal close path.
        /// </summary>
        private void rowAction_item_Click(object sender, EventArgs e)
        {
            ToolStripItem item = (ToolStripItem)sender;
            IGUIRowAction a = (IGUIRowAction)item.Tag;
            if (a == null) return;
            a.DialogStyle = false;
            a.Init(guiManager_, manager_, last_row, last_row_control, readOnly_);
            a.RunAction();
            if (a.CloseEvent)
            {
                toolStripButtonClose_Click(this, new EventArgs());
            }
        }

        /// <summary>
        /// Removes toolbar items from the end until only toolStripItemsCount remain. The designer
        /// adds exactly 11 items (eight buttons and three separators), so with 14 items present the
        /// last three dynamic ones are removed. Adding a fixed toolbar item means raising
        /// toolStripItemsCount to match.
        /// </summary>
        private void clearToolTip()
        {
            while (toolStrip1.Items.Count > toolStripItemsCount)
            {
                ToolStripItem item = toolStrip1.Items[toolStrip1.Items.Count - 1];
                // Only items whose Tag is a row action are unhooked from rowAction_item_Click
                // before removal; other items are removed with their handlers still attached.
                if (item.Tag is IGUIRowAction)
                {
                    item.Click -= rowAction_item_Click;
                }
                toolStrip1.Items.Remove(item);
            }
        }

        /// <summary>
        /// Maintains the collection-action buttons for the selected collection. Null removes all
        /// extra buttons and forgets both the collection and the row. Selecting the collection
        /// already shown returns early and keeps its buttons. A different collection replaces the
        /// buttons with the actions registered for the control's TypeName.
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
                {
                    // Collections are compared with Equals, so what counts as the same collection
                    // depends on the collection type's Equals.
                    if (!last_row_collection.Equals(row_collection_control.RowCollection))
                    {
                        clearToolTip();
                        last_row_collection = null;

                    }
                    else
                        return;
                }
                // Any row buttons are removed and the row is forgotten, since collection actions
                // take over the toolbar.
                if (last_row != null) clearToolTip();
                last_row = null;
                last_row_collection = row_collection_control.RowCollection;
                last_row_collection_control = row_collection_control;

                if (action_rowcollection.Count > 0)
                {
                    // Collection actions are looked up by the collection control's TypeName, while
                    // row actions are looked up by the row's TypeName.
                    if (action_rowcollection.ContainsKey(row_collection_control.TypeName))
                    {
                        foreach (IGUIRowCollectionAction action in action_rowcollection[row_collection_control.TypeName])
                        {
                            ToolStripItem item = toolStrip1.Items.Add(action.Name,
                                action.GetIcon());
                            item.ToolTipText = action.Caption;
                            item.DisplayStyle = ToolStripItemDisplayStyle.Image;
                            item.Tag = action;
                            item.Click += rowCollectionAction_item_Click;

                            // Actions that IsActivate rejects for this collection are added but
                            // hidden.
                            if (!action.IsActivate(row_collection_control.RowCollection, row_collection_control))
                            {
                                item.Visible = false;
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
        /// Entering a page removes all extra action buttons and forgets the selected row and
        /// collection, then tells the page's list to show its data, passing true.
        /// </summary>
        private void tabPageTypeList_Enter(object sender, EventArgs e)
        {
            SetRow(null);
            SetRowCollection(null);
            control_TypeList.ShowData(true);
        }


        /// <summary>
        /// Same reset for the journal page, then its list shows its data.
        /// </summary>
        private void tabPageJournalList_Enter(object sender, EventArgs e)
        {
            SetRow(null);
            SetRowCollection(null);
            control_JournalList.ShowData(true);
        }


        /// <summary>
        /// Same reset for the registered-procedures page, then its list shows its data.
        /// </summary>
        private void tabPageRegisteredProceduresList_Enter(object sender, EventArgs e)
        {
            SetRow(null);
            SetRowCollection(null);
            control_RegisteredProceduresList.ShowData(true);
        }



        /// <summary>
        /// Save from the document page. A vetoed before-save shows its non-blank reason and stops.
        /// Otherwise the document definition is saved, and the save notification is raised only
        /// when SaveDocumentDefinition returns true.
        /// </summary>
        private void documentControlMain_OnSave(object sender, System.ComponentModel.CancelEventArgs e)
        {
            var arg = new DocumentCancelArgs(document_);
            Rise_OnBeforeSave(arg);
            if (arg.Cancel)
            {
                if (!string.IsNullOrWhiteSpace(arg.Reason))
                {
                    MessageBox.Show(arg.Reason);
                }
                return;
            }

            if (document_.SaveDocumentDefinition())
            {
                Rise_OnSave(new DocumentArgs(document_));
            }
        }

        /// <summary>
        /// Delete takes three steps: listeners may veto through the before-delete event, the user
        /// must then confirm with a Yes/No box that shows the document summary, and finally the
        /// manager deletes by type name and document ID. The delete notification is raised only
        /// when the manager reports success.
        /// </summary>
        private void toolStripButtonDelete_Click(object sender, EventArgs e)
        {
            var arg = new DocumentCancelArgs(document_);
            Rise_OnBeforeDelete(arg);
            if (arg.Cancel)
            {
                if (!string.IsNullOrWhiteSpace(arg.Reason))
                {
                    MessageBox.Show(arg.Reason);
                }
                return;
            }

            if (MessageBox.Show(string.Format(Resources.FD.GUI.Win.Objects.Resource.MESSAGE_DELETE, document_.Summary),
            Resources.FD.GUI.Win.Objects.Resource.CAPTION_DELETE, MessageBoxButtons.YesNo) == DialogResult.No)
                return;

            if (manager_.DocumentDelete(document_.TypeName, document_.DocumentID))
            {
                Rise_OnDelete(new DocumentArgs(document_));
            }
        }

        /// <summary>
        /// Close is vetoable: a cancelled before-close shows its non-blank reason and leaves the
        /// view open. The close notification is what listeners act on; the method itself neither
        /// closes a form nor removes the control.
        /// </summary>
        private void toolStripButtonClose_Click(object sender, EventArgs e)
        {
            var arg = new DocumentCancelArgs(document_);
            Rise_OnBeforeClose(arg);
            if (arg.Cancel)
            {
                if (!string.IsNullOrWhiteSpace(arg.Reason))
                {
                    MessageBox.Show(arg.Reason);
                }
                return;
            }

            Rise_OnClose(new DocumentArgs(document_));
        }

        /// <summary>
        /// The properties button toggles with each click (CheckOnClick). Checked inserts the
        /// document page at the front of the tabs and selects it; unchecked removes it. The tab
        /// control's TabPages collection does not list the page in the designer, so it is absent
        /// until the first check.
        /// </summary>
        private void toolStripButtonProperty_Click(object sender, EventArgs e)
        {
            if (toolStripButtonProperty.Checked)
            {
                tabControlFDTypeList.TabPages.Insert(0, tabPageDocument);
                tabControlFDTypeList.SelectedIndex = 0;
            }
            else
            {
                tabControlFDTypeList.TabPages.Remove(tabPageDocument);
            }
        }

        /// <summary>
        /// Exports the whole document as XML. The proposed file name joins the document's type name
        /// and ID with an underscore and ends in .xml, and overwriting an existing file needs user
        /// confirmation.
        /// </summary>
        private void toolStripButtonXMLExport_Click(object sender, EventArgs e)
        {
            this.saveFileDialogMain.AddExtension = true;
            this.saveFileDialogMain.DefaultExt = "xml";
            this.saveFileDialogMain.Filter = Resources.FD.GUI.Win.Objects.Resource.CAPTION_XML_FILES + " (*.xml)|*.xml";
            this.saveFileDialogMain.CreatePrompt = false;
            this.saveFileDialogMain.OverwritePrompt = true;
            this.saveFileDialogMain.CheckPathExists = true;
            this.saveFileDialogMain.FileName = Document.TypeName + '_' + Document.DocumentID.ToString() + ".xml";

            if (this.saveFileDialogMain.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // разом подключим все контролы
                    document_typed.LoadAll();

                    // LoadAll runs first so every part is in memory when the XML is written. Any
                    // exception from loading or saving is shown as its message, and the control
                    // stays open.
                    Document.SaveXML(this.saveFileDialogMain.FileName);
                }
                catch (Exception xc)
                {
                    MessageBox.Show(xc.Message);
                }
            }
        }

        /// <summary>
        /// Exports the document report as an Excel file. The save dialog starts with an empty file
        /// name and the .xls filter, and nothing happens if the user cancels the dialog.
        /// </summary>
        private void toolStripButtonExportExcel_Click(object sender, EventArgs e)
        {
            this.saveFileDialogMain.AddExtension = true;
            this.saveFileDialogMain.DefaultExt = "xls";
            this.saveFileDialogMain.Filter = Resources.FD.GUI.Win.Objects.Resource.CAPTION_EXCEL_FILES + " (*.xls)|*.xls";
            this.saveFileDialogMain.CreatePrompt = false;
            this.saveFileDialogMain.OverwritePrompt = true;
            this.saveFileDialogMain.CheckPathExists = true;
            this.saveFileDialogMain.FileName = "";

            if (this.saveFileDialogMain.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // The report gets the fully loaded document both as its own document and as
                    // the only item of its data list, with the report definition resource name and
                    // the DSFDTypeList data source name.
                    Report f = new Report();
                    List<TypeListBLL.Document> r = new List<TypeListBLL.Document>();

                    // разом подключим все контролы
                    document_typed.LoadAll();

                    r.Add(document_typed);
                    f.Init(document_typed, "FD.GUI.Win.Objects.FDTypeList.Report.FDTypeListReport.rdlc", "DSFDTypeList", r);
                    // LocalReport.Render with the "Excel" format returns the rendered file as a
                    // byte array, which is copied unchanged into the chosen file.
                    using (MemoryStream stream = new MemoryStream(f.ReportViewer.LocalReport.Render("Excel")))
                    {
                        using (System.IO.FileStream file_stream = System.IO.File.Create(this.saveFileDialogMain.FileName))
                        {
                            stream.WriteTo(file_stream);
                            file_stream.Close();
                            stream.Close();

                            // With UseShellExecute the saved file is opened by the program the
                            // system links to its extension. A failure to start one is ignored, so
                            // the export still counts as done.
                            Process process = new Process();
                            process.StartInfo.FileName = this.saveFileDialogMain.FileName;
                            process.StartInfo.UseShellExecute = true;

                            try
                            {
                                process.Start();
                            }
                            catch
                            {

                            }
                        }
                    }

                }
                catch (Exception xc)
                {
                    // Errors from loading, rendering or writing the file are shown as their
                    // message only.
                    MessageBox.Show(xc.Message);
                }
            }
        }

        /// <summary>
        /// Same export steps as the Excel handler, with the .doc filter and the "Word" render
        /// format.
        /// </summary>
        private void toolStripButtonExportWord_Click(object sender, EventArgs e)
        {
            this.saveFileDialogMain.AddExtension = true;
            this.saveFileDialogMain.DefaultExt = "doc";
            this.saveFileDialogMain.Filter = Resources.FD.GUI.Win.Objects.Resource.CAPTION_WORD_FILES + " (*.doc)|*.doc";
            this.saveFileDialogMain.CreatePrompt = false;
            this.saveFileDialogMain.OverwritePrompt = true;
            this.saveFileDialogMain.CheckPathExists = true;
            this.saveFileDialogMain.FileName = "";

            if (this.saveFileDialogMain.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    Report f = new Report();
                    List<TypeListBLL.Document> r = new List<TypeListBLL.Document>();

                    // разом подключим все контролы
                    document_typed.LoadAll();

                    r.Add(document_typed);
                    f.Init(document_typed, "FD.GUI.Win.Objects.FDTypeList.Report.FDTypeListReport.rdlc", "DSFDTypeList", r);
                    // LocalReport.Render with "Word" returns the rendered document bytes, which
                    // are written unchanged to the chosen file.
                    using (MemoryStream stream = new MemoryStream(f.ReportViewer.LocalReport.Render("Word")))
                    {
                        using (System.IO.FileStream file_stream = System.IO.File.Create(this.saveFileDialogMain.FileName))
                        {
                            stream.WriteTo(file_stream);
                            file_stream.Close();
                            stream.Close();

                            // The written file is opened through the shell, and a failure to start
                            // a program is ignored.
                            Process process = new Process();
                            process.StartInfo.FileName = this.saveFileDialogMain.FileName;
                            process.StartInfo.UseShellExecute = true;

                            try
                            {
                                process.Start();
                            }
                            catch
                            {

                            }
                        }
                    }
                }
                catch (Exception xc)
                {
                    MessageBox.Show(xc.Message);
                }

            }
        }

        /// <summary>
        /// Builds the same report as the exports, from the fully loaded document, and shows it in a
        /// modal window. This handler has no try/catch, so errors from loading or report setup are
        /// not caught here.
        /// </summary>
        private void toolStripButtonReport_Click(object sender, EventArgs e)
        {
            Report f = new Report();
            List<TypeListBLL.Document> r = new List<TypeListBLL.Document>();

            // разом подключим все контролы
            document_typed.LoadAll();

            r.Add(document_typed);
            f.Init(document_typed, "FD.GUI.Win.Objects.FDTypeList.Report.FDTypeListReport.rdlc", "DSFDTypeList", r);
            f.ShowDialog();
        }

        private void toolStripButtonSecure_Click(object sender, EventArgs e)
        {
            // The rights editor opens only when the document's permissions have ACL set; otherwise
            // the click does nothing. The host form is passed as the owner window together with
            // the document's type name.
            if (document_.Permissions.ACL)
            {
                FormDesignerProvider permissionsProvider = new FormDesignerProvider(document_, this.FindForm(), document_.TypeName);
                permissionsProvider.Run();
            }
        }

        /// <summary>
        /// получить контрол из фрагмента объекта
        /// </summary>
        /// <param name="name">имя фрагмента</param>
        /// <returns>контрол фрагмента</returns>
        public override IRowControl GetPieceRowControl(string name)
        {
            // Maps a part name to a new row control for that part. Names not in the list fall back
            // to the base class, and the result may still be null. Each call creates a new
            // control, and every control that supports localization gets its language-change event
            // wired to this control.
            IRowControl res = null;

            switch (name)
            {
                case "TypeList":
                    res = new TypeListRowControl(); break;
                case "PartList":
                    res = new PartListRowControl(); break;
                case "PartListField":
                    res = new PartListFieldRowControl(); break;
                case "FieldMethods":
                    res = new FieldMethodsRowControl(); break;
                case "PartMethods":
                    res = new PartMethodsRowControl(); break;
                case "TypeStatuses":
                    res = new TypeStatusesRowControl(); break;
                case "TypeMode":
                    res = new TypeModeRowControl(); break;
                case "TypeModeStruct":
                    res = new TypeModeStructRowControl(); break;
                case "ModeStructField":
                    res = new ModeStructFieldRowControl(); break;
                case "StructFieldMethods":
                    res = new StructFieldMethodsRowControl(); break;
                case "ModeStructMethods":
                    res = new ModeStructMethodsRowControl(); break;
                case "TypeModeMethods":
                    res = new TypeModeMethodsRowControl(); break;
                case "TypeMethods":
                    res = new TypeMethodsRowControl(); break;
                case "JournalList":
                    res = new JournalListRowControl(); break;
                case "RegisteredProceduresList":
                    res = new RegisteredProceduresListRowControl(); break;
            }

            if (res == null)
            {
                res = base.GetPieceRowControl(name);
            }

            // Wiring the language event lets a language change made inside a row control localize
            // this whole control again.
            if (res is IControlLocalizator)
            {
                (res as IControlLocalizator).OnLanguageChanged += new GUIEvents.LanguageChanged(result_OnLanguageChanged);
            }
            return res;
        }

        /// <summary>
        /// Same forwarding as control_OnLanguageChanged, for row controls created by
        /// GetPieceRowControl.
        /// </summary>
        void result_OnLanguageChanged(object sender, GUIEvents.LanguageChangedArgument e)
        {
            (this as IControlLocalizable).Localize(e.LocalizeParameters);
            (this as IControlLocalizator).Rise_OnLanguageChanged(this, e);
        }



        /// <summary>
        /// инициализировать обработчик событий
        /// </summary>
        protected void initEventProcessor()
        {
            // Passes the manager_ and guiManager_ values current at this moment, so it is called
            // in Init after base.Init and before any subscription is forwarded.
            event_processor.Init(manager_, guiManager_, this);
        }

        /// <summary>
        /// подписаться на события документа
        /// </summary>
        /// <param name="documentControl">контрол</param>
        /// <param name="document">документ</param>
        public override void SubScribe_Document(IDocumentControl documentControl, IDocument document)
        {
            // All subscribe and unsubscribe overrides forward to event_processor unchanged, so
            // document, field, row and collection events of this view are handled by
            // FDTypeListUIEvents.
            event_processor.SubScribe_Document(documentControl, document);
        }

        /// <summary>
        /// отписаться от событий документа
        /// </summary>
        /// <param name="documentControl">контрол</param>
        /// <param name="document">документ</param>
        public override void UnSubScribe_Document(IDocumentControl documentControl, IDocument document)
        {
            // Forwards document unsubscription to the processor that handled the matching
            // subscription.
            event_processor.UnSubScribe_Document(documentControl, document);
        }

        /// <summary>
        /// подписаться на события поля
        /// </summary>
        /// <param name="row">строка</param>
        /// <param name="fieldControl">контрол</param>
        /// <param name="field">поле</param>
        public override void SubScribe_Field(BLL.Document.IRow row, IFieldControl fieldControl, BLL.Document.IField field)
        {
            // Field subscriptions made by child row controls reach the processor through this
            // override.
            event_processor.SubScribe_Field(row, fieldControl, field);
        }

        /// <summary>
        /// подписаться на события контрола коллекции
        /// </summary>
        /// <param name="rowCollection">коллекция строк</param>
        /// <param name="rowControl">контрол коллекции</param>
        public override void SubScribe_RowCollectionControl(BLL.Document.IRowCollection rowCollection, IRowCollectionControl rowControl)
        {
            // Collection control subscriptions go to the same processor.
            event_processor.SubScribe_RowCollectionControl(rowCollection, rowControl);
        }

        /// <summary>
        /// подписаться на события контрола строки
        /// </summary>
        /// <param name="row">строка</param>
        /// <param name="rowControl">контрол</param>
        public override void SubScribe_RowControl(BLL.Document.IRow row, IRowControl rowControl)
        {
            // Row control subscriptions go to the same processor.
            event_processor.SubScribe_RowControl(row, rowControl);
        }

        /// <summary>
        /// отписаться от событий поля
        /// </summary>
        /// <param name="row">строка</param>
        /// <param name="fieldControl">контрол</param>
        /// <param name="field">поле</param>
        public override void UnSubScribe_Field(BLL.Document.IRow row, IFieldControl fieldControl, BLL.Document.IField field)
        {
            // Field unsubscription; pairs with SubScribe_Field.
            event_processor.UnSubScribe_Field(row, fieldControl, field);
        }

        /// <summary>
        /// отписаться от событий контрола коллекции
        /// </summary>
        /// <param name="rowCollection">коллекция строк</param>
        /// <param name="rowControl">контрол коллекции</param>
        public override void UnSubScribe_RowCollectionControl(BLL.Document.IRowCollection rowCollection, IRowCollectionControl rowControl)
        {
            // Collection control unsubscription; pairs with SubScribe_RowCollectionControl.
            event_processor.UnSubScribe_RowCollectionControl(rowCollection, rowControl);
        }

        /// <summary>
        /// отписаться от событий контрола строки
        /// </summary>
        /// <param name="row">строка</param>
        /// <param name="rowControl">контрол</param>
        public override void UnSubScribe_RowControl(BLL.Document.IRow row, IRowControl rowControl)
        {
            // Row control unsubscription; pairs with SubScribe_RowControl.
            event_processor.UnSubScribe_RowControl(row, rowControl);
        }

        /// <summary>
        /// действия с контролом при смене языка
        /// </summary>
        /// <param name="localizeParameters">параметры локализации</param>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            // Interface texts are rebuilt only when the parameters ask for it. The child controls
            // further down are localized in either case.
            if (localizeParameters.LocalizeInterface)
            {
                // The part caption map is cleared and then filled only for en-US or ru-RU. Under
                // any other culture it stays empty after this call.
                typeNameCaption_.Clear();
                if (Application.CurrentCulture.Name == "en-US")
                {
                    typeNameCaption_.Add("TypeList", BELLERIA.Common.SystemUtils.StringFromBase64String("VHlwZUxpc3Q="));
                    typeNameCaption_.Add("PartList", BELLERIA.Common.SystemUtils.StringFromBase64String("UGFydExpc3Q="));
                    typeNameCaption_.Add("PartListField", BELLERIA.Common.SystemUtils.StringFromBase64String("0J/QvtC70Y8="));
                    typeNameCaption_.Add("FieldMethods", BELLERIA.Common.SystemUtils.StringFromBase64String("0JTQvtGB0YLRg9C/0L3Ri9C1INC80LXRgtC+0LTRiw=="));
                    typeNameCaption_.Add("PartMethods", BELLERIA.Common.SystemUtils.StringFromBase64String("0JTQvtGB0YLRg9C/0L3Ri9C1INC80LXRgtC+0LTRiw=="));
                    typeNameCaption_.Add("TypeStatuses", BELLERIA.Common.SystemUtils.StringFromBase64String("U3RhdHVzZXM="));
                    typeNameCaption_.Add("TypeMode", BELLERIA.Common.SystemUtils.StringFromBase64String("TW9kZSBsaXN0"));
                    typeNameCaption_.Add("TypeModeStruct", BELLERIA.Common.SystemUtils.StringFromBase64String("U3RydWN0IHJlc3RyaWN0aW9u"));
                    typeNameCaption_.Add("ModeStructField", BELLERIA.Common.SystemUtils.StringFromBase64String("0J7Qs9GA0LDQvdC40YfQtdC90LjRjyDQv9C+0LvRjw=="));
                    typeNameCaption_.Add("StructFieldMethods", BELLERIA.Common.SystemUtils.StringFromBase64String("0JTQvtGB0YLRg9C/0L3Ri9C1INC80LXRgtC+0LTRiw=="));
                    typeNameCaption_.Add("ModeStructMethods", BELLERIA.Common.SystemUtils.StringFromBase64String("0JTQvtGB0YLRg9C/0L3Ri9C1INC80LXRgtC+0LTRiw=="));
                    typeNameCaption_.Add("TypeModeMethods", BELLERIA.Common.SystemUtils.StringFromBase64String("0JzQtdGC0L7QtNGLINC00L7QutGD0LzQtdC90YLQsA=="));
                    typeNameCaption_.Add("TypeMethods", BELLERIA.Common.SystemUtils.StringFromBase64String("0JTQvtGB0YLRg9C/0L3Ri9C1INC80LXRgtC+0LTRiw=="));
                    typeNameCaption_.Add("JournalList", BELLERIA.Common.SystemUtils.StringFromBase64String("Sm91cm5hbHM="));
                    typeNameCaption_.Add("RegisteredProceduresList", BELLERIA.Common.SystemUtils.StringFromBase64String("0JfQsNGA0LXQs9C40YHRgtGA0LjRgNC+0LLQsNC90L3Ri9C1INC/0YDQvtGG0LXQtNGD0YDRiw=="));
                }
                // This check is separate from the en-US one, and the two culture names cannot both
                // match, so at most one caption set is added.
                if (Application.CurrentCulture.Name == "ru-RU")
                {
                    typeNameCaption_.Add("TypeList", BELLERIA.Common.SystemUtils.StringFromBase64String("VHlwZUxpc3Q="));
                    typeNameCaption_.Add("PartList", BELLERIA.Common.SystemUtils.StringFromBase64String("0KHQv9C40YHQvtC6INGH0LDRgdGC0LXQuQ=="));
                    typeNameCaption_.Add("PartListField", BELLERIA.Common.SystemUtils.StringFromBase64String("0J/QvtC70Y8="));
                    typeNameCaption_.Add("FieldMethods", BELLERIA.Common.SystemUtils.StringFromBase64String("0JTQvtGB0YLRg9C/0L3Ri9C1INC80LXRgtC+0LTRiw=="));
                    typeNameCaption_.Add("PartMethods", BELLERIA.Common.SystemUtils.StringFromBase64String("0JTQvtGB0YLRg9C/0L3Ri9C1INC80LXRgtC+0LTRiw=="));
                    typeNameCaption_.Add("TypeStatuses", BELLERIA.Common.SystemUtils.StringFromBase64String("0KHRgtCw0YLRg9GB0Ysg0YLQuNC/0LA="));
                    typeNameCaption_.Add("TypeMode", BELLERIA.Common.SystemUtils.StringFromBase64String("0KDQtdC20LjQvNGLINC00L7QutGD0LzQtdC90YLQsA=="));
                    typeNameCaption_.Add("TypeModeStruct", BELLERIA.Common.SystemUtils.StringFromBase64String("0J7Qs9GA0LDQvdC40YfQtdC90LjRjyDRgNCw0LfQtNC10LvQsA=="));
                    typeNameCaption_.Add("ModeStructField", BELLERIA.Common.SystemUtils.StringFromBase64String("0J7Qs9GA0LDQvdC40YfQtdC90LjRjyDQv9C+0LvRjw=="));
                    typeNameCaption_.Add("StructFieldMethods", BELLERIA.Common.SystemUtils.StringFromBase64String("0JTQvtGB0YLRg9C/0L3Ri9C1INC80LXRgtC+0LTRiw=="));
                    typeNameCaption_.Add("ModeStructMethods", BELLERIA.Common.SystemUtils.StringFromBase64String("0JTQvtGB0YLRg9C/0L3Ri9C1INC80LXRgtC+0LTRiw=="));
                    typeNameCaption_.Add("TypeModeMethods", BELLERIA.Common.SystemUtils.StringFromBase64String("0JzQtdGC0L7QtNGLINC00L7QutGD0LzQtdC90YLQsA=="));
                    typeNameCaption_.Add("TypeMethods", BELLERIA.Common.SystemUtils.StringFromBase64String("0JTQvtGB0YLRg9C/0L3Ri9C1INC80LXRgtC+0LTRiw=="));
                    typeNameCaption_.Add("JournalList", BELLERIA.Common.SystemUtils.StringFromBase64String("0JbRg9GA0L3QsNC70Ys="));
                    typeNameCaption_.Add("RegisteredProceduresList", BELLERIA.Common.SystemUtils.StringFromBase64String("0JfQsNGA0LXQs9C40YHRgtGA0LjRgNC+0LLQsNC90L3Ri9C1INC/0YDQvtGG0LXQtNGD0YDRiw=="));
                }

                // A fresh resource manager reads the resources for the current UI culture, so the
                // status control and every toolbar item and tab page are localized from one
                // source.
                ComponentResourceManager resources = new ComponentResourceManager(typeof(FDTypeListObjectControlTab));

                // The status control receives the same resources, so its texts come from this
                // control's resource set.
                documentStatusControlFDTypeList.StatusControlResource = resources;

                // ApplyResources sets each component's localizable properties from the resources
                // stored under the given name prefix. Components not listed here keep their
                // current text.
                resources.ApplyResources(tabPageTypeList, "tabPageTypeList");
                resources.ApplyResources(tabPageJournalList, "tabPageJournalList");
                resources.ApplyResources(tabPageRegisteredProceduresList, "tabPageRegisteredProceduresList");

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

                try
                {
                    // The host form's title comes from the "$this.Text" resource, used as a format
                    // string with the document summary as {0}, or from the plain summary when that
                    // resource is blank.
                    Form formAttachedToControl = this.FindForm();
                    if (formAttachedToControl != null)
                    {
                        string captionParentForm = resources.GetString("$this.Text");
                        // Any exception while setting the title is ignored. For example, a null
                        // document or a malformed format string leaves the old title in place
                        // instead of breaking localization.
                        if (!string.IsNullOrWhiteSpace(captionParentForm))
                            formAttachedToControl.Text = string.Format(captionParentForm, this.Document.Summary);
                        else
                            formAttachedToControl.Text = this.Document.Summary;
                    }
                }
                catch
                { }
            }
            (documentStatusControlFDTypeList as IControlLocalizable).Localize(localizeParameters);
            (documentControlMain as IControlLocalizable).Localize(localizeParameters);
            // The three list tabs are localized with the same parameters, after the status control
            // and the document page.
            control_TypeList.Localize(localizeParameters);
            control_JournalList.Localize(localizeParameters);
            control_RegisteredProceduresList.Localize(localizeParameters);
        }

        /// <summary>
        /// Captions for the row view columns. ViewName is ignored, so every view gets the same six
        /// columns: three document columns and three row columns.
        /// </summary>
        StringDictionary IViewsInfo.GetViewColumns(string ViewName)
        {
            // StringDictionary stores keys in lower case and throws on a duplicate key in Add, so
            // each column name may be added only once.
            StringDictionary Columns = new StringDictionary();

            Columns.Add("Document_Name", resources_local.GetString("ROWVIEW.DOCUMENT_NAME"));
            Columns.Add("Document_Description", resources_local.GetString("ROWVIEW.DOCUMENT_DESCRIPTION"));
            Columns.Add("Document_StatusName", resources_local.GetString("ROWVIEW.DOCUMENT_STATUS_NAME"));

            Columns.Add("Row_Description", resources_local.GetString("ROWVIEW.ROW_BRIEF_PRIMARY"));
            Columns.Add("Created", resources_local.GetString("ROWVIEW.ROW_CREATED"));
            Columns.Add("Changed", resources_local.GetString("ROWVIEW.ROW_CHANGED"));

            return Columns;
        }

        /// <summary>
        /// Default columns for a part view: 11 common document and row columns, plus part-specific
        /// ones. For example, "TypeList" adds five, giving 16 entries. An unknown part name returns
        /// only the 11 common columns.
        /// </summary>
        StringDictionary IViewsInfo.GetDefaultColumns(string PartName)
        {
            StringDictionary Columns = new StringDictionary();

            Columns.Add("DocumentID", resources_local.GetString("ROWVIEW.DOCUMENT_ID"));
            Columns.Add("Document_TypeName", resources_local.GetString("ROWVIEW.DOCUMENT_TYPENAME"));
            Columns.Add("Document_Name", resources_local.GetString("ROWVIEW.DOCUMENT_NAME"));
            Columns.Add("Document_Description", resources_local.GetString("ROWVIEW.DOCUMENT_DESCRIPTION"));
            Columns.Add("Document_StatusName", resources_local.GetString("ROWVIEW.DOCUMENT_STATUS_NAME"));
            Columns.Add("Document_StatusID", resources_local.GetString("ROWVIEW.DOCUMENT_STATUSID"));

            Columns.Add("RowID", resources_local.GetString("ROWVIEW.ROW_ID_PRIMARY"));
            Columns.Add("Row_TypeName", resources_local.GetString("ROWVIEW.ROW_TYPENAME_PRIMARY"));
            Columns.Add("Row_Description", resources_local.GetString("ROWVIEW.ROW_BRIEF_PRIMARY"));
            Columns.Add("Created", resources_local.GetString("ROWVIEW.ROW_CREATED"));
            Columns.Add("Changed", resources_local.GetString("ROWVIEW.ROW_CHANGED"));

            // Part columns must not reuse a common key such as RowID or Created, ignoring case,
            // because StringDictionary.Add would throw on the duplicate.
            switch (PartName)
            {
                case "TypeList":
                    Columns.Add("Name", resources_local.GetString("TypeList_DefView.ViewColumnCaption.Name"));
                    Columns.Add("AllowRefToObject", resources_local.GetString("TypeList_DefView.ViewColumnCaption.AllowRefToObject"));
                    Columns.Add("DefView", resources_local.GetString("TypeList_DefView.ViewColumnCaption.DefView"));
                    Columns.Add("IsDictionary", resources_local.GetString("TypeList_DefView.ViewColumnCaption.IsDictionary"));
                    Columns.Add("Caption", resources_local.GetString("TypeList_DefView.ViewColumnCaption.Caption"));
                    break;
                case "PartList":
                    Columns.Add("ObjectType", resources_local.GetString("PartList_DefView.ViewColumnCaption.ObjectType"));
                    Columns.Add("Name", resources_local.GetString("PartList_DefView.ViewColumnCaption.Name"));
                    Columns.Add("PartType", resources_local.GetString("PartList_DefView.ViewColumnCaption.PartType"));
                    Columns.Add("DefView", resources_local.GetString("PartList_DefView.ViewColumnCaption.DefView"));
                    Columns.Add("Caption", resources_local.GetString("PartList_DefView.ViewColumnCaption.Caption"));
                    break;
                case "PartListField":
                    Columns.Add("Caption", resources_local.GetString("PartListField_DefView.ViewColumnCaption.Caption"));
                    Columns.Add("Name", resources_local.GetString("PartListField_DefView.ViewColumnCaption.Name"));
                    break;
                case "FieldMethods":
                    Columns.Add("Caption", resources_local.GetString("FieldMethods_DefView.ViewColumnCaption.Caption"));
                    Columns.Add("Code", resources_local.GetString("FieldMethods_DefView.ViewColumnCaption.Code"));
                    break;
                case "PartMethods":
                    Columns.Add("Caption", resources_local.GetString("PartMethods_DefView.ViewColumnCaption.Caption"));
                    Columns.Add("Code", resources_local.GetString("PartMethods_DefView.ViewColumnCaption.Code"));
                    break;
                case "TypeStatuses":
                    Columns.Add("StatusID", resources_local.GetString("TypeStatuses_DefView.ViewColumnCaption.StatusID"));
                    Columns.Add("Name", resources_local.GetString("TypeStatuses_DefView.ViewColumnCaption.Name"));
                    Columns.Add("Code", resources_local.GetString("TypeStatuses_DefView.ViewColumnCaption.Code"));
                    break;
                case "TypeMode":
                    Columns.Add("Name", resources_local.GetString("TypeMode_DefView.ViewColumnCaption.Name"));
                    Columns.Add("Code", resources_local.GetString("TypeMode_DefView.ViewColumnCaption.Code"));
                    Columns.Add("IsDynamic", resources_local.GetString("TypeMode_DefView.ViewColumnCaption.IsDynamic"));
                    Columns.Add("DefaultMode", resources_local.GetString("TypeMode_DefView.ViewColumnCaption.DefaultMode"));
                    Columns.Add("AllowExcel", resources_local.GetString("TypeMode_DefView.ViewColumnCaption.AllowExcel"));
                    Columns.Add("AllowWord", resources_local.GetString("TypeMode_DefView.ViewColumnCaption.AllowWord"));
                    Columns.Add("AllowXML", resources_local.GetString("TypeMode_DefView.ViewColumnCaption.AllowXML"));
                    Columns.Add("AllowReport", resources_local.GetString("TypeMode_DefView.ViewColumnCaption.AllowReport"));
                    break;
                case "TypeModeStruct":
                    Columns.Add("Sequence", resources_local.GetString("TypeModeStruct_DefView.ViewColumnCaption.Sequence"));
                    Columns.Add("Struct", resources_local.GetString("TypeModeStruct_DefView.ViewColumnCaption.Struct"));
                    Columns.Add("AllowRead", resources_local.GetString("TypeModeStruct_DefView.ViewColumnCaption.AllowRead"));
                    Columns.Add("AllowAdd", resources_local.GetString("TypeModeStruct_DefView.ViewColumnCaption.AllowAdd"));
                    Columns.Add("AllowEdit", resources_local.GetString("TypeModeStruct_DefView.ViewColumnCaption.AllowEdit"));
                    Columns.Add("AllowDelete", resources_local.GetString("TypeModeStruct_DefView.ViewColumnCaption.AllowDelete"));
                    break;
                case "ModeStructField":
                    Columns.Add("Sequence", resources_local.GetString("ModeStructField_DefView.ViewColumnCaption.Sequence"));
                    Columns.Add("TheField", resources_local.GetString("ModeStructField_DefView.ViewColumnCaption.TheField"));
                    Columns.Add("AllowRead", resources_local.GetString("ModeStructField_DefView.ViewColumnCaption.AllowRead"));
                    Columns.Add("AllowModify", resources_local.GetString("ModeStructField_DefView.ViewColumnCaption.AllowModify"));
                    break;
                case "StructFieldMethods":
                    Columns.Add("Sequence", resources_local.GetString("StructFieldMethods_DefView.ViewColumnCaption.Sequence"));
                    Columns.Add("TheFieldMethod", resources_local.GetString("StructFieldMethods_DefView.ViewColumnCaption.TheFieldMethod"));
                    Columns.Add("AllowIt", resources_local.GetString("StructFieldMethods_DefView.ViewColumnCaption.AllowIt"));
                    break;
                case "ModeStructMethods":
                    Columns.Add("Sequence", resources_local.GetString("ModeStructMethods_DefView.ViewColumnCaption.Sequence"));
                    Columns.Add("ThePartMethod", resources_local.GetString("ModeStructMethods_DefView.ViewColumnCaption.ThePartMethod"));
                    Columns.Add("AllowIt", resources_local.GetString("ModeStructMethods_DefView.ViewColumnCaption.AllowIt"));
                    break;
                case "TypeModeMethods":
                    Columns.Add("Sequence", resources_local.GetString("TypeModeMethods_DefView.ViewColumnCaption.Sequence"));
                    Columns.Add("TheMethod", resources_local.GetString("TypeModeMethods_DefView.ViewColumnCaption.TheMethod"));
                    Columns.Add("AllowIt", resources_local.GetString("TypeModeMethods_DefView.ViewColumnCaption.AllowIt"));
                    break;
                case "TypeMethods":
                    Columns.Add("Caption", resources_local.GetString("TypeMethods_DefView.ViewColumnCaption.Caption"));
                    Columns.Add("Code", resources_local.GetString("TypeMethods_DefView.ViewColumnCaption.Code"));
                    break;
                case "JournalList":
                    Columns.Add("Name", resources_local.GetString("JournalList_DefView.ViewColumnCaption.Name"));
                    Columns.Add("Code", resources_local.GetString("JournalList_DefView.ViewColumnCaption.Code"));
                    break;
                case "RegisteredProceduresList":
                    Columns.Add("Name", resources_local.GetString("RegisteredProceduresList_DefView.ViewColumnCaption.Name"));
                    Columns.Add("IsAllowed", resources_local.GetString("RegisteredProceduresList_DefView.ViewColumnCaption.IsAllowed"));
                    break;
            }
            return Columns;
        }

        /// <summary>
        /// Captions for the document list view: 16 columns covering identity, lock owner,
        /// timestamps, owner reference, status and the archived flag. The resource names do not
        /// always follow the keys; Document_StatusName, for instance, reads
        /// DOCUMENTVIEW.DOCUMENT_STATUS.
        /// </summary>
        StringDictionary IViewsInfo.GetDocumentViewColumns()
        {
            StringDictionary Columns = new StringDictionary();

            Columns.Add("DocumentID", resources_local.GetString("DOCUMENTVIEW.DOCUMENT_ID"));
            Columns.Add("Document_Name", resources_local.GetString("DOCUMENTVIEW.DOCUMENT_NAME"));
            Columns.Add("Document_Description", resources_local.GetString("DOCUMENTVIEW.DOCUMENT_DESCRIPTION"));
            Columns.Add("Document_TypeName", resources_local.GetString("DOCUMENTVIEW.DOCUMENT_TYPENAME"));
            Columns.Add("Document_LockUserID", resources_local.GetString("DOCUMENTVIEW.DOCUMENT_LOCKUSERID"));
            Columns.Add("Document_LockUserName", resources_local.GetString("DOCUMENTVIEW.DOCUMENT_LOCKUSERNAME"));
            Columns.Add("Document_LockSessionID", resources_local.GetString("DOCUMENTVIEW.DOCUMENT_LOCKSESSIONID"));
            Columns.Add("Document_Created", resources_local.GetString("DOCUMENTVIEW.DOCUMENT_CREATED"));
            Columns.Add("Document_Changed", resources_local.GetString("DOCUMENTVIEW.DOCUMENT_CHANGED"));

            Columns.Add("Document_OwnerDocumentType", resources_local.GetString("DOCUMENTVIEW.DOCUMENT_OWNER_DTN"));
            Columns.Add("Document_OwnerDocumentID", resources_local.GetString("DOCUMENTVIEW.DOCUMENT_OWNER_DOCUMENTID"));
            Columns.Add("Document_OwnerPartName", resources_local.GetString("DOCUMENTVIEW.DOCUMENT_OWNER_PART"));
            Columns.Add("Document_OwnerRowID", resources_local.GetString("DOCUMENTVIEW.DOCUMENT_OWNER_ROWID"));

            Columns.Add("Document_StatusID", resources_local.GetString("DOCUMENTVIEW.DOCUMENT_STATUSID"));
            Columns.Add("Document_StatusName", resources_local.GetString("DOCUMENTVIEW.DOCUMENT_STATUS"));
            Columns.Add("Document_Archived", resources_local.GetString("DOCUMENTVIEW.DOCUMENT_ARCHIVED"));
            return Columns;
        }

        /// <summary>
        /// Clicking the tab strip repeats the Enter work of the selected page, so the extra buttons
        /// are cleared and the page's data shown again even when that page was already active.
        /// SelectedTab is used without a null check, so a page must be selected when the click
        /// arrives.
        /// </summary>
        private void tabControlFDTypeList_Click(object sender, EventArgs e)
        {
            // Three separate checks rather than else-if. Only one page is selected at a time, so
            // at most one Enter handler runs; the document page matches none of them.
            if (tabControlFDTypeList.SelectedTab.Equals(tabPageTypeList))
            {
                this.tabPageTypeList_Enter(sender, e);
            }
            if (tabControlFDTypeList.SelectedTab.Equals(tabPageJournalList))
            {
                this.tabPageJournalList_Enter(sender, e);
            }
            if (tabControlFDTypeList.SelectedTab.Equals(tabPageRegisteredProceduresList))
            {
                this.tabPageRegisteredProceduresList_Enter(sender, e);
            }
        }

    }
}
