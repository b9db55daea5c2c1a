/*
 * Shows a progress window driven by the events of an IMEIInformer. OnCounterSet sets the bar's
 * range, each OnCounterTick moves the bar and shows its message, OnDone closes the window after a
 * short pause, and OnCancel shows the message in a box before closing. The handlers call
 * Application.DoEvents, so the window repaints even while the caller's work keeps the same thread
 * busy.
 */
using System;
using System.Windows.Forms;
using BELLERIA.BLL;

namespace IXRIFEN.Report.NewSummary
{
    public partial class ReportCreateInformer : Form
    {
		/// <summary>
		/// When false, ticks update only the current-step box and the log stays empty.
		/// </summary>
		public bool ShowDetails { get; set; } = true;
		
        public ReportCreateInformer(IMEIInformer informer)
        {
            InitializeComponent();
            informer.OnCancel += informer_OnCancel;
            informer.OnCounterSet += informer_OnCounterSet;
            informer.OnCounterTick += informer_OnCounterTick;
            informer.OnDone += informer_OnDone;
            // Keeps the window above the dialogs and forms the caller is working with.
            TopMost = true;
        }

        private void informer_OnCancel(object sender, EventArgumentString e)
        {
            MessageBox.Show(e.ValueInformation);
            Close();
        }

        void informer_OnDone(object sender, EventArgs e)
        {
			 // The half-second pause leaves the final message readable before the window closes.
			 System.Threading.Thread.Sleep(500);
             Close();
        }

        void informer_OnCounterTick(object sender, EventArgumentIntString e)
        {
			// The maximum grows to fit an out-of-range tick, and low values are clamped. With
			// Minimum 1, a tick of 0 sets the value to 1.
			if (e.Value > progressBarInfo.Maximum)
				progressBarInfo.Maximum = e.Value;
            progressBarInfo.Value = e.Value > progressBarInfo.Minimum ? e.Value : progressBarInfo.Minimum;
            UpdateCurrent(e.ValueInformation);
			if (ShowDetails)
				AddLog(e.ValueInformation);
        }

        void UpdateCurrent(string message)
        {
            Application.DoEvents(); 
            Application.DoEvents();
            textBoxCurrent.Text = message;
            Application.DoEvents(); 
            Application.DoEvents();
        }

        void AddLog(string message)
        {
            Application.DoEvents(); 
            Application.DoEvents();
            // Each new message is placed above the older ones, so the newest line is at the top.
            textBoxLog.Text = message + Environment.NewLine + textBoxLog.Text;
            Application.DoEvents(); 
            Application.DoEvents();
        }

        void informer_OnCounterSet(object sender, EventArgumentInt e)
        {
            // The range runs from 1, so a count of 10 maps ticks 1 to 10 onto the full bar.
            progressBarInfo.Minimum = 1;
            progressBarInfo.Maximum = e.Value;
        }
    }
}
