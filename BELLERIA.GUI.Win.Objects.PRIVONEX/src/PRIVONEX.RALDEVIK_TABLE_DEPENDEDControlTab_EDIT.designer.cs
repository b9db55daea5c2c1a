namespace BELLERIA.GUI.Win.Objects.PRIVONEX
{
    partial class RALDEVIK_TABLE_DEPENDEDControlTab_EDIT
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_TABLE_DEPENDEDControlTab_EDIT));
            this.RALDEVIK_TABLE_DEPENDEDControl = new RALDEVIK_TABLE_DEPENDEDControlOnTab(this.GUIObjectManager, this.DocumentControl);
            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.tabPageRALDEVIK_TABLE_DEPENDEDControl = new System.Windows.Forms.TabPage();
            this.tabPageRALDEVIK_TABLE_DEPENDEDControl.SuspendLayout();
            this.RALDEVIK_TABLE_DEPENDEDRowControl_onTab = new global::BELLERIA.GUI.Win.Objects.PRIVONEX.RALDEVIK_TABLE_DEPENDEDRowControl_EDIT(this.GUIObjectManager);
            this.tabControlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // RALDEVIK_TABLE_DEPENDEDControl
            // 
            this.RALDEVIK_TABLE_DEPENDEDControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RALDEVIK_TABLE_DEPENDEDControl.Location = new System.Drawing.Point(0, 0);
            this.RALDEVIK_TABLE_DEPENDEDControl.Name = "RALDEVIK_TABLE_DEPENDEDControl";
            this.RALDEVIK_TABLE_DEPENDEDControl.Size = new System.Drawing.Size(518, 258);
            this.RALDEVIK_TABLE_DEPENDEDControl.TabIndex = 0;
            this.RALDEVIK_TABLE_DEPENDEDControl.Visible = true;
            this.RALDEVIK_TABLE_DEPENDEDControl.ExternalRowEditor = true;
            // 
            // tabControlMain
            // 
            this.tabControlMain.Controls.Add(this.tabPageRALDEVIK_TABLE_DEPENDEDControl);
            this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlMain.Location = new System.Drawing.Point(0, 0);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Size = new System.Drawing.Size(518, 258);
            this.tabControlMain.TabIndex = 0;
            this.tabControlMain.Visible = false;
            this.tabControlMain.Click += new System.EventHandler(this.tabControlMain_Click);
            // 
            // tabPageRALDEVIK_TABLE_DEPENDEDControl
            // 
            this.tabPageRALDEVIK_TABLE_DEPENDEDControl.Controls.Add(this.RALDEVIK_TABLE_DEPENDEDRowControl_onTab);
            this.tabPageRALDEVIK_TABLE_DEPENDEDControl.Location = new System.Drawing.Point(4, 22);
            this.tabPageRALDEVIK_TABLE_DEPENDEDControl.Name = "tabPageRALDEVIK_TABLE_DEPENDEDControl";
            this.tabPageRALDEVIK_TABLE_DEPENDEDControl.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageRALDEVIK_TABLE_DEPENDEDControl.Size = new System.Drawing.Size(510, 232);
            this.tabPageRALDEVIK_TABLE_DEPENDEDControl.TabIndex = 0;
            this.tabPageRALDEVIK_TABLE_DEPENDEDControl.Text = "tabPageRALDEVIK_TABLE_DEPENDEDControl";
            this.tabPageRALDEVIK_TABLE_DEPENDEDControl.UseVisualStyleBackColor = true;
            this.tabPageRALDEVIK_TABLE_DEPENDEDControl.Validating += new System.ComponentModel.CancelEventHandler(this.tabPageRALDEVIK_TABLE_DEPENDEDControl_Validating);
            // 
            // RALDEVIK_TABLE_DEPENDEDRowControl_onTab
            // 
            this.RALDEVIK_TABLE_DEPENDEDRowControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RALDEVIK_TABLE_DEPENDEDRowControl_onTab.Location = new System.Drawing.Point(3, 3);
            this.RALDEVIK_TABLE_DEPENDEDRowControl_onTab.Name = "RALDEVIK_TABLE_DEPENDEDRowControl_onTab";
            this.RALDEVIK_TABLE_DEPENDEDRowControl_onTab.ShowClose = true;
            this.RALDEVIK_TABLE_DEPENDEDRowControl_onTab.ShowSave = true;
            this.RALDEVIK_TABLE_DEPENDEDRowControl_onTab.Size = new System.Drawing.Size(504, 226);
            this.RALDEVIK_TABLE_DEPENDEDRowControl_onTab.TabIndex = 0;
            // 
            // RALDEVIK_TABLE_DEPENDEDControlTab_EDIT
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.RALDEVIK_TABLE_DEPENDEDControl);
            this.Controls.Add(this.tabControlMain);
            this.Name = "RALDEVIK_TABLE_DEPENDEDControlTab_EDIT";
            this.Size = new System.Drawing.Size(518, 258);
            this.RALDEVIK_TABLE_DEPENDEDControl.ResumeLayout(false);
            this.tabControlMain.ResumeLayout(false);
            this.tabPageRALDEVIK_TABLE_DEPENDEDControl.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private RALDEVIK_TABLE_DEPENDEDControlOnTab RALDEVIK_TABLE_DEPENDEDControl;
        private System.Windows.Forms.TabControl tabControlMain;
        private System.Windows.Forms.TabPage tabPageRALDEVIK_TABLE_DEPENDEDControl;
        private RALDEVIK_TABLE_DEPENDEDRowControl_EDIT RALDEVIK_TABLE_DEPENDEDRowControl_onTab;
    }
}
