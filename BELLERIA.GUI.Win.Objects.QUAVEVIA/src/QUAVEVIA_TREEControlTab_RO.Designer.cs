using BELLERIA.GUI.Win;
using BELLERIA.GUI.Win.Common;

namespace BELLERIA.GUI.Win.Objects.QUAVEVIA
{
    partial class QUAVEVIA_TREEControlTab_RO : RowCollectionControlBase
    {
        private QUAVEVIA_TREEControlOnTab QUAVEVIA_TREEControl;
        private System.Windows.Forms.TabControl tabControlMain;
        private System.Windows.Forms.TabPage tabPageQUAVEVIA_TREEControl;
        private QUAVEVIA_TREERowControl_RO QUAVEVIA_TREERowControl_onTab;

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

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

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QUAVEVIA_TREEControlTab_RO));
            this.QUAVEVIA_TREEControl = new BELLERIA.GUI.Win.Objects.QUAVEVIA.QUAVEVIA_TREEControlOnTab(this.GUIObjectManager, this.DocumentControl);
            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.tabPageQUAVEVIA_TREEControl = new System.Windows.Forms.TabPage();
            this.tabPageQUAVEVIA_TREEControl.SuspendLayout();
            this.QUAVEVIA_TREERowControl_onTab = new QUAVEVIA_TREERowControl_RO(this.GUIObjectManager);
            this.tabControlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // QUAVEVIA_TREEControl
            // 
            this.QUAVEVIA_TREEControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.QUAVEVIA_TREEControl.ExternalRowEditor = true;
            this.QUAVEVIA_TREEControl.Location = new System.Drawing.Point(0, 0);
            this.QUAVEVIA_TREEControl.Name = "QUAVEVIA_TREEControl";
            this.QUAVEVIA_TREEControl.Size = new System.Drawing.Size(518, 258);
            this.QUAVEVIA_TREEControl.TabIndex = 0;
            this.QUAVEVIA_TREEControl.Visible = true;
            // 
            // tabControlMain
            // 
            this.tabControlMain.Controls.Add(this.tabPageQUAVEVIA_TREEControl);
            this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlMain.Location = new System.Drawing.Point(0, 0);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Size = new System.Drawing.Size(518, 258);
            this.tabControlMain.TabIndex = 0;
            this.tabControlMain.Visible = false;
            this.tabControlMain.Click += new System.EventHandler(tabControlMain_Click);
            // 
            // tabPageQUAVEVIA_TREEControl
            // 
            this.tabPageQUAVEVIA_TREEControl.Controls.Add(this.QUAVEVIA_TREERowControl_onTab);
            this.tabPageQUAVEVIA_TREEControl.Location = new System.Drawing.Point(4, 22);
            this.tabPageQUAVEVIA_TREEControl.Name = "tabPageQUAVEVIA_TREEControl";
            this.tabPageQUAVEVIA_TREEControl.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageQUAVEVIA_TREEControl.Size = new System.Drawing.Size(510, 232);
            this.tabPageQUAVEVIA_TREEControl.TabIndex = 0;
            this.tabPageQUAVEVIA_TREEControl.Text = "tabPageQUAVEVIA_TREEControl";
            this.tabPageQUAVEVIA_TREEControl.UseVisualStyleBackColor = true;
            this.tabPageQUAVEVIA_TREEControl.Validating += new System.ComponentModel.CancelEventHandler(this.tabPageQUAVEVIA_TREEControl_Validating);
            // 
            // QUAVEVIA_TREERowControl_onTab
            // 
            this.QUAVEVIA_TREERowControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.QUAVEVIA_TREERowControl_onTab.Location = new System.Drawing.Point(3, 3);
            this.QUAVEVIA_TREERowControl_onTab.Name = "QUAVEVIA_TREERowControl_onTab";
            this.QUAVEVIA_TREERowControl_onTab.ShowClose = true;
            this.QUAVEVIA_TREERowControl_onTab.ShowSave = true;
            this.QUAVEVIA_TREERowControl_onTab.Size = new System.Drawing.Size(504, 226);
            this.QUAVEVIA_TREERowControl_onTab.TabIndex = 0;
            // 
            // QUAVEVIA_TREEControlTab_RO
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.QUAVEVIA_TREEControl);
            this.Controls.Add(this.tabControlMain);
            this.Name = "QUAVEVIA_TREEControlTab_RO";
            this.Size = new System.Drawing.Size(518, 258);
            this.QUAVEVIA_TREEControl.ResumeLayout(false);
            this.tabControlMain.ResumeLayout(false);
            this.tabPageQUAVEVIA_TREEControl.ResumeLayout(false);
            this.ResumeLayout(false);

        }


        #endregion
    }
}
