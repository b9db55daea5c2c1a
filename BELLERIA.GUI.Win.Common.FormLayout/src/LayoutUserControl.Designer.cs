using System.ComponentModel;
using System.Windows.Forms;
namespace BELLERIA.GUI.Win.Common.FormLayout
{
    partial class LayoutUserControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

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

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonNWSELeft = new System.Windows.Forms.Button();
            this.buttonWELeft = new System.Windows.Forms.Button();
            this.buttonNESWLeft = new System.Windows.Forms.Button();
            this.buttonNSTop = new System.Windows.Forms.Button();
            this.buttonNSBottom = new System.Windows.Forms.Button();
            this.buttonNWSERight = new System.Windows.Forms.Button();
            this.buttonWERight = new System.Windows.Forms.Button();
            this.buttonNESWRight = new System.Windows.Forms.Button();
            this.panelMain_ = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // buttonNWSELeft
            // 
            this.buttonNWSELeft.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.buttonNWSELeft.Cursor = System.Windows.Forms.Cursors.SizeNWSE;
            this.buttonNWSELeft.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonNWSELeft.Location = new System.Drawing.Point(16, 16);
            this.buttonNWSELeft.Name = "buttonNWSELeft";
            this.buttonNWSELeft.Size = new System.Drawing.Size(7, 7);
            this.buttonNWSELeft.TabIndex = 1;
            this.buttonNWSELeft.UseVisualStyleBackColor = false;
            this.buttonNWSELeft.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonNWSELeft_MouseDown);
            this.buttonNWSELeft.MouseMove += new System.Windows.Forms.MouseEventHandler(this.buttonNWSELeft_MouseMove);
            this.buttonNWSELeft.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonNWSELeft_MouseUp);
            // 
            // buttonWELeft
            // 
            this.buttonWELeft.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.buttonWELeft.Cursor = System.Windows.Forms.Cursors.SizeWE;
            this.buttonWELeft.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonWELeft.Location = new System.Drawing.Point(16, 94);
            this.buttonWELeft.Name = "buttonWELeft";
            this.buttonWELeft.Size = new System.Drawing.Size(7, 7);
            this.buttonWELeft.TabIndex = 2;
            this.buttonWELeft.UseVisualStyleBackColor = false;
            this.buttonWELeft.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonWELeft_MouseDown);
            this.buttonWELeft.MouseMove += new System.Windows.Forms.MouseEventHandler(this.buttonWELeft_MouseMove);
            this.buttonWELeft.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonWELeft_MouseUp);
            // 
            // buttonNESWLeft
            // 
            this.buttonNESWLeft.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.buttonNESWLeft.Cursor = System.Windows.Forms.Cursors.SizeNESW;
            this.buttonNESWLeft.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonNESWLeft.Location = new System.Drawing.Point(16, 146);
            this.buttonNESWLeft.Name = "buttonNESWLeft";
            this.buttonNESWLeft.Size = new System.Drawing.Size(7, 7);
            this.buttonNESWLeft.TabIndex = 3;
            this.buttonNESWLeft.UseVisualStyleBackColor = false;
            this.buttonNESWLeft.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonNESWLeft_MouseDown);
            this.buttonNESWLeft.MouseMove += new System.Windows.Forms.MouseEventHandler(this.buttonNESWLeft_MouseMove);
            this.buttonNESWLeft.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonNESWLeft_MouseUp);
            // 
            // buttonNSTop
            // 
            this.buttonNSTop.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.buttonNSTop.Cursor = System.Windows.Forms.Cursors.SizeNS;
            this.buttonNSTop.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonNSTop.Location = new System.Drawing.Point(118, 16);
            this.buttonNSTop.Name = "buttonNSTop";
            this.buttonNSTop.Size = new System.Drawing.Size(7, 7);
            this.buttonNSTop.TabIndex = 4;
            this.buttonNSTop.UseVisualStyleBackColor = false;
            this.buttonNSTop.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonNSTop_MouseDown);
            this.buttonNSTop.MouseMove += new System.Windows.Forms.MouseEventHandler(this.buttonNSTop_MouseMove);
            this.buttonNSTop.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonNSTop_MouseUp);
            // 
            // buttonNSBottom
            // 
            this.buttonNSBottom.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.buttonNSBottom.Cursor = System.Windows.Forms.Cursors.SizeNS;
            this.buttonNSBottom.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonNSBottom.Location = new System.Drawing.Point(118, 143);
            this.buttonNSBottom.Name = "buttonNSBottom";
            this.buttonNSBottom.Size = new System.Drawing.Size(10, 10);
            this.buttonNSBottom.TabIndex = 5;
            this.buttonNSBottom.UseVisualStyleBackColor = false;
            this.buttonNSBottom.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonNSBottom_MouseDown);
            this.buttonNSBottom.MouseMove += new System.Windows.Forms.MouseEventHandler(this.buttonNSBottom_MouseMove);
            this.buttonNSBottom.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonNSBottom_MouseUp);
            // 
            // buttonNWSERight
            // 
            this.buttonNWSERight.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.buttonNWSERight.Cursor = System.Windows.Forms.Cursors.SizeNWSE;
            this.buttonNWSERight.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonNWSERight.Location = new System.Drawing.Point(219, 146);
            this.buttonNWSERight.Name = "buttonNWSERight";
            this.buttonNWSERight.Size = new System.Drawing.Size(7, 7);
            this.buttonNWSERight.TabIndex = 6;
            this.buttonNWSERight.UseVisualStyleBackColor = false;
            this.buttonNWSERight.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonNWSERight_MouseDown);
            this.buttonNWSERight.MouseMove += new System.Windows.Forms.MouseEventHandler(this.buttonNWSERight_MouseMove);
            this.buttonNWSERight.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonNWSERight_MouseUp);
            // 
            // buttonWERight
            // 
            this.buttonWERight.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.buttonWERight.Cursor = System.Windows.Forms.Cursors.SizeWE;
            this.buttonWERight.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonWERight.Location = new System.Drawing.Point(219, 84);
            this.buttonWERight.Name = "buttonWERight";
            this.buttonWERight.Size = new System.Drawing.Size(7, 7);
            this.buttonWERight.TabIndex = 7;
            this.buttonWERight.UseVisualStyleBackColor = false;
            this.buttonWERight.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonWERight_MouseDown);
            this.buttonWERight.MouseMove += new System.Windows.Forms.MouseEventHandler(this.buttonWERight_MouseMove);
            this.buttonWERight.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonWERight_MouseUp);
            // 
            // buttonNESWRight
            // 
            this.buttonNESWRight.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.buttonNESWRight.Cursor = System.Windows.Forms.Cursors.SizeNESW;
            this.buttonNESWRight.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonNESWRight.Location = new System.Drawing.Point(219, 16);
            this.buttonNESWRight.Name = "buttonNESWRight";
            this.buttonNESWRight.Size = new System.Drawing.Size(7, 7);
            this.buttonNESWRight.TabIndex = 8;
            this.buttonNESWRight.UseVisualStyleBackColor = false;
            this.buttonNESWRight.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonNESWRight_MouseDown);
            this.buttonNESWRight.MouseMove += new System.Windows.Forms.MouseEventHandler(this.buttonNESWRight_MouseMove);
            this.buttonNESWRight.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonNESWRight_MouseUp);
            //
            // panelMain_
            //
            this.panelMain_.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelMain_.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain_.Location = new System.Drawing.Point(0, 0);
            this.panelMain_.Name = "panelMain_";
            this.panelMain_.Size = new System.Drawing.Size(257, 190);
            this.panelMain_.TabIndex = 9;
            // 
            // LayoutUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.buttonWELeft);
            this.Controls.Add(this.buttonNSBottom);
            this.Controls.Add(this.buttonNESWLeft);
            this.Controls.Add(this.buttonNWSERight);
            this.Controls.Add(this.buttonWERight);
            this.Controls.Add(this.buttonNESWRight);
            this.Controls.Add(this.buttonNWSELeft);
            this.Controls.Add(this.buttonNSTop);
            this.Controls.Add(this.panelMain_);
            this.Name = "FDControlLayoutUserControl";
            this.Size = new System.Drawing.Size(257, 190);
            this.Resize += new System.EventHandler(this.FDLayoutUserControl_Resize);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button buttonNWSELeft;
        private System.Windows.Forms.Button buttonWELeft;
        private System.Windows.Forms.Button buttonNESWLeft;
        private System.Windows.Forms.Button buttonNSTop;
        private System.Windows.Forms.Button buttonNSBottom;
        private System.Windows.Forms.Button buttonNWSERight;
        private System.Windows.Forms.Button buttonWERight;
        private System.Windows.Forms.Button buttonNESWRight;
        private System.Windows.Forms.Panel panelMain_;
    }
}
