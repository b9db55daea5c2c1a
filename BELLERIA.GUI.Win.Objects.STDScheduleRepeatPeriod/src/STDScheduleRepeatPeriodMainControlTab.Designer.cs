namespace BELLERIA.GUI.Win.Objects.STDScheduleRepeatPeriod
{
    partial class STDScheduleRepeatPeriodMainControlTab
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором компонентов

        /// <summary> 
        /// Обязательный метод для поддержки конструктора - не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BELLERIA.GUI.Win.Objects.STDScheduleRepeatPeriod.STDScheduleRepeatPeriodMainControlTab));
            this.STDScheduleRepeatPeriodMainControl = new BELLERIA.GUI.Win.Objects.STDScheduleRepeatPeriod.STDScheduleRepeatPeriodMainControlOnTab(this.GUIObjectManager, this.DocumentControl);
            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.tabPageSTDScheduleRepeatPeriodMainControl = new System.Windows.Forms.TabPage();
            this.tabPageSTDScheduleRepeatPeriodMainControl.SuspendLayout();
            this.STDScheduleRepeatPeriodMainRowControl_onTab = new BELLERIA.GUI.Win.Objects.STDScheduleRepeatPeriod.STDScheduleRepeatPeriodMainRowControl(this.GUIObjectManager);
            this.tabControlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // STDScheduleRepeatPeriodMainControl
            // 
            this.STDScheduleRepeatPeriodMainControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.STDScheduleRepeatPeriodMainControl.Location = new System.Drawing.Point(0, 0);
            this.STDScheduleRepeatPeriodMainControl.Name = "STDScheduleRepeatPeriodMainControl";
            this.STDScheduleRepeatPeriodMainControl.Visible = true;
            this.STDScheduleRepeatPeriodMainControl.Size = new System.Drawing.Size(518, 258);
            this.STDScheduleRepeatPeriodMainControl.TabIndex = 0;
            this.STDScheduleRepeatPeriodMainControl.ExternalRowEditor = true;
            // 
            // tabControlMain
            // 
            this.tabControlMain.Controls.Add(this.tabPageSTDScheduleRepeatPeriodMainControl);
            this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlMain.Location = new System.Drawing.Point(0, 0);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Visible = false;
            this.tabControlMain.Size = new System.Drawing.Size(518, 258);
            this.tabControlMain.TabIndex = 0;
            this.tabControlMain.Click += new System.EventHandler(this.tabControlMain_Click);
            // 
            // tabPageSTDScheduleRepeatPeriodMainControl
            // 
            this.tabPageSTDScheduleRepeatPeriodMainControl.Controls.Add(this.STDScheduleRepeatPeriodMainRowControl_onTab);
            this.tabPageSTDScheduleRepeatPeriodMainControl.Location = new System.Drawing.Point(4, 22);
            this.tabPageSTDScheduleRepeatPeriodMainControl.Name = "tabPageSTDScheduleRepeatPeriodMainControl";
            this.tabPageSTDScheduleRepeatPeriodMainControl.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageSTDScheduleRepeatPeriodMainControl.Size = new System.Drawing.Size(510, 232);
            this.tabPageSTDScheduleRepeatPeriodMainControl.TabIndex = 0;
            this.tabPageSTDScheduleRepeatPeriodMainControl.Text = "tabPageSTDScheduleRepeatPeriodMainControl";
            this.tabPageSTDScheduleRepeatPeriodMainControl.UseVisualStyleBackColor = true;
            this.tabPageSTDScheduleRepeatPeriodMainControl.Validating += new System.ComponentModel.CancelEventHandler(this.tabPageSTDScheduleRepeatPeriodMainControl_Validating);
            // 
            // STDScheduleRepeatPeriodMainRowControl_onTab
            // 
            this.STDScheduleRepeatPeriodMainRowControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.STDScheduleRepeatPeriodMainRowControl_onTab.Location = new System.Drawing.Point(3, 3);
            this.STDScheduleRepeatPeriodMainRowControl_onTab.Name = "STDScheduleRepeatPeriodMainRowControl_onTab";
            this.STDScheduleRepeatPeriodMainRowControl_onTab.ShowClose = true;
            this.STDScheduleRepeatPeriodMainRowControl_onTab.ShowSave = true;
            this.STDScheduleRepeatPeriodMainRowControl_onTab.Size = new System.Drawing.Size(504, 226);
            this.STDScheduleRepeatPeriodMainRowControl_onTab.TabIndex = 0;
            // 
            // STDScheduleRepeatPeriod.STDScheduleRepeatPeriodMainControlTab
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.STDScheduleRepeatPeriodMainControl);
            this.Controls.Add(this.tabControlMain);
            this.Name = "STDScheduleRepeatPeriodMainControlTab";
            this.Size = new System.Drawing.Size(518, 258);
            this.STDScheduleRepeatPeriodMainControl.ResumeLayout(false);
            this.tabControlMain.ResumeLayout(false);
            this.tabPageSTDScheduleRepeatPeriodMainControl.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion
	}
}
