namespace BELLERIA.GUI.Win.Objects.QUAVEVIA
{
	/// <summary>
	/// Row editor of QUAVEVIA_TREE in mode EDIT: the editable row editor, QUAVEVIA_TREERowControl.
	/// </summary>
	public class QUAVEVIA_TREERowControl_EDIT : QUAVEVIA_TREERowControl
	{
		public QUAVEVIA_TREERowControl_EDIT()
			: this(null)
		{
		}

		public QUAVEVIA_TREERowControl_EDIT(IGUIObjectManager manager)
			: base(manager)
		{
		}
	}
}
