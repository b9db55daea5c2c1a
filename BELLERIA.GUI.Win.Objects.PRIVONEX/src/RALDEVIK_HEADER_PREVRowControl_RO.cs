using System.Windows.Forms;

using BELLERIA.Resources;

using BELLERIA.BLL.Document;
using BELLERIA.BLL;
using BELLERIA.GUI.Common;
using BELLERIA.GUI.Win.Common;
using BELLERIA.BLL.Objects.PRIVONEX;

// Fields need for Row of this component
using BELLERIA.BLL.Fields;
using BELLERIA.GUI.GUIEvents;

//BlockForward_User LinkToModule_Header

namespace BELLERIA.GUI.Win.Objects.PRIVONEX
{
    /// <summary>
    /// Построчный контрол Объект
    /// </summary>
    public partial class RALDEVIK_HEADER_PREVRowControl_RO : PieceRowControlBase, BELLERIA.GUI.Win.IRowControl
    {
        #region Base

        //BlockForward_User BlockForward_Data

        //BlockEnd_User BlockForward_Data

        #endregion // Base
    }// end of class
}// end of namespace
