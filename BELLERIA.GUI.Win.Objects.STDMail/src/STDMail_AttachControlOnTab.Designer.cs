using System.Drawing;
using System.Windows.Forms;
using BELLERIA.GUI.Common;
using BELLERIA.BLL.Document;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Win.Common.ObjectRights;

namespace BELLERIA.GUI.Win.Objects.STDMail
{
    partial class STDMail_AttachControlOnTab 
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(STDMail_AttachControlOnTab));
            this.rowCollectionControlSTDMail_Attach = new RowCollectionControl(this.GUIObjectManager);
            this.labelProcessInfo = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // rowCollectionControlSTDMail_Attach
            // 
            resources.ApplyResources(this.rowCollectionControlSTDMail_Attach, "rowCollectionControlSTDMail_Attach");
            this.rowCollectionControlSTDMail_Attach.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rowCollectionControlSTDMail_Attach.Location = new System.Drawing.Point(0, 0);
            this.rowCollectionControlSTDMail_Attach.Name = "rowCollectionControlSTDMail_Attach";
            this.rowCollectionControlSTDMail_Attach.Size = new System.Drawing.Size(639, 362);
            this.rowCollectionControlSTDMail_Attach.TabIndex = 1;
            this.rowCollectionControlSTDMail_Attach.Visible = false;
            this.rowCollectionControlSTDMail_Attach.ShowEditPanel = false;
            this.rowCollectionControlSTDMail_Attach.ExternalRowEditor = true;
            this.rowCollectionControlSTDMail_Attach.RowLoadStyle = true;
            // 
            // labelProcessInfo
            // 
            resources.ApplyResources(this.labelProcessInfo, "labelProcessInfo");
            this.labelProcessInfo.AutoSize = true;
            this.labelProcessInfo.Location = new System.Drawing.Point(15, 15);
            this.labelProcessInfo.Name = "labelProcessInfo";
            this.labelProcessInfo.Size = new System.Drawing.Size(54, 13);
            this.labelProcessInfo.TabIndex = 3;
            this.labelProcessInfo.Text = "Loading...";
            // 
            // STDMail_AttachControlOnTab
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelProcessInfo);
            this.Controls.Add(this.rowCollectionControlSTDMail_Attach);
            this.Name = "STDMail_Attach";
            this.Size = new System.Drawing.Size(639, 362);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private RowCollectionControl rowCollectionControlSTDMail_Attach;
        private System.Windows.Forms.Label labelProcessInfo;
    }
}
