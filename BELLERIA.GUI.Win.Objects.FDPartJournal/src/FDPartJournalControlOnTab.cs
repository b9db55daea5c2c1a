/*
 * Hosts one RowCollectionControl for FDPartJournal rows and relays everything between it and the
 * tab that contains the page. The first ShowData builds the grid by choosing its layout file,
 * copying captions, binding the row collection and settings, and hooking handlers that re-raise
 * the grid's events from this page. The tab later calls FinishAdd, FinishEdit, FinishDelete or
 * ChangeRowCollection, and each call is passed straight to the grid. Before the build, the grid is
 * hidden, localization is skipped and Loaded is false.
 */
using System.Windows.Forms;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Document;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Common;
using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;

namespace BELLERIA.GUI.Win.Objects.FDPartJournal
{
	/// <summary>
	/// The rows of the piece FDPartJournal in a grid: a row collection control that edits them itself (there is no
	/// row editor of its own); its events this page passes on.
	/// </summary>
	public partial class FDPartJournalControlOnTab : RowCollectionControlBase
	{
		/// <summary>
		/// Created by InitFDControls from the type name, mode, language and layout path; it stays
		/// null before ShowData.
		/// </summary>
		protected LayoutHelper layoutHelper_ = null;
		/// <summary>
		/// Set only at the very end of InitFDControls, so a failed build leaves it false and
		/// ShowData will run the build again.
		/// </summary>
		private bool loaded_ = false;

		/// <summary>
		/// Passes null for both manager and document control; InitFDControls uses manager_ without
		/// a null check, so ShowData needs a manager.
		/// </summary>
		public FDPartJournalControlOnTab() : this(null, null)
		{
		}

		public FDPartJournalControlOnTab(IGUIObjectManager manager, IDocumentControl documentControl)
			: base(manager)
		{
			documentControl_ = documentControl;
			InitializeComponent();
		}

		/// <summary>
		/// Признак того, что построение страницы завершено
		/// </summary>
		public bool Loaded
		{
			get { return loaded_; }
		}

		/// <summary>
		/// Builds the grid once; later calls do nothing.
		/// </summary>
		public void ShowData()
		{
			// Repeating the build would add every handler again and raise each event twice, so a
			// second call returns here.
			if (loaded_)
				return;
			InitFDControls();
		}

		private void InitFDControls()
		{
			typeName_ = "FDPartJournal";
			// When there is no document control, the mode passed is an empty string.
			layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.Grid,
				typeName_, documentControl_ == null ? string.Empty : documentControl_.Mode,
				manager_.LanguageSystemCode, manager_.SessionInfo.PathLayouts);
			this.SettingsFile = layoutHelper_.FileName;

			// This overrides the designer's false with the page's ExternalRowEditor value.
			this.rowCollectionControlFDPartJournal.ExternalRowEditor = this.ExternalRowEditor;
			this.rowCollectionControlFDPartJournal.SettingsFile = layoutHelper_.FileName;
			// The captions come from the resources the tab gave this page.
			this.rowCollectionControlFDPartJournal.InterfaceResource = this.InterfaceResource;
			// Rows, read-only and immediate-save are taken from the base fields at this moment
			// only, so they must be set before ShowData; afterwards just the collection can be
			// replaced, through ChangeRowCollection.
			rowCollectionControlFDPartJournal.Init(guiManager_, rowCollection_, documentControl_, readOnly_, immediatelySave_);

			// Handlers come after Init, so nothing the grid raises during Init is passed on.
			rowCollectionControlFDPartJournal.OnItemSelect += new ActiveItemHandler(rowCollectionControlFDPartJournal_OnItemSelect);
			rowCollectionControlFDPartJournal.OnAfterSelection += new RowEventHandler(rowCollectionControlFDPartJournal_OnAfterSelection);
			rowCollectionControlFDPartJournal.OnAfterAdd += new RowEventHandler(rowCollectionControlFDPartJournal_OnAfterAdd);
			rowCollectionControlFDPartJournal.OnAfterDelete += new RowCollectionRowInfoEventHandler(rowCollectionControlFDPartJournal_OnAfterDelete);
			rowCollectionControlFDPartJournal.OnAfterEdit += new RowEventHandler(rowCollectionControlFDPartJournal_OnAfterEdit);
			rowCollectionControlFDPartJournal.OnExternalStartAdd += new RowEventHandler(rowCollectionControlFDPartJournal_OnExternalStartAdd);
			rowCollectionControlFDPartJournal.OnExternalStartEdit += new RowEventHandler(rowCollectionControlFDPartJournal_OnExternalStartEdit);
			rowCollectionControlFDPartJournal.OnExternalStartView += new RowEventHandler(rowCollectionControlFDPartJournal_OnExternalStartView);
			rowCollectionControlFDPartJournal.OnLanguageChanged += new LanguageChanged(rowCollectionControlFDPartJournal_OnLanguageChanged);

			// Until this line the designer's Visible = false hides the grid.
			rowCollectionControlFDPartJournal.Visible = true;
			loaded_ = true;
		}

		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			// Before the build there is nothing to localize; InitFDControls copies
			// InterfaceResource itself.
			if (!loaded_) return;
			this.rowCollectionControlFDPartJournal.InterfaceResource = this.InterfaceResource;
			this.rowCollectionControlFDPartJournal.Localize(localizeParameters);
		}

		private void rowCollectionControlFDPartJournal_OnItemSelect(object sender, ActiveItemArgument e)
		{
			Rise_OnItemSelect(e);
		}

		private void rowCollectionControlFDPartJournal_OnAfterSelection(object sender, RowEventArgument e)
		{
			Rise_OnAfterSelection(e);
		}

		private void rowCollectionControlFDPartJournal_OnAfterAdd(object sender, RowEventArgument e)
		{
			Rise_OnAfterAdd(e);
		}

		private void rowCollectionControlFDPartJournal_OnAfterDelete(object sender, RowCollectionRowInfoEventArgument e)
		{
			Rise_OnAfterDelete(e);
		}

		private void rowCollectionControlFDPartJournal_OnAfterEdit(object sender, RowEventArgument e)
		{
			Rise_OnAfterEdit(e);
		}

		private void rowCollectionControlFDPartJournal_OnExternalStartAdd(object sender, RowEventArgument e)
		{
			// The sender is the grid itself and is forwarded as the control that finishes the add;
			// any other sender type makes the cast throw InvalidCastException.
			Rise_OnExternalStartAdd((IRowCollectionControl)sender, e);
		}

		private void rowCollectionControlFDPartJournal_OnExternalStartEdit(object sender, RowEventArgument e)
		{
			Rise_OnExternalStartEdit((IRowCollectionControl)sender, e);
		}

		private void rowCollectionControlFDPartJournal_OnExternalStartView(object sender, RowEventArgument e)
		{
			Rise_OnExternalStartView((IRowCollectionControl)sender, e);
		}

		private void rowCollectionControlFDPartJournal_OnLanguageChanged(object sender, LanguageChangedArgument e)
		{
			// Here the original sender is forwarded, not just the argument.
			Rise_OnLanguageChanged(sender, e);
		}

		/// <summary>
		/// An add, edit or delete made in the tab's row editor is finished by the grid.
		/// </summary>
		public override void FinishAdd(IRow row, DialogResult result)
		{
			rowCollectionControlFDPartJournal.FinishAdd(row, result);
		}

		public override void FinishEdit(IRow row, DialogResult result)
		{
			rowCollectionControlFDPartJournal.FinishEdit(row, result);
		}

		public override void FinishDelete(IRowInfo rowinfo, DialogResult result)
		{
			rowCollectionControlFDPartJournal.FinishDelete(rowinfo, result);
		}

		public override void ChangeRowCollection(IRowCollection rowCollection)
		{
			// The page handles the new collection before the grid is given the same one.
			base.ChangeRowCollection(rowCollection);
			rowCollectionControlFDPartJournal.ChangeRowCollection(rowCollection);
		}
	}
}
