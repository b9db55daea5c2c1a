/*
 * Imports an Excel workbook into the open document, but only when the document's type name is
 * "RALDEVIK". RunAction asks for an .xls file and shows a progress form fed by an informer object.
 * It then loads the file through ExcelDirectImport, whose JSON result DataReadHelperReport uses to
 * recalculate the document's data. On error the form is closed, a message is shown and the
 * exception is registered with the manager, if there is one.
 */
namespace IXRIFEN.GUI.ExcelImport
{
    using IXRIFEN.GUI.Helper.Common;
    using IXRIFEN.Report.Helper;
    using System;
    using System.Windows.Forms;

    public class ExcelImport : BELLERIA.GUI.Win.Actions.GUIDocumentActionBase.GUIDocumentActionBase
    {
        /// <summary>
        /// Selects the loader; nothing in this class changes it, so RunAction takes the
        /// ExcelDirectImport branch.
        /// </summary>
        bool useInterop = false;

        public ExcelImport()
        {
            this.Name_ = Properties.Resources.Name;
            this.Caption_ = Properties.Resources.Caption;
        }

        public override System.Drawing.Image GetIcon() => IXRIFEN.Resources.IXRIFEN.ICONS.Resource.MRSTTPExcelLoad.ToBitmap();

        public override void RunAction()
        {           
            if (this.document_ == null) return;
            // The casts below need a RALDEVIK document, so other document types are ignored
            // silently.
            if (this.document_.TypeName == "RALDEVIK")
            {
                var ofd = new OpenFileDialog
                {
                    DefaultExt = "xls",
                    Filter = "Excel files (*.xls)|*.xls",
                    InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments)
                };
                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    var oldCursor = Cursor.Current;
                    Cursor.Current = Cursors.WaitCursor;
                    // Declared outside the try so the catch can close the progress form. It stays
                    // null if the failure happens before the form is created.
                    IXRIFEN.GUI.Helper.Common.FormInformerClient formInformerClient = null;
                    try
                    {
                        if (useInterop)
                        {
                            var report_loader = new TelleMex.ReportLoader();
                            var frm = new IXRIFEN.GUI.Helper.Common.FormInformerClient();
                            var information = new IXRIFEN.Report.Helper.IXRIFENInformerBase();
                            frm.Init(information, Properties.Resources.Name);
                            information.Do_OnExtraInfo(ofd.FileName);
                            frm.Show();
                            report_loader.LoadReport((BELLERIA.BLL.Objects.RALDEVIK.Document)this.document_, ofd.FileName);
                            frm.Close();
                        }
                        else
                        {
                            formInformerClient = new IXRIFEN.GUI.Helper.Common.FormInformerClient();
                            var information = new IXRIFEN.Report.Helper.IXRIFENInformerBase();
                            formInformerClient.Init(information, Properties.Resources.Name);
                            information.Do_OnExtraInfo(ofd.FileName);
                            formInformerClient.Show();
                            var report_unloader = new ExcelDirectImport();
                            // The handler is attached only for the LoadReport call and detached
                            // right after it, so cancellation messages from this importer appear
                            // only during loading.
                            report_unloader.OnCancel += this.Report_unloader_OnCancel;
                            // JSON output must be enabled, because BaseReportJSONData is read
                            // after loading to build the data reader.
                            report_unloader.IsReturnRepotJSON = true;

                            report_unloader.LoadReport((BELLERIA.BLL.Objects.RALDEVIK.Document)document_, ofd.FileName, false);
                            report_unloader.OnCancel -= this.Report_unloader_OnCancel;
                            var dataReader = new DataReadHelperReport(this.document_.Manager, (BELLERIA.BLL.Objects.RALDEVIK.Document)this.document_,
                                report_unloader.BaseReportJSONData, true);
                            // Receives the same informer so recalculation progress is shown in the
                            // already open form.
                            dataReader.RecalculateAllData(information, true);
                            formInformerClient.Close();
                        }
                    }
                    catch (Exception ex)
                    {
                        formInformerClient?.Close();
                        MessageBox.Show(IXRIFEN.Resources.IXRIFEN.Strings.Resource.ExcellError);
                        if (this.manager_ != null)
                        {
                            this.manager_.RegisterException(ex);
                        }
                    }
                    // Runs after both a successful import and a handled error, so the wait cursor
                    // does not remain.
                    Cursor.Current = oldCursor;
                }
            }
        }

        private void Report_unloader_OnCancel(object sender, EventArgumentString e)
        {
            // Shows the importer's cancellation text after a fixed Russian "Error:" prefix.
            System.Windows.Forms.MessageBox.Show("Ошибка: " + e.ValueInformation);
        }
    }
}
