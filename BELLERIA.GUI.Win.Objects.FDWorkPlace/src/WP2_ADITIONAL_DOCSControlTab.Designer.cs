using BELLERIA.GUI.Win;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.GUIEvents;
using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;
namespace BELLERIA.GUI.Win.Objects.FDWorkPlace
{
    partial class WP2_ADITIONAL_DOCSControlTab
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
          System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WP2_ADITIONAL_DOCSControlTab));
          this.WP2_ADITIONAL_DOCSControl = new WP2_ADITIONAL_DOCSControlOnTab(this.GUIObjectManager, this.DocumentControl);
          this.tabControlMain = new System.Windows.Forms.TabControl();
          this.tabPageWP2_ADITIONAL_DOCSControl = new System.Windows.Forms.TabPage();
          this.tabPageWP2_ADITIONAL_DOCSControl.SuspendLayout();
          this.WP2_ADITIONAL_DOCSRowControl_onTab = new BELLERIA.GUI.Win.Objects.FDWorkPlace.WP2_ADITIONAL_DOCSRowControl(this.GUIObjectManager);
          this.tabControlMain.SuspendLayout();
          this.SuspendLayout();
          // 
          // WP2_ADITIONAL_DOCSControl
          // 
          this.WP2_ADITIONAL_DOCSControl.Dock = System.Windows.Forms.DockStyle.Fill;
          this.WP2_ADITIONAL_DOCSControl.Location = new System.Drawing.Point(0, 0);
          this.WP2_ADITIONAL_DOCSControl.Name = "WP2_ADITIONAL_DOCSControl";
          this.WP2_ADITIONAL_DOCSControl.Visible = true;
          this.WP2_ADITIONAL_DOCSControl.Size = new System.Drawing.Size(518, 258);
          this.WP2_ADITIONAL_DOCSControl.TabIndex = 0;
          this.WP2_ADITIONAL_DOCSControl.ExternalRowEditor = true;
          // 
          // tabControlMain
          // 
          this.tabControlMain.Controls.Add(this.tabPageWP2_ADITIONAL_DOCSControl);
          this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
          this.tabControlMain.Location = new System.Drawing.Point(0, 0);
          this.tabControlMain.Name = "tabControlMain";
          this.tabControlMain.SelectedIndex = 0;
          this.tabControlMain.Size = new System.Drawing.Size(518, 258);
          this.tabControlMain.TabIndex = 0;
          this.tabControlMain.Visible = false;
          this.tabControlMain.Click += new System.EventHandler(this.tabControlMain_Click);
          // 
          // tabPageWP2_ADITIONAL_DOCSControl
          // 
          this.tabPageWP2_ADITIONAL_DOCSControl.Controls.Add(this.WP2_ADITIONAL_DOCSRowControl_onTab);
          this.tabPageWP2_ADITIONAL_DOCSControl.Location = new System.Drawing.Point(4, 22);
          this.tabPageWP2_ADITIONAL_DOCSControl.Name = "tabPageWP2_ADITIONAL_DOCSControl";
          this.tabPageWP2_ADITIONAL_DOCSControl.Padding = new System.Windows.Forms.Padding(3);
          this.tabPageWP2_ADITIONAL_DOCSControl.Size = new System.Drawing.Size(510, 232);
          this.tabPageWP2_ADITIONAL_DOCSControl.TabIndex = 0;
          this.tabPageWP2_ADITIONAL_DOCSControl.Text = "tabPageWP2_ADITIONAL_DOCSControl";
          this.tabPageWP2_ADITIONAL_DOCSControl.UseVisualStyleBackColor = true;
          this.tabPageWP2_ADITIONAL_DOCSControl.Validating += new System.ComponentModel.CancelEventHandler(this.tabPageWP2_ADITIONAL_DOCSControl_Validating);
          // 
          // WP2_ADITIONAL_DOCSRowControl_onTab
          // 
          this.WP2_ADITIONAL_DOCSRowControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
          this.WP2_ADITIONAL_DOCSRowControl_onTab.Location = new System.Drawing.Point(3, 3);
          this.WP2_ADITIONAL_DOCSRowControl_onTab.Name = "WP2_ADITIONAL_DOCSRowControl_onTab";
          this.WP2_ADITIONAL_DOCSRowControl_onTab.ShowClose = true;
          this.WP2_ADITIONAL_DOCSRowControl_onTab.ShowSave = true;
          this.WP2_ADITIONAL_DOCSRowControl_onTab.Size = new System.Drawing.Size(504, 226);
          this.WP2_ADITIONAL_DOCSRowControl_onTab.TabIndex = 0;
          // 
          // WP2_ADITIONAL_DOCSControlTab
          // 
          this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
          this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
          this.Controls.Add(this.WP2_ADITIONAL_DOCSControl);
          this.Controls.Add(this.tabControlMain);
          this.Name = "WP2_ADITIONAL_DOCSControlTab";
          this.Size = new System.Drawing.Size(518, 258);
          this.WP2_ADITIONAL_DOCSControl.ResumeLayout(false);
          this.tabControlMain.ResumeLayout(false);
          this.tabPageWP2_ADITIONAL_DOCSControl.ResumeLayout(false);
          this.ResumeLayout(false);

        }

        #endregion

    }
}
