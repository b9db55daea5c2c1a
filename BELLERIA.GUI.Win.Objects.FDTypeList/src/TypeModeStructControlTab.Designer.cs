using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BELLERIA.GUI.Win.Objects.FDTypeList
{
    /// <summary>
    /// Class TypeModeStructControlTab.
    /// </summary>
    public partial class TypeModeStructControlTab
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

            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TypeModeStructControlTab));
            this.TypeModeStructControl = new TypeModeStructControlOnTab(base.GUIObjectManager, base.DocumentControl);
            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.tabPageTypeModeStructControl = new System.Windows.Forms.TabPage();
            this.tabPageModeStructField = new System.Windows.Forms.TabPage();
            this.ModeStructFieldControl_onTab = new ModeStructFieldControlTab(base.GUIObjectManager, base.DocumentControl);
            this.tabPageModeStructMethods = new System.Windows.Forms.TabPage();
            this.ModeStructMethodsControl_onTab = new ModeStructMethodsControlTab(base.GUIObjectManager, base.DocumentControl);
            this.TypeModeStructRowControl_onTab = new TypeModeStructRowControl(base.GUIObjectManager);
            this.tabControlMain.SuspendLayout();
            this.tabPageTypeModeStructControl.SuspendLayout();
            this.tabPageModeStructField.SuspendLayout();
            this.tabPageModeStructMethods.SuspendLayout();
            this.SuspendLayout();
            // 
            // TypeModeStructControl
            // 
            this.TypeModeStructControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TypeModeStructControl.ExternalRowEditor = true;
            this.TypeModeStructControl.Location = new System.Drawing.Point(0, 0);
            this.TypeModeStructControl.Name = "TypeModeStructControl";
            this.TypeModeStructControl.Visible = true;
            this.TypeModeStructControl.Size = new System.Drawing.Size(518, 258);
            this.TypeModeStructControl.TabIndex = 0;
            // 
            // tabControlMain
            // 
            this.tabControlMain.Controls.Add(this.tabPageTypeModeStructControl);
            this.tabControlMain.Controls.Add(this.tabPageModeStructField);
            this.tabControlMain.Controls.Add(this.tabPageModeStructMethods);
            this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlMain.Location = new System.Drawing.Point(0, 0);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Visible = false;
            this.tabControlMain.Size = new System.Drawing.Size(518, 258);
            this.tabControlMain.TabIndex = 0;
            this.tabControlMain.Click += new System.EventHandler(this.tabControlMain_Click);
            // 
            // tabPageTypeModeStructControl
            // 
            this.tabPageTypeModeStructControl.Controls.Add(this.TypeModeStructRowControl_onTab);
            this.tabPageTypeModeStructControl.Location = new System.Drawing.Point(4, 22);
            this.tabPageTypeModeStructControl.Name = "tabPageTypeModeStructControl";
            this.tabPageTypeModeStructControl.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageTypeModeStructControl.Size = new System.Drawing.Size(510, 232);
            this.tabPageTypeModeStructControl.TabIndex = 0;
            this.tabPageTypeModeStructControl.Text = "tabPageTypeModeStructControl";
            this.tabPageTypeModeStructControl.UseVisualStyleBackColor = true;
            this.tabPageTypeModeStructControl.Validating += new System.ComponentModel.CancelEventHandler(this.tabPageTypeModeStructControl_Validating);
            this.tabPageModeStructField.Controls.Add(this.ModeStructFieldControl_onTab);
            this.tabPageModeStructField.Location = new System.Drawing.Point(4, 22);
            this.tabPageModeStructField.Name = "tabPageModeStructField";
            this.tabPageModeStructField.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageModeStructField.Size = new System.Drawing.Size(510, 232);
            this.tabPageModeStructField.TabIndex = 1;
            this.tabPageModeStructField.UseVisualStyleBackColor = true;
            this.tabPageModeStructField.Text = "tabPageModeStructField";
            this.tabPageModeStructField.Enter += new System.EventHandler(this.tabPageModeStructField_Enter);
            this.tabPageModeStructMethods.Controls.Add(this.ModeStructMethodsControl_onTab);
            this.tabPageModeStructMethods.Location = new System.Drawing.Point(4, 22);
            this.tabPageModeStructMethods.Name = "tabPageModeStructMethods";
            this.tabPageModeStructMethods.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageModeStructMethods.Size = new System.Drawing.Size(510, 232);
            this.tabPageModeStructMethods.TabIndex = 1;
            this.tabPageModeStructMethods.UseVisualStyleBackColor = true;
            this.tabPageModeStructMethods.Text = "tabPageModeStructMethods";
            this.tabPageModeStructMethods.Enter += new System.EventHandler(this.tabPageModeStructMethods_Enter);
            this.TypeModeStructRowControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TypeModeStructRowControl_onTab.Location = new System.Drawing.Point(3, 3);
            this.TypeModeStructRowControl_onTab.Name = "TypeModeStructRowControl_onTab";
            this.TypeModeStructRowControl_onTab.ShowClose = true;
            this.TypeModeStructRowControl_onTab.ShowSave = true;
            this.TypeModeStructRowControl_onTab.Size = new System.Drawing.Size(504, 226);
            this.TypeModeStructRowControl_onTab.TabIndex = 0;
            this.ModeStructFieldControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ModeStructFieldControl_onTab.ExternalRowEditor = true;
            this.ModeStructFieldControl_onTab.Location = new System.Drawing.Point(3, 3);
            this.ModeStructFieldControl_onTab.Name = "ModeStructFieldControl_onTab";
            this.ModeStructFieldControl_onTab.Size = new System.Drawing.Size(504, 226);
            this.ModeStructFieldControl_onTab.TabIndex = 0;
            this.ModeStructMethodsControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ModeStructMethodsControl_onTab.ExternalRowEditor = true;
            this.ModeStructMethodsControl_onTab.Location = new System.Drawing.Point(3, 3);
            this.ModeStructMethodsControl_onTab.Name = "ModeStructMethodsControl_onTab";
            this.ModeStructMethodsControl_onTab.Size = new System.Drawing.Size(504, 226);
            this.ModeStructMethodsControl_onTab.TabIndex = 0;
            // 
            // TypeModeStructControlTab
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.TypeModeStructControl);
            this.Controls.Add(this.tabControlMain);
            this.Name = "TypeModeStructControlTab";
            this.Size = new System.Drawing.Size(518, 258);
            this.TypeModeStructControl.ResumeLayout(false);
            this.tabControlMain.ResumeLayout(false);
            this.tabPageTypeModeStructControl.ResumeLayout(false);
            this.tabPageModeStructField.ResumeLayout(false);
            this.tabPageModeStructMethods.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private TypeModeStructControlOnTab TypeModeStructControl;
        private System.Windows.Forms.TabControl tabControlMain;
        private System.Windows.Forms.TabPage tabPageTypeModeStructControl;
        private TypeModeStructRowControl TypeModeStructRowControl_onTab;
        private System.Windows.Forms.TabPage tabPageModeStructField;
        private ModeStructFieldControlTab ModeStructFieldControl_onTab;
        private System.Windows.Forms.TabPage tabPageModeStructMethods;
        private ModeStructMethodsControlTab ModeStructMethodsControl_onTab;
    }
}
