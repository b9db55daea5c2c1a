namespace BELLERIA.GUI.Win.Objects.GALNEVO
{
    partial class IXRIFEN_EXPORT_ROWSControlTab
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IXRIFEN_EXPORT_ROWSControlTab));
            this.IXRIFEN_EXPORT_ROWSControl = new BELLERIA.GUI.Win.Objects.GALNEVO.IXRIFEN_EXPORT_ROWSControlOnTab(base.GUIObjectManager, base.DocumentControl);
            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.tabPageIXRIFEN_EXPORT_ROWSControl = new System.Windows.Forms.TabPage();
            this.IXRIFEN_EXPORT_ROWSRowControl_onTab = CreateRowControl();
            this.tabControlMain.SuspendLayout();
            this.tabPageIXRIFEN_EXPORT_ROWSControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // IXRIFEN_EXPORT_ROWSControl
            // 
            this.IXRIFEN_EXPORT_ROWSControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.IXRIFEN_EXPORT_ROWSControl.ExternalRowEditor = true;
            this.IXRIFEN_EXPORT_ROWSControl.Location = new System.Drawing.Point(0, 0);
            this.IXRIFEN_EXPORT_ROWSControl.Name = "IXRIFEN_EXPORT_ROWSControl";
            this.IXRIFEN_EXPORT_ROWSControl.Size = new System.Drawing.Size(518, 258);
            this.IXRIFEN_EXPORT_ROWSControl.TabIndex = 0;
            this.IXRIFEN_EXPORT_ROWSControl.Visible = true;
            // 
            // tabControlMain
            // 
            this.tabControlMain.Controls.Add(this.tabPageIXRIFEN_EXPORT_ROWSControl);
            this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlMain.Location = new System.Drawing.Point(0, 0);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Size = new System.Drawing.Size(518, 258);
            this.tabControlMain.TabIndex = 0;
            this.tabControlMain.Visible = false;
            this.tabControlMain.Click += new System.EventHandler(this.tabControlMain_Click);
            // 
            // tabPageIXRIFEN_EXPORT_ROWSControl
            // 
            this.tabPageIXRIFEN_EXPORT_ROWSControl.Controls.Add(this.IXRIFEN_EXPORT_ROWSRowControl_onTab);
            this.tabPageIXRIFEN_EXPORT_ROWSControl.Location = new System.Drawing.Point(4, 22);
            this.tabPageIXRIFEN_EXPORT_ROWSControl.Name = "tabPageIXRIFEN_EXPORT_ROWSControl";
            this.tabPageIXRIFEN_EXPORT_ROWSControl.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageIXRIFEN_EXPORT_ROWSControl.Size = new System.Drawing.Size(510, 232);
            this.tabPageIXRIFEN_EXPORT_ROWSControl.TabIndex = 0;
            this.tabPageIXRIFEN_EXPORT_ROWSControl.Text = "tabPageIXRIFEN_EXPORT_ROWSControl";
            this.tabPageIXRIFEN_EXPORT_ROWSControl.UseVisualStyleBackColor = true;
            this.tabPageIXRIFEN_EXPORT_ROWSControl.Validating += new System.ComponentModel.CancelEventHandler(this.tabPageIXRIFEN_EXPORT_ROWSControl_Validating);
            // 
            // IXRIFEN_EXPORT_ROWSRowControl_onTab
            // 
            this.IXRIFEN_EXPORT_ROWSRowControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.IXRIFEN_EXPORT_ROWSRowControl_onTab.Location = new System.Drawing.Point(3, 3);
            this.IXRIFEN_EXPORT_ROWSRowControl_onTab.Name = "IXRIFEN_EXPORT_ROWSRowControl_onTab";
            this.IXRIFEN_EXPORT_ROWSRowControl_onTab.ShowClose = true;
            this.IXRIFEN_EXPORT_ROWSRowControl_onTab.ShowSave = true;
            this.IXRIFEN_EXPORT_ROWSRowControl_onTab.Size = new System.Drawing.Size(504, 226);
            this.IXRIFEN_EXPORT_ROWSRowControl_onTab.TabIndex = 0;
            // 
            // IXRIFEN_EXPORT_ROWSControlTab
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.IXRIFEN_EXPORT_ROWSControl);
            this.Controls.Add(this.tabControlMain);
            this.Name = "IXRIFEN_EXPORT_ROWSControlTab";
            this.Size = new System.Drawing.Size(518, 258);
            this.IXRIFEN_EXPORT_ROWSControl.ResumeLayout(false);
            this.tabControlMain.ResumeLayout(false);
            this.tabPageIXRIFEN_EXPORT_ROWSControl.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private IXRIFEN_EXPORT_ROWSControlOnTab IXRIFEN_EXPORT_ROWSControl;
        private System.Windows.Forms.TabControl tabControlMain;
        private System.Windows.Forms.TabPage tabPageIXRIFEN_EXPORT_ROWSControl;
        private BELLERIA.GUI.Win.Common.PieceRowControlBase IXRIFEN_EXPORT_ROWSRowControl_onTab;

    }
}
