using System;
using System.Windows.Forms;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.GUI.Win.Common;
using MessageBox = System.Windows.Forms.MessageBox;
using Document = BELLERIA.BLL.Objects.STDSheduleType.Document;

namespace BELLERIA.GUI.Win.Objects.STDSheduleType
{
	/// <summary>
	/// Объект просмотра и редактирования документа: its pieces (STDScheduleTypeMain) under a tool strip with the
	/// close button. Rows are saved as they are edited.
	/// </summary>
	public partial class STDSheduleTypeObjectControlTab : DocumentControlBase
	{
		/// <summary>
		/// Null means no workplace gave permissions, and nothing is restricted then.
		/// </summary>
		IDocumentAllows current_wp_allows = null;

		public STDSheduleTypeObjectControlTab()
			: this(null)
		{
		}

		public STDSheduleTypeObjectControlTab(GUIObjectManager manager)
		{
			// Stored before InitializeComponent, which passes it to the piece controls.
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

			control_STDScheduleTypeMainControlTab.Init(guiManager, ((Document)document).STDScheduleTypeMainCollection, this, readOnly_, true);
			control_STDScheduleTypeMainControlTab.ShowData();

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
			control_STDScheduleTypeMainControlTab.Localize(localizeParameters);
		}
	}
}
