using System;
using System.Windows.Forms;
using BELLERIA.Common;

using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Fields;

using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Objects.PRIVONEX;
using System.Resources;
using BELLERIA.GUI.Win.Common;

namespace BELLERIA.GUI.Win.Objects.PRIVONEX {
    public partial class PRIVONEX_HISTORYRowControl_RO {
        private System.Windows.Forms.Panel PRIVONEXRowPanelMain;
        public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlCreatedByRef;
        public BELLERIA.GUI.Win.Fields.FieldControlDateTime fieldControlCreatedDT;
        public BELLERIA.GUI.Win.Fields.FieldControlDateTime fieldControlDateFrom;
        public BELLERIA.GUI.Win.Fields.FieldControlDateTime fieldControlDateTo;
        public BELLERIA.GUI.Win.Fields.FieldControlFile fieldControlExcelFile;
        private System.ComponentModel.IContainer components = null;

        //put components into new variables
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PRIVONEX_HISTORYRowControl_RO));
            this.PRIVONEXRowPanelMain = new System.Windows.Forms.Panel();
            this.fieldControlCreatedByRef = new BELLERIA.GUI.Win.Fields.FieldControlRow((BELLERIA.GUI.Win.IGUIObjectManager)(this.GUIObjectManager));
            this.fieldControlCreatedDT = new BELLERIA.GUI.Win.Fields.FieldControlDateTime((BELLERIA.GUI.Win.IGUIObjectManager)(this.GUIObjectManager));
            this.fieldControlDateFrom = new BELLERIA.GUI.Win.Fields.FieldControlDateTime((BELLERIA.GUI.Win.IGUIObjectManager)(this.GUIObjectManager));
            this.fieldControlDateTo = new BELLERIA.GUI.Win.Fields.FieldControlDateTime((BELLERIA.GUI.Win.IGUIObjectManager)(this.GUIObjectManager));
            this.fieldControlExcelFile = new BELLERIA.GUI.Win.Fields.FieldControlFile((BELLERIA.GUI.Win.IGUIObjectManager)(this.GUIObjectManager));
            this.PRIVONEXRowPanelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // PRIVONEXRowPanelMain
            // 
            this.PRIVONEXRowPanelMain.AutoScroll = true;
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlCreatedByRef);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlCreatedDT);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlDateFrom);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlDateTo);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlExcelFile);
            this.PRIVONEXRowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PRIVONEXRowPanelMain.Location = new System.Drawing.Point(0, 0);
            this.PRIVONEXRowPanelMain.Name = "PRIVONEXRowPanelMain";
            this.PRIVONEXRowPanelMain.Size = new System.Drawing.Size(734, 279);
            this.PRIVONEXRowPanelMain.TabIndex = 4;
            this.PRIVONEXRowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
            // 
            // fieldControlCreatedByRef
            // 
            this.fieldControlCreatedByRef.AllowNull = true;
            this.fieldControlCreatedByRef.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHQvtC30LTQsNC7");
            this.fieldControlCreatedByRef.IsFieldReadOnly = false;
            this.fieldControlCreatedByRef.Location = new System.Drawing.Point(20, 20);
            this.fieldControlCreatedByRef.Name = "fieldControlCreatedByRef";
            this.fieldControlCreatedByRef.Row = null;
            this.fieldControlCreatedByRef.Size = new System.Drawing.Size(450, 50);
            this.fieldControlCreatedByRef.TabIndex = 0;
            this.fieldControlCreatedByRef.Value = ((BELLERIA.BLL.Fields.FieldRow)(null));
            // 
            // fieldControlCreatedDT
            // 
            this.fieldControlCreatedDT.AllowNull = true;
            this.fieldControlCreatedDT.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JTQsNGC0LAg0LLQvdC10YHQtdC90LjRjw==");
            this.fieldControlCreatedDT.IsFieldReadOnly = false;
            this.fieldControlCreatedDT.Location = new System.Drawing.Point(20, 70);
            this.fieldControlCreatedDT.Name = "fieldControlCreatedDT";
            this.fieldControlCreatedDT.Row = null;
            this.fieldControlCreatedDT.Size = new System.Drawing.Size(450, 50);
            this.fieldControlCreatedDT.TabIndex = 0;
            this.fieldControlCreatedDT.Value = null;
            // 
            // fieldControlDateFrom
            // 
            this.fieldControlDateFrom.AllowNull = true;
            this.fieldControlDateFrom.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JTQtdC50YHRgtCy0L7QstCw0Lsg0L7RgiDQtNCw0YLRiw==");
            this.fieldControlDateFrom.IsFieldReadOnly = false;
            this.fieldControlDateFrom.Location = new System.Drawing.Point(20, 120);
            this.fieldControlDateFrom.Name = "fieldControlDateFrom";
            this.fieldControlDateFrom.Row = null;
            this.fieldControlDateFrom.Size = new System.Drawing.Size(450, 50);
            this.fieldControlDateFrom.TabIndex = 0;
            this.fieldControlDateFrom.Value = null;
            // 
            // fieldControlDateTo
            // 
            this.fieldControlDateTo.AllowNull = true;
            this.fieldControlDateTo.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JTQtdC50YHRgtCy0L7QstCw0Lsg0LTQvg==");
            this.fieldControlDateTo.IsFieldReadOnly = false;
            this.fieldControlDateTo.Location = new System.Drawing.Point(20, 170);
            this.fieldControlDateTo.Name = "fieldControlDateTo";
            this.fieldControlDateTo.Row = null;
            this.fieldControlDateTo.Size = new System.Drawing.Size(450, 50);
            this.fieldControlDateTo.TabIndex = 0;
            this.fieldControlDateTo.Value = null;
            // 
            // fieldControlExcelFile
            // 
            this.fieldControlExcelFile.AllowNull = true;
            this.fieldControlExcelFile.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KTQsNC50Lsg0YjQsNCx0LvQvtC90LAgRXhjZWw=");
            this.fieldControlExcelFile.IsFieldReadOnly = false;
            this.fieldControlExcelFile.Location = new System.Drawing.Point(20, 220);
            this.fieldControlExcelFile.Name = "fieldControlExcelFile";
            this.fieldControlExcelFile.Row = null;
            this.fieldControlExcelFile.Size = new System.Drawing.Size(450, 50);
            this.fieldControlExcelFile.TabIndex = 0;
            this.fieldControlExcelFile.Value = null;
            // 
            // PRIVONEX_HISTORYRowControl_RO
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.PRIVONEXRowPanelMain);
            this.Name = "PRIVONEX_HISTORYRowControl_RO";
            this.Size = new System.Drawing.Size(734, 320);
            this.Controls.SetChildIndex(this.PRIVONEXRowPanelMain, 0);
            this.PRIVONEXRowPanelMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
