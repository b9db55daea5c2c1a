/*
 * Shows the FDDBCHostedTypes rows in a grid that stays hidden until ShowData builds it once.
 * InitFDControls derives a layout settings file, hands the page's row collection, document control
 * and flags to the grid's Init, hooks the grid's events and shows it. Grid events go up through
 * the base's Rise_ methods, and the tab's Finish calls and collection changes come back down to
 * the grid.
 */
using System.Windows.Forms;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Document;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Common;
using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;

namespace BELLERIA.GUI.Win.Objects.FDDataBaseConfig
{
	/// <summary>
	/// The rows of the piece FDDBCHostedTypes in a grid: a row collection control whose events this page passes
	/// on, so the tab around it can open its own row editor (ExternalRowEditor).
	/// </summary>
	public partial class FDDBCHostedTypesControlTab : RowCollectionControlBase
	{
		/// <summary>
		/// Null until InitFDControls runs; its FileName then serves as the settings file of both
		/// this page and the grid.
		/// </summary>
		protected LayoutHelper layoutHelper_ = null;
		/// <summary>
		/// Set last in InitFDControls, so it is true only once the grid is built and shown.
		/// </summary>
		private bool loaded_ = false;

		/// <summary>
		/// Passes null for both arguments; a null document control gives LayoutHelper an empty
		/// mode.
		/// </summary>
		public FDDBCHostedTypesControlTab() : this(null, null)
		{
		}

		public FDDBCHostedTypesControlTab(IGUIObjectManager manager, IDocumentControl documentControl)
			: base(manager)
		{
			documentControl_ = documentControl;
			// The designer creates the grid hidden; ShowData fills it and shows it later.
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

		/// <summary>
		/// The grid is built on this thread either way.
		/// </summary>
		public void ShowData(bool synchronized)
		{
			// The flag has no effect; this is the same call as ShowData().
			ShowData();
		}

		private void InitFDControls()
		{
			typeName_ = "FDDBCHostedTypes";
			// Uses the type name set just above, so that assignment must come first; the document
			// mode, language code and layouts path also go into the layout file.
			layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.Grid,
				typeName_, documentControl_ == null ? string.Empty : documentControl_.Mode,
				manager_.LanguageSystemCode, manager_.SessionInfo.PathLayouts);
			this.SettingsFile = layoutHelper_.FileName;

			// Overrides the true that the designer set with this page's own setting.
			this.rowCollectionControlFDDBCHostedTypes.ExternalRowEditor = this.ExternalRowEditor;
			this.rowCollectionControlFDDBCHostedTypes.SettingsFile = layoutHelper_.FileName;
			// The captions come from the resources the tab gave this page.
			this.rowCollectionControlFDDBCHostedTypes.InterfaceResource = this.InterfaceResource;
			// Init gets the page's row collection, document control, read-only flag and
			// immediate-save flag after the settings above are in place.
			rowCollectionControlFDDBCHostedTypes.Init(guiManager_, rowCollection_, documentControl_, readOnly_, immediatelySave_);

			// These handlers are attached only once because loaded_ blocks a second build; a
			// repeat would attach each handler again and forward every event twice.
			rowCollectionControlFDDBCHostedTypes.OnItemSelect += new ActiveItemHandler(rowCollectionControlFDDBCHostedTypes_OnItemSelect);
			rowCollectionControlFDDBCHostedTypes.OnAfterSelection += new RowEventHandler(rowCollectionControlFDDBCHostedTypes_OnAfterSelection);
			rowCollectionControlFDDBCHostedTypes.OnAfterAdd += new RowEventHandler(rowCollectionControlFDDBCHostedTypes_OnAfterAdd);
			rowCollectionControlFDDBCHostedTypes.OnAfterDelete += new RowCollectionRowInfoEventHandler(rowCollectionControlFDDBCHostedTypes_OnAfterDelete);
			rowCollectionControlFDDBCHostedTypes.OnAfterEdit += new RowEventHandler(rowCollectionControlFDDBCHostedTypes_OnAfterEdit);
			rowCollectionControlFDDBCHostedTypes.OnExternalStartAdd += new RowEventHandler(rowCollectionControlFDDBCHostedTypes_OnExternalStartAdd);
			rowCollectionControlFDDBCHostedTypes.OnExternalStartEdit += new RowEventHandler(rowCollectionControlFDDBCHostedTypes_OnExternalStartEdit);
			rowCollectionControlFDDBCHostedTypes.OnExternalStartView += new RowEventHandler(rowCollectionControlFDDBCHostedTypes_OnExternalStartView);
			rowCollectionControlFDDBCHostedTypes.OnLanguageChanged += new LanguageChanged(rowCollectionControlFDDBCHostedTypes_OnLanguageChanged);

			rowCollectionControlFDDBCHostedTypes.Visible = true;
			loaded_ = true;
		}

		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			// There is nothing to localize before the build, and the grid takes the resource when
			// it is built.
			if (!loaded_) return;
			// Copied again so that a resource changed since loading reaches the grid before it
			// relocalizes.
			this.rowCollectionControlFDDBCHostedTypes.InterfaceResource = this.InterfaceResource;
			this.rowCollectionControlFDDBCHostedTypes.Localize(localizeParameters);
		}

		private void rowCollectionControlFDDBCHostedTypes_OnItemSelect(object sender, ActiveItemArgument e)
		{
			// Selection, add, delete and edit events are re-raised with the same argument, and the
			// sender is dropped.
			Rise_OnItemSelect(e);
		}

		private void rowCollectionControlFDDBCHostedTypes_OnAfterSelection(object sender, RowEventArgument e)
		{
			Rise_OnAfterSelection(e);
		}

		private void rowCollectionControlFDDBCHostedTypes_OnAfterAdd(object sender, RowEventArgument e)
		{
			Rise_OnAfterAdd(e);
		}

		private void rowCollectionControlFDDBCHostedTypes_OnAfterDelete(object sender, RowCollectionRowInfoEventArgument e)
		{
			Rise_OnAfterDelete(e);
		}

		private void rowCollectionControlFDDBCHostedTypes_OnAfterEdit(object sender, RowEventArgument e)
		{
			Rise_OnAfterEdit(e);
		}

		private void rowCollectionControlFDDBCHostedTypes_OnExternalStartAdd(object sender, RowEventArgument e)
		{
			// The external start events keep the sender, cast to IRowCollectionControl, so the
			// receiver gets the control that raised them.
			Rise_OnExternalStartAdd((IRowCollectionControl)sender, e);
		}

		private void rowCollectionControlFDDBCHostedTypes_OnExternalStartEdit(object sender, RowEventArgument e)
		{
			Rise_OnExternalStartEdit((IRowCollectionControl)sender, e);
		}

		private void rowCollectionControlFDDBCHostedTypes_OnExternalStartView(object sender, RowEventArgument e)
		{
			Rise_OnExternalStartView((IRowCollectionControl)sender, e);
		}

		private void rowCollectionControlFDDBCHostedTypes_OnLanguageChanged(object sender, LanguageChangedArgument e)
		{
			Rise_OnLanguageChanged(sender, e);
		}

		/// <summary>
		/// An add, edit or delete made in the tab's row editor is finished by the grid.
		/// </summary>
		public override void FinishAdd(IRow row, DialogResult result)
		{
			rowCollectionControlFDDBCHostedTypes.FinishAdd(row, result);
		}

		public override void FinishEdit(IRow row, DialogResult result)
		{
			rowCollectionControlFDDBCHostedTypes.FinishEdit(row, result);
		}

		public override void FinishDelete(IRowInfo rowinfo, DialogResult result)
		{
			// A delete is finished by row info rather than by the row.
			rowCollectionControlFDDBCHostedTypes.FinishDelete(rowinfo, result);
		}

		public override void ChangeRowCollection(IRowCollection rowCollection)
		{
			// The base takes the new collection first and the grid second, so the page and the
			// grid switch together.
			base.ChangeRowCollection(rowCollection);
			rowCollectionControlFDDBCHostedTypes.ChangeRowCollection(rowCollection);
		}
	}
}
