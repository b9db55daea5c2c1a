namespace BELLERIA.GUI.Win.Objects.IXRIFEN_THERAPY_TYPE
{
	/// <summary>
	/// The row editor of the mode EDIT: the editor of the piece IXRIFEN_THERAPY_TYPE (Name, Code).
	/// </summary>
	public class IXRIFEN_THERAPY_TYPERowControl_EDIT : IXRIFEN_THERAPY_TYPERowControl
	{
		public IXRIFEN_THERAPY_TYPERowControl_EDIT()
			: this(null)
		{ }

		public IXRIFEN_THERAPY_TYPERowControl_EDIT(IGUIObjectManager manager) : base(manager)
		{
		}
	}
}
