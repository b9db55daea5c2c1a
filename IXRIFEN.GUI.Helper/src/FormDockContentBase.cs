using System;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace IXRIFEN.GUI.Helper
{
		/// <summary>
		/// Specific DockContent class handle important events.
		/// </summary>
		public class FormDockContentBase : DockContent
		{
				/// <summary>
				/// Closing form flag.
				/// Need to not start OnSizeChanged event in closing form.
				/// </summary>
				protected bool closing = false;

				/// <summary>
				/// Конструктор формы.
				/// </summary>
				public FormDockContentBase()
				{
						InitializeComponent();					
				}//FormDockContentBase


			/// <summary>
			/// Handle FormClosing event.
			/// Set closing property as true.
			/// </summary>
			/// <param name="sender"></param>
			/// <param name="e"></param>
		private void FormDockContentBase_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// Once set, OnSizeChanged stops queuing deferred work for this form.
			closing = true;
		}//FormDockContentBase_FormClosing

		/// <summary>
		/// This method restricted to fire when ... :
		/// - Form Disposing or Disposed.
		/// - Closing started
		/// And uses BeginInvoke !!!
		/// </summary>
		/// <param name="e"></param>
		protected override void OnSizeChanged(EventArgs e)
        {
        try
        {
			// A disposed or closing form must not queue work, because reading Handle on a disposed
			// control throws.
			if ((this.IsDisposed || this.Disposing) || this.closing)
				return;

			// Reading Handle makes sure the window handle exists, because BeginInvoke throws
			// without one.
			IntPtr p = this.Handle;

			// Size-change handlers run after the current message finishes, not during the resize
			// itself. Any exception from Handle or BeginInvoke is swallowed and the event is
			// dropped.
			BeginInvoke((MethodInvoker)(() =>
			{
					base.OnSizeChanged(e);
			}));

        }
        catch
        {
        }
        }//OnSizeChanged

    protected override void Dispose(bool disposing)
    {
	    if (disposing && (this.components != null))
            {
	        this.components.Dispose();
	    }

	    base.Dispose(disposing);
    }//Dispose

    #region Component Designer generated code

    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this.SuspendLayout();
        // 
        // FormDockContentBase
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(284, 261);
        this.Name = "FormDockContentBase";
        this.Text = "FormDockContentBase";
        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormDockContentBase_FormClosing);
        this.ResumeLayout(false);

    }
    #endregion
}//class
}//ns
