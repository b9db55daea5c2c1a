#pragma warning disable 1591

namespace BELLERIA.GUI.Win.Objects.STDMessage
{
    partial class STDMessageFilesControlTab : BELLERIA.GUI.Win.RowCollectionControlBase
    {
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(STDMessageFilesControlTab));
            this.STDMessageFilesControl = new BELLERIA.GUI.Win.Objects.STDMessage.STDMessageFilesControlOnTab(this.GUIObjectManager, this.DocumentControl);
            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.tabPageSTDMessageFilesControl = new System.Windows.Forms.TabPage();
            this.tabPageSTDMessageFilesControl.SuspendLayout();
            this.STDMessageFilesRowControl_onTab = new BELLERIA.GUI.Win.Objects.STDMessage.STDMessageFilesRowControl(this.GUIObjectManager);
            this.tabControlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // STDMessageFilesControl
            // 
            this.STDMessageFilesControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.STDMessageFilesControl.Location = new System.Drawing.Point(0, 0);
            this.STDMessageFilesControl.Name = "STDMessageFilesControl";
            this.STDMessageFilesControl.Visible = true;
            this.STDMessageFilesControl.Size = new System.Drawing.Size(518, 258);
            this.STDMessageFilesControl.TabIndex = 0;
            // 
            // STDMessageFilesControl
            // 
            this.STDMessageFilesControl.ExternalRowEditor = true;
            // 
            // tabControlMain
            // 
            this.tabControlMain.Controls.Add(this.tabPageSTDMessageFilesControl);
            this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlMain.Location = new System.Drawing.Point(0, 0);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Visible = false;
            this.tabControlMain.Size = new System.Drawing.Size(518, 258);
            this.tabControlMain.TabIndex = 0;
            this.tabControlMain.Click += new System.EventHandler(this.tabControlMain_Click);
            // 
            // tabPageSTDMessageFilesControl
            // 
            this.tabPageSTDMessageFilesControl.Controls.Add(this.STDMessageFilesRowControl_onTab);
            this.tabPageSTDMessageFilesControl.Location = new System.Drawing.Point(4, 22);
            this.tabPageSTDMessageFilesControl.Name = "tabPageSTDMessageFilesControl";
            this.tabPageSTDMessageFilesControl.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageSTDMessageFilesControl.Size = new System.Drawing.Size(510, 232);
            this.tabPageSTDMessageFilesControl.TabIndex = 0;
            this.tabPageSTDMessageFilesControl.Text = "tabPageSTDMessageFilesControl";
            this.tabPageSTDMessageFilesControl.UseVisualStyleBackColor = true;
            this.tabPageSTDMessageFilesControl.Validating += new System.ComponentModel.CancelEventHandler(this.tabPageSTDMessageFilesControl_Validating);
            // 
            // STDMessageFilesRowControl_onTab
            // 
            this.STDMessageFilesRowControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.STDMessageFilesRowControl_onTab.Location = new System.Drawing.Point(3, 3);
            this.STDMessageFilesRowControl_onTab.Name = "STDMessageFilesRowControl_onTab";
            this.STDMessageFilesRowControl_onTab.ShowClose = true;
            this.STDMessageFilesRowControl_onTab.ShowSave = true;
            this.STDMessageFilesRowControl_onTab.Size = new System.Drawing.Size(504, 226);
            this.STDMessageFilesRowControl_onTab.TabIndex = 0;
            // 
            // STDMessageFilesControlTab
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.STDMessageFilesControl);
            this.Controls.Add(this.tabControlMain);
            this.Name = "STDMessageFilesControlTab";
            this.Size = new System.Drawing.Size(518, 258);
            this.STDMessageFilesControl.ResumeLayout(false);
            this.tabControlMain.ResumeLayout(false);
            this.tabPageSTDMessageFilesControl.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private BELLERIA.GUI.Win.Objects.STDMessage.STDMessageFilesControlOnTab STDMessageFilesControl;
        private System.Windows.Forms.TabControl tabControlMain;
        private System.Windows.Forms.TabPage tabPageSTDMessageFilesControl;
        private BELLERIA.GUI.Win.Objects.STDMessage.STDMessageFilesRowControl STDMessageFilesRowControl_onTab;
    }
}

#pragma warning restore 1591
