namespace BELLERIA.GUI.Win.Objects.SELROTRO
{
    partial class SELROTRO_PERIODControlTab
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SELROTRO_PERIODControlTab));
            this.SELROTRO_PERIODControl = new BELLERIA.GUI.Win.Objects.SELROTRO.SELROTRO_PERIODControlOnTab(base.GUIObjectManager, base.DocumentControl);
            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.tabPageSELROTRO_PERIODControl = new System.Windows.Forms.TabPage();
            this.SELROTRO_PERIODRowControl_onTab = new BELLERIA.GUI.Win.Objects.SELROTRO.SELROTRO_PERIODRowControl(base.GUIObjectManager);
            this.tabControlMain.SuspendLayout();
            this.tabPageSELROTRO_PERIODControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // SELROTRO_PERIODControl
            // 
            this.SELROTRO_PERIODControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SELROTRO_PERIODControl.ExternalRowEditor = true;
            this.SELROTRO_PERIODControl.Location = new System.Drawing.Point(0, 0);
            this.SELROTRO_PERIODControl.Name = "SELROTRO_PERIODControl";
            this.SELROTRO_PERIODControl.Size = new System.Drawing.Size(518, 258);
            this.SELROTRO_PERIODControl.TabIndex = 0;
            this.SELROTRO_PERIODControl.Visible = true;
            // 
            // tabControlMain
            // 
            this.tabControlMain.Controls.Add(this.tabPageSELROTRO_PERIODControl);
            this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlMain.Location = new System.Drawing.Point(0, 0);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Size = new System.Drawing.Size(518, 258);
            this.tabControlMain.TabIndex = 0;
            this.tabControlMain.Visible = false;
            this.tabControlMain.Click += new System.EventHandler(this.tabControlMain_Click);
            // 
            // tabPageSELROTRO_PERIODControl
            // 
            this.tabPageSELROTRO_PERIODControl.Controls.Add(this.SELROTRO_PERIODRowControl_onTab);
            this.tabPageSELROTRO_PERIODControl.Location = new System.Drawing.Point(4, 22);
            this.tabPageSELROTRO_PERIODControl.Name = "tabPageSELROTRO_PERIODControl";
            this.tabPageSELROTRO_PERIODControl.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageSELROTRO_PERIODControl.Size = new System.Drawing.Size(510, 232);
            this.tabPageSELROTRO_PERIODControl.TabIndex = 0;
            this.tabPageSELROTRO_PERIODControl.Text = "tabPageSELROTRO_PERIODControl";
            this.tabPageSELROTRO_PERIODControl.UseVisualStyleBackColor = true;
            this.tabPageSELROTRO_PERIODControl.Validating += new System.ComponentModel.CancelEventHandler(this.tabPageSELROTRO_PERIODControl_Validating);
            // 
            // SELROTRO_PERIODRowControl_onTab
            // 
            this.SELROTRO_PERIODRowControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SELROTRO_PERIODRowControl_onTab.Location = new System.Drawing.Point(3, 3);
            this.SELROTRO_PERIODRowControl_onTab.Name = "SELROTRO_PERIODRowControl_onTab";
            this.SELROTRO_PERIODRowControl_onTab.ShowClose = true;
            this.SELROTRO_PERIODRowControl_onTab.ShowSave = true;
            this.SELROTRO_PERIODRowControl_onTab.Size = new System.Drawing.Size(504, 226);
            this.SELROTRO_PERIODRowControl_onTab.TabIndex = 0;
            // 
            // SELROTRO_PERIODControlTab
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.SELROTRO_PERIODControl);
            this.Controls.Add(this.tabControlMain);
            this.Name = "SELROTRO_PERIODControlTab";
            this.Size = new System.Drawing.Size(518, 258);
            this.SELROTRO_PERIODControl.ResumeLayout(false);
            this.tabControlMain.ResumeLayout(false);
            this.tabPageSELROTRO_PERIODControl.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private SELROTRO_PERIODControlOnTab SELROTRO_PERIODControl;
        private System.Windows.Forms.TabControl tabControlMain;
        private System.Windows.Forms.TabPage tabPageSELROTRO_PERIODControl;
        private SELROTRO_PERIODRowControl SELROTRO_PERIODRowControl_onTab;

    }
}
