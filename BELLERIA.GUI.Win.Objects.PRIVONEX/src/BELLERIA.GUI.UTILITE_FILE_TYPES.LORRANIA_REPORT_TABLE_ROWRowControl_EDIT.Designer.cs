namespace BELLERIA.GUI.Win.Objects.PRIVONEX
{
	partial class LORRANIA_REPORT_TABLE_ROWRowControl_EDIT
	{
		#region Component Designer generated code

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Panel PRIVONEXRowPanelMain;
		public BELLERIA.GUI.Win.Fields.FieldControlInt fieldControlSequence;
		public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlName;
		public BELLERIA.GUI.Win.Fields.FieldControlMemo fieldControlNote;
		public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlDBCode;
		public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlIsActive;
		public BELLERIA.GUI.Win.Fields.FieldControlInt fieldControlExcelIndex;
		public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlRowType;
		public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlControlCode;
		public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlControlCodeLocal;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if( disposing && ( components != null ) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LORRANIA_REPORT_TABLE_ROWRowControl_EDIT));
			this.PRIVONEXRowPanelMain = new System.Windows.Forms.Panel();
			this.fieldControlSequence = new BELLERIA.GUI.Win.Fields.FieldControlInt(this.GUIObjectManager);
			this.fieldControlName = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
			this.fieldControlNote = new BELLERIA.GUI.Win.Fields.FieldControlMemo(this.GUIObjectManager);
			this.fieldControlDBCode = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
			this.fieldControlIsActive = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
			this.fieldControlExcelIndex = new BELLERIA.GUI.Win.Fields.FieldControlInt(this.GUIObjectManager);
			this.fieldControlRowType = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
			this.fieldControlControlCode = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
			this.fieldControlControlCodeLocal = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
			this.PRIVONEXRowPanelMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// PRIVONEXRowPanelMain
			// 
			this.PRIVONEXRowPanelMain.AutoScroll = true;
			this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlSequence);
			this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlName);
			this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlNote);
			this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlDBCode);
			this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlIsActive);
			this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlExcelIndex);
			this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlRowType);
			this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlControlCode);
			this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlControlCodeLocal);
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
			this.fieldControlSequence.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("4oSWINC/L9C/");
			this.fieldControlSequence.IsFieldReadOnly = false;
			this.fieldControlSequence.Location = new System.Drawing.Point(20, 20);
			this.fieldControlSequence.Name = "fieldControlSequence";
			this.fieldControlSequence.Row = null;
			this.fieldControlSequence.Size = new System.Drawing.Size(450, 50);
			this.fieldControlSequence.TabIndex = 0;
			this.fieldControlSequence.Value = null;
			// 
			// fieldControlName
			// 
			this.fieldControlName.AllowNull = true;
			this.fieldControlName.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J3QsNC40LzQtdC90L7QstCw0L3QuNC1");
			this.fieldControlName.IsFieldReadOnly = false;
			this.fieldControlName.Location = new System.Drawing.Point(20, 70);
			this.fieldControlName.Name = "fieldControlName";
			this.fieldControlName.Row = null;
			this.fieldControlName.Size = new System.Drawing.Size(450, 50);
			this.fieldControlName.TabIndex = 0;
			this.fieldControlName.Value = null;
			// 
			// fieldControlNote
			// 
			this.fieldControlNote.AllowNull = true;
			this.fieldControlNote.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KDQsNGB0YjQuNGA0LXQvdC90L7QtSDQvtC/0LjRgdCw0L3QuNC1");
			this.fieldControlNote.IsFieldReadOnly = false;
			this.fieldControlNote.Location = new System.Drawing.Point(20, 120);
			this.fieldControlNote.Name = "fieldControlNote";
			this.fieldControlNote.Row = null;
			this.fieldControlNote.Size = new System.Drawing.Size(450, 50);
			this.fieldControlNote.TabIndex = 0;
			this.fieldControlNote.Value = null;
			// 
			// fieldControlDBCode
			// 
			this.fieldControlDBCode.AllowNull = true;
			this.fieldControlDBCode.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQvtC0INGB0YLRgNC+0LrQuCDQsiDQodCj0JHQlA==");
			this.fieldControlDBCode.IsFieldReadOnly = false;
			this.fieldControlDBCode.Location = new System.Drawing.Point(20, 170);
			this.fieldControlDBCode.Name = "fieldControlDBCode";
			this.fieldControlDBCode.Row = null;
			this.fieldControlDBCode.Size = new System.Drawing.Size(450, 50);
			this.fieldControlDBCode.TabIndex = 0;
			this.fieldControlDBCode.Value = null;
			// 
			// fieldControlIsActive
			// 
			this.fieldControlIsActive.AllowNull = true;
			this.fieldControlIsActive.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JDQutGC0LjQstC90LDRjw==");
			this.fieldControlIsActive.IsFieldReadOnly = false;
			this.fieldControlIsActive.Location = new System.Drawing.Point(20, 220);
			this.fieldControlIsActive.Name = "fieldControlIsActive";
			this.fieldControlIsActive.Row = null;
			this.fieldControlIsActive.Size = new System.Drawing.Size(450, 50);
			this.fieldControlIsActive.TabIndex = 0;
			this.fieldControlIsActive.Value = null;
			// 
			// fieldControlExcelIndex
			// 
			this.fieldControlExcelIndex.AllowNull = true;
			this.fieldControlExcelIndex.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHRgtGA0L7QutCwINCyIEV4Y2Vs");
			this.fieldControlExcelIndex.IsFieldReadOnly = false;
			this.fieldControlExcelIndex.Location = new System.Drawing.Point(20, 270);
			this.fieldControlExcelIndex.Name = "fieldControlExcelIndex";
			this.fieldControlExcelIndex.Row = null;
			this.fieldControlExcelIndex.Size = new System.Drawing.Size(450, 50);
			this.fieldControlExcelIndex.TabIndex = 0;
			this.fieldControlExcelIndex.Value = null;
			// 
			// fieldControlRowType
			// 
			this.fieldControlRowType.AllowNull = true;
			this.fieldControlRowType.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KLQuNC/INGB0YLRgNC+0LrQuA==");
			this.fieldControlRowType.IsFieldReadOnly = false;
			this.fieldControlRowType.Location = new System.Drawing.Point(20, 320);
			this.fieldControlRowType.Name = "fieldControlRowType";
			this.fieldControlRowType.Row = null;
			this.fieldControlRowType.Size = new System.Drawing.Size(450, 50);
			this.fieldControlRowType.TabIndex = 0;
			this.fieldControlRowType.Value = null;
			// 
			// fieldControlControlCode
			// 
			this.fieldControlControlCode.AllowNull = true;
			this.fieldControlControlCode.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQvtC0INC60L7QvdGC0YDQvtC70LXQuQ==");
			this.fieldControlControlCode.IsFieldReadOnly = false;
			this.fieldControlControlCode.Location = new System.Drawing.Point(20, 370);
			this.fieldControlControlCode.Name = "fieldControlControlCode";
			this.fieldControlControlCode.Row = null;
			this.fieldControlControlCode.Size = new System.Drawing.Size(450, 50);
			this.fieldControlControlCode.TabIndex = 0;
			this.fieldControlControlCode.Value = null;
			// 
			// fieldControlControlCodeLocal
			// 
			this.fieldControlControlCodeLocal.AllowNull = true;
			this.fieldControlControlCodeLocal.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQvtC0INC60L7QvdGC0YDQvtC70LXQuSDRgNC10LPQuNC+0L3QsNC70YzQvdGL0Lk=");
			this.fieldControlControlCodeLocal.IsFieldReadOnly = false;
			this.fieldControlControlCodeLocal.Location = new System.Drawing.Point(20, 420);
			this.fieldControlControlCodeLocal.Name = "fieldControlControlCodeLocal";
			this.fieldControlControlCodeLocal.Row = null;
			this.fieldControlControlCodeLocal.Size = new System.Drawing.Size(450, 50);
			this.fieldControlControlCodeLocal.TabIndex = 0;
			this.fieldControlControlCodeLocal.Value = null;
			// 
			// LORRANIA_REPORT_TABLE_ROWRowControl_EDIT
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.PRIVONEXRowPanelMain);
			this.Name = "LORRANIA_REPORT_TABLE_ROWRowControl_EDIT";
			this.Size = new System.Drawing.Size(734, 320);
			this.Controls.SetChildIndex(this.PRIVONEXRowPanelMain, 0);
			this.PRIVONEXRowPanelMain.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion
	}
}
