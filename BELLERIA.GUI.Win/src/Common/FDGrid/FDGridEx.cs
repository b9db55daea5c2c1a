/*
 * Combines an FDGrid and a group strip in one control, with the strip docked above the grid inside
 * a shared panel. The constructor tells the grid which panel and strip it works with, then
 * restyles the strip. The grid is exposed both as an FDGrid and as a plain DataGridView.
 */
namespace BELLERIA.GUI.Win.Common.FDGrid
{
    public partial class FDGridEx : System.Windows.Forms.UserControl
    {
        public FDGridEx()
        {
            InitializeComponent();
            fdGridControl.ReparentNeeds = false;
            fdGridControl.MainPanel = panelMain;
            fdGridControl.GroupPanel = fdGridGroupPlaceControl;
            
            // These settings override the designer's values: height 53 becomes 50, and the Fixed3D
            // border becomes FixedSingle. The strip also takes the container's current background
            // colour.
            fdGridGroupPlaceControl.Height = 50;
            fdGridGroupPlaceControl.BackColor = this.BackColor;
            fdGridGroupPlaceControl.Dock = System.Windows.Forms.DockStyle.Top;
            fdGridGroupPlaceControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        }

        public FDGrid FDGrid
        {
            get
            {
                return fdGridControl;
            }
        }

        public System.Windows.Forms.DataGridView DataGridView
        {
            get { return fdGridControl; }
        }
    }
}
