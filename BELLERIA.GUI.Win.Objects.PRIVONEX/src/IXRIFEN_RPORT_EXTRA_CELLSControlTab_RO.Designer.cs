namespace BELLERIA.GUI.Win.Objects.PRIVONEX
{
    partial class IXRIFEN_RPORT_EXTRA_CELLSControlTab_RO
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IXRIFEN_RPORT_EXTRA_CELLSControlTab_RO));
            this.IXRIFEN_RPORT_EXTRA_CELLSControl = new IXRIFEN_RPORT_EXTRA_CELLSControlOnTab(this.GUIObjectManager, this.DocumentControl);
            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.tabPageIXRIFEN_RPORT_EXTRA_CELLSControl = new System.Windows.Forms.TabPage();
            this.tabPageIXRIFEN_RPORT_EXTRA_CELLSControl.SuspendLayout();
            this.IXRIFEN_RPORT_EXTRA_CELLSRowControl_onTab = new IXRIFEN_RPORT_EXTRA_CELLSRowControl_RO(this.GUIObjectManager);
            this.tabControlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // IXRIFEN_RPORT_EXTRA_CELLSControl
            // 
            this.IXRIFEN_RPORT_EXTRA_CELLSControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.IXRIFEN_RPORT_EXTRA_CELLSControl.ExternalRowEditor = true;
            this.IXRIFEN_RPORT_EXTRA_CELLSControl.Location = new System.Drawing.Point(0, 0);
            this.IXRIFEN_RPORT_EXTRA_CELLSControl.Name = "IXRIFEN_RPORT_EXTRA_CELLSControl";
            this.IXRIFEN_RPORT_EXTRA_CELLSControl.Size = new System.Drawing.Size(518, 258);
            this.IXRIFEN_RPORT_EXTRA_CELLSControl.TabIndex = 0;
            this.IXRIFEN_RPORT_EXTRA_CELLSControl.Visible = true;
            // 
            // tabControlMain
            // 
            this.tabControlMain.Controls.Add(this.tabPageIXRIFEN_RPORT_EXTRA_CELLSControl);
            this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlMain.Location = new System.Drawing.Point(0, 0);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Size = new System.Drawing.Size(518, 258);
            this.tabControlMain.TabIndex = 0;
            this.tabControlMain.Visible = false;
            this.tabControlMain.Click += new System.EventHandler(this.tabControlMain_Click);
            // 
            // tabPageIXRIFEN_RPORT_EXTRA_CELLSControl
            // 
            this.tabPageIXRIFEN_RPORT_EXTRA_CELLSControl.Controls.Add(this.IXRIFEN_RPORT_EXTRA_CELLSRowControl_onTab);
            this.tabPageIXRIFEN_RPORT_EXTRA_CELLSControl.Location = new System.Drawing.Point(4, 22);
            this.tabPageIXRIFEN_RPORT_EXTRA_CELLSControl.Name = "tabPageIXRIFEN_RPORT_EXTRA_CELLSControl";
            this.tabPageIXRIFEN_RPORT_EXTRA_CELLSControl.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageIXRIFEN_RPORT_EXTRA_CELLSControl.Size = new System.Drawing.Size(510, 232);
            this.tabPageIXRIFEN_RPORT_EXTRA_CELLSControl.TabIndex = 0;
            this.tabPageIXRIFEN_RPORT_EXTRA_CELLSControl.Text = "tabPageIXRIFEN_RPORT_EXTRA_CELLSControl";
            this.tabPageIXRIFEN_RPORT_EXTRA_CELLSControl.UseVisualStyleBackColor = true;
            this.tabPageIXRIFEN_RPORT_EXTRA_CELLSControl.Validating += new System.ComponentModel.CancelEventHandler(this.tabPageIXRIFEN_RPORT_EXTRA_CELLSControl_Validating);
            // 
            // IXRIFEN_RPORT_EXTRA_CELLSRowControl_onTab
            // 
            this.IXRIFEN_RPORT_EXTRA_CELLSRowControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.IXRIFEN_RPORT_EXTRA_CELLSRowControl_onTab.Location = new System.Drawing.Point(3, 3);
            this.IXRIFEN_RPORT_EXTRA_CELLSRowControl_onTab.Name = "IXRIFEN_RPORT_EXTRA_CELLSRowControl_onTab";
            this.IXRIFEN_RPORT_EXTRA_CELLSRowControl_onTab.ShowClose = true;
            this.IXRIFEN_RPORT_EXTRA_CELLSRowControl_onTab.ShowSave = true;
            this.IXRIFEN_RPORT_EXTRA_CELLSRowControl_onTab.Size = new System.Drawing.Size(504, 226);
            this.IXRIFEN_RPORT_EXTRA_CELLSRowControl_onTab.TabIndex = 0;
            // 
            // IXRIFEN_RPORT_EXTRA_CELLSControlTab_RO
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.IXRIFEN_RPORT_EXTRA_CELLSControl);
            this.Controls.Add(this.tabControlMain);
            this.Name = "IXRIFEN_RPORT_EXTRA_CELLSControlTab_RO";
            this.Size = new System.Drawing.Size(518, 258);
            this.IXRIFEN_RPORT_EXTRA_CELLSControl.ResumeLayout(false);
            this.tabControlMain.ResumeLayout(false);
            this.tabPageIXRIFEN_RPORT_EXTRA_CELLSControl.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private IXRIFEN_RPORT_EXTRA_CELLSControlOnTab IXRIFEN_RPORT_EXTRA_CELLSControl;
        private System.Windows.Forms.TabControl tabControlMain;
        private System.Windows.Forms.TabPage tabPageIXRIFEN_RPORT_EXTRA_CELLSControl;
        private IXRIFEN_RPORT_EXTRA_CELLSRowControl_RO IXRIFEN_RPORT_EXTRA_CELLSRowControl_onTab;
    }
}
