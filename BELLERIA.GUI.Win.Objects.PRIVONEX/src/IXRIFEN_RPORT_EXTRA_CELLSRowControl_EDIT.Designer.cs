namespace BELLERIA.GUI.Win.Objects.PRIVONEX 
{
    partial class IXRIFEN_RPORT_EXTRA_CELLSRowControl_EDIT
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IXRIFEN_RPORT_EXTRA_CELLSRowControl_EDIT));
            this.PRIVONEXRowPanelMain = new System.Windows.Forms.Panel();
      this.fieldControlRowRef = new BELLERIA.GUI.Win.Fields.FieldControlRow(this.GUIObjectManager);
      this.fieldControlHeaderRef = new BELLERIA.GUI.Win.Fields.FieldControlRow(this.GUIObjectManager);
      this.fieldControlIsActive = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
      this.fieldControlDataType = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
      this.fieldControlExcelMask = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
      this.fieldControlPresetValue = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
      this.fieldControlNewRowIndex = new BELLERIA.GUI.Win.Fields.FieldControlInt(this.GUIObjectManager);
      this.fieldControlNewColumnIndex = new BELLERIA.GUI.Win.Fields.FieldControlInt(this.GUIObjectManager);
      this.fieldControlPresetDRAROLIOData = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
      this.PRIVONEXRowPanelMain.SuspendLayout();
      this.SuspendLayout();
      // 
      // PRIVONEXRowPanelMain
      // 
      this.PRIVONEXRowPanelMain.AutoScroll = true;
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlRowRef);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlHeaderRef);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlIsActive);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlDataType);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlExcelMask);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlPresetValue);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlNewRowIndex);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlNewColumnIndex);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlPresetDRAROLIOData);
            this.PRIVONEXRowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
      this.PRIVONEXRowPanelMain.Location = new System.Drawing.Point(0, 0);
      this.PRIVONEXRowPanelMain.Name = "PRIVONEXRowPanelMain";
      this.PRIVONEXRowPanelMain.Size = new System.Drawing.Size(734, 279);
      this.PRIVONEXRowPanelMain.TabIndex = 4;
      this.PRIVONEXRowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
      // 
      // fieldControlRowRef
      // 
      this.fieldControlRowRef.AllowNull = true;
      this.fieldControlRowRef.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHRgtGA0L7QutCw");
      this.fieldControlRowRef.IsFieldReadOnly = false;
      this.fieldControlRowRef.Location = new System.Drawing.Point(20, 20);
      this.fieldControlRowRef.Name = "fieldControlRowRef";
      this.fieldControlRowRef.Row = null;
      this.fieldControlRowRef.Size = new System.Drawing.Size(450, 50);
      this.fieldControlRowRef.TabIndex = 0;
      this.fieldControlRowRef.Value = null;
      // 
      // fieldControlHeaderRef
      // 
      this.fieldControlHeaderRef.AllowNull = true;
      this.fieldControlHeaderRef.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JPRgNCw0YTQsCDQotCw0LHQu9C40YbRiw=="
        );
      this.fieldControlHeaderRef.IsFieldReadOnly = false;
      this.fieldControlHeaderRef.Location = new System.Drawing.Point(20, 70);
      this.fieldControlHeaderRef.Name = "fieldControlHeaderRef";
      this.fieldControlHeaderRef.Row = null;
      this.fieldControlHeaderRef.Size = new System.Drawing.Size(450, 50);
      this.fieldControlHeaderRef.TabIndex = 0;
      this.fieldControlHeaderRef.Value = null;
      // 
      // fieldControlIsActive
      // 
      this.fieldControlIsActive.AllowNull = true;
      this.fieldControlIsActive.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JDQutGC0LjQstC90LDRjw=="
        );
      this.fieldControlIsActive.IsFieldReadOnly = false;
      this.fieldControlIsActive.Location = new System.Drawing.Point(20, 120);
      this.fieldControlIsActive.Name = "fieldControlIsActive";
      this.fieldControlIsActive.Row = null;
      this.fieldControlIsActive.Size = new System.Drawing.Size(450, 50);
      this.fieldControlIsActive.TabIndex = 0;
      this.fieldControlIsActive.Value = null;
      // 
      // fieldControlDataType
      // 
      this.fieldControlDataType.AllowNull = true;
      this.fieldControlDataType.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KLQuNC/INC00LDQvdC90YvRhQ=="
        );
      this.fieldControlDataType.IsFieldReadOnly = false;
      this.fieldControlDataType.Location = new System.Drawing.Point(20, 170);
      this.fieldControlDataType.Name = "fieldControlDataType";
      this.fieldControlDataType.Row = null;
      this.fieldControlDataType.Size = new System.Drawing.Size(450, 50);
      this.fieldControlDataType.TabIndex = 0;
      this.fieldControlDataType.Value = null;
      // 
      // fieldControlExcelMask
      // 
      this.fieldControlExcelMask.AllowNull = true;
      this.fieldControlExcelMask.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("RXhjZWwg0LzQsNGB0LrQsCDQstCy0L7QtNCw"
        );
      this.fieldControlExcelMask.IsFieldReadOnly = false;
      this.fieldControlExcelMask.Location = new System.Drawing.Point(20, 220);
      this.fieldControlExcelMask.Name = "fieldControlExcelMask";
      this.fieldControlExcelMask.Row = null;
      this.fieldControlExcelMask.Size = new System.Drawing.Size(450, 50);
      this.fieldControlExcelMask.TabIndex = 0;
      this.fieldControlExcelMask.Value = null;
      // 
      // fieldControlPresetValue
      // 
      this.fieldControlPresetValue.AllowNull = true;
      this.fieldControlPresetValue.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/RgNC10LTRg9GB0YLQsNC90L7QstC70LXQvdC90L7QtSDQt9C90LDRh9C10L3QuNC1ICjRgdGC0YDQvtC60LAp"
        );
      this.fieldControlPresetValue.IsFieldReadOnly = false;
      this.fieldControlPresetValue.Location = new System.Drawing.Point(20, 270);
      this.fieldControlPresetValue.Name = "fieldControlPresetValue";
      this.fieldControlPresetValue.Row = null;
      this.fieldControlPresetValue.Size = new System.Drawing.Size(450, 50);
      this.fieldControlPresetValue.TabIndex = 0;
      this.fieldControlPresetValue.Value = null;
      // 
      // fieldControlNewRowIndex
      // 
      this.fieldControlNewRowIndex.AllowNull = true;
      this.fieldControlNewRowIndex.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J3QvtCy0YvQuSDQuNC90LTQtdC60YEg0YHRgtGA0L7QutC4"
        );
      this.fieldControlNewRowIndex.IsFieldReadOnly = false;
      this.fieldControlNewRowIndex.Location = new System.Drawing.Point(20, 320);
      this.fieldControlNewRowIndex.Name = "fieldControlNewRowIndex";
      this.fieldControlNewRowIndex.Row = null;
      this.fieldControlNewRowIndex.Size = new System.Drawing.Size(450, 50);
      this.fieldControlNewRowIndex.TabIndex = 0;
      this.fieldControlNewRowIndex.Value = null;
      // 
      // fieldControlNewColumnIndex
      // 
      this.fieldControlNewColumnIndex.AllowNull = true;
      this.fieldControlNewColumnIndex.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J3QvtCy0YvQuSDQuNC90LTQtdC60YEg0LrQvtC70L7QvdC60Lg="
        );
      this.fieldControlNewColumnIndex.IsFieldReadOnly = false;
      this.fieldControlNewColumnIndex.Location = new System.Drawing.Point(20, 370);
      this.fieldControlNewColumnIndex.Name = "fieldControlNewColumnIndex";
      this.fieldControlNewColumnIndex.Row = null;
      this.fieldControlNewColumnIndex.Size = new System.Drawing.Size(450, 50);
      this.fieldControlNewColumnIndex.TabIndex = 0;
      this.fieldControlNewColumnIndex.Value = null;
      // 
      // fieldControlPresetDRAROLIOData
      // 
      this.fieldControlPresetDRAROLIOData.AllowNull = true;
      this.fieldControlPresetDRAROLIOData.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/RgNC10LTRg9GB0YLQsNC90L7QstC70LXQvdC90L7QtSDQt9C90LDRh9C10L3QuNC1IC0g0JzQng=="
        );
      this.fieldControlPresetDRAROLIOData.IsFieldReadOnly = false;
      this.fieldControlPresetDRAROLIOData.Location = new System.Drawing.Point(20, 420);
      this.fieldControlPresetDRAROLIOData.Name = "fieldControlPresetDRAROLIOData";
      this.fieldControlPresetDRAROLIOData.Row = null;
      this.fieldControlPresetDRAROLIOData.Size = new System.Drawing.Size(450, 50);
      this.fieldControlPresetDRAROLIOData.TabIndex = 0;
      this.fieldControlPresetDRAROLIOData.Value = null;
      // 
      // IXRIFEN_RPORT_EXTRA_CELLSRowControl_EDIT
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.PRIVONEXRowPanelMain);
      this.Name = "IXRIFEN_RPORT_EXTRA_CELLSRowControl_EDIT";
      this.Size = new System.Drawing.Size(734, 320);
      this.Controls.SetChildIndex(this.PRIVONEXRowPanelMain, 0);
      this.PRIVONEXRowPanelMain.ResumeLayout(false);
      this.ResumeLayout(false);

        }
        #endregion
        private System.Windows.Forms.Panel PRIVONEXRowPanelMain;
    public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlRowRef;
    public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlHeaderRef;
    public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlIsActive;
    public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlDataType;
    public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlExcelMask;
    public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlPresetValue;
    public BELLERIA.GUI.Win.Fields.FieldControlInt fieldControlNewRowIndex;
    public BELLERIA.GUI.Win.Fields.FieldControlInt fieldControlNewColumnIndex;
    public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlPresetDRAROLIOData;
     
    }
}
