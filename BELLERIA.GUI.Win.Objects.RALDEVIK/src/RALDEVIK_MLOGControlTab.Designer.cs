namespace BELLERIA.GUI.Win.Objects.RALDEVIK
{
    partial class RALDEVIK_MLOGControlTab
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_MLOGControlTab));
            this.RALDEVIK_MLOGControl = new RALDEVIK_MLOGControlOnTab(this.GUIObjectManager,this.DocumentControl);
            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.tabPageRALDEVIK_MLOGControl = new System.Windows.Forms.TabPage();
            this.tabPageRALDEVIK_MLOGControl.SuspendLayout();
            this.RALDEVIK_MLOGRowControl_onTab = new RALDEVIK_MLOGRowControl(this.GUIObjectManager);
            this.tabControlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // RALDEVIK_MLOGControl
            // 
            this.RALDEVIK_MLOGControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RALDEVIK_MLOGControl.Location = new System.Drawing.Point(0, 0);
            this.RALDEVIK_MLOGControl.Name = "RALDEVIK_MLOGControl";
            this.RALDEVIK_MLOGControl.ExternalRowEditor = true;
            this.RALDEVIK_MLOGControl.Visible = true;
            this.RALDEVIK_MLOGControl.Size = new System.Drawing.Size(518, 258);
            this.RALDEVIK_MLOGControl.TabIndex = 0;
            this.tabControlMain.Controls.Add(this.tabPageRALDEVIK_MLOGControl);
            this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlMain.Location = new System.Drawing.Point(0, 0);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Visible = false;
            this.tabControlMain.Size = new System.Drawing.Size(518, 258);
            this.tabControlMain.TabIndex = 0;
            this.tabControlMain.Click += new System.EventHandler( this.tabControlMain_Click );
            this.tabPageRALDEVIK_MLOGControl.Controls.Add(this.RALDEVIK_MLOGRowControl_onTab);
            this.tabPageRALDEVIK_MLOGControl.Location = new System.Drawing.Point(4, 22);
            this.tabPageRALDEVIK_MLOGControl.Name = "tabPageRALDEVIK_MLOGControl";
            this.tabPageRALDEVIK_MLOGControl.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageRALDEVIK_MLOGControl.Size = new System.Drawing.Size(510, 232);
            this.tabPageRALDEVIK_MLOGControl.TabIndex = 0;
            this.tabPageRALDEVIK_MLOGControl.Text = "tabPageRALDEVIK_MLOGControl";
            this.tabPageRALDEVIK_MLOGControl.UseVisualStyleBackColor = true;
            this.tabPageRALDEVIK_MLOGControl.Validating += new System.ComponentModel.CancelEventHandler(this.tabPageRALDEVIK_MLOGControl_Validating);
            // 
            // RALDEVIK_MLOGRowControl_onTab
            // 
            this.RALDEVIK_MLOGRowControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RALDEVIK_MLOGRowControl_onTab.Location = new System.Drawing.Point(3, 3);
            this.RALDEVIK_MLOGRowControl_onTab.Name = "RALDEVIK_MLOGRowControl_onTab";
            this.RALDEVIK_MLOGRowControl_onTab.ShowClose = true;
            this.RALDEVIK_MLOGRowControl_onTab.ShowSave = true;
            this.RALDEVIK_MLOGRowControl_onTab.Size = new System.Drawing.Size(504, 226);
            this.RALDEVIK_MLOGRowControl_onTab.TabIndex = 0;
            // 
            // RALDEVIK_MLOGControlTab
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.RALDEVIK_MLOGControl);
            this.Controls.Add(this.tabControlMain);
            this.Name = "RALDEVIK_MLOGControlTab";
            this.Size = new System.Drawing.Size(518, 258);
            this.RALDEVIK_MLOGControl.ResumeLayout(false);
            this.tabPageRALDEVIK_MLOGControl.ResumeLayout(false);
            this.tabControlMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        private RALDEVIK_MLOGControlOnTab RALDEVIK_MLOGControl;
        private System.Windows.Forms.TabControl tabControlMain;
        private System.Windows.Forms.TabPage tabPageRALDEVIK_MLOGControl;
        private RALDEVIK_MLOGRowControl RALDEVIK_MLOGRowControl_onTab;
    }
}
