/*
 * Shows the rows of the QUAVEVIA_DEPARTMENTS piece in a grid that the designer creates hidden.
 * Building waits for ShowData, which runs once. It picks a layout file, hands the grid this page's
 * collection, flags and resources, and subscribes handlers that re-raise each grid event from this
 * page. Only then does it show the grid and set loaded_. Calls made the other way, from the tab's
 * row editor or a collection change, are passed down to the grid.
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
	/// The rows of the piece QUAVEVIA_DEPARTMENTS in a grid: a row collection control whose events this page passes
	/// on, so the tab around it can open its own row editor (ExternalRowEditor).
	/// </summary>
	public partial class QUAVEVIA_DEPARTMENTSControlOnTab : RowCollectionControlBase
	{
		/// <summary>
		/// Stays null until InitFDControls runs; its FileName becomes the settings file of both
		/// this page and the grid.
		/// </summary>
		protected LayoutHelper layoutHelper_ = null;
		/// <summary>
		/// Becomes true only as the last step of InitFDControls; it guards both ShowData and
		/// doLocalize.
		/// </summary>
		private bool loaded_ = false;

		/// <summary>
		/// Passes null for both the manager and the document control, so InitFDControls later uses
		/// an empty string as the layout mode.
		/// </summary>
		public QUAVEVIA_DEPARTMENTSControlOnTab() : this(null, null)
		{
		}

		public QUAVEVIA_DEPARTMENTSControlOnTab(IGUIObjectManager manager, IDocumentControl documentControl)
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
			if (loaded_)
				return;
			InitFDControls();
		}

		private void InitFDControls()
		{
			// The type name is set at build time, so it is ready before the layout file name is
			// built from it.
			typeName_ = "QUAVEVIA_DEPARTMENTS";
			// The file name depends on the type name, the document mode, the language code and the
			// layouts path. When there is no document control, string.Empty stands in for the
			// mode.
			layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.Grid,
				typeName_, documentControl_ == null ? string.Empty : documentControl_.Mode,
				manager_.LanguageSystemCode, manager_.SessionInfo.PathLayouts);
			this.SettingsFile = layoutHelper_.FileName;

			// Overwrites the designer's true with this page's own setting, so a value the tab sets
			// before ShowData decides the editor style.
			this.rowCollectionControlQUAVEVIA_DEPARTMENTS.ExternalRowEditor = this.ExternalRowEditor;
			this.rowCollectionControlQUAVEVIA_DEPARTMENTS.SettingsFile = layoutHelper_.FileName;
			// The captions come from the resources the tab gave this page.
			this.rowCollectionControlQUAVEVIA_DEPARTMENTS.InterfaceResource = this.InterfaceResource;
			// Runs after the settings file and resources are assigned and before any handler is
			// attached, using the collection and flags held by the base.
			rowCollectionControlQUAVEVIA_DEPARTMENTS.Init(guiManager_, rowCollection_, documentControl_, readOnly_, immediatelySave_);

			// Each handler below only re-raises the grid's event from this page. They are attached
			// here and never detached.
			rowCollectionControlQUAVEVIA_DEPARTMENTS.OnItemSelect += new ActiveItemHandler(rowCollectionControlQUAVEVIA_DEPARTMENTS_OnItemSelect);
			rowCollectionControlQUAVEVIA_DEPARTMENTS.OnAfterSelection += new RowEventHandler(rowCollectionControlQUAVEVIA_DEPARTMENTS_OnAfterSelection);
			rowCollectionControlQUAVEVIA_DEPARTMENTS.OnAfterAdd += new RowEventHandler(rowCollectionControlQUAVEVIA_DEPARTMENTS_OnAfterAdd);
			rowCollectionControlQUAVEVIA_DEPARTMENTS.OnAfterDelete += new RowCollectionRowInfoEventHandler(rowCollectionControlQUAVEVIA_DEPARTMENTS_OnAfterDelete);
			rowCollectionControlQUAVEVIA_DEPARTMENTS.OnAfterEdit += new RowEventHandler(rowCollectionControlQUAVEVIA_DEPARTMENTS_OnAfterEdit);
			rowCollectionControlQUAVEVIA_DEPARTMENTS.OnExternalStartAdd += new RowEventHandler(rowCollectionControlQUAVEVIA_DEPARTMENTS_OnExternalStartAdd);
			rowCollectionControlQUAVEVIA_DEPARTMENTS.OnExternalStartEdit += new RowEventHandler(rowCollectionControlQUAVEVIA_DEPARTMENTS_OnExternalStartEdit);
			rowCollectionControlQUAVEVIA_DEPARTMENTS.OnExternalStartView += new RowEventHandler(rowCollectionControlQUAVEVIA_DEPARTMENTS_OnExternalStartView);
			rowCollectionControlQUAVEVIA_DEPARTMENTS.OnLanguageChanged += new LanguageChanged(rowCollectionControlQUAVEVIA_DEPARTMENTS_OnLanguageChanged);

			// If any earlier step throws, loaded_ stays false and a later ShowData call runs
			// InitFDControls again.
			rowCollectionControlQUAVEVIA_DEPARTMENTS.Visible = true;
			loaded_ = true;
		}

		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			// Until the grid is built it has neither resources nor a layout, so there is nothing
			// to localize yet.
			if (!loaded_) return;
			this.rowCollectionControlQUAVEVIA_DEPARTMENTS.InterfaceResource = this.InterfaceResource;
			this.rowCollectionControlQUAVEVIA_DEPARTMENTS.Localize(localizeParameters);
		}

		private void rowCollectionControlQUAVEVIA_DEPARTMENTS_OnItemSelect(object sender, ActiveItemArgument e)
		{
			Rise_OnItemSelect(e);
		}

		private void rowCollectionControlQUAVEVIA_DEPARTMENTS_OnAfterSelection(object sender, RowEventArgument e)
		{
			Rise_OnAfterSelection(e);
		}

		private void rowCollectionControlQUAVEVIA_DEPARTMENTS_OnAfterAdd(object sender, RowEventArgument e)
		{
			Rise_OnAfterAdd(e);
		}

		private void rowCollectionControlQUAVEVIA_DEPARTMENTS_OnAfterDelete(object sender, RowCollectionRowInfoEventArgument e)
		{
			Rise_OnAfterDelete(e);
		}

		private void rowCollectionControlQUAVEVIA_DEPARTMENTS_OnAfterEdit(object sender, RowEventArgument e)
		{
			Rise_OnAfterEdit(e);
		}

		/// <summary>
		/// The sender is cast to IRowCollectionControl so that the tab learns which grid started
		/// the add, edit or view.
		/// </summary>
		private void rowCollectionControlQUAVEVIA_DEPARTMENTS_OnExternalStartAdd(object sender, RowEventArgument e)
		{
			Rise_OnExternalStartAdd((IRowCollectionControl)sender, e);
		}

		private void rowCollectionControlQUAVEVIA_DEPARTMENTS_OnExternalStartEdit(object sender, RowEventArgument e)
		{
			Rise_OnExternalStartEdit((IRowCollectionControl)sender, e);
		}

		private void rowCollectionControlQUAVEVIA_DEPARTMENTS_OnExternalStartView(object sender, RowEventArgument e)
		{
			Rise_OnExternalStartView((IRowCollectionControl)sender, e);
		}

		private void rowCollectionControlQUAVEVIA_DEPARTMENTS_OnLanguageChanged(object sender, LanguageChangedArgument e)
		{
			Rise_OnLanguageChanged(sender, e);
		}

		/// <summary>
		/// An add, edit or delete made in the tab's row editor is finished by the grid.
		/// </summary>
		public override void FinishAdd(IRow row, DialogResult result)
		{
			rowCollectionControlQUAVEVIA_DEPARTMENTS.FinishAdd(row, result);
		}

		/// <summary>
		/// The result of an external edit or delete goes straight to the grid, as FinishAdd does.
		/// </summary>
		public override void FinishEdit(IRow row, DialogResult result)
		{
			rowCollectionControlQUAVEVIA_DEPARTMENTS.FinishEdit(row, result);
		}

		public override void FinishDelete(IRowInfo rowinfo, DialogResult result)
		{
			rowCollectionControlQUAVEVIA_DEPARTMENTS.FinishDelete(rowinfo, result);
		}

		public override void ChangeRowCollection(IRowCollection rowCollection)
		{
			// The base is updated first, and then the grid is switched to the same collection.
			base.ChangeRowCollection(rowCollection);
			rowCollectionControlQUAVEVIA_DEPARTMENTS.ChangeRowCollection(rowCollection);
		}
	}
}
