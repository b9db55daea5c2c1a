namespace BELLERIA.GUI.Win.Objects.QUAVEVIA
{
	/// <summary>
	/// The departments of the organisation with no document mode: the departments are only shown, as in QUAVEVIA_DEPARTMENTSControlTab_RO. Its resources are the texts of that tab too.
	/// </summary>
	public class QUAVEVIA_DEPARTMENTSControlTab : QUAVEVIA_DEPARTMENTSControlTab_RO
	{
		public QUAVEVIA_DEPARTMENTSControlTab()
			: this(null, null)
		{
		}

		public QUAVEVIA_DEPARTMENTSControlTab(IGUIObjectManager guiObjectManager, IDocumentControl documentControl)
			: base(guiObjectManager, documentControl)
		{
		}
	}
}
