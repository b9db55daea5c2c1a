namespace BELLERIA.GUI.Win.Objects.SOLMERA
{
    partial class SOLMERAControlTab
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SOLMERAControlTab));
            this.SOLMERAControl = new BELLERIA.GUI.Win.Objects.SOLMERA.SOLMERAControlOnTab(base.GUIObjectManager, base.DocumentControl);
            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.tabPageSOLMERAControl = new System.Windows.Forms.TabPage();
            this.SOLMERARowControl_onTab = new BELLERIA.GUI.Win.Objects.SOLMERA.SOLMERARowControl(base.GUIObjectManager);
            this.tabControlMain.SuspendLayout();
            this.tabPageSOLMERAControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // SOLMERAControl
            // 
            this.SOLMERAControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SOLMERAControl.ExternalRowEditor = true;
            this.SOLMERAControl.Location = new System.Drawing.Point(0, 0);
            this.SOLMERAControl.Name = "SOLMERAControl";
            this.SOLMERAControl.Size = new System.Drawing.Size(518, 258);
            this.SOLMERAControl.TabIndex = 0;
            this.SOLMERAControl.Visible = true;
            // 
            // tabControlMain
            // 
            this.tabControlMain.Controls.Add(this.tabPageSOLMERAControl);
            this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlMain.Location = new System.Drawing.Point(0, 0);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Size = new System.Drawing.Size(518, 258);
            this.tabControlMain.TabIndex = 0;
            this.tabControlMain.Visible = false;
            this.tabControlMain.Click += new System.EventHandler(this.tabControlMain_Click);
            // 
            // tabPageSOLMERAControl
            // 
            this.tabPageSOLMERAControl.Controls.Add(this.SOLMERARowControl_onTab);
            this.tabPageSOLMERAControl.Location = new System.Drawing.Point(4, 22);
            this.tabPageSOLMERAControl.Name = "tabPageSOLMERAControl";
            this.tabPageSOLMERAControl.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageSOLMERAControl.Size = new System.Drawing.Size(510, 232);
            this.tabPageSOLMERAControl.TabIndex = 0;
            this.tabPageSOLMERAControl.Text = "tabPageSOLMERAControl";
            this.tabPageSOLMERAControl.UseVisualStyleBackColor = true;
            this.tabPageSOLMERAControl.Validating += new System.ComponentModel.CancelEventHandler(this.tabPageSOLMERAControl_Validating);
            // 
            // SOLMERARowControl_onTab
            // 
            this.SOLMERARowControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SOLMERARowControl_onTab.Location = new System.Drawing.Point(3, 3);
            this.SOLMERARowControl_onTab.Name = "SOLMERARowControl_onTab";
            this.SOLMERARowControl_onTab.ShowClose = true;
            this.SOLMERARowControl_onTab.ShowSave = true;
            this.SOLMERARowControl_onTab.Size = new System.Drawing.Size(504, 226);
            this.SOLMERARowControl_onTab.TabIndex = 0;
            // 
            // SOLMERAControlTab
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.SOLMERAControl);
            this.Controls.Add(this.tabControlMain);
            this.Name = "SOLMERAControlTab";
            this.Size = new System.Drawing.Size(518, 258);
            this.SOLMERAControl.ResumeLayout(false);
            this.tabControlMain.ResumeLayout(false);
            this.tabPageSOLMERAControl.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private SOLMERAControlOnTab SOLMERAControl;
        private System.Windows.Forms.TabControl tabControlMain;
        private System.Windows.Forms.TabPage tabPageSOLMERAControl;
        private SOLMERARowControl SOLMERARowControl_onTab;

    }
}
