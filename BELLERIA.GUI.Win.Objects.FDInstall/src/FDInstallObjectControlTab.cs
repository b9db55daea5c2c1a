/*
 * A tabbed editor control for one installer-definition document. Init reads the workplace
 * permissions for the document and may close the control at once. Otherwise it binds the
 * document's three row collections to three grid tabs, sets up the status control and the
 * properties page, and raises the base class's before-open and open events. Toolbar clicks for
 * close, delete, save, export and report each raise a cancellable "before" event first, and raise
 * the matching event only when nobody vetoes and the operation succeeds. Selecting a row or row
 * collection in a grid appends context action buttons after the fixed toolbar items, and
 * clearToolTip trims them back. The IViewsInfo members build column-caption dictionaries from this
 * control's own resources.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using BELLERIA.BLL.Document;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win;
using BELLERIA.GUI.Win.Common;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Objects.FDInstall;
using BELLERIA.GUI.Win.Objects.FDInstall;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.GUI.Win.Common.ObjectRights;
using BELLERIA.Common;
using MessageBox = System.Windows.Forms.MessageBox;

namespace BELLERIA.GUI.Win.Objects.FDInstall
{
public partial class FDInstallObjectControlTab: DocumentControlBase, IObjectUISubscriber, IControlLocalizable, IViewsInfo
{
    /// <summary>
    /// Resource manager for this control's type, read only by the three IViewsInfo methods; a
    /// caption key missing from the resources yields a null caption rather than an exception.
    /// </summary>
    private System.ComponentModel.ComponentResourceManager resources_local = new System.ComponentModel.ComponentResourceManager(typeof(BELLERIA.GUI.Win.Objects.FDInstall.FDInstallObjectControlTab));        
    /// <summary>
    /// Number of fixed items the designer puts on toolStrip1: eight buttons plus three separators.
    /// clearToolTip removes every item past this count, so adding or removing a designer item
    /// without updating this number would make it delete a fixed button or leave stale context
    /// actions.
    /// </summary>
    protected int toolStripItemsCount = 11;
    /// <summary>
    /// Set in Init only when the document really is an FDInstall document. The export and report
    /// handlers read it, so they depend on Init having succeeded.
    /// </summary>
    private BELLERIA.BLL.Objects.FDInstall.Document document_typed;
    /// <summary>
    /// Permissions for the current document, fetched from the workplace in Init. While it is null,
    /// Init applies no permission checks and AlignButtons changes nothing.
    /// </summary>
    BELLERIA.BLL.Document.IDocumentAllows current_wp_allows = null;
    /// <summary>
    /// Every SubScribe_/UnSubScribe_ override forwards here. Init calls initEventProcessor before
    /// SubScribe_Document so the processor has the managers and this control when the first
    /// subscription arrives.
    /// </summary>
    protected FDInstallUIEvents event_processor = new FDInstallUIEvents();

    /// <summary>
    /// Chains to the main constructor with a null manager, as the forms designer needs.
    /// </summary>
    public FDInstallObjectControlTab() : this(null)
    {
    }

    /// <summary>
    /// The manager field is assigned before InitializeComponent, which passes this.GUIObjectManager
    /// to the constructors of the three grid controls.
    /// </summary>
    public FDInstallObjectControlTab(GUIObjectManager manager)
    {
        GUIObjectManager_ = manager;
        
        this.TabbedStyle = true;

        InitializeComponent();

        // Outside the designer, a language change raised by any of the three grids relocalizes
        // this whole control and is passed on to this control's own listeners.
        if (!this.DesignMode)
        {
            this.control_FD_Inst_Build.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(control_OnLanguageChanged);
            this.control_FD_Inst_Section.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(control_OnLanguageChanged);
            this.control_FD_Inst_Common.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(control_OnLanguageChanged);
        }
    }

    /// <summary>
    /// Set to true in the constructor; nothing in this class reads it.
    /// </summary>
    public bool TabbedStyle { get; set; }

    /// <summary>
    /// Assigning a document also calls LoadDocument, so a setter call does more than store the
    /// value.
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
            LoadDocument();
        }
    }

    /// <summary>
    /// Swaps the designer images of the eight toolbar buttons for icons the workplace provides
    /// under fixed keys. A missing key or a null icon keeps the designer image, and a null manager,
    /// workplace or icon map skips the whole step. Example: if ActiveIcons holds only "closeicon",
    /// only the close button changes.
    /// </summary>
    void setIcons(IGUIManager guiManager)
    {
        if (guiManager != null && guiManager.WorkPlace != null && guiManager.WorkPlace.ActiveIcons != null)
        {
            List<KeyValuePair<string, System.Windows.Forms.ToolStripButton>> toolTips = new List<KeyValuePair<string, ToolStripButton>>();
            toolTips.Add(new KeyValuePair<string, System.Windows.Forms.ToolStripButton>("deleteicon", this.toolStripButtonDelete));
            toolTips.Add(new KeyValuePair<string, System.Windows.Forms.ToolStripButton>("reporticon", this.toolStripButtonReport));
            toolTips.Add(new KeyValuePair<string, System.Windows.Forms.ToolStripButton>("closeicon", this.toolStripButtonClose));
            toolTips.Add(new KeyValuePair<string, System.Windows.Forms.ToolStripButton>("xmlexporticon", this.toolStripButtonXMLExport));
            toolTips.Add(new KeyValuePair<string, System.Windows.Forms.ToolStripButton>("excelexporticon", this.toolStripButtonExportExcel));
            toolTips.Add(new KeyValuePair<string, System.Windows.Forms.ToolStripButton>("wordexporticon", this.toolStripButtonExportWord));
            toolTips.Add(new KeyValuePair<string, System.Windows.Forms.ToolStripButton>("propertyicon", this.toolStripButtonProperty));
            toolTips.Add(new KeyValuePair<string, System.Windows.Forms.ToolStripButton>("secureicon", this.toolStripButtonSecure));
            foreach (KeyValuePair<string, System.Windows.Forms.ToolStripButton> kvp in toolTips)
            {
                if (guiManager.WorkPlace.ActiveIcons.ContainsKey(kvp.Key))
                {
                    Icon ic = guiManager.WorkPlace.ActiveIcons[kvp.Key];
                    if (ic != null)
                    {
                        kvp.Value.Image = ic.ToBitmap();
                    }
                }
            }
        }
    }

    /// <summary>
    /// Relocalizes with the parameters a grid sent, then re-raises the event with this control as
    /// sender.
    /// </summary>
    private void control_OnLanguageChanged(object sender, LanguageChangedArgument e)
    {
        this.Localize(e.LocalizeParameters);
        (this as IControlLocalizator).Rise_OnLanguageChanged(this, e);
    }

    /// <summary>
    /// Hooked in Init to the hosting form, so closing the window raises this control's close event.
    /// </summary>
    private void ParentForm_FormClosed(object sender, FormClosedEventArgs e)
    {
        Rise_OnClose(new DocumentArgs(this.document_));
    }

    /// <summary>
    /// Lets before-close listeners veto closing the hosting window. Their Cancel value is copied
    /// straight into the form's event, and no reason text is shown on this path.
    /// </summary>
    private void ParentForm_FormClosing(object sender, FormClosingEventArgs e)
    {
        DocumentCancelArgs dca = new DocumentCancelArgs(this.document_);
        Rise_OnBeforeClose(dca);
        e.Cancel = dca.Cancel;
    }

    /// <summary>
    /// Each button's Enabled is ANDed with a permission, so this can only disable controls and
    /// never re-enable them. Delete follows AllowDelete; report and the three exports follow
    /// AllowRead; properties follows AllowWrite; rights follows AllowPermissionChange; the status
    /// control follows AllowStatusChange. The close button is never affected.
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
            documentStatusControlFDInstall.Enabled = documentStatusControlFDInstall.Enabled && current_wp_allows.AllowStatusChange;
        }
    }

    /// <summary>
    /// The two-argument overload always opens the document read-only.
    /// </summary>
    public override void Init(IGUIManager guiManager, IDocument document)
    {
        this.Init(guiManager, document, true);
    }

    /// <summary>
    /// Order matters here: icons and permissions are set up first, then the base class and the type
    /// check run, then events, child controls, localization and button alignment follow, and
    /// Rise_OnOpen comes last.
    /// </summary>
    public override void Init(IGUIManager guiManager, IDocument document, bool readOnly)
    {            
        setIcons(guiManager);
        // Permissions are looked up only when a workplace exists; with none, current_wp_allows
        // keeps its previous value, which is null on first use.
        if (guiManager.WorkPlace != null)
            current_wp_allows = guiManager.WorkPlace.GetDocumentAllows(document);

        // Without read permission the control closes itself at once and removes itself from its
        // parent before any child control is initialised.
        if (current_wp_allows != null && !current_wp_allows.AllowRead)
        {
            Rise_OnClose(new DocumentArgs(document));
            this.Parent?.Controls.Remove(this);
            return;
        }

        // Missing write permission forces read-only whatever the caller passed, and that value
        // reaches every child control below.
        if (current_wp_allows != null && !current_wp_allows.AllowWrite)
        {
            readOnly = true;
        }

        // base.Init runs before the type check. A document of any other type leaves the control
        // marked uninitialised and returns without raising open or close events.
        base.Init(guiManager, document, readOnly);
        if (!(document is BELLERIA.BLL.Objects.FDInstall.Document))
        {
            this.initialized_ = false;
            return;
        }

        document_typed = (BELLERIA.BLL.Objects.FDInstall.Document)document;

        // The event processor must be initialised before SubScribe_Document, because that override
        // only forwards to it.
        this.initEventProcessor();
        this.SubScribe_Document(this, document_);

        // Listeners may refuse the open. In that case their reason, if given, is shown as a
        // warning, the close event is raised, and the hosting form (if any) is closed before any
        // grid is initialised.
        DocumentCancelArgs dca = new DocumentCancelArgs(this.document_);
        Rise_OnBeforeOpen(dca);
        if (dca.Cancel)
        {
            if (!String.IsNullOrWhiteSpace(dca.Reason))
            {
                MessageBox.Show(dca.Reason, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            this.initialized_ = false;
            Rise_OnClose(new DocumentArgs(this.document_));
            if (this.FindForm() != null) this.FindForm().Close();
            return;
        }

        // These form handlers are attached only when the control already sits on a form at this
        // point; a control that is placed on a form later gets no form-closing hooks.
        if (this.FindForm() != null)
        {
            this.FindForm().FormClosing += new FormClosingEventHandler(ParentForm_FormClosing);
            this.FindForm().FormClosed += new FormClosedEventHandler(ParentForm_FormClosed);
        }

        // Each grid receives its own collection from the typed document, this control as owner,
        // and the effective read-only flag. All three report selections to Common_OnItemSelect,
        // which drives the context toolbar buttons.
        control_FD_Inst_Build.Init(guiManager, document_typed.FD_Inst_BuildCollection, this, readOnly, true);
        control_FD_Inst_Build.OnItemSelect += new ActiveItemHandler(Common_OnItemSelect);

        control_FD_Inst_Section.Init(guiManager, document_typed.FD_Inst_SectionCollection, this, readOnly, true);
        control_FD_Inst_Section.OnItemSelect += new ActiveItemHandler(Common_OnItemSelect);

        control_FD_Inst_Common.Init(guiManager, document_typed.FD_Inst_CommonCollection, this, readOnly, true);
        control_FD_Inst_Common.OnItemSelect += new ActiveItemHandler(Common_OnItemSelect);

        documentControlMain.Init(guiManager, document, readOnly);

        documentStatusControlFDInstall.Init(document, guiManager, readOnly);
        // Any status change closes the view (see document__OnStatusChange), so the
        // before-status-change handler first asks the close listeners whether closing is allowed.
        document_.OnBeforeStatusChange += new BELLERIA.BLL.Document.Events.DocumentStatusCancelEvent(document__OnBeforeStatusChange);
        document_.OnStatusChange += new BELLERIA.BLL.Document.Events.DocumentStatusEvent(document__OnStatusChange);

        // Only the build grid is filled here. The other two are filled by their tab Enter
        // handlers, which call ShowData(true) when the tab is shown.
        control_FD_Inst_Build.ShowData();

        Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));

        // Runs after the children and the status control are initialised, so the permission-based
        // disabling is the last change to the buttons.
        this.AlignButtons();

        if( ! this.DesignMode )
            {
            // Optional manager setting "BigTabsInDocument": null or false keeps the normal tab
            // font. True doubles the tab header font size, for example 8.25 pt becomes 16.5 pt.
            bool big_tabs = false;
            Object obj_use = manager_.CustomObject("BigTabsInDocument");
            if( obj_use != null )
                {
                if( (bool)obj_use == true )
                    big_tabs = true;
                }

            Font font_1 = null;
            Font font_2 = null;
            Font font_3 = null;
            if( big_tabs )
                {
                // The grids' current fonts are captured before the tab control's font changes and
                // assigned back afterwards, because WinForms children without their own font take
                // the parent's, and the grids would otherwise grow too.
                font_1 = control_FD_Inst_Build.Font;
                font_2 = control_FD_Inst_Section.Font;
                font_3 = control_FD_Inst_Common.Font;
                
                tabControlFDInstall.Font = new Font( tabControlFDInstall.Font.FontFamily, tabControlFDInstall.Font.Size * 2, tabControlFDInstall.Font.Style ); 

                control_FD_Inst_Build.Font = font_1;
                control_FD_Inst_Section.Font = font_2;
                control_FD_Inst_Common.Font = font_3;
                }
            }

        // Raised only after every child, handler and font is in place.
        Rise_OnOpen(new DocumentArgs(this.document_));
    }

    /// <summary>
    /// A change that is already cancelled and not closing is left alone. Otherwise the close
    /// listeners are asked, and a veto (with its reason, if any) cancels the status change.
    /// Example: Cancel=true with Close=true still asks the listeners; Cancel=true with Close=false
    /// returns at once.
    /// </summary>
    private void document__OnBeforeStatusChange(object sender, DocumentStatusCancelArgs e)
    {
        if (e.Cancel && !e.Close)
            return;
        DocumentCancelArgs dca = new DocumentCancelArgs(this.document_);
        base.Rise_OnBeforeClose(dca);
        if (dca.Cancel)
        {
            if (!String.IsNullOrWhiteSpace(dca.Reason))
            {
                MessageBox.Show(dca.Reason);
            }
            e.Cancel = true;
        }
    }

    /// <summary>
    /// Reached after a status change that document__OnBeforeStatusChange let through; the view
    /// always reports itself closed.
    /// </summary>
    private void document__OnStatusChange(object sender, DocumentStatusArgs e)
    {
        Rise_OnClose(new DocumentArgs(this.document_));
    }

    /// <summary>
    /// Dispatches a grid selection by kind. Row and row-collection selections rebuild the context
    /// buttons and then call DoEvents, which handles pending window messages before returning. Any
    /// other kind just removes the context buttons, and document-control selections go to
    /// SetDocumentControl, whose body is empty.
    /// </summary>
    protected void Common_OnItemSelect(object sender, ActiveItemArgument e)
    {
        switch (e.ActionType)
        {
            case ActiveItemArgument.ActiveItemType.IDocumentControl:
                this.SetDocumentControl();
                break;
            case ActiveItemArgument.ActiveItemType.IRowCollectionControl:
                IRowCollectionControl irc = (IRowCollectionControl)e.ActionObject;
                this.SetRowCollection(irc);
                System.Windows.Forms.Application.DoEvents();
                break;
            case ActiveItemArgument.ActiveItemType.IRowControl:
                IRowControl ir = (IRowControl)e.ActionObject;
                this.SetRow(ir);
                System.Windows.Forms.Application.DoEvents();
                break;
            default:
                this.clearToolTip();
                break;
        }
    }
    /// <summary>
    /// Manages row-level context buttons. A null row clears them and forgets the last row. A real
    /// row drops any collection buttons, and adds buttons only when its type name differs from the
    /// previous row's. Example: selecting two FD_Inst_Section rows in turn adds the buttons once;
    /// then selecting an FD_Inst_Common row clears them and adds that type's buttons.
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

        // Row and collection buttons never coexist: selecting a row discards whatever a collection
        // selection added.
        if (last_row_collection != null) this.clearToolTip();
        last_row_collection = null;
        last_row_collection_control = null;

        if (last_row != null)
            if (last_row.TypeName != row_control.Row.TypeName)
            {
                this.clearToolTip();
                last_row_collection = null;
            }

        // With no row actions registered, the method returns here, before last_row and
        // last_row_control are recorded.
        if (action_row.Count <= 0)
            return;

        if (
            ((action_row.ContainsKey(row_control.Row.TypeName)) &&
            ((last_row == null) || ((last_row != null) && (last_row.TypeName != row_control.Row.TypeName))))
            )
        {
            foreach (IGUIRowAction action in action_row[row_control.Row.TypeName])
            {
                ToolStripItem item = toolStrip1.Items.Add(action.Name, action.GetIcon());
                item.ToolTipText = action.Caption;
                item.DisplayStyle = ToolStripItemDisplayStyle.Image;
                item.Tag = action;
                item.Click += new EventHandler(rowAction_item_Click);
                // Visibility is checked against the row selected when the button is created.
                // Reselecting another row of the same type keeps the existing buttons without
                // checking IsActivate again.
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
    /// Runs the document action stored in the clicked item's Tag inline (DialogStyle false) against
    /// the whole document. If the action then asks to close, it goes through the normal close
    /// button path, so before-close listeners can still veto.
    /// </summary>
    private void documentAction_item_Click(object sender, EventArgs e)
    {
        ToolStripItem item = (ToolStripItem)sender;
        IGUIDocumentAction action = (IGUIDocumentAction)item.Tag;
        if (action == null)
            return;

        action.DialogStyle = false;
        action.Init(this.guiManager_, this.manager_, this.Document, this, this.readOnly_);
        action.RunAction();
        if (action.CloseEvent)
        {
            toolStripButtonClose_Click(this, new EventArgs());
        }
    }
    /// <summary>
    /// Same pattern as the document action, but scoped to the last selected row collection and its
    /// control; passes null for the argument between them.
    /// </summary>
    private void rowCollectionAction_item_Click(object sender, EventArgs e)
    {
        ToolStripItem item = (ToolStripItem)sender;
        IGUIRowCollectionAction action = (IGUIRowCollectionAction)item.Tag;
        if (action == null)
            return;

        action.DialogStyle = false;
        action.Init(this.guiManager_, this.manager_, last_row_collection, null, last_row_collection_control, readOnly_);
        action.RunAction();
        if (action.CloseEvent)
        {
            toolStripButtonClose_Click(this, new EventArgs());
        }
    }
    /// <summary>
    /// Runs the row action stored in the Tag against the row and row control recorded by SetRow,
    /// then closes through the close button path if the action asks for it.
    /// </summary>
    private void rowAction_item_Click(object sender, EventArgs e)
    {
        ToolStripItem item = (ToolStripItem)sender;
        IGUIRowAction action = (IGUIRowAction)item.Tag;
        if (action == null)
            return;
        action.DialogStyle = false;
        action.Init(this.guiManager_, this.manager_, last_row, last_row_control, readOnly_);
        action.RunAction();
        if (action.CloseEvent)
        {
            toolStripButtonClose_Click(this, new EventArgs());
        }
    }
    /// <summary>
    /// Removes items from the end until only the fixed items remain. Example: with 11 fixed items
    /// and 3 context buttons, the items at indexes 13, 12 and 11 are removed in that order. Only
    /// row-action click handlers are explicitly detached before removal.
    /// </summary>
    private void clearToolTip()
    {
        while (toolStrip1.Items.Count > this.toolStripItemsCount)
        {
            ToolStripItem item = toolStrip1.Items[toolStrip1.Items.Count - 1];
            if (item.Tag is IGUIRowAction)
            {
                item.Click -= new EventHandler(rowAction_item_Click);
            }
            toolStrip1.Items.Remove(item);
        }
    }

    /// <summary>
    /// Collection-level counterpart of SetRow. A null control clears the buttons and forgets both
    /// selections. Reselecting the same collection (by Equals) returns early and keeps its buttons.
    /// A different collection, or a prior row selection, clears the old buttons first. Lookup uses
    /// the control's TypeName, while SetRow uses the row's TypeName.
    /// </summary>
    private void SetRowCollection(IRowCollectionControl row_collection_control)
    {
        if (row_collection_control == null)
        {
            this.clearToolTip();
            last_row_collection = null;
            last_row = null;
            return;
        }

        if (last_row_collection != null)
        {
            if (!last_row_collection.Equals(row_collection_control.RowCollection))
            {
                this.clearToolTip();
                last_row_collection = null;
            }
            else
                return;
        }
        if (last_row != null) this.clearToolTip();
        last_row = null;
        last_row_collection = row_collection_control.RowCollection;
        last_row_collection_control = row_collection_control;

        if (action_rowcollection.Count <= 0)
            return;
        if (action_rowcollection.ContainsKey(row_collection_control.TypeName))
        {
            foreach (IGUIRowCollectionAction action in action_rowcollection[row_collection_control.TypeName])
            {
                ToolStripItem item = toolStrip1.Items.Add(action.Name, action.GetIcon());
                item.ToolTipText = action.Caption;
                item.DisplayStyle = ToolStripItemDisplayStyle.Image;
                item.Tag = action;
                item.Click += new EventHandler(rowCollectionAction_item_Click);
                if (!action.IsActivate(row_collection_control.RowCollection, row_collection_control))
                {
                    item.Visible = false;
                }
            }
        }
    }

    private void SetDocumentControl()
    {
    }

    // FD_Inst_Build grid actions
    private void tabPageFD_Inst_Build_Enter(object sender, EventArgs e)
    {
        // Both calls pass null, so entering a tab removes every context button and forgets the
        // previous selection before the tab's grid is shown.
        SetRow(null);
        SetRowCollection(null);
        control_FD_Inst_Build.ShowData(true);
    }
    // FD_Inst_Section grid actions
    private void tabPageFD_Inst_Section_Enter(object sender, EventArgs e)
    {
        SetRow(null);
        SetRowCollection(null);
        control_FD_Inst_Section.ShowData(true);
    }
    // Common_Part grid actions
    private void tabPageFD_Inst_Common_Enter(object sender, EventArgs e)
    {
        SetRow(null);
        SetRowCollection(null);
        control_FD_Inst_Common.ShowData(true);
    }

    /// <summary>
    /// Save requested from the properties page. When nobody vetoes, SaveDocumentDefinition must
    /// return true for the save event to be raised; a false return is silent.
    /// </summary>
    private void documentControlMain_OnSave(object sender, CancelEventArgs e)
    {
        DocumentCancelArgs dca = new DocumentCancelArgs(this.document_);
        base.Rise_OnBeforeSave(dca);
        // A cancel stops the save; a cancel with a reason text shows it first.
        if (dca.Cancel)
        {
            if (!String.IsNullOrWhiteSpace(dca.Reason))
            {
                MessageBox.Show(dca.Reason);
            }
            return;
        }

        if (document_.SaveDocumentDefinition())
            Rise_OnSave(new DocumentArgs(this.document_));
    }

    private void toolStripButtonDelete_Click( object sender, EventArgs e )
        {
        DocumentCancelArgs dca = new DocumentCancelArgs( this.document_ );
        base.Rise_OnBeforeDelete( dca );
        // As with saving, a veto stops deletion before the user is asked to confirm, showing its
        // reason if it gives one.
        if( dca.Cancel )
            {
            if( !String.IsNullOrWhiteSpace( dca.Reason ) )
                {
                MessageBox.Show( dca.Reason );
                }
            return;
            }

        // The confirmation text is the MESSAGE_DELETE resource formatted with the document summary
        // as {0}. Answering No stops here, after the before-delete listeners have already agreed.
        if( MessageBox.Show( string.Format( BELLERIA.Resources.FD.GUI.Win.Objects.Resource.MESSAGE_DELETE, this.document_.Summary ), BELLERIA.Resources.FD.GUI.Win.Objects.Resource.CAPTION_DELETE, MessageBoxButtons.YesNo ) == DialogResult.No)
            return;

        // Deletes by type name and document ID through the manager, and raises the delete event
        // only on success. This method does not close the view itself.
        if( manager_.DocumentDelete( document_.TypeName, document_.DocumentID ) )
            Rise_OnDelete( new DocumentArgs( this.document_ ) );
        }

    /// <summary>
    /// Shared close path, also used when an action asks to close. The close event is raised only
    /// when no before-close listener cancels.
    /// </summary>
    private void toolStripButtonClose_Click(object sender, EventArgs e)
    {
        DocumentCancelArgs dca = new DocumentCancelArgs(this.document_);
        Rise_OnBeforeClose(dca);
        // A cancel keeps the view open, with or without a reason.
        if (dca.Cancel)
        {
            if (!String.IsNullOrWhiteSpace(dca.Reason))
            {
                MessageBox.Show(dca.Reason);
            }
            return;
        }

        Rise_OnClose(new DocumentArgs(this.document_));
    }

    /// <summary>
    /// CheckOnClick has already flipped Checked by the time Click fires. Checked inserts the
    /// properties page as the first tab and selects it; unchecked removes it. The designer never
    /// adds that page to the tab control, so it stays hidden until the first check.
    /// </summary>
    private void toolStripButtonProperty_Click(object sender, EventArgs e)
    {
        if (toolStripButtonProperty.Checked)
        {
            tabControlFDInstall.TabPages.Insert(0, tabPageDocument);
            tabControlFDInstall.SelectedIndex = 0;
        }
        else
        {
            tabControlFDInstall.TabPages.Remove(tabPageDocument);
        }
    }

    /// <summary>
    /// The suggested file name is the document type name, an underscore, the document ID and
    /// ".xml"; for type name T and ID 42 that is "T_42.xml". Cancelling the dialog writes nothing.
    /// </summary>
    private void toolStripButtonXMLExport_Click(object sender, EventArgs e)
    {
        saveFileDialogMain.AddExtension = true;
        saveFileDialogMain.DefaultExt = "xml";
        saveFileDialogMain.Filter = BELLERIA.Resources.FD.GUI.Win.Objects.Resource.CAPTION_XML_FILES + " (*.xml)|*.xml";
        saveFileDialogMain.CreatePrompt = false;
        saveFileDialogMain.OverwritePrompt = true;
        saveFileDialogMain.CheckPathExists = true;
        saveFileDialogMain.FileName = this.Document.TypeName + "_" + this.Document.DocumentID.ToString() + ".xml";

        if (saveFileDialogMain.ShowDialog() != DialogResult.OK)
            return;
        // LoadAll on the base document runs before SaveXML. Any exception from either call is
        // shown as a message box instead of being propagated.
        try
        {
            ((BELLERIA.BLL.Document.Document)document_typed).LoadAll();
            this.Document.SaveXML(saveFileDialogMain.FileName);
        }
        catch (Exception ex)
        {
            MessageBox.Show(ex.Message);
        }
    }

    /// <summary>
    /// Renders the FDInstall report definition to the "Excel" format of the local report and writes
    /// the bytes to the chosen file. The file name starts empty, so the user must type one.
    /// </summary>
    private void toolStripButtonExportExcel_Click(object sender, EventArgs e)
    {
        saveFileDialogMain.AddExtension = true;
        saveFileDialogMain.DefaultExt = "xls";
        saveFileDialogMain.Filter = BELLERIA.Resources.FD.GUI.Win.Objects.Resource.CAPTION_EXCEL_FILES + " (*.xls)|*.xls"; ;
        saveFileDialogMain.CreatePrompt = false;
        saveFileDialogMain.OverwritePrompt = true;
        saveFileDialogMain.CheckPathExists = true;
        saveFileDialogMain.FileName = "";
        if (saveFileDialogMain.ShowDialog() != DialogResult.OK)
            return;

        try
        {
            // The report gets this document, the name of an embedded report definition, the
            // dataset name "DSFDInstall", and a one-item list holding this document as its data.
            Report report = new Report();

            List<BELLERIA.BLL.Objects.FDInstall.Document> _documents = new List<BELLERIA.BLL.Objects.FDInstall.Document>();
            ((BELLERIA.BLL.Document.Document)document_typed).LoadAll();

            _documents.Add(document_typed);
            report.Init(document_typed, "FD.GUI.Win.Objects.FDInstall.Report.FDInstallReport.rdlc", "DSFDInstall", _documents);

            FileStream stream;

            byte[] bytes = report.ReportViewer.LocalReport.Render("Excel");
            MemoryStream ms = new MemoryStream(bytes);
            stream = File.Create(saveFileDialogMain.FileName);
            ms.WriteTo(stream);
            stream.Close();
            ms.Close();

            // The saved file is opened through the shell. A failure to launch it is ignored,
            // because the export itself has already succeeded.
            Process p = new Process();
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
        catch (Exception ex)
        {
            MessageBox.Show(ex.Message);
        }
    }

    /// <summary>
    /// Same flow as the Excel export with the "Word" format. The bytes are copied into a stream
    /// sized to fit and rewound; MemoryStream.WriteTo writes the whole buffer whatever the
    /// position.
    /// </summary>
    private void toolStripButtonExportWord_Click(object sender, EventArgs e)
    {
        saveFileDialogMain.AddExtension = true;
        saveFileDialogMain.DefaultExt = "doc";
        saveFileDialogMain.Filter = BELLERIA.Resources.FD.GUI.Win.Objects.Resource.CAPTION_WORD_FILES + " (*.doc)|*.doc"; ;
        saveFileDialogMain.CreatePrompt = false;
        saveFileDialogMain.OverwritePrompt = true;
        saveFileDialogMain.CheckPathExists = true;
        saveFileDialogMain.FileName = "";
        if (saveFileDialogMain.ShowDialog() != DialogResult.OK)
            return;

        try
        {

            Report report = new Report();

            List<BELLERIA.BLL.Objects.FDInstall.Document> _documents = new List<BELLERIA.BLL.Objects.FDInstall.Document>();
            ((BELLERIA.BLL.Document.Document)document_typed).LoadAll();

            _documents.Add(document_typed);
            report.Init(document_typed, "FD.GUI.Win.Objects.FDInstall.Report.FDInstallReport.rdlc", "DSFDInstall", _documents);

            FileStream stream;

            byte[] bytes = report.ReportViewer.LocalReport.Render("Word");

            MemoryStream ms = new MemoryStream(bytes.Length);
            ms.Write(bytes, 0, bytes.Length);
            stream = File.Create(saveFileDialogMain.FileName);
            ms.Position = 0;
            ms.WriteTo(stream);
            stream.Close();
            ms.Close();

            Process p = new Process();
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
        catch (Exception ex)
        {
            MessageBox.Show(ex.Message);
        }
    }

    /// <summary>
    /// Builds the same report as the exports, with the same definition and dataset, and shows it in
    /// its own modal dialog. Unlike the exports, there is no try/catch here.
    /// </summary>
    private void toolStripButtonReport_Click(object sender, EventArgs e)
    {
        Report report = new Report();

        List<BELLERIA.BLL.Objects.FDInstall.Document> _documents = new List<BELLERIA.BLL.Objects.FDInstall.Document>();
        ((BELLERIA.BLL.Document.Document)document_typed).LoadAll();

        _documents.Add(document_typed);
        report.Init(document_typed, "FD.GUI.Win.Objects.FDInstall.Report.FDInstallReport.rdlc", "DSFDInstall", _documents);
        report.ShowDialog();
    }

    /// <summary>
    /// The rights designer opens only when the document's Permissions.ACL flag is true; otherwise
    /// the click does nothing. It receives the document, the hosting form and the type name.
    /// </summary>
    private void toolStripButtonSecure_Click(object sender, EventArgs e)
    {
        if (this.document_.Permissions.ACL)
        {
            FormDesignerProvider rights = new FormDesignerProvider(this.document_, this.FindForm(), this.document_.TypeName);
            rights.Run();
        }
    }

    /// <summary>
    /// Maps five part names to their row controls; FD_Inst_Build_Sec and FD_Inst_Sec_Files have no
    /// tab of their own in this control. Any other name falls back to the base class, which may
    /// return null. Every call hooks a new language handler onto the returned control.
    /// </summary>
    public override IRowControl GetPieceRowControl(string name)
    {
        IRowControl r = null;
        switch (name)
        {
             case "FD_Inst_Build":
                r = new FD_Inst_BuildRowControl();
                break;            
             case "FD_Inst_Build_Sec":
                r = new FD_Inst_Build_SecRowControl();
                break;            
             case "FD_Inst_Section":
                r = new FD_Inst_SectionRowControl();
                break;            
             case "FD_Inst_Sec_Files":
                r = new FD_Inst_Sec_FilesRowControl();
                break;            
             case "FD_Inst_Common":
                r = new FD_Inst_CommonRowControl();
                break;            
        }
        if (r == null)
        {
            r = base.GetPieceRowControl(name);
        }

        if( r is IControlLocalizator )
            (r as IControlLocalizator).OnLanguageChanged += new LanguageChanged(result_OnLanguageChanged);

        return r;
    }

    /// <summary>
    /// Language changes raised inside row controls are handled like grid changes: relocalize, then
    /// re-raise with this control as sender.
    /// </summary>
    private void result_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
    {
        this.Localize(e.LocalizeParameters);
        (this as IControlLocalizator).Rise_OnLanguageChanged(this, e);
    }

    /// <summary>
    /// Hands the event processor the document manager, the GUI manager and this control; it has to
    /// run before any of the forwarding methods below is used.
    /// </summary>
    protected void initEventProcessor()
    {
        event_processor.Init( manager_, guiManager_, this );
    }

    /// <summary>
    /// This and the following subscription overrides do nothing themselves; each passes its
    /// arguments unchanged to the event processor.
    /// </summary>
    public override void SubScribe_Document(IDocumentControl documentControl, IDocument document)
    {        
        event_processor.SubScribe_Document( documentControl, document );
    }

    public override void UnSubScribe_Document(IDocumentControl documentControl, IDocument document)
    {
        event_processor.UnSubScribe_Document( documentControl, document );
    }

    public override void SubScribe_Field(IRow row, IFieldControl fieldControl, IField field)
    {        
        event_processor.SubScribe_Field( row, fieldControl, field );
    }

    public override void SubScribe_RowCollectionControl(IRowCollection rowCollection, IRowCollectionControl rowControl)
    {        
        event_processor.SubScribe_RowCollectionControl( rowCollection, rowControl );
    }

    public override void SubScribe_RowControl(IRow row, IRowControl rowControl)
    {        
        event_processor.SubScribe_RowControl( row, rowControl );
    }

    public override void UnSubScribe_Field(IRow row, IFieldControl fieldControl, IField field)
    {        
        event_processor.UnSubScribe_Field( row, fieldControl, field );
    }

    public override void UnSubScribe_RowCollectionControl(IRowCollection rowCollection, IRowCollectionControl rowControl)
    {        
        event_processor.UnSubScribe_RowCollectionControl( rowCollection, rowControl );
    }

    public override void UnSubScribe_RowControl(IRow row, IRowControl rowControl)
    {        
        event_processor.UnSubScribe_RowControl( row, rowControl );
    }    

    /// <summary>
    /// Interface text is rebuilt only when LocalizeInterface is set; the three grids, the status
    /// control and the properties page are localized on every call.
    /// </summary>
    protected override void doLocalize(LocalizeParameters localizeParameters)
    {
        if (localizeParameters.LocalizeInterface)
        {
            // The type caption map is cleared first and refilled only for the cultures "en-US" and
            // "ru-RU", which both receive the same five keys. Under any other culture the map
            // stays empty.
            typeNameCaption_.Clear();
            if (System.Windows.Forms.Application.CurrentCulture.Name == "en-US")                   
            {
            typeNameCaption_.Add("FD_Inst_Build", BELLERIA.Common.SystemUtils.StringFromBase64String("0KHQsdC+0YDQutC4"));
            typeNameCaption_.Add("FD_Inst_Build_Sec", BELLERIA.Common.SystemUtils.StringFromBase64String("0KHQtdC60YbQuNC4"));
            typeNameCaption_.Add("FD_Inst_Section", BELLERIA.Common.SystemUtils.StringFromBase64String("0KHQtdC60YbQuNC4"));
            typeNameCaption_.Add("FD_Inst_Sec_Files", BELLERIA.Common.SystemUtils.StringFromBase64String("0KTQsNC50LvRiyDRgdC10LrRhtC40Lg="));
            typeNameCaption_.Add("FD_Inst_Common", BELLERIA.Common.SystemUtils.StringFromBase64String("0J/QvtC70YzQt9C+0LLQsNGC0LXQu9GM0YHQutC40LUg0YHQutGA0LjQv9GC0Ys="));
            }
            if (System.Windows.Forms.Application.CurrentCulture.Name == "ru-RU")
            {
            typeNameCaption_.Add("FD_Inst_Build", BELLERIA.Common.SystemUtils.StringFromBase64String("0KHQsdC+0YDQutC4"));
            typeNameCaption_.Add("FD_Inst_Build_Sec", BELLERIA.Common.SystemUtils.StringFromBase64String("0KHQtdC60YbQuNC4"));
            typeNameCaption_.Add("FD_Inst_Section", BELLERIA.Common.SystemUtils.StringFromBase64String("0KHQtdC60YbQuNC4"));
            typeNameCaption_.Add("FD_Inst_Sec_Files", BELLERIA.Common.SystemUtils.StringFromBase64String("0KTQsNC50LvRiyDRgdC10LrRhtC40Lg="));
            typeNameCaption_.Add("FD_Inst_Common", BELLERIA.Common.SystemUtils.StringFromBase64String("0J/QvtC70YzQt9C+0LLQsNGC0LXQu9GM0YHQutC40LUg0YHQutGA0LjQv9GC0Ys="));
            }

            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FDInstallObjectControlTab));

            documentStatusControlFDInstall.StatusControlResource = resources;

            // ApplyResources overwrites each listed component's properties with the values stored
            // for it in this control's resources for the current UI culture, replacing the
            // designer texts.
            resources.ApplyResources(this.tabPageFD_Inst_Build, "tabPageFD_Inst_Build");
            resources.ApplyResources(this.tabPageFD_Inst_Section, "tabPageFD_Inst_Section");
            resources.ApplyResources(this.tabPageFD_Inst_Common, "tabPageFD_Inst_Common");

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
            // The form caption resource "$this.Text" is used as a format string with the document
            // summary as {0}; when it is blank, the caption is the bare summary. Any exception in
            // this step is swallowed.
            try
            {
                Form frm = this.FindForm();
                if (frm != null)
                {
                    string frm_caption = resources.GetString("$this.Text");
                    if (!String.IsNullOrWhiteSpace(frm_caption)) frm.Text = string.Format(frm_caption, this.Document.Summary);
                    else frm.Text = this.Document.Summary;
                }
            }
            catch
            {
            }

        }
        ((IControlLocalizable)documentStatusControlFDInstall).Localize(localizeParameters);
        documentControlMain.Localize(localizeParameters);

        control_FD_Inst_Build.Localize(localizeParameters);
        control_FD_Inst_Section.Localize(localizeParameters);
        control_FD_Inst_Common.Localize(localizeParameters);
    }

    /// <summary>
    /// Every view gets six shared document and row columns. "viewFD_Inst_Build" adds eight more,
    /// for fourteen in total; any other view name returns only the six. StringDictionary keys are
    /// case-insensitive and Add throws on a repeated key, so a view's extra keys must not repeat
    /// the shared ones.
    /// </summary>
    StringDictionary IViewsInfo.GetViewColumns(string ViewName)
    {
        System.Collections.Specialized.StringDictionary res = new System.Collections.Specialized.StringDictionary();

        res.Add("Document_Name", resources_local.GetString("ROWVIEW.DOCUMENT_NAME"));
        res.Add("Document_Description", resources_local.GetString("ROWVIEW.DOCUMENT_DESCRIPTION"));
        res.Add("Document_StatusName", resources_local.GetString("ROWVIEW.DOCUMENT_STATUS_NAME"));
        res.Add("Row_Description", resources_local.GetString("ROWVIEW.ROW_BRIEF_PRIMARY"));
        res.Add("Created", resources_local.GetString("ROWVIEW.ROW_CREATED"));
        res.Add("Changed", resources_local.GetString("ROWVIEW.ROW_CHANGED"));

        switch (ViewName)
        {
        case "viewFD_Inst_Build":
            res.Add("InstallDir", resources_local.GetString("viewFD_Inst_Build.ViewColumnCaption.InstallDir"));
            res.Add("LicensFilePath", resources_local.GetString("viewFD_Inst_Build.ViewColumnCaption.LicensFilePath"));
            res.Add("ShortCutDir", resources_local.GetString("viewFD_Inst_Build.ViewColumnCaption.ShortCutDir"));
            res.Add("PRODUCT_NAME", resources_local.GetString("viewFD_Inst_Build.ViewColumnCaption.PRODUCT_NAME"));
            res.Add("PRODUCT_WEB_SITE", resources_local.GetString("viewFD_Inst_Build.ViewColumnCaption.PRODUCT_WEB_SITE"));
            res.Add("PRODUCT_PUBLISHER", resources_local.GetString("viewFD_Inst_Build.ViewColumnCaption.PRODUCT_PUBLISHER"));
            res.Add("MainFileRef", resources_local.GetString("viewFD_Inst_Build.ViewColumnCaption.MainFileRef"));
            res.Add("PRODUCT_VERSION", resources_local.GetString("viewFD_Inst_Build.ViewColumnCaption.PRODUCT_VERSION"));
            break;
        }

        return res;
    }

    /// <summary>
    /// Eleven shared columns, plus part-specific columns: FD_Inst_Build adds 8 (19 in total),
    /// FD_Inst_Build_Sec 4 (15), FD_Inst_Section 8 (19), FD_Inst_Sec_Files 15 (26), and
    /// FD_Inst_Common 3 (14). An unknown part name returns only the eleven.
    /// </summary>
    StringDictionary IViewsInfo.GetDefaultColumns(string PartName)
    {
        System.Collections.Specialized.StringDictionary res = new System.Collections.Specialized.StringDictionary();

        res.Add("DocumentID", resources_local.GetString("ROWVIEW.DOCUMENT_ID"));
        res.Add("Document_TypeName", resources_local.GetString("ROWVIEW.DOCUMENT_TYPENAME"));
        res.Add("Document_Name", resources_local.GetString("ROWVIEW.DOCUMENT_NAME"));
        res.Add("Document_Description", resources_local.GetString("ROWVIEW.DOCUMENT_DESCRIPTION"));
        res.Add("Document_StatusName", resources_local.GetString("ROWVIEW.DOCUMENT_STATUS_NAME"));
        res.Add("Document_StatusID", resources_local.GetString("ROWVIEW.DOCUMENT_STATUSID"));
        res.Add("RowID", resources_local.GetString("ROWVIEW.ROW_ID_PRIMARY"));
        res.Add("Row_TypeName", resources_local.GetString("ROWVIEW.ROW_TYPENAME_PRIMARY"));
        res.Add("Row_Description", resources_local.GetString("ROWVIEW.ROW_BRIEF_PRIMARY"));
        res.Add("Created", resources_local.GetString("ROWVIEW.ROW_CREATED"));
        res.Add("Changed", resources_local.GetString("ROWVIEW.ROW_CHANGED"));

        switch (PartName)
        {
        case "FD_Inst_Build":
            res.Add("InstallDir", resources_local.GetString("viewFD_Inst_Build.ViewColumnCaption.InstallDir"));
            res.Add("LicensFilePath", resources_local.GetString("viewFD_Inst_Build.ViewColumnCaption.LicensFilePath"));
            res.Add("ShortCutDir", resources_local.GetString("viewFD_Inst_Build.ViewColumnCaption.ShortCutDir"));
            res.Add("PRODUCT_NAME", resources_local.GetString("viewFD_Inst_Build.ViewColumnCaption.PRODUCT_NAME"));
            res.Add("PRODUCT_WEB_SITE", resources_local.GetString("viewFD_Inst_Build.ViewColumnCaption.PRODUCT_WEB_SITE"));
            res.Add("PRODUCT_PUBLISHER", resources_local.GetString("viewFD_Inst_Build.ViewColumnCaption.PRODUCT_PUBLISHER"));
            res.Add("MainFileRef", resources_local.GetString("viewFD_Inst_Build.ViewColumnCaption.MainFileRef"));
            res.Add("PRODUCT_VERSION", resources_local.GetString("viewFD_Inst_Build.ViewColumnCaption.PRODUCT_VERSION"));
            break;
        case "FD_Inst_Build_Sec":
            res.Add("SEQ", resources_local.GetString("FD_Inst_Build_Sec_DefView.ViewColumnCaption.SEQ"));
            res.Add("TheSection", resources_local.GetString("FD_Inst_Build_Sec_DefView.ViewColumnCaption.TheSection"));
            res.Add("IsRewriteSectionDesc", resources_local.GetString("FD_Inst_Build_Sec_DefView.ViewColumnCaption.IsRewriteSectionDesc"));
            res.Add("TheDescription", resources_local.GetString("FD_Inst_Build_Sec_DefView.ViewColumnCaption.TheDescription"));
            break;
        case "FD_Inst_Section":
            res.Add("TheName", resources_local.GetString("FD_Inst_Section_DefView.ViewColumnCaption.TheName"));
            res.Add("IsNotDeletable", resources_local.GetString("FD_Inst_Section_DefView.ViewColumnCaption.IsNotDeletable"));
            res.Add("IsVisible", resources_local.GetString("FD_Inst_Section_DefView.ViewColumnCaption.IsVisible"));
            res.Add("TheTargetPlatform", resources_local.GetString("FD_Inst_Section_DefView.ViewColumnCaption.TheTargetPlatform"));
            res.Add("TheDescription", resources_local.GetString("FD_Inst_Section_DefView.ViewColumnCaption.TheDescription"));
            res.Add("CustomSectionUnInstall", resources_local.GetString("FD_Inst_Section_DefView.ViewColumnCaption.CustomSectionUnInstall"));
            res.Add("IsCustomSection", resources_local.GetString("FD_Inst_Section_DefView.ViewColumnCaption.IsCustomSection"));
            res.Add("CustomSectionInstall", resources_local.GetString("FD_Inst_Section_DefView.ViewColumnCaption.CustomSectionInstall"));
            break;
        case "FD_Inst_Sec_Files":
            res.Add("IsCustomScript", resources_local.GetString("FD_Inst_Sec_Files_DefView.ViewColumnCaption.IsCustomScript"));
            res.Add("CustomScriptUnInstall", resources_local.GetString("FD_Inst_Sec_Files_DefView.ViewColumnCaption.CustomScriptUnInstall"));
            res.Add("SEQ", resources_local.GetString("FD_Inst_Sec_Files_DefView.ViewColumnCaption.SEQ"));
            res.Add("ShortcutName", resources_local.GetString("FD_Inst_Sec_Files_DefView.ViewColumnCaption.ShortcutName"));
            res.Add("SysstemObject", resources_local.GetString("FD_Inst_Sec_Files_DefView.ViewColumnCaption.SysstemObject"));
            res.Add("HaveToRun", resources_local.GetString("FD_Inst_Sec_Files_DefView.ViewColumnCaption.HaveToRun"));
            res.Add("CommanLineParams", resources_local.GetString("FD_Inst_Sec_Files_DefView.ViewColumnCaption.CommanLineParams"));
            res.Add("HaveToRunDeinst", resources_local.GetString("FD_Inst_Sec_Files_DefView.ViewColumnCaption.HaveToRunDeinst"));
            res.Add("DeinstallComandParam", resources_local.GetString("FD_Inst_Sec_Files_DefView.ViewColumnCaption.DeinstallComandParam"));
            res.Add("CustomScriptInstall", resources_local.GetString("FD_Inst_Sec_Files_DefView.ViewColumnCaption.CustomScriptInstall"));
            res.Add("IsShortcut", resources_local.GetString("FD_Inst_Sec_Files_DefView.ViewColumnCaption.IsShortcut"));
            res.Add("TheSource", resources_local.GetString("FD_Inst_Sec_Files_DefView.ViewColumnCaption.TheSource"));
            res.Add("DefaultInterface", resources_local.GetString("FD_Inst_Sec_Files_DefView.ViewColumnCaption.DefaultInterface"));
            res.Add("ShortCutInfo", resources_local.GetString("FD_Inst_Sec_Files_DefView.ViewColumnCaption.ShortCutInfo"));
            res.Add("SubDir", resources_local.GetString("FD_Inst_Sec_Files_DefView.ViewColumnCaption.SubDir"));
            break;
        case "FD_Inst_Common":
            res.Add("SEQ", resources_local.GetString("FD_Inst_Common_DefView.ViewColumnCaption.SEQ"));
            res.Add("IsDeinstallUSE", resources_local.GetString("FD_Inst_Common_DefView.ViewColumnCaption.IsDeinstallUSE"));
            res.Add("TheName", resources_local.GetString("FD_Inst_Common_DefView.ViewColumnCaption.TheName"));
            break;
        }
        return res;
    }


    /// <summary>
    /// The document-level view always has the same nineteen columns: the eleven shared ones plus
    /// the eight build fields. The build captions are read under keys prefixed "DOCUMENTVIEW.",
    /// which are separate from the keys the part views use.
    /// </summary>
    StringDictionary IViewsInfo.GetDocumentViewColumns()
    {
        System.Collections.Specialized.StringDictionary res = new System.Collections.Specialized.StringDictionary();

        res.Add("DocumentID", resources_local.GetString("ROWVIEW.DOCUMENT_ID"));
        res.Add("Document_TypeName", resources_local.GetString("ROWVIEW.DOCUMENT_TYPENAME"));
        res.Add("Document_Name", resources_local.GetString("ROWVIEW.DOCUMENT_NAME"));
        res.Add("Document_Description", resources_local.GetString("ROWVIEW.DOCUMENT_DESCRIPTION"));
        res.Add("Document_StatusName", resources_local.GetString("ROWVIEW.DOCUMENT_STATUS_NAME"));
        res.Add("Document_StatusID", resources_local.GetString("ROWVIEW.DOCUMENT_STATUSID"));
        res.Add("RowID", resources_local.GetString("ROWVIEW.ROW_ID_PRIMARY"));
        res.Add("Row_TypeName", resources_local.GetString("ROWVIEW.ROW_TYPENAME_PRIMARY"));
        res.Add("Row_Description", resources_local.GetString("ROWVIEW.ROW_BRIEF_PRIMARY"));
        res.Add("Created", resources_local.GetString("ROWVIEW.ROW_CREATED"));
        res.Add("Changed", resources_local.GetString("ROWVIEW.ROW_CHANGED"));

        res.Add("InstallDir", resources_local.GetString("DOCUMENTVIEW.viewFD_Inst_Build.ViewColumnCaption.InstallDir"));
        res.Add("LicensFilePath", resources_local.GetString("DOCUMENTVIEW.viewFD_Inst_Build.ViewColumnCaption.LicensFilePath"));
        res.Add("ShortCutDir", resources_local.GetString("DOCUMENTVIEW.viewFD_Inst_Build.ViewColumnCaption.ShortCutDir"));
        res.Add("PRODUCT_NAME", resources_local.GetString("DOCUMENTVIEW.viewFD_Inst_Build.ViewColumnCaption.PRODUCT_NAME"));
        res.Add("PRODUCT_WEB_SITE", resources_local.GetString("DOCUMENTVIEW.viewFD_Inst_Build.ViewColumnCaption.PRODUCT_WEB_SITE"));
        res.Add("PRODUCT_PUBLISHER", resources_local.GetString("DOCUMENTVIEW.viewFD_Inst_Build.ViewColumnCaption.PRODUCT_PUBLISHER"));
        res.Add("MainFileRef", resources_local.GetString("DOCUMENTVIEW.viewFD_Inst_Build.ViewColumnCaption.MainFileRef"));
        res.Add("PRODUCT_VERSION", resources_local.GetString("DOCUMENTVIEW.viewFD_Inst_Build.ViewColumnCaption.PRODUCT_VERSION"));

        return res;
    }

    /// <summary>
    /// Runs the Enter logic of whichever grid tab is selected, so a click on the header of the
    /// current tab also resets the context buttons and reshows that grid. When the properties page
    /// is selected, none of the three branches matches.
    /// </summary>
    private void tabControlFDInstall_Click(object sender, EventArgs e)
    {
        if (tabControlFDInstall.SelectedTab.Equals(tabPageFD_Inst_Build))
        {
            this.tabPageFD_Inst_Build_Enter(sender, e);
        }
        if (tabControlFDInstall.SelectedTab.Equals(tabPageFD_Inst_Section))
        {
            this.tabPageFD_Inst_Section_Enter(sender, e);
        }
        if (tabControlFDInstall.SelectedTab.Equals(tabPageFD_Inst_Common))
        {
            this.tabPageFD_Inst_Common_Enter(sender, e);
        }
    }
}
}
