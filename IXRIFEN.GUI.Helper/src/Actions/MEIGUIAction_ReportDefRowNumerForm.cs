/*
 * Modal form that renumbers report tables with ReportTableRenumbering. It handles either the
 * single table in report_table or every table of every piece in report_template, and reports
 * progress on two bars and a log that shows the newest message first. The work runs on the UI
 * thread inside the button handler, and Application.DoEvents keeps the window repainting. With
 * AutoStart, Load enables a one-second timer whose first tick runs that same handler, which closes
 * the form three seconds after finishing.
 */
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Objects.PRIVONEX;
using IXRIFEN.Report.Helper;
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace IXRIFEN.GUI.Helper.Actions
{
    public partial class MEIGUIAction_ReportDefRowNumerForm : Form
    {

        /// <summary>
        /// Receives every log message, before it is written to the text box.
        /// </summary>
        public event EventHandler<string> OnInfo; 
        /// <summary>
        /// Set by the caller before showing; when report_table is also set, the single table is
        /// used and the template is ignored.
        /// </summary>
        public BELLERIA.BLL.Objects.PRIVONEX.Document report_template = null;
        public BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE report_table = null;
        /// <summary>
        /// When true and a table or template is set, the run starts without a click and the form
        /// closes itself afterwards.
        /// </summary>
        public bool AutoStart = false;
        public MEIGUIAction_ReportDefRowNumerForm()
        {
            InitializeComponent();
            if (!DesignMode)
            {
                label1.Text = Resources.IXRIFEN.GUI.Helper.Actions.Resource.MEIGUIAction_ReportDefRowNumer_INFO;
                Icon = Resources.IXRIFEN.GUI.Helper.Actions.Resource.MEIGUIAction_ReportDefRowNumer_ICO;
            }
        }

        private void buttonDo_Click(object sender, EventArgs e)
        {
            // The single-table branch has nothing to iterate, so the bars get fixed values: pieces
            // 0 of 1 and tables 1 of 2.
            if (report_table != null)
            {
                this.buttonDo.Enabled = false;
                progressBarPieces.Maximum = 1;
                progressBarPieces.Value = 0;
                Application.DoEvents();
                progressBarTables.Maximum = 2;
                progressBarTables.Value = 1;
                Application.DoEvents();
                // Handlers are attached only around RenumberTable and removed after it returns, so
                // the renumbering object keeps no handler pointing back at this form.
                ReportTableRenumbering renumbering = new ReportTableRenumbering();
                renumbering.OnCancel += Table_renumbering_OnCancel;
                renumbering.OnCounterSet += Table_renumbering_OnCounterSet;
                renumbering.OnCounterTick += Table_renumbering_OnCounterTick;
                renumbering.OnDone += Table_renumbering_OnDone;
                renumbering.RenumberTable(report_table);
                renumbering.OnCancel -= Table_renumbering_OnCancel;
                renumbering.OnCounterSet -= Table_renumbering_OnCounterSet;
                renumbering.OnCounterTick -= Table_renumbering_OnCounterTick;
                renumbering.OnDone -= Table_renumbering_OnDone;
                progressBarPieces.Value = progressBarPieces.Maximum;
                progressBarTables.Value = progressBarTables.Maximum;
                AddLog("Завершено.");
            }
            else
            {
                this.buttonDo.Enabled = false;
                // Maxima are count + 1 because each bar is incremented before its item; e.g. 3
                // pieces give Maximum 4, values 1, 2, 3 in the loop, then 4 after it.
                progressBarPieces.Maximum = report_template.RALDEVIK_PIECECollection.UnfilteredCount + 1;
                progressBarPieces.Value = 0;
                foreach (RALDEVIK_PIECE pieces in report_template.RALDEVIK_PIECECollection.UnfilteredRows)
                {
                    progressBarPieces.Value++;
                    Application.DoEvents();
                    progressBarTables.Maximum = pieces.LORRANIA_REPORT_TABLECollection.UnfilteredCount + 1;
                    progressBarTables.Value = 0;
                    foreach (LORRANIA_REPORT_TABLE lorraniaReportTable in pieces.LORRANIA_REPORT_TABLECollection.UnfilteredRows)
                    {
                        progressBarTables.Value++;
                        Application.DoEvents();
                        // A fresh renumbering object per table, wired the same way as in the
                        // single-table branch.
                        ReportTableRenumbering renumbering = new ReportTableRenumbering();
                        renumbering.OnCancel += Table_renumbering_OnCancel;
                        renumbering.OnCounterSet += Table_renumbering_OnCounterSet;
                        renumbering.OnCounterTick += Table_renumbering_OnCounterTick;
                        renumbering.OnDone += Table_renumbering_OnDone;
                        renumbering.RenumberTable(lorraniaReportTable);
                        renumbering.OnCancel -= Table_renumbering_OnCancel;
                        renumbering.OnCounterSet -= Table_renumbering_OnCounterSet;
                        renumbering.OnCounterTick -= Table_renumbering_OnCounterTick;
                        renumbering.OnDone -= Table_renumbering_OnDone;
                    }
                }
                progressBarPieces.Value = progressBarPieces.Maximum;
                progressBarTables.Value = progressBarTables.Maximum;
                AddLog("Завершено.");
            }

            

            // Sleep blocks the UI thread for three seconds so the final log stays visible before
            // the form closes itself.
            if(AutoStart)
            {
                System.Threading.Thread.Sleep(3000);
                this.Close();
            }
        }
        private delegate void UpdateAddLog(string value);
        /// <summary>
        /// Prepends the message, so the newest line is on top; a call from a non-UI thread
        /// re-enters itself through Invoke so the text box is only touched on its own thread.
        /// </summary>
        private void AddLog(string message)
        {
            if (OnInfo != null)
                OnInfo(this, message);
            if(this.InvokeRequired)
            {
                Application.DoEvents();
                Invoke(new UpdateAddLog(AddLog), new object[] { message });
                Application.DoEvents();
            }
            else
            {
                Application.DoEvents();
                textBoxLog.Text = message + Environment.NewLine + textBoxLog.Text;
                Application.DoEvents();
            }
        }

        private void Table_renumbering_OnDone(object sender, EventArgs e)
        {
            AddLog("Завершено.");
        }

        private void Table_renumbering_OnCounterTick(object sender, EventArgumentIntString e)
        {
            AddLog(e.ValueInformation);
        }

        /// <summary>
        /// Counter totals are ignored; the bars are driven only by the loops in buttonDo_Click.
        /// </summary>
        private void Table_renumbering_OnCounterSet(object sender, EventArgumentInt e)
        {
            
        }

        private void Table_renumbering_OnCancel(object sender, EventArgumentString e)
        {
            AddLog(e.ValueInformation);
        }

        private void MEIGUIAction_ReportDefRowNumerForm_Load(object sender, EventArgs e)
        {
            // With neither a template nor a table there is nothing to renumber, so the button
            // stays disabled and AutoStart is ignored.
            if(report_template == null && report_table == null)
            {
                buttonDo.Enabled = false;
            }
            else
            {
                if(AutoStart)
                {
                    timerAutoCreate.Enabled = true;
                }
            }
        }

        private void timerAutoCreate_Tick(object sender, EventArgs e)
        {
            // The timer is switched off before the run, so the automatic start happens once.
            timerAutoCreate.Enabled = false;
            buttonDo.Enabled = false;
            Application.DoEvents();
            buttonDo_Click(this, EventArgs.Empty);
        }
    }
}
