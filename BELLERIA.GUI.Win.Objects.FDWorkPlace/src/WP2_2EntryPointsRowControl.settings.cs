using System.Windows.Forms;

using BELLERIA.BLL.Objects.FDWorkPlace;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Win.Fields;

using BELLERIA.GUI.Win;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.GUIEvents;
using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;
namespace BELLERIA.GUI.Win.Objects.FDWorkPlace
{
	public partial class WP2_2EntryPointsRowControl : BELLERIA.GUI.Win.Common.PieceRowControlBase
	{
		#region Настройки


		#endregion
	}
}
