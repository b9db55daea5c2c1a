/*
 * Hosts a grid for one row collection and builds it lazily. The constructor keeps the document
 * control and runs the designer layout, which creates the grid hidden and with an external row
 * editor. ShowData runs InitFDControls once: it chooses the layout file, passes settings and
 * resources to the grid, calls Init, attaches the handlers and makes the grid visible. After that,
 * each grid event is forwarded through a Rise_ method of the base class. The tab's editor reports
 * back through the Finish methods, which hand the result to the grid. loaded_ guards both the
 * build and localisation.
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
	/// The rows of the piece IXRIFEN_EXPORT_TABLES in a grid: a row collection control whose events this page passes
	/// on, so the tab around it can open its own row editor (ExternalRowEditor).
	/// </summary>
	public partial class IXRIFEN_EXPORT_TABLESControlOnTab : RowCollectionControlBase
	{
		/// <summary>
		/// Stays null until the first ShowData; the settings file name of both the page and the
		/// grid comes from it.
		/// </summary>
		protected LayoutHelper layoutHelper_ = null;
		/// <summary>
		/// Becomes true only after every step of InitFDControls has run.
		/// </summary>
		private bool loaded_ = false;

		/// <summary>
		/// With a null manager, ShowData would fail on manager_.LanguageSystemCode, so the manager
		/// has to be supplied some other way before the build.
		/// </summary>
		public IXRIFEN_EXPORT_TABLESControlOnTab() : this(null, null)
		{
		}

		public IXRIFEN_EXPORT_TABLESControlOnTab(IGUIObjectManager manager, IDocumentControl documentControl)
			: base(manager)
		{
			// A null document control is allowed; the layout mode then becomes an empty string.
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
			// Repeated calls return here, so the nine handlers are attached only once and no event
			// is forwarded twice.
			if (loaded_)
				return;
			InitFDControls();
		}

		private void InitFDControls()
		{
			typeName_ = "IXRIFEN_EXPORT_TABLES";
			// The layout file is picked by grid layout type, type name, document mode, language
			// code and the session's layout path; both SettingsFile assignments below use its
			// name.
			layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.Grid,
				typeName_, documentControl_ == null ? string.Empty : documentControl_.Mode,
				manager_.LanguageSystemCode, manager_.SessionInfo.PathLayouts);
			this.SettingsFile = layoutHelper_.FileName;

			// ExternalRowEditor, SettingsFile and InterfaceResource are set before Init, so the
			// grid already has them when it is initialised.
			this.rowCollectionControlIXRIFEN_EXPORT_TABLES.ExternalRowEditor = this.ExternalRowEditor;
			this.rowCollectionControlIXRIFEN_EXPORT_TABLES.SettingsFile = layoutHelper_.FileName;
			// The captions come from the resources the tab gave this page.
			this.rowCollectionControlIXRIFEN_EXPORT_TABLES.InterfaceResource = this.InterfaceResource;
			// The read-only and immediate-save flags and the row collection are taken as they are
			// at this moment.
			rowCollectionControlIXRIFEN_EXPORT_TABLES.Init(guiManager_, rowCollection_, documentControl_, readOnly_, immediatelySave_);

			// Every handler forwards to the base class, so the tab subscribes to this page and
			// never to the grid directly.
			rowCollectionControlIXRIFEN_EXPORT_TABLES.OnItemSelect += new ActiveItemHandler(rowCollectionControlIXRIFEN_EXPORT_TABLES_OnItemSelect);
			rowCollectionControlIXRIFEN_EXPORT_TABLES.OnAfterSelection += new RowEventHandler(rowCollectionControlIXRIFEN_EXPORT_TABLES_OnAfterSelection);
			rowCollectionControlIXRIFEN_EXPORT_TABLES.OnAfterAdd += new RowEventHandler(rowCollectionControlIXRIFEN_EXPORT_TABLES_OnAfterAdd);
			rowCollectionControlIXRIFEN_EXPORT_TABLES.OnAfterDelete += new RowCollectionRowInfoEventHandler(rowCollectionControlIXRIFEN_EXPORT_TABLES_OnAfterDelete);
			rowCollectionControlIXRIFEN_EXPORT_TABLES.OnAfterEdit += new RowEventHandler(rowCollectionControlIXRIFEN_EXPORT_TABLES_OnAfterEdit);
			rowCollectionControlIXRIFEN_EXPORT_TABLES.OnExternalStartAdd += new RowEventHandler(rowCollectionControlIXRIFEN_EXPORT_TABLES_OnExternalStartAdd);
			rowCollectionControlIXRIFEN_EXPORT_TABLES.OnExternalStartEdit += new RowEventHandler(rowCollectionControlIXRIFEN_EXPORT_TABLES_OnExternalStartEdit);
			rowCollectionControlIXRIFEN_EXPORT_TABLES.OnExternalStartView += new RowEventHandler(rowCollectionControlIXRIFEN_EXPORT_TABLES_OnExternalStartView);
			rowCollectionControlIXRIFEN_EXPORT_TABLES.OnLanguageChanged += new LanguageChanged(rowCollectionControlIXRIFEN_EXPORT_TABLES_OnLanguageChanged);

			// The designer creates the grid with Visible false, so it stays hidden until this
			// build has finished.
			rowCollectionControlIXRIFEN_EXPORT_TABLES.Visible = true;
			loaded_ = true;
		}

		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			// Without a build the grid has no resources, so nothing is localised; ShowData copies
			// the resources when it builds.
			if (!loaded_) return;
			// The resources are copied again so the grid uses whatever the tab has set since the
			// build.
			this.rowCollectionControlIXRIFEN_EXPORT_TABLES.InterfaceResource = this.InterfaceResource;
			this.rowCollectionControlIXRIFEN_EXPORT_TABLES.Localize(localizeParameters);
		}

		private void rowCollectionControlIXRIFEN_EXPORT_TABLES_OnItemSelect(object sender, ActiveItemArgument e)
		{
			Rise_OnItemSelect(e);
		}

		private void rowCollectionControlIXRIFEN_EXPORT_TABLES_OnAfterSelection(object sender, RowEventArgument e)
		{
			Rise_OnAfterSelection(e);
		}

		private void rowCollectionControlIXRIFEN_EXPORT_TABLES_OnAfterAdd(object sender, RowEventArgument e)
		{
			Rise_OnAfterAdd(e);
		}

		private void rowCollectionControlIXRIFEN_EXPORT_TABLES_OnAfterDelete(object sender, RowCollectionRowInfoEventArgument e)
		{
			Rise_OnAfterDelete(e);
		}

		private void rowCollectionControlIXRIFEN_EXPORT_TABLES_OnAfterEdit(object sender, RowEventArgument e)
		{
			Rise_OnAfterEdit(e);
		}

		private void rowCollectionControlIXRIFEN_EXPORT_TABLES_OnExternalStartAdd(object sender, RowEventArgument e)
		{
			// sender is cast to IRowCollectionControl and passed with the row; since only the grid
			// is subscribed, sender is the grid, and any other type would throw
			// InvalidCastException.
			Rise_OnExternalStartAdd((IRowCollectionControl)sender, e);
		}

		private void rowCollectionControlIXRIFEN_EXPORT_TABLES_OnExternalStartEdit(object sender, RowEventArgument e)
		{
			Rise_OnExternalStartEdit((IRowCollectionControl)sender, e);
		}

		private void rowCollectionControlIXRIFEN_EXPORT_TABLES_OnExternalStartView(object sender, RowEventArgument e)
		{
			Rise_OnExternalStartView((IRowCollectionControl)sender, e);
		}

		private void rowCollectionControlIXRIFEN_EXPORT_TABLES_OnLanguageChanged(object sender, LanguageChangedArgument e)
		{
			// The sender is passed on here, while the other forwarders drop it.
			Rise_OnLanguageChanged(sender, e);
		}

		/// <summary>
		/// An add, edit or delete made in the tab's row editor is finished by the grid.
		/// </summary>
		public override void FinishAdd(IRow row, DialogResult result)
		{
			// The grid receives the editor's DialogResult as it is; the page adds nothing of its
			// own.
			rowCollectionControlIXRIFEN_EXPORT_TABLES.FinishAdd(row, result);
		}

		public override void FinishEdit(IRow row, DialogResult result)
		{
			rowCollectionControlIXRIFEN_EXPORT_TABLES.FinishEdit(row, result);
		}

		public override void FinishDelete(IRowInfo rowinfo, DialogResult result)
		{
			rowCollectionControlIXRIFEN_EXPORT_TABLES.FinishDelete(rowinfo, result);
		}

		public override void ChangeRowCollection(IRowCollection rowCollection)
		{
			// The base is changed before the grid, so both refer to the new collection afterwards.
			base.ChangeRowCollection(rowCollection);
			rowCollectionControlIXRIFEN_EXPORT_TABLES.ChangeRowCollection(rowCollection);
		}
	}
}
