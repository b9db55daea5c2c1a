/*
 * Shows the SydeVo rows in an embedded grid control that stays hidden until ShowData is first
 * called. InitFDControls then builds a layout helper, hands the grid the settings file, resources,
 * row collection and flags held by the base class, subscribes to its events and makes it visible.
 * Every grid event is raised again through the base class's Rise_ methods, while the Finish and
 * ChangeRowCollection calls travel the other way, from the tab into the grid. Localizing is
 * skipped until the grid has been built.
 */
using System.Windows.Forms;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Document;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Common;
using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;

namespace BELLERIA.GUI.Win.Objects.SydeVo
{
	/// <summary>
	/// The rows of the piece SydeVo in a grid: a row collection control whose events this page passes
	/// on, so the tab around it can open its own row editor (ExternalRowEditor).
	/// </summary>
	public partial class SydeVoControlOnTab : RowCollectionControlBase
	{
		/// <summary>
		/// Null until the first ShowData call creates it.
		/// </summary>
		protected LayoutHelper layoutHelper_ = null;
		/// <summary>
		/// Keeps the grid from being initialized and its events from being subscribed twice. It is
		/// set only as the last step of InitFDControls.
		/// </summary>
		private bool loaded_ = false;

		/// <summary>
		/// With no document control, InitFDControls later passes an empty mode to the layout
		/// helper.
		/// </summary>
		public SydeVoControlOnTab() : this(null, null)
		{
		}

		/// <summary>
		/// The document control is stored before InitializeComponent, which creates the grid with
		/// this.GUIObjectManager.
		/// </summary>
		public SydeVoControlOnTab(IGUIObjectManager manager, IDocumentControl documentControl)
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
			// ShowData may be called each time the page is shown, and only the first call does any
			// work.
			if (loaded_)
				return;
			InitFDControls();
		}

		private void InitFDControls()
		{
			// The type name is one of the values the layout helper uses to produce the settings
			// file name.
			typeName_ = "SydeVo";
			// The helper gets the grid layout type, the type name, the mode (empty without a
			// document control), the language code and the session's layout path. Its FileName
			// becomes the settings file of both this page and the grid.
			layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.Grid,
				typeName_, documentControl_ == null ? string.Empty : documentControl_.Mode,
				manager_.LanguageSystemCode, manager_.SessionInfo.PathLayouts);
			this.SettingsFile = layoutHelper_.FileName;

			// This replaces the true set in the designer with the page's own setting, so that
			// setting must be made before ShowData.
			this.rowCollectionControlSydeVo.ExternalRowEditor = this.ExternalRowEditor;
			this.rowCollectionControlSydeVo.SettingsFile = layoutHelper_.FileName;
			// The captions come from the resources the tab gave this page.
			this.rowCollectionControlSydeVo.InterfaceResource = this.InterfaceResource;
			// Init reads the base fields for the manager, row collection, read-only flag and
			// immediate-save flag, so they must be assigned before ShowData. A later collection
			// change goes through ChangeRowCollection instead.
			rowCollectionControlSydeVo.Init(guiManager_, rowCollection_, documentControl_, readOnly_, immediatelySave_);

			// The handlers are attached only after Init, so anything the grid raises during Init
			// is not passed on.
			rowCollectionControlSydeVo.OnItemSelect += new ActiveItemHandler(rowCollectionControlSydeVo_OnItemSelect);
			rowCollectionControlSydeVo.OnAfterSelection += new RowEventHandler(rowCollectionControlSydeVo_OnAfterSelection);
			rowCollectionControlSydeVo.OnAfterAdd += new RowEventHandler(rowCollectionControlSydeVo_OnAfterAdd);
			rowCollectionControlSydeVo.OnAfterDelete += new RowCollectionRowInfoEventHandler(rowCollectionControlSydeVo_OnAfterDelete);
			rowCollectionControlSydeVo.OnAfterEdit += new RowEventHandler(rowCollectionControlSydeVo_OnAfterEdit);
			rowCollectionControlSydeVo.OnExternalStartAdd += new RowEventHandler(rowCollectionControlSydeVo_OnExternalStartAdd);
			rowCollectionControlSydeVo.OnExternalStartEdit += new RowEventHandler(rowCollectionControlSydeVo_OnExternalStartEdit);
			rowCollectionControlSydeVo.OnExternalStartView += new RowEventHandler(rowCollectionControlSydeVo_OnExternalStartView);
			rowCollectionControlSydeVo.OnLanguageChanged += new LanguageChanged(rowCollectionControlSydeVo_OnLanguageChanged);

			// The designer leaves the grid hidden, so the page shows nothing before this point.
			rowCollectionControlSydeVo.Visible = true;
			loaded_ = true;
		}

		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			// Before the build the grid has no resources yet, and InitFDControls sets them anyway
			// when it runs.
			if (!loaded_) return;
			// Copied again so that resources the page received after ShowData reach the grid
			// before it localizes.
			this.rowCollectionControlSydeVo.InterfaceResource = this.InterfaceResource;
			this.rowCollectionControlSydeVo.Localize(localizeParameters);
		}

		private void rowCollectionControlSydeVo_OnItemSelect(object sender, ActiveItemArgument e)
		{
			// Selection and edit events pass on only the argument, and the base class supplies the
			// sender.
			Rise_OnItemSelect(e);
		}

		private void rowCollectionControlSydeVo_OnAfterSelection(object sender, RowEventArgument e)
		{
			Rise_OnAfterSelection(e);
		}

		private void rowCollectionControlSydeVo_OnAfterAdd(object sender, RowEventArgument e)
		{
			Rise_OnAfterAdd(e);
		}

		private void rowCollectionControlSydeVo_OnAfterDelete(object sender, RowCollectionRowInfoEventArgument e)
		{
			Rise_OnAfterDelete(e);
		}

		private void rowCollectionControlSydeVo_OnAfterEdit(object sender, RowEventArgument e)
		{
			Rise_OnAfterEdit(e);
		}

		private void rowCollectionControlSydeVo_OnExternalStartAdd(object sender, RowEventArgument e)
		{
			// The sender is the inner grid, cast to IRowCollectionControl. The tab opens its
			// editor for that control and ends the operation through FinishAdd or FinishEdit on
			// this page.
			Rise_OnExternalStartAdd((IRowCollectionControl)sender, e);
		}

		private void rowCollectionControlSydeVo_OnExternalStartEdit(object sender, RowEventArgument e)
		{
			Rise_OnExternalStartEdit((IRowCollectionControl)sender, e);
		}

		private void rowCollectionControlSydeVo_OnExternalStartView(object sender, RowEventArgument e)
		{
			Rise_OnExternalStartView((IRowCollectionControl)sender, e);
		}

		private void rowCollectionControlSydeVo_OnLanguageChanged(object sender, LanguageChangedArgument e)
		{
			// Unlike the row events, the language event keeps the grid as its sender.
			Rise_OnLanguageChanged(sender, e);
		}

		/// <summary>
		/// An add, edit or delete made in the tab's row editor is finished by the grid.
		/// </summary>
		public override void FinishAdd(IRow row, DialogResult result)
		{
			// The dialog result is passed to the grid unchanged.
			rowCollectionControlSydeVo.FinishAdd(row, result);
		}

		public override void FinishEdit(IRow row, DialogResult result)
		{
			rowCollectionControlSydeVo.FinishEdit(row, result);
		}

		public override void FinishDelete(IRowInfo rowinfo, DialogResult result)
		{
			rowCollectionControlSydeVo.FinishDelete(rowinfo, result);
		}

		public override void ChangeRowCollection(IRowCollection rowCollection)
		{
			// The base fields are updated first and the grid is switched second, so both hold the
			// same collection.
			base.ChangeRowCollection(rowCollection);
			rowCollectionControlSydeVo.ChangeRowCollection(rowCollection);
		}
	}
}
