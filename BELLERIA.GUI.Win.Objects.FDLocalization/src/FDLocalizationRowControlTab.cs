/*
 * Shows the FDLocalizationRow rows of a document in a grid and edits them in a row editor that
 * takes the grid's place on the same page. The page is built lazily: ShowData runs InitFDControls
 * once, which loads the grid layout, initializes the grid with the row collection held by the base
 * class and subscribes to its events. Grid events are passed on as the page's own, except external
 * add, edit and view starts, which open the row editor. The is_new and rowEditorInited_ flags
 * carry state from those starts to the editor's save and close.
 */
using System.Windows.Forms;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Document;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Common;
using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;

namespace BELLERIA.GUI.Win.Objects.FDLocalization
{
	/// <summary>
	/// The rows of the piece FDLocalizationRow in a grid: a row collection control whose add, edit and view
	/// (ExternalRowEditor) open the row editor FDLocalizationRowRowControl in the grid's place.
	/// </summary>
	public partial class FDLocalizationRowControlTab : RowCollectionControlBase
	{
		/// <summary>
		/// Set by InitFDControls; its file name is the layout settings file for both this page and
		/// its grid.
		/// </summary>
		protected LayoutHelper layoutHelper_ = null;
		/// <summary>
		/// True once InitFDControls has run; it stops ShowData from building twice and doLocalize
		/// from touching a grid that has not been initialized.
		/// </summary>
		private bool loaded_ = false;

		public FDLocalizationRowControlTab() : this(null, null)
		{
		}

		public FDLocalizationRowControlTab(IGUIObjectManager manager, IDocumentControl documentControl)
			: base(manager)
		{
			// Kept for the layout mode and handed to the grid and the row editor when they are
			// initialized.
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
			if (loaded_)
				return;
			InitFDControls();
		}

		/// <summary>
		/// The grid is built on this thread either way.
		/// </summary>
		public void ShowData(bool synchronized)
		{
			// The synchronized flag is not read.
			ShowData();
		}

		private void InitFDControls()
		{
			typeName_ = "FDLocalizationRow";
			// The layout is chosen by type name, document mode (empty text when there is no
			// document control), interface language and the session's layouts path.
			layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.Grid,
				typeName_, documentControl_ == null ? string.Empty : documentControl_.Mode,
				manager_.LanguageSystemCode, manager_.SessionInfo.PathLayouts);
			this.SettingsFile = layoutHelper_.FileName;

			// The page's own ExternalRowEditor value replaces the true set at design time.
			this.rowCollectionControlFDLocalizationRow.ExternalRowEditor = this.ExternalRowEditor;
			this.rowCollectionControlFDLocalizationRow.SettingsFile = layoutHelper_.FileName;
			// The captions come from the resources the tab gave this page.
			this.rowCollectionControlFDLocalizationRow.InterfaceResource = this.InterfaceResource;
			// Reads the row collection and the read-only and immediate-save flags the base class
			// holds at this moment.
			rowCollectionControlFDLocalizationRow.Init(guiManager_, rowCollection_, documentControl_, readOnly_, immediatelySave_);

			// Subscribed only here, which runs once, so each grid event reaches the page's
			// listeners once.
			rowCollectionControlFDLocalizationRow.OnItemSelect += new ActiveItemHandler(rowCollectionControlFDLocalizationRow_OnItemSelect);
			rowCollectionControlFDLocalizationRow.OnAfterSelection += new RowEventHandler(rowCollectionControlFDLocalizationRow_OnAfterSelection);
			rowCollectionControlFDLocalizationRow.OnAfterAdd += new RowEventHandler(rowCollectionControlFDLocalizationRow_OnAfterAdd);
			rowCollectionControlFDLocalizationRow.OnAfterDelete += new RowCollectionRowInfoEventHandler(rowCollectionControlFDLocalizationRow_OnAfterDelete);
			rowCollectionControlFDLocalizationRow.OnAfterEdit += new RowEventHandler(rowCollectionControlFDLocalizationRow_OnAfterEdit);
			rowCollectionControlFDLocalizationRow.OnExternalStartAdd += new RowEventHandler(rowCollectionControlFDLocalizationRow_OnExternalStartAdd);
			rowCollectionControlFDLocalizationRow.OnExternalStartEdit += new RowEventHandler(rowCollectionControlFDLocalizationRow_OnExternalStartEdit);
			rowCollectionControlFDLocalizationRow.OnExternalStartView += new RowEventHandler(rowCollectionControlFDLocalizationRow_OnExternalStartView);
			rowCollectionControlFDLocalizationRow.OnLanguageChanged += new LanguageChanged(rowCollectionControlFDLocalizationRow_OnLanguageChanged);

			// The grid is hidden at design time and shown only now that it is initialized.
			rowCollectionControlFDLocalizationRow.Visible = true;
			loaded_ = true;
		}

		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			// Before ShowData the grid has no resources or rows, so localizing waits;
			// InitFDControls passes InterfaceResource itself when it runs.
			if (!loaded_) return;
			this.rowCollectionControlFDLocalizationRow.InterfaceResource = this.InterfaceResource;
			this.rowCollectionControlFDLocalizationRow.Localize(localizeParameters);
		}

		private void rowCollectionControlFDLocalizationRow_OnItemSelect(object sender, ActiveItemArgument e)
		{
			// Grid events are raised again unchanged as this page's own events.
			Rise_OnItemSelect(e);
		}

		private void rowCollectionControlFDLocalizationRow_OnAfterSelection(object sender, GUIEvents.RowEventArgument e)
		{
			Rise_OnAfterSelection(e);
		}

		private void rowCollectionControlFDLocalizationRow_OnAfterAdd(object sender, GUIEvents.RowEventArgument e)
		{
			Rise_OnAfterAdd(e);
		}

		private void rowCollectionControlFDLocalizationRow_OnAfterDelete(object sender, RowCollectionRowInfoEventArgument e)
		{
			Rise_OnAfterDelete(e);
		}

		private void rowCollectionControlFDLocalizationRow_OnAfterEdit(object sender, GUIEvents.RowEventArgument e)
		{
			Rise_OnAfterEdit(e);
		}

		/// <summary>
		/// True from an external add until that row is first saved or the editor is closed; decides
		/// whether a save finishes an add or an edit.
		/// </summary>
		bool is_new = false;
		/// <summary>
		/// Keeps the editor's Init and event subscriptions to one time; repeating them would attach
		/// the save and close handlers again and run them once per subscription.
		/// </summary>
		bool rowEditorInited_ = false;

		private void rowCollectionControlFDLocalizationRow_OnExternalStartAdd(object sender, GUIEvents.RowEventArgument e)
		{
			is_new = true;
			ShowRowEditor(e.Row);
		}

		private void rowCollectionControlFDLocalizationRow_OnExternalStartEdit(object sender, GUIEvents.RowEventArgument e)
		{
			is_new = false;
			ShowRowEditor(e.Row);
		}

		private void rowCollectionControlFDLocalizationRow_OnExternalStartView(object sender, GUIEvents.RowEventArgument e)
		{
			// Viewing is handled like editing; whether the editor is read-only comes from the
			// page, not from this event.
			is_new = false;
			ShowRowEditor(e.Row);
		}

		/// <summary>
		/// The row editor is set up on the first add, edit or view; later rows are only changed in it.
		/// </summary>
		private void ShowRowEditor(IRow row)
		{
			if (rowEditorInited_)
				FDLocalizationRowRowControl_onTab.ChangeRow(row, ReadOnly);
			else
			{
				FDLocalizationRowRowControl_onTab.ParentRowCollectionControl = this;
				// The first row goes in through Init with the collection and document; later rows
				// only go through ChangeRow.
				FDLocalizationRowRowControl_onTab.Init(guiManager_, row, rowCollection_, documentControl_, readOnly_);
				FDLocalizationRowRowControl_onTab.OnItemSelect += new ActiveItemHandler(rowCollectionControlFDLocalizationRow_OnItemSelect);
				FDLocalizationRowRowControl_onTab.OnClose += new System.EventHandler(FDLocalizationRowRowControl_onTab_OnClose);
				FDLocalizationRowRowControl_onTab.OnAfterSave += new RowEventHandler(FDLocalizationRowRowControl_onTab_OnAfterSave);
				rowEditorInited_ = true;
			}
			// Grid and editor fill the same area, so only one of them is shown at a time.
			rowCollectionControlFDLocalizationRow.Visible = false;
			FDLocalizationRowRowControl_onTab.Visible = true;
			FDLocalizationRowRowControl_onTab.Focus();
		}

		/// <summary>
		/// The first save of an added row finishes the add in the grid; later saves finish an edit.
		/// </summary>
		private void FDLocalizationRowRowControl_onTab_OnAfterSave(object sender, GUIEvents.RowEventArgument e)
		{
			if (is_new)
			{
				// Both branches report OK, since this runs only after the editor has saved.
				rowCollectionControlFDLocalizationRow.FinishAdd(e.Row, DialogResult.OK);
				is_new = false;
			}
			else
				rowCollectionControlFDLocalizationRow.FinishEdit(e.Row, DialogResult.OK);
		}

		private void FDLocalizationRowRowControl_onTab_OnClose(object sender, System.EventArgs e)
		{
			// Closing drops a pending add flag, then hands the area back to the grid.
			is_new = false;
			FDLocalizationRowRowControl_onTab.Visible = false;
			rowCollectionControlFDLocalizationRow.Visible = true;
		}

		private void rowCollectionControlFDLocalizationRow_OnLanguageChanged(object sender, LanguageChangedArgument e)
		{
			Rise_OnLanguageChanged(sender, e);
		}

		/// <summary>
		/// An add, edit or delete made in the tab's row editor is finished by the grid.
		/// </summary>
		public override void FinishAdd(IRow row, DialogResult result)
		{
			rowCollectionControlFDLocalizationRow.FinishAdd(row, result);
		}

		public override void FinishEdit(IRow row, DialogResult result)
		{
			rowCollectionControlFDLocalizationRow.FinishEdit(row, result);
		}

		public override void FinishDelete(IRowInfo rowinfo, DialogResult result)
		{
			rowCollectionControlFDLocalizationRow.FinishDelete(rowinfo, result);
		}

		public override void ChangeRowCollection(IRowCollection rowCollection)
		{
			base.ChangeRowCollection(rowCollection);
			rowCollectionControlFDLocalizationRow.ChangeRowCollection(rowCollection);
			// An editor left open would still show a row of the old collection, so the grid is
			// brought back.
			FDLocalizationRowRowControl_onTab.Visible = false;
			rowCollectionControlFDLocalizationRow.Visible = true;
		}
	}
}
