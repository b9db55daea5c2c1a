using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Win.Fields;

using BELLERIA.BLL.Objects.STDNumerator;
using BELLERIA.BLL.Document;
using BELLERIA.Resources;
using BELLERIA.Resources.FD.GUI.Win.Objects;


namespace BELLERIA.GUI.Win.Objects.STDNumerator
{
   public partial class Num_headRowControl
    {
        #region Dispose

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region designer

        private void InitializeComponent()
        {
            this.STDNumeratorRowPanelMain = new System.Windows.Forms.Panel();
            this.fieldControlName = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
            this.fieldControlShema = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
            this.STDNumeratorRowPanelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // STDNumeratorRowPanelMain
            // 
            this.STDNumeratorRowPanelMain.AutoScroll = true;
            this.STDNumeratorRowPanelMain.Controls.Add(this.fieldControlName);
            this.STDNumeratorRowPanelMain.Controls.Add(this.fieldControlShema);
            this.STDNumeratorRowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.STDNumeratorRowPanelMain.Location = new System.Drawing.Point(0, 0);
            this.STDNumeratorRowPanelMain.Name = "STDNumeratorRowPanelMain";
            this.STDNumeratorRowPanelMain.Size = new System.Drawing.Size(734, 320);
            this.STDNumeratorRowPanelMain.TabIndex = 0;
            this.STDNumeratorRowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
            // 
            // fieldControlName
            // 
            this.fieldControlName.AllowNull = true;
            this.fieldControlName.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J3QsNC30LLQsNC90LjQtQ==");
            this.fieldControlName.IsFieldReadOnly = false;
            this.fieldControlName.Location = new System.Drawing.Point(20, 20);
            this.fieldControlName.Name = "fieldControlName";
            this.fieldControlName.Row = null;
            this.fieldControlName.Size = new System.Drawing.Size(450, 50);
            this.fieldControlName.TabIndex = 1;
            this.fieldControlName.Value = null;
            // 
            // fieldControlShema
            // 
            this.fieldControlShema.AllowNull = true;
            this.fieldControlShema.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHRhdC10LzQsCDQvdGD0LzQtdGA0LDRhtC40Lg=");
            this.fieldControlShema.IsFieldReadOnly = false;
            this.fieldControlShema.Location = new System.Drawing.Point(20, 70);
            this.fieldControlShema.Name = "fieldControlShema";
            this.fieldControlShema.Row = null;
            this.fieldControlShema.Size = new System.Drawing.Size(450, 50);
            this.fieldControlShema.TabIndex = 1;
            this.fieldControlShema.Value = null;
            // 
            // Num_headRowControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.STDNumeratorRowPanelMain);
            this.Name = "Num_headRowControl";
            this.Size = new System.Drawing.Size(734, 320);
            this.Controls.SetChildIndex(this.STDNumeratorRowPanelMain, 0);
            this.STDNumeratorRowPanelMain.ResumeLayout(false);
            this.ResumeLayout(false);

            

        }

        #endregion

    }

    public partial class Num_headRowControl
    {
        #region Methods

        protected override void AfterInit_CustomCode() { }

        protected override void BeforeClose_CustomCode(CancelEventArgs args) { }

        protected override void AfterControlCollectionValidate_CustomCode() { }

        protected override void AfterFormDesign_CustomCode() { }

        protected override void AfterSetButtons_CustomCode() { }

        protected override void AfterDelete_CustomCode() { }

        protected override void AfterEdit_CustomCode() { }

        protected override void AfterSelection_CustomCode() { }

        protected override void BeforeEdit_CustomCode() { }

        #endregion
    }
}
