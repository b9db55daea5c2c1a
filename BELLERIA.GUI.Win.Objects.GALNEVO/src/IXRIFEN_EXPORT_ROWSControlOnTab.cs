/*
 * Shows the IXRIFEN_EXPORT_ROWS rows in an inner RowCollectionControl that is built lazily. The
 * grid stays hidden until the first ShowData calls InitFDControls. That method picks the layout
 * file, copies settings and resources down, calls the grid's Init and subscribes to its events.
 * Every grid event is re-raised from this control, so listeners attach here rather than to the
 * inner grid. Finish calls from the tab's row editor travel the other way, down to the grid.
 * Localization is ignored until loading has finished.
 */
using System.Windows.Forms;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Document;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Common;
using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;

namespace BELLERIA.GUI.Win.Objects.GALNEVO
{
	/// <summary>
	/// The rows of the piece IXRIFEN_EXPORT_ROWS in a grid: a row collection control whose events this page passes
	/// on, so the tab around it can open its own row editor (ExternalRowEditor).
	/// </summary>
	public partial class IXRIFEN_EXPORT_ROWSControlOnTab : RowCollectionControlBase
	{
		/// <summary>
		/// Stays null until InitFDControls builds it.
		/// </summary>
		protected LayoutHelper layoutHelper_ = null;
		/// <summary>
		/// Set only at the end of InitFDControls, after Init and event wiring. This lets ShowData
		/// run that setup at most once and makes doLocalize wait for it.
		/// </summary>
		private bool loaded_ = false;

		public IXRIFEN_EXPORT_ROWSControlOnTab() : this(null, null)
		{
		}

		public IXRIFEN_EXPORT_ROWSControlOnTab(IGUIObjectManager manager, IDocumentControl documentControl)
			: base(manager)
		{
			// documentControl_ may be null, as with the parameterless constructor. InitFDControls
			// then passes an empty mode to the layout helper.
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

		private void InitFDControls()
		{
			typeName_ = "IXRIFEN_EXPORT_ROWS";
			// manager_ is dereferenced here, so ShowData needs a control that was built with a
			// manager. The helper's FileName becomes the settings file of both this control and
			// the grid.
			layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.Grid,
				typeName_, documentControl_ == null ? string.Empty : documentControl_.Mode,
				manager_.LanguageSystemCode, manager_.SessionInfo.PathLayouts);
			this.SettingsFile = layoutHelper_.FileName;

			// This is copied before Init so the grid starts in the same editor mode this control
			// holds, not just the designer's value.
			this.rowCollectionControlIXRIFEN_EXPORT_ROWS.ExternalRowEditor = this.ExternalRowEditor;
			this.rowCollectionControlIXRIFEN_EXPORT_ROWS.SettingsFile = layoutHelper_.FileName;
			// The captions come from the resources the tab gave this page.
			this.rowCollectionControlIXRIFEN_EXPORT_ROWS.InterfaceResource = this.InterfaceResource;
			// Init uses the collection, read-only and immediate-save state the base class already
			// holds. ChangeRowCollection can swap the collection later.
			rowCollectionControlIXRIFEN_EXPORT_ROWS.Init(guiManager_, rowCollection_, documentControl_, readOnly_, immediatelySave_);

			// These handlers are attached exactly once, because loaded_ blocks a second
			// InitFDControls. A second run would raise every forwarded event twice.
			rowCollectionControlIXRIFEN_EXPORT_ROWS.OnItemSelect += new ActiveItemHandler(rowCollectionControlIXRIFEN_EXPORT_ROWS_OnItemSelect);
			rowCollectionControlIXRIFEN_EXPORT_ROWS.OnAfterSelection += new RowEventHandler(rowCollectionControlIXRIFEN_EXPORT_ROWS_OnAfterSelection);
			rowCollectionControlIXRIFEN_EXPORT_ROWS.OnAfterAdd += new RowEventHandler(rowCollectionControlIXRIFEN_EXPORT_ROWS_OnAfterAdd);
			rowCollectionControlIXRIFEN_EXPORT_ROWS.OnAfterDelete += new RowCollectionRowInfoEventHandler(rowCollectionControlIXRIFEN_EXPORT_ROWS_OnAfterDelete);
			rowCollectionControlIXRIFEN_EXPORT_ROWS.OnAfterEdit += new RowEventHandler(rowCollectionControlIXRIFEN_EXPORT_ROWS_OnAfterEdit);
			rowCollectionControlIXRIFEN_EXPORT_ROWS.OnExternalStartAdd += new RowEventHandler(rowCollectionControlIXRIFEN_EXPORT_ROWS_OnExternalStartAdd);
			rowCollectionControlIXRIFEN_EXPORT_ROWS.OnExternalStartEdit += new RowEventHandler(rowCollectionControlIXRIFEN_EXPORT_ROWS_OnExternalStartEdit);
			rowCollectionControlIXRIFEN_EXPORT_ROWS.OnExternalStartView += new RowEventHandler(rowCollectionControlIXRIFEN_EXPORT_ROWS_OnExternalStartView);
			rowCollectionControlIXRIFEN_EXPORT_ROWS.OnLanguageChanged += new LanguageChanged(rowCollectionControlIXRIFEN_EXPORT_ROWS_OnLanguageChanged);

			// The designer setup hides the grid, so it first appears here, fully initialised.
			rowCollectionControlIXRIFEN_EXPORT_ROWS.Visible = true;
			loaded_ = true;
		}

		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			// Nothing is lost by skipping this step, because InitFDControls copies
			// InterfaceResource itself when it loads.
			if (!loaded_) return;
			this.rowCollectionControlIXRIFEN_EXPORT_ROWS.InterfaceResource = this.InterfaceResource;
			this.rowCollectionControlIXRIFEN_EXPORT_ROWS.Localize(localizeParameters);
		}

		/// <summary>
		/// This handler and the ones below pass the grid's event on unchanged through this
		/// control's own Rise_ methods.
		/// </summary>
		private void rowCollectionControlIXRIFEN_EXPORT_ROWS_OnItemSelect(object sender, ActiveItemArgument e)
		{
			Rise_OnItemSelect(e);
		}

		private void rowCollectionControlIXRIFEN_EXPORT_ROWS_OnAfterSelection(object sender, RowEventArgument e)
		{
			Rise_OnAfterSelection(e);
		}

		private void rowCollectionControlIXRIFEN_EXPORT_ROWS_OnAfterAdd(object sender, RowEventArgument e)
		{
			Rise_OnAfterAdd(e);
		}

		private void rowCollectionControlIXRIFEN_EXPORT_ROWS_OnAfterDelete(object sender, RowCollectionRowInfoEventArgument e)
		{
			Rise_OnAfterDelete(e);
		}

		private void rowCollectionControlIXRIFEN_EXPORT_ROWS_OnAfterEdit(object sender, RowEventArgument e)
		{
			Rise_OnAfterEdit(e);
		}

		private void rowCollectionControlIXRIFEN_EXPORT_ROWS_OnExternalStartAdd(object sender, RowEventArgument e)
		{
			// The sender is cast to IRowCollectionControl, so listeners receive the inner grid as
			// the control that started the add.
			Rise_OnExternalStartAdd((IRowCollectionControl)sender, e);
		}

		private void rowCollectionControlIXRIFEN_EXPORT_ROWS_OnExternalStartEdit(object sender, RowEventArgument e)
		{
			Rise_OnExternalStartEdit((IRowCollectionControl)sender, e);
		}

		private void rowCollectionControlIXRIFEN_EXPORT_ROWS_OnExternalStartView(object sender, RowEventArgument e)
		{
			Rise_OnExternalStartView((IRowCollectionControl)sender, e);
		}

		private void rowCollectionControlIXRIFEN_EXPORT_ROWS_OnLanguageChanged(object sender, LanguageChangedArgument e)
		{
			Rise_OnLanguageChanged(sender, e);
		}

		/// <summary>
		/// An add, edit or delete made in the tab's row editor is finished by the grid.
		/// </summary>
		public override void FinishAdd(IRow row, DialogResult result)
		{
			// The dialog result is passed unchanged for the grid to finish the pending add.
			// FinishEdit and FinishDelete follow the same pattern.
			rowCollectionControlIXRIFEN_EXPORT_ROWS.FinishAdd(row, result);
		}

		public override void FinishEdit(IRow row, DialogResult result)
		{
			rowCollectionControlIXRIFEN_EXPORT_ROWS.FinishEdit(row, result);
		}

		public override void FinishDelete(IRowInfo rowinfo, DialogResult result)
		{
			rowCollectionControlIXRIFEN_EXPORT_ROWS.FinishDelete(rowinfo, result);
		}

		public override void ChangeRowCollection(IRowCollection rowCollection)
		{
			// Both the base state and the grid get the new collection, so the two never refer to
			// different rows.
			base.ChangeRowCollection(rowCollection);
			rowCollectionControlIXRIFEN_EXPORT_ROWS.ChangeRowCollection(rowCollection);
		}
	}
}
