/*
 * Shows the FDPJBackRef rows of a document in a grid on a page and passes every grid event on as
 * the page's own. ShowData builds the page once through InitFDControls, which loads the grid
 * layout, initializes the grid with the row collection held by the base class and subscribes the
 * forwarding handlers. There is no row editor here: external add, edit and view starts go on to
 * the page's listeners, and their outcome comes back through FinishAdd, FinishEdit and
 * FinishDelete, which hand it to the grid.
 */
using System.Windows.Forms;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Document;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Common;
using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;

namespace BELLERIA.GUI.Win.Objects.FDPartJournal
{
	/// <summary>
	/// The rows of the piece FDPJBackRef in a grid: a row collection control that edits them itself (there is no
	/// row editor of its own); its events this page passes on.
	/// </summary>
	public partial class FDPJBackRefControlOnTab : RowCollectionControlBase
	{
		/// <summary>
		/// Set by InitFDControls; its file name is the layout settings file for the page and the
		/// grid.
		/// </summary>
		protected LayoutHelper layoutHelper_ = null;
		/// <summary>
		/// True once InitFDControls has run; guards ShowData against building twice and doLocalize
		/// against an uninitialized grid.
		/// </summary>
		private bool loaded_ = false;

		public FDPJBackRefControlOnTab() : this(null, null)
		{
		}

		public FDPJBackRefControlOnTab(IGUIObjectManager manager, IDocumentControl documentControl)
			: base(manager)
		{
			// Kept for the layout mode and handed to the grid on Init.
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
			typeName_ = "FDPJBackRef";
			// The layout is picked by type name, document mode (empty text without a document
			// control), interface language and the session's layouts path.
			layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.Grid,
				typeName_, documentControl_ == null ? string.Empty : documentControl_.Mode,
				manager_.LanguageSystemCode, manager_.SessionInfo.PathLayouts);
			this.SettingsFile = layoutHelper_.FileName;

			// Replaces the false set at design time with the page's own ExternalRowEditor value.
			this.rowCollectionControlFDPJBackRef.ExternalRowEditor = this.ExternalRowEditor;
			this.rowCollectionControlFDPJBackRef.SettingsFile = layoutHelper_.FileName;
			// The captions come from the resources the tab gave this page.
			this.rowCollectionControlFDPJBackRef.InterfaceResource = this.InterfaceResource;
			// Reads the row collection and the read-only and immediate-save flags the base class
			// holds right now.
			rowCollectionControlFDPJBackRef.Init(guiManager_, rowCollection_, documentControl_, readOnly_, immediatelySave_);

			// Subscribed only in this once-run method, so each grid event is forwarded once.
			rowCollectionControlFDPJBackRef.OnItemSelect += new ActiveItemHandler(rowCollectionControlFDPJBackRef_OnItemSelect);
			rowCollectionControlFDPJBackRef.OnAfterSelection += new RowEventHandler(rowCollectionControlFDPJBackRef_OnAfterSelection);
			rowCollectionControlFDPJBackRef.OnAfterAdd += new RowEventHandler(rowCollectionControlFDPJBackRef_OnAfterAdd);
			rowCollectionControlFDPJBackRef.OnAfterDelete += new RowCollectionRowInfoEventHandler(rowCollectionControlFDPJBackRef_OnAfterDelete);
			rowCollectionControlFDPJBackRef.OnAfterEdit += new RowEventHandler(rowCollectionControlFDPJBackRef_OnAfterEdit);
			rowCollectionControlFDPJBackRef.OnExternalStartAdd += new RowEventHandler(rowCollectionControlFDPJBackRef_OnExternalStartAdd);
			rowCollectionControlFDPJBackRef.OnExternalStartEdit += new RowEventHandler(rowCollectionControlFDPJBackRef_OnExternalStartEdit);
			rowCollectionControlFDPJBackRef.OnExternalStartView += new RowEventHandler(rowCollectionControlFDPJBackRef_OnExternalStartView);
			rowCollectionControlFDPJBackRef.OnLanguageChanged += new LanguageChanged(rowCollectionControlFDPJBackRef_OnLanguageChanged);

			// The grid stays hidden from design time until it is initialized here.
			rowCollectionControlFDPJBackRef.Visible = true;
			loaded_ = true;
		}

		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			// Localizing before ShowData would reach a grid with no data; InitFDControls sets
			// InterfaceResource itself later.
			if (!loaded_) return;
			this.rowCollectionControlFDPJBackRef.InterfaceResource = this.InterfaceResource;
			this.rowCollectionControlFDPJBackRef.Localize(localizeParameters);
		}

		private void rowCollectionControlFDPJBackRef_OnItemSelect(object sender, ActiveItemArgument e)
		{
			// Each handler raises the same event again from this page with the grid's argument.
			Rise_OnItemSelect(e);
		}

		private void rowCollectionControlFDPJBackRef_OnAfterSelection(object sender, RowEventArgument e)
		{
			Rise_OnAfterSelection(e);
		}

		private void rowCollectionControlFDPJBackRef_OnAfterAdd(object sender, RowEventArgument e)
		{
			Rise_OnAfterAdd(e);
		}

		private void rowCollectionControlFDPJBackRef_OnAfterDelete(object sender, RowCollectionRowInfoEventArgument e)
		{
			Rise_OnAfterDelete(e);
		}

		private void rowCollectionControlFDPJBackRef_OnAfterEdit(object sender, RowEventArgument e)
		{
			Rise_OnAfterEdit(e);
		}

		private void rowCollectionControlFDPJBackRef_OnExternalStartAdd(object sender, RowEventArgument e)
		{
			// The grid that raised the start is passed on as the collection control, so the
			// listener sees where the add began.
			Rise_OnExternalStartAdd((IRowCollectionControl)sender, e);
		}

		private void rowCollectionControlFDPJBackRef_OnExternalStartEdit(object sender, RowEventArgument e)
		{
			Rise_OnExternalStartEdit((IRowCollectionControl)sender, e);
		}

		private void rowCollectionControlFDPJBackRef_OnExternalStartView(object sender, RowEventArgument e)
		{
			Rise_OnExternalStartView((IRowCollectionControl)sender, e);
		}

		private void rowCollectionControlFDPJBackRef_OnLanguageChanged(object sender, LanguageChangedArgument e)
		{
			Rise_OnLanguageChanged(sender, e);
		}

		/// <summary>
		/// An add, edit or delete made in the tab's row editor is finished by the grid.
		/// </summary>
		public override void FinishAdd(IRow row, DialogResult result)
		{
			rowCollectionControlFDPJBackRef.FinishAdd(row, result);
		}

		public override void FinishEdit(IRow row, DialogResult result)
		{
			rowCollectionControlFDPJBackRef.FinishEdit(row, result);
		}

		public override void FinishDelete(IRowInfo rowinfo, DialogResult result)
		{
			rowCollectionControlFDPJBackRef.FinishDelete(rowinfo, result);
		}

		public override void ChangeRowCollection(IRowCollection rowCollection)
		{
			base.ChangeRowCollection(rowCollection);
			// Only the grid is given the new collection; there is no editor here to hide.
			rowCollectionControlFDPJBackRef.ChangeRowCollection(rowCollection);
		}
	}
}
