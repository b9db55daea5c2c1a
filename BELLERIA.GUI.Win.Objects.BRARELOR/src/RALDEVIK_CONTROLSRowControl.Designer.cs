using System.Windows.Forms;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Win.Fields;

namespace BELLERIA.GUI.Win.Objects.BRARELOR
{	
partial class RALDEVIK_CONTROLSRowControl
{
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
        	if (disposing && (components != null))
        	{
        		components.Dispose();
        	}
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.BRARELORRowPanelMain = new System.Windows.Forms.Panel();
            this.fieldControlSequence = new BELLERIA.GUI.Win.Fields.FieldControlInt(this.GUIObjectManager);
            this.fieldControlName = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
            this.fieldControlControleType = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
            this.fieldControlIsActive = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
            this.fieldControlIsSummary = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
            this.fieldControlLeftRuleCode = new BELLERIA.GUI.Win.Fields.FieldControlMemo(this.GUIObjectManager);
            this.fieldControlComparsionOp = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
            this.fieldControlRuleCode = new BELLERIA.GUI.Win.Fields.FieldControlMemo(this.GUIObjectManager);
            this.fieldControlIsMutltiForm = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
            this.fieldControlSourceOrComment = new BELLERIA.GUI.Win.Fields.FieldControlMemo(this.GUIObjectManager);
            this.fieldControlIsMultiPeriod = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
            this.BRARELORRowPanelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // BRARELORRowPanelMain
            // 
            this.BRARELORRowPanelMain.AutoScroll = true;
            this.BRARELORRowPanelMain.Controls.Add( this.fieldControlSequence );
            this.BRARELORRowPanelMain.Controls.Add( this.fieldControlName );
            this.BRARELORRowPanelMain.Controls.Add( this.fieldControlControleType );
            this.BRARELORRowPanelMain.Controls.Add( this.fieldControlIsActive );
            this.BRARELORRowPanelMain.Controls.Add( this.fieldControlIsSummary );
            this.BRARELORRowPanelMain.Controls.Add( this.fieldControlLeftRuleCode );
            this.BRARELORRowPanelMain.Controls.Add( this.fieldControlComparsionOp );
            this.BRARELORRowPanelMain.Controls.Add( this.fieldControlRuleCode );
            this.BRARELORRowPanelMain.Controls.Add( this.fieldControlIsMutltiForm );
            this.BRARELORRowPanelMain.Controls.Add( this.fieldControlSourceOrComment );
            this.BRARELORRowPanelMain.Controls.Add( this.fieldControlIsMultiPeriod );
            this.BRARELORRowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BRARELORRowPanelMain.Location = new System.Drawing.Point( 0, 0 );
            this.BRARELORRowPanelMain.Name = "BRARELORRowPanelMain";
            this.BRARELORRowPanelMain.Size = new System.Drawing.Size( 734, 320 );
            this.BRARELORRowPanelMain.TabIndex = 0;
            this.BRARELORRowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
            // 
            // fieldControlSequence
            // 
            this.fieldControlSequence.AllowNull = true;
            this.fieldControlSequence.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("4oSWINC/LtC/Lg==");
            this.fieldControlSequence.IsFieldReadOnly = false;
            this.fieldControlSequence.Location = new System.Drawing.Point(20, 20);
            this.fieldControlSequence.Name = "fieldControlSequence";
            this.fieldControlSequence.Row = null;
            this.fieldControlSequence.Size = new System.Drawing.Size(450, 50);
            this.fieldControlSequence.TabIndex = 1;
            this.fieldControlSequence.Value = null;
            // 
            // fieldControlName
            // 
            this.fieldControlName.AllowNull = true;
            this.fieldControlName.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J3QsNC30LLQsNC90LjQtQ==");
            this.fieldControlName.IsFieldReadOnly = false;
            this.fieldControlName.Location = new System.Drawing.Point(20, 70);
            this.fieldControlName.Name = "fieldControlName";
            this.fieldControlName.Row = null;
            this.fieldControlName.Size = new System.Drawing.Size(450, 50);
            this.fieldControlName.TabIndex = 1;
            this.fieldControlName.Value = null;
            // 
            // fieldControlControleType
            // 
            this.fieldControlControleType.AllowNull = true;
            this.fieldControlControleType.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KLQuNC/INC60L7QvdGC0YDQvtC70Y8=");
            this.fieldControlControleType.IsFieldReadOnly = false;
            this.fieldControlControleType.Location = new System.Drawing.Point(20, 120);
            this.fieldControlControleType.Name = "fieldControlControleType";
            this.fieldControlControleType.Row = null;
            this.fieldControlControleType.Size = new System.Drawing.Size(450, 50);
            this.fieldControlControleType.TabIndex = 1;
            this.fieldControlControleType.Value = null;
            // 
            // fieldControlIsActive
            // 
            this.fieldControlIsActive.AllowNull = true;
            this.fieldControlIsActive.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JDQutGC0LjQstC90L4=");
            this.fieldControlIsActive.IsFieldReadOnly = false;
            this.fieldControlIsActive.Location = new System.Drawing.Point(20, 170);
            this.fieldControlIsActive.Name = "fieldControlIsActive";
            this.fieldControlIsActive.Row = null;
            this.fieldControlIsActive.Size = new System.Drawing.Size(450, 50);
            this.fieldControlIsActive.TabIndex = 1;
            this.fieldControlIsActive.Value = null;
            // 
            // fieldControlIsSummary
            // 
            this.fieldControlIsSummary.AllowNull = true;
            this.fieldControlIsSummary.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KLQvtC70YzQutC+INGB0LLQvtC00L3QvtC1INC/0YDQsNCy0LjQu9C+");
            this.fieldControlIsSummary.IsFieldReadOnly = false;
            this.fieldControlIsSummary.Location = new System.Drawing.Point(20, 220);
            this.fieldControlIsSummary.Name = "fieldControlIsSummary";
            this.fieldControlIsSummary.Row = null;
            this.fieldControlIsSummary.Size = new System.Drawing.Size(450, 50);
            this.fieldControlIsSummary.TabIndex = 1;
            this.fieldControlIsSummary.Value = null;
            // 
            // fieldControlLeftRuleCode
            // 
            this.fieldControlLeftRuleCode.AllowNull = true;
            this.fieldControlLeftRuleCode.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/RgNCw0LLQuNC70L4gKNC40LvQuCDRj9GH0LXQudC60LAp");
            this.fieldControlLeftRuleCode.IsFieldReadOnly = false;
            this.fieldControlLeftRuleCode.Location = new System.Drawing.Point(20, 270);
            this.fieldControlLeftRuleCode.Name = "fieldControlLeftRuleCode";
            this.fieldControlLeftRuleCode.Row = null;
            this.fieldControlLeftRuleCode.Size = new System.Drawing.Size(450, 50);
            this.fieldControlLeftRuleCode.TabIndex = 1;
            this.fieldControlLeftRuleCode.Value = null;
            // 
            // fieldControlComparsionOp
            // 
            this.fieldControlComparsionOp.AllowNull = true;
            this.fieldControlComparsionOp.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J7Qv9C10YDQsNGC0L7RgCDRgdGA0LDQstC90LXQvdC40Y8=");
            this.fieldControlComparsionOp.IsFieldReadOnly = false;
            this.fieldControlComparsionOp.Location = new System.Drawing.Point(20, 320);
            this.fieldControlComparsionOp.Name = "fieldControlComparsionOp";
            this.fieldControlComparsionOp.Row = null;
            this.fieldControlComparsionOp.Size = new System.Drawing.Size(450, 50);
            this.fieldControlComparsionOp.TabIndex = 1;
            this.fieldControlComparsionOp.Value = null;
            // 
            // fieldControlRuleCode
            // 
            this.fieldControlRuleCode.AllowNull = true;
            this.fieldControlRuleCode.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/RgNCw0LLQuNC70L4gKNGE0L7RgNC80YPQu9CwKQ==");
            this.fieldControlRuleCode.IsFieldReadOnly = false;
            this.fieldControlRuleCode.Location = new System.Drawing.Point(20, 370);
            this.fieldControlRuleCode.Name = "fieldControlRuleCode";
            this.fieldControlRuleCode.Row = null;
            this.fieldControlRuleCode.Size = new System.Drawing.Size(450, 50);
            this.fieldControlRuleCode.TabIndex = 1;
            this.fieldControlRuleCode.Value = null;
            // 
            // fieldControlIsMutltiForm
            // 
            this.fieldControlIsMutltiForm.AllowNull = true;
            this.fieldControlIsMutltiForm.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JzQtdC20YTQvtGA0LzQtdC90L3Ri9C5");
            this.fieldControlIsMutltiForm.IsFieldReadOnly = false;
            this.fieldControlIsMutltiForm.Location = new System.Drawing.Point(20, 420);
            this.fieldControlIsMutltiForm.Name = "fieldControlIsMutltiForm";
            this.fieldControlIsMutltiForm.Row = null;
            this.fieldControlIsMutltiForm.Size = new System.Drawing.Size(450, 50);
            this.fieldControlIsMutltiForm.TabIndex = 1;
            this.fieldControlIsMutltiForm.Value = null;
            // 
            // fieldControlSourceOrComment
            // 
            this.fieldControlSourceOrComment.AllowNull = true;
            this.fieldControlSourceOrComment.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQvtC80LXQvdGC0LDRgNC40Lkv0JjRgdGF0L7QtNC90L7QtQ==");
            this.fieldControlSourceOrComment.IsFieldReadOnly = false;
            this.fieldControlSourceOrComment.Location = new System.Drawing.Point(20, 470);
            this.fieldControlSourceOrComment.Name = "fieldControlSourceOrComment";
            this.fieldControlSourceOrComment.Row = null;
            this.fieldControlSourceOrComment.Size = new System.Drawing.Size(450, 50);
            this.fieldControlSourceOrComment.TabIndex = 1;
            this.fieldControlSourceOrComment.Value = null;
            // 
            // fieldControlIsMultiPeriod
            // 
            this.fieldControlIsMultiPeriod.AllowNull = true;
            this.fieldControlIsMultiPeriod.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JzQtdC20L/QtdGA0LjQvtC00L3Ri9C5");
            this.fieldControlIsMultiPeriod.IsFieldReadOnly = false;
            this.fieldControlIsMultiPeriod.Location = new System.Drawing.Point(490, 20);
            this.fieldControlIsMultiPeriod.Name = "fieldControlIsMultiPeriod";
            this.fieldControlIsMultiPeriod.Row = null;
            this.fieldControlIsMultiPeriod.Size = new System.Drawing.Size(450, 50);
            this.fieldControlIsMultiPeriod.TabIndex = 1;
            this.fieldControlIsMultiPeriod.Value = null;
            // 
            // RALDEVIK_CONTROLSRowControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add( this.BRARELORRowPanelMain );
            this.Name = "RALDEVIK_CONTROLSRowControl";
            this.Size = new System.Drawing.Size( 734, 320 );
            this.Controls.SetChildIndex( this.BRARELORRowPanelMain, 0 );
            this.BRARELORRowPanelMain.ResumeLayout( false );
            this.ResumeLayout( false );

        }
    
        private Panel BRARELORRowPanelMain;

        public BELLERIA.GUI.Win.Fields.FieldControlInt fieldControlSequence;

        public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlName;

        public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlControleType;

        public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlIsActive;

        public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlIsSummary;

        public BELLERIA.GUI.Win.Fields.FieldControlMemo fieldControlLeftRuleCode;

        public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlComparsionOp;

        public BELLERIA.GUI.Win.Fields.FieldControlMemo fieldControlRuleCode;

        public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlIsMutltiForm;

        public BELLERIA.GUI.Win.Fields.FieldControlMemo fieldControlSourceOrComment;

        public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlIsMultiPeriod;
}
}
