/*
 * Provides a Windows Forms control that edits one typed document through a script tab, an optional
 * document-properties tab, a status control and a toolbar. Init checks the workplace rights, binds
 * the typed document and raises a cancellable before-open event. It then either closes, or wires
 * up the child controls, the host form's closing events and the status events, localizes, and
 * raises open. Selecting a row or row collection in the script control adds action buttons after
 * the fixed toolbar items and remembers the selection for the click handlers. Delete, close, save
 * and status changes raise cancellable before-events first, and subscription calls are passed on
 * to a shared event processor.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;

using BELLERIA.Common;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Objects.SHAREDMETHOD;
using MessageBox = System.Windows.Forms.MessageBox;
namespace BELLERIA.GUI.Win.Objects.SHAREDMETHOD
{
	/// <summary>
	/// SHAREDMETHODObjectControlTab
	/// </summary>
	public class SHAREDMETHODObjectControlTab: DocumentControlBase, IDisposable, IObjectUISubscriber, IControlLocalizable, IViewsInfo
  {
    /// <summary>
    /// Used only by the IViewsInfo methods to look up column captions by resource key.
    /// </summary>
    private ComponentResourceManager resources_local = new ComponentResourceManager(typeof(SHAREDMETHODObjectControlTab));
    /// <summary>
    /// Number of items the designer puts on toolStrip1: Close, separator, Property, Secure, Delete,
    /// separator, XML, Excel, Word, separator and Report make 11. clearToolTip removes every item
    /// past this count, so a new designer item must raise this value or it is removed on the next
    /// selection change.
    /// </summary>
    protected  int toolStripItemsCount=11;

    /// <summary>
    /// Rights for the bound document, set in Init only when the GUI manager has a workplace. While
    /// it is null, Init and AlignButtons apply no rights checks.
    /// </summary>
    private BELLERIA.BLL.Document.IDocumentAllows current_wp_allows = null;

    private Panel panelTop;
    private DocumentStatusControl documentStatusControlSHAREDMETHOD;

    private Panel panelSHAREDMETHOD;
    private Panel panelBottom;
    private TabControl tabControlSHAREDMETHOD;
    private System.Windows.Forms.TabPage tabPageSCRIPT;
    private SCRIPTControlTab control_SCRIPT;
    private System.Windows.Forms.TabPage tabPageDocument;
    private DocumentControl documentControlMain;
    /// <summary>
    /// Set in Init only when the document is the typed SHAREDMETHOD Document. The report and export
    /// handlers call LoadAll on it.
    /// </summary>
    private BELLERIA.BLL.Objects.SHAREDMETHOD.Document document_typed;
    /// <summary>
    /// Receives every subscribe and unsubscribe call. initEventProcessor must run before
    /// SubScribe_Document so the processor knows the managers and this control.
    /// </summary>
    protected  SHAREDMETHODUIEvents event_processor=new SHAREDMETHODUIEvents();
    private System.ComponentModel.IContainer components = null;



		/// <summary>
		/// 
		/// </summary>
		public bool TabbedStyle { get; set; }
    

		public override BELLERIA.BLL.Document.IDocument Document
		{
			get
			{
				return base.Document;
			}
			set
			{
				base.Document=value;
			}
		}

		/// <summary>
		/// Parameterless form used by the designer, which passes a null manager.
		/// </summary>
		public SHAREDMETHODObjectControlTab() : this(null)
		{
		}

    /// <summary>
    /// Конструктор класса
    /// </summary>
    /// <param name="manager"></param>
    public SHAREDMETHODObjectControlTab(GUIObjectManager manager) : 
        base()
    {
        // Assigned before InitializeComponent, because InitializeComponent builds control_SCRIPT
        // with this.GUIObjectManager and would otherwise pass the value it held before.
        this.GUIObjectManager_ = manager;
        // Default settings
        TabbedStyle = true;
            
        // This call is required by the Windows.Forms Designer.
        InitializeComponent();

        if(! DesignMode)
        {
					// A language change in the script control relocalizes the whole tab and is
					// passed on to this control's listeners.
					control_SCRIPT.OnLanguageChanged+=new BELLERIA.GUI.GUIEvents.LanguageChanged(control_OnLanguageChanged);
        }
    }        

        

    /// <summary>
    /// Replaces designer images with the workplace's active icons by fixed key. A button keeps its
    /// designer image when the key is missing or its icon is null, and nothing changes when the
    /// manager, workplace or icon map is null.
    /// </summary>
    private void setIcons(IGUIManager guiManager)
    {
      if(guiManager != null && guiManager.WorkPlace != null && guiManager.WorkPlace.ActiveIcons != null)
      {
        // Pairs each icon key with the button it styles. Only these eight buttons can take
        // workplace icons; separators and dynamic action items are not listed.
        List<KeyValuePair<string,ToolStripButton>> ls = new System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, System.Windows.Forms.ToolStripButton>>();
        ls.Add(new KeyValuePair<string, ToolStripButton>("deleteicon",toolStripButtonDelete));
        ls.Add(new KeyValuePair<string, ToolStripButton>("reporticon",toolStripButtonReport));
        ls.Add(new KeyValuePair<string, ToolStripButton>("closeicon",toolStripButtonClose));
        ls.Add(new KeyValuePair<string, ToolStripButton>("xmlexporticon",toolStripButtonXMLExport));
        ls.Add(new KeyValuePair<string, ToolStripButton>("excelexporticon",toolStripButtonExportExcel));
        ls.Add(new KeyValuePair<string, ToolStripButton>("wordexporticon",toolStripButtonExportWord));
        ls.Add(new KeyValuePair<string, ToolStripButton>("propertyicon",toolStripButtonProperty));
        ls.Add(new KeyValuePair<string, ToolStripButton>("secureicon",toolStripButtonSecure));
        foreach(KeyValuePair<string,System.Windows.Forms.ToolStripButton> p in ls)
        {
          // Checking the key first lets a workplace supply only some icons; the rest keep their
          // defaults.
          if(guiManager.WorkPlace.ActiveIcons.ContainsKey(p.Key))
          {
            Icon icon;
            icon=guiManager.WorkPlace.ActiveIcons[p.Key];
            if(icon!=null)
              p.Value.Image=icon.ToBitmap();
          }
        }
      }
    }
    

    /// <summary>
    /// 
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void control_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
    {
      // Localizes this control first, then raises the event again with this control as sender.
      this.Localize(e.LocalizeParameters);
      (this as IControlLocalizator).Rise_OnLanguageChanged(this, e);
    }

    //------------------------------------------
    
    private void ParentForm_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
    {
      // Runs when the host form has closed, which Init subscribes to only when it finds a form.
      Rise_OnClose(new DocumentArgs(document_));
    }

    /// <summary>
    /// Lets any OnBeforeClose listener stop the host form from closing by setting Cancel on the
    /// argument.
    /// </summary>
    private void ParentForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
    {
      DocumentCancelArgs cancel_arg = new DocumentCancelArgs(document_);
      Rise_OnBeforeClose(cancel_arg);
      e.Cancel = cancel_arg.Cancel;
    }

    //------------------------------------------

    /// <summary>
    /// 
    /// </summary>
    protected  void AlignButtons()
    {
      // Only narrows: each button keeps its current Enabled state ANDed with a right, so it never
      // turns a button back on. For example, an enabled Delete button with AllowDelete false
      // becomes disabled, while a button already disabled stays disabled even with the right
      // granted.
      if(current_wp_allows != null)
      {
        // Delete needs AllowDelete; Report and the three exports need AllowRead; Property needs
        // AllowWrite; Secure needs AllowPermissionChange.
        toolStripButtonDelete.Enabled = toolStripButtonDelete.Enabled && current_wp_allows.AllowDelete;
        toolStripButtonReport.Enabled = toolStripButtonReport.Enabled && current_wp_allows.AllowRead;
        toolStripButtonXMLExport.Enabled= toolStripButtonXMLExport.Enabled && current_wp_allows.AllowRead;
        toolStripButtonExportExcel.Enabled= toolStripButtonExportExcel.Enabled && current_wp_allows.AllowRead;
        toolStripButtonExportWord.Enabled= toolStripButtonExportWord.Enabled && current_wp_allows.AllowRead;
        toolStripButtonProperty.Enabled= toolStripButtonProperty.Enabled && current_wp_allows.AllowWrite;
        toolStripButtonSecure.Enabled=toolStripButtonSecure.Enabled && current_wp_allows.AllowPermissionChange;

        // The status control is disabled without AllowStatusChange, which stops status changes
        // from this tab.
        documentStatusControlSHAREDMETHOD.Enabled = documentStatusControlSHAREDMETHOD.Enabled && current_wp_allows.AllowStatusChange;         
      }
    }

    /// <summary>
    /// 
    /// </summary>
    /// <param name="guiManager"></param>
    /// <param name="document"></param>
    public override void Init(IGUIManager guiManager, BELLERIA.BLL.Document.IDocument document)
    {
      // The two-argument form always opens the document read-only.
      Init(guiManager, document, true);
    }

    /// <summary>
    /// 
    /// </summary>
    /// <param name="guiManager"></param>
    /// <param name="document"></param>
    public override void Init(IGUIManager guiManager, BELLERIA.BLL.Document.IDocument document, bool readOnly)
    {
      // Icons are applied before the rights check, so they are set even when the tab closes itself
      // straight away.
      setIcons(guiManager);
      // Without a workplace, current_wp_allows keeps whatever it held before, which is null on a
      // first Init.
      if(guiManager.WorkPlace!=null)
        current_wp_allows=guiManager.WorkPlace.GetDocumentAllows(document);
      // Without read rights the tab reports a close and takes itself out of its parent without
      // binding the document.
      if(current_wp_allows != null && ! current_wp_allows.AllowRead)
      {
          Rise_OnClose(new DocumentArgs(document));
          // The null-conditional call covers a tab that has not yet been placed in a parent.
          this.Parent?.Controls.Remove(this);
      }
      else
      {
        // A missing write right forces read-only, whatever the caller asked for.
        if(current_wp_allows != null && !current_wp_allows.AllowWrite)
        {
          readOnly=true;
        }
      // The base Init runs before the type check, so base state is set even for a document this
      // tab cannot show.
      base.Init(guiManager, document, readOnly);
      // Any other document type leaves initialized_ false and returns without subscribing events
      // or initializing the child controls.
      if(!(document is BELLERIA.BLL.Objects.SHAREDMETHOD.Document))
      {
        initialized_=false;
        return;
      }
      document_typed=(BELLERIA.BLL.Objects.SHAREDMETHOD.Document)document;
            
      // Must come before SubScribe_Document, which forwards to the event processor.
      initEventProcessor();
      SubScribe_Document(this, document_);

      // Listeners can veto opening through OnBeforeOpen and may give a reason to show the user.
      DocumentCancelArgs e=new DocumentCancelArgs(document_);
      Rise_OnBeforeOpen(e);
      if(e.Cancel)
      {
        if(!string.IsNullOrWhiteSpace(e.Reason))
        {
            MessageBox.Show(e.Reason, System.Windows.Forms.Application.ProductName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
        }
        // When opening is vetoed the tab is marked uninitialized, reports a close, and closes its
        // host form if it has one.
        initialized_=false;
        Rise_OnClose(new DocumentArgs(document_));
        if(FindForm() != null) FindForm().Close();
      }
      else
      {
        if(FindForm() != null)
        {
          // The form-closing handlers are attached only when the control already sits on a form
          // during Init; a tab placed on a form later gets no form-close events from here.
          FindForm().FormClosing += new FormClosingEventHandler(ParentForm_FormClosing);
          FindForm().FormClosed += new FormClosedEventHandler(ParentForm_FormClosed);
        }

        // Binds the script control to the document's SCRIPT collection. Its OnItemSelect events
        // drive the dynamic toolbar buttons through Common_OnItemSelect.
        control_SCRIPT.Init(guiManager, document_typed.SCRIPTCollection, this, readOnly, true);
        control_SCRIPT.OnItemSelect += Common_OnItemSelect;
        documentControlMain.Init(guiManager, document, readOnly);      
        documentStatusControlSHAREDMETHOD.Init(document, guiManager, readOnly);            
        // Status changes go through a before-close check and, once done, report a close.
        document_.OnBeforeStatusChange+= new DocumentStatusCancelEvent(document__OnBeforeStatusChange);
        document_.OnStatusChange+= new DocumentStatusEvent(document__OnStatusChange);

        // Data is shown before localizing and before AlignButtons.
        control_SCRIPT.ShowData();

        // Localizes with the current culture; AlignButtons then runs on the localized buttons.
        this.Localize(new LocalizeParameters(Application.CurrentCulture,false,true,false));

        // Rights are applied after the child controls are initialized, so their Enabled state is
        // the starting point that AlignButtons narrows.
        AlignButtons();

        if(!DesignMode)
        {
          bool application_setting_found = false;
          // Optional application setting. When it is true, the tab header font doubles in size,
          // e.g. 8.25 pt becomes 16.5 pt. A value that is not a bool makes the cast throw.
          object CustomObject = this.manager_.CustomObject("BigTabsInDocument");
          if(CustomObject != null)
          {
            if( (bool)CustomObject == true)
            {
              application_setting_found = true;
            }
          }

          Font font = null;
          if (application_setting_found)
          {
            // The script control's font is saved before the tab control's font changes and set
            // back afterwards, so the doubled size is not passed down to the script control.
            font = this.control_SCRIPT.Font;
            this.tabControlSHAREDMETHOD.Font = new Font(this.tabControlSHAREDMETHOD.Font.FontFamily, this.tabControlSHAREDMETHOD.Font.Size * 2, this.tabControlSHAREDMETHOD.Font.Style);
            
						this.control_SCRIPT.Font=font;
          }
        }

        // Open is raised last, only after every child is initialized and localized.
        Rise_OnOpen(new DocumentArgs(document_));
      }
  }
}
    

    

    /// <summary>
    /// An already cancelled status change returns early unless it also closes. Otherwise the change
    /// is treated as a close: a before-close veto shows its reason and cancels the status change.
    /// </summary>
    private void document__OnBeforeStatusChange(object sender, DocumentStatusCancelArgs e)
    {
      if(e.Cancel && !e.Close) return;

      DocumentCancelArgs cancel_arg=new DocumentCancelArgs(document_);
      Rise_OnBeforeClose(cancel_arg);
      if(cancel_arg.Cancel)
      {
        if(!string.IsNullOrWhiteSpace(cancel_arg.Reason))
        {
          MessageBox.Show(cancel_arg.Reason);
        }
        e.Cancel=true;        
      }
    }

    /// <summary>
    /// Any completed status change is reported as a close of this document.
    /// </summary>
    private void document__OnStatusChange(object sender, DocumentStatusArgs e)
    {
        Rise_OnClose(new DocumentArgs(document_));
    }


    /// <summary>
    /// Routes a selection from the script control to the matching toolbar update. Any other
    /// selection type removes the dynamic buttons.
    /// </summary>
    protected void Common_OnItemSelect(object sender, ActiveItemArgument e)
    {
      switch(e.ActionType)
      {
        //DOCUMENT
      case ActiveItemArgument.ActiveItemType.IDocumentControl:
        {
          SetDocumentControl();
          break;
        }
        //ROW COLLECTION
      case ActiveItemArgument.ActiveItemType.IRowCollectionControl:
        {
          IRowCollectionControl rowCollection=(IRowCollectionControl) e.ActionObject;
          SetRowCollection(rowCollection);
          // Processes pending window messages right after the toolbar has changed.
          Application.DoEvents();
          break;
        }
      	//ROW
      case ActiveItemArgument.ActiveItemType.IRowControl:
        {
          IRowControl row=(IRowControl) e.ActionObject;
          SetRow(row);
          Application.DoEvents();
          break;
        }
        //DEFAULT
      default:
        {
          clearToolTip();
          break;
        }
      }
    }

    /// <summary>
    /// 
    /// </summary>
    /// <param name="row_control"></param>
    private void SetRow(IRowControl row_control)
    {
      // A null row removes all dynamic buttons and forgets the last row; SetRowCollection is not
      // affected.
      if(row_control == null)
      {
        clearToolTip();
        this.last_row = null;
        this.last_row_control=null;
      }
      else
      {
        // Moving from a row collection to a row removes the collection's buttons and forgets the
        // collection.
        if(this.last_row_collection!=null)
          clearToolTip();
        last_row_collection = null;
        this.last_row_collection_control = null;
        // A row of a different type removes the previous row's buttons. A row of the same type
        // keeps them, and their visibility stays as IsActivate decided for the earlier row.
        if(this.last_row != null)
          if(this.last_row.TypeName != row_control.Row.TypeName)
          {
            clearToolTip();
            last_row_collection = null;
          }
        // With no row actions registered it returns before recording the row, so last_row stays as
        // it was.
        if(action_row.Count <= 0)
          return;
					// Buttons are added only when the type differs from the last row. For example,
					// selecting two rows of the same type in a row adds the buttons only once.
					if(action_row.ContainsKey(row_control.Row.TypeName) && (this.last_row == null || this.last_row.TypeName!=row_control.Row.TypeName))
          {
            foreach(IGUIRowAction action in action_row[row_control.Row.TypeName])
            {
              // Dynamic items go after the fixed items, which is what lets clearToolTip remove
              // them by count.
              ToolStripItem item=toolStrip1.Items.Add(action.Name, action.GetIcon());
              item.ToolTipText=action.Caption;
              item.DisplayStyle=ToolStripItemDisplayStyle.Image;
              // The action travels in Tag so the shared click handler can find it.
              item.Tag=action;
              item.Click+=new EventHandler(rowAction_item_Click);
              // An action that does not apply to this row is hidden rather than left out, so it
              // still counts toward the toolbar length.
              if(!action.IsActivate(row_control.Row, row_control))
              {
                item.Visible=false;
              }
            }
          }
        // Remembered for rowAction_item_Click, which starts the action on this row.
        this.last_row = row_control.Row;
        this.last_row_control=row_control;
      	}

	}
    //--------------------------------------------------------------------------

    private void documentAction_item_Click(object sender, EventArgs e)
    {
      // The clicked item's Tag holds the document action. After it runs, a CloseEvent goes through
      // the normal close path, including the before-close veto.
      ToolStripItem item = (ToolStripItem)sender;

      IGUIDocumentAction action = (IGUIDocumentAction)item.Tag;
      if(action==null) 
        return;

      action.DialogStyle=false;
      action.Init(guiManager_,manager_,Document,this,readOnly_);
      action.RunAction();
      if(action.CloseEvent)
      {
        toolStripButtonClose_Click(this, new EventArgs());
      }
    }

    /// <summary>
    /// Runs a row-collection action on the remembered collection and its control, passing null for
    /// the third argument of Init.
    /// </summary>
    private void rowCollectionAction_item_Click(object sender, EventArgs e)
    {
      ToolStripItem item = (ToolStripItem)sender;
      IGUIRowCollectionAction action = (IGUIRowCollectionAction)item.Tag;
      if(action == null) return;
      action.DialogStyle=false;
      action.Init(guiManager_,manager_,last_row_collection, null, last_row_collection_control,readOnly_);
      action.RunAction();
      if(action.CloseEvent)
      {
        toolStripButtonClose_Click(this, new EventArgs());
      }
    }

    /// <summary>
    /// Runs a row action on the row and control last recorded by SetRow.
    /// </summary>
    private void rowAction_item_Click(object sender, EventArgs e)
    {
      ToolStripItem item = (ToolStripItem)sender;
      IGUIRowAction action = (IGUIRowAction)item.Tag;
      if(action == null) return;
      action.DialogStyle=false;
      action.Init(guiManager_,manager_, last_row, last_row_control, readOnly_);
      action.RunAction();
      if(action.CloseEvent)
      {
        toolStripButtonClose_Click(this, new EventArgs());
      }
    }

    /// <summary>
    /// Removes items from the end until only the fixed items remain. For example, 11 fixed items
    /// plus 3 actions removes the items at indexes 13, 12 and 11. Only row-action items have their
    /// Click handler detached.
    /// </summary>
    private void clearToolTip()
    {
      while (toolStrip1.Items.Count>toolStripItemsCount)
      {
          ToolStripItem item=toolStrip1.Items[toolStrip1.Items.Count-1];
          if(item.Tag is IGUIRowAction)
          {
              item.Click-=new EventHandler(rowAction_item_Click);
          }
          toolStrip1.Items.Remove(item);
      }

    }

    //------------------------------------------

    /// <summary>
    /// 
    /// </summary>
    /// <param name="row_collection_control"></param>
    private void SetRowCollection(IRowCollectionControl row_collection_control)
    {
      // A null control removes all dynamic buttons and forgets both the collection and the row.
      if(row_collection_control == null)
      {
        clearToolTip();
        this.last_row_collection = null;
        this.last_row = null;
      }
      else
      {
        if(this.last_row_collection != null)
        {
			    // Selecting the same collection again returns at once and keeps its buttons; a
			    // different collection removes them first.
			    if(!this.last_row_collection.Equals(row_collection_control.RowCollection))
				    {
              // First, remove the previous buttons of row_collection
                clearToolTip();
			      last_row_collection = null;
	  	    }
			    else return;
        }
        // Buttons left from a row selection are removed before the collection's buttons are added.
        if (this.last_row != null) clearToolTip();
        this.last_row = null;
        this.last_row_collection = row_collection_control.RowCollection;
        this.last_row_collection_control=row_collection_control;
        if(action_rowcollection.Count > 0)
        {
          // Collection actions are looked up by the control's TypeName, whereas row actions use
          // the row's TypeName.
          if(action_rowcollection.ContainsKey(row_collection_control.TypeName))
          {
            foreach(IGUIRowCollectionAction action in action_rowcollection[row_collection_control.TypeName])
            {
              ToolStripItem item =toolStrip1.Items.Add(action.Name, action.GetIcon());
              item.ToolTipText=action.Caption;
              item.DisplayStyle=ToolStripItemDisplayStyle.Image;
              item.Tag=action;
              item.Click+=new EventHandler(rowCollectionAction_item_Click);
              if(!action.IsActivate(row_collection_control.RowCollection, row_collection_control))
              {
                item.Visible=false;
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
		/// Entering the script tab clears every selection and its buttons, then shows the script
		/// data again.
		/// </summary>
		private void tabPageSCRIPT_Enter(object sender, EventArgs e)
		{
			SetRow(null);
			SetRowCollection(null);
			control_SCRIPT.ShowData(true);
		}


		private void documentControlMain_OnSave(object sender, CancelEventArgs e)
		{
			// A veto stops, showing its reason if it gives one. Only changes made on the document
			// tab are saved here, and OnSave fires only if that save reports success.
			DocumentCancelArgs cancel_arg=new DocumentCancelArgs(document_);
      Rise_OnBeforeSave(cancel_arg);
			if(cancel_arg.Cancel)
			  {
        if(!string.IsNullOrWhiteSpace(cancel_arg.Reason))
        {
          MessageBox.Show(cancel_arg.Reason);
        }
        return;
			  }

      // Здесь сохраняются изменения, которые можно сделать на вкладке документа (например состояние)
      if(document_.SaveDocumentDefinition())
      Rise_OnSave(new DocumentArgs(document_));
		}


		/// <summary>
		/// A veto stops the delete and shows its reason if it gives one. Otherwise the user
		/// confirms with the document summary in the message, and OnDelete fires only when the
		/// manager reports that the delete by type name and ID succeeded.
		/// </summary>
		private void toolStripButtonDelete_Click(object sender, EventArgs e)
		{
			DocumentCancelArgs cancel_arg=new DocumentCancelArgs(document_);
			Rise_OnBeforeDelete(cancel_arg);
			if(cancel_arg.Cancel)
			{
        if(!string.IsNullOrWhiteSpace(cancel_arg.Reason))
        {
          MessageBox.Show(cancel_arg.Reason);
        }
        return;
			}

			if(MessageBox.Show(string.Format(BELLERIA.Resources.FD.GUI.Win.Objects.Resource.MESSAGE_DELETE,document_.Summary),BELLERIA.Resources.FD.GUI.Win.Objects.Resource.CAPTION_DELETE,MessageBoxButtons.YesNo)==DialogResult.No) return;
			
			if(manager_.DocumentDelete(document_.TypeName,document_.DocumentID))
			  Rise_OnDelete(new DocumentArgs(document_));
		}

    		/// <summary>
    		/// Reports a close unless a listener vetoes it; the host form is not closed here.
    		/// </summary>
    		private void toolStripButtonClose_Click(object sender, EventArgs e)
		{
			DocumentCancelArgs cancel_arg=new DocumentCancelArgs(document_);
			Rise_OnBeforeClose(cancel_arg);
			if(cancel_arg.Cancel)
			{
        if(!string.IsNullOrWhiteSpace(cancel_arg.Reason))
        {
          MessageBox.Show(cancel_arg.Reason);
        }
        return;
			}
			Rise_OnClose(new DocumentArgs(document_));
			}


		/// <summary>
		/// CheckOnClick has already flipped Checked, so it shows the new state. The designer does
		/// not put the document tab in the tab control, so checking inserts it first and selects
		/// it, and unchecking removes it.
		/// </summary>
		private void toolStripButtonProperty_Click(object sender, EventArgs e)
		{
			if(toolStripButtonProperty.Checked)
			{
				this.tabControlSHAREDMETHOD.TabPages.Insert(0,tabPageDocument);
				this.tabControlSHAREDMETHOD.SelectedIndex=0;
			}
			else
			{
				this.tabControlSHAREDMETHOD.TabPages.Remove(tabPageDocument);	
			}
		}


	/// <summary>
	/// Suggests a file name built from the type name and ID, e.g. type X and ID 42 give X_42.xml.
	/// LoadAll runs before SaveXML so the whole document is written out. Any failure is shown only
	/// as its message.
	/// </summary>
	private void toolStripButtonXMLExport_Click(object sender, EventArgs e)
	{
		saveFileDialogMain.AddExtension=true;
		saveFileDialogMain.DefaultExt="xml";
		saveFileDialogMain.Filter=BELLERIA.Resources.FD.GUI.Win.Objects.Resource.CAPTION_XML_FILES+" (*.xml)|*.xml";
    saveFileDialogMain.CreatePrompt=false;
    saveFileDialogMain.OverwritePrompt=true;
		saveFileDialogMain.CheckPathExists=true;
		saveFileDialogMain.FileName=Document.TypeName+"_"+Document.DocumentID.ToString()+".xml";		
		
		if(saveFileDialogMain.ShowDialog() == DialogResult.OK)
		{
			try
			{
				document_typed.LoadAll();
				this.Document.SaveXML(saveFileDialogMain.FileName);
			}
			catch(Exception error)
			{
        MessageBox.Show(error.Message);
			}
		}
	}

	/// <summary>
	/// Builds the report from the embedded report definition with this one document as its data,
	/// renders it as Excel bytes, writes them to the chosen file and opens that file with its
	/// associated program. Any failure except the open is shown as a message.
	/// </summary>
	private void toolStripButtonExportExcel_Click(object sender, EventArgs e)
  {
    saveFileDialogMain.AddExtension = true;
    saveFileDialogMain.DefaultExt = "xls";
    saveFileDialogMain.Filter = BELLERIA.Resources.FD.GUI.Win.Objects.Resource.CAPTION_EXCEL_FILES + " (*.xls)|*.xls";
    saveFileDialogMain.CreatePrompt = false;
    saveFileDialogMain.OverwritePrompt = true;
    saveFileDialogMain.CheckPathExists = true;
    // The name is reset so no earlier export's name is suggested.
    saveFileDialogMain.FileName="";

    if (saveFileDialogMain.ShowDialog() == DialogResult.OK)
    {
      try
      {
        Report reportOPER = new Report();
        List<BELLERIA.BLL.Objects.SHAREDMETHOD.Document> docs = new System.Collections.Generic.List<BELLERIA.BLL.Objects.SHAREDMETHOD.Document>();
        document_typed.LoadAll();
        docs.Add(document_typed);
        reportOPER.Init(document_typed, "FD.GUI.Win.Objects.SHAREDMETHOD.Report.SHAREDMETHODReport.rdlc", "DSSHAREDMETHOD", docs);

        MemoryStream microsoftReportMemoryStream = new MemoryStream(reportOPER.ReportViewer.LocalReport.Render("Excel"));

        // File.Create replaces an existing file; the dialog has already asked before overwriting.
        FileStream fs = System.IO.File.Create(saveFileDialogMain.FileName);
        microsoftReportMemoryStream.WriteTo(fs);
        fs.Close();
        microsoftReportMemoryStream.Close();

        Process process = new Process();
        process.StartInfo.FileName = saveFileDialogMain.FileName;
        // Shell execute opens the file in whatever program is associated with its extension. A
        // failure here is swallowed, because the file has already been written.
        process.StartInfo.UseShellExecute = true;

        try
        {
          process.Start();
        }
        catch
        {
          // No application installed to run XLS's, oh well.
        }
      }
      catch (Exception error)
      {
        MessageBox.Show(error.Message);
      }
    }
  }


    /// <summary>
    /// Same steps as the Excel export, with the report rendered in Word format and saved with a doc
    /// extension.
    /// </summary>
    private void toolStripButtonExportWord_Click(object sender, EventArgs e)
  {
    saveFileDialogMain.AddExtension = true;
    saveFileDialogMain.DefaultExt = "doc";
    saveFileDialogMain.Filter = BELLERIA.Resources.FD.GUI.Win.Objects.Resource.CAPTION_WORD_FILES + " (*.doc)|*.doc";
    saveFileDialogMain.CreatePrompt=false;
    saveFileDialogMain.OverwritePrompt=true;
    saveFileDialogMain.CheckPathExists = true;
    saveFileDialogMain.FileName="";

    if (saveFileDialogMain.ShowDialog() == DialogResult.OK)
    {
      try
      {
        Report reportOPER = new Report();
        List<BELLERIA.BLL.Objects.SHAREDMETHOD.Document> docs = new System.Collections.Generic.List<BELLERIA.BLL.Objects.SHAREDMETHOD.Document>();
        document_typed.LoadAll();
        docs.Add(document_typed);
        reportOPER.Init(document_typed, "FD.GUI.Win.Objects.SHAREDMETHOD.Report.SHAREDMETHODReport.rdlc", "DSSHAREDMETHOD", docs);

        MemoryStream microsoftReportMemoryStream = new MemoryStream(reportOPER.ReportViewer.LocalReport.Render("Word"));

        FileStream fs = System.IO.File.Create(saveFileDialogMain.FileName);
        microsoftReportMemoryStream.WriteTo(fs);
        fs.Close();
        microsoftReportMemoryStream.Close();

        Process process = new Process();
        process.StartInfo.FileName = saveFileDialogMain.FileName;
        process.StartInfo.UseShellExecute = true;

        try
        {
          process.Start();
        }
        catch
        {
          // No application installed to run DOC's, oh well.
        }
      }
      catch (Exception error)
      {
        MessageBox.Show(error.Message);
      }
    }
  }

  /// <summary>
  /// Loads the whole document and shows the report modally. There is no try block here, so a
  /// failure passes to the caller.
  /// </summary>
  private void toolStripButtonReport_Click(object sender, EventArgs e)
  {
    Report reportOPER = new Report();
    List<BELLERIA.BLL.Objects.SHAREDMETHOD.Document> docs = new System.Collections.Generic.List<BELLERIA.BLL.Objects.SHAREDMETHOD.Document>();
    document_typed.LoadAll();
    docs.Add(document_typed);
    reportOPER.Init(document_typed, "FD.GUI.Win.Objects.SHAREDMETHOD.Report.SHAREDMETHODReport.rdlc", "DSSHAREDMETHOD", docs);
    reportOPER.ShowDialog();
  }

  /// <summary>
  /// The rights designer opens only when the document's permissions use an ACL. It gets the host
  /// form and the type name.
  /// </summary>
  private void toolStripButtonSecure_Click(object sender, EventArgs e)
  {
    if (document_.Permissions.ACL == true)
    {
      GUI.Win.Common.ObjectRights.FormDesignerProvider deprov = new GUI.Win.Common.ObjectRights.FormDesignerProvider((object)document_,
       this.FindForm(), document_.TypeName);

      deprov.Run();
    }
  }

    /// <summary>
    /// Maps a part name to its row control. Names other than SCRIPT and PARAMETERS fall back to the
    /// base class. Any result that raises language changes is subscribed, so its language switch
    /// relocalizes this tab.
    /// </summary>
    public override IRowControl GetPieceRowControl(string name)
    {
        IRowControl row_control = null;
        switch (name)
        {
            #region IF
            case "SCRIPT":
                row_control = new SCRIPTRowControl();
                break;
            case "PARAMETERS":
                row_control = new PARAMETERSRowControl();
                break;
            #endregion
                
            #region ELSE
            default:
                break;
            #endregion
        }

        if (row_control == null)
        {
            row_control = base.GetPieceRowControl(name);
        }

        if (row_control is IControlLocalizator)
        {
            (row_control as IControlLocalizator).OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(result_OnLanguageChanged);
        }

        return row_control;
    }

    private void result_OnLanguageChanged(object sender, BELLERIA.GUI.GUIEvents.LanguageChangedArgument e)
    {
        this.Localize(e.LocalizeParameters);
        (this as IControlLocalizator).Rise_OnLanguageChanged(this, e);
    }

    //-----------------------------------------------------------------
    protected void initEventProcessor()
    {
        // Gives the processor the object manager, the GUI manager and this control. Init calls
        // this before any subscription.
        event_processor.Init(manager_, guiManager_, this);
    }

    //-----------------------------------------------------------------
    public override void SubScribe_Document(IDocumentControl documentControl, IDocument document)
    {
        // All subscribe and unsubscribe overrides pass their arguments unchanged to the event
        // processor.
        event_processor.SubScribe_Document(documentControl, document);
    }

    public override void UnSubScribe_Document(IDocumentControl documentControl, IDocument document)
    {
        event_processor.UnSubScribe_Document(documentControl, document);
    }


    public override void SubScribe_Field(IRow row, IFieldControl fieldControl, BELLERIA.BLL.Document.IField field)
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

    public override void UnSubScribe_Field(IRow row, IFieldControl fieldControl, BELLERIA.BLL.Document.IField field)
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

  //-------------------------------------------------------

    /// <summary>
    /// 
    /// </summary>
    /// <param name="localizeParameters"></param>
    protected override void doLocalize(LocalizeParameters localizeParameters)
    {
      // Only the interface flag rebuilds the captions, resources and form title; the three child
      // controls are localized in every case.
      if(localizeParameters.LocalizeInterface)
        {
        // Cleared first, so the Adds below start from an empty map on every call. Cultures other
        // than the two listed leave the map empty.
        this.typeNameCaption_.Clear();
        if(Application.CurrentCulture.Name == "en-US")
        {
                    this.typeNameCaption_.Add("SCRIPT", BELLERIA.Common.SystemUtils.StringFromBase64String("0KDQtdCw0LvQuNC30LDRhtC40Y8="));
                    this.typeNameCaption_.Add("PARAMETERS", BELLERIA.Common.SystemUtils.StringFromBase64String("0J/QsNGA0LDQvNC10YLRgNGL"));
        }
        if(Application.CurrentCulture.Name == "ru-RU")
        {
                    this.typeNameCaption_.Add("SCRIPT", BELLERIA.Common.SystemUtils.StringFromBase64String("0KDQtdCw0LvQuNC30LDRhtC40Y8="));
                    this.typeNameCaption_.Add("PARAMETERS", BELLERIA.Common.SystemUtils.StringFromBase64String("0J/QsNGA0LDQvNC10YLRgNGL"));
        }

      // DOCUMENT
      ComponentResourceManager resources = new ComponentResourceManager(typeof(SHAREDMETHODObjectControlTab));
      // The status control receives this type's resource manager for its own captions.
      documentStatusControlSHAREDMETHOD.StatusControlResource=resources;
      resources.ApplyResources(this.tabPageSCRIPT, "tabPageSCRIPT");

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

      


      // Sets the host form's title from the resource format with the document summary as its
      // argument, or the bare summary when there is no format. Any exception is swallowed, so a
      // missing form, document or bad format leaves the title as it was.
      try
      {
        Form form=this.FindForm();
        if(form!=null)
        {
          string caption=resources.GetString("$this.Text");
                    if (!string.IsNullOrWhiteSpace(caption))
                        form.Text = string.Format(caption, this.Document.Summary);
                    else
                        form.Text = this.Document.Summary;
              }
      }
      catch
      {
      }
      }
      ((IControlLocalizable)documentStatusControlSHAREDMETHOD).Localize(localizeParameters);
      // The child controls are localized after this control's resources have been applied.
      documentControlMain.Localize(localizeParameters);
      control_SCRIPT.Localize(localizeParameters);
    }

    #region IViewsInfo Members

    /// <summary>
    /// 
    /// </summary>
    /// <param name="ViewName"></param>
    /// <returns></returns>
    StringDictionary IViewsInfo.GetViewColumns(string ViewName)
    {
      // ViewName is not used; every view gets the same six columns. Keys are column names and
      // values are localized captions.
      StringDictionary result=new StringDictionary();
      result.Add("Document_Name", resources_local.GetString("ROWVIEW.DOCUMENT_NAME"));
      result.Add("Document_Description", resources_local.GetString("ROWVIEW.DOCUMENT_DESCRIPTION"));
      result.Add("Document_StatusName", resources_local.GetString("ROWVIEW.DOCUMENT_STATUS_NAME"));
      result.Add("Row_Description", resources_local.GetString("ROWVIEW.ROW_BRIEF_PRIMARY"));
      result.Add("Created", resources_local.GetString("ROWVIEW.ROW_CREATED"));
      result.Add("Changed", resources_local.GetString("ROWVIEW.ROW_CHANGED"));

      return result;
    }

    /// <summary>
    /// 
    /// </summary>
    /// <param name="PartName"></param>
    /// <returns></returns>
    StringDictionary IViewsInfo.GetDefaultColumns(string PartName)
    {
      // Every part gets the same eleven common columns. SCRIPT adds one more and PARAMETERS adds
      // ten; any other part name gets only the common set. StringDictionary keys ignore case, so a
      // new key must not clash with an existing one in any casing, or Add throws.
      StringDictionary result=new StringDictionary();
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
      switch(PartName)
      {
      case "SCRIPT":
        result.Add("Target", resources_local.GetString("SCRIPT_DefView.ViewColumnCaption.Target"));
        break;
      case "PARAMETERS":
        result.Add("TypeOfParm", resources_local.GetString("PARAMETERS_DefView.ViewColumnCaption.TypeOfParm"));
        result.Add("Caption", resources_local.GetString("PARAMETERS_DefView.ViewColumnCaption.Caption"));
        result.Add("ReferenceType", resources_local.GetString("PARAMETERS_DefView.ViewColumnCaption.ReferenceType"));
        result.Add("Name", resources_local.GetString("PARAMETERS_DefView.ViewColumnCaption.Name"));
        result.Add("RefToPart", resources_local.GetString("PARAMETERS_DefView.ViewColumnCaption.RefToPart"));
        result.Add("OutParam", resources_local.GetString("PARAMETERS_DefView.ViewColumnCaption.OutParam"));
        result.Add("DataSize", resources_local.GetString("PARAMETERS_DefView.ViewColumnCaption.DataSize"));
        result.Add("sequence", resources_local.GetString("PARAMETERS_DefView.ViewColumnCaption.sequence"));
        result.Add("AllowNull", resources_local.GetString("PARAMETERS_DefView.ViewColumnCaption.AllowNull"));
        result.Add("RefToType", resources_local.GetString("PARAMETERS_DefView.ViewColumnCaption.RefToType"));
        break;
      }
      return result;
    }

    /// <summary>
    /// 
    /// </summary>
    /// <returns></returns>
    StringDictionary IViewsInfo.GetDocumentViewColumns()
    {
      // Returns sixteen fixed document-level columns, with captions under the document-view
      // resource keys.
      StringDictionary result=new StringDictionary();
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
		/// A click on the tab strip while the script tab is selected runs the same reset as
		/// entering it.
		/// </summary>
		private void tabControlSHAREDMETHOD_Click(object sender, EventArgs e)
		{
			if(tabControlSHAREDMETHOD.SelectedTab.Equals(tabPageSCRIPT))
			{
				this.tabPageSCRIPT_Enter(sender,e);
			}
		}

		#region Component Designer generated code

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
      // Only managed components are disposed, and only when called with disposing true; the base
      // class then finishes disposal.
      if( disposing )
      {
        if (components != null) 
        {
          components.Dispose();
        }
      }
      base.Dispose( disposing );
    }
				
		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SHAREDMETHODObjectControlTab));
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
			this.documentStatusControlSHAREDMETHOD = new DocumentStatusControl();
			this.panelSHAREDMETHOD = new System.Windows.Forms.Panel();
			this.tabControlSHAREDMETHOD = new System.Windows.Forms.TabControl();
			this.tabPageDocument = new System.Windows.Forms.TabPage();
			this.documentControlMain = new DocumentControl();
			this.tabPageSCRIPT = new System.Windows.Forms.TabPage();
			this.control_SCRIPT = new SCRIPTControlTab(this.GUIObjectManager, this);
			this.panelBottom = new System.Windows.Forms.Panel();
			this.saveFileDialogMain = new System.Windows.Forms.SaveFileDialog();
			this.openFileDialogMain = new System.Windows.Forms.OpenFileDialog();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripButtonDelete = new System.Windows.Forms.ToolStripButton();
			this.panelTop.SuspendLayout();
			this.toolStrip1.SuspendLayout();
			this.panelSHAREDMETHOD.SuspendLayout();
			this.tabControlSHAREDMETHOD.SuspendLayout();
			this.tabPageDocument.SuspendLayout();
			this.tabPageSCRIPT.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelTop
			// 
			this.panelTop.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.toolStrip1,
            this.documentStatusControlSHAREDMETHOD});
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
			this.toolStripButtonExportExcel.Visible=true;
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
			this.toolStripButtonExportWord.Visible=true;
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(6, 39);
			this.toolStripSeparator2.Visible=true;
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
			this.toolStripButtonReport.Visible=true;
			// 
			// documentStatusControlSHAREDMETHOD
			// 
			this.documentStatusControlSHAREDMETHOD.Dock = System.Windows.Forms.DockStyle.Right;
			this.documentStatusControlSHAREDMETHOD.Location = new System.Drawing.Point(452, 0);
			this.documentStatusControlSHAREDMETHOD.Name = "documentStatusControlSHAREDMETHOD";
			this.documentStatusControlSHAREDMETHOD.Size = new System.Drawing.Size(319, 30);
			this.documentStatusControlSHAREDMETHOD.TabIndex = 0;
			// 
			// panelSHAREDMETHOD
			// 
			this.panelSHAREDMETHOD.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.tabControlSHAREDMETHOD});
			this.panelSHAREDMETHOD.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelSHAREDMETHOD.Location = new System.Drawing.Point(0, 42);
			this.panelSHAREDMETHOD.Name = "panelSHAREDMETHOD";
			this.panelSHAREDMETHOD.Size = new System.Drawing.Size(771, 305);
			this.panelSHAREDMETHOD.TabIndex = 2;
			// 
			// tabControlSHAREDMETHOD
			// 
			this.tabControlSHAREDMETHOD.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.tabPageSCRIPT});
			this.tabControlSHAREDMETHOD.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControlSHAREDMETHOD.Location = new System.Drawing.Point(0, 0);
			this.tabControlSHAREDMETHOD.Name = "tabControlSHAREDMETHOD";
			this.tabControlSHAREDMETHOD.SelectedIndex = 0;
			this.tabControlSHAREDMETHOD.Size = new System.Drawing.Size(771, 305);
			this.tabControlSHAREDMETHOD.TabIndex = 0;
			this.tabControlSHAREDMETHOD.Click += new System.EventHandler(this.tabControlSHAREDMETHOD_Click);
			// 
			// tabPageDocument
			// 
			this.tabPageDocument.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.documentControlMain});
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
			// tabPageSCRIPT
			// 
			this.tabPageSCRIPT.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.control_SCRIPT});
			this.tabPageSCRIPT.Location = new System.Drawing.Point(4, 22);
			this.tabPageSCRIPT.Name = "tabPageSCRIPT";
			this.tabPageSCRIPT.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageSCRIPT.Size = new System.Drawing.Size(763, 284);
			this.tabPageSCRIPT.TabIndex = 0;
			this.tabPageSCRIPT.Text = BELLERIA.Common.SystemUtils.StringFromBase64String("0KDQtdCw0LvQuNC30LDRhtC40Y8=");
			this.tabPageSCRIPT.UseVisualStyleBackColor = true;
			this.tabPageSCRIPT.Enter += new System.EventHandler(this.tabPageSCRIPT_Enter);
			// 
			// control_SCRIPT
			// 
			this.control_SCRIPT.Dock = System.Windows.Forms.DockStyle.Fill;
			this.control_SCRIPT.Location = new System.Drawing.Point(3, 3);
			this.control_SCRIPT.Name = "control_SCRIPT";
			this.control_SCRIPT.Size = new System.Drawing.Size(757, 278);
			this.control_SCRIPT.TabIndex = 0;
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
			// SHAREDMETHODObjectControlTab
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.panelSHAREDMETHOD,
            this.panelBottom,
            this.panelTop});
			this.Name = "SHAREDMETHODObjectControlTab";
			this.Size = new System.Drawing.Size(771, 383);
			this.panelTop.ResumeLayout(false);
			this.panelTop.PerformLayout();
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.panelSHAREDMETHOD.ResumeLayout(false);
			this.tabControlSHAREDMETHOD.ResumeLayout(false);
			this.tabPageDocument.ResumeLayout(false);
			this.tabPageSCRIPT.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion		
		#endregion

      /// <summary>
      /// Holds the eleven fixed designer items followed by any dynamic action items added for the
      /// current selection.
      /// </summary>
      private ToolStrip toolStrip1;
      private ToolStripButton toolStripButtonClose;

      private ToolStripButton toolStripButtonProperty;
      private ToolStripSeparator toolStripSeparator1;
      private ToolStripButton toolStripButtonXMLExport;
      private ToolStripButton toolStripButtonExportExcel;
      private ToolStripButton toolStripButtonExportWord;
      private ToolStripSeparator toolStripSeparator2;
      private ToolStripButton toolStripButtonReport;
      /// <summary>
      /// Shared by the three export handlers, each of which resets extension, filter, prompts and
      /// file name before showing it.
      /// </summary>
      private SaveFileDialog saveFileDialogMain;
      private OpenFileDialog openFileDialogMain;
      private ToolStripSeparator toolStripSeparator3;
      private ToolStripButton toolStripButtonDelete;
      private ToolStripButton toolStripButtonSecure;
  }
}
