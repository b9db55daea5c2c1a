/*
 * A grid page for the FDLIBs rows that wraps one inner row collection control. The first ShowData
 * builds the grid, sets up its saved layout and captions, and subscribes to its events. Each of
 * those events is raised again as this page's own, so the tab that hosts the page sees a single
 * event source and can open its own row editor. After the user finishes in that editor, the tab's
 * FinishAdd, FinishEdit and FinishDelete calls go back to the inner grid.
 */
using System.Windows.Forms;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Document;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Common;
using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;

namespace BELLERIA.GUI.Win.Objects.FDLIBs
{
	/// <summary>
	/// The rows of the piece FDLIBs in a grid: a row collection control whose events this page passes
	/// on, so the tab around it can open its own row editor (ExternalRowEditor).
	/// </summary>
	public partial class FDLIBsControlOnTab : RowCollectionControlBase
	{
		/// <summary>
		/// Stays null until ShowData first runs, and its FileName is then the settings file for
		/// both this page and the inner grid.
		/// </summary>
		protected LayoutHelper layoutHelper_ = null;
		/// <summary>
		/// Set only at the end of InitFDControls, so it guards both ShowData and doLocalize.
		/// </summary>
		private bool loaded_ = false;

		/// <summary>
		/// Passes nulls to the main constructor; a null document control makes the layout mode an
		/// empty string.
		/// </summary>
		public FDLIBsControlOnTab() : this(null, null)
		{
		}

		public FDLIBsControlOnTab(IGUIObjectManager manager, IDocumentControl documentControl)
			: base(manager)
		{
			// Stored before InitializeComponent, and read later by InitFDControls for the layout
			// mode and the grid's Init.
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
			// A second build would subscribe every handler again, and each event would then be
			// raised twice.
			if (loaded_)
				return;
			InitFDControls();
		}

		private void InitFDControls()
		{
			typeName_ = "FDLIBs";
			// The layout file is chosen from the grid layout type, this type name, the document
			// control's mode, the session language code and the layouts path.
			layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.Grid,
				typeName_, documentControl_ == null ? string.Empty : documentControl_.Mode,
				manager_.LanguageSystemCode, manager_.SessionInfo.PathLayouts);
			this.SettingsFile = layoutHelper_.FileName;

			// Replaces the true set in the designer with this page's own setting.
			this.rowCollectionControlFDLIBs.ExternalRowEditor = this.ExternalRowEditor;
			this.rowCollectionControlFDLIBs.SettingsFile = layoutHelper_.FileName;
			// The captions come from the resources the tab gave this page.
			this.rowCollectionControlFDLIBs.InterfaceResource = this.InterfaceResource;
			// Hands over the collection and the read-only and save flags this page holds at that
			// moment, so they must be set before the first ShowData.
			rowCollectionControlFDLIBs.Init(guiManager_, rowCollection_, documentControl_, readOnly_, immediatelySave_);

			// Handlers are attached only after the grid's Init.
			rowCollectionControlFDLIBs.OnItemSelect += new ActiveItemHandler(rowCollectionControlFDLIBs_OnItemSelect);
			rowCollectionControlFDLIBs.OnAfterSelection += new RowEventHandler(rowCollectionControlFDLIBs_OnAfterSelection);
			rowCollectionControlFDLIBs.OnAfterAdd += new RowEventHandler(rowCollectionControlFDLIBs_OnAfterAdd);
			rowCollectionControlFDLIBs.OnAfterDelete += new RowCollectionRowInfoEventHandler(rowCollectionControlFDLIBs_OnAfterDelete);
			rowCollectionControlFDLIBs.OnAfterEdit += new RowEventHandler(rowCollectionControlFDLIBs_OnAfterEdit);
			rowCollectionControlFDLIBs.OnExternalStartAdd += new RowEventHandler(rowCollectionControlFDLIBs_OnExternalStartAdd);
			rowCollectionControlFDLIBs.OnExternalStartEdit += new RowEventHandler(rowCollectionControlFDLIBs_OnExternalStartEdit);
			rowCollectionControlFDLIBs.OnExternalStartView += new RowEventHandler(rowCollectionControlFDLIBs_OnExternalStartView);
			rowCollectionControlFDLIBs.OnLanguageChanged += new LanguageChanged(rowCollectionControlFDLIBs_OnLanguageChanged);

			// The designer keeps the grid hidden so it appears only after it has been bound.
			rowCollectionControlFDLIBs.Visible = true;
			loaded_ = true;
		}

		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			// Before the first ShowData there is no grid setup to localize, so the call is
			// skipped.
			if (!loaded_) return;
			// The resource is copied again because it may have changed since the grid was built.
			this.rowCollectionControlFDLIBs.InterfaceResource = this.InterfaceResource;
			this.rowCollectionControlFDLIBs.Localize(localizeParameters);
		}

		private void rowCollectionControlFDLIBs_OnItemSelect(object sender, ActiveItemArgument e)
		{
			Rise_OnItemSelect(e);
		}

		private void rowCollectionControlFDLIBs_OnAfterSelection(object sender, RowEventArgument e)
		{
			Rise_OnAfterSelection(e);
		}

		private void rowCollectionControlFDLIBs_OnAfterAdd(object sender, RowEventArgument e)
		{
			Rise_OnAfterAdd(e);
		}

		private void rowCollectionControlFDLIBs_OnAfterDelete(object sender, RowCollectionRowInfoEventArgument e)
		{
			Rise_OnAfterDelete(e);
		}

		private void rowCollectionControlFDLIBs_OnAfterEdit(object sender, RowEventArgument e)
		{
			Rise_OnAfterEdit(e);
		}

		private void rowCollectionControlFDLIBs_OnExternalStartAdd(object sender, RowEventArgument e)
		{
			// The sender, which is the inner grid and not this page, is handed on as the control
			// that started the add.
			Rise_OnExternalStartAdd((IRowCollectionControl)sender, e);
		}

		private void rowCollectionControlFDLIBs_OnExternalStartEdit(object sender, RowEventArgument e)
		{
			Rise_OnExternalStartEdit((IRowCollectionControl)sender, e);
		}

		private void rowCollectionControlFDLIBs_OnExternalStartView(object sender, RowEventArgument e)
		{
			Rise_OnExternalStartView((IRowCollectionControl)sender, e);
		}

		private void rowCollectionControlFDLIBs_OnLanguageChanged(object sender, LanguageChangedArgument e)
		{
			Rise_OnLanguageChanged(sender, e);
		}

		/// <summary>
		/// An add, edit or delete made in the tab's row editor is finished by the grid.
		/// </summary>
		public override void FinishAdd(IRow row, DialogResult result)
		{
			rowCollectionControlFDLIBs.FinishAdd(row, result);
		}

		public override void FinishEdit(IRow row, DialogResult result)
		{
			rowCollectionControlFDLIBs.FinishEdit(row, result);
		}

		public override void FinishDelete(IRowInfo rowinfo, DialogResult result)
		{
			rowCollectionControlFDLIBs.FinishDelete(rowinfo, result);
		}

		public override void ChangeRowCollection(IRowCollection rowCollection)
		{
			base.ChangeRowCollection(rowCollection);
			// The base call runs first, so this page and its grid then hold the same collection.
			rowCollectionControlFDLIBs.ChangeRowCollection(rowCollection);
		}
	}
}
