using System.Windows.Forms;

using BELLERIA.GUI.Win;
using BELLERIA.GUI.Win.Common;
namespace BELLERIA.GUI.Win.Objects.FDWorkPlace
{
    /// <summary>
    /// WP2_EXTENDERSRowControl - the row WP2_EXTENDERS: it has no fields of its own, so its panel is empty.
    /// </summary>
    public class WP2_EXTENDERSRowControl : PieceRowControlBase
    {
        private Panel WP2_EXTENDERSRowPanelMain;

        public WP2_EXTENDERSRowControl() : this((IGUIObjectManager)null)
        {
        }

        public WP2_EXTENDERSRowControl(IGUIObjectManager manager) : base(manager)
        {
            WP2_EXTENDERSRowPanelMain = new Panel { Name = "WP2_EXTENDERSRowPanelMain", Dock = DockStyle.Fill };
            Controls.Add(WP2_EXTENDERSRowPanelMain);
        }

        protected override Panel PanelMain
        {
            get { return WP2_EXTENDERSRowPanelMain; }
        }
    }
}
