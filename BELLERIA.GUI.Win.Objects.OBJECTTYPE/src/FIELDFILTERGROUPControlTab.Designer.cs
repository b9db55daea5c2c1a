namespace BELLERIA.GUI.Win.Objects.OBJECTTYPE
{
    partial class FIELDFILTERGROUPControlTab
    {
        /// <summary> 
        /// Требуется переменная конструктора.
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
        /// Обязательный метод для поддержки конструктора - не изменяйте 
        /// содержимое данного метода при помощи редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FIELDFILTERGROUPControlTab));
            this.FIELDFILTERGROUPControl = new BELLERIA.GUI.Win.Objects.OBJECTTYPE.FIELDFILTERGROUPControlOnTab(base.GUIObjectManager, base.DocumentControl);
            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.tabPageFIELDFILTERGROUPControl = new System.Windows.Forms.TabPage();
            this.tabPageFIELDFILTERITEM = new System.Windows.Forms.TabPage();
            this.FIELDFILTERITEMControl_onTab = new BELLERIA.GUI.Win.Objects.OBJECTTYPE.FIELDFILTERITEMControlTab(base.GUIObjectManager, base.DocumentControl);
            this.FIELDFILTERGROUPRowControl_onTab = new BELLERIA.GUI.Win.Objects.OBJECTTYPE.FIELDFILTERGROUPRowControl(base.GUIObjectManager);
            this.tabControlMain.SuspendLayout();
            this.tabPageFIELDFILTERGROUPControl.SuspendLayout();
            this.tabPageFIELDFILTERITEM.SuspendLayout();
            this.SuspendLayout();
            // 
            // FIELDFILTERGROUPControl
            // 
            this.FIELDFILTERGROUPControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FIELDFILTERGROUPControl.ExternalRowEditor = true;
            this.FIELDFILTERGROUPControl.Location = new System.Drawing.Point(0, 0);
            this.FIELDFILTERGROUPControl.Name = "FIELDFILTERGROUPControl";
            this.FIELDFILTERGROUPControl.Size = new System.Drawing.Size(518, 258);
            this.FIELDFILTERGROUPControl.TabIndex = 0;
            this.FIELDFILTERGROUPControl.Visible = true;
            // 
            // tabControlMain
            // 
            this.tabControlMain.Controls.Add(this.tabPageFIELDFILTERGROUPControl);
            this.tabControlMain.Controls.Add(this.tabPageFIELDFILTERITEM);
            this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlMain.Location = new System.Drawing.Point(0, 0);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Visible = false;
            this.tabControlMain.Size = new System.Drawing.Size(518, 258);
            this.tabControlMain.TabIndex = 0;
            this.tabControlMain.Click += new System.EventHandler(this.tabControlMain_Click);
            // 
            // tabPageFIELDFILTERGROUPControl
            // 
            this.tabPageFIELDFILTERGROUPControl.Controls.Add(this.FIELDFILTERGROUPRowControl_onTab);
            this.tabPageFIELDFILTERGROUPControl.Location = new System.Drawing.Point(4, 22);
            this.tabPageFIELDFILTERGROUPControl.Name = "tabPageFIELDFILTERGROUPControl";
            this.tabPageFIELDFILTERGROUPControl.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageFIELDFILTERGROUPControl.Size = new System.Drawing.Size(510, 232);
            this.tabPageFIELDFILTERGROUPControl.TabIndex = 0;
            this.tabPageFIELDFILTERGROUPControl.Text = "tabPageFIELDFILTERGROUPControl";
            this.tabPageFIELDFILTERGROUPControl.UseVisualStyleBackColor = true;
            this.tabPageFIELDFILTERGROUPControl.Validating += new System.ComponentModel.CancelEventHandler(this.tabPageFIELDFILTERGROUPControl_Validating);
            // 
            // tabPageFIELDFILTERITEM
            // 
            this.tabPageFIELDFILTERITEM.Controls.Add(this.FIELDFILTERITEMControl_onTab);
            this.tabPageFIELDFILTERITEM.Location = new System.Drawing.Point(4, 22);
            this.tabPageFIELDFILTERITEM.Name = "tabPageFIELDFILTERITEM";
            this.tabPageFIELDFILTERITEM.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageFIELDFILTERITEM.Size = new System.Drawing.Size(510, 232);
            this.tabPageFIELDFILTERITEM.TabIndex = 1;
            this.tabPageFIELDFILTERITEM.Text = "tabPageFIELDFILTERITEM";
            this.tabPageFIELDFILTERITEM.UseVisualStyleBackColor = true;
            this.tabPageFIELDFILTERITEM.Enter += new System.EventHandler(this.tabPageFIELDFILTERITEM_Enter);
            // 
            // FIELDFILTERITEMControl_onTab
            // 
            this.FIELDFILTERITEMControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FIELDFILTERITEMControl_onTab.ExternalRowEditor = true;
            this.FIELDFILTERITEMControl_onTab.Location = new System.Drawing.Point(3, 3);
            this.FIELDFILTERITEMControl_onTab.Name = "FIELDFILTERITEMControl_onTab";
            this.FIELDFILTERITEMControl_onTab.Size = new System.Drawing.Size(504, 226);
            this.FIELDFILTERITEMControl_onTab.TabIndex = 0;
            // 
            // FIELDFILTERGROUPRowControl_onTab
            // 
            this.FIELDFILTERGROUPRowControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FIELDFILTERGROUPRowControl_onTab.Location = new System.Drawing.Point(3, 3);
            this.FIELDFILTERGROUPRowControl_onTab.Name = "FIELDFILTERGROUPRowControl_onTab";
            this.FIELDFILTERGROUPRowControl_onTab.ShowClose = true;
            this.FIELDFILTERGROUPRowControl_onTab.ShowSave = true;
            this.FIELDFILTERGROUPRowControl_onTab.Size = new System.Drawing.Size(504, 226);
            this.FIELDFILTERGROUPRowControl_onTab.TabIndex = 0;
            // 
            // FIELDFILTERGROUPControlTab
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.FIELDFILTERGROUPControl);
            this.Controls.Add(this.tabControlMain);
            this.Name = "FIELDFILTERGROUPControlTab";
            this.Size = new System.Drawing.Size(518, 258);
            this.FIELDFILTERGROUPControl.ResumeLayout(false);
            this.tabControlMain.ResumeLayout(false);
            this.tabPageFIELDFILTERGROUPControl.ResumeLayout(false);
            this.tabPageFIELDFILTERITEM.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private FIELDFILTERGROUPControlOnTab FIELDFILTERGROUPControl;
        private System.Windows.Forms.TabControl tabControlMain;
        private System.Windows.Forms.TabPage tabPageFIELDFILTERGROUPControl;
        private System.Windows.Forms.TabPage tabPageFIELDFILTERITEM;
        private FIELDFILTERGROUPRowControl FIELDFILTERGROUPRowControl_onTab;
        private FIELDFILTERITEMControlTab FIELDFILTERITEMControl_onTab;
    }
}
