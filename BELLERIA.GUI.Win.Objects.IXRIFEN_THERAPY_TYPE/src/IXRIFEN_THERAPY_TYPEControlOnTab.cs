/*
 * Puts a row collection grid on a page that is built lazily. The constructor only lays out the
 * designer controls, with the grid hidden and unbound. ShowData runs InitFDControls once, which
 * picks the layout file, hands the base's row collection and flags to the grid, subscribes to its
 * events and then shows it. Every grid event is raised again through the base Rise_ methods. The
 * enclosing tab finishes work done in its own editor by calling FinishAdd, FinishEdit and
 * FinishDelete, which go straight to the grid. Localization does nothing until the page is loaded.
 */
using System.Windows.Forms;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Document;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Common;
using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;

namespace BELLERIA.GUI.Win.Objects.IXRIFEN_THERAPY_TYPE
{
	/// <summary>
	/// The rows of the piece IXRIFEN_THERAPY_TYPE in a grid: a row collection control whose events this page passes
	/// on, so the tab around it can open its own row editor (ExternalRowEditor).
	/// </summary>
	public partial class IXRIFEN_THERAPY_TYPEControlOnTab : RowCollectionControlBase
	{
		/// <summary>
		/// Null until InitFDControls builds it; its FileName is the settings file for both this
		/// page and the grid.
		/// </summary>
		protected LayoutHelper layoutHelper_ = null;
		/// <summary>
		/// Set true only as the last step of InitFDControls, and read by ShowData and doLocalize as
		/// the "grid is bound" flag.
		/// </summary>
		private bool loaded_ = false;

		/// <summary>
		/// Chains to the main constructor with no manager and no document control.
		/// </summary>
		public IXRIFEN_THERAPY_TYPEControlOnTab() : this(null, null)
		{
		}

		/// <summary>
		/// InitializeComponent only creates the grid hidden and unconfigured; binding to data waits
		/// for ShowData.
		/// </summary>
		public IXRIFEN_THERAPY_TYPEControlOnTab(IGUIObjectManager manager, IDocumentControl documentControl)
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
			// A second call returns at once, so the grid is not initialised again and its events
			// are not subscribed twice, which would raise every event twice.
			if (loaded_)
				return;
			InitFDControls();
		}

		private void InitFDControls()
		{
			typeName_ = "IXRIFEN_THERAPY_TYPE";
			// With no document control the mode part of the layout key is an empty string, so such
			// pages share one grid layout per language and layout path.
			layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.Grid,
				typeName_, documentControl_ == null ? string.Empty : documentControl_.Mode,
				manager_.LanguageSystemCode, manager_.SessionInfo.PathLayouts);
			this.SettingsFile = layoutHelper_.FileName;

			// Replaces the designer's true with this page's own setting, so the page's owner
			// decides whether the grid raises the OnExternalStart events.
			this.rowCollectionControlIXRIFEN_THERAPY_TYPE.ExternalRowEditor = this.ExternalRowEditor;
			this.rowCollectionControlIXRIFEN_THERAPY_TYPE.SettingsFile = layoutHelper_.FileName;
			// The captions come from the resources the tab gave this page.
			this.rowCollectionControlIXRIFEN_THERAPY_TYPE.InterfaceResource = this.InterfaceResource;
			// Runs before the handlers below are attached, so any event the grid raises during
			// Init is not passed on.
			rowCollectionControlIXRIFEN_THERAPY_TYPE.Init(guiManager_, rowCollection_, documentControl_, readOnly_, immediatelySave_);

			rowCollectionControlIXRIFEN_THERAPY_TYPE.OnItemSelect += new ActiveItemHandler(rowCollectionControlIXRIFEN_THERAPY_TYPE_OnItemSelect);
			rowCollectionControlIXRIFEN_THERAPY_TYPE.OnAfterSelection += new RowEventHandler(rowCollectionControlIXRIFEN_THERAPY_TYPE_OnAfterSelection);
			rowCollectionControlIXRIFEN_THERAPY_TYPE.OnAfterAdd += new RowEventHandler(rowCollectionControlIXRIFEN_THERAPY_TYPE_OnAfterAdd);
			rowCollectionControlIXRIFEN_THERAPY_TYPE.OnAfterDelete += new RowCollectionRowInfoEventHandler(rowCollectionControlIXRIFEN_THERAPY_TYPE_OnAfterDelete);
			rowCollectionControlIXRIFEN_THERAPY_TYPE.OnAfterEdit += new RowEventHandler(rowCollectionControlIXRIFEN_THERAPY_TYPE_OnAfterEdit);
			rowCollectionControlIXRIFEN_THERAPY_TYPE.OnExternalStartAdd += new RowEventHandler(rowCollectionControlIXRIFEN_THERAPY_TYPE_OnExternalStartAdd);
			rowCollectionControlIXRIFEN_THERAPY_TYPE.OnExternalStartEdit += new RowEventHandler(rowCollectionControlIXRIFEN_THERAPY_TYPE_OnExternalStartEdit);
			rowCollectionControlIXRIFEN_THERAPY_TYPE.OnExternalStartView += new RowEventHandler(rowCollectionControlIXRIFEN_THERAPY_TYPE_OnExternalStartView);
			rowCollectionControlIXRIFEN_THERAPY_TYPE.OnLanguageChanged += new LanguageChanged(rowCollectionControlIXRIFEN_THERAPY_TYPE_OnLanguageChanged);

			// Shown only after it is bound and wired, so an unbound grid is never visible.
			rowCollectionControlIXRIFEN_THERAPY_TYPE.Visible = true;
			loaded_ = true;
		}

		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			// Before loading there is no bound grid to localize; ShowData copies InterfaceResource
			// itself when it loads, so the captions are current then.
			if (!loaded_) return;
			this.rowCollectionControlIXRIFEN_THERAPY_TYPE.InterfaceResource = this.InterfaceResource;
			this.rowCollectionControlIXRIFEN_THERAPY_TYPE.Localize(localizeParameters);
		}

		private void rowCollectionControlIXRIFEN_THERAPY_TYPE_OnItemSelect(object sender, ActiveItemArgument e)
		{
			Rise_OnItemSelect(e);
		}

		private void rowCollectionControlIXRIFEN_THERAPY_TYPE_OnAfterSelection(object sender, RowEventArgument e)
		{
			Rise_OnAfterSelection(e);
		}

		private void rowCollectionControlIXRIFEN_THERAPY_TYPE_OnAfterAdd(object sender, RowEventArgument e)
		{
			Rise_OnAfterAdd(e);
		}

		private void rowCollectionControlIXRIFEN_THERAPY_TYPE_OnAfterDelete(object sender, RowCollectionRowInfoEventArgument e)
		{
			Rise_OnAfterDelete(e);
		}

		private void rowCollectionControlIXRIFEN_THERAPY_TYPE_OnAfterEdit(object sender, RowEventArgument e)
		{
			Rise_OnAfterEdit(e);
		}

		private void rowCollectionControlIXRIFEN_THERAPY_TYPE_OnExternalStartAdd(object sender, RowEventArgument e)
		{
			// The sender is passed on cast to IRowCollectionControl so the receiver can later call
			// FinishAdd on that control; a sender of another type would throw InvalidCastException
			// here.
			Rise_OnExternalStartAdd((IRowCollectionControl)sender, e);
		}

		private void rowCollectionControlIXRIFEN_THERAPY_TYPE_OnExternalStartEdit(object sender, RowEventArgument e)
		{
			Rise_OnExternalStartEdit((IRowCollectionControl)sender, e);
		}

		private void rowCollectionControlIXRIFEN_THERAPY_TYPE_OnExternalStartView(object sender, RowEventArgument e)
		{
			Rise_OnExternalStartView((IRowCollectionControl)sender, e);
		}

		private void rowCollectionControlIXRIFEN_THERAPY_TYPE_OnLanguageChanged(object sender, LanguageChangedArgument e)
		{
			// Passes the grid's own sender through unchanged.
			Rise_OnLanguageChanged(sender, e);
		}

		/// <summary>
		/// An add, edit or delete made in the tab's row editor is finished by the grid.
		/// </summary>
		public override void FinishAdd(IRow row, DialogResult result)
		{
			// The grid completes the add; a result other than OK is also handed to it.
			rowCollectionControlIXRIFEN_THERAPY_TYPE.FinishAdd(row, result);
		}

		public override void FinishEdit(IRow row, DialogResult result)
		{
			rowCollectionControlIXRIFEN_THERAPY_TYPE.FinishEdit(row, result);
		}

		public override void FinishDelete(IRowInfo rowinfo, DialogResult result)
		{
			rowCollectionControlIXRIFEN_THERAPY_TYPE.FinishDelete(rowinfo, result);
		}

		public override void ChangeRowCollection(IRowCollection rowCollection)
		{
			// The base is switched first, then the grid, so both point to the same collection.
			base.ChangeRowCollection(rowCollection);
			rowCollectionControlIXRIFEN_THERAPY_TYPE.ChangeRowCollection(rowCollection);
		}
	}
}
