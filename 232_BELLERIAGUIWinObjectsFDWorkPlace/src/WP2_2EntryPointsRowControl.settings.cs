using System.Windows.Forms;

using BELLERIA.BLL.Objects.FDWorkPlace;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Common.LocalizeTools;
using BELLERIA.GUI.Win.Fields;

namespace BELLERIA.GUI.Win.Objects.FDWorkPlace
{
	public partial class WP2_2EntryPointsRowControl : BELLERIA.GUI.Win.Fields.PieceRowControlBase
	{
		#region Настройки


		#endregion
	}
}
