/*
 * Forwards to the tree row editor, passing the manager through or null from the parameterless
 * constructor, and forces every Init to open read-only.
 */
namespace BELLERIA.GUI.Win.Objects.QUAVEVIA
{
	/// <summary>
	/// Row editor of QUAVEVIA_TREE in mode RO: QUAVEVIA_TREERowControl opened read-only.
	/// </summary>
	public class QUAVEVIA_TREERowControl_RO : QUAVEVIA_TREERowControl
	{
		public QUAVEVIA_TREERowControl_RO()
			: this(null)
		{
		}

		public QUAVEVIA_TREERowControl_RO(IGUIObjectManager manager)
			: base(manager)
		{
		}

		public override void Init(IGUIManager guiManager, BELLERIA.BLL.Document.IRow rowToEdit, BELLERIA.BLL.Document.IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
		{
			// The caller's readOnly argument is dropped here, so a caller that asks for editing
			// still gets a read-only editor.
			base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, true);
		}
	}
}
