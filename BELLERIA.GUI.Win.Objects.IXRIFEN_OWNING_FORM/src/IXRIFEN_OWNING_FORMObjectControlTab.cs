using System;
using System.Windows.Forms;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.GUI.Win.Common;
using MessageBox = System.Windows.Forms.MessageBox;

namespace BELLERIA.GUI.Win.Objects.IXRIFEN_OWNING_FORM
{
	/// <summary>
	/// Объект просмотра и редактирования справочника IXRIFEN_OWNING_FORM. The type has no BLL assembly of its own and is served by the universal document (BELLERIA.BLL.UniObject), so the control works with the
	/// document through IDocument only: each piece of the document gets a tab of its own with a
	/// row collection control (grid and row editor) over it. Rows are saved as they are edited.
	/// </summary>
	public partial class IXRIFEN_OWNING_FORMObjectControlTab : DocumentControlBase
	{
		/// <summary>
		/// Null means no workplace gave permissions, and nothing is restricted then.
		/// </summary>
		IDocumentAllows current_wp_allows = null;

		public IXRIFEN_OWNING_FORMObjectControlTab()
			: this(null)
		{
		}

		public IXRIFEN_OWNING_FORMObjectControlTab(GUIObjectManager manager)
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
			IPieceCollection pieces = document as IPieceCollection;
			if (pieces == null || pieces.PieceKeys == null)
			{
				initialized_ = false;
				return;
			}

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

			foreach (string pieceKey in pieces.PieceKeys)
			{
				IRowCollection rows = pieces.PieceByKey(pieceKey);
				if (rows == null) continue;

				RowCollectionControl control = new RowCollectionControl(this.GUIObjectManager);
				control.Name = "control_" + rows.TypeName;
				control.Dock = DockStyle.Fill;
				TabPage page = new TabPage(TypeNameCaption(rows.TypeName));
				page.Name = "tabPage" + rows.TypeName;
				page.Controls.Add(control);
				tabControlIXRIFEN_OWNING_FORM.TabPages.Add(page);
				control.Init(guiManager, rows, this, readOnly_, true);
			}

			Rise_OnOpen(new DocumentArgs(this.document_));
		}

		/// <summary>
		/// The caption of a piece is the one its collection gives, else its name.
		/// </summary>
		public override string TypeNameCaption(string TypeName)
		{
			IRowCollection rows = document_ == null ? null : ((IPieceCollection)document_).PieceByKey(TypeName);
			if (rows != null && !String.IsNullOrWhiteSpace(rows.TypeNameCaption))
				return rows.TypeNameCaption;
			return base.TypeNameCaption(TypeName);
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
			foreach (TabPage page in tabControlIXRIFEN_OWNING_FORM.TabPages)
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
