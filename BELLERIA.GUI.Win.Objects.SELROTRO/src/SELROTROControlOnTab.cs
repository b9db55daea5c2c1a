/*
 * Shows the SELROTRO rows in a grid that stays hidden until ShowData first runs. The constructor
 * stores the document control and creates the grid. ShowData then calls InitFDControls once: it
 * loads the layout, initialises the grid from the state the base class holds, hooks the grid's
 * events and sets loaded_. Every grid event is raised again from this page, and the external start
 * events carry the grid with them. The owner reports the result of its editor back through
 * FinishAdd, FinishEdit and FinishDelete.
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
	/// The rows of the piece SELROTRO in a grid: a row collection control whose events this page passes
	/// on, so the tab around it can open its own row editor (ExternalRowEditor).
	/// </summary>
	public partial class SELROTROControlOnTab : RowCollectionControlBase
	{
		/// <summary>
		/// Stays null until InitFDControls runs.
		/// </summary>
		protected LayoutHelper layoutHelper_ = null;
		/// <summary>
		/// Guards against a second build. Without it, InitFDControls would hook every grid event
		/// again, and each event would then be raised twice.
		/// </summary>
		private bool loaded_ = false;

		public SELROTROControlOnTab() : this(null, null)
		{
		}

		public SELROTROControlOnTab(IGUIObjectManager manager, IDocumentControl documentControl)
			: base(manager)
		{
			// This is null when the page is built through the parameterless constructor.
			// InitFDControls then passes an empty mode to the layout.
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
			typeName_ = "SELROTRO";
			// The layout file is chosen by type name, document mode, language code and layout
			// path. This line reads manager_ without a null check.
			layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.Grid,
				typeName_, documentControl_ == null ? string.Empty : documentControl_.Mode,
				manager_.LanguageSystemCode, manager_.SessionInfo.PathLayouts);
			this.SettingsFile = layoutHelper_.FileName;

			// The grid gets the editor flag and the settings file before Init is called, so both
			// are already in place when Init runs.
			this.rowCollectionControlSELROTRO.ExternalRowEditor = this.ExternalRowEditor;
			this.rowCollectionControlSELROTRO.SettingsFile = layoutHelper_.FileName;
			// The captions come from the resources the tab gave this page.
			this.rowCollectionControlSELROTRO.InterfaceResource = this.InterfaceResource;
			// The grid receives the base class state at this point. A row collection set later
			// reaches the grid through ChangeRowCollection.
			rowCollectionControlSELROTRO.Init(guiManager_, rowCollection_, documentControl_, readOnly_, immediatelySave_);

			// The handlers are hooked after Init, so any event the grid raises during Init is not
			// passed on.
			rowCollectionControlSELROTRO.OnItemSelect += new ActiveItemHandler(rowCollectionControlSELROTRO_OnItemSelect);
			rowCollectionControlSELROTRO.OnAfterSelection += new RowEventHandler(rowCollectionControlSELROTRO_OnAfterSelection);
			rowCollectionControlSELROTRO.OnAfterAdd += new RowEventHandler(rowCollectionControlSELROTRO_OnAfterAdd);
			rowCollectionControlSELROTRO.OnAfterDelete += new RowCollectionRowInfoEventHandler(rowCollectionControlSELROTRO_OnAfterDelete);
			rowCollectionControlSELROTRO.OnAfterEdit += new RowEventHandler(rowCollectionControlSELROTRO_OnAfterEdit);
			rowCollectionControlSELROTRO.OnExternalStartAdd += new RowEventHandler(rowCollectionControlSELROTRO_OnExternalStartAdd);
			rowCollectionControlSELROTRO.OnExternalStartEdit += new RowEventHandler(rowCollectionControlSELROTRO_OnExternalStartEdit);
			rowCollectionControlSELROTRO.OnExternalStartView += new RowEventHandler(rowCollectionControlSELROTRO_OnExternalStartView);
			rowCollectionControlSELROTRO.OnLanguageChanged += new LanguageChanged(rowCollectionControlSELROTRO_OnLanguageChanged);

			// Showing the grid and setting loaded_ come last, so doLocalize leaves the grid alone
			// until the build has finished.
			rowCollectionControlSELROTRO.Visible = true;
			loaded_ = true;
		}

		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			// Before the first ShowData the grid is not built yet, so localizing is skipped.
			// InitFDControls hands the grid the resources itself.
			if (!loaded_) return;
			this.rowCollectionControlSELROTRO.InterfaceResource = this.InterfaceResource;
			this.rowCollectionControlSELROTRO.Localize(localizeParameters);
		}

		private void rowCollectionControlSELROTRO_OnItemSelect(object sender, ActiveItemArgument e)
		{
			Rise_OnItemSelect(e);
		}

		private void rowCollectionControlSELROTRO_OnAfterSelection(object sender, RowEventArgument e)
		{
			Rise_OnAfterSelection(e);
		}

		private void rowCollectionControlSELROTRO_OnAfterAdd(object sender, RowEventArgument e)
		{
			Rise_OnAfterAdd(e);
		}

		private void rowCollectionControlSELROTRO_OnAfterDelete(object sender, RowCollectionRowInfoEventArgument e)
		{
			Rise_OnAfterDelete(e);
		}

		private void rowCollectionControlSELROTRO_OnAfterEdit(object sender, RowEventArgument e)
		{
			Rise_OnAfterEdit(e);
		}

		private void rowCollectionControlSELROTRO_OnExternalStartAdd(object sender, RowEventArgument e)
		{
			// The cast hands the grid itself to the owner together with the event. A sender of
			// another type would throw InvalidCastException.
			Rise_OnExternalStartAdd((IRowCollectionControl)sender, e);
		}

		private void rowCollectionControlSELROTRO_OnExternalStartEdit(object sender, RowEventArgument e)
		{
			Rise_OnExternalStartEdit((IRowCollectionControl)sender, e);
		}

		private void rowCollectionControlSELROTRO_OnExternalStartView(object sender, RowEventArgument e)
		{
			Rise_OnExternalStartView((IRowCollectionControl)sender, e);
		}

		private void rowCollectionControlSELROTRO_OnLanguageChanged(object sender, LanguageChangedArgument e)
		{
			Rise_OnLanguageChanged(sender, e);
		}

		/// <summary>
		/// An add, edit or delete made in the tab's row editor is finished by the grid.
		/// </summary>
		public override void FinishAdd(IRow row, DialogResult result)
		{
			rowCollectionControlSELROTRO.FinishAdd(row, result);
		}

		public override void FinishEdit(IRow row, DialogResult result)
		{
			rowCollectionControlSELROTRO.FinishEdit(row, result);
		}

		public override void FinishDelete(IRowInfo rowinfo, DialogResult result)
		{
			rowCollectionControlSELROTRO.FinishDelete(rowinfo, result);
		}

		public override void ChangeRowCollection(IRowCollection rowCollection)
		{
			// The base class gets the new collection first and the grid second, so both hold the
			// same collection.
			base.ChangeRowCollection(rowCollection);
			rowCollectionControlSELROTRO.ChangeRowCollection(rowCollection);
		}
	}
}
