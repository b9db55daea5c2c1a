using System;
using System.Windows.Forms;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.GUI.Win.Common;
using MessageBox = System.Windows.Forms.MessageBox;
using Document = BELLERIA.BLL.Objects.QUAVEVIA.Document;

namespace BELLERIA.GUI.Win.Objects.QUAVEVIA
{
	/// <summary>
	/// Объект просмотра и редактирования документа QUAVEVIA (медицинская организация). The piece QUAVEVIA
	/// is shown by QUAVEVIAControlTab; every other piece of the document (accounts, departments, districts, subordinate
	/// organisations) gets a tab with a row collection control over it. Rows are saved as they are
	/// edited.
	/// </summary>
	public partial class QUAVEVIAObjectControlTab : DocumentControlBase
	{
		/// <summary>
		/// Null means no workplace gave permissions, and nothing is restricted then.
		/// </summary>
		IDocumentAllows current_wp_allows = null;

		public QUAVEVIAObjectControlTab()
			: this(null)
		{
		}

		public QUAVEVIAObjectControlTab(GUIObjectManager manager)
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
				tabControlQUAVEVIA.TabPages.Add(page);
				if (rows.TypeName == "QUAVEVIA")
				{
					QUAVEVIAControlTab control = new QUAVEVIAControlTab(this.GUIObjectManager, this);
					control.Name = "control_QUAVEVIA";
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
					control.Init(guiManager, rows, this, readOnly_, true);
				}
			}

			Rise_OnOpen(new DocumentArgs(this.document_));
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
			foreach (TabPage page in tabControlQUAVEVIA.TabPages)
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
