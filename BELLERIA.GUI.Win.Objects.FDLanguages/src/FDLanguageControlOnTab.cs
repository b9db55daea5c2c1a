/*
 * A grid page for the FDLanguage rows, wrapping one inner row collection control. Building happens
 * on the first ShowData: the page picks the saved layout, binds the grid to this page's collection
 * and flags, hands it the caption resources, and subscribes to its events. Each grid event is
 * raised again from this page, so the hosting tab can open its own row editor. When that editor
 * closes, the tab's Finish calls go back through this page to the inner grid, and a new collection
 * reaches the grid the same way.
 */
using System.Windows.Forms;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Document;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Common;
using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;

namespace BELLERIA.GUI.Win.Objects.FDLanguages
{
	/// <summary>
	/// The rows of the piece FDLanguage in a grid: a row collection control whose events this page passes
	/// on, so the tab around it can open its own row editor (ExternalRowEditor).
	/// </summary>
	public partial class FDLanguageControlOnTab : RowCollectionControlBase
	{
		/// <summary>
		/// Created in InitFDControls and null before it; its FileName becomes the settings file for
		/// the page and the grid alike.
		/// </summary>
		protected LayoutHelper layoutHelper_ = null;
		/// <summary>
		/// Set as the last step of the build, and read by ShowData and doLocalize.
		/// </summary>
		private bool loaded_ = false;

		/// <summary>
		/// Passes null for both arguments; the layout mode then falls back to an empty string.
		/// </summary>
		public FDLanguageControlOnTab() : this(null, null)
		{
		}

		public FDLanguageControlOnTab(IGUIObjectManager manager, IDocumentControl documentControl)
			: base(manager)
		{
			// Kept before InitializeComponent runs, for the layout mode and for the grid's Init.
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
			// Rebuilding would attach all handlers a second time and forward each event twice.
			if (loaded_)
				return;
			InitFDControls();
		}

		private void InitFDControls()
		{
			typeName_ = "FDLanguage";
			// The layout file is picked from the grid layout type, this type name, the document
			// control's mode, the session language code and the layouts path.
			layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.Grid,
				typeName_, documentControl_ == null ? string.Empty : documentControl_.Mode,
				manager_.LanguageSystemCode, manager_.SessionInfo.PathLayouts);
			this.SettingsFile = layoutHelper_.FileName;

			// This page's setting replaces the true set for the grid in the designer.
			this.rowCollectionControlFDLanguage.ExternalRowEditor = this.ExternalRowEditor;
			this.rowCollectionControlFDLanguage.SettingsFile = layoutHelper_.FileName;
			// The captions come from the resources the tab gave this page.
			this.rowCollectionControlFDLanguage.InterfaceResource = this.InterfaceResource;
			// Passes the collection and the read-only and save flags as they are at this moment,
			// so they must be set before the first ShowData.
			rowCollectionControlFDLanguage.Init(guiManager_, rowCollection_, documentControl_, readOnly_, immediatelySave_);

			rowCollectionControlFDLanguage.OnItemSelect += new ActiveItemHandler(rowCollectionControlFDLanguage_OnItemSelect);
			rowCollectionControlFDLanguage.OnAfterSelection += new RowEventHandler(rowCollectionControlFDLanguage_OnAfterSelection);
			rowCollectionControlFDLanguage.OnAfterAdd += new RowEventHandler(rowCollectionControlFDLanguage_OnAfterAdd);
			rowCollectionControlFDLanguage.OnAfterDelete += new RowCollectionRowInfoEventHandler(rowCollectionControlFDLanguage_OnAfterDelete);
			rowCollectionControlFDLanguage.OnAfterEdit += new RowEventHandler(rowCollectionControlFDLanguage_OnAfterEdit);
			rowCollectionControlFDLanguage.OnExternalStartAdd += new RowEventHandler(rowCollectionControlFDLanguage_OnExternalStartAdd);
			rowCollectionControlFDLanguage.OnExternalStartEdit += new RowEventHandler(rowCollectionControlFDLanguage_OnExternalStartEdit);
			rowCollectionControlFDLanguage.OnExternalStartView += new RowEventHandler(rowCollectionControlFDLanguage_OnExternalStartView);
			rowCollectionControlFDLanguage.OnLanguageChanged += new LanguageChanged(rowCollectionControlFDLanguage_OnLanguageChanged);

			// The grid, hidden by the designer, is shown only once it is bound and subscribed.
			rowCollectionControlFDLanguage.Visible = true;
			loaded_ = true;
		}

		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			// Localizing is skipped until the grid has been built.
			if (!loaded_) return;
			// Copied again because the resource may have changed since the build.
			this.rowCollectionControlFDLanguage.InterfaceResource = this.InterfaceResource;
			this.rowCollectionControlFDLanguage.Localize(localizeParameters);
		}

		private void rowCollectionControlFDLanguage_OnItemSelect(object sender, ActiveItemArgument e)
		{
			Rise_OnItemSelect(e);
		}

		private void rowCollectionControlFDLanguage_OnAfterSelection(object sender, RowEventArgument e)
		{
			Rise_OnAfterSelection(e);
		}

		private void rowCollectionControlFDLanguage_OnAfterAdd(object sender, RowEventArgument e)
		{
			Rise_OnAfterAdd(e);
		}

		private void rowCollectionControlFDLanguage_OnAfterDelete(object sender, RowCollectionRowInfoEventArgument e)
		{
			Rise_OnAfterDelete(e);
		}

		private void rowCollectionControlFDLanguage_OnAfterEdit(object sender, RowEventArgument e)
		{
			Rise_OnAfterEdit(e);
		}

		private void rowCollectionControlFDLanguage_OnExternalStartAdd(object sender, RowEventArgument e)
		{
			// The inner grid, as the sender, is passed on as the source control, not this page.
			Rise_OnExternalStartAdd((IRowCollectionControl)sender, e);
		}

		private void rowCollectionControlFDLanguage_OnExternalStartEdit(object sender, RowEventArgument e)
		{
			Rise_OnExternalStartEdit((IRowCollectionControl)sender, e);
		}

		private void rowCollectionControlFDLanguage_OnExternalStartView(object sender, RowEventArgument e)
		{
			Rise_OnExternalStartView((IRowCollectionControl)sender, e);
		}

		private void rowCollectionControlFDLanguage_OnLanguageChanged(object sender, LanguageChangedArgument e)
		{
			Rise_OnLanguageChanged(sender, e);
		}

		/// <summary>
		/// An add, edit or delete made in the tab's row editor is finished by the grid.
		/// </summary>
		public override void FinishAdd(IRow row, DialogResult result)
		{
			rowCollectionControlFDLanguage.FinishAdd(row, result);
		}

		public override void FinishEdit(IRow row, DialogResult result)
		{
			rowCollectionControlFDLanguage.FinishEdit(row, result);
		}

		public override void FinishDelete(IRowInfo rowinfo, DialogResult result)
		{
			rowCollectionControlFDLanguage.FinishDelete(rowinfo, result);
		}

		public override void ChangeRowCollection(IRowCollection rowCollection)
		{
			base.ChangeRowCollection(rowCollection);
			// The base runs first, then the grid, so both refer to the same new collection.
			rowCollectionControlFDLanguage.ChangeRowCollection(rowCollection);
		}
	}
}
