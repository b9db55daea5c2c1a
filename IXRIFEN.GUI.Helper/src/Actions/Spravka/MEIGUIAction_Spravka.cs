/*
 * Exposes the reference dialog as a document action. Caption and Name both return the same
 * resource string, and RunAction opens FormSpravka modally for the current document.
 */
using BELLERIA.BLL.Objects.PRIVONEX;

namespace IXRIFEN.GUI.Helper.Actions.Spravka
{
	public class MEIGUIAction_Spravka:BELLERIA.GUI.Win.Actions.GUIDocumentActionBase.GUIDocumentActionBase
	{
		public override System.Drawing.Image GetIcon()
		{
			return IXRIFEN.Resources.IXRIFEN.GUI.Helper.Actions.Resource.MEIGUIAction_Spravka_ICON.ToBitmap();
		}

		public override string Caption 
		{
			get
			{
				return IXRIFEN.Resources.IXRIFEN.GUI.Helper.Actions.Resource.MEIGUIAction_Spravka_NAME;
			}
		}

		public override string Name
		{
			get
			{
				return IXRIFEN.Resources.IXRIFEN.GUI.Helper.Actions.Resource.MEIGUIAction_Spravka_NAME;
			}
		}

		 
		public override void RunAction()
		{
            // Both flags are reset before the dialog is shown.
            CancelEvent_ = false;
            CloseEvent_ = false;
            FormSpravka spravkaForm = new FormSpravka();
            // The cast throws InvalidCastException if the current document is not a PRIVONEX
            // Document.
            spravkaForm.report_template = (Document)this.document_;
            spravkaForm.GUIManager = this.GUIManager;
            spravkaForm.Manager = this.Manager;

            spravkaForm.ShowDialog();


		}
	}
}
