/*
 * Lists the FIELDTYPEKEY rows in an inner row collection control that the designer creates hidden,
 * and sets it up lazily on the first ShowData call. That call makes a Grid layout helper named
 * FIELDTYPEKEY and gives the inner grid the settings file, the resources and the page's base
 * fields. It then attaches forwarders to every event the grid raises and makes the grid visible.
 * Each forwarder re-raises the event from this page. The Finish methods and ChangeRowCollection
 * pass calls from the tab down to the inner grid, so the grid itself completes edits made in an
 * external editor.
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
	/// The rows of the piece FIELDTYPEKEY of a field type in a grid: a row collection control whose events this page passes
	/// on, so the tab around it can open its own row editor (ExternalRowEditor).
	/// </summary>
	public partial class FIELDTYPEKEYControlOnTab : RowCollectionControlBase
	{
		/// <summary>
		/// Null until InitFDControls creates it; its FileName becomes the settings file of both
		/// this page and the inner grid.
		/// </summary>
		protected LayoutHelper layoutHelper_ = null;
		/// <summary>
		/// Turns true only once InitFDControls has finished; it gates ShowData and doLocalize.
		/// </summary>
		private bool loaded_ = false;

		/// <summary>
		/// Chains with a null manager and a null document control; the layout mode then falls back
		/// to an empty string.
		/// </summary>
		public FIELDTYPEKEYControlOnTab() : this(null, null)
		{
		}

		public FIELDTYPEKEYControlOnTab(IGUIObjectManager manager, IDocumentControl documentControl)
			: base(manager)
		{
			// The document control is kept before InitializeComponent runs, since the designer
			// code only builds the hidden grid.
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
			// After the first successful build this returns at once, so handlers are never
			// attached twice.
			if (loaded_)
				return;
			InitFDControls();
		}

		private void InitFDControls()
		{
			typeName_ = "FIELDTYPEKEY";
			// Language comes from manager_.LanguageSystemCode, so a page built with a null manager
			// throws here; the mode is taken from the document control when there is one.
			layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.Grid,
				typeName_, documentControl_ == null ? string.Empty : documentControl_.Mode,
				manager_.LanguageSystemCode, manager_.SessionInfo.PathLayouts);
			this.SettingsFile = layoutHelper_.FileName;

			// Overrides the designer's true with whatever ExternalRowEditor this page was given.
			this.rowCollectionControlFIELDTYPEKEY.ExternalRowEditor = this.ExternalRowEditor;
			this.rowCollectionControlFIELDTYPEKEY.SettingsFile = layoutHelper_.FileName;
			// The captions come from the resources the tab gave this page.
			this.rowCollectionControlFIELDTYPEKEY.InterfaceResource = this.InterfaceResource;
			// Uses guiManager_, rowCollection_, readOnly_ and immediatelySave_ as they stand now;
			// a later collection comes only through ChangeRowCollection. Handlers are attached
			// after this call, so events raised inside Init are not forwarded.
			rowCollectionControlFIELDTYPEKEY.Init(guiManager_, rowCollection_, documentControl_, readOnly_, immediatelySave_);

			rowCollectionControlFIELDTYPEKEY.OnItemSelect += new ActiveItemHandler(rowCollectionControlFIELDTYPEKEY_OnItemSelect);
			rowCollectionControlFIELDTYPEKEY.OnAfterSelection += new RowEventHandler(rowCollectionControlFIELDTYPEKEY_OnAfterSelection);
			rowCollectionControlFIELDTYPEKEY.OnAfterAdd += new RowEventHandler(rowCollectionControlFIELDTYPEKEY_OnAfterAdd);
			rowCollectionControlFIELDTYPEKEY.OnAfterDelete += new RowCollectionRowInfoEventHandler(rowCollectionControlFIELDTYPEKEY_OnAfterDelete);
			rowCollectionControlFIELDTYPEKEY.OnAfterEdit += new RowEventHandler(rowCollectionControlFIELDTYPEKEY_OnAfterEdit);
			rowCollectionControlFIELDTYPEKEY.OnExternalStartAdd += new RowEventHandler(rowCollectionControlFIELDTYPEKEY_OnExternalStartAdd);
			rowCollectionControlFIELDTYPEKEY.OnExternalStartEdit += new RowEventHandler(rowCollectionControlFIELDTYPEKEY_OnExternalStartEdit);
			rowCollectionControlFIELDTYPEKEY.OnExternalStartView += new RowEventHandler(rowCollectionControlFIELDTYPEKEY_OnExternalStartView);
			rowCollectionControlFIELDTYPEKEY.OnLanguageChanged += new LanguageChanged(rowCollectionControlFIELDTYPEKEY_OnLanguageChanged);

			// Shown only now; it stays hidden, as the designer left it, until the build succeeds.
			rowCollectionControlFIELDTYPEKEY.Visible = true;
			// Set last, so a throw from Init leaves Loaded false and lets ShowData try again.
			loaded_ = true;
		}

		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			// Localizing an unbuilt page does nothing; the resources are handed over during the
			// build anyway.
			if (!loaded_) return;
			// The resource is copied again before Localize, so the grid uses the page's current
			// one.
			this.rowCollectionControlFIELDTYPEKEY.InterfaceResource = this.InterfaceResource;
			this.rowCollectionControlFIELDTYPEKEY.Localize(localizeParameters);
		}

		private void rowCollectionControlFIELDTYPEKEY_OnItemSelect(object sender, ActiveItemArgument e)
		{
			// These forwarders re-raise the grid's event from this page and pass the argument on
			// unchanged.
			Rise_OnItemSelect(e);
		}

		private void rowCollectionControlFIELDTYPEKEY_OnAfterSelection(object sender, RowEventArgument e)
		{
			Rise_OnAfterSelection(e);
		}

		private void rowCollectionControlFIELDTYPEKEY_OnAfterAdd(object sender, RowEventArgument e)
		{
			Rise_OnAfterAdd(e);
		}

		private void rowCollectionControlFIELDTYPEKEY_OnAfterDelete(object sender, RowCollectionRowInfoEventArgument e)
		{
			Rise_OnAfterDelete(e);
		}

		private void rowCollectionControlFIELDTYPEKEY_OnAfterEdit(object sender, RowEventArgument e)
		{
			Rise_OnAfterEdit(e);
		}

		private void rowCollectionControlFIELDTYPEKEY_OnExternalStartAdd(object sender, RowEventArgument e)
		{
			// The sender is cast to IRowCollectionControl and passed on, so the listener gets the
			// inner grid whose add is starting.
			Rise_OnExternalStartAdd((IRowCollectionControl)sender, e);
		}

		private void rowCollectionControlFIELDTYPEKEY_OnExternalStartEdit(object sender, RowEventArgument e)
		{
			Rise_OnExternalStartEdit((IRowCollectionControl)sender, e);
		}

		private void rowCollectionControlFIELDTYPEKEY_OnExternalStartView(object sender, RowEventArgument e)
		{
			Rise_OnExternalStartView((IRowCollectionControl)sender, e);
		}

		private void rowCollectionControlFIELDTYPEKEY_OnLanguageChanged(object sender, LanguageChangedArgument e)
		{
			// Keeps the inner grid as the sender instead of this page.
			Rise_OnLanguageChanged(sender, e);
		}

		/// <summary>
		/// An add, edit or delete made in the tab's row editor is finished by the grid.
		/// </summary>
		public override void FinishAdd(IRow row, DialogResult result)
		{
			// The editor's dialog result goes straight to the inner grid together with the row.
			rowCollectionControlFIELDTYPEKEY.FinishAdd(row, result);
		}

		public override void FinishEdit(IRow row, DialogResult result)
		{
			rowCollectionControlFIELDTYPEKEY.FinishEdit(row, result);
		}

		public override void FinishDelete(IRowInfo rowinfo, DialogResult result)
		{
			rowCollectionControlFIELDTYPEKEY.FinishDelete(rowinfo, result);
		}

		public override void ChangeRowCollection(IRowCollection rowCollection)
		{
			// The base takes the new collection first, then the inner grid receives it.
			base.ChangeRowCollection(rowCollection);
			rowCollectionControlFIELDTYPEKEY.ChangeRowCollection(rowCollection);
		}
	}
}
