namespace BELLERIA.GUI.Win.Objects.GALNEVO
{
	/// <summary>
	/// Row editor of GALNEVO in mode EDIT: the editable row editor, GALNEVORowControl.
	/// </summary>
	public class GALNEVORowControl_EDIT : GALNEVORowControl
	{
		public GALNEVORowControl_EDIT()
			: this(null)
		{
		}

		public GALNEVORowControl_EDIT(IGUIObjectManager manager)
			: base(manager)
		{
		}
	}
}
