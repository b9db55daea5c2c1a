/*
 * Shows one row collection in a grid that stays hidden and unbound until ShowData is first called.
 * That first call builds a grid layout helper from the type name, the document control's mode, the
 * session language and the layouts path. It then gives the inner grid the same settings file,
 * editor mode and resources, initializes it with the base class's collection and flags, and
 * subscribes to its events. Every grid event is raised again from this page through the base
 * class's Rise_ methods. The Finish calls and ChangeRowCollection travel the other way, from the
 * page down to the grid.
 */
using System.Windows.Forms;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Document;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Common;
using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;

namespace BELLERIA.GUI.Win.Objects.SELROTRO
{
	/// <summary>
	/// The rows of the piece SELROTRO_PERIOD in a grid: a row collection control whose events this page passes
	/// on, so the tab around it can open its own row editor (ExternalRowEditor).
	/// </summary>
	public partial class SELROTRO_PERIODControlOnTab : RowCollectionControlBase
	{
		/// <summary>
		/// Created on the first ShowData; stays null before that.
		/// </summary>
		protected LayoutHelper layoutHelper_ = null;
		/// <summary>
		/// Set only at the very end of InitFDControls, so it is true only once the grid is
		/// initialized, subscribed and visible.
		/// </summary>
		private bool loaded_ = false;

		/// <summary>
		/// Passes null for both the manager and the document control; with no document control the
		/// layout is chosen with an empty mode string.
		/// </summary>
		public SELROTRO_PERIODControlOnTab() : this(null, null)
		{
		}

		public SELROTRO_PERIODControlOnTab(IGUIObjectManager manager, IDocumentControl documentControl)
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
			// Without this guard a second call would subscribe every handler again, and each grid
			// event would then be raised twice from this page.
			if (loaded_)
				return;
			InitFDControls();
		}

		private void InitFDControls()
		{
			typeName_ = "SELROTRO_PERIOD";
			// The mode part falls back to an empty string when no document control was given.
			layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.Grid,
				typeName_, documentControl_ == null ? string.Empty : documentControl_.Mode,
				manager_.LanguageSystemCode, manager_.SessionInfo.PathLayouts);
			// This page and its inner grid get the same settings file name.
			this.SettingsFile = layoutHelper_.FileName;

			// Replaces the true set in the designer with whatever the owner has set on this page.
			this.rowCollectionControlSELROTRO_PERIOD.ExternalRowEditor = this.ExternalRowEditor;
			this.rowCollectionControlSELROTRO_PERIOD.SettingsFile = layoutHelper_.FileName;
			// The captions come from the resources the tab gave this page.
			this.rowCollectionControlSELROTRO_PERIOD.InterfaceResource = this.InterfaceResource;
			rowCollectionControlSELROTRO_PERIOD.Init(guiManager_, rowCollection_, documentControl_, readOnly_, immediatelySave_);

			rowCollectionControlSELROTRO_PERIOD.OnItemSelect += new ActiveItemHandler(rowCollectionControlSELROTRO_PERIOD_OnItemSelect);
			rowCollectionControlSELROTRO_PERIOD.OnAfterSelection += new RowEventHandler(rowCollectionControlSELROTRO_PERIOD_OnAfterSelection);
			rowCollectionControlSELROTRO_PERIOD.OnAfterAdd += new RowEventHandler(rowCollectionControlSELROTRO_PERIOD_OnAfterAdd);
			rowCollectionControlSELROTRO_PERIOD.OnAfterDelete += new RowCollectionRowInfoEventHandler(rowCollectionControlSELROTRO_PERIOD_OnAfterDelete);
			rowCollectionControlSELROTRO_PERIOD.OnAfterEdit += new RowEventHandler(rowCollectionControlSELROTRO_PERIOD_OnAfterEdit);
			rowCollectionControlSELROTRO_PERIOD.OnExternalStartAdd += new RowEventHandler(rowCollectionControlSELROTRO_PERIOD_OnExternalStartAdd);
			rowCollectionControlSELROTRO_PERIOD.OnExternalStartEdit += new RowEventHandler(rowCollectionControlSELROTRO_PERIOD_OnExternalStartEdit);
			rowCollectionControlSELROTRO_PERIOD.OnExternalStartView += new RowEventHandler(rowCollectionControlSELROTRO_PERIOD_OnExternalStartView);
			rowCollectionControlSELROTRO_PERIOD.OnLanguageChanged += new LanguageChanged(rowCollectionControlSELROTRO_PERIOD_OnLanguageChanged);

			rowCollectionControlSELROTRO_PERIOD.Visible = true;
			loaded_ = true;
		}

		/// <summary>
		/// Before the first ShowData the grid holds no data, so localizing is skipped; the
		/// resources are copied again so the grid uses the page's current ones.
		/// </summary>
		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			if (!loaded_) return;
			this.rowCollectionControlSELROTRO_PERIOD.InterfaceResource = this.InterfaceResource;
			this.rowCollectionControlSELROTRO_PERIOD.Localize(localizeParameters);
		}

		private void rowCollectionControlSELROTRO_PERIOD_OnItemSelect(object sender, ActiveItemArgument e)
		{
			Rise_OnItemSelect(e);
		}

		private void rowCollectionControlSELROTRO_PERIOD_OnAfterSelection(object sender, RowEventArgument e)
		{
			Rise_OnAfterSelection(e);
		}

		private void rowCollectionControlSELROTRO_PERIOD_OnAfterAdd(object sender, RowEventArgument e)
		{
			Rise_OnAfterAdd(e);
		}

		private void rowCollectionControlSELROTRO_PERIOD_OnAfterDelete(object sender, RowCollectionRowInfoEventArgument e)
		{
			Rise_OnAfterDelete(e);
		}

		private void rowCollectionControlSELROTRO_PERIOD_OnAfterEdit(object sender, RowEventArgument e)
		{
			Rise_OnAfterEdit(e);
		}

		/// <summary>
		/// Unlike the plain forwarders, the external-start ones also pass on the grid that raised
		/// the event, cast to IRowCollectionControl, together with the row.
		/// </summary>
		private void rowCollectionControlSELROTRO_PERIOD_OnExternalStartAdd(object sender, RowEventArgument e)
		{
			Rise_OnExternalStartAdd((IRowCollectionControl)sender, e);
		}

		private void rowCollectionControlSELROTRO_PERIOD_OnExternalStartEdit(object sender, RowEventArgument e)
		{
			Rise_OnExternalStartEdit((IRowCollectionControl)sender, e);
		}

		private void rowCollectionControlSELROTRO_PERIOD_OnExternalStartView(object sender, RowEventArgument e)
		{
			Rise_OnExternalStartView((IRowCollectionControl)sender, e);
		}

		private void rowCollectionControlSELROTRO_PERIOD_OnLanguageChanged(object sender, LanguageChangedArgument e)
		{
			Rise_OnLanguageChanged(sender, e);
		}

		/// <summary>
		/// An add, edit or delete made in the tab's row editor is finished by the grid.
		/// </summary>
		public override void FinishAdd(IRow row, DialogResult result)
		{
			rowCollectionControlSELROTRO_PERIOD.FinishAdd(row, result);
		}

		public override void FinishEdit(IRow row, DialogResult result)
		{
			rowCollectionControlSELROTRO_PERIOD.FinishEdit(row, result);
		}

		public override void FinishDelete(IRowInfo rowinfo, DialogResult result)
		{
			rowCollectionControlSELROTRO_PERIOD.FinishDelete(rowinfo, result);
		}

		/// <summary>
		/// The base class is updated first and then the grid, so both refer to the same collection.
		/// </summary>
		public override void ChangeRowCollection(IRowCollection rowCollection)
		{
			base.ChangeRowCollection(rowCollection);
			rowCollectionControlSELROTRO_PERIOD.ChangeRowCollection(rowCollection);
		}
	}
}
