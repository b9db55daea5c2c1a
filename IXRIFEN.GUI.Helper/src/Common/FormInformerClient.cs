/*
 * Shows a progress window driven by an IMEIInformer. It subscribes to the informer's events, moves
 * a progress bar, and keeps a log with the newest entry first. Init must be called before the form
 * is shown; otherwise Load finds no client and closes the form. When the informer reports done,
 * the bar fills and the form either closes or shows its close button, depending on CloseOnEnd.
 * Event handlers are detached when the close button is pressed or the form closes.
 */
using System;
using System.Windows.Forms;

namespace IXRIFEN.GUI.Helper.Common
{
    public class FormInformerClient : Form
    {
        private ProgressBar progressBarInfo;
        private TextBox textBoxLog;
        private Button button1;
        private System.Windows.Forms.Timer timer1;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Read only inside Init, so it must be set before Init is called.
        /// </summary>
        public Boolean ShowProgress { get; set; } = true;

        /// <summary>
        /// Read when OnDone fires, so it can still be changed while work is running.
        /// </summary>
        public Boolean CloseOnEnd { get; set; } = true;


        protected IMEIInformer Client = null;

        public FormInformerClient()
        {
            InitializeComponent();
            if (!DesignMode)
                this.Icon = IXRIFEN.Resources.IXRIFEN.ICONS.Resource.CellRuleControlEdit_ico;
        }

        public void Init(IMEIInformer info_class
                            , String Caption)
        {
            this.Text = Caption;

            // Maximum of 1 is a placeholder until OnCounterSet supplies the real total.
            progressBarInfo.Maximum = 1;
            progressBarInfo.Value = 0;
            progressBarInfo.Visible = this.ShowProgress;

            this.Client = info_class;
            this.Client.OnCancel += Client_OnCancel;
            this.Client.OnCounterSet += Client_OnCounterSet;
            this.Client.OnCounterTick += Client_OnCounterTick;
            this.Client.OnDone += Client_OnDone;
            this.Client.OnExtraInfo += Client_OnExtraInfo;
            Application.DoEvents();
            // The timer fires once, after the default 100 ms interval, to pump pending messages,
            // and then disables itself.
            timer1.Enabled = true;

        }

        private void Client_OnExtraInfo(object sender, EventArgumentString e)
        {
            AddLog(e.ValueInformation);
        }

        private void Client_OnDone(object sender, EventArgs e)
        {
            progressBarInfo.Value = progressBarInfo.Maximum;
            Application.DoEvents();
            // Keeps the full bar visible for half a second before the window closes.
            System.Threading.Thread.Sleep(500);
            if (CloseOnEnd)
                Close();
            else
            {
                this.button1.Enabled = true;
                this.button1.Visible = true;
            }
        }

        private void Client_OnCounterTick(object sender, EventArgumentIntString e)
        {
            // Raises Maximum when a tick exceeds it, because setting Value above Maximum throws.
            // For example, with Maximum 10, a tick of 12 gives Maximum 12 and Value 12.
            if (progressBarInfo.Maximum < e.Value)
                progressBarInfo.Maximum = e.Value;
            progressBarInfo.Value = e.Value;
            Application.DoEvents();
            if (!String.IsNullOrWhiteSpace(e.ValueInformation))
                AddLog(e.ValueInformation);
            Application.DoEvents();
        }

        private void Client_OnCounterSet(object sender, EventArgumentInt e)
        {
            progressBarInfo.Maximum = e.Value;
            Application.DoEvents();
        }

        private void Client_OnCancel(object sender, EventArgumentString e)
        {
            AddLog(e.ValueInformation);
            // A cancel leaves the form open and shows the close button so the user can dismiss it.
            button1.Visible = true;
        }

        private delegate void UpdateAddLog(String value);
        /// <summary>
        /// Prepends each message so the newest line is on top. Once the text passes 30000
        /// characters, it is cleared before the new message is added.
        /// </summary>
        public void AddLog(String message)
        {
            if (this.InvokeRequired)
            {
                Application.DoEvents();
                // Re-enters AddLog on the UI thread, where the else branch does the update.
                this.Invoke(new UpdateAddLog(AddLog), new Object[] { message });
                Application.DoEvents();
            }
            else
            {
                Application.DoEvents();
                if (textBoxLog.Text.Length > 30000)
                    textBoxLog.Text = String.Empty;
                textBoxLog.Text = message + Environment.NewLine + textBoxLog.Text;
                Application.DoEvents();
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            CleanResources();
            this.Close();
        }

        /// <summary>
        /// Runs from both the close button and FormClosed; clearing Client makes the second call do
        /// nothing.
        /// </summary>
        private void CleanResources()
        {
            if (Client != null)
            {
                this.Client.OnCancel -= Client_OnCancel;
                this.Client.OnCounterSet -= Client_OnCounterSet;
                this.Client.OnCounterTick -= Client_OnCounterTick;
                this.Client.OnDone -= Client_OnDone;
                this.Client = null;
            }
        }

        private void FormInformerClient_FormClosed(object sender, FormClosedEventArgs e)
        {
            CleanResources();
        }

        private void FormInformerClient_Load(object sender, EventArgs e)
        {

            // Client is null when Init was never called, so there is nothing to report.
            if (Client == null)
            {
                this.Close();
            }
        }

        private void FormInformerClient_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            Application.DoEvents();
            timer1.Enabled = false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.progressBarInfo = new ProgressBar();
            this.textBoxLog = new TextBox();
            this.button1 = new Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // progressBarInfo
            // 
            this.progressBarInfo.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.progressBarInfo.Location = new System.Drawing.Point(14, 10);
            this.progressBarInfo.Margin = new Padding(4, 3, 4, 3);
            this.progressBarInfo.Name = "progressBarInfo";
            this.progressBarInfo.Size = new System.Drawing.Size(1382, 27);
            this.progressBarInfo.TabIndex = 5;
            // 
            // textBoxLog
            // 
            this.textBoxLog.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.textBoxLog.Location = new System.Drawing.Point(14, 44);
            this.textBoxLog.Margin = new Padding(4, 3, 4, 3);
            this.textBoxLog.Multiline = true;
            this.textBoxLog.Name = "textBoxLog";
            this.textBoxLog.ScrollBars = ScrollBars.Both;
            this.textBoxLog.Size = new System.Drawing.Size(1382, 486);
            this.textBoxLog.TabIndex = 4;
            // 
            // button1
            // 
            this.button1.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.button1.DialogResult = DialogResult.Cancel;
            this.button1.Location = new System.Drawing.Point(1298, 541);
            this.button1.Margin = new Padding(4, 3, 4, 3);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(98, 27);
            this.button1.TabIndex = 6;
            this.button1.Text = "Закрыть";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // timer1
            // 
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            // 
            // FormInformerClient
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.button1;
            this.ClientSize = new System.Drawing.Size(1410, 573);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.progressBarInfo);
            this.Controls.Add(this.textBoxLog);
            this.Margin = new Padding(4, 3, 4, 3);
            this.Name = "FormInformerClient";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "FormInformerClient";
            this.TopMost = true;
            this.FormClosing += new FormClosingEventHandler(this.FormInformerClient_FormClosing);
            this.FormClosed += new FormClosedEventHandler(this.FormInformerClient_FormClosed);
            this.Load += new EventHandler(this.FormInformerClient_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
