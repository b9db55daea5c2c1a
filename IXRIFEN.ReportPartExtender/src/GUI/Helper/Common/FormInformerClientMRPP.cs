/*
 * Shows the progress and log of an operation reported by an IMEIInformer through its events. Init
 * must run before the form is shown: it stores the informer and subscribes, and the Load handler
 * closes the form at once if no informer was set. OnCounterSet sets the bar's range, OnCounterTick
 * advances it and adds a log line, and OnCancel logs a message and reveals the close button.
 * OnDone fills the bar, pauses half a second and closes. Handlers are detached in CleanResources,
 * which runs both from the close button and after the form closes.
 */
using IXRIFEN.Resources.IXRIFEN.ICONS;
using System;
using System.Windows.Forms;

namespace IXRIFEN.GUI.Helper.Common
{
    public partial class FormInformerClientMRPP : Form
    {
        protected IMEIInformer Client = null;

        public FormInformerClientMRPP()
        {
            InitializeComponent();
            if (!DesignMode)
            {
                this.Icon = Resource.CellRuleControlEdit_ico;
            }
        }

        public void Init(IMEIInformer info_class, string Caption)
        {
            this.Text = Caption;
            // A range of 0..1 keeps the bar empty until OnCounterSet supplies the real count.
            progressBarInfo.Maximum = 1;
            progressBarInfo.Value = 0;
            Client = info_class;
            Client.OnCancel += Client_OnCancel;
            Client.OnCounterSet += Client_OnCounterSet;
            Client.OnCounterTick += Client_OnCounterTick;
            Client.OnDone += Client_OnDone;
            Application.DoEvents();

            timer1.Enabled = true;
        }

        private void Client_OnDone(object sender, EventArgs e)
        {
            progressBarInfo.Value = progressBarInfo.Maximum;
            Application.DoEvents();
            System.Threading.Thread.Sleep(500);
            Close();
        }

        private void Client_OnCounterTick(object sender, EventArgumentIntString e)
        {
            // Maximum grows to fit a tick beyond it, because a ProgressBar rejects a Value above
            // Maximum; for example, Maximum 10 and tick 12 make Maximum 12.
            if (progressBarInfo.Maximum < e.Value) progressBarInfo.Maximum = e.Value;
            progressBarInfo.Value = e.Value;
            Application.DoEvents();

            AddLog(e.ValueInformation);
            Application.DoEvents();
        }

        private void Client_OnCounterSet(object sender, EventArgumentInt e)
        {
            progressBarInfo.Maximum = e.Value;
            Application.DoEvents();
        }

        /// <summary>
        /// The close button starts hidden, so cancellation is the only event that reveals it.
        /// </summary>
        private void Client_OnCancel(object sender, EventArgumentString e)
        {
            AddLog(e.ValueInformation);
            button1.Visible = true;
        }

        private delegate void UpdateAddLog(string value);

        /// <summary>
        /// Calls from another thread are re-run on the UI thread through Invoke, which then takes
        /// the else branch.
        /// </summary>
        public void AddLog(string message)
        {
            if (this.InvokeRequired)
            {
                Application.DoEvents();
                Invoke(new UpdateAddLog(AddLog), new object[] { message });
                Application.DoEvents();
            }
            else
            {
                    Application.DoEvents();
                    // New lines are prepended, so the newest is on top; once the text passes 30000
                    // characters it is cleared before the next line is added.
                    if (textBoxLog.Text.Length > 30000) textBoxLog.Text = String.Empty;
                    textBoxLog.Text = message + Environment.NewLine + textBoxLog.Text;
                    Application.DoEvents();
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            CleanResources();
            Close();
        }

        /// <summary>
        /// The null check makes a second call harmless, which matters because a button click both
        /// calls this and closes the form, triggering it again.
        /// </summary>
        private void CleanResources()
        {
            if (Client != null)
            {
                Client.OnCancel -= Client_OnCancel;
                Client.OnCounterSet -= Client_OnCounterSet;
                Client.OnCounterTick -= Client_OnCounterTick;
                Client.OnDone -= Client_OnDone;
                Client = null;
            }
        }

        private void FormInformerClient_FormClosed(object sender, FormClosedEventArgs e)
        {
            CleanResources();
        }

        private void FormInformerClient_Load(object sender, EventArgs e)
        {
            if (Client == null)
            {
                Close();
            }
        }

        private void FormInformerClient_FormClosing(object sender, FormClosingEventArgs e)
        {
            
        }

        /// <summary>
        /// The timer fires once, pumps pending messages and then disables itself.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            Application.DoEvents();
            timer1.Enabled = false;
        }
    }
}
