namespace BELLERIA.GUI.Win.Objects.OBJECTTYPE
{
    using System;
    using System.Windows.Forms;
    using System.ComponentModel;
    using System.Drawing;

    using BELLERIA.Resources;

    using BELLERIA.GUI.Win.Common;


    using BELLERIA.GUI.GUIEvents;




    using BELLERIA.BLL.Common;

    using BELLERIA.BLL.Document;


    partial class ExtenderInterfaceControlTab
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExtenderInterfaceControlTab));
            this.ExtenderInterfaceControl = new BELLERIA.GUI.Win.Objects.OBJECTTYPE.ExtenderInterfaceControlOnTab(this.GUIObjectManager, this.DocumentControl);
            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.tabPageExtenderInterfaceControl = new System.Windows.Forms.TabPage();
            this.tabPageExtenderInterfaceControl.SuspendLayout();
            this.ExtenderInterfaceRowControl_onTab = new BELLERIA.GUI.Win.Objects.OBJECTTYPE.ExtenderInterfaceRowControl(this.GUIObjectManager);
            this.tabControlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // ExtenderInterfaceControl
            // 
            this.ExtenderInterfaceControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ExtenderInterfaceControl.Location = new System.Drawing.Point(0, 0);
            this.ExtenderInterfaceControl.Name = "ExtenderInterfaceControl";
            this.ExtenderInterfaceControl.Visible = true;
            this.ExtenderInterfaceControl.Size = new System.Drawing.Size(518, 258);
            this.ExtenderInterfaceControl.TabIndex = 0;
            this.ExtenderInterfaceControl.ExternalRowEditor = true;
            // 
            // tabControlMain
            // 
            this.tabControlMain.Controls.Add(this.tabPageExtenderInterfaceControl);
            this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlMain.Location = new System.Drawing.Point(0, 0);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Visible = false;
            this.tabControlMain.Size = new System.Drawing.Size(518, 258);
            this.tabControlMain.TabIndex = 0;
            this.tabControlMain.Click += new EventHandler(tabControlMain_Click);
            // 
            // tabPageExtenderInterfaceControl
            // 
            this.tabPageExtenderInterfaceControl.Controls.Add(this.ExtenderInterfaceRowControl_onTab);
            this.tabPageExtenderInterfaceControl.Location = new System.Drawing.Point(4, 22);
            this.tabPageExtenderInterfaceControl.Name = "tabPageExtenderInterfaceControl";
            this.tabPageExtenderInterfaceControl.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageExtenderInterfaceControl.Size = new System.Drawing.Size(510, 232);
            this.tabPageExtenderInterfaceControl.TabIndex = 0;
            this.tabPageExtenderInterfaceControl.Text = "tabPageExtenderInterfaceControl";
            this.tabPageExtenderInterfaceControl.UseVisualStyleBackColor = true;
            this.tabPageExtenderInterfaceControl.Validating += new CancelEventHandler(tabPageExtenderInterfaceControl_Validating);
            // 
            // ExtenderInterfaceRowControl_onTab
            // 
            this.ExtenderInterfaceRowControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ExtenderInterfaceRowControl_onTab.Location = new System.Drawing.Point(3, 3);
            this.ExtenderInterfaceRowControl_onTab.Name = "ExtenderInterfaceRowControl_onTab";
            this.ExtenderInterfaceRowControl_onTab.ShowClose = true;
            this.ExtenderInterfaceRowControl_onTab.ShowSave = true;
            this.ExtenderInterfaceRowControl_onTab.Size = new System.Drawing.Size(504, 226);
            this.ExtenderInterfaceRowControl_onTab.TabIndex = 0;
            // 
            // ExtenderInterfaceControlTab
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ExtenderInterfaceControl);
            this.Controls.Add(this.tabControlMain);
            this.Name = "ExtenderInterfaceControlTab";
            this.Size = new System.Drawing.Size(518, 258);
            this.ExtenderInterfaceControl.ResumeLayout(false);
            this.tabControlMain.ResumeLayout(false);
            this.tabPageExtenderInterfaceControl.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        private ExtenderInterfaceControlOnTab ExtenderInterfaceControl;
        private System.Windows.Forms.TabControl tabControlMain;
        private System.Windows.Forms.TabPage tabPageExtenderInterfaceControl;
        private ExtenderInterfaceRowControl ExtenderInterfaceRowControl_onTab;

    }
}
