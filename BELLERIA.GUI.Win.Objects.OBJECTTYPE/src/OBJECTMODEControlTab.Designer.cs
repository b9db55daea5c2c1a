namespace BELLERIA.GUI.Win.Objects.OBJECTTYPE {
    partial class OBJECTMODEControlTab {
        /// <summary> 
        /// Обязательная переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором компонентов

        /// <summary> 
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OBJECTMODEControlTab));
            this.OBJECTMODEControl = new OBJECTMODEControlOnTab(this.GUIObjectManager, this.DocumentControl);
            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.tabPageOBJECTMODEControl = new System.Windows.Forms.TabPage();
            this.OBJECTMODERowControl_onTab = new OBJECTMODERowControl(this.GUIObjectManager);
            this.tabPageSTRUCTRESTRICTION = new System.Windows.Forms.TabPage();
            this.STRUCTRESTRICTIONControl_onTab = new STRUCTRESTRICTIONControlTab(this.GUIObjectManager, this.DocumentControl);
            this.tabPageTYPEMENURESTRICT = new System.Windows.Forms.TabPage();
            this.TYPEMENURESTRICTControl_onTab = new TYPEMENURESTRICTControlTab(this.GUIObjectManager, this.DocumentControl);
            this.tabPageMETHODRESTRICTION = new System.Windows.Forms.TabPage();
            this.METHODRESTRICTIONControl_onTab = new METHODRESTRICTIONControlTab(this.GUIObjectManager, this.DocumentControl);
            this.tabControlMain.SuspendLayout();
            this.tabPageOBJECTMODEControl.SuspendLayout();
            this.tabPageSTRUCTRESTRICTION.SuspendLayout();
            this.tabPageTYPEMENURESTRICT.SuspendLayout();
            this.tabPageMETHODRESTRICTION.SuspendLayout();
            this.SuspendLayout();
            //
            // OBJECTMODEControl
            //
            this.OBJECTMODEControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.OBJECTMODEControl.ExternalRowEditor = true;
            this.OBJECTMODEControl.Location = new System.Drawing.Point(0, 0);
            this.OBJECTMODEControl.Name = "OBJECTMODEControl";
            this.OBJECTMODEControl.Size = new System.Drawing.Size(518, 258);
            this.OBJECTMODEControl.TabIndex = 0;
            this.OBJECTMODEControl.Visible = true;
            //
            // tabControlMain
            //
            this.tabControlMain.Controls.Add(this.tabPageOBJECTMODEControl);
            this.tabControlMain.Controls.Add(this.tabPageSTRUCTRESTRICTION);
            this.tabControlMain.Controls.Add(this.tabPageTYPEMENURESTRICT);
            this.tabControlMain.Controls.Add(this.tabPageMETHODRESTRICTION);
            this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlMain.Location = new System.Drawing.Point(0, 0);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Size = new System.Drawing.Size(518, 258);
            this.tabControlMain.TabIndex = 0;
            this.tabControlMain.Visible = false;
            this.tabControlMain.Click += new System.EventHandler(this.tabControlMain_Click);
            //
            // tabPageOBJECTMODEControl
            //
            this.tabPageOBJECTMODEControl.Controls.Add(this.OBJECTMODERowControl_onTab);
            this.tabPageOBJECTMODEControl.Location = new System.Drawing.Point(4, 22);
            this.tabPageOBJECTMODEControl.Name = "tabPageOBJECTMODEControl";
            this.tabPageOBJECTMODEControl.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageOBJECTMODEControl.Size = new System.Drawing.Size(510, 232);
            this.tabPageOBJECTMODEControl.TabIndex = 0;
            this.tabPageOBJECTMODEControl.Text = "tabPageOBJECTMODEControl";
            this.tabPageOBJECTMODEControl.UseVisualStyleBackColor = true;
            this.tabPageOBJECTMODEControl.Validating += new System.ComponentModel.CancelEventHandler(this.tabPageOBJECTMODEControl_Validating);
            //
            // OBJECTMODERowControl_onTab
            //
            this.OBJECTMODERowControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.OBJECTMODERowControl_onTab.Location = new System.Drawing.Point(3, 3);
            this.OBJECTMODERowControl_onTab.Name = "OBJECTMODERowControl_onTab";
            this.OBJECTMODERowControl_onTab.ShowClose = true;
            this.OBJECTMODERowControl_onTab.ShowSave = true;
            this.OBJECTMODERowControl_onTab.Size = new System.Drawing.Size(504, 226);
            this.OBJECTMODERowControl_onTab.TabIndex = 0;
            //
            // tabPageSTRUCTRESTRICTION
            //
            this.tabPageSTRUCTRESTRICTION.Controls.Add(this.STRUCTRESTRICTIONControl_onTab);
            this.tabPageSTRUCTRESTRICTION.Location = new System.Drawing.Point(4, 22);
            this.tabPageSTRUCTRESTRICTION.Name = "tabPageSTRUCTRESTRICTION";
            this.tabPageSTRUCTRESTRICTION.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageSTRUCTRESTRICTION.Size = new System.Drawing.Size(510, 232);
            this.tabPageSTRUCTRESTRICTION.TabIndex = 1;
            this.tabPageSTRUCTRESTRICTION.Text = "tabPageSTRUCTRESTRICTION";
            this.tabPageSTRUCTRESTRICTION.UseVisualStyleBackColor = true;
            this.tabPageSTRUCTRESTRICTION.Enter += new System.EventHandler(this.tabPageSTRUCTRESTRICTION_Enter);
            //
            // STRUCTRESTRICTIONControl_onTab
            //
            this.STRUCTRESTRICTIONControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.STRUCTRESTRICTIONControl_onTab.ExternalRowEditor = true;
            this.STRUCTRESTRICTIONControl_onTab.Location = new System.Drawing.Point(3, 3);
            this.STRUCTRESTRICTIONControl_onTab.Name = "STRUCTRESTRICTIONControl_onTab";
            this.STRUCTRESTRICTIONControl_onTab.Size = new System.Drawing.Size(504, 226);
            this.STRUCTRESTRICTIONControl_onTab.TabIndex = 0;
            //
            // tabPageTYPEMENURESTRICT
            //
            this.tabPageTYPEMENURESTRICT.Controls.Add(this.TYPEMENURESTRICTControl_onTab);
            this.tabPageTYPEMENURESTRICT.Location = new System.Drawing.Point(4, 22);
            this.tabPageTYPEMENURESTRICT.Name = "tabPageTYPEMENURESTRICT";
            this.tabPageTYPEMENURESTRICT.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageTYPEMENURESTRICT.Size = new System.Drawing.Size(510, 232);
            this.tabPageTYPEMENURESTRICT.TabIndex = 1;
            this.tabPageTYPEMENURESTRICT.Text = "tabPageTYPEMENURESTRICT";
            this.tabPageTYPEMENURESTRICT.UseVisualStyleBackColor = true;
            this.tabPageTYPEMENURESTRICT.Enter += new System.EventHandler(this.tabPageTYPEMENURESTRICT_Enter);
            //
            // TYPEMENURESTRICTControl_onTab
            //
            this.TYPEMENURESTRICTControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TYPEMENURESTRICTControl_onTab.ExternalRowEditor = true;
            this.TYPEMENURESTRICTControl_onTab.Location = new System.Drawing.Point(3, 3);
            this.TYPEMENURESTRICTControl_onTab.Name = "TYPEMENURESTRICTControl_onTab";
            this.TYPEMENURESTRICTControl_onTab.Size = new System.Drawing.Size(504, 226);
            this.TYPEMENURESTRICTControl_onTab.TabIndex = 0;
            //
            // tabPageMETHODRESTRICTION
            //
            this.tabPageMETHODRESTRICTION.Controls.Add(this.METHODRESTRICTIONControl_onTab);
            this.tabPageMETHODRESTRICTION.Location = new System.Drawing.Point(4, 22);
            this.tabPageMETHODRESTRICTION.Name = "tabPageMETHODRESTRICTION";
            this.tabPageMETHODRESTRICTION.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageMETHODRESTRICTION.Size = new System.Drawing.Size(510, 232);
            this.tabPageMETHODRESTRICTION.TabIndex = 1;
            this.tabPageMETHODRESTRICTION.Text = "tabPageMETHODRESTRICTION";
            this.tabPageMETHODRESTRICTION.UseVisualStyleBackColor = true;
            this.tabPageMETHODRESTRICTION.Enter += new System.EventHandler(this.tabPageMETHODRESTRICTION_Enter);
            //
            // METHODRESTRICTIONControl_onTab
            //
            this.METHODRESTRICTIONControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.METHODRESTRICTIONControl_onTab.ExternalRowEditor = true;
            this.METHODRESTRICTIONControl_onTab.Location = new System.Drawing.Point(3, 3);
            this.METHODRESTRICTIONControl_onTab.Name = "METHODRESTRICTIONControl_onTab";
            this.METHODRESTRICTIONControl_onTab.Size = new System.Drawing.Size(504, 226);
            this.METHODRESTRICTIONControl_onTab.TabIndex = 0;
            //
            // OBJECTMODEControlTab
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.OBJECTMODEControl);
            this.Controls.Add(this.tabControlMain);
            this.Name = "OBJECTMODEControlTab";
            this.Size = new System.Drawing.Size(518, 258);
            this.OBJECTMODEControl.ResumeLayout(false);
            this.tabControlMain.ResumeLayout(false);
            this.tabPageOBJECTMODEControl.ResumeLayout(false);
            this.tabPageSTRUCTRESTRICTION.ResumeLayout(false);
            this.tabPageTYPEMENURESTRICT.ResumeLayout(false);
            this.tabPageMETHODRESTRICTION.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private OBJECTMODEControlOnTab OBJECTMODEControl;
        private System.Windows.Forms.TabControl tabControlMain;
        private System.Windows.Forms.TabPage tabPageOBJECTMODEControl;
        private OBJECTMODERowControl OBJECTMODERowControl_onTab;
        private System.Windows.Forms.TabPage tabPageSTRUCTRESTRICTION;
        private STRUCTRESTRICTIONControlTab STRUCTRESTRICTIONControl_onTab;
        private System.Windows.Forms.TabPage tabPageTYPEMENURESTRICT;
        private TYPEMENURESTRICTControlTab TYPEMENURESTRICTControl_onTab;
        private System.Windows.Forms.TabPage tabPageMETHODRESTRICTION;
        private METHODRESTRICTIONControlTab METHODRESTRICTIONControl_onTab;
    }
}
