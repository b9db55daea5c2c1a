namespace BELLERIA.GUI.Win.Objects.OBJECTTYPE
{
 
    partial class TYPEMENURESTRICTControlTab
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
        /// Метод, необходимый для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TYPEMENURESTRICTControlTab));
            this.TYPEMENURESTRICTControl = new TYPEMENURESTRICTControlOnTab(this.GUIObjectManager, this.DocumentControl);
            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.tabPageTYPEMENURESTRICTControl = new System.Windows.Forms.TabPage();
            this.tabPageTYPEMENURESTRICTControl.SuspendLayout();
            this.TYPEMENURESTRICTRowControl_onTab = new TYPEMENURESTRICTRowControl(this.GUIObjectManager);
            this.tabControlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // TYPEMENURESTRICTControl
            // 
            this.TYPEMENURESTRICTControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TYPEMENURESTRICTControl.Location = new System.Drawing.Point(0, 0);
            this.TYPEMENURESTRICTControl.Name = "TYPEMENURESTRICTControl";
            this.TYPEMENURESTRICTControl.Visible = true;
            this.TYPEMENURESTRICTControl.Size = new System.Drawing.Size(518, 258);
            this.TYPEMENURESTRICTControl.TabIndex = 0;
            this.TYPEMENURESTRICTControl.ExternalRowEditor = true;
            // 
            // tabControlMain
            // 
            this.tabControlMain.Controls.Add(this.tabPageTYPEMENURESTRICTControl);
            this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlMain.Location = new System.Drawing.Point(0, 0);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Visible = false;
            this.tabControlMain.Size = new System.Drawing.Size(518, 258);
            this.tabControlMain.TabIndex = 0;
            this.tabControlMain.Click += new System.EventHandler(this.tabControlMain_Click);
            // 
            // tabPageTYPEMENURESTRICTControl
            // 
            this.tabPageTYPEMENURESTRICTControl.Controls.Add(this.TYPEMENURESTRICTRowControl_onTab);
            this.tabPageTYPEMENURESTRICTControl.Location = new System.Drawing.Point(4, 22);
            this.tabPageTYPEMENURESTRICTControl.Name = "tabPageTYPEMENURESTRICTControl";
            this.tabPageTYPEMENURESTRICTControl.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageTYPEMENURESTRICTControl.Size = new System.Drawing.Size(510, 232);
            this.tabPageTYPEMENURESTRICTControl.TabIndex = 0;
            this.tabPageTYPEMENURESTRICTControl.Text = "tabPageTYPEMENURESTRICTControl";
            this.tabPageTYPEMENURESTRICTControl.UseVisualStyleBackColor = true;
            this.tabPageTYPEMENURESTRICTControl.Validating += new System.ComponentModel.CancelEventHandler(this.tabPageTYPEMENURESTRICTControl_Validating);
            // 
            // TYPEMENURESTRICTRowControl_onTab
            // 
            this.TYPEMENURESTRICTRowControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TYPEMENURESTRICTRowControl_onTab.Location = new System.Drawing.Point(3, 3);
            this.TYPEMENURESTRICTRowControl_onTab.Name = "TYPEMENURESTRICTRowControl_onTab";
            this.TYPEMENURESTRICTRowControl_onTab.ShowClose = true;
            this.TYPEMENURESTRICTRowControl_onTab.ShowSave = true;
            this.TYPEMENURESTRICTRowControl_onTab.Size = new System.Drawing.Size(504, 226);
            this.TYPEMENURESTRICTRowControl_onTab.TabIndex = 0;
            // 
            // TYPEMENURESTRICTControlTab
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.TYPEMENURESTRICTControl);
            this.Controls.Add(this.tabControlMain);
            this.Name = "TYPEMENURESTRICTControlTab";
            this.Size = new System.Drawing.Size(518, 258);
            this.TYPEMENURESTRICTControl.ResumeLayout(false);
            this.tabControlMain.ResumeLayout(false);
            this.tabPageTYPEMENURESTRICTControl.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

    }
}
