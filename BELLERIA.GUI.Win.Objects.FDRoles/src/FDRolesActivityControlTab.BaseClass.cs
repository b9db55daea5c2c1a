using System.Resources;
using System.Windows.Forms;

using BELLERIA.BLL.Common;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Objects.FDRoles;
using BELLERIA.Common;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Win.Fields;


namespace BELLERIA.GUI.Win.Objects.FDRoles
{
    public partial class FDRolesActivityControlTab : RowCollectionControlBase
    {
    }
}
