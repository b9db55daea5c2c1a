/*
 * Puts a single RowCollectionControl for FDPJFilterItem rows on this page and forwards both ways
 * between it and the tab that holds the page. ShowData, with or without its flag, builds the grid
 * once: it sets the layout file, captions and data, then attaches handlers that re-raise each grid
 * event as this page's event. The tab's calls to FinishAdd, FinishEdit, FinishDelete and
 * ChangeRowCollection go straight to the grid. Until the build, the grid is hidden and
 * localization is skipped.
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
	/// The rows of the piece FDPJFilterItem of a filter group in a grid, which edits them itself (there is no
	/// row editor of its own).
	/// </summary>
	public partial class FDPJFilterItemControlTab : RowCollectionControlBase
	{
		/// <summary>
		/// Null until InitFDControls creates it; its FileName becomes the settings file of both
		/// page and grid.
		/// </summary>
		protected LayoutHelper layoutHelper_ = null;
		/// <summary>
		/// Becomes true only after every step of InitFDControls has run, so a build that fails
		/// partway can be tried again.
		/// </summary>
		private bool loaded_ = false;

		/// <summary>
		/// Both the manager and the document control are null here, while InitFDControls
		/// dereferences manager_ without checking it.
		/// </summary>
		public FDPJFilterItemControlTab() : this(null, null)
		{
		}

		public FDPJFilterItemControlTab(IGUIObjectManager manager, IDocumentControl documentControl)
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
		public void ShowData(bool synchronized)
		{
			// The synchronized flag is ignored; both overloads build the grid in the same way.
			ShowData();
		}

		public void ShowData()
		{
			// Without this check a second call would attach every handler again, and the tab would
			// get each event twice.
			if (loaded_)
				return;
			InitFDControls();
		}

		private void InitFDControls()
		{
			typeName_ = "FDPJFilterItem";
			// A missing document control makes the mode an empty string.
			layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.Grid,
				typeName_, documentControl_ == null ? string.Empty : documentControl_.Mode,
				manager_.LanguageSystemCode, manager_.SessionInfo.PathLayouts);
			this.SettingsFile = layoutHelper_.FileName;

			// The designer set false here, and this line replaces it with the page's
			// ExternalRowEditor value.
			this.rowCollectionControlFDPJFilterItem.ExternalRowEditor = this.ExternalRowEditor;
			this.rowCollectionControlFDPJFilterItem.SettingsFile = layoutHelper_.FileName;
			// The captions come from the resources the tab gave this page.
			this.rowCollectionControlFDPJFilterItem.InterfaceResource = this.InterfaceResource;
			// The rows, read-only and immediate-save values are read from the base fields only
			// once, at this call, so they must be set before the first ShowData; later only the
			// collection can change, through ChangeRowCollection.
			rowCollectionControlFDPJFilterItem.Init(guiManager_, rowCollection_, documentControl_, readOnly_, immediatelySave_);

			// Subscribing after Init means that events the grid raises during Init do not reach
			// the tab.
			rowCollectionControlFDPJFilterItem.OnItemSelect += new ActiveItemHandler(rowCollectionControlFDPJFilterItem_OnItemSelect);
			rowCollectionControlFDPJFilterItem.OnAfterSelection += new RowEventHandler(rowCollectionControlFDPJFilterItem_OnAfterSelection);
			rowCollectionControlFDPJFilterItem.OnAfterAdd += new RowEventHandler(rowCollectionControlFDPJFilterItem_OnAfterAdd);
			rowCollectionControlFDPJFilterItem.OnAfterDelete += new RowCollectionRowInfoEventHandler(rowCollectionControlFDPJFilterItem_OnAfterDelete);
			rowCollectionControlFDPJFilterItem.OnAfterEdit += new RowEventHandler(rowCollectionControlFDPJFilterItem_OnAfterEdit);
			rowCollectionControlFDPJFilterItem.OnExternalStartAdd += new RowEventHandler(rowCollectionControlFDPJFilterItem_OnExternalStartAdd);
			rowCollectionControlFDPJFilterItem.OnExternalStartEdit += new RowEventHandler(rowCollectionControlFDPJFilterItem_OnExternalStartEdit);
			rowCollectionControlFDPJFilterItem.OnExternalStartView += new RowEventHandler(rowCollectionControlFDPJFilterItem_OnExternalStartView);
			rowCollectionControlFDPJFilterItem.OnLanguageChanged += new LanguageChanged(rowCollectionControlFDPJFilterItem_OnLanguageChanged);

			// The grid stayed hidden from the designer's Visible = false until now.
			rowCollectionControlFDPJFilterItem.Visible = true;
			loaded_ = true;
		}

		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			// Nothing is localized before the build; InitFDControls copies InterfaceResource on
			// its own.
			if (!loaded_) return;
			this.rowCollectionControlFDPJFilterItem.InterfaceResource = this.InterfaceResource;
			this.rowCollectionControlFDPJFilterItem.Localize(localizeParameters);
		}

		private void rowCollectionControlFDPJFilterItem_OnItemSelect(object sender, ActiveItemArgument e)
		{
			Rise_OnItemSelect(e);
		}

		private void rowCollectionControlFDPJFilterItem_OnAfterSelection(object sender, RowEventArgument e)
		{
			Rise_OnAfterSelection(e);
		}

		private void rowCollectionControlFDPJFilterItem_OnAfterAdd(object sender, RowEventArgument e)
		{
			Rise_OnAfterAdd(e);
		}

		private void rowCollectionControlFDPJFilterItem_OnAfterDelete(object sender, RowCollectionRowInfoEventArgument e)
		{
			Rise_OnAfterDelete(e);
		}

		private void rowCollectionControlFDPJFilterItem_OnAfterEdit(object sender, RowEventArgument e)
		{
			Rise_OnAfterEdit(e);
		}

		private void rowCollectionControlFDPJFilterItem_OnExternalStartAdd(object sender, RowEventArgument e)
		{
			// The inner grid arrives as sender and is forwarded as the control that must finish
			// the add; a sender of another type makes the cast throw InvalidCastException.
			Rise_OnExternalStartAdd((IRowCollectionControl)sender, e);
		}

		private void rowCollectionControlFDPJFilterItem_OnExternalStartEdit(object sender, RowEventArgument e)
		{
			Rise_OnExternalStartEdit((IRowCollectionControl)sender, e);
		}

		private void rowCollectionControlFDPJFilterItem_OnExternalStartView(object sender, RowEventArgument e)
		{
			Rise_OnExternalStartView((IRowCollectionControl)sender, e);
		}

		private void rowCollectionControlFDPJFilterItem_OnLanguageChanged(object sender, LanguageChangedArgument e)
		{
			// Only this handler keeps the grid as sender; the others pass only the argument.
			Rise_OnLanguageChanged(sender, e);
		}

		/// <summary>
		/// An add, edit or delete made in the tab's row editor is finished by the grid.
		/// </summary>
		public override void FinishAdd(IRow row, DialogResult result)
		{
			rowCollectionControlFDPJFilterItem.FinishAdd(row, result);
		}

		public override void FinishEdit(IRow row, DialogResult result)
		{
			rowCollectionControlFDPJFilterItem.FinishEdit(row, result);
		}

		public override void FinishDelete(IRowInfo rowinfo, DialogResult result)
		{
			rowCollectionControlFDPJFilterItem.FinishDelete(rowinfo, result);
		}

		public override void ChangeRowCollection(IRowCollection rowCollection)
		{
			// The page handles the new collection first, and then the grid is given the same one.
			base.ChangeRowCollection(rowCollection);
			rowCollectionControlFDPJFilterItem.ChangeRowCollection(rowCollection);
		}
	}
}
