/*
 * Declares the partial row control on PieceRowControlBase with IRowControl, IActiveItem and
 * IControlLocalizator, adding one prefix field.
 */
using System;
using System.Windows.Forms;

using BELLERIA.BLL;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Objects.STDAppSrvTask;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.Resources;

namespace BELLERIA.GUI.Win.Objects.STDAppSrvTask
{
    public partial class STDAppSrvTaskMainRowControl : PieceRowControlBase, IRowControl, IActiveItem, IControlLocalizator
    {
        /// <summary>
        /// Protected, so derived controls can set it; it starts empty.
        /// </summary>
        protected string prop_extra_prefix = String.Empty;
    } 
}
