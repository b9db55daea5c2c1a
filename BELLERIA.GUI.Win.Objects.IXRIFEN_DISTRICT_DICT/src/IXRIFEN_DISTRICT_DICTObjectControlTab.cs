using System;
using System.Windows.Forms;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.GUI.Win.Common;
using MessageBox = System.Windows.Forms.MessageBox;

namespace BELLERIA.GUI.Win.Objects.IXRIFEN_DISTRICT_DICT
{
	/// <summary>
	/// Объект просмотра и редактирования справочника IXRIFEN_DISTRICT_DICT: its one piece, IXRIFEN_DISTRICT_DICT, under a tool strip
	/// with the close button. Rows are saved as they are edited. The type has no BLL assembly of
	/// its own and is served by the universal document (BELLERIA.BLL.UniObject), so the piece is
	/// taken from the document by its name.
	/// </summary>
	public partial class IXRIFEN_DISTRICT_DICTObjectControlTab : DocumentControlBase
	{
		/// <summary>
		/// Null means no workplace gave permissions, and nothing is restricted then.
		/// </summary>
		IDocumentAllows current_wp_allows = null;

		public IXRIFEN_DISTRICT_DICTObjectControlTab()
			: this(null)
		{
		}

		public IXRIFEN_DISTRICT_DICTObjectControlTab(GUIObjectManager manager)
		{
			// Stored before InitializeComponent, which passes it to the piece control.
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
			IRowCollection rows = ((IPieceCollection)document).PieceByKey("IXRIFEN_DISTRICT_DICT");
			if (rows == null)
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

			control_IXRIFEN_DISTRICT_DICT.Init(guiManager, rows, this, readOnly_, true);
			control_IXRIFEN_DISTRICT_DICT.ShowData();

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
			control_IXRIFEN_DISTRICT_DICT.Localize(localizeParameters);
		}
	}
}
