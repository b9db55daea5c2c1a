/*
 * Empty custom-code hooks for the role-member row control. Each one overrides a base-class hook
 * with an empty body, so it adds no behaviour of its own. Work specific to this form belongs here:
 * after init, validation, layout, button setup, delete, edit or selection, and before close or
 * edit.
 */
using System.ComponentModel;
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
    /// <summary>
    /// FDRoleMembersRowControl
    /// </summary>
    public partial class FDRoleMembersRowControl : PieceRowControlBase, IRowControl, IActiveItem, IControlLocalizator
    {
        protected override void AfterInit_CustomCode()
        {
        }

        protected override void BeforeClose_CustomCode(CancelEventArgs args)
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
    }
}
