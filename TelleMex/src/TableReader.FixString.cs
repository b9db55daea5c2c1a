/*
 * Normalizes a message string for the TableReader form by trimming it and collapsing runs of
 * spaces into single spaces.
 */
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Common.Utils;
using BELLERIA.BLL.Objects.QUAVEVIA;
using BELLERIA.BLL.Objects.RALDEVIK;
using BELLERIA.BLL.Objects.BRARELOR;
using BELLERIA.BLL.Objects.PRIVONEX;
using IXRIFEN.GUI.Helper;
using IXRIFEN.Resources;
using Microsoft.Office.Interop.Excel;
using System;
using System.Windows.Forms;

namespace TelleMex
{
    public partial class TableReader : Form
    {

        private string fixstring(string message)
        {
            // Null is returned unchanged instead of throwing.
            if (message == null)
            {
                return message;
            }

            message = message.Trim();
            // After Trim no double space can sit at index 0, so "> 0" ends only when none remain.
            // For example, "a    b" becomes "a  b" on the first pass and "a b" on the second. Tabs
            // are left as they are.
            for(; message.IndexOf("  ") > 0;)
            {
                message = message.Replace("  ", " ");
            }
            return message;
        }
    }
}
