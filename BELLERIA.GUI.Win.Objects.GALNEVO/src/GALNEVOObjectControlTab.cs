using System;
using System.Windows.Forms;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.GUI.Win.Common;
using MessageBox = System.Windows.Forms.MessageBox;
using Document = BELLERIA.BLL.Objects.GALNEVO.Document;

namespace BELLERIA.GUI.Win.Objects.GALNEVO
{
	/// <summary>
	/// Объект просмотра и редактирования документа GALNEVO (экспорт в МедСтат). The piece GALNEVO
	/// is shown by GALNEVOControlTab; every other piece of the document (the export reports and the
	/// export sets) gets a tab with a row collection control over it. Rows are saved as they are
	/// edited.
	/// </summary>
	public partial class GALNEVOObjectControlTab : DocumentControlBase
	{
		/// <summary>
		/// Null means no workplace gave permissions, and nothing is restricted then.
		/// </summary>
		IDocumentAllows current_wp_allows = null;

		/// <summary>
		/// Registers the row actions of the export reports and export sets (GALNEVOUIEvents).
		/// </summary>
		GALNEVOUIEvents event_processor = new GALNEVOUIEvents();
		IRow last_row = null;
		IRowControl last_row_control = null;

		public GALNEVOObjectControlTab()
			: this(null)
		{
		}

		public GALNEVOObjectControlTab(GUIObjectManager manager)
		{
			GUIObjectManager_ = manager;
			InitializeComponent();
		}

		/// <summary>
		/// Without read permission the control raises close and stays uninitialized; without write
		/// permission it opens read-only.
		/// </summary>
		public override void Init(IGUIManager guiManager, IDocument document, bool readOnly)
		{
			if (guiManager != null && guiManager.WorkPlace != null)
				current_wp_allows = guiManager.WorkPlace.GetDocumentAllows(document);

			if ((current_wp_allows != null) && !current_wp_allows.AllowRead)
			{
				Rise_OnClose(new DocumentArgs(document));
				return;
			}
			if ((current_wp_allows != null) && !current_wp_allows.AllowWrite)
				readOnly = true;
			base.Init(guiManager, document, readOnly);
			if (!initialized_) return;
			if (!(document is Document))
			{
				initialized_ = false;
				return;
			}
			event_processor.Init(manager_, guiManager_, this);

			DocumentCancelArgs da = new DocumentCancelArgs(this.document_);
			Rise_OnBeforeOpen(da);
			if (da.Cancel)
			{
				if (!String.IsNullOrWhiteSpace(da.Reason))
					MessageBox.Show(da.Reason, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				initialized_ = false;
				Rise_OnClose(new DocumentArgs(this.document_));
				return;
			}

			IPieceCollection pieces = (IPieceCollection)document;
			foreach (string pieceKey in pieces.PieceKeys)
			{
				IRowCollection rows = pieces.PieceByKey(pieceKey);
				if (rows == null) continue;

				TabPage page = new TabPage(rows.TypeNameCaption);
				page.Name = "tabPage" + rows.TypeName;
				tabControlGALNEVO.TabPages.Add(page);
				if (rows.TypeName == "GALNEVO")
				{
					GALNEVOControlTab control = new GALNEVOControlTab(this.GUIObjectManager, this);
					control.Name = "control_GALNEVO";
					control.Dock = DockStyle.Fill;
					page.Controls.Add(control);
					control.Init(guiManager, rows, this, readOnly_, true);
					control.ShowData();
				}
				else
				{
					RowCollectionControl control = new RowCollectionControl(this.GUIObjectManager);
					control.Name = "control_" + rows.TypeName;
					control.Dock = DockStyle.Fill;
					page.Controls.Add(control);
					control.OnItemSelect += control_OnItemSelect;
					if (rows.TypeName == "IXRIFEN_EXPORT_REPORTS")
						addChildTab(control, "IXRIFEN_EXPORT_TABLES", new IXRIFEN_EXPORT_TABLESControlTab(this.GUIObjectManager, this), c => ((IXRIFEN_EXPORT_TABLESControlTab)c).ShowData());
					else if (rows.TypeName == "IXRIFEN_EXPORT_SET")
						addChildTab(control, "IXRIFEN_EXPORT_SET_REPORTS", new IXRIFEN_EXPORT_SET_REPORTSControlTab(this.GUIObjectManager, this), c => ((IXRIFEN_EXPORT_SET_REPORTSControlTab)c).ShowData());
					control.Init(guiManager, rows, this, readOnly_, true);
				}
			}

			Rise_OnOpen(new DocumentArgs(this.document_));
		}

		/// <summary>
		/// A child part (a report's tables, which hold their rows, and a set's reports) gets the tab
		/// after its parent part's, listing the children of the row selected there; a new parent row
		/// has none until it is saved. The child control is initialised (init) over the first children
		/// shown; the three modes' object controls share this.
		/// </summary>
		internal static void AddChildTab(TabControl tabs, IDocument document, RowCollectionControl parent, string childKey,
			RowCollectionControlBase child, BELLERIA.GUI.GUIEvents.ActiveItemHandler onItemSelect, Action<IRowCollection> init)
		{
			TabPage page = new TabPage(document.GetRowCollectionTemplate(childKey).TypeNameCaption);
			page.Name = "tabPage" + childKey;
			page.Enabled = false;
			tabs.TabPages.Add(page);
			child.Name = "control_" + childKey;
			child.Dock = DockStyle.Fill;
			page.Controls.Add(child);
			child.OnItemSelect += onItemSelect;
			parent.OnAfterSelection += (sender, e) =>
			{
				page.Enabled = e.Row != null && !e.Row.IsNew;
				if (!page.Enabled) return;
				IRowCollection children = ((IPieceCollection)e.Row).PieceByKey(childKey);
				if (child.Initialized) child.ChangeRowCollection(children);
				else init(children);
			};
		}

		void addChildTab(RowCollectionControl parent, string childKey, RowCollectionControlBase child, Action<RowCollectionControlBase> showData) =>
			GALNEVOObjectControlTab.AddChildTab(tabControlGALNEVO, document_, parent, childKey, child, control_OnItemSelect,
				children => { child.Init(guiManager_, children, this, readOnly_, true); showData(child); });

		public override void SubScribe_RowControl(IRow row, IRowControl rowControl)
		{
			event_processor.SubScribe_RowControl(row, rowControl);
		}

		/// <summary>
		/// A row selected in a piece's row control puts the row actions of its type on the
		/// toolbar, after the close button; IsActivate decides whether each is visible.
		/// </summary>
		void control_OnItemSelect(object sender, BELLERIA.GUI.GUIEvents.ActiveItemArgument e)
		{
			if (e.ActionType != BELLERIA.GUI.GUIEvents.ActiveItemArgument.ActiveItemType.IRowControl) return;
			IRowControl row_control = (IRowControl)e.ActionObject;
			if (row_control.Row == null) return;
			if (last_row == null || last_row.TypeName != row_control.Row.TypeName)
			{
				while (toolStrip1.Items.Count > 1) toolStrip1.Items.RemoveAt(1);
				if (action_row.ContainsKey(row_control.Row.TypeName))
					foreach (IGUIRowAction action in action_row[row_control.Row.TypeName])
					{
						ToolStripItem item = toolStrip1.Items.Add(action.Name, action.GetIcon());
						item.ToolTipText = action.Caption;
						item.DisplayStyle = ToolStripItemDisplayStyle.Image;
						item.Tag = action;
						item.Click += rowAction_item_Click;
						item.Visible = action.IsActivate(row_control.Row, row_control);
					}
			}
			last_row = row_control.Row;
			last_row_control = row_control;
		}

		void rowAction_item_Click(object sender, EventArgs e)
		{
			IGUIRowAction action = (IGUIRowAction)((ToolStripItem)sender).Tag;
			action.DialogStyle = false;
			action.Init(guiManager_, manager_, last_row, last_row_control, readOnly_);
			action.RunAction();
		}

		private void toolStripButtonClose_Click(object sender, EventArgs e)
		{
			DocumentCancelArgs a = new DocumentCancelArgs(this.document_);
			Rise_OnBeforeClose(a);
			if (a.Cancel)
			{
				if (!String.IsNullOrWhiteSpace(a.Reason))
					MessageBox.Show(a.Reason);
				return;
			}
			Rise_OnClose(new DocumentArgs(this.document_));
		}

		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			foreach (TabPage page in tabControlGALNEVO.TabPages)
			{
				foreach (Control control in page.Controls)
				{
					if (control is IControlLocalizable)
						((IControlLocalizable)control).Localize(localizeParameters);
				}
			}
		}
	}
}
