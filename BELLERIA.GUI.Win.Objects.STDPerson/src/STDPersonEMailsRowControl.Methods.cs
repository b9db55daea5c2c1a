/*
 * Each custom-code hook that the base row control exposes is overridden here with an empty body,
 * so none of them adds behaviour for this row control. None of them calls the base implementation.
 */
using System.ComponentModel;
using System.Windows.Forms;

using BELLERIA.BLL.Objects.STDPerson;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.GUI.Win.Common;


namespace BELLERIA.GUI.Win.Objects.STDPerson
{
	/// <summary>
	/// Summary description for STDPersonRowControl.
	/// </summary>
	public partial class STDPersonEMailsRowControl: PieceRowControlBase
	{
		protected override void AfterInit_CustomCode()
		{
			
			

		}

		/// <summary>
		/// args is left untouched, so this hook never cancels a close.
		/// </summary>
		protected override void BeforeClose_CustomCode(CancelEventArgs args)
		{
		
		
		}
		
		
		protected override void AfterControlCollectionValidate_CustomCode()
		{
			
			
		}
		
		
		protected override void AfterFormDesign_CustomCode() 
		{
			

		}

		// actions on control buttons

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
