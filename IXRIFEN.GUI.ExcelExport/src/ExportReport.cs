/*
 * Exports a RALDEVIK report document to an Excel file the user picks in a save dialog, as a
 * document action with its own name, caption and icon. RunAction follows the document's first info
 * entry to its PRIVONEX document and uses the extension of that document's Excel file to set the
 * dialog's filter. The chosen path goes to ExcelDirectExport, or to ReportUnloader when useInterop
 * is set, under a wait cursor. Errors are shown and passed to the manager, and the saved file is
 * then opened with its associated program.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using BELLERIA.BLL.Objects.RALDEVIK;
using BELLERIA.BLL.Objects.PRIVONEX;
using BELLERIA.GUI.Win.Actions.GUIDocumentActionBase;
using IXRIFEN.Report.Helper;
using IXRIFEN.Resources.IXRIFEN.Strings;
using TelleMex;
using Microsoft.Win32;

namespace IXRIFEN.GUI.ExcelExport
{
    public class ExportReport : GUIDocumentActionBase
    {
        /// <summary>
        /// Selects the exporter: false sends the export to ExcelDirectExport, and only true uses
        /// ReportUnloader.
        /// </summary>
        bool useInterop = false;

        public ExportReport()
        {
            Name_ = Properties.Resources.Name;
            Caption_ = Properties.Resources.Caption; 
        }

        public override Image GetIcon()
        {
            return IXRIFEN.Resources.IXRIFEN.ICONS.Resource.MRSTTPExcelSave.ToBitmap();
        }

        public override void RunAction()
        {
            if (document_ == null) return;
            // Any other document type ends the action without a dialog.
            if (document_.TypeName != "RALDEVIK") return;
            // Only the first report info entry is read, and its stat report reference must be a
            // PRIVONEX document, or the cast throws.
            BELLERIA.BLL.Objects.PRIVONEX.Document flowdoc = (BELLERIA.BLL.Objects.PRIVONEX.Document)((document_ as BELLERIA.BLL.Objects.RALDEVIK.Document).RALDEVIK_INFOCollection[0, true].PrivoNexRef);
            // A missing PRIVONEX reference also ends the action quietly.
            if (flowdoc == null) return;
            BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX m_sr = flowdoc.PRIVONEXCollection[0, true];
            // Only the first PRIVONEX entry's Excel file name is read, to pick the output
            // extension.
            string ext = m_sr.FIELD_ExcelFile.FileName;
            if (!string.IsNullOrWhiteSpace(ext))
            {
                ext = System.IO.Path.GetExtension(ext);
                // GetExtension keeps the dot, so "Template.xlsm" gives ".xlsm" and then "xlsm".
                if (ext.StartsWith(".")) ext = ext.Substring(1);
            }
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            if (string.IsNullOrWhiteSpace(ext))
            {
                saveFileDialog1.DefaultExt = "xls";
                saveFileDialog1.Filter = "Excel files (*.xls)|*.xls";
            }
            else
            {
                // xlsx and xlsm keep their own filter; any other extension, such as "csv", falls
                // back to xls.
                switch (ext.ToLower())
                {
                    case "xls":
                        saveFileDialog1.DefaultExt = "xls";
                        saveFileDialog1.Filter = "Excel files (*.xls)|*.xls";
                        break;
                    case "xlsx":
                    case "xlsm":
                        saveFileDialog1.DefaultExt = ext.ToLower();
                        saveFileDialog1.Filter = "Excel files (*." + ext.ToLower() + ")|*." + ext.ToLower();
                        break;
                    default:
                        saveFileDialog1.DefaultExt = "xls";
                        saveFileDialog1.Filter = "Excel files (*.xls)|*.xls";
                        break;
                }
            }
            saveFileDialog1.InitialDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.MyDocuments);
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // The previous cursor is restored after the try block, so it comes back even when
                // the export throws.
                var currentCursor = Cursor.Current;
                Cursor.Current = Cursors.WaitCursor;
                 try
                 {
                     if (useInterop)
                     {
                        ReportUnloader report_unloader = new ReportUnloader();
                        report_unloader.UnloadReport((BELLERIA.BLL.Objects.RALDEVIK.Document)document_, saveFileDialog1.FileName);
                     }
                     else
                     {
                         ExcelDirectExport excelUnloader = new ExcelDirectExport();
                         // Errors the exporter reports through OnCancel are shown as a message,
                         // not thrown.
                         excelUnloader.OnCancel += Report_unloader_OnCancel;
                         excelUnloader.UnloadReport((BELLERIA.BLL.Objects.RALDEVIK.Document)document_, saveFileDialog1.FileName);
                     }
                 }
                 catch (Exception ex)
                 {
                    System.Windows.Forms.MessageBox.Show(IXRIFEN.Resources.IXRIFEN.Strings.Resource.ExcellError);
                    // The exception is registered only when a manager is set; the message box is
                    // shown either way.
                    if (manager_ != null)
                    {
                        manager_.RegisterException(ex);
                    }
                 }
                Cursor.Current = currentCursor;
                try
                {
                    // Runs even after a failed export, and any error from opening the file, such
                    // as a missing file, is ignored.
                    Process.Start(new ProcessStartInfo(saveFileDialog1.FileName) { UseShellExecute = true });
                }
                catch
                {
                }
                
            }
           
            CloseEvent_ = false;
        }

        private bool IsWine()
        {
            // Returns true only when the current user's registry has a Software\Wine key.
            if (Registry.CurrentUser.OpenSubKey(@"Software\Wine") == null)
                return false;
            return true;
        }

        private void Report_unloader_OnCancel(object sender, EventArgumentString e)
        {
            // Shows the text carried by the event, with a fixed prefix.
            System.Windows.Forms.MessageBox.Show("Ошибка: " + e.ValueInformation);
        }
    }
}
