using System;
using System.ComponentModel;
using System.Windows.Forms;
namespace JalteTra
{
	/// <summary>
	/// Panel with a transparent background.
	/// </summary>
	public class TransparentPanel : Panel
	{
		private System.ComponentModel.IContainer components = null;

		public TransparentPanel()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// Allows BackColor to take Transparent or an alpha value; without this style, setting
			// such a colour throws.
			this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
		}

		protected override CreateParams CreateParams
		{
			get
			{
				CreateParams cp = base.CreateParams;
				// Siblings under this window are painted first, so they show through wherever the
				// panel draws nothing.
				cp.ExStyle |= 0x00000020;  // WS_EX_TRANSPARENT
				return cp;
			}
		}

		/// <summary>
		/// Kept empty so the Paint event is never raised and nothing is drawn over what lies
		/// beneath.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{

		}

		protected override void OnMove(EventArgs e)
		{
			if (Parent != null) {
				// The panel does not paint its own area, so the parent redraws that region,
				// children included.
				Parent.Invalidate(this.Bounds, true);
			}
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
		#endregion
	}


}
