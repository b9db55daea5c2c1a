namespace BELLERIA.GUI.Win.Journal.journal_viewRALDEVIK_INFO_SUMMARY
{
    partial class JournalFilterUserControl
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
			this.panelFilter = new System.Windows.Forms.Panel();
			this.fieldControlCreatedDT = new BELLERIA.GUI.Win.Fields.FieldControlDateTime();
			this.fieldControlCreatedBy = new BELLERIA.GUI.Win.Fields.FieldControlRow();
			this.fieldControlQUAVEVIA_Ref = new BELLERIA.GUI.Win.Fields.FieldControlDocument();
			this.fieldControlPrivoNexRef = new BELLERIA.GUI.Win.Fields.FieldControlDocument();
			this.fieldControlFinishedDT = new BELLERIA.GUI.Win.Fields.FieldControlDateTime();
			this.fieldControlYear = new BELLERIA.GUI.Win.Fields.FieldControlInterval();
			this.fieldControlQuarter = new BELLERIA.GUI.Win.Fields.FieldControlEnum();
			this.fieldControlMonth = new BELLERIA.GUI.Win.Fields.FieldControlEnum();
			this.fieldControlDateOn = new BELLERIA.GUI.Win.Fields.FieldControlDateTime();
			this.fieldControlIsYearSummary = new BELLERIA.GUI.Win.Fields.FieldControlEnum();
			this.fieldControlIsDelegated = new BELLERIA.GUI.Win.Fields.FieldControlEnum();
			this.fieldControlDelegateApproverDRAROLIO = new BELLERIA.GUI.Win.Fields.FieldControlDocument();
			this.fieldControlIsSummary = new BELLERIA.GUI.Win.Fields.FieldControlEnum();
			this.fieldControlReportTypeRef = new BELLERIA.GUI.Win.Fields.FieldControlRow();
			this.fieldControlIsCalculated = new BELLERIA.GUI.Win.Fields.FieldControlEnum();
			this.fieldControlApproverRef = new BELLERIA.GUI.Win.Fields.FieldControlRow();
			this.fieldControlIsSigned = new BELLERIA.GUI.Win.Fields.FieldControlEnum();
			this.fieldControlReportType = new BELLERIA.GUI.Win.Fields.FieldControlEnum();
			this.fieldControlTagComment = new BELLERIA.GUI.Win.Fields.FieldControlString();
			this.fieldControlIsSubSummary = new BELLERIA.GUI.Win.Fields.FieldControlEnum();
			this.fieldControlWeekNumber = new BELLERIA.GUI.Win.Fields.FieldControlInt();
			this.panelFilter.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelFilter
			// 
			this.panelFilter.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelFilter.Location = new System.Drawing.Point(0, 0);
			this.panelFilter.Name = "panelFilter";
			this.panelFilter.Size = new System.Drawing.Size(623, 372);
			this.panelFilter.TabIndex = 1;
			// 
			// panelFilter.AutoScroll
			// 
			this.panelFilter.AutoScroll = true;
			this.panelFilter.Controls.Add(this.fieldControlCreatedDT);
			this.panelFilter.Controls.Add(this.fieldControlCreatedBy);
			this.panelFilter.Controls.Add(this.fieldControlQUAVEVIA_Ref);
			this.panelFilter.Controls.Add(this.fieldControlPrivoNexRef);
			this.panelFilter.Controls.Add(this.fieldControlFinishedDT);
			this.panelFilter.Controls.Add(this.fieldControlYear);
			this.panelFilter.Controls.Add(this.fieldControlQuarter);
			this.panelFilter.Controls.Add(this.fieldControlMonth);
			this.panelFilter.Controls.Add(this.fieldControlDateOn);
			this.panelFilter.Controls.Add(this.fieldControlIsYearSummary);
			this.panelFilter.Controls.Add(this.fieldControlIsDelegated);
			this.panelFilter.Controls.Add(this.fieldControlDelegateApproverDRAROLIO);
			this.panelFilter.Controls.Add(this.fieldControlIsSummary);
			this.panelFilter.Controls.Add(this.fieldControlReportTypeRef);
			this.panelFilter.Controls.Add(this.fieldControlIsCalculated);
			this.panelFilter.Controls.Add(this.fieldControlApproverRef);
			this.panelFilter.Controls.Add(this.fieldControlIsSigned);
			this.panelFilter.Controls.Add(this.fieldControlReportType);
			this.panelFilter.Controls.Add(this.fieldControlTagComment);
			this.panelFilter.Controls.Add(this.fieldControlIsSubSummary);
			this.panelFilter.Controls.Add(this.fieldControlWeekNumber);
			this.panelFilter.Name = "panelFilter";
			//
			// fieldControlCreatedDT
			//
			this.fieldControlCreatedDT.AllowNull = true;
			this.fieldControlCreatedDT.IsFieldReadOnly = false;
			this.fieldControlCreatedDT.FilterMode = true;
			this.fieldControlCreatedDT.Location = new System.Drawing.Point(20, 20);
			this.fieldControlCreatedDT.Name = "fieldControlCreatedDT";
			this.fieldControlCreatedDT.Size = new System.Drawing.Size(220, 50);
			this.fieldControlCreatedDT.TabIndex = 0;
			//
			// fieldControlCreatedBy
			//
			this.fieldControlCreatedBy.AllowNull = true;
			this.fieldControlCreatedBy.IsFieldReadOnly = false;
			this.fieldControlCreatedBy.FilterMode = true;
			this.fieldControlCreatedBy.Location = new System.Drawing.Point(20, 70);
			this.fieldControlCreatedBy.Name = "fieldControlCreatedBy";
			this.fieldControlCreatedBy.Size = new System.Drawing.Size(220, 50);
			this.fieldControlCreatedBy.TabIndex = 0;
			//
			// fieldControlQUAVEVIA_Ref
			//
			this.fieldControlQUAVEVIA_Ref.AllowNull = true;
			this.fieldControlQUAVEVIA_Ref.IsFieldReadOnly = false;
			this.fieldControlQUAVEVIA_Ref.FilterMode = true;
			this.fieldControlQUAVEVIA_Ref.Location = new System.Drawing.Point(20, 120);
			this.fieldControlQUAVEVIA_Ref.Name = "fieldControlQUAVEVIA_Ref";
			this.fieldControlQUAVEVIA_Ref.Size = new System.Drawing.Size(220, 50);
			this.fieldControlQUAVEVIA_Ref.TabIndex = 0;
			//
			// fieldControlPrivoNexRef
			//
			this.fieldControlPrivoNexRef.AllowNull = true;
			this.fieldControlPrivoNexRef.IsFieldReadOnly = false;
			this.fieldControlPrivoNexRef.FilterMode = true;
			this.fieldControlPrivoNexRef.Location = new System.Drawing.Point(20, 170);
			this.fieldControlPrivoNexRef.Name = "fieldControlPrivoNexRef";
			this.fieldControlPrivoNexRef.Size = new System.Drawing.Size(220, 50);
			this.fieldControlPrivoNexRef.TabIndex = 0;
			//
			// fieldControlFinishedDT
			//
			this.fieldControlFinishedDT.AllowNull = true;
			this.fieldControlFinishedDT.IsFieldReadOnly = false;
			this.fieldControlFinishedDT.FilterMode = true;
			this.fieldControlFinishedDT.Location = new System.Drawing.Point(20, 220);
			this.fieldControlFinishedDT.Name = "fieldControlFinishedDT";
			this.fieldControlFinishedDT.Size = new System.Drawing.Size(220, 50);
			this.fieldControlFinishedDT.TabIndex = 0;
			//
			// fieldControlYear
			//
			this.fieldControlYear.AllowNull = true;
			this.fieldControlYear.IsFieldReadOnly = false;
			this.fieldControlYear.FilterMode = true;
			this.fieldControlYear.Location = new System.Drawing.Point(20, 270);
			this.fieldControlYear.Name = "fieldControlYear";
			this.fieldControlYear.Size = new System.Drawing.Size(220, 50);
			this.fieldControlYear.TabIndex = 0;
			//
			// fieldControlQuarter
			//
			this.fieldControlQuarter.AllowNull = true;
			this.fieldControlQuarter.IsFieldReadOnly = false;
			this.fieldControlQuarter.FilterMode = true;
			this.fieldControlQuarter.Location = new System.Drawing.Point(20, 320);
			this.fieldControlQuarter.Name = "fieldControlQuarter";
			this.fieldControlQuarter.Size = new System.Drawing.Size(220, 50);
			this.fieldControlQuarter.TabIndex = 0;
			//
			// fieldControlMonth
			//
			this.fieldControlMonth.AllowNull = true;
			this.fieldControlMonth.IsFieldReadOnly = false;
			this.fieldControlMonth.FilterMode = true;
			this.fieldControlMonth.Location = new System.Drawing.Point(20, 370);
			this.fieldControlMonth.Name = "fieldControlMonth";
			this.fieldControlMonth.Size = new System.Drawing.Size(220, 50);
			this.fieldControlMonth.TabIndex = 0;
			//
			// fieldControlDateOn
			//
			this.fieldControlDateOn.AllowNull = true;
			this.fieldControlDateOn.IsFieldReadOnly = false;
			this.fieldControlDateOn.FilterMode = true;
			this.fieldControlDateOn.Location = new System.Drawing.Point(20, 420);
			this.fieldControlDateOn.Name = "fieldControlDateOn";
			this.fieldControlDateOn.Size = new System.Drawing.Size(220, 50);
			this.fieldControlDateOn.TabIndex = 0;
			//
			// fieldControlIsYearSummary
			//
			this.fieldControlIsYearSummary.AllowNull = true;
			this.fieldControlIsYearSummary.IsFieldReadOnly = false;
			this.fieldControlIsYearSummary.FilterMode = true;
			this.fieldControlIsYearSummary.Location = new System.Drawing.Point(20, 470);
			this.fieldControlIsYearSummary.Name = "fieldControlIsYearSummary";
			this.fieldControlIsYearSummary.Size = new System.Drawing.Size(220, 50);
			this.fieldControlIsYearSummary.TabIndex = 0;
			//
			// fieldControlIsDelegated
			//
			this.fieldControlIsDelegated.AllowNull = true;
			this.fieldControlIsDelegated.IsFieldReadOnly = false;
			this.fieldControlIsDelegated.FilterMode = true;
			this.fieldControlIsDelegated.Location = new System.Drawing.Point(20, 520);
			this.fieldControlIsDelegated.Name = "fieldControlIsDelegated";
			this.fieldControlIsDelegated.Size = new System.Drawing.Size(220, 50);
			this.fieldControlIsDelegated.TabIndex = 0;
			//
			// fieldControlDelegateApproverDRAROLIO
			//
			this.fieldControlDelegateApproverDRAROLIO.AllowNull = true;
			this.fieldControlDelegateApproverDRAROLIO.IsFieldReadOnly = false;
			this.fieldControlDelegateApproverDRAROLIO.FilterMode = true;
			this.fieldControlDelegateApproverDRAROLIO.Location = new System.Drawing.Point(20, 570);
			this.fieldControlDelegateApproverDRAROLIO.Name = "fieldControlDelegateApproverDRAROLIO";
			this.fieldControlDelegateApproverDRAROLIO.Size = new System.Drawing.Size(220, 50);
			this.fieldControlDelegateApproverDRAROLIO.TabIndex = 0;
			//
			// fieldControlIsSummary
			//
			this.fieldControlIsSummary.AllowNull = true;
			this.fieldControlIsSummary.IsFieldReadOnly = false;
			this.fieldControlIsSummary.FilterMode = true;
			this.fieldControlIsSummary.Location = new System.Drawing.Point(20, 620);
			this.fieldControlIsSummary.Name = "fieldControlIsSummary";
			this.fieldControlIsSummary.Size = new System.Drawing.Size(220, 50);
			this.fieldControlIsSummary.TabIndex = 0;
			//
			// fieldControlReportTypeRef
			//
			this.fieldControlReportTypeRef.AllowNull = true;
			this.fieldControlReportTypeRef.IsFieldReadOnly = false;
			this.fieldControlReportTypeRef.FilterMode = true;
			this.fieldControlReportTypeRef.Location = new System.Drawing.Point(20, 670);
			this.fieldControlReportTypeRef.Name = "fieldControlReportTypeRef";
			this.fieldControlReportTypeRef.Size = new System.Drawing.Size(220, 50);
			this.fieldControlReportTypeRef.TabIndex = 0;
			//
			// fieldControlIsCalculated
			//
			this.fieldControlIsCalculated.AllowNull = true;
			this.fieldControlIsCalculated.IsFieldReadOnly = false;
			this.fieldControlIsCalculated.FilterMode = true;
			this.fieldControlIsCalculated.Location = new System.Drawing.Point(20, 720);
			this.fieldControlIsCalculated.Name = "fieldControlIsCalculated";
			this.fieldControlIsCalculated.Size = new System.Drawing.Size(220, 50);
			this.fieldControlIsCalculated.TabIndex = 0;
			//
			// fieldControlApproverRef
			//
			this.fieldControlApproverRef.AllowNull = true;
			this.fieldControlApproverRef.IsFieldReadOnly = false;
			this.fieldControlApproverRef.FilterMode = true;
			this.fieldControlApproverRef.Location = new System.Drawing.Point(20, 770);
			this.fieldControlApproverRef.Name = "fieldControlApproverRef";
			this.fieldControlApproverRef.Size = new System.Drawing.Size(220, 50);
			this.fieldControlApproverRef.TabIndex = 0;
			//
			// fieldControlIsSigned
			//
			this.fieldControlIsSigned.AllowNull = true;
			this.fieldControlIsSigned.IsFieldReadOnly = false;
			this.fieldControlIsSigned.FilterMode = true;
			this.fieldControlIsSigned.Location = new System.Drawing.Point(20, 820);
			this.fieldControlIsSigned.Name = "fieldControlIsSigned";
			this.fieldControlIsSigned.Size = new System.Drawing.Size(220, 50);
			this.fieldControlIsSigned.TabIndex = 0;
			//
			// fieldControlReportType
			//
			this.fieldControlReportType.AllowNull = true;
			this.fieldControlReportType.IsFieldReadOnly = false;
			this.fieldControlReportType.FilterMode = true;
			this.fieldControlReportType.Location = new System.Drawing.Point(20, 870);
			this.fieldControlReportType.Name = "fieldControlReportType";
			this.fieldControlReportType.Size = new System.Drawing.Size(220, 50);
			this.fieldControlReportType.TabIndex = 0;
			//
			// fieldControlTagComment
			//
			this.fieldControlTagComment.AllowNull = true;
			this.fieldControlTagComment.IsFieldReadOnly = false;
			this.fieldControlTagComment.FilterMode = true;
			this.fieldControlTagComment.Location = new System.Drawing.Point(20, 920);
			this.fieldControlTagComment.Name = "fieldControlTagComment";
			this.fieldControlTagComment.Size = new System.Drawing.Size(220, 50);
			this.fieldControlTagComment.TabIndex = 0;
			//
			// fieldControlIsSubSummary
			//
			this.fieldControlIsSubSummary.AllowNull = true;
			this.fieldControlIsSubSummary.IsFieldReadOnly = false;
			this.fieldControlIsSubSummary.FilterMode = true;
			this.fieldControlIsSubSummary.Location = new System.Drawing.Point(20, 970);
			this.fieldControlIsSubSummary.Name = "fieldControlIsSubSummary";
			this.fieldControlIsSubSummary.Size = new System.Drawing.Size(220, 50);
			this.fieldControlIsSubSummary.TabIndex = 0;
			//
			// fieldControlWeekNumber
			//
			this.fieldControlWeekNumber.AllowNull = true;
			this.fieldControlWeekNumber.IsFieldReadOnly = false;
			this.fieldControlWeekNumber.FilterMode = true;
			this.fieldControlWeekNumber.Location = new System.Drawing.Point(20, 1020);
			this.fieldControlWeekNumber.Name = "fieldControlWeekNumber";
			this.fieldControlWeekNumber.Size = new System.Drawing.Size(220, 50);
			this.fieldControlWeekNumber.TabIndex = 0;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(623, 438);
			this.Controls.Add(this.panelFilter);
			this.Name = "JournalFilterForm";
			this.panelFilter.ResumeLayout(false);
			this.ResumeLayout(false);
        }

        #endregion

		private System.Windows.Forms.Panel panelFilter;
		public BELLERIA.GUI.Win.Fields.FieldControlDateTime fieldControlCreatedDT;
		public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlCreatedBy;
		public BELLERIA.GUI.Win.Fields.FieldControlDocument fieldControlQUAVEVIA_Ref;
		public BELLERIA.GUI.Win.Fields.FieldControlDocument fieldControlPrivoNexRef;
		public BELLERIA.GUI.Win.Fields.FieldControlDateTime fieldControlFinishedDT;
		public BELLERIA.GUI.Win.Fields.FieldControlInterval fieldControlYear;
		public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlQuarter;
		public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlMonth;
		public BELLERIA.GUI.Win.Fields.FieldControlDateTime fieldControlDateOn;
		public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlIsYearSummary;
		public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlIsDelegated;
		public BELLERIA.GUI.Win.Fields.FieldControlDocument fieldControlDelegateApproverDRAROLIO;
		public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlIsSummary;
		public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlReportTypeRef;
		public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlIsCalculated;
		public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlApproverRef;
		public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlIsSigned;
		public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlReportType;
		public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlTagComment;
		public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlIsSubSummary;
		public BELLERIA.GUI.Win.Fields.FieldControlInt fieldControlWeekNumber;
    }
}
