namespace BELLERIA.GUI.Win.Objects.PRIVONEX
{
    partial class PRIVONEX_JRNLControlTab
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PRIVONEX_JRNLControlTab));
            this.PRIVONEX_JRNLControl = new BELLERIA.GUI.Win.Objects.PRIVONEX.PRIVONEX_JRNLControlOnTab(this.GUIObjectManager, this.DocumentControl);
            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.tabPagePRIVONEX_JRNLControl = new System.Windows.Forms.TabPage();
            this.tabPagePRIVONEX_JRNLControl.SuspendLayout();
            this.tabControlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // PRIVONEX_JRNLControl
            // 
            this.PRIVONEX_JRNLControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PRIVONEX_JRNLControl.Location = new System.Drawing.Point(0, 0);
            this.PRIVONEX_JRNLControl.Name = "PRIVONEX_JRNLControl";
            this.PRIVONEX_JRNLControl.Visible = true;
            this.PRIVONEX_JRNLControl.Size = new System.Drawing.Size(518, 258);
            this.PRIVONEX_JRNLControl.TabIndex = 0;
            this.PRIVONEX_JRNLControl.ExternalRowEditor = true;
            // 
            // tabControlMain
            // 
            this.tabControlMain.Controls.Add(this.tabPagePRIVONEX_JRNLControl);
            this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlMain.Location = new System.Drawing.Point(0, 0);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Visible = false;
            this.tabControlMain.Size = new System.Drawing.Size(518, 258);
            this.tabControlMain.TabIndex = 0;
            this.tabControlMain.Click += new System.EventHandler(this.tabControlMain_Click);
            // 
            // tabPagePRIVONEX_JRNLControl
            // 
            this.tabPagePRIVONEX_JRNLControl.Location = new System.Drawing.Point(4, 22);
            this.tabPagePRIVONEX_JRNLControl.Name = "tabPagePRIVONEX_JRNLControl";
            this.tabPagePRIVONEX_JRNLControl.Padding = new System.Windows.Forms.Padding(3);
            this.tabPagePRIVONEX_JRNLControl.Size = new System.Drawing.Size(510, 232);
            this.tabPagePRIVONEX_JRNLControl.TabIndex = 0;
            this.tabPagePRIVONEX_JRNLControl.Text = "tabPagePRIVONEX_JRNLControl";
            this.tabPagePRIVONEX_JRNLControl.UseVisualStyleBackColor = true;
            this.tabPagePRIVONEX_JRNLControl.Validating += new System.ComponentModel.CancelEventHandler(this.tabPagePRIVONEX_JRNLControl_Validating);
            // 
            // PRIVONEX_JRNLControlTab
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.PRIVONEX_JRNLControl);
            this.Controls.Add(this.tabControlMain);
            this.Name = "PRIVONEX_JRNLControlTab";
            this.Size = new System.Drawing.Size(518, 258);
            this.PRIVONEX_JRNLControl.ResumeLayout(false);
            this.tabControlMain.ResumeLayout(false);
            this.tabPagePRIVONEX_JRNLControl.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabControlMain;
        private System.Windows.Forms.TabPage tabPagePRIVONEX_JRNLControl;
        private PRIVONEX_JRNLControlOnTab PRIVONEX_JRNLControl;
    }
}
