/*
 * Builds a control holding two radio buttons, with radioButtonOff checked at start, and releases
 * its component container when disposed.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BELLERIA.Common;

namespace BELLERIA.GUI.Win {
    public partial class ViewFilter : UserControl {
        private System.Windows.Forms.RadioButton radioButtonOn;
        private System.Windows.Forms.RadioButton radioButtonOff;

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            // The null check is needed because components starts as null and nothing here assigns
            // it.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.radioButtonOn = new System.Windows.Forms.RadioButton();
            this.radioButtonOff = new System.Windows.Forms.RadioButton();
            this.SuspendLayout();
            // 
            // radioButtonOn
            // 
            this.radioButtonOn.Location = new System.Drawing.Point(0, 0);
            this.radioButtonOn.Name = "radioButtonOn";
            this.radioButtonOn.Size = new System.Drawing.Size(104, 24);
            this.radioButtonOn.TabIndex = 1;
            this.radioButtonOn.Text = "Вкл";
            this.radioButtonOn.UseVisualStyleBackColor = true;
            // 
            // radioButtonOff
            // 
            this.radioButtonOff.Checked = true;
            this.radioButtonOff.Location = new System.Drawing.Point(72, 0);
            this.radioButtonOff.Name = "radioButtonOff";
            this.radioButtonOff.Size = new System.Drawing.Size(78, 24);
            this.radioButtonOff.TabIndex = 0;
            this.radioButtonOff.TabStop = true;
            this.radioButtonOff.Text = "Выкл";
            this.radioButtonOff.UseVisualStyleBackColor = true;
            // 
            // ViewFilter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.radioButtonOff);
            this.Controls.Add(this.radioButtonOn);
            this.Name = "ViewFilter";
            this.ResumeLayout(false);
        }
    }
}
