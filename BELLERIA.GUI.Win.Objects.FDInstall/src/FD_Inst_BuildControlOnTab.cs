/*
 * Wraps one row collection grid for the FD_Inst_Build rows and relays its events outward, so the
 * tab that hosts this page can run its own row editor. The constructor only builds the hidden
 * grid. ShowData then binds it once, with a layout file chosen from the type name, the document
 * mode and the language, and subscribes every relay handler. Adds, edits and views started in the
 * grid go out through the Rise_ methods, and the host answers through FinishAdd, FinishEdit and
 * FinishDelete, which hand the outcome back to the same grid.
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
	/// The rows of the piece FD_Inst_Build in a grid: a row collection control whose events this page passes
	/// on, so the tab around it can open its own row editor (ExternalRowEditor).
	/// </summary>
	public partial class FD_Inst_BuildControlOnTab : RowCollectionControlBase
	{
		/// <summary>
		/// Made in InitFDControls, so it stays null until ShowData runs; its FileName becomes the
		/// settings file of both this page and the grid.
		/// </summary>
		protected LayoutHelper layoutHelper_ = null;
		/// <summary>
		/// Set only at the end of InitFDControls; it stops a second binding and keeps doLocalize
		/// away from an unbound grid.
		/// </summary>
		private bool loaded_ = false;

		public FD_Inst_BuildControlOnTab() : this(null, null)
		{
		}

		/// <summary>
		/// The document control is stored before the grid is built; it later supplies the layout
		/// mode and is passed on to the grid's Init.
		/// </summary>
		public FD_Inst_BuildControlOnTab(IGUIObjectManager manager, IDocumentControl documentControl)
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
			// A second build would subscribe every handler again, and each grid event would then
			// be relayed twice.
			if (loaded_)
				return;
			InitFDControls();
		}

		private void InitFDControls()
		{
			typeName_ = "FD_Inst_Build";
			// With no document control the mode is an empty string; manager_ is dereferenced here,
			// so it must not be null when ShowData runs.
			layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.Grid,
				typeName_, documentControl_ == null ? string.Empty : documentControl_.Mode,
				manager_.LanguageSystemCode, manager_.SessionInfo.PathLayouts);
			this.SettingsFile = layoutHelper_.FileName;

			// Overrides the true the grid was given at build time with this page's own
			// ExternalRowEditor setting.
			this.rowCollectionControlFD_Inst_Build.ExternalRowEditor = this.ExternalRowEditor;
			this.rowCollectionControlFD_Inst_Build.SettingsFile = layoutHelper_.FileName;
			// The captions come from the resources the tab gave this page.
			this.rowCollectionControlFD_Inst_Build.InterfaceResource = this.InterfaceResource;
			// Binds with the state the base already holds (guiManager_, rowCollection_, readOnly_,
			// immediatelySave_), so that state must be filled before ShowData.
			rowCollectionControlFD_Inst_Build.Init(guiManager_, rowCollection_, documentControl_, readOnly_, immediatelySave_);

			rowCollectionControlFD_Inst_Build.OnItemSelect += new ActiveItemHandler(rowCollectionControlFD_Inst_Build_OnItemSelect);
			rowCollectionControlFD_Inst_Build.OnAfterSelection += new RowEventHandler(rowCollectionControlFD_Inst_Build_OnAfterSelection);
			rowCollectionControlFD_Inst_Build.OnAfterAdd += new RowEventHandler(rowCollectionControlFD_Inst_Build_OnAfterAdd);
			rowCollectionControlFD_Inst_Build.OnAfterDelete += new RowCollectionRowInfoEventHandler(rowCollectionControlFD_Inst_Build_OnAfterDelete);
			rowCollectionControlFD_Inst_Build.OnAfterEdit += new RowEventHandler(rowCollectionControlFD_Inst_Build_OnAfterEdit);
			rowCollectionControlFD_Inst_Build.OnExternalStartAdd += new RowEventHandler(rowCollectionControlFD_Inst_Build_OnExternalStartAdd);
			rowCollectionControlFD_Inst_Build.OnExternalStartEdit += new RowEventHandler(rowCollectionControlFD_Inst_Build_OnExternalStartEdit);
			rowCollectionControlFD_Inst_Build.OnExternalStartView += new RowEventHandler(rowCollectionControlFD_Inst_Build_OnExternalStartView);
			rowCollectionControlFD_Inst_Build.OnLanguageChanged += new LanguageChanged(rowCollectionControlFD_Inst_Build_OnLanguageChanged);

			// The grid is hidden from construction until it is bound; loaded_ is set last, so an
			// exception above leaves the page marked unloaded.
			rowCollectionControlFD_Inst_Build.Visible = true;
			loaded_ = true;
		}

		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			// Before the first ShowData there is no bound grid to localize; the resource is copied
			// again on each call, so the grid uses the page's current one.
			if (!loaded_) return;
			this.rowCollectionControlFD_Inst_Build.InterfaceResource = this.InterfaceResource;
			this.rowCollectionControlFD_Inst_Build.Localize(localizeParameters);
		}

		private void rowCollectionControlFD_Inst_Build_OnItemSelect(object sender, ActiveItemArgument e)
		{
			Rise_OnItemSelect(e);
		}

		private void rowCollectionControlFD_Inst_Build_OnAfterSelection(object sender, RowEventArgument e)
		{
			Rise_OnAfterSelection(e);
		}

		private void rowCollectionControlFD_Inst_Build_OnAfterAdd(object sender, RowEventArgument e)
		{
			Rise_OnAfterAdd(e);
		}

		private void rowCollectionControlFD_Inst_Build_OnAfterDelete(object sender, RowCollectionRowInfoEventArgument e)
		{
			Rise_OnAfterDelete(e);
		}

		private void rowCollectionControlFD_Inst_Build_OnAfterEdit(object sender, RowEventArgument e)
		{
			Rise_OnAfterEdit(e);
		}

		private void rowCollectionControlFD_Inst_Build_OnExternalStartAdd(object sender, RowEventArgument e)
		{
			// The sender is the inner grid, and it is passed on so the host knows which grid must
			// finish the add; a sender of any other type makes the cast throw.
			Rise_OnExternalStartAdd((IRowCollectionControl)sender, e);
		}

		private void rowCollectionControlFD_Inst_Build_OnExternalStartEdit(object sender, RowEventArgument e)
		{
			Rise_OnExternalStartEdit((IRowCollectionControl)sender, e);
		}

		private void rowCollectionControlFD_Inst_Build_OnExternalStartView(object sender, RowEventArgument e)
		{
			Rise_OnExternalStartView((IRowCollectionControl)sender, e);
		}

		private void rowCollectionControlFD_Inst_Build_OnLanguageChanged(object sender, LanguageChangedArgument e)
		{
			Rise_OnLanguageChanged(sender, e);
		}

		/// <summary>
		/// An add, edit or delete made in the tab's row editor is finished by the grid.
		/// </summary>
		public override void FinishAdd(IRow row, DialogResult result)
		{
			rowCollectionControlFD_Inst_Build.FinishAdd(row, result);
		}

		public override void FinishEdit(IRow row, DialogResult result)
		{
			rowCollectionControlFD_Inst_Build.FinishEdit(row, result);
		}

		public override void FinishDelete(IRowInfo rowinfo, DialogResult result)
		{
			rowCollectionControlFD_Inst_Build.FinishDelete(rowinfo, result);
		}

		public override void ChangeRowCollection(IRowCollection rowCollection)
		{
			// The base takes the new collection first and the grid takes it after.
			base.ChangeRowCollection(rowCollection);
			rowCollectionControlFD_Inst_Build.ChangeRowCollection(rowCollection);
		}
	}
}
