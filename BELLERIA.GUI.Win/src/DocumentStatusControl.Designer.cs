using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BELLERIA.BLL;
using BELLERIA.Common.ResourceManager;
using BELLERIA.GUI.Common;

namespace BELLERIA.GUI.Win
{
    partial class DocumentStatusControl
         #region Designer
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
            this.panelTop = new System.Windows.Forms.Panel();
            this.buttonChange = new System.Windows.Forms.Button();
            this.cbxStatuses = new System.Windows.Forms.ComboBox();
            this.labelState = new System.Windows.Forms.Label();
            this.panelTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelTop
            // 
            this.panelTop.Controls.Add(this.buttonChange);
            this.panelTop.Controls.Add(this.cbxStatuses);
            this.panelTop.Controls.Add(this.labelState);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(0, 0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(319, 35);
            this.panelTop.TabIndex = 1;
             //
             // buttonChange
             // 
            this.buttonChange.Location = new System.Drawing.Point(223, 4);
            this.buttonChange.Name = "buttonChange";
            this.buttonChange.Size = new System.Drawing.Size(88, 23);
            this.buttonChange.TabIndex = 5;
            this.buttonChange.Text = "Change";
            this.buttonChange.UseVisualStyleBackColor = true;
            this.buttonChange.Click += new System.EventHandler(this.buttonChange_Click);
            // 
            // cbxStatuses
            // 
            this.cbxStatuses.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxStatuses.FormattingEnabled = true;
            this.cbxStatuses.Location = new System.Drawing.Point(66, 5);
            this.cbxStatuses.Name = "cbxStatuses";
            this.cbxStatuses.Size = new System.Drawing.Size(151, 21);
            this.cbxStatuses.TabIndex = 4;
            this.cbxStatuses.SelectedIndexChanged += new System.EventHandler(this.cbxStatuses_SelectedIndexChanged);
            // 
            // labelState
            // 
            this.labelState.AutoSize = true;
            this.labelState.Location = new System.Drawing.Point(3, 9);
            this.labelState.Name = "labelState";
            this.labelState.Size = new System.Drawing.Size(32, 13);
            this.labelState.TabIndex = 3;
            this.labelState.Text = "State";
            // 
            // DocumentStatusControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelTop);
            this.Name = "DocumentStatusControl";
            this.Size = new System.Drawing.Size(319, 35);
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.Panel panelTop;
        private System.Windows.Forms.Button buttonChange;
        private System.Windows.Forms.ComboBox cbxStatuses;
        private System.Windows.Forms.Label labelState;
        #endregion
    }
}
