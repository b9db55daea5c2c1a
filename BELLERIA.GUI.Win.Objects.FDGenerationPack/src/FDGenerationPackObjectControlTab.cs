using System;
using System.Windows.Forms;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.GUI.Win.Common;
using MessageBox = System.Windows.Forms.MessageBox;
using Document = BELLERIA.BLL.Objects.FDGenerationPack.Document;

namespace BELLERIA.GUI.Win.Objects.FDGenerationPack
{
	/// <summary>
	/// Объект просмотра и редактирования пакета генерации: its settings, FDGenPackSettings (with their generators), under a tool strip
	/// with the close button. Rows are saved as they are edited.
	/// </summary>
	public partial class FDGenerationPackObjectControlTab : DocumentControlBase
	{
		/// <summary>
		/// Null means no workplace gave permissions, and nothing is restricted then.
		/// </summary>
		IDocumentAllows current_wp_allows = null;

		/// <summary>
		/// The type's UI subscriber: the fields, rows and lists shown here subscribe through it.
		/// </summary>
		protected FDGenerationPackUIEvents event_processor = new FDGenerationPackUIEvents();

		public FDGenerationPackObjectControlTab()
			: this(null)
		{
		}

		public FDGenerationPackObjectControlTab(GUIObjectManager manager)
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

			control_FDGenPackSettings.Init(guiManager, ((Document)document).FDGenPackSettingsCollection, this, readOnly_, true);
			control_FDGenPackSettings.ShowData();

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

		public override void SubScribe_Document(IDocumentControl documentControl, IDocument document)
		{
			event_processor.SubScribe_Document(documentControl, document);
		}

		public override void UnSubScribe_Document(IDocumentControl documentControl, IDocument document)
		{
			event_processor.UnSubScribe_Document(documentControl, document);
		}

		public override void SubScribe_Field(IRow row, BELLERIA.GUI.Win.Fields.IFieldControl fieldControl, IField @field)
		{
			event_processor.SubScribe_Field(row, fieldControl, field);
		}

		public override void UnSubScribe_Field(IRow row, BELLERIA.GUI.Win.Fields.IFieldControl fieldControl, IField @field)
		{
			event_processor.UnSubScribe_Field(row, fieldControl, field);
		}

		public override void SubScribe_RowControl(IRow row, IRowControl rowControl)
		{
			event_processor.SubScribe_RowControl(row, rowControl);
		}

		public override void UnSubScribe_RowControl(IRow row, IRowControl rowControl)
		{
			event_processor.UnSubScribe_RowControl(row, rowControl);
		}

		public override void SubScribe_RowCollectionControl(IRowCollection rowCollection, IRowCollectionControl rowControl)
		{
			event_processor.SubScribe_RowCollectionControl(rowCollection, rowControl);
		}

		public override void UnSubScribe_RowCollectionControl(IRowCollection rowCollection, IRowCollectionControl rowControl)
		{
			event_processor.UnSubScribe_RowCollectionControl(rowCollection, rowControl);
		}

		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			control_FDGenPackSettings.Localize(localizeParameters);
		}
	}
}
