/*
 * Wraps one RowCollectionControl that shows FDPJFilterGroup rows and acts as its front. ShowData
 * builds the grid once: it sets the layout file, captions, rows and read-only settings, then
 * attaches handlers that raise every grid event again as this page's own event. The surrounding
 * tab answers the external start events with its own editor and then calls FinishAdd, FinishEdit
 * or FinishDelete here, which hand the result back to the grid. Until ShowData runs, the grid
 * stays hidden, doLocalize does nothing and Loaded is false.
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
	/// The rows of the piece FDPJFilterGroup in a grid: a row collection control whose events this page passes
	/// on, so the tab around it can open its own row editor (ExternalRowEditor).
	/// </summary>
	public partial class FDPJFilterGroupControlOnTab : RowCollectionControlBase
	{
		/// <summary>
		/// Built in InitFDControls from the type name, the document mode, the manager's language
		/// and the layout path; it stays null until ShowData runs.
		/// </summary>
		protected LayoutHelper layoutHelper_ = null;
		/// <summary>
		/// Set only as the last step of InitFDControls, so if the build throws earlier the flag
		/// stays false and a later ShowData tries again.
		/// </summary>
		private bool loaded_ = false;

		/// <summary>
		/// No manager is given here, yet InitFDControls reads manager_ without a null check, so a
		/// page built this way needs a manager before ShowData.
		/// </summary>
		public FDPJFilterGroupControlOnTab() : this(null, null)
		{
		}

		public FDPJFilterGroupControlOnTab(IGUIObjectManager manager, IDocumentControl documentControl)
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
			// This guard stops the nine handlers from being attached a second time, which would
			// raise each event twice.
			if (loaded_)
				return;
			InitFDControls();
		}

		private void InitFDControls()
		{
			typeName_ = "FDPJFilterGroup";
			// With no document control, an empty string is passed as the mode.
			layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.Grid,
				typeName_, documentControl_ == null ? string.Empty : documentControl_.Mode,
				manager_.LanguageSystemCode, manager_.SessionInfo.PathLayouts);
			this.SettingsFile = layoutHelper_.FileName;

			// This replaces the true that the designer gave the grid, so the page's own
			// ExternalRowEditor setting decides the grid's mode.
			this.rowCollectionControlFDPJFilterGroup.ExternalRowEditor = this.ExternalRowEditor;
			this.rowCollectionControlFDPJFilterGroup.SettingsFile = layoutHelper_.FileName;
			// The captions come from the resources the tab gave this page.
			this.rowCollectionControlFDPJFilterGroup.InterfaceResource = this.InterfaceResource;
			// The grid reads the row collection, read-only and immediate-save values from the base
			// fields as they are now, so they must be set before ShowData; afterwards only the
			// collection can be replaced, through ChangeRowCollection.
			rowCollectionControlFDPJFilterGroup.Init(guiManager_, rowCollection_, documentControl_, readOnly_, immediatelySave_);

			// Handlers are attached after Init, so this page passes on nothing the grid raises
			// during Init.
			rowCollectionControlFDPJFilterGroup.OnItemSelect += new ActiveItemHandler(rowCollectionControlFDPJFilterGroup_OnItemSelect);
			rowCollectionControlFDPJFilterGroup.OnAfterSelection += new RowEventHandler(rowCollectionControlFDPJFilterGroup_OnAfterSelection);
			rowCollectionControlFDPJFilterGroup.OnAfterAdd += new RowEventHandler(rowCollectionControlFDPJFilterGroup_OnAfterAdd);
			rowCollectionControlFDPJFilterGroup.OnAfterDelete += new RowCollectionRowInfoEventHandler(rowCollectionControlFDPJFilterGroup_OnAfterDelete);
			rowCollectionControlFDPJFilterGroup.OnAfterEdit += new RowEventHandler(rowCollectionControlFDPJFilterGroup_OnAfterEdit);
			rowCollectionControlFDPJFilterGroup.OnExternalStartAdd += new RowEventHandler(rowCollectionControlFDPJFilterGroup_OnExternalStartAdd);
			rowCollectionControlFDPJFilterGroup.OnExternalStartEdit += new RowEventHandler(rowCollectionControlFDPJFilterGroup_OnExternalStartEdit);
			rowCollectionControlFDPJFilterGroup.OnExternalStartView += new RowEventHandler(rowCollectionControlFDPJFilterGroup_OnExternalStartView);
			rowCollectionControlFDPJFilterGroup.OnLanguageChanged += new LanguageChanged(rowCollectionControlFDPJFilterGroup_OnLanguageChanged);

			// The designer's Visible = false keeps the grid hidden until this point.
			rowCollectionControlFDPJFilterGroup.Visible = true;
			loaded_ = true;
		}

		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			// Before the grid is built there is nothing to localize; InitFDControls copies the
			// current InterfaceResource itself.
			if (!loaded_) return;
			this.rowCollectionControlFDPJFilterGroup.InterfaceResource = this.InterfaceResource;
			this.rowCollectionControlFDPJFilterGroup.Localize(localizeParameters);
		}

		private void rowCollectionControlFDPJFilterGroup_OnItemSelect(object sender, ActiveItemArgument e)
		{
			Rise_OnItemSelect(e);
		}

		private void rowCollectionControlFDPJFilterGroup_OnAfterSelection(object sender, RowEventArgument e)
		{
			Rise_OnAfterSelection(e);
		}

		private void rowCollectionControlFDPJFilterGroup_OnAfterAdd(object sender, RowEventArgument e)
		{
			Rise_OnAfterAdd(e);
		}

		private void rowCollectionControlFDPJFilterGroup_OnAfterDelete(object sender, RowCollectionRowInfoEventArgument e)
		{
			Rise_OnAfterDelete(e);
		}

		private void rowCollectionControlFDPJFilterGroup_OnAfterEdit(object sender, RowEventArgument e)
		{
			Rise_OnAfterEdit(e);
		}

		private void rowCollectionControlFDPJFilterGroup_OnExternalStartAdd(object sender, RowEventArgument e)
		{
			// The sender is the inner grid, and it is passed on as the control on which the add
			// must later be finished; the cast throws InvalidCastException for any other sender.
			Rise_OnExternalStartAdd((IRowCollectionControl)sender, e);
		}

		private void rowCollectionControlFDPJFilterGroup_OnExternalStartEdit(object sender, RowEventArgument e)
		{
			Rise_OnExternalStartEdit((IRowCollectionControl)sender, e);
		}

		private void rowCollectionControlFDPJFilterGroup_OnExternalStartView(object sender, RowEventArgument e)
		{
			Rise_OnExternalStartView((IRowCollectionControl)sender, e);
		}

		private void rowCollectionControlFDPJFilterGroup_OnLanguageChanged(object sender, LanguageChangedArgument e)
		{
			// Unlike the other handlers, this one passes the original sender along.
			Rise_OnLanguageChanged(sender, e);
		}

		/// <summary>
		/// An add, edit or delete made in the tab's row editor is finished by the grid.
		/// </summary>
		public override void FinishAdd(IRow row, DialogResult result)
		{
			rowCollectionControlFDPJFilterGroup.FinishAdd(row, result);
		}

		public override void FinishEdit(IRow row, DialogResult result)
		{
			rowCollectionControlFDPJFilterGroup.FinishEdit(row, result);
		}

		public override void FinishDelete(IRowInfo rowinfo, DialogResult result)
		{
			rowCollectionControlFDPJFilterGroup.FinishDelete(rowinfo, result);
		}

		public override void ChangeRowCollection(IRowCollection rowCollection)
		{
			// The page's own handling runs first, then the inner grid gets the same collection.
			base.ChangeRowCollection(rowCollection);
			rowCollectionControlFDPJFilterGroup.ChangeRowCollection(rowCollection);
		}
	}
}
