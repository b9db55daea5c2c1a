/*
 * Shows the rows of IXRIFEN_WORK_DISTRICT in a grid that the designer builds hidden and that stays
 * unconfigured until ShowData is first called. That first call builds a layout helper from the
 * type name, document mode, language and layout path, and gives its settings file, the resources
 * and the row collection to the inner grid. It then subscribes to the grid's events and makes it
 * visible. Each grid event is raised again through the base class's Rise_ methods. The Finish
 * calls coming back from the tab go straight down to the grid.
 */
using System.Windows.Forms;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Document;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Common;
using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;

namespace BELLERIA.GUI.Win.Objects.QUAVEVIA
{
	/// <summary>
	/// The rows of the piece IXRIFEN_WORK_DISTRICT in a grid: a row collection control whose events this page passes
	/// on, so the tab around it can open its own row editor (ExternalRowEditor).
	/// </summary>
	public partial class IXRIFEN_WORK_DISTRICTControlOnTab : RowCollectionControlBase
	{
		/// <summary>
		/// Stays null until InitFDControls runs; it is the source of the settings file name for
		/// both this page and the grid.
		/// </summary>
		protected LayoutHelper layoutHelper_ = null;
		/// <summary>
		/// Set only as the last step of InitFDControls, so it is true only after the grid is fully
		/// wired and visible.
		/// </summary>
		private bool loaded_ = false;

		/// <summary>
		/// Passes a null manager and a null document control to the main constructor.
		/// </summary>
		public IXRIFEN_WORK_DISTRICTControlOnTab() : this(null, null)
		{
		}

		public IXRIFEN_WORK_DISTRICTControlOnTab(IGUIObjectManager manager, IDocumentControl documentControl)
			: base(manager)
		{
			documentControl_ = documentControl;
			// Must follow base(manager), because the designer creates the grid with
			// this.GUIObjectManager.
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
			// If InitFDControls throws before its last line, loaded_ stays false and the next
			// ShowData call tries the whole setup again.
			if (loaded_)
				return;
			InitFDControls();
		}

		private void InitFDControls()
		{
			typeName_ = "IXRIFEN_WORK_DISTRICT";
			// With no document control the mode is an empty string, so the layout file name is
			// built without a mode.
			layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.Grid,
				typeName_, documentControl_ == null ? string.Empty : documentControl_.Mode,
				manager_.LanguageSystemCode, manager_.SessionInfo.PathLayouts);
			this.SettingsFile = layoutHelper_.FileName;

			// The page's own ExternalRowEditor value overrides the true that the designer gave the
			// grid.
			this.rowCollectionControlIXRIFEN_WORK_DISTRICT.ExternalRowEditor = this.ExternalRowEditor;
			this.rowCollectionControlIXRIFEN_WORK_DISTRICT.SettingsFile = layoutHelper_.FileName;
			// The captions come from the resources the tab gave this page.
			this.rowCollectionControlIXRIFEN_WORK_DISTRICT.InterfaceResource = this.InterfaceResource;
			// Init runs before the handlers below are attached, so any event the grid raises
			// during Init is not passed on.
			rowCollectionControlIXRIFEN_WORK_DISTRICT.Init(guiManager_, rowCollection_, documentControl_, readOnly_, immediatelySave_);

			rowCollectionControlIXRIFEN_WORK_DISTRICT.OnItemSelect += new ActiveItemHandler(rowCollectionControlIXRIFEN_WORK_DISTRICT_OnItemSelect);
			rowCollectionControlIXRIFEN_WORK_DISTRICT.OnAfterSelection += new RowEventHandler(rowCollectionControlIXRIFEN_WORK_DISTRICT_OnAfterSelection);
			rowCollectionControlIXRIFEN_WORK_DISTRICT.OnAfterAdd += new RowEventHandler(rowCollectionControlIXRIFEN_WORK_DISTRICT_OnAfterAdd);
			rowCollectionControlIXRIFEN_WORK_DISTRICT.OnAfterDelete += new RowCollectionRowInfoEventHandler(rowCollectionControlIXRIFEN_WORK_DISTRICT_OnAfterDelete);
			rowCollectionControlIXRIFEN_WORK_DISTRICT.OnAfterEdit += new RowEventHandler(rowCollectionControlIXRIFEN_WORK_DISTRICT_OnAfterEdit);
			rowCollectionControlIXRIFEN_WORK_DISTRICT.OnExternalStartAdd += new RowEventHandler(rowCollectionControlIXRIFEN_WORK_DISTRICT_OnExternalStartAdd);
			rowCollectionControlIXRIFEN_WORK_DISTRICT.OnExternalStartEdit += new RowEventHandler(rowCollectionControlIXRIFEN_WORK_DISTRICT_OnExternalStartEdit);
			rowCollectionControlIXRIFEN_WORK_DISTRICT.OnExternalStartView += new RowEventHandler(rowCollectionControlIXRIFEN_WORK_DISTRICT_OnExternalStartView);
			rowCollectionControlIXRIFEN_WORK_DISTRICT.OnLanguageChanged += new LanguageChanged(rowCollectionControlIXRIFEN_WORK_DISTRICT_OnLanguageChanged);

			rowCollectionControlIXRIFEN_WORK_DISTRICT.Visible = true;
			loaded_ = true;
		}

		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			// Before the first ShowData call nothing is localized; InitFDControls hands over the
			// current resources when it runs.
			if (!loaded_) return;
			this.rowCollectionControlIXRIFEN_WORK_DISTRICT.InterfaceResource = this.InterfaceResource;
			this.rowCollectionControlIXRIFEN_WORK_DISTRICT.Localize(localizeParameters);
		}

		private void rowCollectionControlIXRIFEN_WORK_DISTRICT_OnItemSelect(object sender, ActiveItemArgument e)
		{
			Rise_OnItemSelect(e);
		}

		private void rowCollectionControlIXRIFEN_WORK_DISTRICT_OnAfterSelection(object sender, RowEventArgument e)
		{
			Rise_OnAfterSelection(e);
		}

		private void rowCollectionControlIXRIFEN_WORK_DISTRICT_OnAfterAdd(object sender, RowEventArgument e)
		{
			Rise_OnAfterAdd(e);
		}

		private void rowCollectionControlIXRIFEN_WORK_DISTRICT_OnAfterDelete(object sender, RowCollectionRowInfoEventArgument e)
		{
			Rise_OnAfterDelete(e);
		}

		private void rowCollectionControlIXRIFEN_WORK_DISTRICT_OnAfterEdit(object sender, RowEventArgument e)
		{
			Rise_OnAfterEdit(e);
		}

		private void rowCollectionControlIXRIFEN_WORK_DISTRICT_OnExternalStartAdd(object sender, RowEventArgument e)
		{
			// The cast assumes the sender is the grid wired in InitFDControls, which is passed on
			// as the source for the tab's row editor.
			Rise_OnExternalStartAdd((IRowCollectionControl)sender, e);
		}

		private void rowCollectionControlIXRIFEN_WORK_DISTRICT_OnExternalStartEdit(object sender, RowEventArgument e)
		{
			Rise_OnExternalStartEdit((IRowCollectionControl)sender, e);
		}

		private void rowCollectionControlIXRIFEN_WORK_DISTRICT_OnExternalStartView(object sender, RowEventArgument e)
		{
			Rise_OnExternalStartView((IRowCollectionControl)sender, e);
		}

		private void rowCollectionControlIXRIFEN_WORK_DISTRICT_OnLanguageChanged(object sender, LanguageChangedArgument e)
		{
			Rise_OnLanguageChanged(sender, e);
		}

		/// <summary>
		/// An add, edit or delete made in the tab's row editor is finished by the grid.
		/// </summary>
		public override void FinishAdd(IRow row, DialogResult result)
		{
			// The grid is not initialized until ShowData, so these calls only make sense after
			// loading.
			rowCollectionControlIXRIFEN_WORK_DISTRICT.FinishAdd(row, result);
		}

		public override void FinishEdit(IRow row, DialogResult result)
		{
			rowCollectionControlIXRIFEN_WORK_DISTRICT.FinishEdit(row, result);
		}

		public override void FinishDelete(IRowInfo rowinfo, DialogResult result)
		{
			rowCollectionControlIXRIFEN_WORK_DISTRICT.FinishDelete(rowinfo, result);
		}

		public override void ChangeRowCollection(IRowCollection rowCollection)
		{
			// The base class is updated first, then the grid, so both hold the same collection.
			base.ChangeRowCollection(rowCollection);
			rowCollectionControlIXRIFEN_WORK_DISTRICT.ChangeRowCollection(rowCollection);
		}
	}
}
