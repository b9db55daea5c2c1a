/*
 * Shows either a list of FIELDFILTERITEM rows or a one-row editor, both filling the same area, and
 * switches between them by visibility. The constructor builds both, with the list showing and the
 * editor's tab control hidden. ShowData binds the list once. Add, edit and view requests from the
 * list open the editor, which is initialised on first use and then reused through ChangeRow.
 * Saving in the editor reports back to the list as FinishAdd or FinishEdit according to is_new.
 * Closing the editor, or changing the collection, brings the list back.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using BELLERIA.GUI.GUIEvents;
using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;
using BELLERIA.GUI.Win.Common;
using BELLERIA.BLL.Document;

namespace BELLERIA.GUI.Win.Objects.OBJECTTYPE
{
	/// <summary>
	/// The tab of the FIELDFILTERITEM rows, as its siblings (FIELDRESTRICTIONControlTab): the list
	/// (FIELDFILTERITEMControlOnTab) hands add, edit and view to this tab, which shows the row in its own
	/// editor (FIELDFILTERITEMRowControl) in place of the list.
	/// </summary>
	public class FIELDFILTERITEMControlTab : RowCollectionControlBase
	{
		private FIELDFILTERITEMControlOnTab FIELDFILTERITEMControl;
		private TabControl tabControlMain;
		private TabPage tabPageFIELDFILTERITEMControl;
		private FIELDFILTERITEMRowControl FIELDFILTERITEMRowControl_onTab;
		/// <summary>
		/// Guards FDInitializeComponents so the child controls and their language handlers are
		/// created only once.
		/// </summary>
		private bool components_created = false;
		/// <summary>
		/// Set after the editor's first Init; later rows go through ChangeRow, so the editor's
		/// handlers are attached only once.
		/// </summary>
		private bool tabControlsInited_ = false;
		private bool loaded_ = false;
		/// <summary>
		/// True between an add request and its save or close; it decides whether a save finishes an
		/// add or an edit.
		/// </summary>
		private bool is_new = false;

		/// <summary>
		/// The fields are assigned before the child controls are built, because the designer code
		/// passes this.GUIObjectManager and this.DocumentControl to them.
		/// </summary>
		public FIELDFILTERITEMControlTab(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
		{
			GUIObjectManager_ = guiObjectManager;
			documentControl_ = documentControl;
			FDInitializeComponents();
		}

		private void FDInitializeComponents()
		{
			if (components_created) return;
			InitializeComponent();
			FIELDFILTERITEMControl.OnLanguageChanged += new LanguageChanged(Control_OnLanguageChanged);
			FIELDFILTERITEMRowControl_onTab.OnLanguageChanged += new LanguageChanged(Control_OnLanguageChanged);
			components_created = true;
		}

		private void Control_OnLanguageChanged(object sender, LanguageChangedArgument e)
		{
			Rise_OnLanguageChanged(sender, e);
		}

		public void ShowData()
		{
			ShowData(true);
		}

		/// <summary>
		/// Builds the list once; later calls bring the list back in front of the editor.
		/// </summary>
		public void ShowData(bool synchronized)
		{
			// Later calls skip binding and only swap back from the editor to the list.
			if (loaded_)
			{
				FIELDFILTERITEMControl.Visible = true;
				tabControlMain.Visible = false;
				return;
			}
			// The list takes its captions from this tab's resources; the editor gets the same set
			// in ShowRowEditor.
			FIELDFILTERITEMControl.InterfaceResourceSet = new ComponentResourceManager(typeof(FIELDFILTERITEMControlTab));
			FIELDFILTERITEMControl.Init(guiManager_, rowCollection_, documentControl_, readOnly_, true);
			((IActiveItem)FIELDFILTERITEMControl).OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);
			FIELDFILTERITEMControl.OnExternalStartAdd += new RowEventHandler(FIELDFILTERITEMControl_OnExternalStartAdd);
			FIELDFILTERITEMControl.OnExternalStartEdit += new RowEventHandler(FIELDFILTERITEMControl_OnExternalStartEdit);
			// View goes to the edit handler, so a viewed row opens in the editor with is_new
			// false.
			FIELDFILTERITEMControl.OnExternalStartView += new RowEventHandler(FIELDFILTERITEMControl_OnExternalStartEdit);
			FIELDFILTERITEMControl.ShowData();
			FIELDFILTERITEMRowControl_onTab.Visible = true;
			loaded_ = true;
		}

		/// <summary>
		/// Always returns to the list, even when the editor is open.
		/// </summary>
		public override void ChangeRowCollection(IRowCollection rowCollection)
		{
			base.ChangeRowCollection(rowCollection);
			FIELDFILTERITEMControl.ChangeRowCollection(rowCollection);
			FIELDFILTERITEMControl.Visible = true;
			tabControlMain.Visible = false;
		}

		private void Piece_OnItemSelect(object sender, ActiveItemArgument e)
		{
			Rise_OnItemSelect(e);
		}

		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			// Before the child controls exist there is nothing to localize.
			if (!components_created) return;
			FIELDFILTERITEMControl.Localize(localizeParameters);
			FIELDFILTERITEMRowControl_onTab.Localize(localizeParameters);
		}

		private void FIELDFILTERITEMControl_OnExternalStartAdd(object sender, RowEventArgument e)
		{
			is_new = true;
			ShowRowEditor(e.Row);
		}

		private void FIELDFILTERITEMControl_OnExternalStartEdit(object sender, RowEventArgument e)
		{
			is_new = false;
			ShowRowEditor(e.Row);
		}

		/// <summary>
		/// Example: on the first add the editor runs Init with that row. On a later edit it calls
		/// ChangeRow with the new row, and the handlers stay attached once. Either way the list is
		/// hidden and the editor is shown and focused.
		/// </summary>
		private void ShowRowEditor(IRow row)
		{
			if (tabControlsInited_)
				FIELDFILTERITEMRowControl_onTab.ChangeRow(row, ReadOnly);
			else
			{
				FIELDFILTERITEMRowControl_onTab.InterfaceResourceSet = new ComponentResourceManager(typeof(FIELDFILTERITEMControlTab));
				FIELDFILTERITEMRowControl_onTab.ParentRowCollectionControl = this;
				FIELDFILTERITEMRowControl_onTab.Init(guiManager_, row, rowCollection_, documentControl_, readOnly_);
				((IActiveItem)FIELDFILTERITEMRowControl_onTab).OnItemSelect += new ActiveItemHandler(Piece_OnItemSelect);
				FIELDFILTERITEMRowControl_onTab.OnClose += new EventHandler(FIELDFILTERITEMRowControl_onTab_OnClose);
				FIELDFILTERITEMRowControl_onTab.OnAfterSave += new RowEventHandler(FIELDFILTERITEMRowControl_onTab_OnAfterSave);
				tabControlsInited_ = true;
			}
			FIELDFILTERITEMControl.Visible = false;
			tabControlMain.Visible = true;
			FIELDFILTERITEMRowControl_onTab.Focus();
		}

		private void FIELDFILTERITEMRowControl_onTab_OnAfterSave(object sender, RowEventArgument e)
		{
			// Example: an add sets is_new, and the first save calls FinishAdd and clears it. A
			// second save of the same open row then calls FinishEdit.
			if (is_new)
			{
				FIELDFILTERITEMControl.FinishAdd(e.Row, DialogResult.OK);
				is_new = false;
			}
			else
				FIELDFILTERITEMControl.FinishEdit(e.Row, DialogResult.OK);
		}

		private void FIELDFILTERITEMRowControl_onTab_OnClose(object sender, EventArgs e)
		{
			// Closing clears the add state and shows the list; the list gets no Finish call.
			is_new = false;
			FIELDFILTERITEMControl.Visible = true;
			tabControlMain.Visible = false;
		}

		/// <summary>
		/// Both the list and the tab control dock to fill the same area. The list's
		/// ExternalRowEditor makes it hand rows to this tab, and the tab control starts hidden.
		/// </summary>
		private void InitializeComponent()
		{
			this.FIELDFILTERITEMControl = new FIELDFILTERITEMControlOnTab(this.GUIObjectManager, this.DocumentControl);
			this.tabControlMain = new TabControl();
			this.tabPageFIELDFILTERITEMControl = new TabPage();
			this.FIELDFILTERITEMRowControl_onTab = new FIELDFILTERITEMRowControl(this.GUIObjectManager);
			this.tabControlMain.SuspendLayout();
			this.tabPageFIELDFILTERITEMControl.SuspendLayout();
			this.SuspendLayout();
			this.FIELDFILTERITEMControl.Dock = DockStyle.Fill;
			this.FIELDFILTERITEMControl.ExternalRowEditor = true;
			this.FIELDFILTERITEMControl.Name = "FIELDFILTERITEMControl";
			this.tabControlMain.Controls.Add(this.tabPageFIELDFILTERITEMControl);
			this.tabControlMain.Dock = DockStyle.Fill;
			this.tabControlMain.Name = "tabControlMain";
			this.tabControlMain.Visible = false;
			this.tabPageFIELDFILTERITEMControl.Controls.Add(this.FIELDFILTERITEMRowControl_onTab);
			this.tabPageFIELDFILTERITEMControl.Name = "tabPageFIELDFILTERITEMControl";
			this.tabPageFIELDFILTERITEMControl.Padding = new Padding(3);
			this.FIELDFILTERITEMRowControl_onTab.Dock = DockStyle.Fill;
			this.FIELDFILTERITEMRowControl_onTab.Name = "FIELDFILTERITEMRowControl_onTab";
			this.FIELDFILTERITEMRowControl_onTab.ShowClose = true;
			this.FIELDFILTERITEMRowControl_onTab.ShowSave = true;
			this.Controls.Add(this.FIELDFILTERITEMControl);
			this.Controls.Add(this.tabControlMain);
			this.Name = "FIELDFILTERITEMControlTab";
			this.tabPageFIELDFILTERITEMControl.ResumeLayout(false);
			this.tabControlMain.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
