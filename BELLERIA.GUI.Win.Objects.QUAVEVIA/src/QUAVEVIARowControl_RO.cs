namespace BELLERIA.GUI.Win.Objects.QUAVEVIA
{
	/// <summary>
	/// Row editor of QUAVEVIA in mode RO: QUAVEVIARowControl opened read-only.
	/// </summary>
	public class QUAVEVIARowControl_RO : QUAVEVIARowControl
	{
		public QUAVEVIARowControl_RO()
			: this(null)
		{
		}

		public QUAVEVIARowControl_RO(IGUIObjectManager manager)
			: base(manager)
		{
		}

		public override void Init(IGUIManager guiManager, BELLERIA.BLL.Document.IRow rowToEdit, BELLERIA.BLL.Document.IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
		{
			base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, true);
		}
	}
}
