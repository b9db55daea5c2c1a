/*
 * A tool-window splash form is driven through static members that share one instance, splashForm_.
 * ShowSplashScreen and CloseSplashScreen only switch the current cursor between wait and arrow.
 * ShowForm starts a timer of LifeTime seconds whose tick calls CloseSplashScreen, then builds the
 * form, places it and shows it. SetTop, SetWidth and ShowFormSafe re-run on the form's own thread
 * through Invoke when called from another thread.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BELLERIA.GUI.Win.Common
{
    public class SplashForm : Form
    {
        /// <summary>
        /// Shared by all static helpers and null until ShowForm builds it, so ShowFormSafe checks
        /// it first.
        /// </summary>
        private static SplashForm splashForm_;
        protected static Timer timer1;
        private static int top_ = 0;
        private static int left_ = 0;
        /// <summary>
        /// Seconds, not milliseconds: the default of 10 becomes a timer interval of 10000.
        /// </summary>
        public static int LifeTime = 10;
        private IContainer components = null;
        public PictureBox pictureBox1;
        private PictureBox pictureBox2;
        public static void ShowSplashScreen(int Top, int Left)
        {
            Cursor.Current = Cursors.WaitCursor;
        }

        private static void ShowForm()
        {
            timer1 = new Timer();
            timer1.Interval = LifeTime * 1000;
            timer1.Tick += timer1_Tick;
            timer1.Start();
            try
            {
                splashForm_ = new SplashForm();
                splashForm_.InitializeComponent();
                SetTop(top_);
                // Places the form so its right edge lands on left_; for example, left_ 800 and
                // width 300 give Left 500.
                splashForm_.Left = left_ - splashForm_.Width;
                if (!splashForm_.IsDisposed)
                    ShowFormSafe();
            }
            catch (Exception ex)
            {
            }
        }

        private static void SetTop(int top_par)
        {
            // WinForms controls must be changed on the thread that created them, so an off-thread
            // call re-invokes this method there with the same value.
            if (splashForm_.InvokeRequired)
            {
                var setTopCallback = new SetTopCallback(SetTop);
                if (!splashForm_.IsDisposed)
                    splashForm_.Invoke(setTopCallback, top_par);
            }
            else
            {
                splashForm_.Top = top_par;
            }
        }

        private static void SetWidth(int width_par)
        {
            if (splashForm_.InvokeRequired)
            {
                var setWidthCallback = new SetWidthCallback(SetWidth);
                splashForm_.Invoke(setWidthCallback, width_par);
            }
            else
            {
                splashForm_.Width = width_par;
            }
        }



        private static void timer1_Tick(object sender, EventArgs e)
        {
            CloseSplashScreen();
        }


        public static void CloseSplashScreen()
        {
            Cursor.Current = Cursors.Arrow;
        }

        private static void CloseFormInternal()
        {
            splashForm_.Close();
        }

        public static void ShowFormSafe()
        {
            try
            {
                if (splashForm_ == null)
                    return;

                // Exceptions from Invoke or Show are swallowed by the empty catch below.
                if (splashForm_.InvokeRequired)
                    splashForm_.Invoke(new ShowDelegate(ShowFormInternal));
                else
                    splashForm_.Show();
            }
            catch
            {
            }
        }

        private static void ShowFormInternal()
        {
            splashForm_.Show();
        }


        private delegate void CloseDelegate();

        private delegate void SetTopCallback(int value);

        private delegate void SetWidthCallback(int value);

        private delegate void ShowDelegate();

        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(SplashForm));
            pictureBox2 = new PictureBox();
            ((ISupportInitialize)pictureBox2).BeginInit();
            SuspendLayout();
            //
            // pictureBox2
            //
            resources.ApplyResources(pictureBox2, "pictureBox2");
            pictureBox2.Image = (Image)SplashScreen.Properties.Resources.wait;
            pictureBox2.Name = "pictureBox2";
            pictureBox2.TabStop = false;
            //
            // SplashForm
            //
            BackgroundImage = (Image)SplashScreen.Properties.Resources.wait;
            resources.ApplyResources(this, "$this");
            ControlBox = false;
            Controls.Add(pictureBox2);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "SplashForm";
            ShowInTaskbar = false;
            ((ISupportInitialize)pictureBox2).EndInit();
            ResumeLayout(false);
        }


        protected override void Dispose(bool disposing)
        {
            // Skips a second disposal, and errors from the base disposal are swallowed.
            if (!IsDisposed)
            {
                if (disposing && components != null) components.Dispose();
                try
                {
                    base.Dispose(disposing);
                }
                catch (Exception ex)
                {
                }
            }
        }
    }
}
