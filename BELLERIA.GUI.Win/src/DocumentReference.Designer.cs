using BELLERIA.GUI.Win.Common;

namespace BELLERIA.GUI.Win
{
    partial class DocumentReference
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DocumentReference));
            this.documentReferenceControl = new BELLERIA.GUI.Win.DocumentReferenceControl.DocumentReferenceFDGrid();
            this.SuspendLayout();
            // 
            // documentReferenceControl
            // 
            this.documentReferenceControl.AllowMultiSelect = false;
            this.documentReferenceControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.documentReferenceControl.DocumentTypeName = "";
            this.documentReferenceControl.Location = new System.Drawing.Point(0, 0);
            this.documentReferenceControl.MinimumSize = new System.Drawing.Size(300, 120);
            this.documentReferenceControl.Name = "documentReferenceControl";
            this.documentReferenceControl.SettingsFile = "";
            this.documentReferenceControl.ShowButtons = true;
            this.documentReferenceControl.ShowTypeList = false;
            this.documentReferenceControl.Size = new System.Drawing.Size(824, 548);
            this.documentReferenceControl.SystemLanguage = "";
            this.documentReferenceControl.TabIndex = 0;
            this.documentReferenceControl.OK_Fire += new BELLERIA.GUI.Win.DocumentReferenceControl.DocumentReferenceFDGrid.OK_Event(this.documentReferenceControl_OK_Fire);
            this.documentReferenceControl.Cancel_Fire += new BELLERIA.GUI.Win.DocumentReferenceControl.DocumentReferenceFDGrid.Cancel_Event(this.documentReferenceControl_Cancel_Fire);
            // 
            // DocumentReference
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(824, 548);
            this.Controls.Add(this.documentReferenceControl);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(350, 200);
            this.Name = "DocumentReference";
            this.Text = "Document Reference";
            this.ResumeLayout(false);

        }

        #endregion

        private BELLERIA.GUI.Win.DocumentReferenceControl.DocumentReferenceFDGrid documentReferenceControl;

    }
}
