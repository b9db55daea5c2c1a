using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace BELLERIA.GUI.Win.Objects.STDScheduleRepeat
{
    public partial class STDScheduleRepeatMainControlTab: RowCollectionControlBase
    {
        #region Component Designer generated code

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
              ComponentResourceManager resources = new ComponentResourceManager(typeof(STDScheduleRepeatMainControlTab));

              this.STDScheduleRepeatMainControl = new STDScheduleRepeatMainControlOnTab(this.GUIObjectManager, this.DocumentControl);
        this.tabControlMain = new System.Windows.Forms.TabControl();
        this.tabPageSTDScheduleRepeatMainControl = new System.Windows.Forms.TabPage();
        this.tabPageSTDScheduleRepeatMainControl.SuspendLayout();
        this.STDScheduleRepeatMainRowControl_onTab = new BELLERIA.GUI.Win.Objects.STDScheduleRepeat.STDScheduleRepeatMainRowControl(this.GUIObjectManager);
        this.tabControlMain.SuspendLayout();
        this.SuspendLayout();
        // 
        // STDScheduleRepeatMainControl
        // 
        this.STDScheduleRepeatMainControl.Dock = System.Windows.Forms.DockStyle.Fill;
        this.STDScheduleRepeatMainControl.Location = new System.Drawing.Point(0, 0);
        this.STDScheduleRepeatMainControl.Name = "STDScheduleRepeatMainControl";
        this.STDScheduleRepeatMainControl.Visible = true;
        this.STDScheduleRepeatMainControl.Size = new System.Drawing.Size(518, 258);
        this.STDScheduleRepeatMainControl.TabIndex = 0;
        this.STDScheduleRepeatMainControl.ExternalRowEditor = true;
        // 
        // tabControlMain
        // 
        this.tabControlMain.Controls.Add(this.tabPageSTDScheduleRepeatMainControl);
        this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tabControlMain.Location = new System.Drawing.Point(0, 0);
        this.tabControlMain.Name = "tabControlMain";
        this.tabControlMain.SelectedIndex = 0;
        this.tabControlMain.Visible = false;
        this.tabControlMain.Size = new System.Drawing.Size(518, 258);
        this.tabControlMain.TabIndex = 0;
        this.tabControlMain.Click += new System.EventHandler(this.tabControlMain_Click);
        // 
        // tabPageSTDScheduleRepeatMainControl
        // 
        this.tabPageSTDScheduleRepeatMainControl.Controls.Add(this.STDScheduleRepeatMainRowControl_onTab);
        this.tabPageSTDScheduleRepeatMainControl.Location = new System.Drawing.Point(4, 22);
        this.tabPageSTDScheduleRepeatMainControl.Name = "tabPageSTDScheduleRepeatMainControl";
        this.tabPageSTDScheduleRepeatMainControl.Padding = new System.Windows.Forms.Padding(3);
        this.tabPageSTDScheduleRepeatMainControl.Size = new System.Drawing.Size(510, 232);
        this.tabPageSTDScheduleRepeatMainControl.TabIndex = 0;
        this.tabPageSTDScheduleRepeatMainControl.Text = "tabPageSTDScheduleRepeatMainControl";
        this.tabPageSTDScheduleRepeatMainControl.UseVisualStyleBackColor = true;
        this.tabPageSTDScheduleRepeatMainControl.Validating += new System.ComponentModel.CancelEventHandler(this.tabPageSTDScheduleRepeatMainControl_Validating);
        // 
        // STDScheduleRepeatMainRowControl_onTab
        // 
        this.STDScheduleRepeatMainRowControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
        this.STDScheduleRepeatMainRowControl_onTab.Location = new System.Drawing.Point(3, 3);
        this.STDScheduleRepeatMainRowControl_onTab.Name = "STDScheduleRepeatMainRowControl_onTab";
        this.STDScheduleRepeatMainRowControl_onTab.ShowClose = true;
        this.STDScheduleRepeatMainRowControl_onTab.ShowSave = true;
        this.STDScheduleRepeatMainRowControl_onTab.Size = new System.Drawing.Size(504, 226);
        this.STDScheduleRepeatMainRowControl_onTab.TabIndex = 0;
        // 
        // STDScheduleRepeatMainControlTab
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.STDScheduleRepeatMainControl);
        this.Controls.Add(this.tabControlMain);
        this.Name = "STDScheduleRepeatMainControlTab";
        this.Size = new System.Drawing.Size(518, 258);
        this.STDScheduleRepeatMainControl.ResumeLayout(false);
        this.tabControlMain.ResumeLayout(false);
        this.tabPageSTDScheduleRepeatMainControl.ResumeLayout(false);
        this.ResumeLayout(false);

        }

        #endregion

        #endregion

        private TabControl tabControlMain;
        private TabPage tabPageSTDScheduleRepeatMainControl;

    }
}
