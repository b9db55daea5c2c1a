using BELLERIA.GUI.Win;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.GUIEvents;
using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;
namespace BELLERIA.GUI.Win.Objects.FDWorkPlace
{
    partial class WP2_EXTENDERSControlTab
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
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WP2_EXTENDERSControlTab));
            this.WP2_EXTENDERSControl = new BELLERIA.GUI.Win.Objects.FDWorkPlace.WP2_EXTENDERSControlOnTab(GUIObjectManager, DocumentControl);
            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.tabPageWP2_EXTENDERSControl = new System.Windows.Forms.TabPage();
            this.tabPageWP2_EXTENDERSControl.SuspendLayout();
            this.WP2_EXTENDERSRowControl_onTab = new BELLERIA.GUI.Win.Objects.FDWorkPlace.WP2_EXTENDERSRowControl(GUIObjectManager);
            this.tabControlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // WP2_EXTENDERSControl
            // 
            this.WP2_EXTENDERSControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.WP2_EXTENDERSControl.Location = new System.Drawing.Point(0, 0);
            this.WP2_EXTENDERSControl.Name = "WP2_EXTENDERSControl";
            this.WP2_EXTENDERSControl.Visible = true;
            this.WP2_EXTENDERSControl.Size = new System.Drawing.Size(518, 258);
            this.WP2_EXTENDERSControl.TabIndex = 0;
            this.WP2_EXTENDERSControl.ExternalRowEditor = true;
            // 
            // tabControlMain
            // 
            this.tabControlMain.Controls.Add(this.tabPageWP2_EXTENDERSControl);
            this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlMain.Location = new System.Drawing.Point(0, 0);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Visible = false;
            this.tabControlMain.Size = new System.Drawing.Size(518, 258);
            this.tabControlMain.TabIndex = 0;
            this.tabControlMain.Click += new System.EventHandler(this.tabControlMain_Click);
            // 
            // tabPageWP2_EXTENDERSControl
            // 
            this.tabPageWP2_EXTENDERSControl.Controls.Add(this.WP2_EXTENDERSRowControl_onTab);
            this.tabPageWP2_EXTENDERSControl.Location = new System.Drawing.Point(4, 22);
            this.tabPageWP2_EXTENDERSControl.Name = "tabPageWP2_EXTENDERSControl";
            this.tabPageWP2_EXTENDERSControl.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageWP2_EXTENDERSControl.Size = new System.Drawing.Size(510, 232);
            this.tabPageWP2_EXTENDERSControl.TabIndex = 0;
            this.tabPageWP2_EXTENDERSControl.Text = "tabPageWP2_EXTENDERSControl";
            this.tabPageWP2_EXTENDERSControl.UseVisualStyleBackColor = true;
            this.tabPageWP2_EXTENDERSControl.Validating += new System.ComponentModel.CancelEventHandler(this.tabPageWP2_EXTENDERSControl_Validating);
            // 
            // WP2_EXTENDERSRowControl_onTab
            // 
            this.WP2_EXTENDERSRowControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.WP2_EXTENDERSRowControl_onTab.Location = new System.Drawing.Point(3, 3);
            this.WP2_EXTENDERSRowControl_onTab.Name = "WP2_EXTENDERSRowControl_onTab";
            this.WP2_EXTENDERSRowControl_onTab.ShowClose = true;
            this.WP2_EXTENDERSRowControl_onTab.ShowSave = true;
            this.WP2_EXTENDERSRowControl_onTab.Size = new System.Drawing.Size(504, 226);
            this.WP2_EXTENDERSRowControl_onTab.TabIndex = 0;
            // 
            // WP2_EXTENDERSControlTab
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.WP2_EXTENDERSControl);
            this.Controls.Add(this.tabControlMain);
            this.Name = "WP2_EXTENDERSControlTab";
            this.Size = new System.Drawing.Size(518, 258);
            this.WP2_EXTENDERSControl.ResumeLayout(false);
            this.tabControlMain.ResumeLayout(false);
            this.tabPageWP2_EXTENDERSControl.ResumeLayout(false);
            this.ResumeLayout(false);


        }

        #endregion

        private WP2_EXTENDERSControlOnTab WP2_EXTENDERSControl;
        private System.Windows.Forms.TabControl tabControlMain;
        private System.Windows.Forms.TabPage tabPageWP2_EXTENDERSControl;
        private WP2_EXTENDERSRowControl WP2_EXTENDERSRowControl_onTab;
    }
}
