namespace BELLERIA.GUI.Win.Objects.PRIVONEX
{
    partial class LORRANIA_REPORT_TABLE_ROWControlTab_EDIT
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LORRANIA_REPORT_TABLE_ROWControlTab_EDIT));
            this.LORRANIA_REPORT_TABLE_ROWControl = new BELLERIA.GUI.Win.Objects.PRIVONEX.LORRANIA_REPORT_TABLE_ROWControlOnTab(base.GUIObjectManager, base.DocumentControl);
            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.tabPageLORRANIA_REPORT_TABLE_ROWControl = new System.Windows.Forms.TabPage();
            this.LORRANIA_REPORT_TABLE_ROWRowControl_onTab = new BELLERIA.GUI.Win.Objects.PRIVONEX.LORRANIA_REPORT_TABLE_ROWRowControl_EDIT(base.GUIObjectManager);
            this.tabControlMain.SuspendLayout();
            this.tabPageLORRANIA_REPORT_TABLE_ROWControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // LORRANIA_REPORT_TABLE_ROWControl
            // 
            this.LORRANIA_REPORT_TABLE_ROWControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LORRANIA_REPORT_TABLE_ROWControl.Location = new System.Drawing.Point(0, 0);
            this.LORRANIA_REPORT_TABLE_ROWControl.Name = "LORRANIA_REPORT_TABLE_ROWControl";
            this.LORRANIA_REPORT_TABLE_ROWControl.Visible = true;
            this.LORRANIA_REPORT_TABLE_ROWControl.ExternalRowEditor = true;
            this.LORRANIA_REPORT_TABLE_ROWControl.Size = new System.Drawing.Size(518, 258);
            this.LORRANIA_REPORT_TABLE_ROWControl.TabIndex = 0;
            // 
            // tabControlMain
            // 
            this.tabControlMain.Controls.Add(this.tabPageLORRANIA_REPORT_TABLE_ROWControl);
            this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlMain.Location = new System.Drawing.Point(0, 0);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Visible = false;
            this.tabControlMain.Size = new System.Drawing.Size(518, 258);
            this.tabControlMain.TabIndex = 0;
            this.tabControlMain.Click += new System.EventHandler(this.tabControlMain_Click);
             this.tabPageLORRANIA_REPORT_TABLE_ROWControl.Controls.Add(this.LORRANIA_REPORT_TABLE_ROWRowControl_onTab);
             this.tabPageLORRANIA_REPORT_TABLE_ROWControl.Location = new System.Drawing.Point(4, 22);
             this.tabPageLORRANIA_REPORT_TABLE_ROWControl.Name = "tabPageLORRANIA_REPORT_TABLE_ROWControl";
             this.tabPageLORRANIA_REPORT_TABLE_ROWControl.Padding = new System.Windows.Forms.Padding(3);
             this.tabPageLORRANIA_REPORT_TABLE_ROWControl.Size = new System.Drawing.Size(510, 232);
             this.tabPageLORRANIA_REPORT_TABLE_ROWControl.TabIndex = 0;
             this.tabPageLORRANIA_REPORT_TABLE_ROWControl.Text = "tabPageLORRANIA_REPORT_TABLE_ROWControl";
             this.tabPageLORRANIA_REPORT_TABLE_ROWControl.UseVisualStyleBackColor = true;
             this.tabPageLORRANIA_REPORT_TABLE_ROWControl.Validating += new System.ComponentModel.CancelEventHandler(this.tabPageLORRANIA_REPORT_TABLE_ROWControl_Validating);
            // 
            // LORRANIA_REPORT_TABLE_ROWRowControl_onTab
            // 
            this.LORRANIA_REPORT_TABLE_ROWRowControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LORRANIA_REPORT_TABLE_ROWRowControl_onTab.Location = new System.Drawing.Point(3, 3);
            this.LORRANIA_REPORT_TABLE_ROWRowControl_onTab.Name = "LORRANIA_REPORT_TABLE_ROWRowControl_onTab";
            this.LORRANIA_REPORT_TABLE_ROWRowControl_onTab.ShowClose = true;
            this.LORRANIA_REPORT_TABLE_ROWRowControl_onTab.ShowSave = true;
            this.LORRANIA_REPORT_TABLE_ROWRowControl_onTab.Size = new System.Drawing.Size(504, 226);
            this.LORRANIA_REPORT_TABLE_ROWRowControl_onTab.TabIndex = 0;
            // 
            // LORRANIA_REPORT_TABLE_ROWControlTab_EDIT
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.LORRANIA_REPORT_TABLE_ROWControl);
            this.Controls.Add(this.tabControlMain);
            this.Name = "LORRANIA_REPORT_TABLE_ROWControlTab_EDIT";
            this.Size = new System.Drawing.Size(518, 258);
            this.LORRANIA_REPORT_TABLE_ROWControl.ResumeLayout(false);
            this.tabControlMain.ResumeLayout(false);
            this.tabPageLORRANIA_REPORT_TABLE_ROWControl.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion


        private LORRANIA_REPORT_TABLE_ROWControlOnTab LORRANIA_REPORT_TABLE_ROWControl;
        private System.Windows.Forms.TabControl tabControlMain;
        private System.Windows.Forms.TabPage tabPageLORRANIA_REPORT_TABLE_ROWControl;
        private BELLERIA.GUI.Win.Objects.PRIVONEX.LORRANIA_REPORT_TABLE_ROWRowControl_EDIT
            LORRANIA_REPORT_TABLE_ROWRowControl_onTab;
    }
}
