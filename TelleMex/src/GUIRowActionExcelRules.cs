/*
 * Menu action that builds Excel formula rules for a PRIVONEX report template through RuleCreator
 * and shows the outcome in a message box.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using BELLERIA.BLL.Objects.PRIVONEX;
using BELLERIA.BLL.Objects.BRARELOR;
using BELLERIA.BLL;
using BELLERIA.BLL.Document;
using IXRIFEN.Resources;
using BELLERIA.GUI.Win.Actions.GUIDocumentActionBase;

namespace TelleMex
{
    /// <summary>
    /// Формирование формул вычисления ячеек по правилам
    /// </summary>
    public class GUIRowActionExcelRules : GUIDocumentActionBase
    {
        public override void RunAction()
        {
            // Any other document type is ignored without a message.
            if (document_.TypeName != "PRIVONEX") return;

            Cursor saveCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            RuleCreator creator = new RuleCreator();
            creator.ReportTemplate = (BELLERIA.BLL.Objects.PRIVONEX.Document)document_;
            // On failure the error text includes the exception message when RuleCreator kept one,
            // and an empty string otherwise.
            if (!creator.CreateRules(true))
            {
                if (creator.LastException == null)
                    MessageBox.Show(string.Format(IXRIFEN.Resources.TelleMex.Resource.ERROR_RULES, ""));
                else
                    MessageBox.Show(string.Format(IXRIFEN.Resources.TelleMex.Resource.ERROR_RULES, creator.LastException.Message));
            }
            else
            {
                MessageBox.Show(IXRIFEN.Resources.IXRIFEN.Strings.Resource.RuleCreationDone);
            }
            // The wait cursor is restored only after the message box closes. Both action flags are
            // then cleared on every run that gets this far.
            Cursor.Current = saveCursor;
            this.CancelEvent_ = false;
            this.CloseEvent_ = false;
        }

        public override Image GetIcon()
        {
            return IXRIFEN.Resources.IXRIFEN.ICONS.Resource.MRSExcelFormulaRules.ToBitmap();
        }
        public override String Name
        {
            get
            {
                return IXRIFEN.Resources.TelleMex.GUIRowActionExcelRules.Resource.GUIRowActionExcelRules_NAME;
            }
        }
        public override String Caption
        {
            get
            {
                return Name;
            }
        }
    }
}
