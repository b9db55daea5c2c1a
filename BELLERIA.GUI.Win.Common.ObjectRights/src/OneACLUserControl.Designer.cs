namespace BELLERIA.GUI.Win.Common.ObjectRights
{
    partial class OneACLUserControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelName = new System.Windows.Forms.Label();
            this.radioButtonAllow = new System.Windows.Forms.RadioButton();
            this.radioButtonDeny = new System.Windows.Forms.RadioButton();
            this.SuspendLayout();
            // 
            // labelName
            // 
            this.labelName.Location = new System.Drawing.Point(3, 5);
            this.labelName.Name = "labelName";
            this.labelName.Size = new System.Drawing.Size(130, 15);
            // 
            // radioButtonAllow
            // 
            this.radioButtonAllow.Location = new System.Drawing.Point(145, 3);
            this.radioButtonAllow.Name = "radioButtonAllow";
            this.radioButtonAllow.Size = new System.Drawing.Size(20, 20);
            this.radioButtonAllow.CheckedChanged += new System.EventHandler(this.radioButtonAllow_CheckedChanged);
            // 
            // radioButtonDeny
            // 
            this.radioButtonDeny.Location = new System.Drawing.Point(195, 3);
            this.radioButtonDeny.Name = "radioButtonDeny";
            this.radioButtonDeny.Size = new System.Drawing.Size(20, 20);
            this.radioButtonDeny.CheckedChanged += new System.EventHandler(this.radioButtonDeny_CheckedChanged);
            // 
            // OneACLUserControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelName);
            this.Controls.Add(this.radioButtonAllow);
            this.Controls.Add(this.radioButtonDeny);
            this.Name = "OneACLUserControl";
            this.Size = new System.Drawing.Size(240, 26);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label labelName;
        private System.Windows.Forms.RadioButton radioButtonAllow;
        private System.Windows.Forms.RadioButton radioButtonDeny;
    }
}
