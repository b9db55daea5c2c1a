using System.Drawing;
using System.Windows.Forms;
using BELLERIA.GUI.Common;
using BELLERIA.BLL.Document;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Win.Common.ObjectRights;

namespace BELLERIA.GUI.Win.Objects.STDMail
{
    partial class STDMail_ToControlOnTab 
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(STDMail_ToControlOnTab));
            this.rowCollectionControlSTDMail_To = new RowCollectionControl(this.GUIObjectManager);
            this.labelProcessInfo = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // rowCollectionControlSTDMail_To
            // 
            resources.ApplyResources(this.rowCollectionControlSTDMail_To, "rowCollectionControlSTDMail_To");
            this.rowCollectionControlSTDMail_To.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rowCollectionControlSTDMail_To.Location = new System.Drawing.Point(0, 0);
            this.rowCollectionControlSTDMail_To.Name = "rowCollectionControlSTDMail_To";
            this.rowCollectionControlSTDMail_To.Size = new System.Drawing.Size(639, 362);
            this.rowCollectionControlSTDMail_To.TabIndex = 1;
            this.rowCollectionControlSTDMail_To.Visible = false;
            this.rowCollectionControlSTDMail_To.ShowEditPanel = false;
            this.rowCollectionControlSTDMail_To.ExternalRowEditor = true;
            this.rowCollectionControlSTDMail_To.RowLoadStyle = true;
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
            // STDMail_ToControlOnTab
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelProcessInfo);
            this.Controls.Add(this.rowCollectionControlSTDMail_To);
            this.Name = "STDMail_To";
            this.Size = new System.Drawing.Size(639, 362);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private RowCollectionControl rowCollectionControlSTDMail_To;
        private System.Windows.Forms.Label labelProcessInfo;
    }
}
