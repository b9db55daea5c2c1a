/*
 * Loads controls from a chosen Excel file into a rules document and shows progress in a log box.
 * The caller assigns the template and rules documents and the managers; a click on the load button
 * then unlocks both documents, optionally clears the rules' existing controls and hands the form's
 * options to a ControleLoader. The loader reports back through events, and every event, plus the
 * list of failed formulas, ends up in AddLog.
 */
using System;
using System.Windows.Forms;
using IXRIFEN.GUI.Action.ControlesLoader;
using BELLERIA.BLL.Objects.BRARELOR;
using BELLERIA.BLL.Objects.PRIVONEX;
using IXRIFEN.Report.Helper;
using Document = BELLERIA.BLL.Objects.BRARELOR.Document;

namespace IXRIFEN.GUI.Action.ControlesLoader
{
    public partial class FormReportControlsLoader : Form
    {
        private delegate void UpdateAddLog(string value);

        /// <summary>
        /// Public and null until the caller sets them; while either document is null, the load
        /// button does nothing.
        /// </summary>
        public BELLERIA.BLL.Objects.PRIVONEX.Document report_template_ = null;
        public BELLERIA.BLL.Objects.BRARELOR.Document report_rule_ = null;
        public BELLERIA.BLL.IDocumentManager Manager = null;
        public BELLERIA.GUI.Win.IGUIManager GUIManager = null;

        /// <summary>
        /// Starts as Regional, matching the combo box index 1 chosen in the constructor.
        /// </summary>
        private enumIXRIFEN_CONTROLES_TYPE controle_type = enumIXRIFEN_CONTROLES_TYPE.Regional;
        private IXRIFEN.Report.Helper.ControleLoader ControleLoader = null;

        public FormReportControlsLoader()
        {
            InitializeComponent();
            this.fileSelect1.Extention = "Excel Files|*.xls;*.xlsx;*.xlsm";
            this.comboBoxType.SelectedIndex = 1;
        }

        private void buttonDo_Click(object sender, EventArgs e)
        {
            // Both checks return silently, without any message to the user.
            if (!System.IO.File.Exists(this.fileSelect1.FilePath)) return;
            if (this.report_template_ == null || this.report_rule_ == null) return;

            // Setting ReadOnly to false may not take effect, so the value is read again; if it is
            // still true, the form closes without loading.
            if (this.report_template_.ReadOnly)
            {
                this.report_template_.ReadOnly = false;
                if (this.report_template_.ReadOnly)
                {
                    MessageBox.Show("Документ шаблона - заблокирован!");
                    this.Close();
                    return;
                }
            }

            if (this.report_rule_.ReadOnly)
            {
                this.report_rule_.ReadOnly = false;
                if (this.report_rule_.ReadOnly)
                {
                    MessageBox.Show("Документ правил - заблокирован!");
                    this.Close();
                    return;
                }
            }

            // Index 0 is "Федеральный" and maps to Federal; any other index, including the default 1
            // set in the constructor, maps to Regional.
            if (this.comboBoxType.SelectedIndex == 0)
                this.controle_type = enumIXRIFEN_CONTROLES_TYPE.Federal;
            else
                this.controle_type = enumIXRIFEN_CONTROLES_TYPE.Regional;

            // The controls are removed before the loader is built, so they are gone before any row
            // of the file is read.
            if (this.checkBoxDeleteOther.Checked)
            {
                this.report_rule_.RALDEVIK_CONTROLSCollection.RemoveAll();
            }

            buttonDo.Enabled = false;

            // A new loader is built on every click, so the handlers attached below belong only to
            // this run.
            this.ControleLoader = new ControleLoader(report_template_, report_rule_, this.fileSelect1.FilePath);
            this.ControleLoader.Manager = this.Manager;
            this.ControleLoader.GUIManager = this.GUIManager;
            this.ControleLoader.ControlesType = this.controle_type;
            this.ControleLoader.IgnoreErrors = this.checkBoxIgnoreErrors.Checked;
            this.ControleLoader.AutoProposedObjects = this.checkBoxAutoTables.Checked;
            this.ControleLoader.ShoeResultsFormulas = this.checkBoxShowResults.Checked;
            this.ControleLoader.OnDone += new EventHandler(ControleLoader_OnDone);
            this.ControleLoader.OnCounterTick += new EventHandler<EventArgumentIntString>(ControleLoader_OnCounterTick);
            this.ControleLoader.OnCancel += new EventHandler<EventArgumentString>(ControleLoader_OnCancel);
            this.ControleLoader.TryUseRowsNames = this.checkBoxTryUseRowsNames.Checked;
            this.ControleLoader.UseControlesSubject = this.checkBoxUseSubject.Checked;
            // The call runs on the UI thread, and Failed_Formulas is read only after it returns.
            this.ControleLoader.LoadControles(true);

            if (this.ControleLoader.Failed_Formulas.Count>0)
            {
                this.AddLog("Ошибки в обработке контролей:");
                foreach(string f in this.ControleLoader.Failed_Formulas)
                {
                    this.AddLog(f);
                }
            }

            this.AddLog("Завершено.");
            buttonDo.Enabled = true;
        }

        private void ControleLoader_OnCancel(object sender, EventArgumentString e)
        {
            AddLog(e.ValueInformation);
        }

        private void ControleLoader_OnCounterTick(object sender, EventArgumentIntString e)
        {
            AddLog(e.ValueInformation);
        }

        private void ControleLoader_OnDone(object sender, EventArgs e)
        {
            AddLog("Загружено!");
        }

        /// <summary>
        /// Off the UI thread, the message is marshalled back through Invoke with the UpdateAddLog
        /// delegate. On the UI thread it is put in front of the existing text, so the newest line
        /// is on top: logging "A" and then "B" gives "B", a newline, "A". The DoEvents calls let
        /// the text box repaint while a synchronous load keeps the UI thread busy.
        /// </summary>
        private void AddLog(string message)
        {
            if (this.InvokeRequired)
            {
                Application.DoEvents();
                this.Invoke(new UpdateAddLog(AddLog), new object[] { message });
                Application.DoEvents();
            }
            else
            {
                Application.DoEvents();
                this.textBoxLog.Text = message + Environment.NewLine + this.textBoxLog.Text;
                Application.DoEvents();
            }
        }
    }
}
