namespace BELLERIA.GUI.Win.Objects.GENPACKAGE
{
    partial class GENERATOR_TARGETControlTab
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GENERATOR_TARGETControlTab));
            this.GENERATOR_TARGETControl = new GENERATOR_TARGETControlOnTab(this.GUIObjectManager, this.DocumentControl);
            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.tabPageGENERATOR_TARGETControl = new System.Windows.Forms.TabPage();
            this.tabPageGENREFERENCE = new System.Windows.Forms.TabPage();
            this.GENREFERENCEControl_onTab = new GENREFERENCEControlTab(this.GUIObjectManager, this.DocumentControl);
            this.tabPageGENCONTROLS = new System.Windows.Forms.TabPage();
            this.GENCONTROLSControl_onTab = new GENCONTROLSControlTab(this.GUIObjectManager, this.DocumentControl);
            this.tabPageGENMANUALCODE = new System.Windows.Forms.TabPage();
            this.GENMANUALCODEControl_onTab = new GENMANUALCODEControlTab(this.GUIObjectManager, this.DocumentControl);
            this.GENERATOR_TARGETRowControl_onTab = new GENERATOR_TARGETRowControl(this.GUIObjectManager);
            this.tabControlMain.SuspendLayout();
            this.tabPageGENERATOR_TARGETControl.SuspendLayout();
            this.tabPageGENREFERENCE.SuspendLayout();
            this.tabPageGENCONTROLS.SuspendLayout();
            this.tabPageGENMANUALCODE.SuspendLayout();
            this.SuspendLayout();
            // 
            // GENERATOR_TARGETControl
            // 
            this.GENERATOR_TARGETControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GENERATOR_TARGETControl.ExternalRowEditor = true;
            this.GENERATOR_TARGETControl.Location = new System.Drawing.Point(0, 0);
            this.GENERATOR_TARGETControl.Name = "GENERATOR_TARGETControl";
            this.GENERATOR_TARGETControl.Size = new System.Drawing.Size(518, 258);
            this.GENERATOR_TARGETControl.TabIndex = 0;
            this.GENERATOR_TARGETControl.Visible = true;
            // 
            // tabControlMain
            // 
            this.tabControlMain.Controls.Add(this.tabPageGENERATOR_TARGETControl);
            this.tabControlMain.Controls.Add(this.tabPageGENREFERENCE);
            this.tabControlMain.Controls.Add(this.tabPageGENCONTROLS);
            this.tabControlMain.Controls.Add(this.tabPageGENMANUALCODE);
            this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlMain.Location = new System.Drawing.Point(0, 0);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Size = new System.Drawing.Size(518, 258);
            this.tabControlMain.TabIndex = 0;
            this.tabControlMain.Visible = false;
            this.tabControlMain.Click += new System.EventHandler(this.tabControlMain_Click);
            // 
            // tabPageGENERATOR_TARGETControl
            // 
            this.tabPageGENERATOR_TARGETControl.Controls.Add(this.GENERATOR_TARGETRowControl_onTab);
            this.tabPageGENERATOR_TARGETControl.Location = new System.Drawing.Point(4, 22);
            this.tabPageGENERATOR_TARGETControl.Name = "tabPageGENERATOR_TARGETControl";
            this.tabPageGENERATOR_TARGETControl.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageGENERATOR_TARGETControl.Size = new System.Drawing.Size(510, 232);
            this.tabPageGENERATOR_TARGETControl.TabIndex = 0;
            this.tabPageGENERATOR_TARGETControl.Text = "tabPageGENERATOR_TARGETControl";
            this.tabPageGENERATOR_TARGETControl.UseVisualStyleBackColor = true;
            this.tabPageGENERATOR_TARGETControl.Validating += new System.ComponentModel.CancelEventHandler(this.tabPageGENERATOR_TARGETControl_Validating);
            // 
            // tabPageGENREFERENCE
            // 
            this.tabPageGENREFERENCE.Controls.Add(this.GENREFERENCEControl_onTab);
            this.tabPageGENREFERENCE.Location = new System.Drawing.Point(4, 22);
            this.tabPageGENREFERENCE.Name = "tabPageGENREFERENCE";
            this.tabPageGENREFERENCE.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageGENREFERENCE.Size = new System.Drawing.Size(510, 232);
            this.tabPageGENREFERENCE.TabIndex = 1;
            this.tabPageGENREFERENCE.Text = "tabPageGENREFERENCE";
            this.tabPageGENREFERENCE.UseVisualStyleBackColor = true;
            this.tabPageGENREFERENCE.Enter += new System.EventHandler(this.tabPageGENREFERENCE_Enter);
            // 
            // GENREFERENCEControl_onTab
            // 
            this.GENREFERENCEControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GENREFERENCEControl_onTab.ExternalRowEditor = true;
            this.GENREFERENCEControl_onTab.Location = new System.Drawing.Point(3, 3);
            this.GENREFERENCEControl_onTab.Name = "GENREFERENCEControl_onTab";
            this.GENREFERENCEControl_onTab.Size = new System.Drawing.Size(504, 226);
            this.GENREFERENCEControl_onTab.TabIndex = 0;
            // 
            // tabPageGENCONTROLS
            // 
            this.tabPageGENCONTROLS.Controls.Add(this.GENCONTROLSControl_onTab);
            this.tabPageGENCONTROLS.Location = new System.Drawing.Point(4, 22);
            this.tabPageGENCONTROLS.Name = "tabPageGENCONTROLS";
            this.tabPageGENCONTROLS.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageGENCONTROLS.Size = new System.Drawing.Size(510, 232);
            this.tabPageGENCONTROLS.TabIndex = 1;
            this.tabPageGENCONTROLS.Text = "tabPageGENCONTROLS";
            this.tabPageGENCONTROLS.UseVisualStyleBackColor = true;
            this.tabPageGENCONTROLS.Enter += new System.EventHandler(this.tabPageGENCONTROLS_Enter);
            // 
            // GENCONTROLSControl_onTab
            // 
            this.GENCONTROLSControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GENCONTROLSControl_onTab.ExternalRowEditor = true;
            this.GENCONTROLSControl_onTab.Location = new System.Drawing.Point(3, 3);
            this.GENCONTROLSControl_onTab.Name = "GENCONTROLSControl_onTab";
            this.GENCONTROLSControl_onTab.Size = new System.Drawing.Size(504, 226);
            this.GENCONTROLSControl_onTab.TabIndex = 0;
            // 
            // tabPageGENMANUALCODE
            // 
            this.tabPageGENMANUALCODE.Controls.Add(this.GENMANUALCODEControl_onTab);
            this.tabPageGENMANUALCODE.Location = new System.Drawing.Point(4, 22);
            this.tabPageGENMANUALCODE.Name = "tabPageGENMANUALCODE";
            this.tabPageGENMANUALCODE.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageGENMANUALCODE.Size = new System.Drawing.Size(510, 232);
            this.tabPageGENMANUALCODE.TabIndex = 1;
            this.tabPageGENMANUALCODE.Text = "tabPageGENMANUALCODE";
            this.tabPageGENMANUALCODE.UseVisualStyleBackColor = true;
            this.tabPageGENMANUALCODE.Enter += new System.EventHandler(this.tabPageGENMANUALCODE_Enter);
            // 
            // GENMANUALCODEControl_onTab
            // 
            this.GENMANUALCODEControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GENMANUALCODEControl_onTab.ExternalRowEditor = true;
            this.GENMANUALCODEControl_onTab.Location = new System.Drawing.Point(3, 3);
            this.GENMANUALCODEControl_onTab.Name = "GENMANUALCODEControl_onTab";
            this.GENMANUALCODEControl_onTab.Size = new System.Drawing.Size(504, 226);
            this.GENMANUALCODEControl_onTab.TabIndex = 0;
            // 
            // GENERATOR_TARGETRowControl_onTab
            // 
            this.GENERATOR_TARGETRowControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GENERATOR_TARGETRowControl_onTab.Location = new System.Drawing.Point(3, 3);
            this.GENERATOR_TARGETRowControl_onTab.Name = "GENERATOR_TARGETRowControl_onTab";
            this.GENERATOR_TARGETRowControl_onTab.ShowClose = true;
            this.GENERATOR_TARGETRowControl_onTab.ShowSave = true;
            this.GENERATOR_TARGETRowControl_onTab.Size = new System.Drawing.Size(504, 226);
            this.GENERATOR_TARGETRowControl_onTab.TabIndex = 0;
            // 
            // GENERATOR_TARGETControlTab
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.GENERATOR_TARGETControl);
            this.Controls.Add(this.tabControlMain);
            this.Name = "GENERATOR_TARGETControlTab";
            this.Size = new System.Drawing.Size(518, 258);
            this.GENERATOR_TARGETControl.ResumeLayout(false);
            this.tabControlMain.ResumeLayout(false);
            this.tabPageGENERATOR_TARGETControl.ResumeLayout(false);
            this.tabPageGENREFERENCE.ResumeLayout(false);
            this.tabPageGENCONTROLS.ResumeLayout(false);
            this.tabPageGENMANUALCODE.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
