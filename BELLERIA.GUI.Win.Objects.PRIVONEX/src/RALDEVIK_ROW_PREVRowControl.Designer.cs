namespace BELLERIA.GUI.Win.Objects.PRIVONEX
{
    partial class RALDEVIK_ROW_PREVRowControl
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
            if (disposing && components != null)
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
            this.PRIVONEXRowPanelMain = new System.Windows.Forms.Panel();
            	
			this.fieldControlCreatedByRef = new BELLERIA.GUI.Win.Fields.FieldControlRow(GUIObjectManager);
			this.fieldControlCreatedDT = new BELLERIA.GUI.Win.Fields.FieldControlDateTime(GUIObjectManager);
			this.fieldControlCurrentRow = new BELLERIA.GUI.Win.Fields.FieldControlRow(GUIObjectManager);
			this.fieldControlNewControleCode = new BELLERIA.GUI.Win.Fields.FieldControlString(GUIObjectManager);
			this.fieldControlOldControleCode = new BELLERIA.GUI.Win.Fields.FieldControlString(GUIObjectManager);
			this.fieldControlNewCode = new BELLERIA.GUI.Win.Fields.FieldControlString(GUIObjectManager);
			this.fieldControlOldCode = new BELLERIA.GUI.Win.Fields.FieldControlString(GUIObjectManager);
			this.fieldControlIsPrevDeleted = new BELLERIA.GUI.Win.Fields.FieldControlEnum(GUIObjectManager);
			this.fieldControlOldRow = new BELLERIA.GUI.Win.Fields.FieldControlRow(GUIObjectManager);
            this.PRIVONEXRowPanelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // PRIVONEXRowPanelMain
            // 
            this.PRIVONEXRowPanelMain.AutoScroll = true;
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlCreatedByRef);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlCreatedDT);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlCurrentRow);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlNewControleCode);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlOldControleCode);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlNewCode);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlOldCode);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlIsPrevDeleted);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlOldRow);
            this.PRIVONEXRowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PRIVONEXRowPanelMain.Location = new System.Drawing.Point(0, 0);
            this.PRIVONEXRowPanelMain.Name = "PRIVONEXRowPanelMain";
            this.PRIVONEXRowPanelMain.Size = new System.Drawing.Size(734, 320);
            this.PRIVONEXRowPanelMain.TabIndex = 0;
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
            this.fieldControlCreatedByRef.TabIndex = 1;
            this.fieldControlCreatedByRef.Value = null;
            
            // fieldControlCreatedDT
            // 
			this.fieldControlCreatedDT.AllowNull = true;
			this.fieldControlCreatedDT.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JTQsNGC0LAg0LLQvdC10YHQtdC90LjRjw==");
			this.fieldControlCreatedDT.IsFieldReadOnly = false;

            this.fieldControlCreatedDT.Location = new System.Drawing.Point(20, 70);
            this.fieldControlCreatedDT.Name = "fieldControlCreatedDT";
            this.fieldControlCreatedDT.Row = null;
            this.fieldControlCreatedDT.Size = new System.Drawing.Size(450, 50);
            this.fieldControlCreatedDT.TabIndex = 1;
            this.fieldControlCreatedDT.Value = null;
            
            // fieldControlCurrentRow
            // 
			this.fieldControlCurrentRow.AllowNull = true;
			this.fieldControlCurrentRow.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KLQtdC60YPRidCw0Y8g0YHRgtGA0L7QutCw");
			this.fieldControlCurrentRow.IsFieldReadOnly = false;

            this.fieldControlCurrentRow.Location = new System.Drawing.Point(20, 120);
            this.fieldControlCurrentRow.Name = "fieldControlCurrentRow";
            this.fieldControlCurrentRow.Row = null;
            this.fieldControlCurrentRow.Size = new System.Drawing.Size(450, 50);
            this.fieldControlCurrentRow.TabIndex = 1;
            this.fieldControlCurrentRow.Value = null;
            
            // fieldControlNewControleCode
            // 
			this.fieldControlNewControleCode.AllowNull = true;
			this.fieldControlNewControleCode.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J3QvtCy0YvQuSDQutC+0LQg0LrQvtC90YLRgNC+0LvRjyAo0LXRgdC70Lgg0LjQt9C80LXQvdGP0LvRgdGPKQ==");
			this.fieldControlNewControleCode.IsFieldReadOnly = false;

            this.fieldControlNewControleCode.Location = new System.Drawing.Point(20, 170);
            this.fieldControlNewControleCode.Name = "fieldControlNewControleCode";
            this.fieldControlNewControleCode.Row = null;
            this.fieldControlNewControleCode.Size = new System.Drawing.Size(450, 50);
            this.fieldControlNewControleCode.TabIndex = 1;
            this.fieldControlNewControleCode.Value = null;
            
            // fieldControlOldControleCode
            // 
			this.fieldControlOldControleCode.AllowNull = true;
			this.fieldControlOldControleCode.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHRgtCw0YDRi9C5INC60L7QtCDQutC+0L3RgtGA0L7Qu9C10Lk=");
			this.fieldControlOldControleCode.IsFieldReadOnly = false;

            this.fieldControlOldControleCode.Location = new System.Drawing.Point(20, 220);
            this.fieldControlOldControleCode.Name = "fieldControlOldControleCode";
            this.fieldControlOldControleCode.Row = null;
            this.fieldControlOldControleCode.Size = new System.Drawing.Size(450, 50);
            this.fieldControlOldControleCode.TabIndex = 1;
            this.fieldControlOldControleCode.Value = null;
            
            // fieldControlNewCode
            // 
			this.fieldControlNewCode.AllowNull = true;
			this.fieldControlNewCode.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J3QvtCy0YvQuSDRgdC40YHRgtC10LzQvdGL0Lkg0LrQvtC0");
			this.fieldControlNewCode.IsFieldReadOnly = false;

            this.fieldControlNewCode.Location = new System.Drawing.Point(20, 270);
            this.fieldControlNewCode.Name = "fieldControlNewCode";
            this.fieldControlNewCode.Row = null;
            this.fieldControlNewCode.Size = new System.Drawing.Size(450, 50);
            this.fieldControlNewCode.TabIndex = 1;
            this.fieldControlNewCode.Value = null;
            
            // fieldControlOldCode
            // 
			this.fieldControlOldCode.AllowNull = true;
			this.fieldControlOldCode.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHRgtCw0YDRi9C5INGB0LjRgdGC0LXQvNC90YvQuSDQutC+0LQ=");
			this.fieldControlOldCode.IsFieldReadOnly = false;

            this.fieldControlOldCode.Location = new System.Drawing.Point(20, 320);
            this.fieldControlOldCode.Name = "fieldControlOldCode";
            this.fieldControlOldCode.Row = null;
            this.fieldControlOldCode.Size = new System.Drawing.Size(450, 50);
            this.fieldControlOldCode.TabIndex = 1;
            this.fieldControlOldCode.Value = null;
            
            // fieldControlIsPrevDeleted
            // 
			this.fieldControlIsPrevDeleted.AllowNull = true;
			this.fieldControlIsPrevDeleted.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHRgtGA0L7QutCwINGD0LTQsNC70LXQvdCwINC/0L7Qu9C90L7RgdGC0YzRjg==");
			this.fieldControlIsPrevDeleted.IsFieldReadOnly = false;

            this.fieldControlIsPrevDeleted.Location = new System.Drawing.Point(20, 370);
            this.fieldControlIsPrevDeleted.Name = "fieldControlIsPrevDeleted";
            this.fieldControlIsPrevDeleted.Row = null;
            this.fieldControlIsPrevDeleted.Size = new System.Drawing.Size(450, 50);
            this.fieldControlIsPrevDeleted.TabIndex = 1;
            this.fieldControlIsPrevDeleted.Value = null;
            
            // fieldControlOldRow
            // 
			this.fieldControlOldRow.AllowNull = true;
			this.fieldControlOldRow.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHRgtCw0YDQsNGPINGB0YLRgNC+0LrQsA==");
			this.fieldControlOldRow.IsFieldReadOnly = false;

            this.fieldControlOldRow.Location = new System.Drawing.Point(20, 420);
            this.fieldControlOldRow.Name = "fieldControlOldRow";
            this.fieldControlOldRow.Row = null;
            this.fieldControlOldRow.Size = new System.Drawing.Size(450, 50);
            this.fieldControlOldRow.TabIndex = 1;
            this.fieldControlOldRow.Value = null;
            
			// 
            // RALDEVIK_ROW_PREVRowControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.PRIVONEXRowPanelMain);
            this.Name = "RALDEVIK_ROW_PREVRowControl";
            this.Size = new System.Drawing.Size(734, 320);
            this.Controls.SetChildIndex(this.PRIVONEXRowPanelMain, 0);
            this.PRIVONEXRowPanelMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        #region Additional elements

        protected override void AfterInit_CustomCode()
        {
        }

        /// <summary>
        /// Code to execute before close
        /// </summary> 
        protected override void BeforeClose_CustomCode(System.ComponentModel.CancelEventArgs args)
        {
        }

        /// <summary>
        /// Code to execute after control collection validation
        /// </summary>   
        protected override void AfterControlCollectionValidate_CustomCode()
        {
        }

        /// <summary>
        /// Code to execute after form design
        /// </summary>
        protected override void AfterFormDesign_CustomCode()
        {
        }

        /// <summary>
        /// Code to execute after set buttons
        /// </summary>
        protected override void AfterSetButtons_CustomCode()
        {
        }

        /// <summary>
        /// Code to execute after row delete
        /// </summary>
        protected override void AfterDelete_CustomCode()
        {
        }

        /// <summary>
        /// Code to execute after edit
        /// </summary>
        protected override void AfterEdit_CustomCode()
        {
        }

        /// <summary>
        /// Code to execute after select
        /// </summary>
        protected override void AfterSelection_CustomCode()
        {
        }

        /// <summary>
        /// Code to execute before edit
        /// </summary>
        protected override void BeforeEdit_CustomCode()
        {
        }

        #endregion

        private System.Windows.Forms.Panel PRIVONEXRowPanelMain;
		public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlCreatedByRef;
		public BELLERIA.GUI.Win.Fields.FieldControlDateTime fieldControlCreatedDT;
		public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlCurrentRow;
		public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlNewControleCode;
		public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlOldControleCode;
		public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlNewCode;
		public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlOldCode;
		public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlIsPrevDeleted;
		public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlOldRow;

    }
}
