/*
 * Log panel that shows the progress of a long operation reported through IMEIInformer events. It
 * has a multi-line log with the newest line on top, a one-line short message above it and a
 * progress bar below. InitForDo attaches the panel to one informer at a time, and UnsubscribeForDo
 * detaches it. Clear, AddLog and AddShortLog check InvokeRequired and re-run themselves on the
 * control's thread through Invoke, calling Application.DoEvents before and after each update.
 */
using System;
using System.Windows.Forms;

namespace IXRIFEN.GUI.Helper.Common
{    
    public class LogTextIMEIInformer : UserControl
    {
        private System.Windows.Forms.TextBox textBoxLog;
        private System.Windows.Forms.ProgressBar progressBarProcess;
        private System.Windows.Forms.TextBox textBoxShortLog;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;

        public System.Windows.Forms.TextBox TextBox
        {
            get
            {
                return textBoxLog;
            }
        }

        public System.Windows.Forms.ProgressBar ProgressBar
        {
            get
            {
                return progressBarProcess;
            }
        }

        /// <summary>
        /// The informer the panel is currently subscribed to, or null when there is none.
        /// </summary>
        private IMEIInformer Source { get; set; }

        /// <summary>
        /// Сообщение может быть ограничено
        /// </summary>
        public bool IsLimitOutput { get; set; } = false;

        /// <summary>
        /// Макимальная длина сообщени автоматом очищается
        /// </summary>
        public long LimitOutput { get; set; } = 64000;

        private System.ComponentModel.IContainer components = null;

        public LogTextIMEIInformer()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Подписать элемент на автодействия
        /// </summary>
        /// <param name="source"></param>
        public void InitForDo(IMEIInformer source)
        {
            // The short line stays hidden until the first short message arrives.
            textBoxShortLog.Visible = false;
            // Detaching the previous source first means that calling InitForDo twice, even with
            // the same informer, leaves only one set of handlers attached.
            UnsubscribeForDo();
            Source = source;

            progressBarProcess.Visible = true;

            Source.OnCancel += new EventHandler<EventArgumentString>(Source_OnCancel);
            Source.OnCounterSet += new EventHandler<EventArgumentInt>(Source_OnCounterSet);
            Source.OnCounterTick += new EventHandler<EventArgumentIntString>(Source_OnCounterTick);
            Source.OnDone += new EventHandler(Source_OnDone);
            Source.OnExtraInfo += new EventHandler<EventArgumentString>(Source_OnExtraInfo);
            Source.OnShortInfo += new EventHandler<EventArgumentString>(Source_OnShortInfo);

            // Removes text left from an earlier run.
            Clear();
        }
        /// <summary>
        /// Отписать элемент от изменений в процессе работы
        /// </summary>
        public void UnsubscribeForDo()
        {
            if (Source != null)
            {
                // Removal works with new delegate instances because delegates compare equal when
                // they name the same method on the same object.
                Source.OnCancel -= new EventHandler<EventArgumentString>(Source_OnCancel);
                Source.OnCounterSet -= new EventHandler<EventArgumentInt>(Source_OnCounterSet);
                Source.OnCounterTick -= new EventHandler<EventArgumentIntString>(Source_OnCounterTick);
                Source.OnDone -= new EventHandler(Source_OnDone);
                Source.OnExtraInfo -= new EventHandler<EventArgumentString>(Source_OnExtraInfo);
                Source.OnShortInfo -= new EventHandler<EventArgumentString>(Source_OnShortInfo);
                Source = null;
            }
        }
        private void Source_OnShortInfo(object sender, EventArgumentString e)
        {
            AddShortLog(e.ValueInformation);
        }

        private void Source_OnExtraInfo(object sender, EventArgumentString e)
        {
            AddLog(e.ValueInformation);
        }
        public void Clear()
        {
            if (InvokeRequired)
            {
                Application.DoEvents();
                Invoke(new ClearLog(Clear));
                Application.DoEvents();
            }
            else
            {
                Application.DoEvents();
                textBoxLog.Text = string.Empty;
                textBoxShortLog.Text = string.Empty;
                Application.DoEvents();
            }
        }
        private void Source_OnDone(object sender, EventArgs e)
        {
            // Completion hides the progress bar and logs the done message from the resources.
            progressBarProcess.Visible = false;
            AddLog(IXRIFEN.Resources.IXRIFEN.Strings.Resource.INFO_DONE);
        }

        private void Source_OnCounterTick(object sender, EventArgumentIntString e)
        {
            // Raising Maximum first keeps the Value assignment within range. With Maximum at 100,
            // a tick of 120 sets both Maximum and Value to 120.
            if (e.Value > progressBarProcess.Maximum)
            {
                progressBarProcess.Maximum = e.Value;
            }
            progressBarProcess.Value = e.Value;
            // DoEvents and Refresh redraw the bar while the operation keeps the thread busy.
            Application.DoEvents();
            progressBarProcess.Refresh();
            AddLog(e.ValueInformation);
        }

        private void Source_OnCounterSet(object sender, EventArgumentInt e)
        {
            progressBarProcess.Visible = true;
            // Only the maximum is set here, and the current Value is left as it was.
            progressBarProcess.Maximum = e.Value;
        }

        private void Source_OnCancel(object sender, EventArgumentString e)
        {
            // Cancelling hides the progress bar and logs the cancel message from the resources.
            progressBarProcess.Visible = false;
            AddLog(IXRIFEN.Resources.IXRIFEN.Strings.Resource.INFO_CANCEL);
        }
        private delegate void ClearLog();
        public void AddLog(string message)
        {
            if (InvokeRequired)
            {
                Application.DoEvents();
                 Invoke(new UpdateAddLog(AddLog), new object[] { message });
                 Application.DoEvents();
            }
            else
            {
                Application.DoEvents();
                if (IsLimitOutput)
                {
                    // Trimming is all or nothing. Once the text is longer than LimitOutput, 64000
                    // by default, the whole log is emptied before the new message is added.
                    if (textBoxLog.Text.Length > LimitOutput) textBoxLog.Text = string.Empty;
                }
                // Messages are added at the top, so with "B" above "A", adding "C" puts "C" on the
                // first line.
                textBoxLog.Text = message + Environment.NewLine + textBoxLog.Text;
                Application.DoEvents();
            }
        }

        public void AddShortLog(string message)
        {
            if (InvokeRequired)
            {
                Application.DoEvents();
                Invoke(new UpdateAddShortLog(AddShortLog), new object[] { message });
                Application.DoEvents();
            }
            else
            {
                Application.DoEvents();
                if (!textBoxShortLog.Visible) textBoxShortLog.Visible = true;
                // Each short message replaces the previous one and makes the line visible.
                textBoxShortLog.Text = message;
                Application.DoEvents();
            }
        }
        /// <summary>
        /// Delegate types that carry AddLog and AddShortLog through Invoke to the control's thread.
        /// </summary>
        private delegate void UpdateAddLog(string value);
        private delegate void UpdateAddShortLog(string value);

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
            this.textBoxLog = new System.Windows.Forms.TextBox();
            this.progressBarProcess = new System.Windows.Forms.ProgressBar();
            this.textBoxShortLog = new System.Windows.Forms.TextBox();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.SuspendLayout();
            // 
            // textBoxLog
            // 
            this.textBoxLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxLog.Location = new System.Drawing.Point(0, 20);
            this.textBoxLog.Multiline = true;
            this.textBoxLog.Name = "textBoxLog";
            this.textBoxLog.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBoxLog.Size = new System.Drawing.Size(764, 253);
            this.textBoxLog.TabIndex = 0;
            // 
            // progressBarProcess
            // 
            this.progressBarProcess.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.progressBarProcess.Location = new System.Drawing.Point(0, 273);
            this.progressBarProcess.Name = "progressBarProcess";
            this.progressBarProcess.Size = new System.Drawing.Size(764, 23);
            this.progressBarProcess.TabIndex = 1;
            this.progressBarProcess.Visible = false;
            // 
            // textBoxShortLog
            // 
            this.textBoxShortLog.Dock = System.Windows.Forms.DockStyle.Top;
            this.textBoxShortLog.Location = new System.Drawing.Point(0, 0);
            this.textBoxShortLog.Name = "textBoxShortLog";
            this.textBoxShortLog.Size = new System.Drawing.Size(764, 20);
            this.textBoxShortLog.TabIndex = 2;
            this.textBoxShortLog.Visible = false;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(61, 4);
            // 
            // LogTextIMEIInformer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.textBoxLog);
            this.Controls.Add(this.textBoxShortLog);
            this.Controls.Add(this.progressBarProcess);
            this.Name = "LogTextIMEIInformer";
            this.Size = new System.Drawing.Size(764, 296);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
