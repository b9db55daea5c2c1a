/*
 * Hosts a journal and the documents opened from it as tabs of one dock panel. The constructor
 * docks the journal user control as the first tab, and Init must then supply the journal manager
 * before any document is shown. ShowDocument either forwards to the parent IFormsHost or opens the
 * document's control in a new tab. Each such tab is tracked in OpenedNavigatorForms under a key
 * built from document id, type name and mode. The close handlers keep that map current and close
 * the whole form once the journal tab and every tracked document tab are gone.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Drawing;
using System.Reflection;
using System.Resources;
using System.Text;
using System.Windows.Forms;

using WeifenLuo.WinFormsUI.Docking;

using BELLERIA;
using BELLERIA.Common;
using BELLERIA.BLL;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Journal.journal_viewWP2_FDApplication;
using BELLERIA.Resources;
using BELLERIA.GUI.Win;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Win.Journal.journal_viewWP2_FDApplication;
using BELLERIA.Constants;
using BELLERIA.GUI.Win.Common.FormLayout;



namespace BELLERIA.GUI.Win.Journal.journal_viewWP2_FDApplication
{
public class JournalForm : LocalizableFormBase, IJournalHost, IFormsHost
{
	protected IGUIJournalManager journalManager_ = null ;
	protected IFDJournalParametersContainer journalParametersContainer_ = null;
	/// <summary>
	/// Public filter object; the constructor stamps it with the application's current culture.
	/// </summary>
	public JournalFilter filter_ = new JournalFilter();
	public IJournalUserControl IJournalUserControl
	{
		get
		{
			return journalUserControl1 ;
		}
	}
	
	/// <summary>
	/// Created in the constructor and exposed through IJournalUserControl and IJournal, so those
	/// are non-null from construction onward.
	/// </summary>
	protected JournalUserControl journalUserControl1 = null;
	
	DockPanel dockPanelJournal = new DockPanel();
	
	/// <summary>
	/// Holds the tab most recently made by ShowDockControl; F_FormClosed disposes and clears it,
	/// and JournalForm_Shown reads it.
	/// </summary>
	JournalDockContentForm f = null;
	
	/// <summary>
	/// Set once the journal tab closes, so Df_FormClosed knows to close this form when the last
	/// document tab goes.
	/// </summary>
	private bool JournalClosed = false;
	
	/// <summary>
	/// Maps a key of document guid text plus type name plus mode to the one tab reused for it when
	/// NewForm is false.
	/// </summary>
	Dictionary<string, Form> OpenedNavigatorForms = new Dictionary<string, Form>();
	
	private System.ComponentModel.IContainer components = null;
	
	public JournalForm()
	{
		InitializeComponent();
		SuspendLayout();

		dockPanelJournal.ShowDocumentIcon = true;
		dockPanelJournal.Dock = DockStyle.Fill;
		Controls.Add(dockPanelJournal);
		
		filter_.CurrentApplicationCulture = Application.CurrentCulture;
		
		journalUserControl1 = new JournalUserControl();
		// The journal control is docked here before Init runs, so it has no manager until Init is
		// called.
		ShowDockControl(
				journalUserControl1
			,	"Журнал"
			);
		this.Icon = BELLERIA.Common.IconExManager.Journal;
		Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));
		ResumeLayout();
	}
	/// <summary>
	/// Must run before ShowDocument, which reads journalManager_ and the journal control's
	/// GUIManager; it also marks this form as the control's dock parent.
	/// </summary>
	public void Init(IGUIJournalManager journalManager)
	{
		journalManager_ = journalManager;
		journalParametersContainer_ = journalManager_.JournalParametersContainer;
		journalUserControl1.Init(journalManager_);
		journalUserControl1.ParentDockForm = this;
		journalUserControl1.IJournal.NewExternalHandler = true;
	}
	public void ShowDockControl(Control controlToDoc, string Caption)
	{
		ShowDockControl(controlToDoc, Caption, null); 
    }
	/// <summary>
	/// Every call creates a fresh tab and overwrites f, so only the latest tab is reachable through
	/// that field.
	/// </summary>
	public void ShowDockControl(Control controlToDoc, string Caption, Icon defIcon)
	{
		f = new JournalDockContentForm();
		
		if(defIcon != null)
			f.Icon = defIcon;
		
		f.Text = Caption;
		
		controlToDoc.Dock =	DockStyle.Fill ;
		f.Controls.Add(controlToDoc);
		f.Show(dockPanelJournal);
		f.FormClosed += new FormClosedEventHandler(F_FormClosed);
		f.Dock = DockStyle.Fill ;
    }
	/// <summary>
	/// Closes this whole form if no document tabs are tracked; otherwise the documents stay open
	/// and JournalClosed lets Df_FormClosed close it later.
	/// </summary>
	private void F_FormClosed(object sender, FormClosedEventArgs e)
	{
		if (OpenedNavigatorForms == null || OpenedNavigatorForms.Count == 0)
		{
			Close();
		}
		
		
		f.Dispose();
		f = null;
		JournalClosed = true;
	}

	/// <summary>
	/// Works only when a parent host has been assigned through IFormsHost.Parent; without one it
	/// throws.
	/// </summary>
	public void ShowControl(System.Windows.Forms.Control control, System.Guid menuGuid, string Caption, bool SingleInstance, bool ExternalForm, bool IsDialog)
	{
		if(((IFormsHost)this).Parent != null)
		{
			((IFormsHost)this).Parent.ShowControl(control, menuGuid, Caption, SingleInstance, ExternalForm, IsDialog);
		}
		else
		{
			throw new NotImplementedException();
		}
	}
	
	public IDocumentControl ShowDocument(IDocument document, string documentMode, bool ExternalForm, bool NewForm)
	{
		return ShowDocument(document.DocumentID, document.TypeName, documentMode, ExternalForm, NewForm);
	}
	/// <summary>
	/// Example: guid G, type "Order", mode "view" gives key "GOrderview". With InForm false and
	/// NewForm false, an existing tab for that key is activated and null is returned. Otherwise the
	/// document is loaded and a new tab is built.
	/// </summary>
	public IDocumentControl ShowDocument(System.Guid documentGuid, string documentTypeName, string documentMode, bool InForm, bool NewForm)
	{
		IDocumentControl documentTypedControl = null;
		
		Cursor oldcur = Cursor.Current;
		Cursor.Current = Cursors.WaitCursor;
				
		string FormKey = documentGuid.ToString() + documentTypeName + documentMode;
		
		// In-form display is delegated entirely to the parent host.
		if(InForm)
		{
			if(((IFormsHost)this).Parent != null)
			{
				return ((IFormsHost)this).Parent.ShowDocument( documentGuid,  documentTypeName,   documentMode,  InForm,  NewForm);
			}
			throw new NotImplementedException();
		}
		else//внешнее окно
		{
			if(!NewForm)
			{
				if(OpenedNavigatorForms.ContainsKey(FormKey) && !NewForm)
				{
					Form OpenedNavigatorForm = OpenedNavigatorForms[FormKey];
					
					OpenedNavigatorForm.Activate();
					Cursor.Current = oldcur;
					return documentTypedControl;
				}
			}
		}
		
		IDocument document = null;
		
		// An empty guid loads the dictionary for the type instead of a single document.
		if(documentGuid.Equals(System.Guid.Empty))
		{
			document =	Manager.DictionaryByTypeName(documentTypeName, false);
		}
		else
		{
			document =	Manager.DocumentById(documentTypeName, documentGuid, false);
		}
		
		if(!InForm)
		{
			IDocumentControl dtc1 = null;
			// A blank mode goes through the journal control's GUIManager. Any other mode goes
			// through this form's GUIManager, which is the journal manager's one.
			if(string.IsNullOrWhiteSpace(documentMode))
			{
				dtc1 = journalUserControl1.GUIManager.DocumentTypedControl(document, false, NewForm);
			}
			else
			{
				dtc1 = GUIManager.DocumentTypedControl(document, documentMode, false, NewForm);
			}
			
			if(dtc1 != null)
			{
				documentTypedControl = dtc1 ;
				
				JournalDockContentForm df = new JournalDockContentForm();
				df.Icon = null;
				df.Text =  document.Summary;
				df.Controls.Add(dtc1 as Control);
				(dtc1 as Control).Dock = DockStyle.Fill;
				
				// Closing the document control closes its hosting tab through
				// DocumentUserControl_OnClose.
				dtc1.OnClose += new BELLERIA.BLL.Document.Events.DocumentEvent(DocumentUserControl_OnClose);
				dtc1 .OnDelete += new BELLERIA.BLL.Document.Events.DocumentEvent(DocumentUserControl_OnDelete);
				dtc1.IFormHost = this;
				
				df.HostedDocument = dtc1;
				
				journalUserControl1.IJournal.ControlDocument(dtc1);
				
				// The type-name icon is applied first and then overridden by a type-plus-status
				// icon if one exists. Example: " Order " with status 2 looks up "order", then
				// "order2".
				if(journalManager_.GUIManager != null  && journalManager_.GUIManager.WorkPlace != null )
				{
					string DocumentTypeNameLower = documentTypeName.ToLower().Trim();
					
					if(journalManager_.GUIManager.WorkPlace.ActiveIcons.ContainsKey(DocumentTypeNameLower))
					{
						df.Icon = journalManager_.GUIManager.WorkPlace.ActiveIcons[DocumentTypeNameLower];
					}
					string FullKeyForIcon = (DocumentTypeNameLower + document.StatusID.ToString()).ToLower();
					if(journalManager_.GUIManager.WorkPlace.ActiveIcons.ContainsKey(FullKeyForIcon))
					{
						df.Icon = journalManager_.GUIManager.WorkPlace.ActiveIcons[FullKeyForIcon];
					}
					
				}
				
				df.FormClosed += new FormClosedEventHandler(Df_FormClosed);
				df.Show(dockPanelJournal);
				// When NewForm opens a second tab for a key, only the first stays registered;
				// Df_FormClosed promotes another tab with that key when the registered one closes.
				if(!OpenedNavigatorForms.ContainsKey(FormKey))
				{
					OpenedNavigatorForms.Add(FormKey, df);
				}
				
				(dtc1 as Control).Tag = FormKey;
				df.Tag = FormKey;
			}
		}
		
		Cursor.Current = oldcur;
		return documentTypedControl;
	}
	
	private void Df_OnClose(object sender, BELLERIA.BLL.Document.Events.DocumentArgs e)
	{
		try
		{
			string FormKey = ((sender as Form).Tag).ToString();
			
			if(OpenedNavigatorForms.ContainsKey(FormKey))
			{
				OpenedNavigatorForms.Remove(FormKey);
			}
		}
		catch
		{
		}
	}
	/// <summary>
	/// Unregisters the closing tab only if it is the one registered for its key. It then
	/// re-registers the first other live tab whose Tag carries the same key, so later reuse still
	/// finds an open tab.
	/// </summary>
	private void Df_FormClosed(object sender, FormClosedEventArgs e)
	{
		string FormKey = ((sender as Form).Tag).ToString();
		
		if(OpenedNavigatorForms.ContainsKey(FormKey) && OpenedNavigatorForms[FormKey] == sender)
		{
			OpenedNavigatorForms.Remove(FormKey);
			foreach(IDockContent content in dockPanelJournal.Contents)
			{
				Form other = content as Form;
				if(other != null && other != sender && !other.IsDisposed && other.Tag != null && other.Tag.ToString() == FormKey)
				{
					OpenedNavigatorForms.Add(FormKey, other);
					break;
				}
			}
		}
		
		// Closes the host once the journal tab is already closed and no document tabs remain.
		if (JournalClosed && OpenedNavigatorForms.Count == 0)
		{
			Close();
		}
	}
	
	private void DocumentUserControl_OnDelete(object sender, BELLERIA.BLL.Document.Events.DocumentArgs e)
	{
	}

	/// <summary>
	/// The control's parent is its JournalDockContentForm; any failure, such as a non-form parent,
	/// is swallowed.
	/// </summary>
	private void DocumentUserControl_OnClose(object sender, BELLERIA.BLL.Document.Events.DocumentArgs e)
	{
		try
		{
			((sender as Control).Parent as Form).Close();
		}
		catch{}
	}

	/// <summary>
	/// Reading Handle forces the window handle to exist, which BeginInvoke needs; the base resize
	/// handling then runs later on the UI message loop.
	/// </summary>
	protected override void OnSizeChanged(EventArgs e)
	{
		
		try
		{
		    _ = Handle; // ensure window handle is created
		
		    // wait and dispatch to window
		    BeginInvoke((MethodInvoker) delegate { base.OnSizeChanged(e); });
		}
		catch{}
		
		
	}
	public IGUIManager GUIManager
	{
		get
		{
			if(journalManager_ != null) return  journalManager_.GUIManager;
			else return null;
		}
	}
	public IJournal IJournal
	{
		get
		{
			if(journalUserControl1 != null) return journalUserControl1.IJournal;
			else return null;
		}
	}
	public IDocumentManager Manager
	{
		get
		{
			if(journalManager_ != null) return  journalManager_.Manager;
			else return null;
		}
	}
	//Form section begin
 	#region Form Methods
 	protected override void doLocalize(LocalizeParameters localizeParameters)
 	{
		System.ComponentModel.ComponentResourceManager resources;//менеджер ресурсов
		// The caption is reloaded only when the interface is being localized, but the journal
		// control is always passed the parameters.
		if (localizeParameters.LocalizeInterface)//если локализуем интерфейс
		{
			resources = new System.ComponentModel.ComponentResourceManager(typeof(JournalForm));//менеджер ресурсов
			
			this.Text = resources.GetString("$this.Text");
		}
		journalUserControl1.Localize(localizeParameters);
	}

 	#endregion Form Methods
	//Form section end

	
	public IJournalUserControl ShowJournal(System.Guid menulGuid, System.Guid journalGuid, string journalAlias, string journalCaption, System.String DocumentTypeName, bool ExternalForm, bool NewForm)
	{
		throw new NotImplementedException();
	}
	
	private IFormsHost parentFormsHost = null;
	/// <summary>
	/// Set by the outer host; ShowControl and ShowDocument forward to it and throw when it is null.
	/// </summary>
	IFormsHost IFormsHost.Parent
	{
		get
		{
			return parentFormsHost;
		}
		set
		{
			parentFormsHost = value;
		}
	}
	
	///<summary>
	///<para>Загрузка формы реестра Приложения АРМ </para>
	///</summary>
	void JournalForm_Load(object sender, System.EventArgs e)
	{		
		// Runs the journal control's load step only after it has been placed in a tab and this
		// form is in a form hierarchy; the tab takes this form's icon.
		if(journalUserControl1 != null && journalUserControl1.Parent != null && FindForm() != null)
		{
		    if(journalUserControl1.Parent is JournalDockContentForm)
		        (journalUserControl1.Parent as JournalDockContentForm).Icon = FindForm().Icon;
			journalUserControl1.JournalForm_Load(this, System.EventArgs.Empty);
		}
	}
	
	void JournalForm_Shown(object sender, System.EventArgs e)
	{
		// Undoes the fill docking applied to the first tab in ShowDockControl once the form is
		// visible.
		f.Dock = DockStyle.None;
	}
	
	protected override void Dispose(bool disposing)
	{
		if(disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}
	
	/// <summary>
	/// The form is marked as an MDI container and starts at an 800 by 500 client area, with Load
	/// and Shown wired here.
	/// </summary>
	private void InitializeComponent()
	{
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JournalForm));
		this.components = new System.ComponentModel.Container();
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.IsMdiContainer = true;
		this.Text = resources.GetString("$this.Text");
		this.Load += new System.EventHandler(this.JournalForm_Load);
		this.Shown += new System.EventHandler(this.JournalForm_Shown);
		this.ClientSize = new System.Drawing.Size(800, 500);
	}
}
// class JournalForm
}// end of namespace BELLERIA.GUI.Win.Journal.journal_viewWP2_FDApplication
