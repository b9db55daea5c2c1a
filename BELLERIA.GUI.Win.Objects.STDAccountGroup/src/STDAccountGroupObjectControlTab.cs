/*
 * Hosts one account-group document in a tabbed editor, with a toolbar for close, properties,
 * rights, delete, XML, Excel and Word export, and a report preview. Init checks the workplace
 * permissions for the document, initializes the base, requires a BllSTDAccountGroup, subscribes
 * document events through event_processor, and lets before-open subscribers cancel. Only after
 * that does it wire the hosting form, child controls, status events, localization and button
 * permissions, and then raise the open event. Selecting a row or row collection in the child
 * control appends action buttons after the fixed toolbar items, and clearToolTip trims them back.
 * Export and report handlers load all of the document's data before they render or save it.
 */
namespace BELLERIA.GUI.Win.Objects.STDAccountGroup
{
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Common;
using BELLERIA.Resources.FD.GUI.Win.Objects;
using Microsoft.Reporting.WinForms;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using System.Linq;
using BllSTDAccountGroup = BELLERIA.BLL.Objects.STDAccountGroup.Document;

  
  
public partial class STDAccountGroupObjectControlTab : BELLERIA.GUI.Win.DocumentControlBase, IObjectUISubscriber, IControlLocalizable, IViewsInfo
{
  /// <summary>
  /// The constructor sets this to true.
  /// </summary>
  public bool TabbedStyle { get; set; }
  /// <summary>
  /// The setter stores the value in the base before calling LoadDocument, so LoadDocument already
  /// sees the new document when it runs. Any assignment to Document therefore triggers a reload.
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
  /// Supplies the column captions returned by the IViewsInfo methods below.
  /// </summary>
  private System.ComponentModel.ComponentResourceManager resources_local = new System.ComponentModel.ComponentResourceManager(typeof(STDAccountGroupObjectControlTab));
  /// <summary>
  /// Equals the number of items the designer puts on toolStrip1: Close, separator, Properties,
  /// Rights, Delete, separator, XML, Excel, Word, separator and Report, which makes 11.
  /// clearToolTip removes every item past this count, so if a fixed toolbar item is added or
  /// removed this number must change with it.
  /// </summary>
  protected int toolStripItemsCount = 11;
  /// <summary>
  /// Set in Init from the workplace for the current document. While it is null, the permission
  /// checks in Init and AlignButtons are skipped.
  /// </summary>
  private BELLERIA.BLL.Document.IDocumentAllows current_wp_allows = null;
  /// <summary>
  /// Assigned only when Init receives a BllSTDAccountGroup. The export and report handlers read its
  /// collections through it.
  /// </summary>
  private BllSTDAccountGroup document_typed;
  /// <summary>
  /// Every Subscribe and UnSubscribe override delegates to this object. initEventProcessor must run
  /// before the first subscription.
  /// </summary>
  protected STDAccountGroupUIEvents event_processor = new STDAccountGroupUIEvents();

  /// <summary>
  /// Passes a null manager, so this constructor gives a control without a GUIObjectManager.
  /// </summary>
  public STDAccountGroupObjectControlTab() : this(null) { }

  /// <summary>
  /// GUIObjectManager_ is assigned before InitializeComponent because InitializeComponent builds
  /// control_STDAccountGroup with this.GUIObjectManager. Reversing the two lines would hand the
  /// child control the manager before it is set.
  /// </summary>
  public STDAccountGroupObjectControlTab(GUIObjectManager manager)
  {
    GUIObjectManager_ = manager;

    TabbedStyle = true;

    InitializeComponent();
    // Forwards the child control's language-change events to control_OnLanguageChanged, so a
    // language switch inside the child relocalizes this tab as well.
    if (!DesignMode)
      control_STDAccountGroup.OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(control_OnLanguageChanged);
  }

  /// <summary>
  /// Replaces the images of eight toolbar buttons with icons from the workplace's ActiveIcons,
  /// matched by fixed string keys. A missing key or a null icon leaves the designer image in place.
  /// A null manager, workplace or icon table skips the whole step.
  /// </summary>
  private void setIcons(IGUIManager guiManager)
  {

        if (guiManager != null && guiManager.WorkPlace != null && guiManager.WorkPlace.ActiveIcons != null)
        {
            List<KeyValuePair<string, ToolStripButton>> icons_data = new List<KeyValuePair<string, ToolStripButton>>();
            icons_data.Add(new KeyValuePair<string, ToolStripButton>("deleteicon", toolStripButtonDelete));

            icons_data.Add(new KeyValuePair<string, ToolStripButton>("reporticon", toolStripButtonReport));
            icons_data.Add(new KeyValuePair<string, ToolStripButton>("closeicon", toolStripButtonClose));
            icons_data.Add(new KeyValuePair<string, ToolStripButton>("xmlexporticon", toolStripButtonXMLExport));
            icons_data.Add(new KeyValuePair<string, ToolStripButton>("excelexporticon", toolStripButtonExportExcel));
            icons_data.Add(new KeyValuePair<string, ToolStripButton>("wordexporticon", toolStripButtonExportWord));
            icons_data.Add(new KeyValuePair<string, ToolStripButton>("propertyicon", toolStripButtonProperty));
            icons_data.Add(new KeyValuePair<string, ToolStripButton>("secureicon", toolStripButtonSecure));


            foreach (KeyValuePair<string, ToolStripButton> icon in icons_data)
            {
                if (guiManager.WorkPlace.ActiveIcons.ContainsKey(icon.Key))
                {
                    // Icon entries are converted to bitmaps because ToolStripButton.Image takes an
                    // Image, not an Icon.
                    System.Drawing.Icon prepared_icon = (System.Drawing.Icon)guiManager.WorkPlace.ActiveIcons[icon.Key];
                    if (prepared_icon != null)
                    {
                        icon.Value.Image = prepared_icon.ToBitmap();
                    }
                }
            }
        }
  }

  /// <summary>
  /// Relocalizes this control with the child's parameters, then re-raises the event with this
  /// control as sender so listeners higher up see the tab, not the child.
  /// </summary>
  private void control_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
  {
    ((IControlLocalizable)this).Localize(e.LocalizeParameters);
    ((IControlLocalizator)this).Rise_OnLanguageChanged(this, e);
  }

  /// <summary>
  /// Turns the hosting form's closed event into this control's document-close event.
  /// </summary>
  private void ParentForm_FormClosed(object sender, FormClosedEventArgs e)
  {
    Rise_OnClose(new BELLERIA.BLL.Document.Events.DocumentArgs(document_));
  }

  /// <summary>
  /// Raises before-close and copies its Cancel flag into the form's closing arguments, so a
  /// subscriber can keep the form open.
  /// </summary>
  private void ParentForm_FormClosing(object sender, FormClosingEventArgs e)
  {
    BELLERIA.BLL.Document.Events.DocumentCancelArgs arg = new BELLERIA.BLL.Document.Events.DocumentCancelArgs(document_);
    Rise_OnBeforeClose(arg);
    e.Cancel = arg.Cancel;
  }

  /// <summary>
  /// Can only disable buttons, because each line ANDs the current Enabled state with a permission.
  /// For example, Delete enabled with AllowDelete false becomes disabled, and a later call with
  /// AllowDelete true leaves it disabled. Read covers report and the three exports, Write covers
  /// Properties, and the status control follows AllowStatusChange. Close is never affected.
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
      documentStatusControlSTDAccountGroup.Enabled = documentStatusControlSTDAccountGroup.Enabled && current_wp_allows.AllowStatusChange;
    }
  }

  /// <summary>
  /// Opens read-only by default. The three-argument overload can still force read-only when write
  /// is not allowed.
  /// </summary>
  public override void Init(IGUIManager guiManager, BELLERIA.BLL.Document.IDocument document)
  {
    Init(guiManager, document, true);
  }

  /// <summary>
  /// Order matters here. Permissions are checked first, then base.Init runs, then the type is
  /// checked, events are subscribed and before-open is raised. Children are wired only after all of
  /// these pass, and the open event comes last.
  /// </summary>
  public override void Init(IGUIManager guiManager, BELLERIA.BLL.Document.IDocument document, bool readOnly)
  {
    setIcons(guiManager);
    // Permissions are asked for this specific document, so two documents of the same type can open
    // with different rights.
    if (guiManager.WorkPlace != null)
      current_wp_allows = guiManager.WorkPlace.GetDocumentAllows(document);

    // Without read permission, the control raises close, removes itself from its parent and
    // returns before base.Init, so no child control is ever initialized.
    if (current_wp_allows != null)
      if (!current_wp_allows.AllowRead)
      {
        Rise_OnClose(new BELLERIA.BLL.Document.Events.DocumentArgs(document));
        Parent?.Controls.Remove(this);
        return;
      }
    // Missing write permission overrides the caller's readOnly argument. Everything initialized
    // below then receives true.
    if (current_wp_allows != null)
      if (!current_wp_allows.AllowWrite)
      {
        readOnly = true;
      }

    // base.Init runs before the type check. A document of another type is therefore still passed
    // to the base, and only the typed setup below is skipped.
    base.Init(guiManager, document, readOnly);

    // A document of another type leaves the control marked uninitialized with no handlers or
    // children set up, and no close event is raised.
    if (!(document is BllSTDAccountGroup))
    {
      initialized_ = false;
      return;
    }

    document_typed = (BllSTDAccountGroup)document;

    // The processor must be initialized before SubScribe_Document, because that override forwards
    // straight to event_processor.
    initEventProcessor();
    SubScribe_Document(this, document_);


    // Before-open subscribers can veto opening. On a veto, a non-blank reason is shown, the
    // control is marked uninitialized, close is raised and the hosting form is closed if there is
    // one.
    BELLERIA.BLL.Document.Events.DocumentCancelArgs arg = new BELLERIA.BLL.Document.Events.DocumentCancelArgs(document_);
    Rise_OnBeforeOpen(arg);
    if (arg.Cancel)
    {
      if (!String.IsNullOrWhiteSpace(arg.Reason))
      {
        System.Windows.Forms.MessageBox.Show(arg.Reason, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
      }
      initialized_ = false;
      Rise_OnClose(new BELLERIA.BLL.Document.Events.DocumentArgs(document_));
      if (FindForm() != null)
        FindForm().Close();
      return;
    }

    // The form handlers are attached only if the control already sits on a form at Init time.
    // Otherwise form closing is not turned into document events.
    if (FindForm() != null)
    {
      FindForm().FormClosing += ParentForm_FormClosing;
      FindForm().FormClosed += ParentForm_FormClosed;
    }
    // The child control receives the document's STDAccountGroupCollection. Its OnItemSelect events
    // drive the dynamic toolbar buttons through Common_OnItemSelect.
    control_STDAccountGroup.Init(guiManager, document_typed.STDAccountGroupCollection, this, readOnly, true);
    control_STDAccountGroup.OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(Common_OnItemSelect);
    documentControlMain.Init(guiManager, document, readOnly);

    documentStatusControlSTDAccountGroup.Init(document, guiManager, readOnly);

    // A status change asks before-close subscribers first and then raises close, because a status
    // change ends this editing session.
    document_.OnBeforeStatusChange += new BELLERIA.BLL.Document.Events.DocumentStatusCancelEvent(document__OnBeforeStatusChange);
    document_.OnStatusChange += new BELLERIA.BLL.Document.Events.DocumentStatusEvent(document__OnStatusChange);


    // Data is shown only once the child control is fully initialized and subscribed.
    control_STDAccountGroup.ShowData();


    ((IControlLocalizable)this).Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));




    // Runs after every child Init, so the permission mask is applied to the final enabled state of
    // the buttons.
    AlignButtons();

    if (!DesignMode)
    {
      bool BigTabsInDocument = false;

      // A null value means the option is off. A non-null value must be a bool, or the cast below
      // throws.
      object tab_sizes = manager_.CustomObject("BigTabsInDocument");
      if (tab_sizes != null)
      {
        if ((bool)tab_sizes)
          BigTabsInDocument = true;
      }

      // масштабирование

      System.Drawing.Font font = null;
      // Doubles only the tab header font, for example from 8.25 to 16.5 points. The child's font
      // is captured first and reassigned afterwards, so the child does not inherit the doubled
      // size from the tab control.
      if (BigTabsInDocument)
      {
        font = control_STDAccountGroup.Font;
        tabControlSTDAccountGroup.Font = new System.Drawing.Font(tabControlSTDAccountGroup.Font.FontFamily, tabControlSTDAccountGroup.Font.Size * 2, tabControlSTDAccountGroup.Font.Style);
        control_STDAccountGroup.Font = font;
      }
    }
    
    // Reached only when every earlier step succeeded, so open subscribers see a fully wired
    // control.
    Rise_OnOpen(new BELLERIA.BLL.Document.Events.DocumentArgs(document_));
  
  }
    /// <summary>
    /// A change that is already cancelled and not closing is left alone. Otherwise before-close
    /// subscribers are asked. Their veto shows any reason and cancels the status change, while
    /// their consent leaves e.Cancel as it was.
    /// </summary>
    private void document__OnBeforeStatusChange(object sender, BELLERIA.BLL.Document.Events.DocumentStatusCancelArgs e)
    {
      if (e.Cancel && !e.Close)
      {
        return;
      }
    
      BELLERIA.BLL.Document.Events.DocumentCancelArgs arg = new BELLERIA.BLL.Document.Events.DocumentCancelArgs(document_);
      Rise_OnBeforeClose(arg);
      if (arg.Cancel)
      {
        if (!String.IsNullOrWhiteSpace(arg.Reason))
          System.Windows.Forms.MessageBox.Show(arg.Reason);
        e.Cancel = true;
      }
    }

  
    /// <summary>
    /// After any status change, the session is reported as closed.
    /// </summary>
    private void document__OnStatusChange(object sender, BELLERIA.BLL.Document.Events.DocumentStatusArgs e)
    {
      Rise_OnClose(new BELLERIA.BLL.Document.Events.DocumentArgs(document_));      
    }
  
  /// <summary>
  /// Routes a selection to the matching toolbar rebuild. Application.DoEvents then pumps pending
  /// window messages, so the added or removed buttons are processed before the handler returns.
  /// Unknown selection types only trim the toolbar.
  /// </summary>
  protected void Common_OnItemSelect(object sender, ActiveItemArgument e)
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
  /// A null row drops the row state and its buttons. Otherwise any row-collection buttons are
  /// dropped, and buttons are rebuilt only when the row type differs from the last row. For
  /// example, selecting a second STDAccountGroupItems row after a first one keeps the existing
  /// buttons, and IsActivate is not re-evaluated for the new row.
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

      if (last_row != null)
        if (last_row.TypeName != row_control.Row.TypeName)
        {
          clearToolTip();
          last_row_collection = null;
        }


      // Without registered row actions, the method returns here and last_row is not updated.
      if (action_row.Count <= 0)
        return;
      if (action_row.ContainsKey(row_control.Row.TypeName) && (last_row == null || last_row.TypeName != row_control.Row.TypeName))
      {
        // Each action becomes an image button that carries the action in Tag. rowAction_item_Click
        // reads it back from Tag to run it.
        foreach (IGUIRowAction activity in action_row[row_control.Row.TypeName])
        {
          ToolStripItem new_item = toolStrip1.Items.Add(activity.Name, activity.GetIcon());
          new_item.ToolTipText = activity.Caption;
          new_item.DisplayStyle = ToolStripItemDisplayStyle.Image;
          new_item.Tag = activity;
          new_item.Click += rowAction_item_Click;
          // An inapplicable action stays on the toolbar but is hidden, so the item count past
          // toolStripItemsCount still includes it.
          if (!activity.IsActivate(row_control.Row, row_control))
          {
            new_item.Visible = false;
          }
        }
      }
      last_row = row_control.Row;
      last_row_control = row_control;
    }

  }
  /// <summary>
  /// Runs the document-level action stored in the clicked item's Tag against the whole document. An
  /// action that requests close goes through the Close button path, so before-close subscribers can
  /// still veto.
  /// </summary>
  private void documentAction_item_Click(object sender, EventArgs e)
  {
    ToolStripItem new_item = (ToolStripItem)sender;
    IGUIDocumentAction activity = (IGUIDocumentAction)new_item.Tag;
    if (activity == null)
      return;

    // DialogStyle is set before Init so the action is initialized for toolbar use, not dialog use.
    activity.DialogStyle = false;
    activity.Init(guiManager_, manager_, Document, this, readOnly_);
    activity.RunAction();

    if (activity.CloseEvent)
    {
      toolStripButtonClose_Click(this, new EventArgs());
    }

  }

  /// <summary>
  /// Runs the row-collection action with the last selected collection and its control, passing null
  /// as the fourth Init argument. A requested close goes through the Close button path.
  /// </summary>
  private void rowCollectionAction_item_Click(object sender, EventArgs e)
  {
    ToolStripItem new_item = (ToolStripItem)sender;
    IGUIRowCollectionAction activity = (IGUIRowCollectionAction)new_item.Tag;
    if (activity == null)
      return;

    activity.DialogStyle = false;
    activity.Init(guiManager_, manager_, last_row_collection, null, last_row_collection_control, readOnly_);
    activity.RunAction();

    if (activity.CloseEvent)
    {
      toolStripButtonClose_Click(this, new EventArgs());
    }

  }

  
  /// <summary>
  /// Runs the row action with the last selected row and its control, using this tab's read-only
  /// flag.
  /// </summary>
  private void rowAction_item_Click(object sender, EventArgs e)
  {
    ToolStripItem new_item = (ToolStripItem)sender;
    IGUIRowAction activity = (IGUIRowAction)new_item.Tag;
    if (activity == null)
      return;

    activity.DialogStyle = false;
    activity.Init(guiManager_, manager_, last_row, last_row_control, readOnly_);
    activity.RunAction();

    if (activity.CloseEvent)
    {
      toolStripButtonClose_Click(this, new EventArgs());
    }

  }


  /// <summary>
  /// Removes items from the end until only the fixed toolStripItemsCount items remain. For example,
  /// with 14 items it removes the last 3. Before removal, rowAction_item_Click is detached from
  /// row-action items.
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
  /// A null control drops both kinds of selection. Selecting the same collection again returns
  /// early and keeps its buttons. A different collection, or moving from a row to a collection,
  /// trims the toolbar before adding actions registered under the control's TypeName.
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
        if (!last_row_collection.Equals(row_collection_control.RowCollection))
        {
          clearToolTip();
          last_row_collection = null;
        }
        else
          return;
      }
      if (last_row != null) clearToolTip();
      last_row = null;
      last_row_collection = row_collection_control.RowCollection;
      last_row_collection_control = row_collection_control;

      if (action_rowcollection.Count > 0)
        if (action_rowcollection.ContainsKey(row_collection_control.TypeName))
        {
          foreach (IGUIRowCollectionAction activity in action_rowcollection[row_collection_control.TypeName])
          {
            ToolStripItem new_item = toolStrip1.Items.Add(activity.Name, activity.GetIcon());
            new_item.ToolTipText = activity.Caption;
            new_item.DisplayStyle = ToolStripItemDisplayStyle.Image;
            new_item.Tag = activity;
            new_item.Click += rowCollectionAction_item_Click;
            if (!activity.IsActivate(row_collection_control.RowCollection, row_collection_control))
            {
              new_item.Visible = false;
            }
          }
        }
    }

  }



  /// <summary>
  /// Selecting the document level changes nothing on the toolbar.
  /// </summary>
  private void SetDocumentControl()
  {

  }


  
  /// <summary>
  /// Entering the tab drops both row and row-collection selections, which removes every dynamic
  /// button, and then redisplays the data with ShowData(true).
  /// </summary>
  private void tabPageSTDAccountGroup_Enter(object sender, EventArgs e)
  {
    SetRow(null);
    SetRowCollection(null);
    control_STDAccountGroup.ShowData(true);         
  }
  


  /// <summary>
  /// Before-save subscribers can veto with an optional reason. The save event is raised only when
  /// SaveDocumentDefinition returns true.
  /// </summary>
  private void documentControlMain_OnSave(object sender, System.ComponentModel.CancelEventArgs e)
  {
    BELLERIA.BLL.Document.Events.DocumentCancelArgs arg = new BELLERIA.BLL.Document.Events.DocumentCancelArgs(document_);
    Rise_OnBeforeSave(arg);
    if (arg.Cancel)
    {
      if (!String.IsNullOrWhiteSpace(arg.Reason))
        System.Windows.Forms.MessageBox.Show(arg.Reason);

      return;
    }

    if (document_.SaveDocumentDefinition())
    {
      Rise_OnSave(new BELLERIA.BLL.Document.Events.DocumentArgs(document_));

    }
      

  }
  
  /// <summary>
  /// Deletion needs two approvals: no veto from before-delete subscribers, and a Yes from the user
  /// in a prompt built from the document summary. The manager deletes by type name and document ID,
  /// and the delete event follows only when it returns true.
  /// </summary>
  private void toolStripButtonDelete_Click(object sender, EventArgs e)
  {
    BELLERIA.BLL.Document.Events.DocumentCancelArgs arg = new BELLERIA.BLL.Document.Events.DocumentCancelArgs(document_);
    Rise_OnBeforeDelete(arg);
    if (arg.Cancel)
    {
      if (!String.IsNullOrWhiteSpace(arg.Reason))
        System.Windows.Forms.MessageBox.Show(arg.Reason);
      return;
    }


    if (System.Windows.Forms.MessageBox.Show(string.Format(Resource.MESSAGE_DELETE, document_.Summary), Resource.CAPTION_DELETE, MessageBoxButtons.YesNo) == DialogResult.No)
      return;

    if (manager_.DocumentDelete(document_.TypeName, document_.DocumentID))
    {
      Rise_OnDelete(new BELLERIA.BLL.Document.Events.DocumentArgs(document_));

    }
  }

  /// <summary>
  /// This does not close a form itself. It raises before-close and, without a veto, the close
  /// event, leaving the closing to subscribers.
  /// </summary>
  private void toolStripButtonClose_Click(object sender, EventArgs e)
  {
    BELLERIA.BLL.Document.Events.DocumentCancelArgs arg = new BELLERIA.BLL.Document.Events.DocumentCancelArgs(document_);
    Rise_OnBeforeClose(arg);
    if (arg.Cancel)
    {
      if (!String.IsNullOrWhiteSpace(arg.Reason))
        System.Windows.Forms.MessageBox.Show(arg.Reason);
      return;
    }
    Rise_OnClose(new BELLERIA.BLL.Document.Events.DocumentArgs(document_));

  }



  /// <summary>
  /// The designer never adds tabPageDocument to the tab control, so the properties page starts
  /// hidden. Checking the button inserts it first and selects it, and unchecking removes it.
  /// </summary>
  private void toolStripButtonProperty_Click(object sender, EventArgs e)
  {
    if (toolStripButtonProperty.Checked)
    {
      tabControlSTDAccountGroup.TabPages.Insert(0, this.tabPageDocument);
      tabControlSTDAccountGroup.SelectedIndex = 0;
    }
    else
      tabControlSTDAccountGroup.TabPages.Remove(this.tabPageDocument);

  }

  /// <summary>
  /// The default file name is built from the type name and ID, so a document with type name
  /// STDAccountGroup and ID 42 is offered as STDAccountGroup_42.xml. LoadAll runs before SaveXML so
  /// the file contains all the document's data, and any failure is shown as a message.
  /// </summary>
  private void toolStripButtonXMLExport_Click(object sender, EventArgs e)
  {
    saveFileDialogMain.AddExtension = true;
    saveFileDialogMain.DefaultExt = "xml";
    saveFileDialogMain.Filter = Resource.CAPTION_XML_FILES + " (*.xml)|*.xml";
    saveFileDialogMain.CreatePrompt = false;
    saveFileDialogMain.OverwritePrompt = true;
    saveFileDialogMain.CheckPathExists = true;
    saveFileDialogMain.FileName = Document.TypeName + "_" + Document.DocumentID.ToString() + ".xml";
    if (saveFileDialogMain.ShowDialog() == DialogResult.OK)
    {
      try
      {
        document_typed.LoadAll();
        Document.SaveXML(saveFileDialogMain.FileName);
      }
      catch (Exception exc)
      {
        System.Windows.Forms.MessageBox.Show(exc.Message);
      }
    }
  }

  /// <summary>
  /// Renders the embedded report definition with the DSSTDAccountGroup data source, over a list
  /// holding only this document, into Excel bytes. The bytes are written to the chosen file, which
  /// is then opened. The file name is cleared each time, so no previous path is offered.
  /// </summary>
  private void toolStripButtonExportExcel_Click(object sender, EventArgs e)
  {
    saveFileDialogMain.AddExtension = true;
    saveFileDialogMain.DefaultExt = "xls";
    saveFileDialogMain.Filter = Resource.CAPTION_EXCEL_FILES + " (*.xls)|*.xls";
    saveFileDialogMain.CreatePrompt = false;
    saveFileDialogMain.OverwritePrompt = true;
    saveFileDialogMain.CheckPathExists = true;
    saveFileDialogMain.FileName = "";
    if (saveFileDialogMain.ShowDialog() == DialogResult.OK)
    {
      try
      {
        Report snd_report_local = new Report();
        List<BllSTDAccountGroup> documents1 = new List<BllSTDAccountGroup>();
        document_typed.LoadAll();
        documents1.Add(document_typed);
        snd_report_local.Init(document_typed, "FD.GUI.Win.Objects.STDAccountGroup.Report.STDAccountGroupReport.rdlc", "DSSTDAccountGroup", documents1);

        // LocalReport.Render returns the whole rendered file as a byte array, which is wrapped in
        // a stream here only to copy it to disk.
        MemoryStream memoryStream = new MemoryStream(snd_report_local.ReportViewer.LocalReport.Render("Excel"));
        FileStream fileStream = File.Create(saveFileDialogMain.FileName);
        memoryStream.WriteTo((Stream)fileStream);
        fileStream.Close();
        memoryStream.Close();
        Process pro = new Process();
        pro.StartInfo.FileName = saveFileDialogMain.FileName;
        // Any failure to open the saved file is ignored, so a successful export is never reported
        // as an error.
        try { pro.Start(); }
        catch { }
      }
      catch (Exception exc)
      {
        System.Windows.Forms.MessageBox.Show(exc.Message);
      }
    }
  }

  /// <summary>
  /// Same flow as the Excel export, but it renders in the Word format and offers .doc files.
  /// </summary>
  private void toolStripButtonExportWord_Click(object sender, EventArgs e)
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
        Report snd_report_local = new Report();
        List<BllSTDAccountGroup> documents2 = new List<BllSTDAccountGroup>();
        document_typed.LoadAll();
        documents2.Add(document_typed);
        snd_report_local.Init(document_typed, "FD.GUI.Win.Objects.STDAccountGroup.Report.STDAccountGroupReport.rdlc", "DSSTDAccountGroup", documents2);

        MemoryStream memoryStream = new MemoryStream(snd_report_local.ReportViewer.LocalReport.Render("Word"));
        FileStream fileStream = File.Create(saveFileDialogMain.FileName);
        memoryStream.WriteTo((Stream)fileStream);
        fileStream.Close();
        memoryStream.Close();
        Process pro = new Process();
        pro.StartInfo.FileName = saveFileDialogMain.FileName;
        try { pro.Start(); }
        catch { }
      }
      catch (Exception exc)
      {
        System.Windows.Forms.MessageBox.Show(exc.Message);
      }
    }
  }

  /// <summary>
  /// Shows the same report in a modal preview. There is no try block here, so a load or render
  /// failure propagates to the caller.
  /// </summary>
  private void toolStripButtonReport_Click(object sender, EventArgs e)
  {
    Report snd_report_local = new Report();
    List<BllSTDAccountGroup> documents3 = new List<BllSTDAccountGroup>();
    document_typed.LoadAll();
    documents3.Add(document_typed);
    snd_report_local.Init(document_typed, "FD.GUI.Win.Objects.STDAccountGroup.Report.STDAccountGroupReport.rdlc", "DSSTDAccountGroup", documents3);
    snd_report_local.ShowDialog();
  }

  /// <summary>
  /// The rights editor opens, owned by the hosting form, only when the document's permissions
  /// report ACL. Otherwise the click does nothing.
  /// </summary>
  private void toolStripButtonSecure_Click(object sender, EventArgs e)
  {
    if (document_.Permissions.ACL)
    {
      BELLERIA.GUI.Win.Common.ObjectRights.FormDesignerProvider propForm = new BELLERIA.GUI.Win.Common.ObjectRights.FormDesignerProvider(document_, FindForm(), document_.TypeName);
      propForm.Run();
    }
  }

  /// <summary>
  /// Maps the two part names to their row controls and falls back to the base for any other name.
  /// Every result that can raise language changes, including those from the base, is hooked so it
  /// relocalizes this tab.
  /// </summary>
  public override BELLERIA.GUI.Win.IRowControl GetPieceRowControl(string name)
  {
    BELLERIA.GUI.Win.IRowControl result = null;
    switch (name)
    {
      
              case "STDAccountGroup":
         result = new STDAccountGroupRowControl();
         break;
      case "STDAccountGroupItems":
         result = new STDAccountGroupItemsRowControl();
         break;

    }
    
    if (result == null)
    {
      result = base.GetPieceRowControl(name);
    }

    if (result is IControlLocalizator)
    {
      (result as IControlLocalizator).OnLanguageChanged +=new BELLERIA.GUI.GUIEvents.LanguageChanged(result_OnLanguageChanged);
    }

    return result;
  }
  
  /// <summary>
  /// Same relocalize-and-forward behaviour as control_OnLanguageChanged, for row controls created
  /// by GetPieceRowControl.
  /// </summary>
  private void result_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
  {
    
    ((IControlLocalizable)this).Localize(e.LocalizeParameters);
    ((IControlLocalizator)this).Rise_OnLanguageChanged(this, e);
  }

  /// <summary>
  /// Gives the processor the manager, GUI manager and this control. Init calls it before the first
  /// subscription.
  /// </summary>
  protected void initEventProcessor()
  {
    event_processor.Init(manager_, guiManager_, this);
  }

  /// <summary>
  /// This override and the seven below it forward directly to event_processor with unchanged
  /// arguments.
  /// </summary>
  public override void SubScribe_Document(BELLERIA.GUI.Win.IDocumentControl documentControl, BELLERIA.BLL.Document.IDocument document)
  {
    event_processor.SubScribe_Document(documentControl, document);
  }

  public override void UnSubScribe_Document(BELLERIA.GUI.Win.IDocumentControl documentControl, BELLERIA.BLL.Document.IDocument document)
  {
    event_processor.UnSubScribe_Document(documentControl, document);
  }

  public override void SubScribe_Field(BELLERIA.BLL.Document.IRow row, BELLERIA.GUI.Win.Fields.IFieldControl fieldControl, BELLERIA.BLL.Document.IField field)
  {
    event_processor.SubScribe_Field(row, fieldControl, field);
  }

  public override void SubScribe_RowCollectionControl(BELLERIA.BLL.Document.IRowCollection rowCollection, BELLERIA.GUI.Win.IRowCollectionControl rowControl)
  {
    event_processor.SubScribe_RowCollectionControl(rowCollection, rowControl);
  }

  public override void SubScribe_RowControl(BELLERIA.BLL.Document.IRow row, BELLERIA.GUI.Win.IRowControl rowControl)
  {
    event_processor.SubScribe_RowControl(row, rowControl);
  }

  public override void UnSubScribe_Field(BELLERIA.BLL.Document.IRow row, BELLERIA.GUI.Win.Fields.IFieldControl fieldControl, BELLERIA.BLL.Document.IField field)
  {
    event_processor.UnSubScribe_Field(row, fieldControl, field);
  }

  public override void UnSubScribe_RowCollectionControl(BELLERIA.BLL.Document.IRowCollection rowCollection, BELLERIA.GUI.Win.IRowCollectionControl rowControl)
  {
    event_processor.UnSubScribe_RowCollectionControl(rowCollection, rowControl);
  }

  public override void UnSubScribe_RowControl(BELLERIA.BLL.Document.IRow row, BELLERIA.GUI.Win.IRowControl rowControl)
  {
    event_processor.UnSubScribe_RowControl(row, rowControl);
  }

  
  
  /// <summary>
  /// Interface texts are rebuilt only when LocalizeInterface is set. The status control, the
  /// document control and the child control are localized on every call.
  /// </summary>
  protected override void doLocalize(LocalizeParameters localizeParameters)
  {
    if (localizeParameters.LocalizeInterface)
    {
      this.typeNameCaption_.Clear();
			// Only exact en-US or ru-RU culture names fill the caption table. For any other
			// culture, typeNameCaption_ stays empty after the Clear above.
			if (Application.CurrentCulture.Name == "en-US")
			{
			  this.typeNameCaption_.Add("STDAccountGroup", BELLERIA.Common.SystemUtils.StringFromBase64String("QWNjb3VudCBHcm91cHM="));
			  this.typeNameCaption_.Add("STDAccountGroupItems", BELLERIA.Common.SystemUtils.StringFromBase64String("QWNjb3VudHM="));
			}
			if (Application.CurrentCulture.Name == "ru-RU")
			{
			  this.typeNameCaption_.Add("STDAccountGroup", BELLERIA.Common.SystemUtils.StringFromBase64String("0JPRgNGD0L/Qv9GLINGB0L7RgtGA0YPQtNC90LjQutC+0LI="));
			  this.typeNameCaption_.Add("STDAccountGroupItems", BELLERIA.Common.SystemUtils.StringFromBase64String("0KHQvtGC0YDRg9C00L3QuNC60Lg="));
			}

      // ApplyResources looks up the resources for the current UI culture, while the checks above
      // use the current culture.
      ComponentResourceManager objectResources = new ComponentResourceManager(typeof(STDAccountGroupObjectControlTab));


      // The status control receives the same resource manager, so its texts come from this
      // control's resources.
      this.documentStatusControlSTDAccountGroup.StatusControlResource = objectResources;
      objectResources.ApplyResources(this.tabPageSTDAccountGroup, "tabPageSTDAccountGroup");

      objectResources.ApplyResources(this.toolStrip1, "toolStrip1");
      objectResources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
      objectResources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
      objectResources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
      objectResources.ApplyResources(this.toolStripButtonClose, "toolStripButtonClose");
      objectResources.ApplyResources(this.toolStripButtonProperty, "toolStripButtonProperty");
      objectResources.ApplyResources(this.toolStripButtonSecure, "toolStripButtonSecure");
      objectResources.ApplyResources(this.toolStripButtonDelete, "toolStripButtonDelete");
      objectResources.ApplyResources(this.toolStripButtonXMLExport, "toolStripButtonXMLExport");
      objectResources.ApplyResources(this.toolStripButtonExportExcel, "toolStripButtonExportExcel");
      objectResources.ApplyResources(this.toolStripButtonExportWord, "toolStripButtonExportWord");
      objectResources.ApplyResources(this.toolStripButtonReport, "toolStripButtonReport");

      objectResources.ApplyResources(this.tabPageDocument, "tabPageDocument");
      
      try
      {
        Form parent_form = FindForm();
        if (parent_form != null)
        {
          // A non-blank $this.Text resource is used as a format with the summary as {0}. For
          // example, "Group {0}" with summary "Main" gives "Group Main". Without it the title is
          // the bare summary, and any failure leaves the title unchanged.
          string new_text = objectResources.GetString("$this.Text");
          if (!String.IsNullOrWhiteSpace(new_text))
            parent_form.Text = string.Format(new_text, Document.Summary);
          else
            parent_form.Text = Document.Summary;
        }
      }
      catch
      {
      }

    }
    ((IControlLocalizable)documentStatusControlSTDAccountGroup).Localize(localizeParameters);
    ((IControlLocalizable)documentControlMain).Localize(localizeParameters);

    control_STDAccountGroup.Localize(localizeParameters);
  }



  #region IViewsInfo Members
  /// <summary>
  /// Returns the same six columns whatever ViewName is. StringDictionary keys are case-insensitive
  /// and Add throws on a duplicate, so each key may appear only once.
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

    return result;

  }

  /// <summary>
  /// Every part gets eleven shared columns, and the two known parts add their own columns on top.
  /// An unknown PartName returns only the shared set.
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
      
      
              case "STDAccountGroup":
        result.Add("STDAccountRef", resources_local.GetString("STDAccountGroup_DefView.ViewColumnCaption.STDAccountRef"));
        result.Add("Name", resources_local.GetString("STDAccountGroup_DefView.ViewColumnCaption.Name"));
        result.Add("GroupCode", resources_local.GetString("STDAccountGroup_DefView.ViewColumnCaption.GroupCode"));
         break;
      case "STDAccountGroupItems":
        result.Add("STDAccountRef", resources_local.GetString("STDAccountGroupItems_DefView.ViewColumnCaption.STDAccountRef"));
        result.Add("IsActive", resources_local.GetString("STDAccountGroupItems_DefView.ViewColumnCaption.IsActive"));
         break;
    }




    return result;

  }

  /// <summary>
  /// Lists the sixteen document-level columns, with captions looked up under the DOCUMENTVIEW
  /// resource keys.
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

  #endregion

  /// <summary>
  /// Clicking the tab header while the account-group page is already selected does not raise Enter
  /// again. This handler repeats the Enter logic so such a click still resets the toolbar and
  /// redisplays the data.
  /// </summary>
  private void tabControlSTDAccountGroup_Click(object sender, EventArgs e)
  {
    if(tabControlSTDAccountGroup.SelectedTab.Equals(tabPageSTDAccountGroup))
    {
      this.tabPageSTDAccountGroup_Enter(sender, e);    
    }

  }
}
  
}
