/*
 * Shows the FDDBCWorkPlaces rows in a grid that the designer leaves hidden. ShowData builds it
 * only once through InitFDControls, which sets up the layout file, initialises the grid with this
 * page's data and flags, subscribes to its events and makes it visible. This page re-raises the
 * grid's events, and it hands the tab's finish calls and new row collections straight back to the
 * grid.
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
	/// The rows of the piece FDDBCWorkPlaces in a grid: a row collection control whose events this page passes
	/// on, so the tab around it can open its own row editor (ExternalRowEditor).
	/// </summary>
	public partial class FDDBCWorkPlacesControlOnTab : RowCollectionControlBase
	{
		/// <summary>
		/// Stays null until the page is built; its FileName is then both this page's and the grid's
		/// settings file.
		/// </summary>
		protected LayoutHelper layoutHelper_ = null;
		/// <summary>
		/// Becomes true as the last step of InitFDControls, after the grid is shown.
		/// </summary>
		private bool loaded_ = false;

		/// <summary>
		/// A null document control here leads to an empty mode in the layout lookup.
		/// </summary>
		public FDDBCWorkPlacesControlOnTab() : this(null, null)
		{
		}

		public FDDBCWorkPlacesControlOnTab(IGUIObjectManager manager, IDocumentControl documentControl)
			: base(manager)
		{
			documentControl_ = documentControl;
			// Only creates the hidden grid; no data is bound until ShowData.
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
			// Stops a second InitFDControls, which would build a new layout helper and subscribe
			// every handler again.
			if (loaded_)
				return;
			InitFDControls();
		}

		private void InitFDControls()
		{
			typeName_ = "FDDBCWorkPlaces";
			// Combines the type name just assigned with the document mode, language code and
			// layouts path, so typeName_ has to be set first.
			layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.Grid,
				typeName_, documentControl_ == null ? string.Empty : documentControl_.Mode,
				manager_.LanguageSystemCode, manager_.SessionInfo.PathLayouts);
			this.SettingsFile = layoutHelper_.FileName;

			// This page's ExternalRowEditor value replaces the true that the designer set.
			this.rowCollectionControlFDDBCWorkPlaces.ExternalRowEditor = this.ExternalRowEditor;
			this.rowCollectionControlFDDBCWorkPlaces.SettingsFile = layoutHelper_.FileName;
			// The captions come from the resources the tab gave this page.
			this.rowCollectionControlFDDBCWorkPlaces.InterfaceResource = this.InterfaceResource;
			// The grid is initialised only after its settings file, resource and editor mode are
			// assigned.
			rowCollectionControlFDDBCWorkPlaces.Init(guiManager_, rowCollection_, documentControl_, readOnly_, immediatelySave_);

			rowCollectionControlFDDBCWorkPlaces.OnItemSelect += new ActiveItemHandler(rowCollectionControlFDDBCWorkPlaces_OnItemSelect);
			rowCollectionControlFDDBCWorkPlaces.OnAfterSelection += new RowEventHandler(rowCollectionControlFDDBCWorkPlaces_OnAfterSelection);
			rowCollectionControlFDDBCWorkPlaces.OnAfterAdd += new RowEventHandler(rowCollectionControlFDDBCWorkPlaces_OnAfterAdd);
			rowCollectionControlFDDBCWorkPlaces.OnAfterDelete += new RowCollectionRowInfoEventHandler(rowCollectionControlFDDBCWorkPlaces_OnAfterDelete);
			rowCollectionControlFDDBCWorkPlaces.OnAfterEdit += new RowEventHandler(rowCollectionControlFDDBCWorkPlaces_OnAfterEdit);
			rowCollectionControlFDDBCWorkPlaces.OnExternalStartAdd += new RowEventHandler(rowCollectionControlFDDBCWorkPlaces_OnExternalStartAdd);
			rowCollectionControlFDDBCWorkPlaces.OnExternalStartEdit += new RowEventHandler(rowCollectionControlFDDBCWorkPlaces_OnExternalStartEdit);
			rowCollectionControlFDDBCWorkPlaces.OnExternalStartView += new RowEventHandler(rowCollectionControlFDDBCWorkPlaces_OnExternalStartView);
			rowCollectionControlFDDBCWorkPlaces.OnLanguageChanged += new LanguageChanged(rowCollectionControlFDDBCWorkPlaces_OnLanguageChanged);

			// The grid becomes visible only after Init, having been hidden since construction.
			rowCollectionControlFDDBCWorkPlaces.Visible = true;
			loaded_ = true;
		}

		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			// The grid is not initialised before loading, and it gets the resource during the
			// build anyway.
			if (!loaded_) return;
			this.rowCollectionControlFDDBCWorkPlaces.InterfaceResource = this.InterfaceResource;
			this.rowCollectionControlFDDBCWorkPlaces.Localize(localizeParameters);
		}

		/// <summary>
		/// Plain forwarding: the argument goes unchanged to the matching base Rise_ method.
		/// </summary>
		private void rowCollectionControlFDDBCWorkPlaces_OnItemSelect(object sender, ActiveItemArgument e)
		{
			Rise_OnItemSelect(e);
		}

		private void rowCollectionControlFDDBCWorkPlaces_OnAfterSelection(object sender, RowEventArgument e)
		{
			Rise_OnAfterSelection(e);
		}

		private void rowCollectionControlFDDBCWorkPlaces_OnAfterAdd(object sender, RowEventArgument e)
		{
			Rise_OnAfterAdd(e);
		}

		private void rowCollectionControlFDDBCWorkPlaces_OnAfterDelete(object sender, RowCollectionRowInfoEventArgument e)
		{
			Rise_OnAfterDelete(e);
		}

		private void rowCollectionControlFDDBCWorkPlaces_OnAfterEdit(object sender, RowEventArgument e)
		{
			Rise_OnAfterEdit(e);
		}

		/// <summary>
		/// The sender, cast to IRowCollectionControl, travels with the event; a sender of another
		/// type would make the cast throw.
		/// </summary>
		private void rowCollectionControlFDDBCWorkPlaces_OnExternalStartAdd(object sender, RowEventArgument e)
		{
			Rise_OnExternalStartAdd((IRowCollectionControl)sender, e);
		}

		private void rowCollectionControlFDDBCWorkPlaces_OnExternalStartEdit(object sender, RowEventArgument e)
		{
			Rise_OnExternalStartEdit((IRowCollectionControl)sender, e);
		}

		private void rowCollectionControlFDDBCWorkPlaces_OnExternalStartView(object sender, RowEventArgument e)
		{
			Rise_OnExternalStartView((IRowCollectionControl)sender, e);
		}

		/// <summary>
		/// Unlike the selection and row handlers, this one keeps the original sender.
		/// </summary>
		private void rowCollectionControlFDDBCWorkPlaces_OnLanguageChanged(object sender, LanguageChangedArgument e)
		{
			Rise_OnLanguageChanged(sender, e);
		}

		/// <summary>
		/// An add, edit or delete made in the tab's row editor is finished by the grid.
		/// </summary>
		public override void FinishAdd(IRow row, DialogResult result)
		{
			rowCollectionControlFDDBCWorkPlaces.FinishAdd(row, result);
		}

		/// <summary>
		/// The editor's result for an edited row goes unchanged to the grid.
		/// </summary>
		public override void FinishEdit(IRow row, DialogResult result)
		{
			rowCollectionControlFDDBCWorkPlaces.FinishEdit(row, result);
		}

		public override void FinishDelete(IRowInfo rowinfo, DialogResult result)
		{
			rowCollectionControlFDDBCWorkPlaces.FinishDelete(rowinfo, result);
		}

		public override void ChangeRowCollection(IRowCollection rowCollection)
		{
			// The base is updated before the grid, keeping the page and the grid on the same
			// collection.
			base.ChangeRowCollection(rowCollection);
			rowCollectionControlFDDBCWorkPlaces.ChangeRowCollection(rowCollection);
		}
	}
}
