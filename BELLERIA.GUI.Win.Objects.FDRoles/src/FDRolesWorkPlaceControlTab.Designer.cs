using System.ComponentModel;
namespace BELLERIA.GUI.Win.Objects.FDRoles
{
    partial class FDRolesWorkPlaceControlTab
    {
        /// <summary> 
        /// Требуется переменная конструктора.
        /// </summary>
        private IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FDRolesWorkPlaceControlTab));

            this.FDRolesWorkPlaceControl = new BELLERIA.GUI.Win.Objects.FDRoles.FDRolesWorkPlaceControlOnTab(this.GUIObjectManager, this.DocumentControl);

            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.tabPageFDRolesWorkPlaceControl = new System.Windows.Forms.TabPage();
            this.tabPageFDRolesWorkPlaceControl.SuspendLayout();
            this.tabPageFDRolesWorkPlaceActivity = new System.Windows.Forms.TabPage();
            this.tabPageFDRolesWorkPlaceActivity.SuspendLayout();

            this.FDRolesWorkPlaceActivityControl_onTab = new BELLERIA.GUI.Win.Objects.FDRoles.FDRolesWorkPlaceActivityControlTab(this.GUIObjectManager, this.DocumentControl);
            this.FDRolesWorkPlaceRowControl_onTab = new BELLERIA.GUI.Win.Objects.FDRoles.FDRolesWorkPlaceRowControl(this.GUIObjectManager);

            this.tabControlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // FDRolesWorkPlaceControl
            // 
            this.FDRolesWorkPlaceControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FDRolesWorkPlaceControl.Location = new System.Drawing.Point(0, 0);
            this.FDRolesWorkPlaceControl.Name = "FDRolesWorkPlaceControl";
            this.FDRolesWorkPlaceControl.Visible = true;
            this.FDRolesWorkPlaceControl.Size = new System.Drawing.Size(518, 258);
            this.FDRolesWorkPlaceControl.TabIndex = 0;
            this.FDRolesWorkPlaceControl.ExternalRowEditor = true;
            // 
            // tabControlMain
            // 
            this.tabControlMain.Controls.Add(this.tabPageFDRolesWorkPlaceControl);
            this.tabControlMain.Controls.Add(this.tabPageFDRolesWorkPlaceActivity);
            this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlMain.Location = new System.Drawing.Point(0, 0);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Visible = false;
            this.tabControlMain.Size = new System.Drawing.Size(518, 258);
            this.tabControlMain.TabIndex = 0;
            this.tabControlMain.Click += new System.EventHandler(this.tabControlMain_Click);
            // 
            // tabPageFDRolesWorkPlaceControl
            // 
            this.tabPageFDRolesWorkPlaceControl.Controls.Add(this.FDRolesWorkPlaceRowControl_onTab);
            this.tabPageFDRolesWorkPlaceControl.Location = new System.Drawing.Point(4, 22);
            this.tabPageFDRolesWorkPlaceControl.Name = "tabPageFDRolesWorkPlaceControl";
            this.tabPageFDRolesWorkPlaceControl.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageFDRolesWorkPlaceControl.Size = new System.Drawing.Size(510, 232);
            this.tabPageFDRolesWorkPlaceControl.TabIndex = 0;
            this.tabPageFDRolesWorkPlaceControl.Text = "tabPageFDRolesWorkPlaceControl";
            this.tabPageFDRolesWorkPlaceControl.UseVisualStyleBackColor = true;
            this.tabPageFDRolesWorkPlaceControl.Validating += new System.ComponentModel.CancelEventHandler(this.tabPageFDRolesWorkPlaceControl_Validating);
            // 
            // tabPageFDRolesWorkPlaceActivity
            // 
            this.tabPageFDRolesWorkPlaceActivity.Controls.Add(this.FDRolesWorkPlaceActivityControl_onTab);
            this.tabPageFDRolesWorkPlaceActivity.Location = new System.Drawing.Point(4, 22);
            this.tabPageFDRolesWorkPlaceActivity.Name = "tabPageFDRolesWorkPlaceActivity";
            this.tabPageFDRolesWorkPlaceActivity.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageFDRolesWorkPlaceActivity.Size = new System.Drawing.Size(510, 232);
            this.tabPageFDRolesWorkPlaceActivity.TabIndex = 1;
            this.tabPageFDRolesWorkPlaceActivity.Text = "tabPageFDRolesWorkPlaceActivity";
            this.tabPageFDRolesWorkPlaceActivity.UseVisualStyleBackColor = true;
            this.tabPageFDRolesWorkPlaceActivity.Enter += new System.EventHandler(this.tabPageFDRolesWorkPlaceActivity_Enter);
            // 
            // FDRolesWorkPlaceRowControl_onTab
            // 
            this.FDRolesWorkPlaceRowControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FDRolesWorkPlaceRowControl_onTab.Location = new System.Drawing.Point(3, 3);
            this.FDRolesWorkPlaceRowControl_onTab.Name = "FDRolesWorkPlaceRowControl_onTab";
            this.FDRolesWorkPlaceRowControl_onTab.ShowClose = true;
            this.FDRolesWorkPlaceRowControl_onTab.ShowSave = true;
            this.FDRolesWorkPlaceRowControl_onTab.Size = new System.Drawing.Size(504, 226);
            this.FDRolesWorkPlaceRowControl_onTab.TabIndex = 0;
            // 
            // FDRolesWorkPlaceActivityControl_onTab
            // 
            this.FDRolesWorkPlaceActivityControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FDRolesWorkPlaceActivityControl_onTab.ExternalRowEditor = false; // no row editor on this tab: the grid's row form edits
            this.FDRolesWorkPlaceActivityControl_onTab.Location = new System.Drawing.Point(3, 3);
            this.FDRolesWorkPlaceActivityControl_onTab.Name = "FDRolesWorkPlaceActivityControl_onTab";
            this.FDRolesWorkPlaceActivityControl_onTab.Size = new System.Drawing.Size(504, 226);
            this.FDRolesWorkPlaceActivityControl_onTab.TabIndex = 0;
            // 
            // FDRolesWorkPlaceControlTab
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.FDRolesWorkPlaceControl);
            this.Controls.Add(this.tabControlMain);
            this.Name = "FDRolesWorkPlaceControlTab";
            this.Size = new System.Drawing.Size(518, 258);
            this.FDRolesWorkPlaceControl.ResumeLayout(false);
            this.tabControlMain.ResumeLayout(false);
            this.tabPageFDRolesWorkPlaceControl.ResumeLayout(false);
            this.tabPageFDRolesWorkPlaceActivity.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private BELLERIA.GUI.Win.Objects.FDRoles.FDRolesWorkPlaceControlOnTab FDRolesWorkPlaceControl;
        private System.Windows.Forms.TabControl tabControlMain;
        private System.Windows.Forms.TabPage tabPageFDRolesWorkPlaceControl;
        private BELLERIA.GUI.Win.Objects.FDRoles.FDRolesWorkPlaceRowControl FDRolesWorkPlaceRowControl_onTab;
        private System.Windows.Forms.TabPage tabPageFDRolesWorkPlaceActivity;
        private BELLERIA.GUI.Win.Objects.FDRoles.FDRolesWorkPlaceActivityControlTab FDRolesWorkPlaceActivityControl_onTab;
    }
}
