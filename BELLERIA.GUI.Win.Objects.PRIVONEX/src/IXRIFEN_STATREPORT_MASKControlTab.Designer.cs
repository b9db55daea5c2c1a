namespace BELLERIA.GUI.Win.Objects.PRIVONEX
{
    partial class IXRIFEN_STATREPORT_MASKControlTab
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IXRIFEN_STATREPORT_MASKControlTab));
            this.IXRIFEN_STATREPORT_MASKControl = new BELLERIA.GUI.Win.Objects.PRIVONEX.IXRIFEN_STATREPORT_MASKControlOnTab(this.GUIObjectManager,this.DocumentControl);
            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.tabPageIXRIFEN_STATREPORT_MASKControl = new System.Windows.Forms.TabPage();
            this.tabPageIXRIFEN_STATREPORT_MASKControl.SuspendLayout();
            this.IXRIFEN_STATREPORT_MASKRowControl_onTab = new IXRIFEN_STATREPORT_MASKRowControl(this.GUIObjectManager);
            this.tabControlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // IXRIFEN_STATREPORT_MASKControl
            // 
            this.IXRIFEN_STATREPORT_MASKControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.IXRIFEN_STATREPORT_MASKControl.Location = new System.Drawing.Point(0, 0);
            this.IXRIFEN_STATREPORT_MASKControl.Name = "IXRIFEN_STATREPORT_MASKControl";
            this.IXRIFEN_STATREPORT_MASKControl.Visible = true;
            this.IXRIFEN_STATREPORT_MASKControl.Size = new System.Drawing.Size(518, 258);
            this.IXRIFEN_STATREPORT_MASKControl.TabIndex = 0;
            this.IXRIFEN_STATREPORT_MASKControl.ExternalRowEditor = true;
            // 
            // tabControlMain
            // 
            this.tabControlMain.Controls.Add(this.tabPageIXRIFEN_STATREPORT_MASKControl);
            this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlMain.Location = new System.Drawing.Point(0, 0);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Visible = false;
            this.tabControlMain.Size = new System.Drawing.Size(518, 258);
            this.tabControlMain.TabIndex = 0;
            this.tabControlMain.Click += new System.EventHandler(this.tabControlMain_Click);
            // 
            // tabPageIXRIFEN_STATREPORT_MASKControl
            // 
            this.tabPageIXRIFEN_STATREPORT_MASKControl.Controls.Add(this.IXRIFEN_STATREPORT_MASKRowControl_onTab);
            this.tabPageIXRIFEN_STATREPORT_MASKControl.Location = new System.Drawing.Point(4, 22);
            this.tabPageIXRIFEN_STATREPORT_MASKControl.Name = "tabPageIXRIFEN_STATREPORT_MASKControl";
            this.tabPageIXRIFEN_STATREPORT_MASKControl.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageIXRIFEN_STATREPORT_MASKControl.Size = new System.Drawing.Size(510, 232);
            this.tabPageIXRIFEN_STATREPORT_MASKControl.TabIndex = 0;
            this.tabPageIXRIFEN_STATREPORT_MASKControl.Text = "tabPageIXRIFEN_STATREPORT_MASKControl";
            this.tabPageIXRIFEN_STATREPORT_MASKControl.UseVisualStyleBackColor = true;
            this.tabPageIXRIFEN_STATREPORT_MASKControl.Validating += new System.ComponentModel.CancelEventHandler(this.tabPageIXRIFEN_STATREPORT_MASKControl_Validating);
            // 
            // IXRIFEN_STATREPORT_MASKRowControl_onTab
            // 
            this.IXRIFEN_STATREPORT_MASKRowControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.IXRIFEN_STATREPORT_MASKRowControl_onTab.Location = new System.Drawing.Point(3, 3);
            this.IXRIFEN_STATREPORT_MASKRowControl_onTab.Name = "IXRIFEN_STATREPORT_MASKRowControl_onTab";
            this.IXRIFEN_STATREPORT_MASKRowControl_onTab.ShowClose = true;
            this.IXRIFEN_STATREPORT_MASKRowControl_onTab.ShowSave = true;
            this.IXRIFEN_STATREPORT_MASKRowControl_onTab.Size = new System.Drawing.Size(504, 226);
            this.IXRIFEN_STATREPORT_MASKRowControl_onTab.TabIndex = 0;
            // 
            // IXRIFEN_STATREPORT_MASKControlTab
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.IXRIFEN_STATREPORT_MASKControl);
            this.Controls.Add(this.tabControlMain);
            this.Name = "IXRIFEN_STATREPORT_MASKControlTab";
            this.Size = new System.Drawing.Size(518, 258);
            this.IXRIFEN_STATREPORT_MASKControl.ResumeLayout(false);
            this.tabControlMain.ResumeLayout(false);
            this.tabPageIXRIFEN_STATREPORT_MASKControl.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private IXRIFEN_STATREPORT_MASKControlOnTab IXRIFEN_STATREPORT_MASKControl;
        private System.Windows.Forms.TabControl tabControlMain;
        private System.Windows.Forms.TabPage tabPageIXRIFEN_STATREPORT_MASKControl;
        private IXRIFEN_STATREPORT_MASKRowControl IXRIFEN_STATREPORT_MASKRowControl_onTab;

    }
}
