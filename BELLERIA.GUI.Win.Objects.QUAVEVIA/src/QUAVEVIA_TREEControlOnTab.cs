/*
 * Shows the rows of QUAVEVIA_TREE in an inner row collection grid and relays that grid's work to
 * the tab that hosts this page. The constructor keeps the document control, and Init stores the
 * GUI manager, rows, read-only flag and save mode. ShowData then builds the grid once: it fetches
 * the layout settings, hands the stored values to the grid and subscribes to its events. Grid
 * events are raised again from this control. The tab's row editor reports back through FinishAdd,
 * FinishEdit and FinishDelete, which this control forwards to the grid.
 */
using System.Windows.Forms;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Document;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Common;
using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;

namespace BELLERIA.GUI.Win.Objects.QUAVEVIA
{
	/// <summary>
	/// The rows of the piece QUAVEVIA_TREE in a grid: a row collection control whose events this page passes
	/// on, so the tab around it can open its own row editor (ExternalRowEditor).
	/// </summary>
	public partial class QUAVEVIA_TREEControlOnTab : RowCollectionControlBase
	{
		/// <summary>
		/// Stays null until ShowData runs InitFDControls, which builds it from the type name, the
		/// document mode, the language and the layout path.
		/// </summary>
		protected LayoutHelper layoutHelper_ = null;
		/// <summary>
		/// Set only as the last step of InitFDControls; ShowData and doLocalize both check it.
		/// </summary>
		private bool loaded_ = false;

		/// <summary>
		/// Chains with a null manager and a null document control.
		/// </summary>
		public QUAVEVIA_TREEControlOnTab() : this(null, null)
		{
		}

		public QUAVEVIA_TREEControlOnTab(IGUIObjectManager manager, IDocumentControl documentControl)
			: base(manager)
		{
			// Kept before the designer builds the children, because InitFDControls later reads its
			// Mode for the layout file.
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
		/// Init with rows saved as they are edited.
		/// </summary>
		public void Init(IGUIManager guiManager, IRowCollection rowCollection, IDocumentControl documentControl, bool readOnly)
		{
			// Fixes the last argument of the base overload to true. ShowData later passes
			// guiManager_, rowCollection_, documentControl_, readOnly_ and immediatelySave_ to the
			// grid, so Init must come first.
			Init(guiManager, rowCollection, documentControl, readOnly, true);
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
			typeName_ = "QUAVEVIA_TREE";
			// With no document control the mode passed is string.Empty.
			layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.Grid,
				typeName_, documentControl_ == null ? string.Empty : documentControl_.Mode,
				manager_.LanguageSystemCode, manager_.SessionInfo.PathLayouts);
			// This control and the grid get the same file name, so both use one settings file.
			this.SettingsFile = layoutHelper_.FileName;

			// Copies the editor as it is at ShowData time; a later change to this control's
			// ExternalRowEditor does not reach the grid.
			this.rowCollectionControlQUAVEVIA_TREE.ExternalRowEditor = this.ExternalRowEditor;
			this.rowCollectionControlQUAVEVIA_TREE.SettingsFile = layoutHelper_.FileName;
			// The captions come from the resources the tab gave this page.
			this.rowCollectionControlQUAVEVIA_TREE.InterfaceResource = this.InterfaceResource;
			rowCollectionControlQUAVEVIA_TREE.Init(guiManager_, rowCollection_, documentControl_, readOnly_, immediatelySave_);

			// The handlers are attached only here, and the loaded_ guard stops ShowData from
			// running this twice, so each grid event is relayed once.
			rowCollectionControlQUAVEVIA_TREE.OnItemSelect += new ActiveItemHandler(rowCollectionControlQUAVEVIA_TREE_OnItemSelect);
			rowCollectionControlQUAVEVIA_TREE.OnAfterSelection += new RowEventHandler(rowCollectionControlQUAVEVIA_TREE_OnAfterSelection);
			rowCollectionControlQUAVEVIA_TREE.OnAfterAdd += new RowEventHandler(rowCollectionControlQUAVEVIA_TREE_OnAfterAdd);
			rowCollectionControlQUAVEVIA_TREE.OnAfterDelete += new RowCollectionRowInfoEventHandler(rowCollectionControlQUAVEVIA_TREE_OnAfterDelete);
			rowCollectionControlQUAVEVIA_TREE.OnAfterEdit += new RowEventHandler(rowCollectionControlQUAVEVIA_TREE_OnAfterEdit);
			rowCollectionControlQUAVEVIA_TREE.OnExternalStartAdd += new RowEventHandler(rowCollectionControlQUAVEVIA_TREE_OnExternalStartAdd);
			rowCollectionControlQUAVEVIA_TREE.OnExternalStartEdit += new RowEventHandler(rowCollectionControlQUAVEVIA_TREE_OnExternalStartEdit);
			rowCollectionControlQUAVEVIA_TREE.OnExternalStartView += new RowEventHandler(rowCollectionControlQUAVEVIA_TREE_OnExternalStartView);
			rowCollectionControlQUAVEVIA_TREE.OnLanguageChanged += new LanguageChanged(rowCollectionControlQUAVEVIA_TREE_OnLanguageChanged);

			rowCollectionControlQUAVEVIA_TREE.Visible = true;
			// Set last, so the page counts as loaded only when the grid is built and wired.
			loaded_ = true;
		}

		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			// Before ShowData there is no built grid to localize. The resources are handed over
			// again so changed captions reach it.
			if (!loaded_) return;
			this.rowCollectionControlQUAVEVIA_TREE.InterfaceResource = this.InterfaceResource;
			this.rowCollectionControlQUAVEVIA_TREE.Localize(localizeParameters);
		}

		private void rowCollectionControlQUAVEVIA_TREE_OnItemSelect(object sender, ActiveItemArgument e)
		{
			Rise_OnItemSelect(e);
		}

		private void rowCollectionControlQUAVEVIA_TREE_OnAfterSelection(object sender, RowEventArgument e)
		{
			Rise_OnAfterSelection(e);
		}

		private void rowCollectionControlQUAVEVIA_TREE_OnAfterAdd(object sender, RowEventArgument e)
		{
			Rise_OnAfterAdd(e);
		}

		private void rowCollectionControlQUAVEVIA_TREE_OnAfterDelete(object sender, RowCollectionRowInfoEventArgument e)
		{
			Rise_OnAfterDelete(e);
		}

		private void rowCollectionControlQUAVEVIA_TREE_OnAfterEdit(object sender, RowEventArgument e)
		{
			Rise_OnAfterEdit(e);
		}

		private void rowCollectionControlQUAVEVIA_TREE_OnExternalStartAdd(object sender, RowEventArgument e)
		{
			// The sender is the grid, cast to IRowCollectionControl so the tab knows which control
			// started the external add.
			Rise_OnExternalStartAdd((IRowCollectionControl)sender, e);
		}

		private void rowCollectionControlQUAVEVIA_TREE_OnExternalStartEdit(object sender, RowEventArgument e)
		{
			Rise_OnExternalStartEdit((IRowCollectionControl)sender, e);
		}

		private void rowCollectionControlQUAVEVIA_TREE_OnExternalStartView(object sender, RowEventArgument e)
		{
			Rise_OnExternalStartView((IRowCollectionControl)sender, e);
		}

		private void rowCollectionControlQUAVEVIA_TREE_OnLanguageChanged(object sender, LanguageChangedArgument e)
		{
			// Unlike the other relays, this one passes the original sender on with the argument.
			Rise_OnLanguageChanged(sender, e);
		}

		/// <summary>
		/// An add, edit or delete made in the tab's row editor is finished by the grid.
		/// </summary>
		public override void FinishAdd(IRow row, DialogResult result)
		{
			// The grid does the finishing work; this control only forwards the call.
			rowCollectionControlQUAVEVIA_TREE.FinishAdd(row, result);
		}

		public override void FinishEdit(IRow row, DialogResult result)
		{
			rowCollectionControlQUAVEVIA_TREE.FinishEdit(row, result);
		}

		public override void FinishDelete(IRowInfo rowinfo, DialogResult result)
		{
			rowCollectionControlQUAVEVIA_TREE.FinishDelete(rowinfo, result);
		}

		public override void ChangeRowCollection(IRowCollection rowCollection)
		{
			// The base copy is updated first, then the grid, so both point to the same collection.
			base.ChangeRowCollection(rowCollection);
			rowCollectionControlQUAVEVIA_TREE.ChangeRowCollection(rowCollection);
		}
	}
}
