/*
 * Hosts a journal and the documents opened from it as tabs in a docking panel. The constructor
 * docks the journal control as the first tab, and Init connects it to a journal manager whose
 * managers the form then exposes. ShowDocument either passes the request to the parent forms host
 * or opens the document in a new tab. It records tabs in OpenedNavigatorForms under a key of
 * document id, type name and mode, so a repeated request activates the existing tab. The form
 * closes itself once the journal tab is closed and no recorded document tab remains, whichever of
 * the two closes last.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;

using BELLERIA.BLL;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;

using BELLERIA.GUI.Win;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Win.Fields;
using System.Text;
using WeifenLuo.WinFormsUI.Docking;
using BELLERIA.Common;

namespace BELLERIA.GUI.Win.Journal.journal_viewIXRIFEN_REPORT_RULE__GENERATED
{
public class JournalForm: LocalizableFormBase, IJournalHost, IFormsHost
{

#region Data Members

protected IGUIJournalManager journalManager_ = null;
protected IFDJournalParametersContainer journalParametersContainer_ = null;
public JournalFilter filter_ = new JournalFilter();

public IJournalUserControl IJournalUserControl { get { return journalUserControl1; } }
protected JournalUserControl journalUserControl1 = null;
DockPanel dockPanelJournal = new DockPanel();
/// <summary>
/// Holds the tab most recently created by ShowDockControl. F_FormClosed and JournalForm_Shown both
/// act on this tab.
/// </summary>
JournalDockContentForm f = null;
#endregion Data Members

#region Constructors
/// <summary>
/// Set when the journal tab closes. From then on, Df_FormClosed closes the form as soon as no
/// document tab is recorded.
/// </summary>
private bool JournalClosed = false;
public JournalForm()
{
	InitializeComponent();
	this.SuspendLayout();

	this.dockPanelJournal.ShowDocumentIcon = true;
	this.dockPanelJournal.Dock = DockStyle.Fill;
	this.Controls.Add(this.dockPanelJournal);
	
		this.filter_.CurrentApplicationCulture = System.Windows.Forms.Application.CurrentCulture;

		// The journal control is created before Localize is called, because doLocalize forwards to
		// it.
		journalUserControl1 = new JournalUserControl();

		ShowDockControl(journalUserControl1, "Журнал");



		this.Icon = IconExManager.Journal;

		this.Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));

		this.ResumeLayout();
}
#endregion Constructors

protected override void OnSizeChanged(EventArgs e)
{
	try
	{
		// Reading Handle forces the window handle to exist, which BeginInvoke needs. The base
		// handler then runs later on the UI thread, and any exception raised while queuing it is
		// swallowed.
		_ = this.Handle;
		this.BeginInvoke(new MethodInvoker(() =>
		{
			base.OnSizeChanged(e);
		}));
	}
	catch { }
}

#region Data Area
/// <summary>
/// Maps a key made of document id, type name and mode to its open tab. The close handlers also
/// check this map to decide when the whole form closes.
/// </summary>
private Dictionary<string, Form> OpenedNavigatorForms = new Dictionary<string, Form>();
private IFormsHost parentFormsHost = null;
#endregion




#region IJournalHost Members
public void Init(IGUIJournalManager journalManager)
{
	this.journalManager_ = journalManager;
	this.journalParametersContainer_ = journalManager_.JournalParametersContainer;
	this.journalUserControl1.Init(journalManager_);
	journalUserControl1.ParentDockForm = this;
	this.journalUserControl1.IJournal.NewExternalHandler = true;
}

public void ShowDockControl(Control controlToDoc, string Caption)
{
	this.ShowDockControl(controlToDoc, Caption, null);

}

public void ShowDockControl(Control controlToDoc, string Caption, System.Drawing.Icon defIcon)
{
	// Each call creates a new tab that the control fills, and that tab replaces any earlier one
	// held in f.
	f = new JournalDockContentForm();
	if (defIcon != null)
		f.Icon = defIcon;
	f.Text = Caption;
	controlToDoc.Dock = DockStyle.Fill;
	f.Controls.Add(controlToDoc);
	f.Show(this.dockPanelJournal);
	f.FormClosed += new FormClosedEventHandler(F_FormClosed);
	f.Dock = DockStyle.Fill;
}



private void F_FormClosed(object sender, FormClosedEventArgs e)
{

		// With no document tabs recorded, the form closes at once. Otherwise JournalClosed lets
		// Df_FormClosed close it after the last document tab.
		if (OpenedNavigatorForms == null || OpenedNavigatorForms.Count == 0)
		{
			this.Close();			
		}
		f.Dispose();
		f = null;
		JournalClosed = true;
	
}


/// <summary>
/// Works only as a pass-through to the parent forms host; without a parent it throws
/// NotSupportedException.
/// </summary>
public void ShowControl(Control control, Guid menuGuid, string Caption, bool SingleInstance, bool ExternalForm, bool IsDialog)
{
	if (((IFormsHost)this).Parent != null)
	{
		((IFormsHost)this).Parent.ShowControl(control, menuGuid, Caption, SingleInstance, ExternalForm, IsDialog);
	}
	else
	{
		throw (new System.NotSupportedException());
	}
}
public IDocumentControl ShowDocument(IDocument document, string documentMode, bool ExternalForm, bool NewForm)
{
	return ShowDocument(document.DocumentID, document.TypeName, documentMode, ExternalForm, NewForm);
}
public IDocumentControl ShowDocument(Guid documentGuid, string documentTypeName, string documentMode, bool InForm, bool NewForm)
{
	IDocumentControl dc = null;

	System.Windows.Forms.Cursor oldcursor = System.Windows.Forms.Cursor.Current;
	System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

	// For example, an empty id with type Orders and mode edit gives the key
	// 00000000-0000-0000-0000-000000000000Ordersedit.
	string Key = documentGuid.ToString() + documentTypeName + documentMode;

	// In-form requests go to the parent forms host, and its result is returned unchanged.
	if (InForm)
	{
		if (((IFormsHost)this).Parent != null)
		{
			return ((IFormsHost)this).Parent.ShowDocument(documentGuid, documentTypeName, documentMode, InForm, NewForm);
		}
		else
		{
			throw (new System.NotSupportedException());
		}
	}
	else
	{
		// Unless a new form is forced, an existing tab with the same key is activated and null is
		// returned, because no new control was made.
		if (!NewForm)
		{
			if (OpenedNavigatorForms.ContainsKey(Key) && !NewForm)
			{
				Form fr = OpenedNavigatorForms[Key];
				fr.Activate();
				System.Windows.Forms.Cursor.Current = oldcursor;
				return dc;
			}
		}

		IDocument doc = null;
		// An empty id opens the dictionary for the type instead of a single document.
		if (documentGuid.Equals(Guid.Empty))
		{
			doc = this.Manager.DictionaryByTypeName(documentTypeName, false);
		}
		else
		{
			doc = this.Manager.DocumentById(documentTypeName, documentGuid, false);
		}

		if (!InForm)
		{
			IDocumentControl UserControl = null;
			// Without a mode, the journal control's GUI manager supplies the default typed
			// control. With a mode, the journal manager's GUI manager is asked for that mode.
			if (string.IsNullOrWhiteSpace(documentMode))
			{
				UserControl = this.journalUserControl1.GUIManager.DocumentTypedControl(doc, false, NewForm);
			}
			else
			{
				UserControl = GUIManager.DocumentTypedControl(doc, documentMode, false, NewForm);
			}

			// If no control is produced, no tab opens and null is returned.
			if (UserControl != null)
			{
				dc = UserControl;

				JournalDockContentForm df = new JournalDockContentForm();
				df.Icon = null;
				df.Text = doc.Summary;
				df.Controls.Add(UserControl as Control);
				(UserControl as Control).Dock = DockStyle.Fill;
				// When the document closes itself, DocumentUserControl_OnClose closes its tab.
				UserControl.OnClose += new DocumentEvent(this.DocumentUserControl_OnClose);
				UserControl.OnDelete += new DocumentEvent(this.DocumentUserControl_OnDelete);

				UserControl.IFormHost = this;

				df.HostedDocument = UserControl;

				this.journalUserControl1.IJournal.ControlDocument(UserControl);

				// The icon is looked up first by the trimmed lower-case type name and then by that
				// name plus the status id, and the second one wins when both exist. For type "
				// Order" with status 3, the keys are order and order3.
				if ((this.journalManager_.GUIManager != null) && (this.journalManager_.GUIManager.WorkPlace != null))
				{
					string kk = documentTypeName.ToLower().Trim();
					if (this.journalManager_.GUIManager.WorkPlace.ActiveIcons.ContainsKey(kk))
					{
						df.Icon = journalManager_.GUIManager.WorkPlace.ActiveIcons[kk];
					}
					string kks = (kk + doc.StatusID.ToString()).ToLower();
					if (this.journalManager_.GUIManager.WorkPlace.ActiveIcons.ContainsKey(kks))
					{
						df.Icon = journalManager_.GUIManager.WorkPlace.ActiveIcons[kks];
					}
				}




				df.FormClosed += new FormClosedEventHandler(Df_FormClosed);
				df.Show(this.dockPanelJournal);

				// With NewForm, several tabs can share a key. Only one is recorded; when it
				// closes, another open tab with that key takes its place.
				if (!OpenedNavigatorForms.ContainsKey(Key))
				{
					OpenedNavigatorForms.Add(Key, df);
				}

				(UserControl as Control).Tag = Key;
				// Df_FormClosed reads this tag to find the tab's entry in OpenedNavigatorForms.
				df.Tag = Key;
			}
		}
	}
	System.Windows.Forms.Cursor.Current = oldcursor;
	return dc;
}

private void Df_OnClose(object sender, DocumentArgs e)
{
	try
	{
		string Key = (sender as Form).Tag.ToString();
		if (OpenedNavigatorForms.ContainsKey(Key))
		{
			OpenedNavigatorForms.Remove(Key);
		}
	}
	catch { }
}
private void Df_FormClosed(object sender, FormClosedEventArgs e)
{
	string Key = (sender as Form).Tag.ToString();
	// Only the tab recorded for the key clears the entry. It is replaced by the first other
	// undisposed tab in the panel that has the same tag.
	if (OpenedNavigatorForms.ContainsKey(Key) && OpenedNavigatorForms[Key] == sender)
	{
		OpenedNavigatorForms.Remove(Key);
		foreach (IDockContent content in this.dockPanelJournal.Contents)
		{
			Form other = content as Form;
			if (other != null && other != sender && !other.IsDisposed && Key.Equals(other.Tag))
			{
				OpenedNavigatorForms.Add(Key, other);
				break;
			}
		}
	}
	// Closes the whole form once the journal tab is gone and no document tab is recorded.
	if (JournalClosed && (OpenedNavigatorForms.Count == 0))
	{
		this.Close();
	}
}

private void DocumentUserControl_OnDelete(object sender, DocumentArgs e)
{
}

private void DocumentUserControl_OnClose(object sender, DocumentArgs e)
{
	// The document control's parent is its tab form. Closing that form runs Df_FormClosed, and any
	// exception, such as from a missing parent, is ignored.
	try
	{
		(((sender as Control).Parent as Form) as Form).Close();
	}
	catch { }
}

#endregion IJournalHost Members

#region IJournal implementation
/// <summary>
/// These three properties return null until Init has stored a journal manager.
/// </summary>
public IGUIManager GUIManager
{
	get
	{
		if (journalManager_ != null) return journalManager_.GUIManager; else return null;
	}
}
public IJournal IJournal
{
	get
	{
		if (this.journalUserControl1 != null) return this.journalUserControl1.IJournal; else return null;
	}
}
public IDocumentManager Manager
{
	get
	{
		if (journalManager_ != null) return journalManager_.Manager; else return null;
	}
}

#endregion IJournal implementation

#region Localization
protected override void doLocalize(LocalizeParameters localizeParameters)
{
	// The form title is reset only for interface localization, but the parameters are always
	// forwarded to the journal control.
	if (localizeParameters.LocalizeInterface) {
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JournalForm));
		this.Text = resources.GetString("$this.Text");
	}
	journalUserControl1.Localize(localizeParameters);
}
#endregion

public IJournalUserControl ShowJournal(Guid menulGuid, Guid journalGuid, string journalAlias, string journalCaption, string DocumentTypeName, bool ExternalForm, bool NewForm)
{
	// This host does not support opening another journal.
	throw new NotSupportedException();
}
#region IFormsHost Members

/// <summary>
/// Set by the owning host. ShowControl and in-form ShowDocument requests are passed to it.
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

#endregion

private void JournalForm_Load(object sender, EventArgs e)
{
	// Once the journal control is docked and the form is found, copies the form's icon onto the
	// journal control's tab and forwards the load event to that control.
	if ((this.journalUserControl1 != null) && (this.journalUserControl1.Parent != null) && (this.FindForm() != null))
	{
		if (this.journalUserControl1.Parent is JournalDockContentForm)
		{
			((this.journalUserControl1.Parent as JournalDockContentForm) as JournalDockContentForm).Icon = this.FindForm().Icon;
		}
		this.journalUserControl1.JournalForm_Load(this, EventArgs.Empty);
	}
}

private void JournalForm_Shown(object sender, EventArgs e)
{
	// Unless ShowDockControl has been called again, f is the journal tab here, and its fill
	// docking is cleared after the first show.
	f.Dock = DockStyle.None;
}




#region Component Designer generated code
/// <summary>
/// Clean up any resources being used.
/// </summary>
protected override void Dispose(bool disposing)
{
	if (disposing)
	{
		if (this.components != null)
		{
			this.components.Dispose();
		}
	}
	base.Dispose(disposing);
}

private System.ComponentModel.IContainer components = null;

#region Windows Form Designer generated code
/// <summary>
/// This method is required for Windows Forms designer support.
/// Do not change the method contents inside the source code editor. The Forms designer might
/// not be able to load this method if it was changed manually.
/// </summary>
private void InitializeComponent()
{
	System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JournalForm));
	this.components = new System.ComponentModel.Container();
	//
	// JournalForm
	//

	this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
	this.IsMdiContainer = true;
	this.Text = resources.GetString("$this.Text");
	this.Load += new System.EventHandler(this.JournalForm_Load);
	this.Shown += new System.EventHandler(this.JournalForm_Shown);

	this.ClientSize = new System.Drawing.Size(800, 500);
}

#endregion
#endregion
} // class JournalForm

} // namespace BELLERIA.GUI.Win.Journal.journal_viewIXRIFEN_REPORT_RULE__GENERATED
