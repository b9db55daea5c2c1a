using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BELLERIA.BLL.Document;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.GUI.Win.Common;
using BELLERIA.Common;

namespace BELLERIA.GUI.Win.Objects.FDSTATUS
{
    partial class FDSTATUS_STEPRowControl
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
            this.FDSTATUSRowPanelMain = new System.Windows.Forms.Panel();
            this.fieldControlNextStatus = new BELLERIA.GUI.Win.Fields.FieldControlRow(this.GUIObjectManager);
            this.FDSTATUSRowPanelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // FDSTATUSRowPanelMain
            // 
            this.FDSTATUSRowPanelMain.AutoScroll = true;
            this.FDSTATUSRowPanelMain.Controls.Add(this.fieldControlNextStatus);
            this.FDSTATUSRowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FDSTATUSRowPanelMain.Location = new System.Drawing.Point(0, 0);
            this.FDSTATUSRowPanelMain.Name = "FDSTATUSRowPanelMain";
            this.FDSTATUSRowPanelMain.Size = new System.Drawing.Size(734, 320);
            this.FDSTATUSRowPanelMain.TabIndex = 0;
            this.FDSTATUSRowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
            // 
            // fieldControlNextStatus
            // 
            this.fieldControlNextStatus.AllowNull = true;
            this.fieldControlNextStatus.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHQu9C10LTRg9GO0YnQtdC1INGB0L7RgdGC0L7Rj9C90LjQtQ==");
            this.fieldControlNextStatus.IsFieldReadOnly = false;
            this.fieldControlNextStatus.Location = new System.Drawing.Point(20, 20);
            this.fieldControlNextStatus.Name = "fieldControlNextStatus";
                        this.fieldControlNextStatus.Row = null;
            this.fieldControlNextStatus.Size = new System.Drawing.Size(450, 50);
            this.fieldControlNextStatus.TabIndex = 1;
            this.fieldControlNextStatus.Value = null;
            // 
            // FDSTATUS_STEPRowControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.FDSTATUSRowPanelMain);
            this.Name = "FDSTATUS_STEPRowControl";
            this.Size = new System.Drawing.Size(734, 320);
            this.Controls.SetChildIndex(this.FDSTATUSRowPanelMain, 0);
            this.FDSTATUSRowPanelMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        private Panel FDSTATUSRowPanelMain;
        public FieldControlRow fieldControlNextStatus;        
    }
}
