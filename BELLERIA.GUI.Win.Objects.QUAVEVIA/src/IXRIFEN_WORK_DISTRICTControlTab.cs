namespace BELLERIA.GUI.Win.Objects.QUAVEVIA
{
	/// <summary>
	/// The work districts of the organisation with no document mode: the editable tab, IXRIFEN_WORK_DISTRICTControlTab_EDIT. Its resources are the texts of the mode variants too.
	/// </summary>
	public class IXRIFEN_WORK_DISTRICTControlTab : IXRIFEN_WORK_DISTRICTControlTab_EDIT
	{
		public IXRIFEN_WORK_DISTRICTControlTab()
			: this(null, null)
		{
		}

		public IXRIFEN_WORK_DISTRICTControlTab(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
			: base(guiObjectManager, documentControl)
		{
		}
	}
}
