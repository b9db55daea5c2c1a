/*
 * Trims text and collapses runs of spaces to single spaces, returning null unchanged.
 */
using BELLERIA.GUI.Win;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;
using BELLERIA.GUI.Win.Actions.GUIDocumentActionBase;
using BELLERIA.BLL.Objects.PRIVONEX;
using BELLERIA.BLL.Objects.RALDEVIK;
using System;
using BELLERIA.BLL.Common.Utils;
using BELLERIA.Constants;

namespace TelleMex
{
    public partial class TableReaderWizard : Form { 
        private string fixstring(string message)
        {
            if (message == null) return message;
            message = message.Trim();
            while (message.IndexOf("  ") > 0) message = message.Replace("  ", " ");
            return message;
        }
    }
}
