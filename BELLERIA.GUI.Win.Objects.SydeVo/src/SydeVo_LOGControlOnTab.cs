/*
 * Wraps the SydeVo_LOG rows in a grid control that InitializeComponent creates hidden. The first
 * ShowData call builds it: a layout helper supplies the settings file, the grid gets the page's
 * resources, row collection and flags, and its events are subscribed before it is shown. Grid
 * events go up to the tab through the base class's Rise_ methods. Calls from the tab to finish an
 * add, edit or delete, or to change the collection, go down to the grid. Localize does nothing
 * until the grid exists.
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
	/// The rows of the piece SydeVo_LOG in a grid: a row collection control whose events this page passes
	/// on, so the tab around it can open its own row editor (ExternalRowEditor).
	/// </summary>
	public partial class SydeVo_LOGControlOnTab : RowCollectionControlBase
	{
		/// <summary>
		/// Created on the first ShowData call and null before it.
		/// </summary>
		protected LayoutHelper layoutHelper_ = null;
		/// <summary>
		/// Becomes true only after InitFDControls has fully run. Both ShowData and doLocalize check
		/// it.
		/// </summary>
		private bool loaded_ = false;

		/// <summary>
		/// Without a document control, the layout helper is given an empty mode.
		/// </summary>
		public SydeVo_LOGControlOnTab() : this(null, null)
		{
		}

		/// <summary>
		/// InitializeComponent creates the grid with this.GUIObjectManager, after the document
		/// control has been stored.
		/// </summary>
		public SydeVo_LOGControlOnTab(IGUIObjectManager manager, IDocumentControl documentControl)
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
			// Repeated calls return at once, so the grid is initialized and subscribed only once.
			if (loaded_)
				return;
			InitFDControls();
		}

		private void InitFDControls()
		{
			// The type name helps the layout helper form the settings file name.
			typeName_ = "SydeVo_LOG";
			// The helper's inputs are the grid layout type, the type name, the mode (empty without
			// a document control), the language code and the layout path. Its FileName is then
			// used by the page and the grid alike.
			layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.Grid,
				typeName_, documentControl_ == null ? string.Empty : documentControl_.Mode,
				manager_.LanguageSystemCode, manager_.SessionInfo.PathLayouts);
			this.SettingsFile = layoutHelper_.FileName;

			// The page's own setting overrides the true from the designer, so it has to be set
			// before ShowData.
			this.rowCollectionControlSydeVo_LOG.ExternalRowEditor = this.ExternalRowEditor;
			this.rowCollectionControlSydeVo_LOG.SettingsFile = layoutHelper_.FileName;
			// The captions come from the resources the tab gave this page.
			this.rowCollectionControlSydeVo_LOG.InterfaceResource = this.InterfaceResource;
			// Init takes the manager, collection, document control and the read-only and
			// immediate-save flags from base fields, so the caller sets these before ShowData.
			// Swapping collections later uses ChangeRowCollection.
			rowCollectionControlSydeVo_LOG.Init(guiManager_, rowCollection_, documentControl_, readOnly_, immediatelySave_);

			// These subscriptions come after Init, so events the grid raises during Init reach no
			// handler.
			rowCollectionControlSydeVo_LOG.OnItemSelect += new ActiveItemHandler(rowCollectionControlSydeVo_LOG_OnItemSelect);
			rowCollectionControlSydeVo_LOG.OnAfterSelection += new RowEventHandler(rowCollectionControlSydeVo_LOG_OnAfterSelection);
			rowCollectionControlSydeVo_LOG.OnAfterAdd += new RowEventHandler(rowCollectionControlSydeVo_LOG_OnAfterAdd);
			rowCollectionControlSydeVo_LOG.OnAfterDelete += new RowCollectionRowInfoEventHandler(rowCollectionControlSydeVo_LOG_OnAfterDelete);
			rowCollectionControlSydeVo_LOG.OnAfterEdit += new RowEventHandler(rowCollectionControlSydeVo_LOG_OnAfterEdit);
			rowCollectionControlSydeVo_LOG.OnExternalStartAdd += new RowEventHandler(rowCollectionControlSydeVo_LOG_OnExternalStartAdd);
			rowCollectionControlSydeVo_LOG.OnExternalStartEdit += new RowEventHandler(rowCollectionControlSydeVo_LOG_OnExternalStartEdit);
			rowCollectionControlSydeVo_LOG.OnExternalStartView += new RowEventHandler(rowCollectionControlSydeVo_LOG_OnExternalStartView);
			rowCollectionControlSydeVo_LOG.OnLanguageChanged += new LanguageChanged(rowCollectionControlSydeVo_LOG_OnLanguageChanged);

			// The grid becomes visible only now; until then the page is empty.
			rowCollectionControlSydeVo_LOG.Visible = true;
			loaded_ = true;
		}

		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			// Skipped before the build, because InitFDControls assigns the resources itself when
			// it runs.
			if (!loaded_) return;
			// Resources are copied again so that any the page got after ShowData are used for the
			// grid's captions.
			this.rowCollectionControlSydeVo_LOG.InterfaceResource = this.InterfaceResource;
			this.rowCollectionControlSydeVo_LOG.Localize(localizeParameters);
		}

		private void rowCollectionControlSydeVo_LOG_OnItemSelect(object sender, ActiveItemArgument e)
		{
			// Only the argument is passed on, and the base class raises the event as this page.
			Rise_OnItemSelect(e);
		}

		private void rowCollectionControlSydeVo_LOG_OnAfterSelection(object sender, RowEventArgument e)
		{
			Rise_OnAfterSelection(e);
		}

		private void rowCollectionControlSydeVo_LOG_OnAfterAdd(object sender, RowEventArgument e)
		{
			Rise_OnAfterAdd(e);
		}

		private void rowCollectionControlSydeVo_LOG_OnAfterDelete(object sender, RowCollectionRowInfoEventArgument e)
		{
			Rise_OnAfterDelete(e);
		}

		private void rowCollectionControlSydeVo_LOG_OnAfterEdit(object sender, RowEventArgument e)
		{
			Rise_OnAfterEdit(e);
		}

		private void rowCollectionControlSydeVo_LOG_OnExternalStartAdd(object sender, RowEventArgument e)
		{
			// The inner grid (the sender) is passed as IRowCollectionControl. The tab's editor
			// then answers through FinishAdd or FinishEdit on this page, which forwards to that
			// grid.
			Rise_OnExternalStartAdd((IRowCollectionControl)sender, e);
		}

		private void rowCollectionControlSydeVo_LOG_OnExternalStartEdit(object sender, RowEventArgument e)
		{
			Rise_OnExternalStartEdit((IRowCollectionControl)sender, e);
		}

		private void rowCollectionControlSydeVo_LOG_OnExternalStartView(object sender, RowEventArgument e)
		{
			Rise_OnExternalStartView((IRowCollectionControl)sender, e);
		}

		private void rowCollectionControlSydeVo_LOG_OnLanguageChanged(object sender, LanguageChangedArgument e)
		{
			// The grid stays the sender here, unlike the row events above.
			Rise_OnLanguageChanged(sender, e);
		}

		/// <summary>
		/// An add, edit or delete made in the tab's row editor is finished by the grid.
		/// </summary>
		public override void FinishAdd(IRow row, DialogResult result)
		{
			// The grid receives the dialog result exactly as given.
			rowCollectionControlSydeVo_LOG.FinishAdd(row, result);
		}

		public override void FinishEdit(IRow row, DialogResult result)
		{
			rowCollectionControlSydeVo_LOG.FinishEdit(row, result);
		}

		public override void FinishDelete(IRowInfo rowinfo, DialogResult result)
		{
			rowCollectionControlSydeVo_LOG.FinishDelete(rowinfo, result);
		}

		public override void ChangeRowCollection(IRowCollection rowCollection)
		{
			// The base collection is replaced before the grid's, keeping both in step.
			base.ChangeRowCollection(rowCollection);
			rowCollectionControlSydeVo_LOG.ChangeRowCollection(rowCollection);
		}
	}
}
