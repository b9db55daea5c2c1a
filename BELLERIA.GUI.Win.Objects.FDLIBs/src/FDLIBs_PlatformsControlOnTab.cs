/*
 * A grid page for the FDLIBs_Platforms rows, built on one inner row collection control. Its first
 * ShowData call does the setup: it picks the saved grid layout, hands the grid this page's
 * collection, flags and caption resources, and subscribes to the grid's events. Every grid event
 * is raised again as an event of this page, so the hosting tab listens to one source and can open
 * its own row editor. When that editor closes, the tab's Finish calls and any change of collection
 * are sent on to the inner grid.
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
	/// The rows of the piece FDLIBs_Platforms in a grid: a row collection control whose events this page passes
	/// on, so the tab around it can open its own row editor (ExternalRowEditor).
	/// </summary>
	public partial class FDLIBs_PlatformsControlOnTab : RowCollectionControlBase
	{
		/// <summary>
		/// Null until the first ShowData, after which its FileName serves as the settings file for
		/// both this page and the grid.
		/// </summary>
		protected LayoutHelper layoutHelper_ = null;
		/// <summary>
		/// Becomes true as the last step of InitFDControls, and both ShowData and doLocalize check
		/// it.
		/// </summary>
		private bool loaded_ = false;

		/// <summary>
		/// Chains with a null manager and a null document control; with no document control, the
		/// layout mode used later is an empty string.
		/// </summary>
		public FDLIBs_PlatformsControlOnTab() : this(null, null)
		{
		}

		public FDLIBs_PlatformsControlOnTab(IGUIObjectManager manager, IDocumentControl documentControl)
			: base(manager)
		{
			// Set before the layout is built, and used later for the layout mode and for the
			// grid's Init.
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
			// Without this guard, a second call would attach every handler again, and each grid
			// event would then be forwarded twice.
			if (loaded_)
				return;
			InitFDControls();
		}

		private void InitFDControls()
		{
			typeName_ = "FDLIBs_Platforms";
			// The layout file depends on the grid layout type, the type name set above, the
			// document control's mode, the session language code and the layouts path.
			layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.Grid,
				typeName_, documentControl_ == null ? string.Empty : documentControl_.Mode,
				manager_.LanguageSystemCode, manager_.SessionInfo.PathLayouts);
			this.SettingsFile = layoutHelper_.FileName;

			// The page's own setting overrides the true set for the grid in the designer.
			this.rowCollectionControlFDLIBs_Platforms.ExternalRowEditor = this.ExternalRowEditor;
			this.rowCollectionControlFDLIBs_Platforms.SettingsFile = layoutHelper_.FileName;
			// The captions come from the resources the tab gave this page.
			this.rowCollectionControlFDLIBs_Platforms.InterfaceResource = this.InterfaceResource;
			// The grid gets the collection and the read-only and save flags as this page holds
			// them now, so these must be in place before the first ShowData; a later collection
			// reaches the grid only through ChangeRowCollection.
			rowCollectionControlFDLIBs_Platforms.Init(guiManager_, rowCollection_, documentControl_, readOnly_, immediatelySave_);

			// Subscribing after the grid's Init means each handler is attached once, when the page
			// is first built.
			rowCollectionControlFDLIBs_Platforms.OnItemSelect += new ActiveItemHandler(rowCollectionControlFDLIBs_Platforms_OnItemSelect);
			rowCollectionControlFDLIBs_Platforms.OnAfterSelection += new RowEventHandler(rowCollectionControlFDLIBs_Platforms_OnAfterSelection);
			rowCollectionControlFDLIBs_Platforms.OnAfterAdd += new RowEventHandler(rowCollectionControlFDLIBs_Platforms_OnAfterAdd);
			rowCollectionControlFDLIBs_Platforms.OnAfterDelete += new RowCollectionRowInfoEventHandler(rowCollectionControlFDLIBs_Platforms_OnAfterDelete);
			rowCollectionControlFDLIBs_Platforms.OnAfterEdit += new RowEventHandler(rowCollectionControlFDLIBs_Platforms_OnAfterEdit);
			rowCollectionControlFDLIBs_Platforms.OnExternalStartAdd += new RowEventHandler(rowCollectionControlFDLIBs_Platforms_OnExternalStartAdd);
			rowCollectionControlFDLIBs_Platforms.OnExternalStartEdit += new RowEventHandler(rowCollectionControlFDLIBs_Platforms_OnExternalStartEdit);
			rowCollectionControlFDLIBs_Platforms.OnExternalStartView += new RowEventHandler(rowCollectionControlFDLIBs_Platforms_OnExternalStartView);
			rowCollectionControlFDLIBs_Platforms.OnLanguageChanged += new LanguageChanged(rowCollectionControlFDLIBs_Platforms_OnLanguageChanged);

			// The grid stays invisible from the designer onward until it is bound here.
			rowCollectionControlFDLIBs_Platforms.Visible = true;
			loaded_ = true;
		}

		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			// An unbuilt page has nothing to localize yet.
			if (!loaded_) return;
			// The resource is copied again first, since the tab may have replaced it after the
			// build.
			this.rowCollectionControlFDLIBs_Platforms.InterfaceResource = this.InterfaceResource;
			this.rowCollectionControlFDLIBs_Platforms.Localize(localizeParameters);
		}

		private void rowCollectionControlFDLIBs_Platforms_OnItemSelect(object sender, ActiveItemArgument e)
		{
			Rise_OnItemSelect(e);
		}

		private void rowCollectionControlFDLIBs_Platforms_OnAfterSelection(object sender, RowEventArgument e)
		{
			Rise_OnAfterSelection(e);
		}

		private void rowCollectionControlFDLIBs_Platforms_OnAfterAdd(object sender, RowEventArgument e)
		{
			Rise_OnAfterAdd(e);
		}

		private void rowCollectionControlFDLIBs_Platforms_OnAfterDelete(object sender, RowCollectionRowInfoEventArgument e)
		{
			Rise_OnAfterDelete(e);
		}

		private void rowCollectionControlFDLIBs_Platforms_OnAfterEdit(object sender, RowEventArgument e)
		{
			Rise_OnAfterEdit(e);
		}

		private void rowCollectionControlFDLIBs_Platforms_OnExternalStartAdd(object sender, RowEventArgument e)
		{
			// The source passed on is the inner grid (the sender), not this page.
			Rise_OnExternalStartAdd((IRowCollectionControl)sender, e);
		}

		private void rowCollectionControlFDLIBs_Platforms_OnExternalStartEdit(object sender, RowEventArgument e)
		{
			Rise_OnExternalStartEdit((IRowCollectionControl)sender, e);
		}

		private void rowCollectionControlFDLIBs_Platforms_OnExternalStartView(object sender, RowEventArgument e)
		{
			Rise_OnExternalStartView((IRowCollectionControl)sender, e);
		}

		private void rowCollectionControlFDLIBs_Platforms_OnLanguageChanged(object sender, LanguageChangedArgument e)
		{
			// The sender is forwarded as received, unlike the row events, which drop it.
			Rise_OnLanguageChanged(sender, e);
		}

		/// <summary>
		/// An add, edit or delete made in the tab's row editor is finished by the grid.
		/// </summary>
		public override void FinishAdd(IRow row, DialogResult result)
		{
			rowCollectionControlFDLIBs_Platforms.FinishAdd(row, result);
		}

		public override void FinishEdit(IRow row, DialogResult result)
		{
			rowCollectionControlFDLIBs_Platforms.FinishEdit(row, result);
		}

		public override void FinishDelete(IRowInfo rowinfo, DialogResult result)
		{
			rowCollectionControlFDLIBs_Platforms.FinishDelete(rowinfo, result);
		}

		public override void ChangeRowCollection(IRowCollection rowCollection)
		{
			base.ChangeRowCollection(rowCollection);
			// Because the base runs first, this page and the grid end up holding the same
			// collection.
			rowCollectionControlFDLIBs_Platforms.ChangeRowCollection(rowCollection);
		}
	}
}
