#pragma warning disable 1591

namespace BELLERIA.GUI.Win.Objects.RALDEVIK
{
    partial class RALDEVIK_DATAControlTab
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
            if (disposing)
	        {   
		         if (components != null)
                {
                    components.Dispose();
                } 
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BELLERIA.GUI.Win.Objects.RALDEVIK.RALDEVIK_DATAControlTab));
            this.RALDEVIK_DATAControl = new BELLERIA.GUI.Win.Objects.RALDEVIK.RALDEVIK_DATAControlOnTab(this.GUIObjectManager, this.DocumentControl);
            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.tabPageRALDEVIK_DATAControl = new System.Windows.Forms.TabPage();
            this.RALDEVIK_DATARowControl_onTab = new BELLERIA.GUI.Win.Objects.RALDEVIK.RALDEVIK_DATARowControl(this.GUIObjectManager);
            this.tabControlMain.SuspendLayout();
            this.tabPageRALDEVIK_DATAControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // RALDEVIK_DATAControl
            // 
            this.RALDEVIK_DATAControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RALDEVIK_DATAControl.ExternalRowEditor = true;
            this.RALDEVIK_DATAControl.Location = new System.Drawing.Point(0, 0);
            this.RALDEVIK_DATAControl.Name = "RALDEVIK_DATAControl";
            this.RALDEVIK_DATAControl.Size = new System.Drawing.Size(518, 258);
            this.RALDEVIK_DATAControl.TabIndex = 0;
            this.RALDEVIK_DATAControl.Visible = true;
            // 
            // tabControlMain
            // 
            this.tabControlMain.Controls.Add(this.tabPageRALDEVIK_DATAControl);
            this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlMain.Location = new System.Drawing.Point(0, 0);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Size = new System.Drawing.Size(518, 258);
            this.tabControlMain.TabIndex = 0;
            this.tabControlMain.Visible = false;
            this.tabControlMain.Click += new System.EventHandler(this.tabControlMain_Click);
            // 
            // tabPageRALDEVIK_DATAControl
            // 
            this.tabPageRALDEVIK_DATAControl.Controls.Add(this.RALDEVIK_DATARowControl_onTab);
            this.tabPageRALDEVIK_DATAControl.Location = new System.Drawing.Point(4, 22);
            this.tabPageRALDEVIK_DATAControl.Name = "tabPageRALDEVIK_DATAControl";
            this.tabPageRALDEVIK_DATAControl.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageRALDEVIK_DATAControl.Size = new System.Drawing.Size(510, 232);
            this.tabPageRALDEVIK_DATAControl.TabIndex = 0;
            this.tabPageRALDEVIK_DATAControl.Text = "tabPageRALDEVIK_DATAControl";
            this.tabPageRALDEVIK_DATAControl.UseVisualStyleBackColor = true;
            this.tabPageRALDEVIK_DATAControl.Validating += new System.ComponentModel.CancelEventHandler(this.tabPageRALDEVIK_DATAControl_Validating);
            // 
            // RALDEVIK_DATARowControl_onTab
            // 
            this.RALDEVIK_DATARowControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RALDEVIK_DATARowControl_onTab.Location = new System.Drawing.Point(3, 3);
            this.RALDEVIK_DATARowControl_onTab.Name = "RALDEVIK_DATARowControl_onTab";
            this.RALDEVIK_DATARowControl_onTab.ShowClose = true;
            this.RALDEVIK_DATARowControl_onTab.ShowSave = true;
            this.RALDEVIK_DATARowControl_onTab.Size = new System.Drawing.Size(504, 226);
            this.RALDEVIK_DATARowControl_onTab.TabIndex = 0;
            // 
            // RALDEVIK_DATAControlTab
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.RALDEVIK_DATAControl);
            this.Controls.Add(this.tabControlMain);
            this.Name = "RALDEVIK_DATAControlTab";
            this.Size = new System.Drawing.Size(518, 258);
            this.RALDEVIK_DATAControl.ResumeLayout(false);
            this.tabControlMain.ResumeLayout(false);
            this.tabPageRALDEVIK_DATAControl.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private RALDEVIK_DATAControlOnTab RALDEVIK_DATAControl;
        private System.Windows.Forms.TabControl tabControlMain;
        private System.Windows.Forms.TabPage tabPageRALDEVIK_DATAControl;
        private RALDEVIK_DATARowControl RALDEVIK_DATARowControl_onTab;
    }
}

#pragma warning restore 1591
