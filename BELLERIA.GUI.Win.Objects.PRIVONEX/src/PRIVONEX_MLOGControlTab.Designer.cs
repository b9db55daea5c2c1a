namespace BELLERIA.GUI.Win.Objects.PRIVONEX
{
    partial class PRIVONEX_MLOGControlTab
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PRIVONEX_MLOGControlTab));
            this.PRIVONEX_MLOGControl = new PRIVONEX_MLOGControlOnTab(this.GUIObjectManager, this.DocumentControl);
            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.tabPagePRIVONEX_MLOGControl = new System.Windows.Forms.TabPage();
            this.PRIVONEX_MLOGRowControl_onTab = new PRIVONEX_MLOGRowControl(this.GUIObjectManager);
            this.tabPagePRIVONEX_MLOGControl.SuspendLayout();
            this.tabControlMain.SuspendLayout();
            this.SuspendLayout();

            // 
            // PRIVONEX_MLOGControl
            // 
            this.PRIVONEX_MLOGControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PRIVONEX_MLOGControl.Location = new System.Drawing.Point(0, 0);
            this.PRIVONEX_MLOGControl.Name = "PRIVONEX_MLOGControl";
            this.PRIVONEX_MLOGControl.Visible = true;
            this.PRIVONEX_MLOGControl.Size = new System.Drawing.Size(518, 258);
            this.PRIVONEX_MLOGControl.TabIndex = 0;
            this.PRIVONEX_MLOGControl.ExternalRowEditor = true;
            // 
            // tabControlMain
            // 
            this.tabControlMain.Controls.Add(this.tabPagePRIVONEX_MLOGControl);
            this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlMain.Location = new System.Drawing.Point(0, 0);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Visible = false;
            this.tabControlMain.Size = new System.Drawing.Size(518, 258);
            this.tabControlMain.TabIndex = 0;
            this.tabControlMain.Click += new System.EventHandler(this.tabControlMain_Click);
            //
            // tabPagePRIVONEX_MLOGControl
            // 
            this.tabPagePRIVONEX_MLOGControl.Controls.Add(this.PRIVONEX_MLOGRowControl_onTab);
            this.tabPagePRIVONEX_MLOGControl.Location = new System.Drawing.Point(4, 22);
            this.tabPagePRIVONEX_MLOGControl.Name = "tabPagePRIVONEX_MLOGControl";
            this.tabPagePRIVONEX_MLOGControl.Padding = new System.Windows.Forms.Padding(3);
            this.tabPagePRIVONEX_MLOGControl.Size = new System.Drawing.Size(510, 232);
            this.tabPagePRIVONEX_MLOGControl.TabIndex = 0;
            this.tabPagePRIVONEX_MLOGControl.Text = "tabPagePRIVONEX_MLOGControl";
            this.tabPagePRIVONEX_MLOGControl.UseVisualStyleBackColor = true;
            this.tabPagePRIVONEX_MLOGControl.Validating += new System.ComponentModel.CancelEventHandler(this.tabPagePRIVONEX_MLOGControl_Validating);

            // 
            // PRIVONEX_MLOGRowControl_onTab
            // 
            this.PRIVONEX_MLOGRowControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PRIVONEX_MLOGRowControl_onTab.Location = new System.Drawing.Point(3, 3);
            this.PRIVONEX_MLOGRowControl_onTab.Name = "PRIVONEX_MLOGRowControl_onTab";
            this.PRIVONEX_MLOGRowControl_onTab.ShowClose = true;
            this.PRIVONEX_MLOGRowControl_onTab.ShowSave = true;
            this.PRIVONEX_MLOGRowControl_onTab.Size = new System.Drawing.Size(504, 226);
            this.PRIVONEX_MLOGRowControl_onTab.TabIndex = 0;

            // 
            // PRIVONEX_MLOGControlTab
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.PRIVONEX_MLOGControl);
            this.Controls.Add(this.tabControlMain);
            this.Name = "PRIVONEX_MLOGControlTab";
            this.Size = new System.Drawing.Size(518, 258);
            this.PRIVONEX_MLOGControl.ResumeLayout(false);
            this.tabPagePRIVONEX_MLOGControl.ResumeLayout(false);
            this.tabControlMain.ResumeLayout(false);
            this.ResumeLayout(false);



        }

        #endregion
    }
}
