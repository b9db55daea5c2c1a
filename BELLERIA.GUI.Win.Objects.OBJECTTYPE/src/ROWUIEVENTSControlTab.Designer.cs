namespace BELLERIA.GUI.Win.Objects.OBJECTTYPE
{
    partial class ROWUIEVENTSControlTab
    {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ROWUIEVENTSControlTab));
            ROWUIEVENTSControl = new BELLERIA.GUI.Win.Objects.OBJECTTYPE.ROWUIEVENTSControlOnTab(this.GUIObjectManager, this.DocumentControl);
            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.tabPageROWUIEVENTSControl = new System.Windows.Forms.TabPage();
            this.tabPageROWUIEVENTSControl.SuspendLayout();
            ROWUIEVENTSRowControl_onTab = new BELLERIA.GUI.Win.Objects.OBJECTTYPE.ROWUIEVENTSRowControl(this.GUIObjectManager);
            this.tabControlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // ROWUIEVENTSControl
            // 
            this.ROWUIEVENTSControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ROWUIEVENTSControl.Location = new System.Drawing.Point(0, 0);
            this.ROWUIEVENTSControl.Name = "ROWUIEVENTSControl";
            this.ROWUIEVENTSControl.Visible = true;
            this.ROWUIEVENTSControl.Size = new System.Drawing.Size(518, 258);
            this.ROWUIEVENTSControl.TabIndex = 0;
            this.ROWUIEVENTSControl.ExternalRowEditor = true;
            // 
            // tabControlMain
            // 
            this.tabControlMain.Controls.Add(this.tabPageROWUIEVENTSControl);
            this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlMain.Location = new System.Drawing.Point(0, 0);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Visible = false;
            this.tabControlMain.Size = new System.Drawing.Size(518, 258);
            this.tabControlMain.TabIndex = 0;
            this.tabControlMain.Click += new System.EventHandler(this.tabControlMain_Click);
            // 
            // tabPageROWUIEVENTSControl
            // 
            this.tabPageROWUIEVENTSControl.Controls.Add(ROWUIEVENTSRowControl_onTab);
            this.tabPageROWUIEVENTSControl.Location = new System.Drawing.Point(4, 22);
            this.tabPageROWUIEVENTSControl.Name = "tabPageROWUIEVENTSControl";
            this.tabPageROWUIEVENTSControl.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageROWUIEVENTSControl.Size = new System.Drawing.Size(510, 232);
            this.tabPageROWUIEVENTSControl.TabIndex = 0;
            this.tabPageROWUIEVENTSControl.Text = "tabPageROWUIEVENTSControl";
            this.tabPageROWUIEVENTSControl.UseVisualStyleBackColor = true;
            this.tabPageROWUIEVENTSControl.Validating += new System.ComponentModel.CancelEventHandler(this.tabPageROWUIEVENTSControl_Validating);
            // 
            // ROWUIEVENTSRowControl_onTab
            // 
            ROWUIEVENTSRowControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
            ROWUIEVENTSRowControl_onTab.Location = new System.Drawing.Point(3, 3);
            ROWUIEVENTSRowControl_onTab.Name = "ROWUIEVENTSRowControl_onTab";
            ROWUIEVENTSRowControl_onTab.ShowClose = true;
            ROWUIEVENTSRowControl_onTab.ShowSave = true;
            ROWUIEVENTSRowControl_onTab.Size = new System.Drawing.Size(504, 226);
            ROWUIEVENTSRowControl_onTab.TabIndex = 0;
            // 
            // ROWUIEVENTSControlTab
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ROWUIEVENTSControl);
            this.Controls.Add(this.tabControlMain);
            this.Name = "ROWUIEVENTSControlTab";
            this.Size = new System.Drawing.Size(518, 258);
            this.ROWUIEVENTSControl.ResumeLayout(false);
            this.tabControlMain.ResumeLayout(false);
            this.tabPageROWUIEVENTSControl.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        public delegate void OnEndHandler();

        private BELLERIA.GUI.Win.Objects.OBJECTTYPE.ROWUIEVENTSControlOnTab ROWUIEVENTSControl;
        private System.Windows.Forms.TabControl tabControlMain;
        private System.Windows.Forms.TabPage tabPageROWUIEVENTSControl;
        private BELLERIA.GUI.Win.Objects.OBJECTTYPE.ROWUIEVENTSRowControl ROWUIEVENTSRowControl_onTab;
    }
}
