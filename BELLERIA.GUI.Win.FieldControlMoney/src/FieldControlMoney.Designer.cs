using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields;
using BELLERIA.GUI.GUIEvents;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace BELLERIA.GUI.Win.Fields
{
    partial class FieldControlMoney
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
            this.toolTip = new System.Windows.Forms.ToolTip();
            this.textBoxValue = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // textBoxValue
            // 
            this.textBoxValue.CausesValidation = false;
            this.textBoxValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxValue.Location = new System.Drawing.Point(0, 20);
            this.textBoxValue.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxValue.Name = "textBoxValue";
            this.textBoxValue.Size = new System.Drawing.Size(293, 22);
            this.textBoxValue.TabIndex = 4;
            this.textBoxValue.TextChanged += new System.EventHandler(this.textBoxValue_TextChanged);
            this.textBoxValue.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxValue_KeyDown);
            this.textBoxValue.Leave += new System.EventHandler(this.textBoxValue_Leave);
            this.textBoxValue.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxValue_Validating);
            this.textBoxValue.Validated += new System.EventHandler(this.textBoxValue_Validated);
            // 
            // FieldControlMoney
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.textBoxValue);
            this.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.Name = "FieldControlMoney";
            this.Controls.SetChildIndex(this.panelChild, 0);
            this.Controls.SetChildIndex(this.textBoxValue, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.ToolTip toolTip;
        private TextBox textBoxValue;

        #endregion
    }
}
