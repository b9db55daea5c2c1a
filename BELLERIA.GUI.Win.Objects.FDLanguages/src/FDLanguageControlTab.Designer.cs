namespace BELLERIA.GUI.Win.Objects.FDLanguages
{
    partial class FDLanguageControlTab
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FDLanguageControlTab));
            this.FDLanguageControl = new BELLERIA.GUI.Win.Objects.FDLanguages.FDLanguageControlOnTab(base.GUIObjectManager, base.DocumentControl);
            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.tabPageFDLanguageControl = new System.Windows.Forms.TabPage();
            this.FDLanguageRowControl_onTab = new BELLERIA.GUI.Win.Objects.FDLanguages.FDLanguageRowControl(base.GUIObjectManager);
            this.tabControlMain.SuspendLayout();
            this.tabPageFDLanguageControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // FDLanguageControl
            // 
            this.FDLanguageControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FDLanguageControl.ExternalRowEditor = true;
            this.FDLanguageControl.Location = new System.Drawing.Point(0, 0);
            this.FDLanguageControl.Name = "FDLanguageControl";
            this.FDLanguageControl.Size = new System.Drawing.Size(518, 258);
            this.FDLanguageControl.TabIndex = 0;
            this.FDLanguageControl.Visible = true;
            // 
            // tabControlMain
            // 
            this.tabControlMain.Controls.Add(this.tabPageFDLanguageControl);
            this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlMain.Location = new System.Drawing.Point(0, 0);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Size = new System.Drawing.Size(518, 258);
            this.tabControlMain.TabIndex = 0;
            this.tabControlMain.Visible = false;
            this.tabControlMain.Click += new System.EventHandler(this.tabControlMain_Click);
            // 
            // tabPageFDLanguageControl
            // 
            this.tabPageFDLanguageControl.Controls.Add(this.FDLanguageRowControl_onTab);
            this.tabPageFDLanguageControl.Location = new System.Drawing.Point(4, 22);
            this.tabPageFDLanguageControl.Name = "tabPageFDLanguageControl";
            this.tabPageFDLanguageControl.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageFDLanguageControl.Size = new System.Drawing.Size(510, 232);
            this.tabPageFDLanguageControl.TabIndex = 0;
            this.tabPageFDLanguageControl.Text = "tabPageFDLanguageControl";
            this.tabPageFDLanguageControl.UseVisualStyleBackColor = true;
            this.tabPageFDLanguageControl.Validating += new System.ComponentModel.CancelEventHandler(this.tabPageFDLanguageControl_Validating);
            // 
            // FDLanguageRowControl_onTab
            // 
            this.FDLanguageRowControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FDLanguageRowControl_onTab.Location = new System.Drawing.Point(3, 3);
            this.FDLanguageRowControl_onTab.Name = "FDLanguageRowControl_onTab";
            this.FDLanguageRowControl_onTab.ShowClose = true;
            this.FDLanguageRowControl_onTab.ShowSave = true;
            this.FDLanguageRowControl_onTab.Size = new System.Drawing.Size(504, 226);
            this.FDLanguageRowControl_onTab.TabIndex = 0;
            // 
            // FDLanguageControlTab
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.FDLanguageControl);
            this.Controls.Add(this.tabControlMain);
            this.Name = "FDLanguageControlTab";
            this.Size = new System.Drawing.Size(518, 258);
            this.FDLanguageControl.ResumeLayout(false);
            this.tabControlMain.ResumeLayout(false);
            this.tabPageFDLanguageControl.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private FDLanguageControlOnTab FDLanguageControl;
        private System.Windows.Forms.TabControl tabControlMain;
        private System.Windows.Forms.TabPage tabPageFDLanguageControl;
        private FDLanguageRowControl FDLanguageRowControl_onTab;

    }
}
