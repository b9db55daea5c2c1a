/*
 * Puts one row collection in a grid that is hidden and unbound until the first ShowData. That call
 * takes a grid layout from the type name, the document control's mode, the session language and
 * the layouts path. The inner grid receives this page's settings file, editor mode, resources,
 * collection and flags before its events are hooked. The page re-raises each grid event through
 * the base class. The owner's Finish and ChangeRowCollection calls go down to the grid.
 */
using System.Windows.Forms;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Document;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Common;
using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;

namespace BELLERIA.GUI.Win.Objects.SOLMERA
{
	/// <summary>
	/// The rows of the piece SOLMERA in a grid: a row collection control whose events this page passes
	/// on, so the tab around it can open its own row editor (ExternalRowEditor).
	/// </summary>
	public partial class SOLMERAControlOnTab : RowCollectionControlBase
	{
		/// <summary>
		/// Null until ShowData runs for the first time.
		/// </summary>
		protected LayoutHelper layoutHelper_ = null;
		/// <summary>
		/// Becomes true as the last step of InitFDControls, after Init, the subscriptions and
		/// showing the grid.
		/// </summary>
		private bool loaded_ = false;

		/// <summary>
		/// Both the manager and the document control are null here; the layout mode then becomes an
		/// empty string.
		/// </summary>
		public SOLMERAControlOnTab() : this(null, null)
		{
		}

		public SOLMERAControlOnTab(IGUIObjectManager manager, IDocumentControl documentControl)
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
			// Guards against hooking the grid's events a second time, which would make this page
			// raise each of them twice.
			if (loaded_)
				return;
			InitFDControls();
		}

		private void InitFDControls()
		{
			typeName_ = "SOLMERA";
			// An empty mode is used when there is no document control.
			layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.Grid,
				typeName_, documentControl_ == null ? string.Empty : documentControl_.Mode,
				manager_.LanguageSystemCode, manager_.SessionInfo.PathLayouts);
			this.SettingsFile = layoutHelper_.FileName;

			// The page's own setting wins over the true put on the grid by the designer.
			this.rowCollectionControlSOLMERA.ExternalRowEditor = this.ExternalRowEditor;
			this.rowCollectionControlSOLMERA.SettingsFile = layoutHelper_.FileName;
			// The captions come from the resources the tab gave this page.
			this.rowCollectionControlSOLMERA.InterfaceResource = this.InterfaceResource;
			rowCollectionControlSOLMERA.Init(guiManager_, rowCollection_, documentControl_, readOnly_, immediatelySave_);

			rowCollectionControlSOLMERA.OnItemSelect += new ActiveItemHandler(rowCollectionControlSOLMERA_OnItemSelect);
			rowCollectionControlSOLMERA.OnAfterSelection += new RowEventHandler(rowCollectionControlSOLMERA_OnAfterSelection);
			rowCollectionControlSOLMERA.OnAfterAdd += new RowEventHandler(rowCollectionControlSOLMERA_OnAfterAdd);
			rowCollectionControlSOLMERA.OnAfterDelete += new RowCollectionRowInfoEventHandler(rowCollectionControlSOLMERA_OnAfterDelete);
			rowCollectionControlSOLMERA.OnAfterEdit += new RowEventHandler(rowCollectionControlSOLMERA_OnAfterEdit);
			rowCollectionControlSOLMERA.OnExternalStartAdd += new RowEventHandler(rowCollectionControlSOLMERA_OnExternalStartAdd);
			rowCollectionControlSOLMERA.OnExternalStartEdit += new RowEventHandler(rowCollectionControlSOLMERA_OnExternalStartEdit);
			rowCollectionControlSOLMERA.OnExternalStartView += new RowEventHandler(rowCollectionControlSOLMERA_OnExternalStartView);
			rowCollectionControlSOLMERA.OnLanguageChanged += new LanguageChanged(rowCollectionControlSOLMERA_OnLanguageChanged);

			rowCollectionControlSOLMERA.Visible = true;
			loaded_ = true;
		}

		/// <summary>
		/// Nothing is localized before the grid is built; the page's current resources are handed
		/// to the grid again before it relocalizes.
		/// </summary>
		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			if (!loaded_) return;
			this.rowCollectionControlSOLMERA.InterfaceResource = this.InterfaceResource;
			this.rowCollectionControlSOLMERA.Localize(localizeParameters);
		}

		private void rowCollectionControlSOLMERA_OnItemSelect(object sender, ActiveItemArgument e)
		{
			Rise_OnItemSelect(e);
		}

		private void rowCollectionControlSOLMERA_OnAfterSelection(object sender, RowEventArgument e)
		{
			Rise_OnAfterSelection(e);
		}

		private void rowCollectionControlSOLMERA_OnAfterAdd(object sender, RowEventArgument e)
		{
			Rise_OnAfterAdd(e);
		}

		private void rowCollectionControlSOLMERA_OnAfterDelete(object sender, RowCollectionRowInfoEventArgument e)
		{
			Rise_OnAfterDelete(e);
		}

		private void rowCollectionControlSOLMERA_OnAfterEdit(object sender, RowEventArgument e)
		{
			Rise_OnAfterEdit(e);
		}

		/// <summary>
		/// The three external-start forwarders hand on the raising grid as IRowCollectionControl
		/// along with the row, while the other forwarders pass only the argument.
		/// </summary>
		private void rowCollectionControlSOLMERA_OnExternalStartAdd(object sender, RowEventArgument e)
		{
			Rise_OnExternalStartAdd((IRowCollectionControl)sender, e);
		}

		private void rowCollectionControlSOLMERA_OnExternalStartEdit(object sender, RowEventArgument e)
		{
			Rise_OnExternalStartEdit((IRowCollectionControl)sender, e);
		}

		private void rowCollectionControlSOLMERA_OnExternalStartView(object sender, RowEventArgument e)
		{
			Rise_OnExternalStartView((IRowCollectionControl)sender, e);
		}

		private void rowCollectionControlSOLMERA_OnLanguageChanged(object sender, LanguageChangedArgument e)
		{
			Rise_OnLanguageChanged(sender, e);
		}

		/// <summary>
		/// An add, edit or delete made in the tab's row editor is finished by the grid.
		/// </summary>
		public override void FinishAdd(IRow row, DialogResult result)
		{
			rowCollectionControlSOLMERA.FinishAdd(row, result);
		}

		public override void FinishEdit(IRow row, DialogResult result)
		{
			rowCollectionControlSOLMERA.FinishEdit(row, result);
		}

		public override void FinishDelete(IRowInfo rowinfo, DialogResult result)
		{
			rowCollectionControlSOLMERA.FinishDelete(rowinfo, result);
		}

		/// <summary>
		/// Base first, then the grid, so the page and its grid keep the same collection.
		/// </summary>
		public override void ChangeRowCollection(IRowCollection rowCollection)
		{
			base.ChangeRowCollection(rowCollection);
			rowCollectionControlSOLMERA.ChangeRowCollection(rowCollection);
		}
	}
}
