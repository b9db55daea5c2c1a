/*
 * Dockable tool panel that can float or dock left or right and starts auto-hidden on the left;
 * closing it hides it instead of disposing it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace ZalveVel
{
    public class ToolWindow : DockContent
    {
        private System.ComponentModel.IContainer components = null;

        public ToolWindow()
        {
            InitializeComponent();
            HideOnClose = true;
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            try
            {
                // Reading Handle creates the window handle, which BeginInvoke needs; the base size
                // handling is then queued to run later on the UI thread. If either call throws,
                // the exception is swallowed and the base handler does not run.
                IntPtr handle = this.Handle;
                BeginInvoke(new MethodInvoker(delegate () { base.OnSizeChanged(e); }));
            }
            catch
            {

            }

            
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ToolWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(221, 365);
            this.DockAreas = ((WeifenLuo.WinFormsUI.Docking.DockAreas)(((WeifenLuo.WinFormsUI.Docking.DockAreas.Float | WeifenLuo.WinFormsUI.Docking.DockAreas.DockLeft) 
            | WeifenLuo.WinFormsUI.Docking.DockAreas.DockRight)));
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Name = "ToolWindow";
            this.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.ShowHint = WeifenLuo.WinFormsUI.Docking.DockState.DockLeftAutoHide;
            this.Text = "ToolWindow";
            this.ResumeLayout(false);

        }
		#endregion
	}
}
