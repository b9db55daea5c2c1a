using BELLERIA.GUI.Common.Types;

namespace BELLERIA.GUI.Win
{
    partial class DocumentControlForm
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
            CleanResources();

        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DocumentControlForm));
            this.panelDocumentContent = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // panelDocumentContent
            // 
            this.panelDocumentContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelDocumentContent.Location = new System.Drawing.Point(0, 0);
            this.panelDocumentContent.Name = "panelDocumentContent";
            this.panelDocumentContent.Size = new System.Drawing.Size(729, 335);
            this.panelDocumentContent.TabIndex = 0;
            // 
            // DocumentControlForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(729, 335);
            this.Controls.Add(this.panelDocumentContent);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "DocumentControlForm";
            this.Text = "Document";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DocumentControlForm_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.DocumentControlForm_FormClosed);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelDocumentContent;
    }
}
