/*
 * Wraps one row collection grid for the FD_Inst_Build_Sec rows and relays its events outward, so
 * the tab hosting this page can open its own row editor. Construction only builds the grid,
 * hidden. ShowData binds it once, with a layout file picked from the type name, the document mode
 * and the language, and subscribes all relay handlers. Adds, edits and views begun in the grid
 * leave through the Rise_ methods, and the host replies through FinishAdd, FinishEdit and
 * FinishDelete, which pass the outcome back to that grid.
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
	/// The rows of the piece FD_Inst_Build_Sec in a grid: a row collection control whose events this page passes
	/// on, so the tab around it can open its own row editor (ExternalRowEditor).
	/// </summary>
	public partial class FD_Inst_Build_SecControlOnTab : RowCollectionControlBase
	{
		/// <summary>
		/// Created in InitFDControls and null until then; its FileName serves as the settings file
		/// for both this page and the grid.
		/// </summary>
		protected LayoutHelper layoutHelper_ = null;
		/// <summary>
		/// Becomes true only at the end of InitFDControls; it prevents a second binding and keeps
		/// doLocalize off a grid that is not yet bound.
		/// </summary>
		private bool loaded_ = false;

		public FD_Inst_Build_SecControlOnTab() : this(null, null)
		{
		}

		/// <summary>
		/// The document control is kept before the grid exists; it later gives the layout mode and
		/// goes to the grid's Init.
		/// </summary>
		public FD_Inst_Build_SecControlOnTab(IGUIObjectManager manager, IDocumentControl documentControl)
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
			// Building twice would add every handler a second time, so each grid event would be
			// relayed twice.
			if (loaded_)
				return;
			InitFDControls();
		}

		private void InitFDControls()
		{
			typeName_ = "FD_Inst_Build_Sec";
			// Without a document control the mode is an empty string; manager_ is dereferenced
			// here and must not be null once ShowData is called.
			layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.Grid,
				typeName_, documentControl_ == null ? string.Empty : documentControl_.Mode,
				manager_.LanguageSystemCode, manager_.SessionInfo.PathLayouts);
			this.SettingsFile = layoutHelper_.FileName;

			// Replaces the true set on the grid at build time with this page's own
			// ExternalRowEditor value.
			this.rowCollectionControlFD_Inst_Build_Sec.ExternalRowEditor = this.ExternalRowEditor;
			this.rowCollectionControlFD_Inst_Build_Sec.SettingsFile = layoutHelper_.FileName;
			// The captions come from the resources the tab gave this page.
			this.rowCollectionControlFD_Inst_Build_Sec.InterfaceResource = this.InterfaceResource;
			// Uses the state the base already holds (guiManager_, rowCollection_, readOnly_,
			// immediatelySave_), so that state has to be filled before ShowData.
			rowCollectionControlFD_Inst_Build_Sec.Init(guiManager_, rowCollection_, documentControl_, readOnly_, immediatelySave_);

			rowCollectionControlFD_Inst_Build_Sec.OnItemSelect += new ActiveItemHandler(rowCollectionControlFD_Inst_Build_Sec_OnItemSelect);
			rowCollectionControlFD_Inst_Build_Sec.OnAfterSelection += new RowEventHandler(rowCollectionControlFD_Inst_Build_Sec_OnAfterSelection);
			rowCollectionControlFD_Inst_Build_Sec.OnAfterAdd += new RowEventHandler(rowCollectionControlFD_Inst_Build_Sec_OnAfterAdd);
			rowCollectionControlFD_Inst_Build_Sec.OnAfterDelete += new RowCollectionRowInfoEventHandler(rowCollectionControlFD_Inst_Build_Sec_OnAfterDelete);
			rowCollectionControlFD_Inst_Build_Sec.OnAfterEdit += new RowEventHandler(rowCollectionControlFD_Inst_Build_Sec_OnAfterEdit);
			rowCollectionControlFD_Inst_Build_Sec.OnExternalStartAdd += new RowEventHandler(rowCollectionControlFD_Inst_Build_Sec_OnExternalStartAdd);
			rowCollectionControlFD_Inst_Build_Sec.OnExternalStartEdit += new RowEventHandler(rowCollectionControlFD_Inst_Build_Sec_OnExternalStartEdit);
			rowCollectionControlFD_Inst_Build_Sec.OnExternalStartView += new RowEventHandler(rowCollectionControlFD_Inst_Build_Sec_OnExternalStartView);
			rowCollectionControlFD_Inst_Build_Sec.OnLanguageChanged += new LanguageChanged(rowCollectionControlFD_Inst_Build_Sec_OnLanguageChanged);

			// The grid stays hidden from construction until it is bound; loaded_ is set last, so
			// if a step above throws, the page stays unloaded.
			rowCollectionControlFD_Inst_Build_Sec.Visible = true;
			loaded_ = true;
		}

		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			// Until the first ShowData there is no bound grid to localize; the resource is copied
			// on every call, so the grid always gets the page's current one.
			if (!loaded_) return;
			this.rowCollectionControlFD_Inst_Build_Sec.InterfaceResource = this.InterfaceResource;
			this.rowCollectionControlFD_Inst_Build_Sec.Localize(localizeParameters);
		}

		private void rowCollectionControlFD_Inst_Build_Sec_OnItemSelect(object sender, ActiveItemArgument e)
		{
			Rise_OnItemSelect(e);
		}

		private void rowCollectionControlFD_Inst_Build_Sec_OnAfterSelection(object sender, RowEventArgument e)
		{
			Rise_OnAfterSelection(e);
		}

		private void rowCollectionControlFD_Inst_Build_Sec_OnAfterAdd(object sender, RowEventArgument e)
		{
			Rise_OnAfterAdd(e);
		}

		private void rowCollectionControlFD_Inst_Build_Sec_OnAfterDelete(object sender, RowCollectionRowInfoEventArgument e)
		{
			Rise_OnAfterDelete(e);
		}

		private void rowCollectionControlFD_Inst_Build_Sec_OnAfterEdit(object sender, RowEventArgument e)
		{
			Rise_OnAfterEdit(e);
		}

		private void rowCollectionControlFD_Inst_Build_Sec_OnExternalStartAdd(object sender, RowEventArgument e)
		{
			// The sender is the inner grid, handed on so the host knows which grid finishes the
			// add; any other sender type makes the cast throw.
			Rise_OnExternalStartAdd((IRowCollectionControl)sender, e);
		}

		private void rowCollectionControlFD_Inst_Build_Sec_OnExternalStartEdit(object sender, RowEventArgument e)
		{
			Rise_OnExternalStartEdit((IRowCollectionControl)sender, e);
		}

		private void rowCollectionControlFD_Inst_Build_Sec_OnExternalStartView(object sender, RowEventArgument e)
		{
			Rise_OnExternalStartView((IRowCollectionControl)sender, e);
		}

		private void rowCollectionControlFD_Inst_Build_Sec_OnLanguageChanged(object sender, LanguageChangedArgument e)
		{
			Rise_OnLanguageChanged(sender, e);
		}

		/// <summary>
		/// An add, edit or delete made in the tab's row editor is finished by the grid.
		/// </summary>
		public override void FinishAdd(IRow row, DialogResult result)
		{
			rowCollectionControlFD_Inst_Build_Sec.FinishAdd(row, result);
		}

		public override void FinishEdit(IRow row, DialogResult result)
		{
			rowCollectionControlFD_Inst_Build_Sec.FinishEdit(row, result);
		}

		public override void FinishDelete(IRowInfo rowinfo, DialogResult result)
		{
			rowCollectionControlFD_Inst_Build_Sec.FinishDelete(rowinfo, result);
		}

		public override void ChangeRowCollection(IRowCollection rowCollection)
		{
			// The new collection goes to the base first and to the grid second.
			base.ChangeRowCollection(rowCollection);
			rowCollectionControlFD_Inst_Build_Sec.ChangeRowCollection(rowCollection);
		}
	}
}
