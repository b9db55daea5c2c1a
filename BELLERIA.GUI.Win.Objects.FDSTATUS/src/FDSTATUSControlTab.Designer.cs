namespace BELLERIA.GUI.Win.Objects.FDSTATUS
{
    partial class FDSTATUSControlTab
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FDSTATUSControlTab));
            this.FDSTATUSControl = new FDSTATUSControlOnTab(this.GUIObjectManager, DocumentControl);
            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.tabPageFDSTATUSControl = new System.Windows.Forms.TabPage();
            this.tabPageFDSTATUSControl.SuspendLayout();
            this.tabPageFDSTATUS_STEP = new System.Windows.Forms.TabPage();
            this.tabPageFDSTATUS_STEP.SuspendLayout();
            this.FDSTATUS_STEPControl_onTab = new FDSTATUS_STEPControlOnTab(this.GUIObjectManager, DocumentControl);
            this.FDSTATUSRowControl_onTab = new FDSTATUSRowControl(this.GUIObjectManager);
            this.tabControlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // FDSTATUSControl
            // 
            this.FDSTATUSControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FDSTATUSControl.Location = new System.Drawing.Point(0, 0);
            this.FDSTATUSControl.Name = "FDSTATUSControl";
            this.FDSTATUSControl.Visible = true;
            this.FDSTATUSControl.Size = new System.Drawing.Size(518, 258);
            this.FDSTATUSControl.TabIndex = 0;
            this.FDSTATUSControl.ExternalRowEditor = true;
            // 
            // tabControlMain
            // 
            this.tabControlMain.Controls.Add(this.tabPageFDSTATUSControl);
            this.tabControlMain.Controls.Add(this.tabPageFDSTATUS_STEP);
            this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlMain.Location = new System.Drawing.Point(0, 0);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Visible = false;
            this.tabControlMain.Size = new System.Drawing.Size(518, 258);
            this.tabControlMain.TabIndex = 0;
            this.tabControlMain.Click += new System.EventHandler(this.tabControlMain_Click);
            // 
            // tabPageFDSTATUSControl
            // 
            this.tabPageFDSTATUSControl.Controls.Add(this.FDSTATUSRowControl_onTab);
            this.tabPageFDSTATUSControl.Location = new System.Drawing.Point(4, 22);
            this.tabPageFDSTATUSControl.Name = "tabPageFDSTATUSControl";
            this.tabPageFDSTATUSControl.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageFDSTATUSControl.Size = new System.Drawing.Size(510, 232);
            this.tabPageFDSTATUSControl.TabIndex = 0;
            this.tabPageFDSTATUSControl.Text = "tabPageFDSTATUSControl";
            this.tabPageFDSTATUSControl.UseVisualStyleBackColor = true;
            this.tabPageFDSTATUSControl.Validating += new System.ComponentModel.CancelEventHandler(this.tabPageFDSTATUSControl_Validating);
            //
            // tabPageFDSTATUS_STEP
            // 
            this.tabPageFDSTATUS_STEP.Controls.Add(this.FDSTATUS_STEPControl_onTab);
            this.tabPageFDSTATUS_STEP.Location = new System.Drawing.Point(4, 22);
            this.tabPageFDSTATUS_STEP.Name = "tabPageFDSTATUS_STEP";
            this.tabPageFDSTATUS_STEP.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageFDSTATUS_STEP.Size = new System.Drawing.Size(510, 232);
            this.tabPageFDSTATUS_STEP.TabIndex = 1;
            this.tabPageFDSTATUS_STEP.Text = "tabPageFDSTATUS_STEP";
            this.tabPageFDSTATUS_STEP.UseVisualStyleBackColor = true;
            this.tabPageFDSTATUS_STEP.Enter += new System.EventHandler(this.tabPageFDSTATUS_STEP_Enter);
            //
            // FDSTATUSRowControl_onTab
            // 
            this.FDSTATUSRowControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FDSTATUSRowControl_onTab.Location = new System.Drawing.Point(3, 3);
            this.FDSTATUSRowControl_onTab.Name = "FDSTATUSRowControl_onTab";
            this.FDSTATUSRowControl_onTab.ShowClose = true;
            this.FDSTATUSRowControl_onTab.ShowSave = true;
            this.FDSTATUSRowControl_onTab.Size = new System.Drawing.Size(504, 226);
            this.FDSTATUSRowControl_onTab.TabIndex = 0;
            // 
            // FDSTATUS_STEPControl_onTab
            // 
            this.FDSTATUS_STEPControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FDSTATUS_STEPControl_onTab.ExternalRowEditor = false; // no outside editor serves the steps: the grid's row form edits
            this.FDSTATUS_STEPControl_onTab.Location = new System.Drawing.Point(3, 3);
            this.FDSTATUS_STEPControl_onTab.Name = "FDSTATUS_STEPControl_onTab";
            this.FDSTATUS_STEPControl_onTab.Size = new System.Drawing.Size(504, 226);
            this.FDSTATUS_STEPControl_onTab.TabIndex = 0;
            // 
            // FDSTATUSControlTab
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.FDSTATUSControl);
            this.Controls.Add(this.tabControlMain);
            this.Name = "FDSTATUSControlTab";
            this.Size = new System.Drawing.Size(518, 258);
            this.FDSTATUSControl.ResumeLayout(false);
            this.tabControlMain.ResumeLayout(false);
            this.tabPageFDSTATUSControl.ResumeLayout(false);
            this.tabPageFDSTATUS_STEP.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

    }
}
