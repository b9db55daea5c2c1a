using System;
using System.Windows.Forms;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.GUI.Win.Common;
using MessageBox = System.Windows.Forms.MessageBox;
using Document = BELLERIA.BLL.Objects.SELTAREN.Document;

namespace BELLERIA.GUI.Win.Objects.SELTAREN
{
	/// <summary>
	/// Объект просмотра и редактирования документа SELTAREN (выборка медицинских организаций): a tab
	/// with a row collection control for each piece, the selection itself (SELTAREN, edited by
	/// SELTARENRowControl) and its list of organisations (SELTAREN_LIST). Rows are saved as they are
	/// edited.
	/// </summary>
	public partial class SELTARENObjectControlTab : DocumentControlBase
	{
		/// <summary>
		/// Null means no workplace gave permissions, and nothing is restricted then.
		/// </summary>
		IDocumentAllows current_wp_allows = null;

		public SELTARENObjectControlTab()
			: this(null)
		{
		}

		public SELTARENObjectControlTab(GUIObjectManager manager)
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

			foreach (IRowCollection rows in new IRowCollection[] { ((Document)document).SELTARENCollection, ((Document)document).SELTAREN_LISTCollection })
			{
				TabPage page = new TabPage(rows.TypeNameCaption);
				page.Name = "tabPage" + rows.TypeName;
				tabControlSELTAREN.TabPages.Add(page);
				RowCollectionControl control = new RowCollectionControl(this.GUIObjectManager);
				control.Name = "control_" + rows.TypeName;
				control.Dock = DockStyle.Fill;
				control.RowLoadStyle = true;
				control.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(SELTARENRowControl));
				page.Controls.Add(control);
				control.Init(guiManager, rows, this, readOnly_, true);
			}

			Rise_OnOpen(new DocumentArgs(this.document_));
		}

		/// <summary>
		/// The row of the selection is edited by SELTARENRowControl; the rows of the list get the
		/// default row control.
		/// </summary>
		public override IRowControl GetPieceRowControl(string name)
		{
			if (name == BELLERIA.BLL.Objects.SELTAREN.Document.SELTARENKey)
				return new SELTARENRowControl(this.GUIObjectManager);
			return base.GetPieceRowControl(name);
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
			foreach (TabPage page in tabControlSELTAREN.TabPages)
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
