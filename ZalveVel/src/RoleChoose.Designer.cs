namespace ZalveVel
{
    partial class RoleChoose
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RoleChoose));
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.okButtons1 = new BELLERIA.GUI.Win.Common.OkButtons();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // listBox1
            // 
            resources.ApplyResources(this.listBox1, "listBox1");
            this.listBox1.FormattingEnabled = true;
            this.listBox1.Name = "listBox1";
            this.listBox1.DoubleClick += new System.EventHandler(this.listBox1_DoubleClick);
            // 
            // okButtons1
            // 
            resources.ApplyResources(this.okButtons1, "okButtons1");
            this.okButtons1.AllowIcons = true;
            this.okButtons1.ButtonApplyVisible = false;
            this.okButtons1.ButtonCancelVisible = true;
            this.okButtons1.ButtonOKEnabled = true;
            this.okButtons1.ButtonOKVisible = true;
            this.okButtons1.ButtonSaveEnabled = false;
            this.okButtons1.ButtonSaveVisible = false;
            this.okButtons1.Name = "okButtons1";
            this.okButtons1.OK_Click += new System.EventHandler(this.buttonOK_Click);
            this.okButtons1.Cancel_Click += new System.EventHandler(this.button1_Click);
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.okButtons1);
            this.panel1.Name = "panel1";
            // 
            // RoleChoose
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.listBox1);
            this.Name = "FormListChoose";
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ListBox listBox1;
        private BELLERIA.GUI.Win.Common.OkButtons okButtons1;
        private System.Windows.Forms.Panel panel1;
    }
}
