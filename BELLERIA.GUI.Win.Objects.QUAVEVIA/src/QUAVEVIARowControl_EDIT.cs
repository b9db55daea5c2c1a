namespace BELLERIA.GUI.Win.Objects.QUAVEVIA
{
	/// <summary>
	/// Row editor of QUAVEVIA in mode EDIT: the editable row editor, QUAVEVIARowControl.
	/// </summary>
	public class QUAVEVIARowControl_EDIT : QUAVEVIARowControl
	{
		public QUAVEVIARowControl_EDIT()
			: this(null)
		{
		}

		public QUAVEVIARowControl_EDIT(IGUIObjectManager manager)
			: base(manager)
		{
		}
	}
}
