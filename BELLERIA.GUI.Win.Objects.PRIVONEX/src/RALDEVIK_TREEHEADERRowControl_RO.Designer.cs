namespace BELLERIA.GUI.Win.Objects.PRIVONEX
{
	partial class RALDEVIK_TREEHEADERRowControl_RO
	{
		private System.Windows.Forms.Panel PRIVONEXRowPanelMain;
		public BELLERIA.GUI.Win.Fields.FieldControlInt fieldControlSequence;
		public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlHeaderRef;
		public BELLERIA.GUI.Win.Fields.FieldControlInt fieldControlLowLevelCount;
		public BELLERIA.GUI.Win.Fields.FieldControlInt fieldControlMaxLevels;
		public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlCaption;
		public BELLERIA.GUI.Win.Fields.FieldControlInt fieldControlVMerge;
		public BELLERIA.GUI.Win.Fields.FieldControlInt fieldControlRMerge;
		private System.ComponentModel.IContainer components = null;

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_TREEHEADERRowControl_RO));
            this.PRIVONEXRowPanelMain = new System.Windows.Forms.Panel();
            this.fieldControlSequence = new BELLERIA.GUI.Win.Fields.FieldControlInt(this.GUIObjectManager);
            this.fieldControlHeaderRef = new BELLERIA.GUI.Win.Fields.FieldControlRow(this.GUIObjectManager);
            this.fieldControlLowLevelCount = new BELLERIA.GUI.Win.Fields.FieldControlInt(this.GUIObjectManager);
            this.fieldControlMaxLevels = new BELLERIA.GUI.Win.Fields.FieldControlInt(this.GUIObjectManager);
            this.fieldControlCaption = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
            this.fieldControlVMerge = new BELLERIA.GUI.Win.Fields.FieldControlInt(this.GUIObjectManager);
            this.fieldControlRMerge = new BELLERIA.GUI.Win.Fields.FieldControlInt(this.GUIObjectManager);
            this.PRIVONEXRowPanelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // PRIVONEXRowPanelMain
            // 
            this.PRIVONEXRowPanelMain.AutoScroll = true;
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlSequence);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlHeaderRef);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlLowLevelCount);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlMaxLevels);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlCaption);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlVMerge);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlRMerge);
            this.PRIVONEXRowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PRIVONEXRowPanelMain.Location = new System.Drawing.Point(0, 0);
            this.PRIVONEXRowPanelMain.Name = "PRIVONEXRowPanelMain";
            this.PRIVONEXRowPanelMain.Size = new System.Drawing.Size(734, 279);
            this.PRIVONEXRowPanelMain.TabIndex = 4;
            this.PRIVONEXRowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
            // 
            // fieldControlSequence
            // 
            this.fieldControlSequence.AllowNull = true;
            this.fieldControlSequence.FieldCaption = global::BELLERIA.Common.SystemUtils.StringFromBase64String("4oSWINC/L9C/");
            this.fieldControlSequence.IsFieldReadOnly = false;
            this.fieldControlSequence.Location = new System.Drawing.Point(20, 20);
            this.fieldControlSequence.Name = "fieldControlSequence";
            this.fieldControlSequence.Row = null;
            this.fieldControlSequence.Size = new System.Drawing.Size(450, 50);
            this.fieldControlSequence.TabIndex = 0;
            this.fieldControlSequence.Value = null;
            // 
            // fieldControlHeaderRef
            // 
            this.fieldControlHeaderRef.AllowNull = true;
            this.fieldControlHeaderRef.FieldCaption = global::BELLERIA.Common.SystemUtils.StringFromBase64String("0JfQsNCz0L7Qu9C+0LLQvtC6INCi0LDQsdC70LjRhtGL");
            this.fieldControlHeaderRef.IsFieldReadOnly = false;
            this.fieldControlHeaderRef.Location = new System.Drawing.Point(20, 70);
            this.fieldControlHeaderRef.Name = "fieldControlHeaderRef";
            this.fieldControlHeaderRef.Row = null;
            this.fieldControlHeaderRef.Size = new System.Drawing.Size(450, 50);
            this.fieldControlHeaderRef.TabIndex = 0;
            this.fieldControlHeaderRef.Value = null;
            // 
            // fieldControlLowLevelCount
            // 
            this.fieldControlLowLevelCount.AllowNull = true;
            this.fieldControlLowLevelCount.FieldCaption = global::BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQvtC70LjRh9C10YHRgtCy0L4g0LrQvtC90LXRh9C90YvRhSDQu9C40YHRgtGM0LXQsg==");
            this.fieldControlLowLevelCount.IsFieldReadOnly = false;
            this.fieldControlLowLevelCount.Location = new System.Drawing.Point(20, 120);
            this.fieldControlLowLevelCount.Name = "fieldControlLowLevelCount";
            this.fieldControlLowLevelCount.Row = null;
            this.fieldControlLowLevelCount.Size = new System.Drawing.Size(450, 50);
            this.fieldControlLowLevelCount.TabIndex = 0;
            this.fieldControlLowLevelCount.Value = null;
            // 
            // fieldControlMaxLevels
            // 
            this.fieldControlMaxLevels.AllowNull = true;
            this.fieldControlMaxLevels.FieldCaption = global::BELLERIA.Common.SystemUtils.StringFromBase64String("0JzQsNC60YHQuNC80LDQu9GM0L3QsNGPINCz0LvRg9Cx0LjQvdCw");
            this.fieldControlMaxLevels.IsFieldReadOnly = false;
            this.fieldControlMaxLevels.Location = new System.Drawing.Point(20, 170);
            this.fieldControlMaxLevels.Name = "fieldControlMaxLevels";
            this.fieldControlMaxLevels.Row = null;
            this.fieldControlMaxLevels.Size = new System.Drawing.Size(450, 50);
            this.fieldControlMaxLevels.TabIndex = 0;
            this.fieldControlMaxLevels.Value = null;
            // 
            // fieldControlCaption
            // 
            this.fieldControlCaption.AllowNull = true;
            this.fieldControlCaption.FieldCaption = global::BELLERIA.Common.SystemUtils.StringFromBase64String("0JfQsNCz0L7Qu9C+0LLQvtC6");
            this.fieldControlCaption.IsFieldReadOnly = false;
            this.fieldControlCaption.Location = new System.Drawing.Point(20, 220);
            this.fieldControlCaption.Name = "fieldControlCaption";
            this.fieldControlCaption.Row = null;
            this.fieldControlCaption.Size = new System.Drawing.Size(450, 50);
            this.fieldControlCaption.TabIndex = 0;
            this.fieldControlCaption.Value = null;
            // 
            // fieldControlVMerge
            // 
            this.fieldControlVMerge.AllowNull = true;
            this.fieldControlVMerge.FieldCaption = global::BELLERIA.Common.SystemUtils.StringFromBase64String("0JLQtdGA0YLQuNC60LDQu9GM0L3QvtC1INC+0LHRitC10LTQuNC90LXQvdC40LU=");
            this.fieldControlVMerge.IsFieldReadOnly = false;
            this.fieldControlVMerge.Location = new System.Drawing.Point(20, 270);
            this.fieldControlVMerge.Name = "fieldControlVMerge";
            this.fieldControlVMerge.Row = null;
            this.fieldControlVMerge.Size = new System.Drawing.Size(450, 50);
            this.fieldControlVMerge.TabIndex = 0;
            this.fieldControlVMerge.Value = null;
            // 
            // fieldControlRMerge
            // 
            this.fieldControlRMerge.AllowNull = true;
            this.fieldControlRMerge.FieldCaption = global::BELLERIA.Common.SystemUtils.StringFromBase64String("0JPQvtGA0LjQt9C+0L3RgtCw0LvRjNC90L7QtSDQvtCx0YrQtdC00LjQvdC10L3QuNC1");
            this.fieldControlRMerge.IsFieldReadOnly = false;
            this.fieldControlRMerge.Location = new System.Drawing.Point(20, 320);
            this.fieldControlRMerge.Name = "fieldControlRMerge";
            this.fieldControlRMerge.Row = null;
            this.fieldControlRMerge.Size = new System.Drawing.Size(450, 50);
            this.fieldControlRMerge.TabIndex = 0;
            this.fieldControlRMerge.Value = null;
            // 
            // RALDEVIK_TREEHEADERRowControl_RO
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.PRIVONEXRowPanelMain);
            this.Name = "RALDEVIK_TREEHEADERRowControl_RO";
            this.Size = new System.Drawing.Size(734, 320);
            this.Controls.SetChildIndex(this.PRIVONEXRowPanelMain, 0);
            this.PRIVONEXRowPanelMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
