/*
 * Loads calculation methods from an Excel file chosen in fileSelect1 into the rule document
 * through ControleLoader, and writes progress to textBoxLog. The calling action sets
 * report_template_, report_rule_, Manager and GUIManager before it shows the form. buttonDo_Click
 * checks the file and the documents and takes both documents out of read-only. It can clear the
 * old calculations, then builds a new ControleLoader from the check box settings, subscribes to
 * its events and starts the load. All output goes through AddLog, which puts the newest line on
 * top.
 */
using System;
using System.IO;
using System.Security.Policy;
using System.Windows.Forms;
using BELLERIA.BLL;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Objects;
using BELLERIA.GUI.Win;
using IXRIFEN.Report.Helper;
using IXRIFEN.Resources.IXRIFEN.GUI.Action.ControlesLoader;
using PRIVONEX = BELLERIA.BLL.Objects.PRIVONEX;
using BRARELOR = BELLERIA.BLL.Objects.BRARELOR;

namespace IXRIFEN.GUI.Action.ControlesLoader
{
    public partial class FormCalculateMethodicsLoader : Form
    {
        /// <summary>
        /// These are public so that the action can fill them in. buttonDo_Click does nothing if
        /// either document is null.
        /// </summary>
        public PRIVONEX.Document report_template_ = null;
        public BRARELOR.Document report_rule_ = null;
        public IDocumentManager Manager = null;
        public IGUIManager GUIManager = null;

        /// <summary>
        /// A new instance is created on each click, and the three handlers are attached to that
        /// instance.
        /// </summary>
        private ControleLoader ControleLoader = null;

        public FormCalculateMethodicsLoader()
        {
            InitializeComponent();
        }

        private void FormCalculateMethodicsLoader_Load(object sender, EventArgs e)
        {
            // This filter string limits the file dialog to .xls, .xlsx and .xlsm files.
            fileSelect1.Extention = "Excel Files|*.xls;*.xlsx;*.xlsm";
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

        private delegate void UpdateAddLog(string value);
        /// <summary>
        /// A call from another thread is passed to the UI thread with Invoke, which waits for it to
        /// finish. The message is added before the old text, so logging "A" and then "B" gives "B",
        /// a newline, then "A". DoEvents lets the text box repaint while the load runs.
        /// </summary>
        void AddLog(string message)
        {
            if (this.InvokeRequired)
            {
                Application.DoEvents();
                UpdateAddLog d = new UpdateAddLog(AddLog);
                this.Invoke(d, new object[] { message });
                Application.DoEvents();
            }
            else
            {
                Application.DoEvents();
                textBoxLog.Text = message + Environment.NewLine + textBoxLog.Text;
                Application.DoEvents();
            }
        }

        private void buttonDo_Click(object sender, EventArgs e)
        {
            // A missing or empty path ends the click with no message.
            if (!File.Exists(fileSelect1.FilePath))
            {
                return;
            }

            if (report_template_ == null || report_rule_ == null)
            {
                return;
            }

            // Setting ReadOnly to false is only a request. Reading it back shows whether it
            // worked, and if the document is still read-only a message is shown and the form
            // closes.
            if (report_template_.ReadOnly == true)
            {
                report_template_.ReadOnly = false;
                if (report_template_.ReadOnly == true)
                {
                    MessageBox.Show("Документ шаблона - заблокирован!");
                    this.Close();
                    return;
                }
            }
            if (report_rule_.ReadOnly == true)
            {
                report_rule_.ReadOnly = false;
                if (report_rule_.ReadOnly == true)
                {
                    MessageBox.Show("Документ правил - заблокирован!");
                    this.Close();
                    return;
                }
            }

            // Existing calculation rows are removed before the load. The box is checked by
            // default.
            if (this.checkBoxDeleteOther.Checked)
            {
                report_rule_.IXRIFEN_RULE_CALCULATIONSCollection.RemoveAll();
            }

            // The button is disabled so the load cannot start twice, and it is enabled again at
            // the end of this handler.
            buttonDo.Enabled = false;

            ControleLoader = new ControleLoader(report_template_, report_rule_, fileSelect1.FilePath);

            ControleLoader.Manager = Manager;
            ControleLoader.GUIManager = GUIManager;

            // The three check boxes become loader options: IgnoreErrors, AutoProposedObjects and
            // ShoeResultsFormulas.
            ControleLoader.IgnoreErrors = checkBoxIgnoreErrors.Checked;
            ControleLoader.AutoProposedObjects = checkBoxAutoTables.Checked;
            ControleLoader.ShoeResultsFormulas = checkBoxShowResults.Checked;

            ControleLoader.OnDone += ControleLoader_OnDone;
            ControleLoader.OnCounterTick += ControleLoader_OnCounterTick;
            ControleLoader.OnCancel += ControleLoader_OnCancel;

            ControleLoader.LoadCalculateMethodics(true);

            // Failed_Formulas is read right after the load call returns, and each entry is logged
            // under a header line.
            if (ControleLoader.Failed_Formulas.Count > 0)
            {
                AddLog("Ошибки в обработке контролей:");
                foreach (string ff in ControleLoader.Failed_Formulas)
                {
                    AddLog(ff);
                }
            }
            this.AddLog("Завершено.");

            buttonDo.Enabled = true;
        }
    }
}
