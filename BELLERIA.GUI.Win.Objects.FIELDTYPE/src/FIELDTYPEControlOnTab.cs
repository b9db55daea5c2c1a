/*
 * Shows the FIELDTYPE rows in an inner row collection control that the designer creates hidden,
 * and builds it only on the first ShowData call. That call makes a Grid layout helper and gives
 * the inner grid the settings file, the resources and the base fields guiManager_, rowCollection_,
 * documentControl_, readOnly_ and immediatelySave_. It then subscribes to the grid's events and
 * shows the grid. Each inner event is raised again from this page through the matching Rise_
 * method. FinishAdd, FinishEdit and FinishDelete pass the outcome of an external edit back to the
 * inner grid.
 */
using System.Windows.Forms;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Document;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Common;
using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;

namespace BELLERIA.GUI.Win.Objects.FIELDTYPE
{
	/// <summary>
	/// The rows of the piece FIELDTYPE in a grid: a row collection control whose events this page passes
	/// on, so the tab around it can open its own row editor (ExternalRowEditor).
	/// </summary>
	public partial class FIELDTYPEControlOnTab : RowCollectionControlBase
	{
		/// <summary>
		/// Stays null until InitFDControls runs.
		/// </summary>
		protected LayoutHelper layoutHelper_ = null;
		/// <summary>
		/// Set only at the end of InitFDControls; ShowData and doLocalize both test it.
		/// </summary>
		private bool loaded_ = false;

		/// <summary>
		/// Both the manager and the document control are null here; with no document control the
		/// layout mode becomes an empty string.
		/// </summary>
		public FIELDTYPEControlOnTab() : this(null, null)
		{
		}

		public FIELDTYPEControlOnTab(IGUIObjectManager manager, IDocumentControl documentControl)
			: base(manager)
		{
			// Stored before InitializeComponent, which builds the inner grid with GUIObjectManager
			// after the base constructor has run.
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
			// Repeated calls return here, so the grid is initialised and its events are subscribed
			// only once.
			if (loaded_)
				return;
			InitFDControls();
		}

		private void InitFDControls()
		{
			typeName_ = "FIELDTYPE";
			// A Grid layout for FIELDTYPE whose language is manager_.LanguageSystemCode, so
			// manager_ must not be null when ShowData runs.
			layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.Grid,
				typeName_, documentControl_ == null ? string.Empty : documentControl_.Mode,
				manager_.LanguageSystemCode, manager_.SessionInfo.PathLayouts);
			this.SettingsFile = layoutHelper_.FileName;

			// The page's own ExternalRowEditor replaces the true value the designer set.
			this.rowCollectionControlFIELDTYPE.ExternalRowEditor = this.ExternalRowEditor;
			this.rowCollectionControlFIELDTYPE.SettingsFile = layoutHelper_.FileName;
			// The captions come from the resources the tab gave this page.
			this.rowCollectionControlFIELDTYPE.InterfaceResource = this.InterfaceResource;
			// Init runs before the handlers below are attached, so no event raised during Init
			// reaches this page's listeners.
			rowCollectionControlFIELDTYPE.Init(guiManager_, rowCollection_, documentControl_, readOnly_, immediatelySave_);

			rowCollectionControlFIELDTYPE.OnItemSelect += new ActiveItemHandler(rowCollectionControlFIELDTYPE_OnItemSelect);
			rowCollectionControlFIELDTYPE.OnAfterSelection += new RowEventHandler(rowCollectionControlFIELDTYPE_OnAfterSelection);
			rowCollectionControlFIELDTYPE.OnAfterAdd += new RowEventHandler(rowCollectionControlFIELDTYPE_OnAfterAdd);
			rowCollectionControlFIELDTYPE.OnAfterDelete += new RowCollectionRowInfoEventHandler(rowCollectionControlFIELDTYPE_OnAfterDelete);
			rowCollectionControlFIELDTYPE.OnAfterEdit += new RowEventHandler(rowCollectionControlFIELDTYPE_OnAfterEdit);
			rowCollectionControlFIELDTYPE.OnExternalStartAdd += new RowEventHandler(rowCollectionControlFIELDTYPE_OnExternalStartAdd);
			rowCollectionControlFIELDTYPE.OnExternalStartEdit += new RowEventHandler(rowCollectionControlFIELDTYPE_OnExternalStartEdit);
			rowCollectionControlFIELDTYPE.OnExternalStartView += new RowEventHandler(rowCollectionControlFIELDTYPE_OnExternalStartView);
			rowCollectionControlFIELDTYPE.OnLanguageChanged += new LanguageChanged(rowCollectionControlFIELDTYPE_OnLanguageChanged);

			// The grid becomes visible only now; until this point it stays hidden, as the designer
			// left it.
			rowCollectionControlFIELDTYPE.Visible = true;
			// Set last, so if Init throws, Loaded stays false and the next ShowData starts over.
			loaded_ = true;
		}

		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			// Before loading there is nothing to localize; InitFDControls hands the resources over
			// itself.
			if (!loaded_) return;
			// Copied again because the page's InterfaceResource can have been replaced since
			// loading.
			this.rowCollectionControlFIELDTYPE.InterfaceResource = this.InterfaceResource;
			this.rowCollectionControlFIELDTYPE.Localize(localizeParameters);
		}

		private void rowCollectionControlFIELDTYPE_OnItemSelect(object sender, ActiveItemArgument e)
		{
			// The selection, add, delete and edit handlers below raise the same event from this
			// page with the grid's argument unchanged.
			Rise_OnItemSelect(e);
		}

		private void rowCollectionControlFIELDTYPE_OnAfterSelection(object sender, RowEventArgument e)
		{
			Rise_OnAfterSelection(e);
		}

		private void rowCollectionControlFIELDTYPE_OnAfterAdd(object sender, RowEventArgument e)
		{
			Rise_OnAfterAdd(e);
		}

		private void rowCollectionControlFIELDTYPE_OnAfterDelete(object sender, RowCollectionRowInfoEventArgument e)
		{
			Rise_OnAfterDelete(e);
		}

		private void rowCollectionControlFIELDTYPE_OnAfterEdit(object sender, RowEventArgument e)
		{
			Rise_OnAfterEdit(e);
		}

		private void rowCollectionControlFIELDTYPE_OnExternalStartAdd(object sender, RowEventArgument e)
		{
			// The inner grid, as sender, is passed on so the handler receives the grid the add
			// started in.
			Rise_OnExternalStartAdd((IRowCollectionControl)sender, e);
		}

		private void rowCollectionControlFIELDTYPE_OnExternalStartEdit(object sender, RowEventArgument e)
		{
			Rise_OnExternalStartEdit((IRowCollectionControl)sender, e);
		}

		private void rowCollectionControlFIELDTYPE_OnExternalStartView(object sender, RowEventArgument e)
		{
			Rise_OnExternalStartView((IRowCollectionControl)sender, e);
		}

		private void rowCollectionControlFIELDTYPE_OnLanguageChanged(object sender, LanguageChangedArgument e)
		{
			// Unlike the other forwarders, this one passes the inner grid as the sender.
			Rise_OnLanguageChanged(sender, e);
		}

		/// <summary>
		/// An add, edit or delete made in the tab's row editor is finished by the grid.
		/// </summary>
		public override void FinishAdd(IRow row, DialogResult result)
		{
			// Passes the row and the dialog result straight to the inner grid.
			rowCollectionControlFIELDTYPE.FinishAdd(row, result);
		}

		public override void FinishEdit(IRow row, DialogResult result)
		{
			rowCollectionControlFIELDTYPE.FinishEdit(row, result);
		}

		public override void FinishDelete(IRowInfo rowinfo, DialogResult result)
		{
			rowCollectionControlFIELDTYPE.FinishDelete(rowinfo, result);
		}

		public override void ChangeRowCollection(IRowCollection rowCollection)
		{
			// The base is updated first, then the inner grid is given the same collection.
			base.ChangeRowCollection(rowCollection);
			rowCollectionControlFIELDTYPE.ChangeRowCollection(rowCollection);
		}
	}
}
