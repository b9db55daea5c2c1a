using System.ComponentModel;
using System.Windows.Forms;

namespace IXRIFEN.Report.NewSummary
{
    partial class ReportCreateInformer
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        Container components = null;

		#region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        void InitializeComponent()
        {
			this.progressBarInfo = new System.Windows.Forms.ProgressBar();
			this.textBoxCurrent = new System.Windows.Forms.TextBox();
			this.textBoxLog = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// progressBarInfo
			// 
			this.progressBarInfo.Location = new System.Drawing.Point(13, 13);
			this.progressBarInfo.Name = "progressBarInfo";
			this.progressBarInfo.Size = new System.Drawing.Size(788, 23);
			this.progressBarInfo.TabIndex = 0;
			// 
			// textBoxCurrent
			// 
			this.textBoxCurrent.Location = new System.Drawing.Point(13, 43);
			this.textBoxCurrent.Name = "textBoxCurrent";
			this.textBoxCurrent.Size = new System.Drawing.Size(788, 20);
			this.textBoxCurrent.TabIndex = 1;
			// 
			// textBoxLog
			// 
			this.textBoxLog.Location = new System.Drawing.Point(13, 70);
			this.textBoxLog.Multiline = true;
			this.textBoxLog.Name = "textBoxLog";
			this.textBoxLog.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.textBoxLog.Size = new System.Drawing.Size(788, 272);
			this.textBoxLog.TabIndex = 2;
			// 
			// ReportCreateInformer
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(813, 354);
			this.Controls.Add(this.textBoxLog);
			this.Controls.Add(this.textBoxCurrent);
			this.Controls.Add(this.progressBarInfo);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ReportCreateInformer";
			this.ShowIcon = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.ResumeLayout(false);
			this.PerformLayout();

        }

	    #endregion
		private ProgressBar progressBarInfo;
		private TextBox textBoxCurrent;
		private TextBox textBoxLog;
	}
}
