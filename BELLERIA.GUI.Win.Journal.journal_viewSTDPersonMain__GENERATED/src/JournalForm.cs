/*
 * Hosts a journal and the documents opened from it as tabs of a dock panel inside one window. The
 * constructor docks the journal control as the first tab. Init then binds it to a GUI journal
 * manager, which supplies the document and GUI managers that ShowDocument uses. Requests for other
 * journals, controls and in-form documents go to the parent forms host when one is set. Document
 * tabs are tracked in OpenedNavigatorForms by a key of document id, type name and mode, so an open
 * document is activated instead of reopened. The window closes itself once the journal tab and
 * every tracked document tab are closed.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

using BELLERIA;
using BELLERIA.BLL;
using BELLERIA.GUI.Win;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Win.Common.FormLayout;
using BELLERIA.Common;
using BELLERIA.GUI.Common.Types;
using System.Collections.Generic;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;

namespace BELLERIA.GUI.Win.Journal.journal_viewSTDPersonMain__GENERATED
{
	public class JournalForm : Common.LocalizableFormBase, IJournalHost, IFormsHost
	{
		
		public BELLERIA.GUI.Win.IJournalUserControl IJournalUserControl
		{
			get
			{ return journalUserControl1; }
		}
		
		
		protected override void OnSizeChanged(EventArgs e)
		{
			try
			{
				// Reading Handle creates the window handle if needed, because BeginInvoke requires
				// one. The base size handling is then posted to run later on the UI thread. Any
				// exception is swallowed, and in that case the base handler does not run for that
				// change.
				IntPtr handle = this.Handle;
				this.BeginInvoke((MethodInvoker)(() => base.OnSizeChanged(e)));
			}
			catch
			{
			}
		}
		
		protected BELLERIA.GUI.Win.IGUIJournalManager journalManager_ = null;
		protected BELLERIA.GUI.Win.IFDJournalParametersContainer journalParametersContainer_ = null;
		
		/// <summary>
		/// Filter
		/// </summary>
		public JournalFilter filter_ = new JournalFilter();
		
		/// <summary>
		/// Journal user control.
		/// </summary>
		protected JournalUserControl journalUserControl1 = null;
		
		private DockPanel dockPanelJournal = new DockPanel();
		/// <summary>
		/// Tab form created by the latest ShowDockControl call. The close handler and the Shown
		/// handler act on it.
		/// </summary>
		JournalDockContentForm f = null;
		/// <summary>
		/// Set once the journal tab has closed. From then on, Df_FormClosed closes this window when
		/// the last tracked document tab closes.
		/// </summary>
		bool JournalClosed = false;
		/// <summary>
		/// Формы открытые по данному журналу дочернему элементу.
		/// </summary>
		Dictionary<string, Form> OpenedNavigatorForms = new Dictionary<string, Form>();
		
		public JournalForm()
		{
			InitializeComponent();

			this.SuspendLayout();
			dockPanelJournal.ShowDocumentIcon = true;
			dockPanelJournal.Dock = DockStyle.Fill;
			this.Controls.Add(dockPanelJournal);

			filter_.CurrentApplicationCulture = Application.CurrentCulture;

			// The journal control must exist before Localize below, because doLocalize forwards to
			// it.
			journalUserControl1 = new JournalUserControl();
			ShowDockControl(journalUserControl1, "Журнал");

			this.Icon = BELLERIA.Common.IconExManager.Journal;
			Localize(new BELLERIA.GUI.Win.LocalizeParameters(Application.CurrentCulture, false, true, false));
			this.ResumeLayout();
		}
		
		public void Init(BELLERIA.GUI.Win.IGUIJournalManager journalManager)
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

		public void ShowDockControl(Control controlToDoc, string Caption, System.Drawing.Icon defIcon)
		{
			// Each call creates a new tab form and replaces the one held in f.
			f = new JournalDockContentForm();
			if (defIcon != null) f.Icon = defIcon;
			f.Text = Caption;
			controlToDoc.Dock = DockStyle.Fill;
			f.Controls.Add(controlToDoc);
			f.Show(dockPanelJournal);
			f.FormClosed += new FormClosedEventHandler(F_FormClosed); ;
			f.Dock = DockStyle.Fill;
		}

		private void F_FormClosed(object sender, FormClosedEventArgs e)
		{
			// With no document tabs open, the whole window closes. Otherwise it stays open until
			// Df_FormClosed sees the last one go.
			if (OpenedNavigatorForms == null || OpenedNavigatorForms.Count == 0)
			{
				this.Close();
			}
			f.Dispose();
			f = null;
			JournalClosed = true;
		}

		public void ShowControl(Control control, System.Guid menuGuid, string Caption, bool SingleInstance, bool ExternalForm, bool IsDialog)
		{
			// Parent is an explicit interface member, so it is reached through a cast. Without a
			// parent, the request is dropped.
			if (((BELLERIA.GUI.Win.IFormsHost)this).Parent != null)
			{
				((BELLERIA.GUI.Win.IFormsHost)this).Parent.ShowControl(control, menuGuid, Caption, SingleInstance, ExternalForm, IsDialog);
			}
		}

		/// <summary>
		/// Journals are opened by the parent forms host.
		/// </summary>
		public BELLERIA.GUI.Win.IJournalUserControl ShowJournal(System.Guid menuGuid, System.Guid journalGuid, string journalAlias, string journalCaption, string DocumentTypeName, bool ExternalForm, bool NewForm)
		{
			// Returns null when no parent host is set.
			if (((BELLERIA.GUI.Win.IFormsHost)this).Parent != null)
				return ((BELLERIA.GUI.Win.IFormsHost)this).Parent.ShowJournal(menuGuid, journalGuid, journalAlias, journalCaption, DocumentTypeName, ExternalForm, NewForm);
			return null;
		}

		/// <param name="document">Документ для просмотра.</param>
		/// <returns>Элемент управления для просмотра документа - потомок UserControl.</returns>
		public IDocumentControl ShowDocument(BELLERIA.BLL.Document.IDocument document, string documentMode, bool ExternalForm, bool NewForm)
		{
			// Unpacks the document's id and type name. A null document throws here.
			return ShowDocument(document.DocumentID,
 			                    document.TypeName,
 			                    documentMode, ExternalForm, NewForm);

		}

		public IDocumentControl ShowDocument(System.Guid documentGuid, string documentTypeName, string documentMode,   bool InForm, bool NewForm)
		{
			IDocumentControl dc = null;
			System.Windows.Forms.Cursor oldCursor = System.Windows.Forms.Cursor.Current;
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
			// Key for one open tab. For example, the same document opened in two modes gives two
			// keys and two tabs. A null mode adds nothing to the key, the same as an empty one.
			string thislywcodedocformkey = documentGuid.ToString() + documentTypeName + documentMode;
			
			if (InForm)
			{
				// In-form requests go to the parent. With no parent, the document is still loaded
				// below, but no tab is shown and null is returned.
				if (((BELLERIA.GUI.Win.IFormsHost)this).Parent != null)
				{
					return ((BELLERIA.GUI.Win.IFormsHost)this).Parent.ShowDocument(documentGuid, documentTypeName, documentMode, InForm, NewForm);
				}
			}

			if (!NewForm)
			{
				// An open tab with the same key is brought to the front, and null is returned
				// because no new control is created.
				if (OpenedNavigatorForms.ContainsKey(thislywcodedocformkey) && !NewForm)
				{
					Form openedForm = OpenedNavigatorForms[thislywcodedocformkey];
					openedForm.Activate();
					System.Windows.Forms.Cursor.Current = oldCursor;
					return dc;
				}
			}

			BLL.Document.IDocument doc = null;
			// An empty id loads by type name alone through DictionaryByTypeName, and any other id
			// loads that document. Manager is null before Init, so these calls throw in that case.
			if (documentGuid.Equals(System.Guid.Empty))
			{
				doc = (BLL.Document.IDocument)Manager.DictionaryByTypeName(documentTypeName, false);
			}
			else
			{
				doc = (BLL.Document.IDocument)Manager.DocumentById(documentTypeName, documentGuid, false);
			}

			if (!InForm)
			{
				IDocumentControl doccontrol = null;

				// A null or blank mode uses the journal control's GUI manager. A given mode goes
				// through this form's GUIManager, which is the journal manager's.
				if (string.IsNullOrWhiteSpace(documentMode))
				{
					doccontrol = (IDocumentControl)journalUserControl1.GUIManager.DocumentTypedControl(doc, false, NewForm);
				}
				else
				{
					doccontrol = (IDocumentControl)GUIManager.DocumentTypedControl(doc, documentMode, false, NewForm);
				}


				// A null control leaves dc null and shows nothing.
				if (doccontrol != null)
				{
					dc = doccontrol;
					JournalDockContentForm df = new JournalDockContentForm();
					df.Icon = null;
					df.Text = doc.Summary;

					df.Controls.Add(doccontrol as Control);
					(doccontrol as Control).Dock = DockStyle.Fill;
					// When the document control raises its close event, its tab is closed.
					doccontrol.OnClose += new DocumentEvent(DocumentUserControl_OnClose);
					doccontrol.OnDelete += new DocumentEvent(DocumentUserControl_OnDelete);
					doccontrol.IFormHost = this;

					df.HostedDocument = doccontrol;

					journalUserControl1.IJournal.ControlDocument(doccontrol);

					// The type icon is looked up by the trimmed, lower-case type name and then
					// replaced by a status-specific icon if one exists. For example, type
					// "STDPerson" with StatusID 2 tries "stdperson" and then "stdperson2".
					if (journalManager_.GUIManager != null && journalManager_.GUIManager.WorkPlace != null)
					{
						string dname = documentTypeName.ToLower().Trim();
						if (journalManager_.GUIManager.WorkPlace.ActiveIcons.ContainsKey(dname))
						{
							df.Icon = journalManager_.GUIManager.WorkPlace.ActiveIcons[dname];
						}

						string dnamestate = (dname + doc.StatusID.ToString()).ToLower();

						if (journalManager_.GUIManager.WorkPlace.ActiveIcons.ContainsKey(dnamestate))
						{
							df.Icon = journalManager_.GUIManager.WorkPlace.ActiveIcons[dnamestate];
						}
					}
					df.FormClosed += new FormClosedEventHandler(Df_FormClosed);
					df.Show(dockPanelJournal);
					// With NewForm set and the key already present, the first tab keeps the entry.
					// The extra tab is shown but not tracked, and Df_FormClosed removes an entry
					// only when the closing form is the tracked one.
					if (!OpenedNavigatorForms.ContainsKey(thislywcodedocformkey))
					{
						OpenedNavigatorForms.Add(thislywcodedocformkey, df);
					}
					(doccontrol as Control).Tag = thislywcodedocformkey;
					// Df_FormClosed reads this tag to find the tab's entry.
					df.Tag = thislywcodedocformkey;
				}
			}

			System.Windows.Forms.Cursor.Current = oldCursor;

			return dc;
		}

		private void Df_OnClose(object sender, DocumentArgs e)
		{
			try
			{
				string thislywcodedocformkey = (sender as Form).Tag.ToString();

				if (OpenedNavigatorForms.ContainsKey(thislywcodedocformkey))
				{
					OpenedNavigatorForms.Remove(thislywcodedocformkey);
				}

			}
			catch { }
		}

		private void Df_FormClosed(object sender, FormClosedEventArgs e)
		{
			string thislywcodedocformkey = (sender as Form).Tag.ToString();

			if (OpenedNavigatorForms.ContainsKey(thislywcodedocformkey) && OpenedNavigatorForms[thislywcodedocformkey] == sender)
			{
				OpenedNavigatorForms.Remove(thislywcodedocformkey);
			}

			// Closes the window once the journal tab is gone and this was the last tracked
			// document tab.
			if (JournalClosed && OpenedNavigatorForms.Count == 0)
			{
				this.Close();
			}
		}



		private void DocumentUserControl_OnDelete(object sender, DocumentArgs e)
		{
		}

		private void DocumentUserControl_OnClose(object sender, DocumentArgs e)
		{
			// Closes the form that directly contains the document control, which is its tab. Any
			// exception, such as the parent not being a form, is swallowed.
			try
			{
				((sender as Control).Parent as Form).Close();
			}
			catch { }
		}
		
		/// <summary>
		/// GUIManager and Manager return null until Init has set the journal manager.
		/// </summary>
		public IGUIManager GUIManager
		{
			get
			{
				if (journalManager_!=null)
					return journalManager_.GUIManager;
				
				return null;
			}
		}
		
		public IJournal IJournal
		{
			get
			{ 
				if (journalUserControl1 != null)
					return journalUserControl1.IJournal;
				
				return null; 
			}
		}
		
		public IDocumentManager Manager
		{
			get
			{
				if (journalManager_!=null)
					return journalManager_.Manager;
				
				return null;
			}
		}
		
		/// <summary>
		/// Локализует содержимое визуальных компонент формы и всех её дочерних элементов.
		/// </summary>		
		protected override void doLocalize(BELLERIA.GUI.Win.LocalizeParameters localizeParameters)
		{
			// The title is reloaded only for interface localization, but the journal control is
			// localized on every call.
			if (localizeParameters.LocalizeInterface)
			{
				System.Resources.ResourceManager resources = new ComponentResourceManager(typeof(JournalForm));
				this.Text = resources.GetString("$this.Text");
			}
			journalUserControl1.Localize(localizeParameters);
		}
		
		#region IFormHost Members

		BELLERIA.GUI.Win.IFormsHost parentFormsHost = null;

		BELLERIA.GUI.Win.IFormsHost BELLERIA.GUI.Win.IFormsHost.Parent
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
			// Runs only once the journal control sits in a tab inside a form. The tab takes the
			// window's icon, and then the control's own load handling runs.
			if (journalUserControl1 != null && journalUserControl1.Parent != null && this.FindForm() != null)
			{
				
				if (journalUserControl1.Parent is JournalDockContentForm)
				{
	 				(journalUserControl1.Parent as JournalDockContentForm).Icon = this.FindForm().Icon;
				}
					
				journalUserControl1.JournalForm_Load(this, EventArgs.Empty);
			}
		}

		private void JournalForm_Shown(object sender, EventArgs e)
		{
			// The journal tab is docked to fill during construction and set back to no docking
			// once the window is shown.
			f.Dock = DockStyle.None;
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#region Windows Form Designer generated code
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components=null;

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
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
		#endregion
	}
}
