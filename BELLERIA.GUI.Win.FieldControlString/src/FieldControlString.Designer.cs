using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using BELLERIA.GUI.Win.Fields.Properties;
using BELLERIA.GUI.GUIEvents;

namespace BELLERIA.GUI.Win.Fields
{
    partial class FieldControlString
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        private TextBox textBoxValue;
        private ToolTip toolTip;
        private PictureBox pictureBoxMultilang;
        private Panel panel2;
        private Panel panelMultilang;

        /// <summary>
        /// освобождаем ресурсы
        /// </summary>
        /// <param name="disposing">освобождены?</param>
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
            components = new System.ComponentModel.Container();
            textBoxValue = new System.Windows.Forms.TextBox();
            toolTip = new System.Windows.Forms.ToolTip(components);
            pictureBoxMultilang = new System.Windows.Forms.PictureBox();
            panelMultilang = new System.Windows.Forms.Panel();
            panel2 = new System.Windows.Forms.Panel();
            panelChild.SuspendLayout();
            panelMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBoxMultilang).BeginInit();
            panelMultilang.SuspendLayout();
            panel2.SuspendLayout();
            SuspendLayout();
            // 
            // panelChild
            // 
            panelChild.Controls.Add(panel2);
            panelChild.Controls.Add(panelMultilang);
            panelChild.Margin = new Padding(3, 2, 3, 2);
            panelChild.Size = new System.Drawing.Size(499, 50);
            // 
            // panelMain
            // 
            panelMain.Margin = new Padding(5);
            panelMain.Size = new System.Drawing.Size(499, 25);
            // 
            // textBoxValue
            // 
            textBoxValue.CausesValidation = false;
            textBoxValue.Dock = System.Windows.Forms.DockStyle.Fill;
            textBoxValue.Location = new System.Drawing.Point(0, 0);
            textBoxValue.Margin = new Padding(4);
            textBoxValue.Name = "textBoxValue";
            textBoxValue.Size = new System.Drawing.Size(475, 22);
            textBoxValue.TabIndex = 1;
            textBoxValue.TextChanged += new EventHandler(textBoxValue_TextChanged);
            textBoxValue.Leave += new EventHandler(textBoxValue_Leave);
            textBoxValue.Validating += new System.ComponentModel.CancelEventHandler(textBoxValue_Validating);
            textBoxValue.Validated += new EventHandler(textBoxValue_Validated);
            // 
            // pictureBoxMultilang
            // 
            pictureBoxMultilang.Image = Properties.Resources.globe;
            pictureBoxMultilang.ImageLocation = "";
            pictureBoxMultilang.Location = new System.Drawing.Point(0, 0);
            pictureBoxMultilang.Margin = new Padding(4);
            pictureBoxMultilang.Name = "pictureBoxMultilang";
            pictureBoxMultilang.Size = new System.Drawing.Size(23, 21);
            pictureBoxMultilang.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            pictureBoxMultilang.TabIndex = 0;
            pictureBoxMultilang.TabStop = false;
            toolTip.SetToolTip(this.pictureBoxMultilang, "Text");
            // 
            // panelMultilang
            // 
            panelMultilang.Controls.Add(pictureBoxMultilang);
            panelMultilang.Dock = System.Windows.Forms.DockStyle.Right;
            panelMultilang.Location = new System.Drawing.Point(475, 0);
            panelMultilang.Margin = new Padding(4);
            panelMultilang.Name = "panelMultilang";
            panelMultilang.Size = new System.Drawing.Size(24, 50);
            panelMultilang.TabIndex = 1;
            // 
            // panel2
            // 
            panel2.Controls.Add(textBoxValue);
            panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            panel2.Location = new System.Drawing.Point(0, 0);
            panel2.Margin = new Padding(4);
            panel2.Name = "panel2";
            panel2.Size = new System.Drawing.Size(475, 50);
            panel2.TabIndex = 2;
            // 
            // FieldControlString
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            AutoScaleMode = AutoScaleMode.Font;
            Margin = new Padding(5);
            Name = "FieldControlString";
            Size = new System.Drawing.Size(499, 75);
            panelChild.ResumeLayout(false);
            panelMain.ResumeLayout(false);
            panelMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBoxMultilang).EndInit();
            panelMultilang.ResumeLayout(false);
            panel2.ResumeLayout(false);
            panel2.PerformLayout();
            ResumeLayout(false);

        }

        #endregion
    }
}
