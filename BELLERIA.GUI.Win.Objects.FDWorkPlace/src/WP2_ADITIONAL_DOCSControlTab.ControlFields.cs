/*
 * Declares the child controls that the other parts of the class share: the collection view, a tab
 * control, its single tab page and the row editor placed on that page.
 */
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Common;
using System.Windows.Forms;


using BELLERIA.GUI.Win;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.GUIEvents;
using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;
namespace BELLERIA.GUI.Win.Objects.FDWorkPlace
{
  public partial class WP2_ADITIONAL_DOCSControlTab
  {
    WP2_ADITIONAL_DOCSControlOnTab WP2_ADITIONAL_DOCSControl;
    System.Windows.Forms.TabControl tabControlMain;
    System.Windows.Forms.TabPage tabPageWP2_ADITIONAL_DOCSControl;
    WP2_ADITIONAL_DOCSRowControl WP2_ADITIONAL_DOCSRowControl_onTab;
  }
}
