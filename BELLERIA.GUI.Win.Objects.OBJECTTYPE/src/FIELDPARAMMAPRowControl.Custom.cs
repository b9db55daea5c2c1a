using System.ComponentModel;
using System.Windows.Forms;
using BELLERIA.BLL;

using BELLERIA.BLL.Objects.OBJECTTYPE;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.Common;

namespace BELLERIA.GUI.Win.Objects.OBJECTTYPE
{
	public partial class FIELDPARAMMAPRowControl
	{
		/// <summary>
		/// Evaluate custom code after component initializing and localization.
		/// </summary>
		protected override void AfterInit_CustomCode()
		{
		}

		/// <summary>
		/// Evaluate custom code before closing the control.
		/// </summary>
		/// <param name="args"> Cancel event arguments.</param>
		protected override void BeforeClose_CustomCode(System.ComponentModel.CancelEventArgs args)
		{
		}

		/// <summary>
		/// Evaluate custom code after control collection validating.
		/// </summary>
		protected override void AfterControlCollectionValidate_CustomCode()
		{
		}
		
		/// <summary>
		/// Evaluate custom code after form redesigning.
		/// </summary>
		protected override void AfterFormDesign_CustomCode()
		{
		}

		/// <summary>
		/// Set access to buttons.
		/// </summary>
        protected override void AfterSetButtons_CustomCode()
        {
        }

		/// <summary>
		/// Evaluate custom code after row deleting.
		/// </summary>
		protected override void AfterDelete_CustomCode()
		{
		}

		/// <summary>
		/// Evaluate custom code after sucsess editing.
		/// </summary>
		protected override void AfterEdit_CustomCode()
		{
		}

		/// <summary>
		/// Evaluate custom code after row selecting.
		/// </summary>
		protected override void AfterSelection_CustomCode()
		{
		}
		
		/// <summary>
		/// Evaluate custom code before changing row.
		/// </summary>
		protected override void BeforeEdit_CustomCode()
		{
		}
	}
}
