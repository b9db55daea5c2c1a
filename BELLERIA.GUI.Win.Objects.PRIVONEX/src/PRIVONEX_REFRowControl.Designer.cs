namespace BELLERIA.GUI.Win.Objects.PRIVONEX
{
    partial class PRIVONEX_REFRowControl
    {
        /// <summary>
        /// Panel PRIVONEXRowPanelMain.
        /// </summary>
        private System.Windows.Forms.Panel PRIVONEXRowPanelMain;
        public BELLERIA.GUI.Win.Fields.FieldControlDocument fieldControlStatReportRef;
        public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlIsHavePrev;
        public BELLERIA.GUI.Win.Fields.FieldControlDateTime fieldControlActiveFrom;
        public BELLERIA.GUI.Win.Fields.FieldControlDateTime fieldControlActiveTo;
        public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlIsChangesApplied;
        public BELLERIA.GUI.Win.Fields.FieldControlDateTime fieldControlApplaiedAt;
        public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlIsHaveToChange;
        public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlIsFormulaDepends;
        public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlIsControleDepends;
        public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlIsMethodicDepends;
        public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlIsCopyPrepared;
        public BELLERIA.GUI.Win.Fields.FieldControlDocument fieldControlNewStatReportRef;
        public BELLERIA.GUI.Win.Fields.FieldControlDateTime fieldControlCopyStatReportDate;
        public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlIsForceCreateCopy;

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.PRIVONEXRowPanelMain = new System.Windows.Forms.Panel();
            this.fieldControlStatReportRef = new BELLERIA.GUI.Win.Fields.FieldControlDocument(GUIObjectManager);
            this.fieldControlIsHavePrev = new BELLERIA.GUI.Win.Fields.FieldControlEnum(GUIObjectManager);
            this.fieldControlActiveFrom = new BELLERIA.GUI.Win.Fields.FieldControlDateTime(GUIObjectManager);
            this.fieldControlActiveTo = new BELLERIA.GUI.Win.Fields.FieldControlDateTime(GUIObjectManager);
            this.fieldControlIsChangesApplied = new BELLERIA.GUI.Win.Fields.FieldControlEnum(GUIObjectManager);
            this.fieldControlApplaiedAt = new BELLERIA.GUI.Win.Fields.FieldControlDateTime(GUIObjectManager);
            this.fieldControlIsHaveToChange = new BELLERIA.GUI.Win.Fields.FieldControlEnum(GUIObjectManager);
            this.fieldControlIsFormulaDepends = new BELLERIA.GUI.Win.Fields.FieldControlEnum(GUIObjectManager);
            this.fieldControlIsControleDepends = new BELLERIA.GUI.Win.Fields.FieldControlEnum(GUIObjectManager);
            this.fieldControlIsMethodicDepends = new BELLERIA.GUI.Win.Fields.FieldControlEnum(GUIObjectManager);
            this.fieldControlIsCopyPrepared = new BELLERIA.GUI.Win.Fields.FieldControlEnum(GUIObjectManager);
            this.fieldControlNewStatReportRef = new BELLERIA.GUI.Win.Fields.FieldControlDocument(GUIObjectManager);
            this.fieldControlCopyStatReportDate = new BELLERIA.GUI.Win.Fields.FieldControlDateTime(GUIObjectManager);
            this.fieldControlIsForceCreateCopy = new BELLERIA.GUI.Win.Fields.FieldControlEnum(GUIObjectManager);
            this.PRIVONEXRowPanelMain.SuspendLayout();
            this.SuspendLayout();
            //
            // PRIVONEXRowPanelMain
            //
            this.PRIVONEXRowPanelMain.AutoScroll = true;
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlStatReportRef);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlIsHavePrev);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlActiveFrom);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlActiveTo);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlIsChangesApplied);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlApplaiedAt);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlIsHaveToChange);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlIsFormulaDepends);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlIsControleDepends);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlIsMethodicDepends);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlIsCopyPrepared);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlNewStatReportRef);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlCopyStatReportDate);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlIsForceCreateCopy);
            this.PRIVONEXRowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PRIVONEXRowPanelMain.Location = new System.Drawing.Point(0, 0);
            this.PRIVONEXRowPanelMain.Name = "PRIVONEXRowPanelMain";
            this.PRIVONEXRowPanelMain.Size = new System.Drawing.Size(734, 320);
            this.PRIVONEXRowPanelMain.TabIndex = 0;
            this.PRIVONEXRowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
            //
            // fieldControlStatReportRef
            //
            this.fieldControlStatReportRef.AllowNull = true;
            this.fieldControlStatReportRef.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J7RgtGH0ZHRgg==");
            this.fieldControlStatReportRef.IsFieldReadOnly = false;
            this.fieldControlStatReportRef.Location = new System.Drawing.Point(20, 20);
            this.fieldControlStatReportRef.Name = "fieldControlStatReportRef";
            this.fieldControlStatReportRef.Row = null;
            this.fieldControlStatReportRef.Size = new System.Drawing.Size(450, 50);
            this.fieldControlStatReportRef.TabIndex = 1;
            this.fieldControlStatReportRef.Value = (null);
            //
            // fieldControlIsHavePrev
            //
            this.fieldControlIsHavePrev.AllowNull = true;
            this.fieldControlIsHavePrev.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JXRgdGC0Ywg0L/RgNC10LTRi9C00YPRidCw0Y8g0LLQtdGA0YHQuNGPLg==");
            this.fieldControlIsHavePrev.IsFieldReadOnly = false;
            this.fieldControlIsHavePrev.Location = new System.Drawing.Point(20, 70);
            this.fieldControlIsHavePrev.Name = "fieldControlIsHavePrev";
            this.fieldControlIsHavePrev.Row = null;
            this.fieldControlIsHavePrev.Size = new System.Drawing.Size(450, 50);
            this.fieldControlIsHavePrev.TabIndex = 1;
            this.fieldControlIsHavePrev.Value = (null);
            //
            // fieldControlActiveFrom
            //
            this.fieldControlActiveFrom.AllowNull = true;
            this.fieldControlActiveFrom.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JDQutGC0LjQstC10L0g0YE=");
            this.fieldControlActiveFrom.IsFieldReadOnly = false;
            this.fieldControlActiveFrom.Location = new System.Drawing.Point(20, 120);
            this.fieldControlActiveFrom.Name = "fieldControlActiveFrom";
            this.fieldControlActiveFrom.Row = null;
            this.fieldControlActiveFrom.Size = new System.Drawing.Size(450, 50);
            this.fieldControlActiveFrom.TabIndex = 1;
            this.fieldControlActiveFrom.Value = (null);
            //
            // fieldControlActiveTo
            //
            this.fieldControlActiveTo.AllowNull = true;
            this.fieldControlActiveTo.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JDQutGC0LjQstC10L0g0L/Qvg==");
            this.fieldControlActiveTo.IsFieldReadOnly = false;
            this.fieldControlActiveTo.Location = new System.Drawing.Point(20, 170);
            this.fieldControlActiveTo.Name = "fieldControlActiveTo";
            this.fieldControlActiveTo.Row = null;
            this.fieldControlActiveTo.Size = new System.Drawing.Size(450, 50);
            this.fieldControlActiveTo.TabIndex = 1;
            this.fieldControlActiveTo.Value = (null);
            //
            // fieldControlIsChangesApplied
            //
            this.fieldControlIsChangesApplied.AllowNull = true;
            this.fieldControlIsChangesApplied.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/RgNC+0LLQtdC00LXQvdCwINC/0YDQsNCy0LrQsCDQsNC00YDQtdGB0LDRhtC40Lg=");
            this.fieldControlIsChangesApplied.IsFieldReadOnly = false;
            this.fieldControlIsChangesApplied.Location = new System.Drawing.Point(20, 220);
            this.fieldControlIsChangesApplied.Name = "fieldControlIsChangesApplied";
            this.fieldControlIsChangesApplied.Row = null;
            this.fieldControlIsChangesApplied.Size = new System.Drawing.Size(450, 50);
            this.fieldControlIsChangesApplied.TabIndex = 1;
            this.fieldControlIsChangesApplied.Value = (null);
            //
            // fieldControlApplaiedAt
            //
            this.fieldControlApplaiedAt.AllowNull = true;
            this.fieldControlApplaiedAt.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/RgNC40LzQtdC90LXQvdC+");
            this.fieldControlApplaiedAt.IsFieldReadOnly = false;
            this.fieldControlApplaiedAt.Location = new System.Drawing.Point(20, 270);
            this.fieldControlApplaiedAt.Name = "fieldControlApplaiedAt";
            this.fieldControlApplaiedAt.Row = null;
            this.fieldControlApplaiedAt.Size = new System.Drawing.Size(450, 50);
            this.fieldControlApplaiedAt.TabIndex = 1;
            this.fieldControlApplaiedAt.Value = (null);
            //
            // fieldControlIsHaveToChange
            //
            this.fieldControlIsHaveToChange.AllowNull = true;
            this.fieldControlIsHaveToChange.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JXRgdGC0Ywg0YHRgtGA0YPQutGC0YPRgNC90YvQtSDQuNC30LzQtdC90LXQvdC40Y8=");
            this.fieldControlIsHaveToChange.IsFieldReadOnly = false;
            this.fieldControlIsHaveToChange.Location = new System.Drawing.Point(20, 320);
            this.fieldControlIsHaveToChange.Name = "fieldControlIsHaveToChange";
            this.fieldControlIsHaveToChange.Row = null;
            this.fieldControlIsHaveToChange.Size = new System.Drawing.Size(450, 50);
            this.fieldControlIsHaveToChange.TabIndex = 1;
            this.fieldControlIsHaveToChange.Value = (null);
            //
            // fieldControlIsFormulaDepends
            //
            this.fieldControlIsFormulaDepends.AllowNull = true;
            this.fieldControlIsFormulaDepends.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KTQvtGA0LzRg9C70YzQvdCw0Y8g0LfQsNCy0LjRgdC40LzQvtGB0YLRjA==");
            this.fieldControlIsFormulaDepends.IsFieldReadOnly = false;
            this.fieldControlIsFormulaDepends.Location = new System.Drawing.Point(20, 370);
            this.fieldControlIsFormulaDepends.Name = "fieldControlIsFormulaDepends";
            this.fieldControlIsFormulaDepends.Row = null;
            this.fieldControlIsFormulaDepends.Size = new System.Drawing.Size(450, 50);
            this.fieldControlIsFormulaDepends.TabIndex = 1;
            this.fieldControlIsFormulaDepends.Value = (null);
            //
            // fieldControlIsControleDepends
            //
            this.fieldControlIsControleDepends.AllowNull = true;
            this.fieldControlIsControleDepends.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQvtC90YLRgNC+0LvRjNC90LDRjyDQt9Cw0LLQuNGB0LjQvNC+0YHRgtGM");
            this.fieldControlIsControleDepends.IsFieldReadOnly = false;
            this.fieldControlIsControleDepends.Location = new System.Drawing.Point(20, 420);
            this.fieldControlIsControleDepends.Name = "fieldControlIsControleDepends";
            this.fieldControlIsControleDepends.Row = null;
            this.fieldControlIsControleDepends.Size = new System.Drawing.Size(450, 50);
            this.fieldControlIsControleDepends.TabIndex = 1;
            this.fieldControlIsControleDepends.Value = (null);
            //
            // fieldControlIsMethodicDepends
            //
            this.fieldControlIsMethodicDepends.AllowNull = true;
            this.fieldControlIsMethodicDepends.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JzQtdGC0L7QtNC40YfQtdGB0LrQsNGPINC30LDQstC40YHQuNC80L7RgdGC0Yw=");
            this.fieldControlIsMethodicDepends.IsFieldReadOnly = false;
            this.fieldControlIsMethodicDepends.Location = new System.Drawing.Point(20, 470);
            this.fieldControlIsMethodicDepends.Name = "fieldControlIsMethodicDepends";
            this.fieldControlIsMethodicDepends.Row = null;
            this.fieldControlIsMethodicDepends.Size = new System.Drawing.Size(450, 50);
            this.fieldControlIsMethodicDepends.TabIndex = 1;
            this.fieldControlIsMethodicDepends.Value = (null);
            //
            // fieldControlIsCopyPrepared
            //
            this.fieldControlIsCopyPrepared.AllowNull = true;
            this.fieldControlIsCopyPrepared.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHQvtC30LTQsNC90LAg0LjQu9C4INC40YHQv9C+0LvRjNC30YPQtdGC0YHRjyDQutC+0L/QuNGP");
            this.fieldControlIsCopyPrepared.IsFieldReadOnly = false;
            this.fieldControlIsCopyPrepared.Location = new System.Drawing.Point(490, 20);
            this.fieldControlIsCopyPrepared.Name = "fieldControlIsCopyPrepared";
            this.fieldControlIsCopyPrepared.Row = null;
            this.fieldControlIsCopyPrepared.Size = new System.Drawing.Size(450, 50);
            this.fieldControlIsCopyPrepared.TabIndex = 1;
            this.fieldControlIsCopyPrepared.Value = (null);
            //
            // fieldControlNewStatReportRef
            //
            this.fieldControlNewStatReportRef.AllowNull = true;
            this.fieldControlNewStatReportRef.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J7QsdC90L7QstC70ZHQvdC90LDRjyDQstC10YDRgdC40Y8g0L7RgtGH0ZHRgtCw");
            this.fieldControlNewStatReportRef.IsFieldReadOnly = false;
            this.fieldControlNewStatReportRef.Location = new System.Drawing.Point(490, 70);
            this.fieldControlNewStatReportRef.Name = "fieldControlNewStatReportRef";
            this.fieldControlNewStatReportRef.Row = null;
            this.fieldControlNewStatReportRef.Size = new System.Drawing.Size(450, 50);
            this.fieldControlNewStatReportRef.TabIndex = 1;
            this.fieldControlNewStatReportRef.Value = (null);
            //
            // fieldControlCopyStatReportDate
            //
            this.fieldControlCopyStatReportDate.AllowNull = true;
            this.fieldControlCopyStatReportDate.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JTQsNGC0LAg0LrQvtC/0LjQuA==");
            this.fieldControlCopyStatReportDate.IsFieldReadOnly = false;
            this.fieldControlCopyStatReportDate.Location = new System.Drawing.Point(490, 120);
            this.fieldControlCopyStatReportDate.Name = "fieldControlCopyStatReportDate";
            this.fieldControlCopyStatReportDate.Row = null;
            this.fieldControlCopyStatReportDate.Size = new System.Drawing.Size(450, 50);
            this.fieldControlCopyStatReportDate.TabIndex = 1;
            this.fieldControlCopyStatReportDate.Value = (null);
            //
            // fieldControlIsForceCreateCopy
            //
            this.fieldControlIsForceCreateCopy.AllowNull = true;
            this.fieldControlIsForceCreateCopy.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/RgNC40L3Rg9C00LjRgtC10LvRjNC90L4g0YHQvtC30LTQsNCy0LDRgtGMINC60L7Qv9C40Y4g0Lgg0YHRgdGL0LvQsNGC0YzRgdGPINC90LAg0L3QtdGR");
            this.fieldControlIsForceCreateCopy.IsFieldReadOnly = false;
            this.fieldControlIsForceCreateCopy.Location = new System.Drawing.Point(490, 170);
            this.fieldControlIsForceCreateCopy.Name = "fieldControlIsForceCreateCopy";
            this.fieldControlIsForceCreateCopy.Row = null;
            this.fieldControlIsForceCreateCopy.Size = new System.Drawing.Size(450, 50);
            this.fieldControlIsForceCreateCopy.TabIndex = 1;
            this.fieldControlIsForceCreateCopy.Value = (null);

            //
            // PRIVONEX_REFRowControl
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6.0F, 13.0F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.PRIVONEXRowPanelMain);
            this.Name = "PRIVONEX_REFRowControl";
            this.Size = new System.Drawing.Size(734, 320);
            this.Controls.SetChildIndex(this.PRIVONEXRowPanelMain, 0);
            this.PRIVONEXRowPanelMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
