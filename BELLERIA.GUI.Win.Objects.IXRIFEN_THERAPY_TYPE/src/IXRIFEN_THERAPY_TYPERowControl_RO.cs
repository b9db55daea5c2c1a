namespace BELLERIA.GUI.Win.Objects.IXRIFEN_THERAPY_TYPE
{
	/// <summary>
	/// The row editor of the mode RO: the editor of the piece IXRIFEN_THERAPY_TYPE (Name, Code).
	/// </summary>
	public class IXRIFEN_THERAPY_TYPERowControl_RO : IXRIFEN_THERAPY_TYPERowControl
	{
		public IXRIFEN_THERAPY_TYPERowControl_RO()
			: this(null)
		{ }

		public IXRIFEN_THERAPY_TYPERowControl_RO(IGUIObjectManager manager) : base(manager)
		{
		}
	}
}
