/*
 * Overrides nine _CustomCode methods of PieceRowControlBase with empty bodies, so this part of the
 * class adds no behaviour of its own. Only BeforeClose_CustomCode takes an argument, a
 * CancelEventArgs, and leaving it untouched keeps its Cancel flag as the caller set it. Code
 * placed in any of these bodies runs whenever the base class calls that method.
 */
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Objects.BRARELOR;
using BELLERIA.GUI.Win.Fields;
using System.Windows.Forms;
using BELLERIA.GUI.Win.Common;

namespace BELLERIA.GUI.Win.Objects.BRARELOR
{	
    public partial class RALDEVIK_CONTROLSRowControl : PieceRowControlBase
    {
        #region Writeble Code
        
        #region CustomCode
        protected override void AfterInit_CustomCode()
        {
        }

        protected override void BeforeClose_CustomCode(System.ComponentModel.CancelEventArgs args)
        {
        }

        protected override void AfterControlCollectionValidate_CustomCode()
        {
        }

        protected override void AfterFormDesign_CustomCode()
        { 
        }
            
        protected override void AfterSetButtons_CustomCode()
        { 
        }

        protected override void AfterDelete_CustomCode()
        {
        }
        protected override void AfterEdit_CustomCode()
        {
        }
        protected override void AfterSelection_CustomCode()
        {
        }
        protected override void BeforeEdit_CustomCode()
        {
        } 
        #endregion
        #endregion
    }
}
