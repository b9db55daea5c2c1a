namespace BELLERIA.GUI.Win.Objects.PRIVONEX
{
    partial class RALDEVIK_ROW_PREVControlTab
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_ROW_PREVControlTab));
            this.RALDEVIK_ROW_PREVControl = new RALDEVIK_ROW_PREVControlOnTab(this.GUIObjectManager, this.DocumentControl);
            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.tabPageRALDEVIK_ROW_PREVControl = new System.Windows.Forms.TabPage();
            this.RALDEVIK_ROW_PREVRowControl_onTab = new RALDEVIK_ROW_PREVRowControl(this.GUIObjectManager);
            this.tabControlMain.SuspendLayout();
            this.tabPageRALDEVIK_ROW_PREVControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // RALDEVIK_ROW_PREVControl
            // 
            this.RALDEVIK_ROW_PREVControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RALDEVIK_ROW_PREVControl.ExternalRowEditor = true;
            this.RALDEVIK_ROW_PREVControl.Location = new System.Drawing.Point(0, 0);
            this.RALDEVIK_ROW_PREVControl.Name = "RALDEVIK_ROW_PREVControl";
            this.RALDEVIK_ROW_PREVControl.Size = new System.Drawing.Size(518, 258);
            this.RALDEVIK_ROW_PREVControl.TabIndex = 0;
            this.RALDEVIK_ROW_PREVControl.Visible = true;
            // 
            // tabControlMain
            // 
            this.tabControlMain.Controls.Add(this.tabPageRALDEVIK_ROW_PREVControl);
            this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlMain.Location = new System.Drawing.Point(0, 0);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Size = new System.Drawing.Size(518, 258);
            this.tabControlMain.TabIndex = 0;
            this.tabControlMain.Visible = false;
            this.tabControlMain.Click += new System.EventHandler(this.tabControlMain_Click);
            // 
            // tabPageRALDEVIK_ROW_PREVControl
            // 
            this.tabPageRALDEVIK_ROW_PREVControl.Controls.Add(this.RALDEVIK_ROW_PREVRowControl_onTab);
            this.tabPageRALDEVIK_ROW_PREVControl.Location = new System.Drawing.Point(4, 22);
            this.tabPageRALDEVIK_ROW_PREVControl.Name = "tabPageRALDEVIK_ROW_PREVControl";
            this.tabPageRALDEVIK_ROW_PREVControl.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageRALDEVIK_ROW_PREVControl.Size = new System.Drawing.Size(510, 232);
            this.tabPageRALDEVIK_ROW_PREVControl.TabIndex = 0;
            this.tabPageRALDEVIK_ROW_PREVControl.Text = "tabPageRALDEVIK_ROW_PREVControl";
            this.tabPageRALDEVIK_ROW_PREVControl.UseVisualStyleBackColor = true;
            this.tabPageRALDEVIK_ROW_PREVControl.Validating += new System.ComponentModel.CancelEventHandler(this.tabPageRALDEVIK_ROW_PREVControl_Validating);
            // 
            // RALDEVIK_ROW_PREVRowControl_onTab
            // 
            this.RALDEVIK_ROW_PREVRowControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RALDEVIK_ROW_PREVRowControl_onTab.Location = new System.Drawing.Point(3, 3);
            this.RALDEVIK_ROW_PREVRowControl_onTab.Name = "RALDEVIK_ROW_PREVRowControl_onTab";
            this.RALDEVIK_ROW_PREVRowControl_onTab.ShowClose = true;
            this.RALDEVIK_ROW_PREVRowControl_onTab.ShowSave = true;
            this.RALDEVIK_ROW_PREVRowControl_onTab.Size = new System.Drawing.Size(504, 226);
            this.RALDEVIK_ROW_PREVRowControl_onTab.TabIndex = 0;
            // 
            // RALDEVIK_ROW_PREVControlTab
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.RALDEVIK_ROW_PREVControl);
            this.Controls.Add(this.tabControlMain);
            this.Name = "RALDEVIK_ROW_PREVControlTab";
            this.Size = new System.Drawing.Size(518, 258);
            this.RALDEVIK_ROW_PREVControl.ResumeLayout(false);
            this.tabControlMain.ResumeLayout(false);
            this.tabPageRALDEVIK_ROW_PREVControl.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private RALDEVIK_ROW_PREVControlOnTab RALDEVIK_ROW_PREVControl;
        private System.Windows.Forms.TabControl tabControlMain;
        private System.Windows.Forms.TabPage tabPageRALDEVIK_ROW_PREVControl;
        private RALDEVIK_ROW_PREVRowControl RALDEVIK_ROW_PREVRowControl_onTab;
    }
}
