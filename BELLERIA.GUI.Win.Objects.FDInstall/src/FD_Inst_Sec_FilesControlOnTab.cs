/*
 * Shows the rows of one row collection in a grid that the designer creates hidden, and relays that
 * grid's events to whoever listens to this page. Nothing is loaded in the constructor: the first
 * ShowData call runs InitFDControls. It builds a grid layout key, gives this page and the grid the
 * same settings file, hands the grid its editor mode and resources, initialises it with the state
 * held by the base, hooks every event, and only then shows it. Afterwards the tab talks back
 * through FinishAdd, FinishEdit, FinishDelete and ChangeRowCollection, and each of these goes
 * straight down to the grid.
 */
using System.Windows.Forms;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Document;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Common;
using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;

namespace BELLERIA.GUI.Win.Objects.FDInstall
{
	/// <summary>
	/// The rows of the piece FD_Inst_Sec_Files in a grid: a row collection control whose events this page passes
	/// on, so the tab around it can open its own row editor (ExternalRowEditor).
	/// </summary>
	public partial class FD_Inst_Sec_FilesControlOnTab : RowCollectionControlBase
	{
		/// <summary>
		/// Created in InitFDControls and null until then; its FileName is the one settings file
		/// that both this page and the grid use.
		/// </summary>
		protected LayoutHelper layoutHelper_ = null;
		/// <summary>
		/// Set to true only at the end of InitFDControls. ShowData checks it so the handlers are
		/// never hooked twice, which would raise every event twice; doLocalize checks it so it
		/// never touches a grid that has not been set up.
		/// </summary>
		private bool loaded_ = false;

		/// <summary>
		/// Passes a null manager and a null document control; with no document control the layout
		/// mode becomes an empty string.
		/// </summary>
		public FD_Inst_Sec_FilesControlOnTab() : this(null, null)
		{
		}

		/// <summary>
		/// Only the document control is stored here, before InitializeComponent builds the grid;
		/// the grid gets its data later, in ShowData.
		/// </summary>
		public FD_Inst_Sec_FilesControlOnTab(IGUIObjectManager manager, IDocumentControl documentControl)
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
			// A second call would rebuild the layout and hook every handler again, so it returns
			// at once.
			if (loaded_)
				return;
			InitFDControls();
		}

		private void InitFDControls()
		{
			// The type name is the key of the grid layout that LayoutHelper builds on the next
			// line.
			typeName_ = "FD_Inst_Sec_Files";
			// The layout is chosen by grid type, type name, document mode (an empty string when
			// there is no document control), the manager's language code and the session's layout
			// folder.
			layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.Grid,
				typeName_, documentControl_ == null ? string.Empty : documentControl_.Mode,
				manager_.LanguageSystemCode, manager_.SessionInfo.PathLayouts);
			this.SettingsFile = layoutHelper_.FileName;

			// Replaces the designer's fixed true with this page's own setting, so the page decides
			// whether the tab's editor is used.
			this.rowCollectionControlFD_Inst_Sec_Files.ExternalRowEditor = this.ExternalRowEditor;
			this.rowCollectionControlFD_Inst_Sec_Files.SettingsFile = layoutHelper_.FileName;
			// The captions come from the resources the tab gave this page.
			this.rowCollectionControlFD_Inst_Sec_Files.InterfaceResource = this.InterfaceResource;
			// The settings file and the resources are set on the grid before this call, so the
			// grid already has them when Init runs; the row collection and the read-only and
			// immediate-save flags come from the base.
			rowCollectionControlFD_Inst_Sec_Files.Init(guiManager_, rowCollection_, documentControl_, readOnly_, immediatelySave_);

			// Each handler only raises the matching event of this page, so listeners attached to
			// the page see the grid's events.
			rowCollectionControlFD_Inst_Sec_Files.OnItemSelect += new ActiveItemHandler(rowCollectionControlFD_Inst_Sec_Files_OnItemSelect);
			rowCollectionControlFD_Inst_Sec_Files.OnAfterSelection += new RowEventHandler(rowCollectionControlFD_Inst_Sec_Files_OnAfterSelection);
			rowCollectionControlFD_Inst_Sec_Files.OnAfterAdd += new RowEventHandler(rowCollectionControlFD_Inst_Sec_Files_OnAfterAdd);
			rowCollectionControlFD_Inst_Sec_Files.OnAfterDelete += new RowCollectionRowInfoEventHandler(rowCollectionControlFD_Inst_Sec_Files_OnAfterDelete);
			rowCollectionControlFD_Inst_Sec_Files.OnAfterEdit += new RowEventHandler(rowCollectionControlFD_Inst_Sec_Files_OnAfterEdit);
			rowCollectionControlFD_Inst_Sec_Files.OnExternalStartAdd += new RowEventHandler(rowCollectionControlFD_Inst_Sec_Files_OnExternalStartAdd);
			rowCollectionControlFD_Inst_Sec_Files.OnExternalStartEdit += new RowEventHandler(rowCollectionControlFD_Inst_Sec_Files_OnExternalStartEdit);
			rowCollectionControlFD_Inst_Sec_Files.OnExternalStartView += new RowEventHandler(rowCollectionControlFD_Inst_Sec_Files_OnExternalStartView);
			rowCollectionControlFD_Inst_Sec_Files.OnLanguageChanged += new LanguageChanged(rowCollectionControlFD_Inst_Sec_Files_OnLanguageChanged);

			// The designer left the grid hidden; it becomes visible only once it is initialised,
			// and loaded_ is set last.
			rowCollectionControlFD_Inst_Sec_Files.Visible = true;
			loaded_ = true;
		}

		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			// Until ShowData has run, the grid has neither resources nor settings, so localising
			// is skipped; InitFDControls copies the resources itself at load time.
			if (!loaded_) return;
			// The resources are copied again because the page's InterfaceResource can change after
			// loading.
			this.rowCollectionControlFD_Inst_Sec_Files.InterfaceResource = this.InterfaceResource;
			this.rowCollectionControlFD_Inst_Sec_Files.Localize(localizeParameters);
		}

		private void rowCollectionControlFD_Inst_Sec_Files_OnItemSelect(object sender, ActiveItemArgument e)
		{
			Rise_OnItemSelect(e);
		}

		private void rowCollectionControlFD_Inst_Sec_Files_OnAfterSelection(object sender, RowEventArgument e)
		{
			Rise_OnAfterSelection(e);
		}

		private void rowCollectionControlFD_Inst_Sec_Files_OnAfterAdd(object sender, RowEventArgument e)
		{
			Rise_OnAfterAdd(e);
		}

		private void rowCollectionControlFD_Inst_Sec_Files_OnAfterDelete(object sender, RowCollectionRowInfoEventArgument e)
		{
			Rise_OnAfterDelete(e);
		}

		private void rowCollectionControlFD_Inst_Sec_Files_OnAfterEdit(object sender, RowEventArgument e)
		{
			Rise_OnAfterEdit(e);
		}

		private void rowCollectionControlFD_Inst_Sec_Files_OnExternalStartAdd(object sender, RowEventArgument e)
		{
			// The grid itself is passed along, cast from sender, so the tab knows which control to
			// call FinishAdd on when its editor closes.
			Rise_OnExternalStartAdd((IRowCollectionControl)sender, e);
		}

		private void rowCollectionControlFD_Inst_Sec_Files_OnExternalStartEdit(object sender, RowEventArgument e)
		{
			Rise_OnExternalStartEdit((IRowCollectionControl)sender, e);
		}

		private void rowCollectionControlFD_Inst_Sec_Files_OnExternalStartView(object sender, RowEventArgument e)
		{
			Rise_OnExternalStartView((IRowCollectionControl)sender, e);
		}

		private void rowCollectionControlFD_Inst_Sec_Files_OnLanguageChanged(object sender, LanguageChangedArgument e)
		{
			// Unlike the other relays, this one keeps the grid as sender.
			Rise_OnLanguageChanged(sender, e);
		}

		/// <summary>
		/// An add, edit or delete made in the tab's row editor is finished by the grid.
		/// </summary>
		public override void FinishAdd(IRow row, DialogResult result)
		{
			rowCollectionControlFD_Inst_Sec_Files.FinishAdd(row, result);
		}

		public override void FinishEdit(IRow row, DialogResult result)
		{
			// The result of the tab's editor goes to the grid unchanged; the grid alone decides
			// what to do with it.
			rowCollectionControlFD_Inst_Sec_Files.FinishEdit(row, result);
		}

		public override void FinishDelete(IRowInfo rowinfo, DialogResult result)
		{
			rowCollectionControlFD_Inst_Sec_Files.FinishDelete(rowinfo, result);
		}

		public override void ChangeRowCollection(IRowCollection rowCollection)
		{
			// The base and the grid are both given the new collection, so the two keep referring
			// to the same rows.
			base.ChangeRowCollection(rowCollection);
			rowCollectionControlFD_Inst_Sec_Files.ChangeRowCollection(rowCollection);
		}
	}
}
