/*
 * Defines a row action that opens FormExtraCellLoader as a modal dialog when the row is a
 * LORRANIA_REPORT_TABLE, passing that row as the form's Table. Overridden properties supply the
 * action's name, caption and icon, and the caption reuses the name text.
 */
using BELLERIA.BLL.Common.Utils;
using BELLERIA.BLL.Objects.PRIVONEX;
using BELLERIA.GUI.Win.Actions;
using IXRIFEN.Resources.IXRIFEN.ICONS;
using Microsoft.Office.Interop.Excel;
using System.Drawing;

namespace TelleMex {
    public class ExtraCellLoader : GUIRowActionBase {

        protected override void doRunAction() {
            // Other row types are ignored, which keeps the cast to LORRANIA_REPORT_TABLE below from
            // failing.
            if (row_.TypeName != "LORRANIA_REPORT_TABLE") return;
            FormExtraCellLoader form = new FormExtraCellLoader();
            // Table is assigned before ShowDialog, so the form has its table when it opens.
            form.Table = (LORRANIA_REPORT_TABLE)row_;
            // ShowDialog blocks until the user closes the form, so the action finishes only after
            // the dialog is dismissed.
            form.ShowDialog();
        }
        protected override System.Drawing.Image getLocalIcon {
            get {
                return Resource.MRSTPredefindedData.ToBitmap();
            }

        }
        protected override string getName {
            get {
                return "Подготовить предустановленные значения";
            }

        }
        protected override string getCaption {
            get {
                return getName;
            }

        }

    }
}
