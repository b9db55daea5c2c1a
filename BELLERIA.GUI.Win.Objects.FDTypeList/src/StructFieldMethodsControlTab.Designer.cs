#pragma warning disable 1591

namespace BELLERIA.GUI.Win.Objects.FDTypeList
{
    partial class StructFieldMethodsControlTab
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StructFieldMethodsControlTab));
            this.StructFieldMethodsControl = new BELLERIA.GUI.Win.Objects.FDTypeList.StructFieldMethodsControlOnTab(this.GUIObjectManager, this.DocumentControl);
            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.tabPageStructFieldMethodsControl = new System.Windows.Forms.TabPage();
            this.StructFieldMethodsRowControl_onTab = new BELLERIA.GUI.Win.Objects.FDTypeList.StructFieldMethodsRowControl(this.GUIObjectManager);
            this.tabControlMain.SuspendLayout();
            this.tabPageStructFieldMethodsControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // StructFieldMethodsControl
            // 
            this.StructFieldMethodsControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.StructFieldMethodsControl.ExternalRowEditor = true;
            this.StructFieldMethodsControl.Location = new System.Drawing.Point(0, 0);
            this.StructFieldMethodsControl.Name = "StructFieldMethodsControl";
            this.StructFieldMethodsControl.Size = new System.Drawing.Size(518, 258);
            this.StructFieldMethodsControl.TabIndex = 0;
            this.StructFieldMethodsControl.Visible = true;
            // 
            // tabControlMain
            // 
            this.tabControlMain.Controls.Add(this.tabPageStructFieldMethodsControl);
            this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlMain.Location = new System.Drawing.Point(0, 0);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Size = new System.Drawing.Size(518, 258);
            this.tabControlMain.TabIndex = 0;
            this.tabControlMain.Visible = false;
            this.tabControlMain.Click += new System.EventHandler(this.tabControlMain_Click);
            // 
            // tabPageStructFieldMethodsControl
            // 
            this.tabPageStructFieldMethodsControl.Controls.Add(this.StructFieldMethodsRowControl_onTab);
            this.tabPageStructFieldMethodsControl.Location = new System.Drawing.Point(4, 22);
            this.tabPageStructFieldMethodsControl.Name = "tabPageStructFieldMethodsControl";
            this.tabPageStructFieldMethodsControl.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageStructFieldMethodsControl.Size = new System.Drawing.Size(510, 232);
            this.tabPageStructFieldMethodsControl.TabIndex = 0;
            this.tabPageStructFieldMethodsControl.Text = "tabPageStructFieldMethodsControl";
            this.tabPageStructFieldMethodsControl.UseVisualStyleBackColor = true;
            this.tabPageStructFieldMethodsControl.Validating += new System.ComponentModel.CancelEventHandler(this.tabPageStructFieldMethodsControl_Validating);
            // 
            // StructFieldMethodsRowControl_onTab
            // 
            this.StructFieldMethodsRowControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.StructFieldMethodsRowControl_onTab.ShowClose = true;
            this.StructFieldMethodsRowControl_onTab.ShowSave = true;
            this.StructFieldMethodsRowControl_onTab.Location = new System.Drawing.Point(3, 3);
            this.StructFieldMethodsRowControl_onTab.Name = "StructFieldMethodsRowControl_onTab";
            this.StructFieldMethodsRowControl_onTab.Size = new System.Drawing.Size(504, 226);
            this.StructFieldMethodsRowControl_onTab.TabIndex = 0;
            // 
            // StructFieldMethodsControlTab
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.StructFieldMethodsControl);
            this.Controls.Add(this.tabControlMain);
            this.Name = "StructFieldMethodsControlTab";
            this.Size = new System.Drawing.Size(518, 258);
            this.StructFieldMethodsControl.ResumeLayout(false);
            this.tabControlMain.ResumeLayout(false);
            this.tabPageStructFieldMethodsControl.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private BELLERIA.GUI.Win.Objects.FDTypeList.StructFieldMethodsControlOnTab StructFieldMethodsControl;
        private System.Windows.Forms.TabControl tabControlMain;
        private System.Windows.Forms.TabPage tabPageStructFieldMethodsControl;
        private BELLERIA.GUI.Win.Objects.FDTypeList.StructFieldMethodsRowControl StructFieldMethodsRowControl_onTab;
    }
}

#pragma warning restore 1591
