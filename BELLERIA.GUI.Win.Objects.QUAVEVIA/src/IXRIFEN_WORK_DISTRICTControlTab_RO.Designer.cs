namespace BELLERIA.GUI.Win.Objects.QUAVEVIA
{
    public partial class IXRIFEN_WORK_DISTRICTControlTab_RO
    {
        ///<summary>
        /// Требуется переменная конструктора.
        ///</summary>
        private System.ComponentModel.IContainer components = null;

        ///<summary>
        /// Освободить все используемые ресурсы.
        ///</summary>
        ///<param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором компонентов

        ///<summary>
        /// Обязательный метод для поддержки конструктора - не изменяйте
        /// содержимое данного метода при помощи редактора кода.
        ///</summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IXRIFEN_WORK_DISTRICTControlTab_RO));
            this.IXRIFEN_WORK_DISTRICTControl = new BELLERIA.GUI.Win.Objects.QUAVEVIA.IXRIFEN_WORK_DISTRICTControlOnTab(this.GUIObjectManager, this.DocumentControl);
            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.tabPageIXRIFEN_WORK_DISTRICTControl = new System.Windows.Forms.TabPage();
            this.tabPageIXRIFEN_WORK_DISTRICTControl.SuspendLayout();
            this.IXRIFEN_WORK_DISTRICTRowControl_onTab = new BELLERIA.GUI.Win.Objects.QUAVEVIA.IXRIFEN_WORK_DISTRICTRowControl_RO(this.GUIObjectManager);
            this.tabControlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // IXRIFEN_WORK_DISTRICTControl
            // 
            this.IXRIFEN_WORK_DISTRICTControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.IXRIFEN_WORK_DISTRICTControl.ExternalRowEditor = true;
            this.IXRIFEN_WORK_DISTRICTControl.Location = new System.Drawing.Point(0, 0);
            this.IXRIFEN_WORK_DISTRICTControl.Name = "IXRIFEN_WORK_DISTRICTControl";
            this.IXRIFEN_WORK_DISTRICTControl.Size = new System.Drawing.Size(518, 258);
            this.IXRIFEN_WORK_DISTRICTControl.TabIndex = 0;
            this.IXRIFEN_WORK_DISTRICTControl.Visible = true;
            // 
            // tabControlMain
            // 
            this.tabControlMain.Controls.Add(this.tabPageIXRIFEN_WORK_DISTRICTControl);
            this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlMain.Location = new System.Drawing.Point(0, 0);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Size = new System.Drawing.Size(518, 258);
            this.tabControlMain.TabIndex = 0;
            this.tabControlMain.Visible = false;
            this.tabControlMain.Click += new System.EventHandler(this.tabControlMain_Click);
            // 
            // tabPageIXRIFEN_WORK_DISTRICTControl
            // 
            this.tabPageIXRIFEN_WORK_DISTRICTControl.Controls.Add(this.IXRIFEN_WORK_DISTRICTRowControl_onTab);
            this.tabPageIXRIFEN_WORK_DISTRICTControl.Location = new System.Drawing.Point(4, 22);
            this.tabPageIXRIFEN_WORK_DISTRICTControl.Name = "tabPageIXRIFEN_WORK_DISTRICTControl";
            this.tabPageIXRIFEN_WORK_DISTRICTControl.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageIXRIFEN_WORK_DISTRICTControl.Size = new System.Drawing.Size(510, 232);
            this.tabPageIXRIFEN_WORK_DISTRICTControl.TabIndex = 0;
            this.tabPageIXRIFEN_WORK_DISTRICTControl.Text = "tabPageIXRIFEN_WORK_DISTRICTControl";
            this.tabPageIXRIFEN_WORK_DISTRICTControl.UseVisualStyleBackColor = true;
            this.tabPageIXRIFEN_WORK_DISTRICTControl.Validating += new System.ComponentModel.CancelEventHandler(this.tabPageIXRIFEN_WORK_DISTRICTControl_Validating);
            // 
            // IXRIFEN_WORK_DISTRICTRowControl_onTab
            // 
            this.IXRIFEN_WORK_DISTRICTRowControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.IXRIFEN_WORK_DISTRICTRowControl_onTab.Location = new System.Drawing.Point(3, 3);
            this.IXRIFEN_WORK_DISTRICTRowControl_onTab.Name = "IXRIFEN_WORK_DISTRICTRowControl_onTab";
            this.IXRIFEN_WORK_DISTRICTRowControl_onTab.ShowClose = true;
            this.IXRIFEN_WORK_DISTRICTRowControl_onTab.ShowSave = true;
            this.IXRIFEN_WORK_DISTRICTRowControl_onTab.Size = new System.Drawing.Size(504, 226);
            this.IXRIFEN_WORK_DISTRICTRowControl_onTab.TabIndex = 0;
            // 
            // IXRIFEN_WORK_DISTRICTControlTab_RO
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.IXRIFEN_WORK_DISTRICTControl);
            this.Controls.Add(this.tabControlMain);
            this.Name = "IXRIFEN_WORK_DISTRICTControlTab_RO";
            this.Size = new System.Drawing.Size(518, 258);
            this.IXRIFEN_WORK_DISTRICTControl.ResumeLayout(false);
            this.tabControlMain.ResumeLayout(false);
            this.tabPageIXRIFEN_WORK_DISTRICTControl.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion


        #region Automatically created variables



        private BELLERIA.GUI.Win.Objects.QUAVEVIA.IXRIFEN_WORK_DISTRICTControlOnTab IXRIFEN_WORK_DISTRICTControl;
        private System.Windows.Forms.TabControl tabControlMain;
        private System.Windows.Forms.TabPage tabPageIXRIFEN_WORK_DISTRICTControl;
        private BELLERIA.GUI.Win.Objects.QUAVEVIA.IXRIFEN_WORK_DISTRICTRowControl_RO IXRIFEN_WORK_DISTRICTRowControl_onTab;
        #endregion



    }
}
