/*
 * Hosts one position document in a Windows Forms user control: a fixed toolbar and status control
 * on top, and a tab control that always holds the position list page and can also show a document
 * properties page. Init checks the workplace rights, asks listeners whether opening may go on,
 * then wires the child controls, the parent form's closing events and the document's status events
 * before it raises OnOpen. When the child list reports a selected row or row collection, the
 * matching row actions are added as extra toolbar buttons after the 11 designer items, and
 * clearToolTip trims the toolbar back to those 11. Toolbar buttons run close, delete, properties,
 * rights and export to XML, or build an RDLC report that is shown or rendered to an Excel or Word
 * file. All field, row and document subscriptions are delegated to event_processor, which Init
 * initializes before the first subscription. The IViewsInfo members return resource-based captions
 * for list view columns.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Resources;
using System.Collections.Specialized;

using BELLERIA.Common;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.GUI.Win.Objects.STDPosition;
using BELLERIA.BLL.Objects.STDPosition;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Common;
using BELLERIA.BLL.Common;
using static BELLERIA.Common.IconManager;
using BELLERIA.GUI.Win.Common.ObjectRights;


using System.IO;
using System.Diagnostics;
using Microsoft.Reporting.WinForms;
using Document = BELLERIA.BLL.Objects.STDPosition.Document;
using MessageBox = System.Windows.Forms.MessageBox;

namespace BELLERIA.GUI.Win.Objects.STDPosition
{
    public partial class STDPositionObjectControlTab : DocumentControlBase, IViewsInfo
    {
        /// <summary>
        /// Resource manager for this control's type, read only by the IViewsInfo members to look up
        /// column captions by key.
        /// </summary>
        private ComponentResourceManager resources_local = new ComponentResourceManager(typeof(BELLERIA.GUI.Win.Objects.STDPosition.STDPositionObjectControlTab));
        /// <summary>
        /// Number of toolbar items the designer creates (Close, separator, Properties, Rights,
        /// Delete, separator, XML, Excel, Word, separator, Report); clearToolTip treats every item
        /// past this count as a dynamically added action button, so this must change whenever
        /// designer items are added or removed.
        /// </summary>
        protected Int32 toolStripItemsCount = 11;
        /// <summary>
        /// The bound document cast to the position type; set in Init only when the type check
        /// passes, and used for the child collection, LoadAll and the reports.
        /// </summary>
        private BELLERIA.BLL.Objects.STDPosition.Document document_typed = null;
        /// <summary>
        /// Rights the workplace grants for the current document; stays null when the manager has no
        /// workplace, and then neither Init nor AlignButtons restricts anything.
        /// </summary>
        private IDocumentAllows current_wp_allows = null;

        /// <summary>
        /// Receives every Subscribe/UnSubscribe call of this control; it must be initialized
        /// through initEventProcessor before the first of those calls.
        /// </summary>
        protected STDPositionUIEvents event_processor = new STDPositionUIEvents();

        /// <summary>
        /// Designer component container, disposed in Dispose when it was created.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Panel panelTop;
        private BELLERIA.GUI.Win.DocumentStatusControl documentStatusControlSTDPosition;
        private Panel panelSTDPosition;
        private Panel panelBottom;
        private TabControl tabControlSTDPosition;
        private TabPage tabPageFDPosition;
        private FDPositionControlTab control_FDPosition;
        /// <summary>
        /// Built by InitializeComponent but not added to the tab control, so the properties page
        /// stays hidden until the Properties button is checked.
        /// </summary>
        private TabPage tabPageDocument;
        private DocumentControl documentControlMain;
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripButtonClose;
        private ToolStripButton toolStripButtonProperty;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton toolStripButtonXMLExport;
        private ToolStripButton toolStripButtonExportExcel;
        private ToolStripButton toolStripButtonExportWord;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton toolStripButtonReport;
        private SaveFileDialog saveFileDialogMain;
        private OpenFileDialog openFileDialogMain;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripButton toolStripButtonDelete;
        private ToolStripButton toolStripButtonSecure;

        public Boolean TabbedStyle { get; set; }

        /// <summary>
        /// Assigning a document stores it in the base class first and then calls LoadDocument, so
        /// LoadDocument already sees the new value through base.Document.
        /// </summary>
        public override BELLERIA.BLL.Document.IDocument Document
        {
            get
            {
                return base.Document;
            }
            set
            {
                base.Document = value;
                LoadDocument();
            }
        }

        /// <summary>
        /// Designer constructor; chains with a null manager.
        /// </summary>
        public STDPositionObjectControlTab()
            : this(null)
        { }
        /// <summary>
        /// The manager is stored before InitializeComponent, which constructs control_FDPosition
        /// with GUIObjectManager and this control.
        /// </summary>
        public STDPositionObjectControlTab(GUIObjectManager manager)
        {
            GUIObjectManager_ = manager;

            TabbedStyle = true;
            InitializeComponent();

            

            // The language hook is skipped at design time so the designer does not wire runtime
            // events.
            if (!DesignMode)
            {
                control_FDPosition.OnLanguageChanged += control_OnLanguageChanged;
            }

            
        }

        /// <summary>
        /// Replaces designer images with the workplace's active icons, matched by key; a missing
        /// key or a null icon leaves the designer image in place, and nothing changes when the
        /// manager, workplace or icon table is null.
        /// </summary>
        private void setIcons(IGUIManager guiManager)
        {
            if (guiManager != null && guiManager.WorkPlace != null &&
                guiManager.WorkPlace.ActiveIcons != null)
            {
                List<KeyValuePair<string, ToolStripButton>> items = new List<KeyValuePair<string, ToolStripButton>>();
                items.Add(
                        new KeyValuePair<string, ToolStripButton>("deleteicon",
                                                                              toolStripButtonDelete));
                items.Add(
                        new KeyValuePair<string, ToolStripButton>("reporticon",
                                                                              toolStripButtonReport));

                items.Add(
                        new KeyValuePair<string, ToolStripButton>("closeicon",
                                                                              toolStripButtonClose));
                items.Add(
                        new KeyValuePair<string, ToolStripButton>("xmlexporticon",
                                                                              toolStripButtonXMLExport));
                items.Add(
                        new KeyValuePair<string, ToolStripButton>("excelexporticon",
                                                                              toolStripButtonExportExcel));
                items.Add(
                        new KeyValuePair<string, ToolStripButton>("wordexporticon",
                                                                              toolStripButtonExportWord));
                items.Add(
                        new KeyValuePair<string, ToolStripButton>("propertyicon",
                                                                              toolStripButtonProperty));
                items.Add(
                        new KeyValuePair<string, ToolStripButton>("secureicon",
                                                                              toolStripButtonSecure));
                foreach (KeyValuePair<string, ToolStripButton> pair in items)
                {
                    if (guiManager.WorkPlace.ActiveIcons.ContainsKey(pair.Key))
                    {
                        Icon ico = guiManager.WorkPlace.ActiveIcons[pair.Key];
                        if (ico != null)
                        {
                            pair.Value.Image = ico.ToBitmap();
                        }
                    }
                }

            }
        }

        /// <summary>
        /// A language switch inside the child list relocalizes this whole control and then passes
        /// the event on to this control's own listeners.
        /// </summary>
        private void control_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            (this as IControlLocalizable).Localize(e.LocalizeParameters);
            (this as IControlLocalizator).Rise_OnLanguageChanged(this, e);
        }

        /// <summary>
        /// After the host form has closed, tells listeners this document is closed.
        /// </summary>
        private void ParentForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            Rise_OnClose(new DocumentArgs(document_));
        }

        /// <summary>
        /// Lets OnBeforeClose listeners veto closing the host form by copying their Cancel into the
        /// form's event.
        /// </summary>
        private void ParentForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            DocumentCancelArgs args = new DocumentCancelArgs(document_);
            Rise_OnBeforeClose(args);
            e.Cancel = args.Cancel;
        }

        /// <summary>
        /// Only ever narrows: each button keeps its current Enabled state ANDed with its right, so
        /// a button the designer or the child Init disabled is never re-enabled here; with no
        /// rights object nothing changes.
        /// </summary>
        protected void AlignButtons()
        {
            if (current_wp_allows != null)
            {
                toolStripButtonDelete.Enabled = 
                    toolStripButtonDelete.Enabled && current_wp_allows.AllowDelete;
                toolStripButtonReport.Enabled = 
                    toolStripButtonReport.Enabled && current_wp_allows.AllowRead;
                toolStripButtonXMLExport.Enabled = 
                    toolStripButtonXMLExport.Enabled && current_wp_allows.AllowRead;
                toolStripButtonExportExcel.Enabled = 
                    toolStripButtonExportExcel.Enabled && current_wp_allows.AllowRead;
                toolStripButtonExportWord.Enabled = 
                    toolStripButtonExportWord.Enabled && current_wp_allows.AllowRead;
                toolStripButtonProperty.Enabled = 
                    toolStripButtonProperty.Enabled && current_wp_allows.AllowWrite;
                toolStripButtonSecure.Enabled = 
                    toolStripButtonSecure.Enabled && current_wp_allows.AllowPermissionChange;
                documentStatusControlSTDPosition.Enabled = 
                    documentStatusControlSTDPosition.Enabled && current_wp_allows.AllowStatusChange;
            }
        }

        /// <summary>
        /// Two-argument overload; opens the document read-only by default.
        /// </summary>
        public override void Init(IGUIManager guiManager, BELLERIA.BLL.Document.IDocument document)
        {
            Init(guiManager, document, true);
        }
        /// <summary>
        /// The steps run in a fixed order: rights check, base init, type check, event processor,
        /// document subscription, OnBeforeOpen, form hooks, child controls, status events, data
        /// load, localization, AlignButtons, and finally OnOpen.
        /// </summary>
        public override void Init(IGUIManager guiManager, BELLERIA.BLL.Document.IDocument document, Boolean readOnly)
        {
            setIcons(guiManager);

            // Rights are fetched before anything else so that a reader without read access never
            // reaches base.Init.
            if (guiManager.WorkPlace != null)
                current_wp_allows = guiManager.WorkPlace.GetDocumentAllows(document);
            // Without read access the control raises OnClose and removes itself from its parent;
            // Parent may be null, hence the null-conditional call.
            if (current_wp_allows != null && !current_wp_allows.AllowRead)
            {
                Rise_OnClose(new DocumentArgs(document));
                this.Parent?.Controls.Remove(this);
                return;
            }
            // Missing write access forces read-only whatever the caller asked for.
            if (current_wp_allows != null && !current_wp_allows.AllowWrite)
            { readOnly = true; }


            base.Init(guiManager, document, readOnly);
            // A document of any other type leaves the control marked uninitialized and returns
            // after base.Init, before any child or event wiring.
            if (!(document is BELLERIA.BLL.Objects.STDPosition.Document)) { initialized_ = false; return; }
            document_typed = (BELLERIA.BLL.Objects.STDPosition.Document)document;


            // Must precede SubScribe_Document, which forwards to event_processor.
            initEventProcessor();



            SubScribe_Document(this, document_);

            // Listeners may veto opening; a non-blank Reason is shown as a warning, then the
            // control raises OnClose and closes its host form if it has one.
            DocumentCancelArgs args_before_open = 
                new DocumentCancelArgs(document_);
            Rise_OnBeforeOpen(args_before_open);


            if (args_before_open.Cancel)
            {
                if (!string.IsNullOrWhiteSpace(args_before_open.Reason))
                {
                    MessageBox.Show(args_before_open.Reason, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                initialized_ = false;
                Rise_OnClose(new DocumentArgs(document_));
                if (FindForm() != null)
                    FindForm().Close();

                return;
            }
            

            //событие на закрытие формы
            if (FindForm() != null)
            {
                // The form handlers are attached only after the open was allowed, so a vetoed open
                // does not also raise the closing events here.
                FindForm().FormClosing += ParentForm_FormClosing;
                FindForm().FormClosed += ParentForm_FormClosed;
            }


            // The child list gets the document's position collection; its item selection drives
            // the dynamic toolbar buttons through Common_OnItemSelect.
            control_FDPosition.Init(guiManager, document_typed.FDPositionCollection, this, readOnly, true);
            control_FDPosition.OnItemSelect += Common_OnItemSelect;


            documentControlMain.Init(guiManager, document, readOnly);
            documentStatusControlSTDPosition.Init(document, guiManager, readOnly);

            // Status changes are routed through the close logic: OnBeforeStatusChange asks close
            // listeners, OnStatusChange reports the document as closed.
            document_.OnBeforeStatusChange += 
                    document__OnBeforeStatusChange;
                document_.OnStatusChange += 
                    document__OnStatusChange;


            control_FDPosition.ShowData();

                        

            (this as IControlLocalizable).Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));
            // Runs after the child and status controls are initialized so that it ANDs the rights
            // into their final Enabled states.
            AlignButtons();


            if (!DesignMode)
            {
                Boolean big_buttons = false;
                // The manager must implement IFDCustomObjects or this cast throws; a missing
                // setting (null) keeps normal tabs, and a non-null value must be a Boolean.
                Object cobj = ((IFDCustomObjects)manager_).CustomObject("BigTabsInDocument");
                if (cobj != null)
                {
                    if ((Boolean)cobj == true)
                    {
                        big_buttons = true;
                    }
                }
                
                // Font is ambient in Windows Forms, so enlarging the tab control's font would also
                // enlarge the child list; its font is saved first and assigned back so only the
                // tab headers double, for example from 8.25 to 16.5 points.
                Font cf = null;
                if (big_buttons)
                {
                    cf = control_FDPosition.Font;
                    tabControlSTDPosition.Font = new Font(tabControlSTDPosition.Font.FontFamily, tabControlSTDPosition.Font.Size * 2, tabControlSTDPosition.Font.Style);
                    control_FDPosition.Font = cf;
                }
                

            }

            Rise_OnOpen(new DocumentArgs(document_));
        }

        /// <summary>
        /// A change already cancelled for a reason other than closing is left alone; otherwise
        /// OnBeforeClose listeners are asked, and their veto, with an optional message, cancels the
        /// status change.
        /// </summary>
        private void document__OnBeforeStatusChange(object sender, DocumentStatusCancelArgs e)
        {
            if (e.Cancel && !e.Close) return;

            DocumentCancelArgs args = new DocumentCancelArgs(document_);
            Rise_OnBeforeClose(args);
            if (args.Cancel)
            {
                if (!string.IsNullOrWhiteSpace(args.Reason))
                {
                    MessageBox.Show(args.Reason);
                }
                e.Cancel = true;
            }

        }

        /// <summary>
        /// A completed status change is reported to listeners as closing the document.
        /// </summary>
        private void document__OnStatusChange(object sender, DocumentStatusArgs e)
        {
            Rise_OnClose(new DocumentArgs(document_));
        }

        /// <summary>
        /// Dispatches the child list's selection: rows and row collections get their action
        /// buttons, any other kind clears the extra buttons; DoEvents lets the toolbar repaint
        /// before control returns.
        /// </summary>
        protected void Common_OnItemSelect(object sender, BELLERIA.GUI.GUIEvents.ActiveItemArgument e)
        {
            switch (e.ActionType)
            {
                case ActiveItemArgument.ActiveItemType.IDocumentControl:
                    SetDocumentControl();
                    break;

                case ActiveItemArgument.ActiveItemType.IRowCollectionControl:
                    IRowCollectionControl row_collection_control = (IRowCollectionControl)e.ActionObject;
                    SetRowCollection(row_collection_control);
                    Application.DoEvents();
                    break;

                case ActiveItemArgument.ActiveItemType.IRowControl:
                    IRowControl row_control = (IRowControl)e.ActionObject;
                    SetRow(row_control);
                    Application.DoEvents();
                    break;

                default:
                    clearToolTip();
                    break;
            }

        }

        /// <summary>
        /// A null row clears the extra buttons and forgets the last row. Switching from a
        /// collection to a row, or to a row of another type, also clears them; buttons are added
        /// only when the row type changes, so selecting a second row of the same type keeps the
        /// buttons already on the toolbar.
        /// </summary>
        private void SetRow(IRowControl row_control)
        {
            if (row_control == null)
            {
                clearToolTip();
                last_row = null; last_row_control = null;
                return;
            }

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


            // With no row actions registered the last row is not updated either.
            if (action_row.Count == 0) return;
            if (action_row.ContainsKey(row_control.Row.TypeName) && (last_row == null || last_row.TypeName != row_control.Row.TypeName))
            {
                foreach (IGUIRowAction action in action_row[row_control.Row.TypeName])
                {

                    // Each action becomes an image-only button whose Tag holds the action, which
                    // rowAction_item_Click reads back.
                    ToolStripItem item = toolStrip1.Items.Add(action.Name, action.GetIcon());

                    item.ToolTipText = action.Caption;
                    item.DisplayStyle = ToolStripItemDisplayStyle.Image;

                    item.Tag = action;

                    item.Click += rowAction_item_Click;
                    // Actions that are not active for this row are added hidden rather than
                    // skipped.
                    if (!action.IsActivate(row_control.Row, row_control))
                    {
                        item.Visible = false;
                    }


                }
            }
            last_row = row_control.Row;
            last_row_control = row_control;


        }



        /// <summary>
        /// Runs the document action held in the button's Tag against the whole document in
        /// non-dialog mode; an action that asks to close goes through the Close button handler, so
        /// OnBeforeClose listeners can still veto it.
        /// </summary>
        private void documentAction_item_Click(object sender, EventArgs e)
        {
            ToolStripItem item = (ToolStripItem)sender;

            IGUIDocumentAction action = (IGUIDocumentAction)item.Tag;

            if (action == null) return;

            action.DialogStyle = false;
            action.Init(guiManager_, manager_, Document, this,
                readOnly_);

            action.RunAction();

            if (action.CloseEvent)
            {
                toolStripButtonClose_Click(this, new System.EventArgs());
            }
        }
        /// <summary>
        /// Same flow as the document action, but the action is initialized with the last selected
        /// row collection and its control.
        /// </summary>
        private void rowCollectionAction_item_Click(object sender, EventArgs e)
        {
            ToolStripItem item = (ToolStripItem)sender;

            IGUIRowCollectionAction action = (IGUIRowCollectionAction)item.Tag;

            if (action == null) return;

            action.DialogStyle = false;
            action.Init(guiManager_, manager_, last_row_collection, null, last_row_collection_control,
                readOnly_);

            action.RunAction();

            if (action.CloseEvent)
            {
                toolStripButtonClose_Click(this, new System.EventArgs());
            }
        }
        /// <summary>
        /// Same flow for row actions, using the last selected row and its control.
        /// </summary>
        private void rowAction_item_Click(object sender, EventArgs e)
        {
            ToolStripItem item = (ToolStripItem)sender;

            IGUIRowAction action = (IGUIRowAction)item.Tag;

            if (action == null) return;

            action.DialogStyle = false;
            action.Init(guiManager_, manager_, last_row,
                last_row_control,
                readOnly_);

            action.RunAction();

            if (action.CloseEvent)
            {
                toolStripButtonClose_Click(this, new System.EventArgs());
            }
        }

        /// <summary>
        /// Removes items from the end until only the designer's items remain; for example with 14
        /// items and a count of 11, the last three added actions are removed.
        /// </summary>
        private void clearToolTip()
        {
             while (toolStrip1.Items.Count > toolStripItemsCount)
            {
                ToolStripItem item = toolStrip1.Items[toolStrip1.Items.Count - 1];
                if (item.Tag is IGUIRowAction)
                {
                    item.Click -= rowAction_item_Click;
                }
                toolStrip1.Items.Remove(item);
            }
        }

        /// <summary>
        /// A null collection clears the extra buttons and forgets both the row and the collection.
        /// Selecting the same collection again returns early and keeps its buttons; a different one
        /// clears them first.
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

            if (last_row_collection != null)
            {
                // Collections are compared with object Equals, so the result depends on the
                // collection type's own equality.
                if (!((Object)last_row_collection).Equals((Object)row_collection_control.RowCollection))
                {
                    clearToolTip();
                    last_row_collection = null;
                }
                else
                    return;
            }


            // Leaving row mode drops the row buttons before the collection buttons are added.
            if (last_row != null) clearToolTip();
            last_row = null;
            last_row_collection = row_collection_control.RowCollection;
            last_row_collection_control = row_collection_control;

            if (action_rowcollection.Count == 0) return;

            // Collection actions are looked up by the control's TypeName, while row actions use
            // the row's TypeName.
            if (action_rowcollection.ContainsKey(row_collection_control.TypeName))
            {
                foreach (IGUIRowCollectionAction action in action_rowcollection[row_collection_control.TypeName])
                {
                    ToolStripItem item = toolStrip1.Items.Add(action.Name, action.GetIcon());

                    item.ToolTipText = action.Caption;
                    item.DisplayStyle = ToolStripItemDisplayStyle.Image;

                    item.Tag = action;
                    item.Click += rowCollectionAction_item_Click;
                    if (!action.IsActivate(row_collection_control.RowCollection, row_collection_control))
                    {
                        item.Visible = false;
                    }
                }
            }
        }

        private void SetDocumentControl()
        { }

        /// <summary>
        /// Entering the positions page drops the current row and collection state with its buttons,
        /// then reloads the list data.
        /// </summary>
        private void tabPageFDPosition_Enter(object sender, EventArgs e)
        {
            SetRow(null);
            SetRowCollection(null);
            control_FDPosition.ShowData(true);
        }

        /// <summary>
        /// OnBeforeSave listeners can veto with an optional message; OnSave is raised only when
        /// SaveDocumentDefinition reports success.
        /// </summary>
        private void documentControlMain_OnSave(object sender, System.ComponentModel.CancelEventArgs e)
        {
            DocumentCancelArgs args = new DocumentCancelArgs(document_);
            Rise_OnBeforeSave(args);

            if (args.Cancel)
            {
                if (!string.IsNullOrWhiteSpace(args.Reason))
                {
                    MessageBox.Show(args.Reason);
                }
                return;
            }

            if (document_.SaveDocumentDefinition())
            {
                Rise_OnSave(new DocumentArgs(document_));
            }

        }

        
        /// <summary>
        /// OnBeforeDelete listeners can veto first, then the user must confirm with Yes in a
        /// message built from the document summary; OnDelete is raised only when the manager
        /// reports the deletion succeeded.
        /// </summary>
        private void toolStripButtonDelete_Click(object sender, EventArgs e)
        {
            DocumentCancelArgs args = new DocumentCancelArgs(document_);
            Rise_OnBeforeDelete(args);

            if (args.Cancel)
            {
                if (!string.IsNullOrWhiteSpace(args.Reason))
                {
                    MessageBox.Show(args.Reason);
                }
                return;
            }

            if (MessageBox.Show(
                    string.
                        Format(BELLERIA.Resources.FD.GUI.Win.Objects.Resource.MESSAGE_DELETE,
                               document_.Summary),
                    BELLERIA.Resources.FD.GUI.Win.Objects.Resource.CAPTION_DELETE, MessageBoxButtons.YesNo) ==
                DialogResult.No) return;

            if (manager_.DocumentDelete(document_.TypeName, document_.DocumentID))
            {
                Rise_OnDelete(new DocumentArgs(document_));
            }

        }

        /// <summary>
        /// This handler does not close the form itself; it raises OnBeforeClose and, if not vetoed,
        /// OnClose for listeners to act on.
        /// </summary>
        private void toolStripButtonClose_Click(object sender, EventArgs e)
        {
            DocumentCancelArgs args = new DocumentCancelArgs(document_);
            Rise_OnBeforeClose(args);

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

        /// <summary>
        /// The button has CheckOnClick, so Checked already holds the new state: checked inserts the
        /// properties page at index 0 and selects it, unchecked removes it.
        /// </summary>
        private void toolStripButtonProperty_Click(object sender, EventArgs e)
        {
            if (toolStripButtonProperty.Checked)
            {
                tabControlSTDPosition.TabPages.Insert(0, tabPageDocument);
                tabControlSTDPosition.SelectedIndex = 0;
            }
            else
            {
                tabControlSTDPosition.TabPages.Remove(tabPageDocument);
            }

        }

        #region Отчеты и XML
        /// <summary>
        /// Suggests a file name from type name and ID, for example "STDPosition_42.xml" for
        /// document 42; LoadAll runs first so every part is in memory before SaveXML writes it, and
        /// any error is shown as a message.
        /// </summary>
        private void toolStripButtonXMLExport_Click(object sender, EventArgs e)
        {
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
        /// Loads the whole document, binds it as the single item of the report's data set, renders
        /// the report as Excel bytes and writes them to the chosen file.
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
                    List<Document> list = new List<Document>();


                    ((BELLERIA.BLL.Document.Document)document_typed).LoadAll();
                    list.Add(document_typed);


                    report.Init(document_typed,
                        "FD.GUI.Win.Objects.STDPosition.Report.STDPositionReport.rdlc",
                        "DSSTDPosition", list);

                    LocalReport lr = report.ReportViewer.LocalReport;
                    Warning[] warnings;
                    string[] streamids;
                    string mimeType, encoding, extension = "Excel";

                    byte[] bytes = lr.Render("Excel", null, out mimeType, out encoding, out extension, out streamids,
                                             out warnings);

                    var stream = new MemoryStream(bytes);


                    FileStream file = File.Create($"{saveFileDialogMain.FileName}");
                    stream.WriteTo(file);
                    file.Close();
                    stream.Close();

                    // Opens the saved file through the shell; a failure to launch is ignored,
                    // while earlier errors in rendering or writing are shown as a message.
                    Process p = new Process();
                    p.StartInfo.FileName = $"{saveFileDialogMain.FileName}";
                    p.StartInfo.UseShellExecute = true;
                    try
                    {
                        p.Start();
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
        /// Same flow as the Excel export, rendering the same report in Word format to the chosen
        /// file.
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
                    List<Document> list = new List<Document>();

                    ((BELLERIA.BLL.Document.Document)document_typed).LoadAll();
                    list.Add(document_typed);


                    report.Init(document_typed,
                        "FD.GUI.Win.Objects.STDPosition.Report.STDPositionReport.rdlc",
                        "DSSTDPosition", list);

                    LocalReport lr = report.ReportViewer.LocalReport;
                    Warning[] warnings;
                    string[] streamids;
                    string mimeType, encoding, extension = "Word";

                    byte[] bytes = lr.Render("Word", null, out mimeType, out encoding, out extension, out streamids,
                                             out warnings);

                    var stream = new MemoryStream(bytes);


                    FileStream file = File.Create($"{saveFileDialogMain.FileName}");
                    stream.WriteTo(file);
                    file.Close();
                    stream.Close();

                    Process p = new Process();
                    p.StartInfo.FileName = $"{saveFileDialogMain.FileName}";
                    p.StartInfo.UseShellExecute = true;
                    try
                    {
                        p.Start();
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
        /// Shows the same RDLC report modally, bound to the fully loaded document as a one-item
        /// list.
        /// </summary>
        private void toolStripButtonReport_Click(object sender, EventArgs e)
        {
            Report report = new Report();
            List<Document> list = new List<Document>();

            ((BELLERIA.BLL.Document.Document)document_typed).LoadAll();
            list.Add(document_typed);

            report.Init(document_typed,
                "FD.GUI.Win.Objects.STDPosition.Report.STDPositionReport.rdlc",
                "DSSTDPosition", list);

            report.ShowDialog();
        }
        #endregion

        /// <summary>
        /// The rights editor is opened only when the document's permissions have ACL set; otherwise
        /// the click does nothing.
        /// </summary>
        private void toolStripButtonSecure_Click(object sender, EventArgs e)
        {
            if (this.document_.Permissions.ACL)
            {
                FormDesignerProvider security = new FormDesignerProvider(this.document_, this.FindForm(), document_.TypeName);
                security.Run();
            }
        }

        /// <summary>
        /// Creates the row control for the part named "FDPosition" and defers any other name to the
        /// base class; a returned control that is a localizator has its language changes relocalize
        /// this whole control.
        /// </summary>
        public override IRowControl GetPieceRowControl(String name)
        {
            IRowControl result = null;
            switch (name)
            {
                case "FDPosition": result = new FDPositionRowControl(); break;
            }
            if (result == null)  {  result = base.GetPieceRowControl(name); }
            if (result is IControlLocalizator) { (result as IControlLocalizator).OnLanguageChanged += result_OnLanguageChanged; }
            return result;
        }

        /// <summary>
        /// Same relay as control_OnLanguageChanged, for row controls created by GetPieceRowControl.
        /// </summary>
        private void result_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            (this as IControlLocalizable).Localize(e.LocalizeParameters);
            (this as IControlLocalizator).Rise_OnLanguageChanged(this, e);
        }

        /// <summary>
        /// Hands the managers and this control to the event processor; Init calls it before any
        /// subscription.
        /// </summary>
        protected void initEventProcessor()
        {
            event_processor.Init(manager_, guiManager_, this);
        }

        /// <summary>
        /// Each Subscribe/UnSubscribe override below only forwards to event_processor.
        /// </summary>
        public override void SubScribe_Document(IDocumentControl documentControl, BELLERIA.BLL.Document.IDocument document)
        {
            event_processor.SubScribe_Document(documentControl, document);
        }

        public override void UnSubScribe_Document(IDocumentControl documentControl, BELLERIA.BLL.Document.IDocument document)
        {
            event_processor.UnSubScribe_Document(documentControl, document);
        }

        public override void SubScribe_Field(BELLERIA.BLL.Document.IRow row, BELLERIA.GUI.Win.Fields.IFieldControl fieldControl, BELLERIA.BLL.Document.IField @field)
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

        public override void UnSubScribe_Field(BELLERIA.BLL.Document.IRow row, BELLERIA.GUI.Win.Fields.IFieldControl fieldControl, BELLERIA.BLL.Document.IField @field)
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
        /// Interface texts are reloaded only when LocalizeInterface is set; the child controls are
        /// localized in every case.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            if (localizeParameters.LocalizeInterface)
            {
                // The caption map is refilled only for en-US and ru-RU; any other culture leaves
                // it empty.
                typeNameCaption_.Clear();
                if (Application.CurrentCulture.Name == "en-US")
                {
                    typeNameCaption_.Add("FDPosition", SystemUtils.StringFromBase64String("0JTQvtC70LbQvdC+0YHRgtGM"));
                }
                if (Application.CurrentCulture.Name == "ru-RU")
                {
                    typeNameCaption_.Add("FDPosition", SystemUtils.StringFromBase64String("0JTQvtC70LbQvdC+0YHRgtGM"));
                }



                // Applies the resource values for the current UI culture to the pages and every
                // toolbar item, and gives the status control the same resources.
                ComponentResourceManager resources = new ComponentResourceManager(typeof(STDPositionObjectControlTab));

                documentStatusControlSTDPosition.StatusControlResource = resources;
                resources.ApplyResources(this.tabPageFDPosition, "tabPageFDPosition");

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
                    // The host form's title is "$this.Text" used as a format with the summary as
                    // {0}, or the bare summary when that resource is blank; any error while
                    // setting it is ignored.
                    Form formMain = FindForm();
                    if (formMain != null)
                    {
                        string format = resources.GetString("$this.Text");
                        if (!string.IsNullOrWhiteSpace(format))
                            formMain.Text = String.Format(format, Document.Summary);
                        else
                            formMain.Text = Document.Summary;
                    }
                }
                catch { }
            }
            ((IControlLocalizable)documentStatusControlSTDPosition).Localize(localizeParameters);

            ((IControlLocalizable)documentControlMain).Localize(localizeParameters);
            ((BELLERIA.GUI.Win.Common.LocalizableControlBase)control_FDPosition).Localize(localizeParameters);
            
        }

        /// <summary>
        /// Six common columns for every view, plus "Name" for viewFDPosition; StringDictionary keys
        /// are case-insensitive and Add throws on a duplicate key.
        /// </summary>
        StringDictionary IViewsInfo.GetViewColumns(string ViewName)
        {
            StringDictionary result = new StringDictionary();

            result.Add("Document_Name", resources_local.GetString("ROWVIEW.DOCUMENT_NAME"));
            result.Add("Document_Description", resources_local.GetString("ROWVIEW.DOCUMENT_DESCRIPTION"));
            result.Add("Document_StatusName", resources_local.GetString("ROWVIEW.DOCUMENT_STATUS_NAME"));

            result.Add("Row_Description", resources_local.GetString("ROWVIEW.ROW_BRIEF_PRIMARY"));
            result.Add("Created", resources_local.GetString("ROWVIEW.ROW_CREATED"));
            result.Add("Changed", resources_local.GetString("ROWVIEW.ROW_CHANGED"));

            switch (ViewName)
            {
                case "viewFDPosition":
                    {
                        result.Add("Name", resources_local.GetString("viewFDPosition.ViewColumnCaption.Name"));
                    }
                    break;
            }

            return result;

        }

        /// <summary>
        /// Eleven common document and row columns, plus "Name" when the part is "FDPosition".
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
                case "FDPosition":
                    {
                        result.Add("Name", resources_local.GetString("viewFDPosition.ViewColumnCaption.Name"));
                    }
                    break;
            }


            return result;
        }

        /// <summary>
        /// Sixteen fixed document-level columns that do not depend on any view or part.
        /// </summary>
        StringDictionary IViewsInfo.GetDocumentViewColumns()
        {
            StringDictionary result = new StringDictionary();

            result.Add("DocumentID", resources_local.GetString("DOCUMENTVIEW.DOCUMENT_ID"));
            result.Add("Document_Name", resources_local.GetString("DOCUMENTVIEW.DOCUMENT_NAME"));
            result.Add("Document_Description", resources_local.GetString("DOCUMENTVIEW.DOCUMENT_DESCRIPTION"));
            result.Add("Document_TypeName", resources_local.GetString("DOCUMENTVIEW.DOCUMENT_TYPENAME"));

            result.Add("Document_LockUserID", resources_local.GetString("DOCUMENTVIEW.DOCUMENT_LOCKUSERID"));
            result.Add("Document_LockUserName", resources_local.GetString("DOCUMENTVIEW.DOCUMENT_LOCKUSERNAME"));
            result.Add("Document_LockSessionID", resources_local.GetString("DOCUMENTVIEW.DOCUMENT_LOCKSESSIONID"));

            result.Add("Document_Created", resources_local.GetString("DOCUMENTVIEW.DOCUMENT_CREATED"));
            result.Add("Document_Changed", resources_local.GetString("DOCUMENTVIEW.DOCUMENT_CHANGED"));

            result.Add("Document_OwnerDocumentType", resources_local.GetString("DOCUMENTVIEW.DOCUMENT_OWNER_DTN"));
            result.Add("Document_OwnerDocumentID", resources_local.GetString("DOCUMENTVIEW.DOCUMENT_OWNER_DOCUMENTID"));
            result.Add("Document_OwnerPartName", resources_local.GetString("DOCUMENTVIEW.DOCUMENT_OWNER_PART"));
            result.Add("Document_OwnerRowID", resources_local.GetString("DOCUMENTVIEW.DOCUMENT_OWNER_ROWID"));

            result.Add("Document_StatusID", resources_local.GetString("DOCUMENTVIEW.DOCUMENT_STATUSID"));
            result.Add("Document_StatusName", resources_local.GetString("DOCUMENTVIEW.DOCUMENT_STATUS"));

            result.Add("Document_Archived", resources_local.GetString("DOCUMENTVIEW.DOCUMENT_ARCHIVED"));

            return result;
        }

        /// <summary>
        /// Clicking the tab strip while the positions page is selected repeats its Enter handling,
        /// which resets selection state and reloads data.
        /// </summary>
        private void tabControlSTDPosition_Click(object sender, EventArgs e)
        {
            if (tabControlSTDPosition.SelectedTab.Equals(tabPageFDPosition))
            {
                tabPageFDPosition_Enter(sender, e);
            }
        }

        /// <summary>
        /// Disposes the designer container before the base control.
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
        /// Builds the layout: the top panel holds the toolbar and the right-docked status control,
        /// the fill panel holds the tab control with only the positions page, and the bottom panel
        /// is hidden. The order passed to AddRange fixes the 11 items that toolStripItemsCount
        /// counts, and the properties page is built but never added.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(STDPositionObjectControlTab));
            panelTop = new Panel();
            toolStrip1 = new ToolStrip();
            toolStripButtonClose = new ToolStripButton();
            toolStripButtonProperty = new ToolStripButton();
            toolStripSeparator1 = new ToolStripSeparator();
            toolStripButtonXMLExport = new ToolStripButton();
            toolStripButtonExportExcel = new ToolStripButton();
            toolStripButtonExportWord = new ToolStripButton();
            toolStripSeparator2 = new ToolStripSeparator();
            toolStripButtonReport = new ToolStripButton();
            toolStripButtonSecure = new ToolStripButton();
            documentStatusControlSTDPosition = new BELLERIA.GUI.Win.DocumentStatusControl();
            panelSTDPosition = new Panel();
            tabControlSTDPosition = new TabControl();
            tabPageDocument = new TabPage();
            documentControlMain = new BELLERIA.GUI.Win.DocumentControl();
            tabPageFDPosition = new TabPage();
            control_FDPosition = new BELLERIA.GUI.Win.Objects.STDPosition.FDPositionControlTab(GUIObjectManager, this);
            panelBottom = new Panel();
            saveFileDialogMain = new SaveFileDialog();
            openFileDialogMain = new OpenFileDialog();
            toolStripSeparator3 = new ToolStripSeparator();
            toolStripButtonDelete = new ToolStripButton();
            panelTop.SuspendLayout();
            toolStrip1.SuspendLayout();
            panelSTDPosition.SuspendLayout();
            tabControlSTDPosition.SuspendLayout();
            tabPageDocument.SuspendLayout();
            tabPageFDPosition.SuspendLayout();
            SuspendLayout();
            // 
            // panelTop
            // 
            panelTop.Controls.Add(toolStrip1);
            panelTop.Controls.Add(documentStatusControlSTDPosition);
            panelTop.Dock = DockStyle.Top;
            panelTop.Location = new Point(0, 0);
            panelTop.Name = "panelTop";
            panelTop.Size = new Size(771, 42);
            panelTop.TabIndex = 0;
            // 
            // toolStrip1
            // 
            toolStrip1.ImageScalingSize = new Size(32, 32);
            toolStrip1.Items.AddRange(new ToolStripItem[] { toolStripButtonClose, toolStripSeparator3, toolStripButtonProperty, toolStripButtonSecure, toolStripButtonDelete, toolStripSeparator1, toolStripButtonXMLExport, toolStripButtonExportExcel, toolStripButtonExportWord, toolStripSeparator2, toolStripButtonReport });
            toolStrip1.Location = new Point(0, 0);
            toolStrip1.Name = "toolStrip1";
            toolStrip1.RenderMode = ToolStripRenderMode.System;
            toolStrip1.Size = new Size(452, 39);
            toolStrip1.TabIndex = 3;
            toolStrip1.Text = "toolStrip1";
            // 
            // toolStripButtonClose
            // 
            toolStripButtonClose.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolStripButtonClose.Image = BELLERIA.Common.IconExManager.Close_Image;
            toolStripButtonClose.ImageTransparentColor = Color.Magenta;
            toolStripButtonClose.Name = "toolStripButtonClose";
            toolStripButtonClose.Size = new Size(36, 36);
            toolStripButtonClose.Text = BELLERIA.Resources.FD.GUI.Win.Objects.Resource.BUTTON_CLOSE;
            toolStripButtonClose.Click += toolStripButtonClose_Click;
            // 
            // toolStripButtonProperty
            // 
            toolStripButtonProperty.CheckOnClick = true;
            toolStripButtonProperty.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolStripButtonProperty.Image = BELLERIA.Common.IconExManager.Settings_Image;
            toolStripButtonProperty.ImageTransparentColor = Color.Magenta;
            toolStripButtonProperty.Name = "toolStripButtonProperty";
            toolStripButtonProperty.Size = new Size(36, 36);
            toolStripButtonProperty.Text = BELLERIA.Resources.FD.GUI.Win.Objects.Resource.BUTTON_PROPERTIES;
            toolStripButtonProperty.Click += toolStripButtonProperty_Click;
            // 
            // toolStripButtonSecure
            // 
            toolStripButtonSecure.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolStripButtonSecure.Image = BELLERIA.Common.IconExManager.Keys_Image;
            toolStripButtonSecure.ImageTransparentColor = Color.Magenta;
            toolStripButtonSecure.Name = "toolStripButtonSecure";
            toolStripButtonSecure.Size = new Size(36, 36);
            toolStripButtonSecure.Text = BELLERIA.Resources.FD.GUI.Win.Objects.Resource.BUTTON_RIGHTS;
            toolStripButtonSecure.Click += toolStripButtonSecure_Click;
            // 
            // toolStripSeparator1
            // 
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new Size(6, 39);
            // 
            // toolStripButtonXMLExport
            // 
            toolStripButtonXMLExport.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolStripButtonXMLExport.Image = BELLERIA.Common.IconExManager.Xml_Image;
            toolStripButtonXMLExport.ImageTransparentColor = Color.Magenta;
            toolStripButtonXMLExport.Name = "toolStripButtonXMLExport";
            toolStripButtonXMLExport.Size = new Size(36, 36);
            toolStripButtonXMLExport.Text = BELLERIA.Resources.FD.GUI.Win.Objects.Resource.BUTTON_XML;
            toolStripButtonXMLExport.Click += toolStripButtonXMLExport_Click;
            // 
            // toolStripButtonExportExcel
            // 
            toolStripButtonExportExcel.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolStripButtonExportExcel.Image = BELLERIA.Common.IconExManager.ReportExcel_Image;
            toolStripButtonExportExcel.ImageTransparentColor = Color.Magenta;
            toolStripButtonExportExcel.Name = "toolStripButtonExportExcel";
            toolStripButtonExportExcel.Size = new Size(36, 36);
            toolStripButtonExportExcel.Text = BELLERIA.Resources.FD.GUI.Win.Objects.Resource.BUTTON_EXCEL;
            toolStripButtonExportExcel.Click += toolStripButtonExportExcel_Click;
            toolStripButtonExportExcel.Visible = true;
            // 
            // toolStripButtonExportWord
            // 
            toolStripButtonExportWord.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolStripButtonExportWord.Image = BELLERIA.Common.IconExManager.ReportWord_Image;
            toolStripButtonExportWord.ImageTransparentColor = Color.Magenta;
            toolStripButtonExportWord.Name = "toolStripButtonExportWord";
            toolStripButtonExportWord.Size = new Size(36, 36);
            toolStripButtonExportWord.Text = BELLERIA.Resources.FD.GUI.Win.Objects.Resource.BUTTON_WORD;
            toolStripButtonExportWord.Click += toolStripButtonExportWord_Click;
            toolStripButtonExportWord.Visible = true;
            // 
            // toolStripSeparator2
            // 
            toolStripSeparator2.Name = "toolStripSeparator2";
            toolStripSeparator2.Size = new Size(6, 39);
            toolStripSeparator2.Visible = true;
            // 
            // toolStripButtonReport
            // 
            toolStripButtonReport.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolStripButtonReport.Image = BELLERIA.Common.IconExManager.Report_Image;
            toolStripButtonReport.ImageTransparentColor = Color.Magenta;
            toolStripButtonReport.Name = "toolStripButtonReport";
            toolStripButtonReport.Size = new Size(36, 36);
            toolStripButtonReport.Text = BELLERIA.Resources.FD.GUI.Win.Objects.Resource.BUTTON_REPORT;
            toolStripButtonReport.Click += toolStripButtonReport_Click;
            toolStripButtonReport.Visible = true;
            // 
            // documentStatusControlSTDPosition
            // 
            documentStatusControlSTDPosition.Dock = DockStyle.Right;
            documentStatusControlSTDPosition.Location = new Point(452, 0);
            documentStatusControlSTDPosition.Name = "documentStatusControlSTDPosition";
            documentStatusControlSTDPosition.Size = new Size(319, 30);
            documentStatusControlSTDPosition.TabIndex = 0;
            // 
            // panelSTDPosition
            // 
            panelSTDPosition.Controls.Add(tabControlSTDPosition);
            panelSTDPosition.Dock = DockStyle.Fill;
            panelSTDPosition.Location = new Point(0, 42);
            panelSTDPosition.Name = "panelSTDPosition";
            panelSTDPosition.Size = new Size(771, 305);
            panelSTDPosition.TabIndex = 2;
            // 
            // tabControlSTDPosition
            // 
            tabControlSTDPosition.Controls.Add(tabPageFDPosition);
            tabControlSTDPosition.Dock = DockStyle.Fill;
            tabControlSTDPosition.Location = new Point(0, 0);
            tabControlSTDPosition.Name = "tabControlSTDPosition";
            tabControlSTDPosition.SelectedIndex = 0;
            tabControlSTDPosition.Size = new Size(771, 305);
            tabControlSTDPosition.TabIndex = 0;
            tabControlSTDPosition.Click += tabControlSTDPosition_Click;
            // 
            // tabPageDocument
            // 
            tabPageDocument.Controls.Add(documentControlMain);
            tabPageDocument.Location = new Point(4, 22);
            tabPageDocument.Name = "tabPageDocument";
            tabPageDocument.Padding = new Padding(3);
            tabPageDocument.Size = new Size(763, 291);
            tabPageDocument.TabIndex = 1;
            tabPageDocument.Text = BELLERIA.Resources.FD.GUI.Win.Objects.Resource.DOCUMENT_CAPTION;
            tabPageDocument.UseVisualStyleBackColor = true;
            // 
            // documentControlMain
            // 
            documentControlMain.AllowCloseButton = false;
            documentControlMain.AllowOpenButton = false;
            documentControlMain.AllowSaveButton = true;
            documentControlMain.AllowSaveXMLButton = false;
            documentControlMain.Dock = DockStyle.Fill;
            documentControlMain.Document = null;
            documentControlMain.Location = new Point(3, 3);
            documentControlMain.MinimumSize = new Size(535, 187);
            documentControlMain.Name = "documentControlMain";
            documentControlMain.ShowButtonsArea = true;
            documentControlMain.ShowStatus = false;
            documentControlMain.Size = new Size(757, 285);
            documentControlMain.TabIndex = 0;
            documentControlMain.OnSave += documentControlMain_OnSave;
            // 
            // tabPageFDPosition
            // 
            tabPageFDPosition.Controls.Add(control_FDPosition);
            tabPageFDPosition.Location = new Point(4, 22);
            tabPageFDPosition.Name = "tabPageFDPosition";
            tabPageFDPosition.Padding = new Padding(3);
            tabPageFDPosition.Size = new Size(763, 284);
            tabPageFDPosition.TabIndex = 0;
            tabPageFDPosition.Text = BELLERIA.Common.SystemUtils.StringFromBase64String("0JTQvtC70LbQvdC+0YHRgtGM");
            tabPageFDPosition.UseVisualStyleBackColor = true;
            tabPageFDPosition.Enter += tabPageFDPosition_Enter;
            // 
            // control_FDPosition
            // 
            control_FDPosition.Dock = DockStyle.Fill;
            control_FDPosition.Location = new Point(3, 3);
            control_FDPosition.Name = "control_FDPosition";
            control_FDPosition.Size = new Size(757, 278);
            control_FDPosition.TabIndex = 0;
            // 
            // panelBottom
            // 
            panelBottom.Dock = DockStyle.Bottom;
            panelBottom.Location = new Point(0, 347);
            panelBottom.Name = "panelBottom";
            panelBottom.Size = new Size(771, 36);
            panelBottom.TabIndex = 1;
            panelBottom.Visible = false;
            // 
            // toolStripSeparator3
            // 
            toolStripSeparator3.Name = "toolStripSeparator3";
            toolStripSeparator3.Size = new Size(6, 39);
            // 
            // toolStripButtonDelete
            // 
            toolStripButtonDelete.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolStripButtonDelete.Image = BELLERIA.Common.IconExManager.Delete_Image;
            toolStripButtonDelete.ImageTransparentColor = Color.Magenta;
            toolStripButtonDelete.Name = "toolStripButtonDelete";
            toolStripButtonDelete.Size = new Size(36, 36);
            toolStripButtonDelete.Text = BELLERIA.Resources.FD.GUI.Win.Objects.Resource.BUTTON_DELETE;
            toolStripButtonDelete.Click += toolStripButtonDelete_Click;
            // 
            // STDPositionObjectControlTab
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(panelSTDPosition);
            Controls.Add(panelBottom);
            Controls.Add(panelTop);
            Name = "STDPositionObjectControlTab";
            Size = new Size(771, 383);
            panelTop.ResumeLayout(false);
            panelTop.PerformLayout();
            toolStrip1.ResumeLayout(false);
            toolStrip1.PerformLayout();
            panelSTDPosition.ResumeLayout(false);
            tabControlSTDPosition.ResumeLayout(false);
            tabPageDocument.ResumeLayout(false);
            tabPageFDPosition.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
