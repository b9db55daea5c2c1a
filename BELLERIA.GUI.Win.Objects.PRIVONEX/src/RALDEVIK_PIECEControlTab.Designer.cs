namespace BELLERIA.GUI.Win.Objects.PRIVONEX
{
    partial class RALDEVIK_PIECEControlTab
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_PIECEControlTab));
            RALDEVIK_PIECEControl = new RALDEVIK_PIECEControlOnTab(this.GUIObjectManager,this.DocumentControl);
            tabControlMain = new System.Windows.Forms.TabControl();
            tabPageRALDEVIK_PIECEControl = new System.Windows.Forms.TabPage();
            tabPageLORRANIA_REPORT_TABLE = new System.Windows.Forms.TabPage();
            LORRANIA_REPORT_TABLEControl_onTab = new LORRANIA_REPORT_TABLEControlTab(this.GUIObjectManager,this.DocumentControl);
            RALDEVIK_PIECERowControl_onTab = new RALDEVIK_PIECERowControl(this.GUIObjectManager);
            tabControlMain.SuspendLayout();
            tabPageRALDEVIK_PIECEControl.SuspendLayout();
            tabPageLORRANIA_REPORT_TABLE.SuspendLayout();
            this.SuspendLayout();
            // 
            // RALDEVIK_PIECEControl
            // 
            RALDEVIK_PIECEControl.Dock = System.Windows.Forms.DockStyle.Fill;
            RALDEVIK_PIECEControl.ExternalRowEditor = true;
            RALDEVIK_PIECEControl.Location = new System.Drawing.Point(0, 0);
            RALDEVIK_PIECEControl.Name = "RALDEVIK_PIECEControl";
            RALDEVIK_PIECEControl.Visible = true;
            RALDEVIK_PIECEControl.Size = new System.Drawing.Size(518, 258);
            RALDEVIK_PIECEControl.TabIndex = 0;
            // 
            // tabControlMain
            // 
            tabControlMain.Controls.Add(tabPageRALDEVIK_PIECEControl);
            tabControlMain.Controls.Add(tabPageLORRANIA_REPORT_TABLE);
            tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            tabControlMain.Location = new System.Drawing.Point(0, 0);
            tabControlMain.Name = "tabControlMain";
            tabControlMain.SelectedIndex = 0;
            tabControlMain.Visible = false;
            tabControlMain.Size = new System.Drawing.Size(518, 258);
            tabControlMain.TabIndex = 0;
            tabControlMain.Click += new System.EventHandler(tabControlMain_Click);
            // 
            // tabPageRALDEVIK_PIECEControl
            // 
            tabPageRALDEVIK_PIECEControl.Controls.Add(RALDEVIK_PIECERowControl_onTab);
            tabPageRALDEVIK_PIECEControl.Location = new System.Drawing.Point(4, 22);
            tabPageRALDEVIK_PIECEControl.Name = "tabPageRALDEVIK_PIECEControl";
            tabPageRALDEVIK_PIECEControl.Padding = new System.Windows.Forms.Padding(3);
            tabPageRALDEVIK_PIECEControl.Size = new System.Drawing.Size(510, 232);
            tabPageRALDEVIK_PIECEControl.TabIndex = 0;
            tabPageRALDEVIK_PIECEControl.Text = "tabPageRALDEVIK_PIECEControl";
            tabPageRALDEVIK_PIECEControl.UseVisualStyleBackColor = true;
            tabPageRALDEVIK_PIECEControl.Validating += new System.ComponentModel.CancelEventHandler(tabPageRALDEVIK_PIECEControl_Validating);
            // 
            // tabPageLORRANIA_REPORT_TABLE
            // 
            tabPageLORRANIA_REPORT_TABLE.Controls.Add(LORRANIA_REPORT_TABLEControl_onTab);
            tabPageLORRANIA_REPORT_TABLE.Location = new System.Drawing.Point(4, 22);
            tabPageLORRANIA_REPORT_TABLE.Name = "tabPageLORRANIA_REPORT_TABLE";
            tabPageLORRANIA_REPORT_TABLE.Padding = new System.Windows.Forms.Padding(3);
            tabPageLORRANIA_REPORT_TABLE.Size = new System.Drawing.Size(510, 232);
            tabPageLORRANIA_REPORT_TABLE.TabIndex = 1;
            tabPageLORRANIA_REPORT_TABLE.Text = "tabPageLORRANIA_REPORT_TABLE";
            tabPageLORRANIA_REPORT_TABLE.UseVisualStyleBackColor = true;
            tabPageLORRANIA_REPORT_TABLE.Enter += new System.EventHandler(tabPageLORRANIA_REPORT_TABLE_Enter);
            // 
            // LORRANIA_REPORT_TABLEControl_onTab
            // 
            LORRANIA_REPORT_TABLEControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
            LORRANIA_REPORT_TABLEControl_onTab.ExternalRowEditor = true;
            LORRANIA_REPORT_TABLEControl_onTab.Location = new System.Drawing.Point(3, 3);
            LORRANIA_REPORT_TABLEControl_onTab.Name = "LORRANIA_REPORT_TABLEControl_onTab";
            LORRANIA_REPORT_TABLEControl_onTab.Size = new System.Drawing.Size(504, 226);
            LORRANIA_REPORT_TABLEControl_onTab.TabIndex = 0;
            // 
            // RALDEVIK_PIECERowControl_onTab
            // 
            RALDEVIK_PIECERowControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
            RALDEVIK_PIECERowControl_onTab.Location = new System.Drawing.Point(3, 3);
            RALDEVIK_PIECERowControl_onTab.Name = "RALDEVIK_PIECERowControl_onTab";
            RALDEVIK_PIECERowControl_onTab.ShowClose = true;
            RALDEVIK_PIECERowControl_onTab.ShowSave = true;
            RALDEVIK_PIECERowControl_onTab.Size = new System.Drawing.Size(504, 226);
            RALDEVIK_PIECERowControl_onTab.TabIndex = 0;
            // 
            // RALDEVIK_PIECEControlTab
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(RALDEVIK_PIECEControl);
            Controls.Add(tabControlMain);
            Name = "RALDEVIK_PIECEControlTab";
            Size = new System.Drawing.Size(518, 258);
            RALDEVIK_PIECEControl.ResumeLayout(false);
            tabControlMain.ResumeLayout(false);
            tabPageRALDEVIK_PIECEControl.ResumeLayout(false);
            tabPageLORRANIA_REPORT_TABLE.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabControlMain;
        private System.Windows.Forms.TabPage tabPageRALDEVIK_PIECEControl;
        private System.Windows.Forms.TabPage tabPageLORRANIA_REPORT_TABLE;
        private LORRANIA_REPORT_TABLEControlTab LORRANIA_REPORT_TABLEControl_onTab;
        private RALDEVIK_PIECERowControl RALDEVIK_PIECERowControl_onTab;
    }
}
