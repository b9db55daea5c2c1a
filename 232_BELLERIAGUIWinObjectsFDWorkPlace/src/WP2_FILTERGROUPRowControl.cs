using System.Windows.Forms;

using BELLERIA.GUI.Win;
using BELLERIA.GUI.Win.Common;
namespace BELLERIA.GUI.Win.Objects.FDWorkPlace
{
    /// <summary>
    /// WP2_FILTERGROUPRowControl - the row WP2_FILTERGROUP: it has no fields of its own, so its panel is empty.
    /// </summary>
    public class WP2_FILTERGROUPRowControl : PieceRowControlBase
    {
        private Panel WP2_FILTERGROUPRowPanelMain;

        public WP2_FILTERGROUPRowControl() : this((IGUIObjectManager)null)
        {
        }

        public WP2_FILTERGROUPRowControl(IGUIObjectManager manager) : base(manager)
        {
            WP2_FILTERGROUPRowPanelMain = new Panel { Name = "WP2_FILTERGROUPRowPanelMain", Dock = DockStyle.Fill };
            Controls.Add(WP2_FILTERGROUPRowPanelMain);
        }

        protected override Panel PanelMain
        {
            get { return WP2_FILTERGROUPRowPanelMain; }
        }
    }
}
