using System;
using System.Windows.Forms;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.GUI.Win.Common;
using MessageBox = System.Windows.Forms.MessageBox;
using Document = BELLERIA.BLL.Objects.FIELDTYPE.Document;

namespace BELLERIA.GUI.Win.Objects.FIELDTYPE
{
	/// <summary>
	/// Объект просмотра и редактирования типа поля FIELDTYPE: its pieces FIELDTYPE, ENUMITEM and FIELDTYPEKEY,
	/// each on a tab page, under a tool strip with the close button; ENUMITEM, which has no control of its own,
	/// in the generic list and row editor, loaded when its page is selected. Rows are saved as they are edited.
	/// </summary>
	public partial class FIELDTYPEObjectControlTab : DocumentControlBase
	{
		/// <summary>
		/// Null means no workplace gave permissions, and nothing is restricted then.
		/// </summary>
		IDocumentAllows current_wp_allows = null;

		public FIELDTYPEObjectControlTab()
			: this(null)
		{
		}

		public FIELDTYPEObjectControlTab(GUIObjectManager manager)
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

			control_FIELDTYPE.Init(guiManager, ((Document)document).FIELDTYPECollection, this, readOnly_, true);
			control_FIELDTYPE.ShowData();
			control_FIELDTYPEKEY.Init(guiManager, ((Document)document).FIELDTYPEKEYCollection, this, readOnly_, true);
			control_FIELDTYPEKEY.ShowData();

			Rise_OnOpen(new DocumentArgs(this.document_));
		}

		private void tabControlParts_Selected(object sender, TabControlEventArgs e)
		{
			if (e.TabPage != tabPageENUMITEM || control_ENUMITEM.RowCollection != null) return;
			// The list reads its captions from this control's resources.
			control_ENUMITEM.InterfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(FIELDTYPEObjectControlTab));
			control_ENUMITEM.Init(guiManager_, ((Document)document_).ENUMITEMCollection, this, readOnly_, true);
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
			control_FIELDTYPE.Localize(localizeParameters);
			control_FIELDTYPEKEY.Localize(localizeParameters);
		}
	}
}
