namespace BELLERIA.GUI.Win.Objects.FDPartJournal
{
    public partial class FDPJFilterGroupControlTab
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FDPJFilterGroupControlTab));
            this.FDPJFilterGroupControl = new FDPJFilterGroupControlOnTab(this.GUIObjectManager, this.DocumentControl);
            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.tabPageFDPJFilterGroupControl = new System.Windows.Forms.TabPage();
            this.tabPageFDPJFilterGroupControl.SuspendLayout();
            this.tabPageFDPJFilterItem = new System.Windows.Forms.TabPage();
            this.tabPageFDPJFilterItem.SuspendLayout();
            this.FDPJFilterItemControl_onTab = new FDPJFilterItemControlTab(this.GUIObjectManager, this.DocumentControl);
            this.FDPJFilterGroupRowControl_onTab = new FDPJFilterGroupRowControl(this.GUIObjectManager);
            this.tabControlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // FDPJFilterGroupControl
            // 
            this.FDPJFilterGroupControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FDPJFilterGroupControl.ExternalRowEditor = true;
            this.FDPJFilterGroupControl.Location = new System.Drawing.Point(0, 0);
            this.FDPJFilterGroupControl.Name = "FDPJFilterGroupControl";
            this.FDPJFilterGroupControl.Visible = true;
            this.FDPJFilterGroupControl.Size = new System.Drawing.Size(518, 258);
            this.FDPJFilterGroupControl.TabIndex = 0;
            // 
            // tabControlMain
            // 
            this.tabControlMain.Controls.Add(this.tabPageFDPJFilterGroupControl);
            this.tabControlMain.Controls.Add(this.tabPageFDPJFilterItem);
            this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlMain.Location = new System.Drawing.Point(0, 0);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Visible = false;
            this.tabControlMain.Size = new System.Drawing.Size(518, 258);
            this.tabControlMain.TabIndex = 0;
            this.tabControlMain.Click += new System.EventHandler(this.tabControlMain_Click);
            // 
            // tabPageFDPJFilterGroupControl
            // 
            this.tabPageFDPJFilterGroupControl.Controls.Add(this.FDPJFilterGroupRowControl_onTab);
            this.tabPageFDPJFilterGroupControl.Location = new System.Drawing.Point(4, 22);
            this.tabPageFDPJFilterGroupControl.Name = "tabPageFDPJFilterGroupControl";
            this.tabPageFDPJFilterGroupControl.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageFDPJFilterGroupControl.Size = new System.Drawing.Size(510, 232);
            this.tabPageFDPJFilterGroupControl.TabIndex = 0;
            this.tabPageFDPJFilterGroupControl.Text = "tabPageFDPJFilterGroupControl";
            this.tabPageFDPJFilterGroupControl.UseVisualStyleBackColor = true;
            this.tabPageFDPJFilterGroupControl.Validating += new System.ComponentModel.CancelEventHandler(this.tabPageFDPJFilterGroupControl_Validating);
            // 
            // tabPageFDPJFilterItem
            // 
            this.tabPageFDPJFilterItem.Controls.Add(this.FDPJFilterItemControl_onTab);
            this.tabPageFDPJFilterItem.Location = new System.Drawing.Point(4, 22);
            this.tabPageFDPJFilterItem.Name = "tabPageFDPJFilterItem";
            this.tabPageFDPJFilterItem.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageFDPJFilterItem.Size = new System.Drawing.Size(510, 232);
            this.tabPageFDPJFilterItem.TabIndex = 1;
            this.tabPageFDPJFilterItem.Text = "tabPageFDPJFilterItem";
            this.tabPageFDPJFilterItem.UseVisualStyleBackColor = true;
            this.tabPageFDPJFilterItem.Enter += new System.EventHandler(this.tabPageFDPJFilterItem_Enter);
            // 
            // FDPJFilterGroupRowControl_onTab
            // 
            this.FDPJFilterGroupRowControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FDPJFilterGroupRowControl_onTab.Location = new System.Drawing.Point(3, 3);
            this.FDPJFilterGroupRowControl_onTab.Name = "FDPJFilterGroupRowControl_onTab";
            this.FDPJFilterGroupRowControl_onTab.ShowClose = true;
            this.FDPJFilterGroupRowControl_onTab.ShowSave = true;
            this.FDPJFilterGroupRowControl_onTab.Size = new System.Drawing.Size(504, 226);
            this.FDPJFilterGroupRowControl_onTab.TabIndex = 0;
            // 
            // FDPJFilterItemControl_onTab
            // 
            this.FDPJFilterItemControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FDPJFilterItemControl_onTab.ExternalRowEditor = false; // no row editor of its own: the grid's row form edits
            this.FDPJFilterItemControl_onTab.Location = new System.Drawing.Point(3, 3);
            this.FDPJFilterItemControl_onTab.Name = "FDPJFilterItemControl_onTab";
            this.FDPJFilterItemControl_onTab.Size = new System.Drawing.Size(504, 226);
            this.FDPJFilterItemControl_onTab.TabIndex = 0;
            // 
            // FDPJFilterGroupControlTab
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.FDPJFilterGroupControl);
            this.Controls.Add(this.tabControlMain);
            this.Name = "FDPJFilterGroupControlTab";
            this.Size = new System.Drawing.Size(518, 258);
            this.FDPJFilterGroupControl.ResumeLayout(false);
            this.tabControlMain.ResumeLayout(false);
            this.tabPageFDPJFilterGroupControl.ResumeLayout(false);
            this.tabPageFDPJFilterItem.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private FDPJFilterGroupControlOnTab FDPJFilterGroupControl;
        private System.Windows.Forms.TabControl tabControlMain;
        private System.Windows.Forms.TabPage tabPageFDPJFilterGroupControl;
        private FDPJFilterGroupRowControl FDPJFilterGroupRowControl_onTab;
        private System.Windows.Forms.TabPage tabPageFDPJFilterItem;
        private FDPJFilterItemControlTab FDPJFilterItemControl_onTab;
    }
}
