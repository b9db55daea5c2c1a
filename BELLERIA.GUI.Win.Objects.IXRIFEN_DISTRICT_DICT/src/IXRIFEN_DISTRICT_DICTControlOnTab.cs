/*
 * Puts the rows of one collection into a grid that is set up on first use. The constructor records
 * the document control and runs the designer layout, which creates the grid hidden, with no edit
 * panel and with an external row editor. The first ShowData calls InitFDControls, which picks a
 * layout file, gives the grid its settings and resources, initialises it, attaches nine forwarding
 * handlers and shows it. Events from the grid go out through the Rise_ methods of the base class,
 * and the tab's editor results return through FinishAdd, FinishEdit and FinishDelete. The loaded_
 * flag keeps the build to one run and gates localisation.
 */
using System.Windows.Forms;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Document;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Common;
using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;

namespace BELLERIA.GUI.Win.Objects.IXRIFEN_DISTRICT_DICT
{
	/// <summary>
	/// The rows of the piece IXRIFEN_DISTRICT_DICT in a grid: a row collection control whose events this page passes
	/// on, so the tab around it can open its own row editor (ExternalRowEditor).
	/// </summary>
	public partial class IXRIFEN_DISTRICT_DICTControlOnTab : RowCollectionControlBase
	{
		/// <summary>
		/// Created by InitFDControls; until then it is null.
		/// </summary>
		protected LayoutHelper layoutHelper_ = null;
		/// <summary>
		/// Turned on only as the last step of the build, so a build that stops part-way leaves it
		/// false.
		/// </summary>
		private bool loaded_ = false;

		/// <summary>
		/// Both arguments are null here; InitFDControls dereferences manager_, so ShowData needs a
		/// manager from somewhere else on a page made this way.
		/// </summary>
		public IXRIFEN_DISTRICT_DICTControlOnTab() : this(null, null)
		{
		}

		public IXRIFEN_DISTRICT_DICTControlOnTab(IGUIObjectManager manager, IDocumentControl documentControl)
			: base(manager)
		{
			// May be null; InitFDControls then uses an empty mode for the layout.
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
			// Returning early keeps the grid from being initialised again and its handlers from
			// being attached a second time, which would forward each event twice.
			if (loaded_)
				return;
			InitFDControls();
		}

		private void InitFDControls()
		{
			typeName_ = "IXRIFEN_DISTRICT_DICT";
			// Type, document mode, language code and layout path together pick the grid layout
			// file, whose name is then shared by this page and the grid.
			layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.Grid,
				typeName_, documentControl_ == null ? string.Empty : documentControl_.Mode,
				manager_.LanguageSystemCode, manager_.SessionInfo.PathLayouts);
			this.SettingsFile = layoutHelper_.FileName;

			// Set ahead of Init so the grid is initialised with the external editor flag, the
			// settings file and the captions already in place.
			this.rowCollectionControlIXRIFEN_DISTRICT_DICT.ExternalRowEditor = this.ExternalRowEditor;
			this.rowCollectionControlIXRIFEN_DISTRICT_DICT.SettingsFile = layoutHelper_.FileName;
			// The captions come from the resources the tab gave this page.
			this.rowCollectionControlIXRIFEN_DISTRICT_DICT.InterfaceResource = this.InterfaceResource;
			// The collection and the read-only and immediate-save flags go to the grid as they are
			// now; ChangeRowCollection is the later way to swap the collection.
			rowCollectionControlIXRIFEN_DISTRICT_DICT.Init(guiManager_, rowCollection_, documentControl_, readOnly_, immediatelySave_);

			// The handlers forward every event to the base class, so the tab only needs to listen
			// to this page.
			rowCollectionControlIXRIFEN_DISTRICT_DICT.OnItemSelect += new ActiveItemHandler(rowCollectionControlIXRIFEN_DISTRICT_DICT_OnItemSelect);
			rowCollectionControlIXRIFEN_DISTRICT_DICT.OnAfterSelection += new RowEventHandler(rowCollectionControlIXRIFEN_DISTRICT_DICT_OnAfterSelection);
			rowCollectionControlIXRIFEN_DISTRICT_DICT.OnAfterAdd += new RowEventHandler(rowCollectionControlIXRIFEN_DISTRICT_DICT_OnAfterAdd);
			rowCollectionControlIXRIFEN_DISTRICT_DICT.OnAfterDelete += new RowCollectionRowInfoEventHandler(rowCollectionControlIXRIFEN_DISTRICT_DICT_OnAfterDelete);
			rowCollectionControlIXRIFEN_DISTRICT_DICT.OnAfterEdit += new RowEventHandler(rowCollectionControlIXRIFEN_DISTRICT_DICT_OnAfterEdit);
			rowCollectionControlIXRIFEN_DISTRICT_DICT.OnExternalStartAdd += new RowEventHandler(rowCollectionControlIXRIFEN_DISTRICT_DICT_OnExternalStartAdd);
			rowCollectionControlIXRIFEN_DISTRICT_DICT.OnExternalStartEdit += new RowEventHandler(rowCollectionControlIXRIFEN_DISTRICT_DICT_OnExternalStartEdit);
			rowCollectionControlIXRIFEN_DISTRICT_DICT.OnExternalStartView += new RowEventHandler(rowCollectionControlIXRIFEN_DISTRICT_DICT_OnExternalStartView);
			rowCollectionControlIXRIFEN_DISTRICT_DICT.OnLanguageChanged += new LanguageChanged(rowCollectionControlIXRIFEN_DISTRICT_DICT_OnLanguageChanged);

			// The designer made the grid invisible; it is shown only now, after Init and the
			// subscriptions.
			rowCollectionControlIXRIFEN_DISTRICT_DICT.Visible = true;
			loaded_ = true;
		}

		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			// A grid that was never initialised is not localised; ShowData copies the current
			// resources when it builds.
			if (!loaded_) return;
			// The resources are copied again before Localize, since the tab may have changed them
			// after the build.
			this.rowCollectionControlIXRIFEN_DISTRICT_DICT.InterfaceResource = this.InterfaceResource;
			this.rowCollectionControlIXRIFEN_DISTRICT_DICT.Localize(localizeParameters);
		}

		private void rowCollectionControlIXRIFEN_DISTRICT_DICT_OnItemSelect(object sender, ActiveItemArgument e)
		{
			Rise_OnItemSelect(e);
		}

		private void rowCollectionControlIXRIFEN_DISTRICT_DICT_OnAfterSelection(object sender, RowEventArgument e)
		{
			Rise_OnAfterSelection(e);
		}

		private void rowCollectionControlIXRIFEN_DISTRICT_DICT_OnAfterAdd(object sender, RowEventArgument e)
		{
			Rise_OnAfterAdd(e);
		}

		private void rowCollectionControlIXRIFEN_DISTRICT_DICT_OnAfterDelete(object sender, RowCollectionRowInfoEventArgument e)
		{
			Rise_OnAfterDelete(e);
		}

		private void rowCollectionControlIXRIFEN_DISTRICT_DICT_OnAfterEdit(object sender, RowEventArgument e)
		{
			Rise_OnAfterEdit(e);
		}

		private void rowCollectionControlIXRIFEN_DISTRICT_DICT_OnExternalStartAdd(object sender, RowEventArgument e)
		{
			// The grid, cast from sender, is passed with the row; only the grid is subscribed, and
			// a sender of another type would throw InvalidCastException.
			Rise_OnExternalStartAdd((IRowCollectionControl)sender, e);
		}

		private void rowCollectionControlIXRIFEN_DISTRICT_DICT_OnExternalStartEdit(object sender, RowEventArgument e)
		{
			Rise_OnExternalStartEdit((IRowCollectionControl)sender, e);
		}

		private void rowCollectionControlIXRIFEN_DISTRICT_DICT_OnExternalStartView(object sender, RowEventArgument e)
		{
			Rise_OnExternalStartView((IRowCollectionControl)sender, e);
		}

		private void rowCollectionControlIXRIFEN_DISTRICT_DICT_OnLanguageChanged(object sender, LanguageChangedArgument e)
		{
			// This forwarder keeps the sender; the others pass only the argument.
			Rise_OnLanguageChanged(sender, e);
		}

		/// <summary>
		/// An add, edit or delete made in the tab's row editor is finished by the grid.
		/// </summary>
		public override void FinishAdd(IRow row, DialogResult result)
		{
			// The editor's DialogResult goes to the grid as it is; the page holds no state about
			// the change.
			rowCollectionControlIXRIFEN_DISTRICT_DICT.FinishAdd(row, result);
		}

		public override void FinishEdit(IRow row, DialogResult result)
		{
			rowCollectionControlIXRIFEN_DISTRICT_DICT.FinishEdit(row, result);
		}

		public override void FinishDelete(IRowInfo rowinfo, DialogResult result)
		{
			rowCollectionControlIXRIFEN_DISTRICT_DICT.FinishDelete(rowinfo, result);
		}

		public override void ChangeRowCollection(IRowCollection rowCollection)
		{
			// The base class is changed first and the grid next, so both refer to the same new
			// collection.
			base.ChangeRowCollection(rowCollection);
			rowCollectionControlIXRIFEN_DISTRICT_DICT.ChangeRowCollection(rowCollection);
		}
	}
}
