namespace BELLERIA.GUI.Win.Journal.journal_viewPRIVONEX__GENERATED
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
            this.fieldControlName = new BELLERIA.GUI.Win.Fields.FieldControlString();
            this.fieldControlIsActive = new BELLERIA.GUI.Win.Fields.FieldControlEnum();
            this.fieldControlObjectTypeName = new BELLERIA.GUI.Win.Fields.FieldControlString();
            this.fieldControlSTDAccOwner = new BELLERIA.GUI.Win.Fields.FieldControlRow();
            this.fieldControlTheIntervalStyle = new BELLERIA.GUI.Win.Fields.FieldControlEnum();
            this.fieldControlDayOfWeek = new BELLERIA.GUI.Win.Fields.FieldControlEnum();
            this.fieldControlAutoCreate = new BELLERIA.GUI.Win.Fields.FieldControlEnum();
            this.fieldControlReportTypeRef = new BELLERIA.GUI.Win.Fields.FieldControlRow();
            this.fieldControlIsYearSummary = new BELLERIA.GUI.Win.Fields.FieldControlEnum();
            this.fieldControlIsAllowSubReports = new BELLERIA.GUI.Win.Fields.FieldControlEnum();
            this.fieldControlIsForceSubReports = new BELLERIA.GUI.Win.Fields.FieldControlEnum();
            this.fieldControlExcelPage = new BELLERIA.GUI.Win.Fields.FieldControlInt();
            this.fieldControlExcelCol = new BELLERIA.GUI.Win.Fields.FieldControlInt();
            this.fieldControlExcelRow = new BELLERIA.GUI.Win.Fields.FieldControlInt();
            this.fieldControlExcelPageYear = new BELLERIA.GUI.Win.Fields.FieldControlInt();
            this.fieldControlExcelColYear = new BELLERIA.GUI.Win.Fields.FieldControlInt();
            this.fieldControlExcelRowYear = new BELLERIA.GUI.Win.Fields.FieldControlInt();
            this.fieldControlExcelPageQarter = new BELLERIA.GUI.Win.Fields.FieldControlInt();
            this.fieldControlExcelColQarter = new BELLERIA.GUI.Win.Fields.FieldControlInt();
            this.fieldControlExcelRowQuarter = new BELLERIA.GUI.Win.Fields.FieldControlInt();
            this.fieldControlExcelPageMonth = new BELLERIA.GUI.Win.Fields.FieldControlInt();
            this.fieldControlExcelColMonth = new BELLERIA.GUI.Win.Fields.FieldControlInt();
            this.fieldControlExcelRowMonth = new BELLERIA.GUI.Win.Fields.FieldControlInt();
            this.fieldControlExcelPageDate = new BELLERIA.GUI.Win.Fields.FieldControlInt();
            this.fieldControlExcelColDate = new BELLERIA.GUI.Win.Fields.FieldControlInt();
            this.fieldControlExcelRowDate = new BELLERIA.GUI.Win.Fields.FieldControlInt();
            this.fieldControlIsCalculated = new BELLERIA.GUI.Win.Fields.FieldControlEnum();
            this.fieldControlDateProceedFrom = new BELLERIA.GUI.Win.Fields.FieldControlDateTime();
            this.fieldControlLastParsed = new BELLERIA.GUI.Win.Fields.FieldControlDateTime();
            this.fieldControlControlCode = new BELLERIA.GUI.Win.Fields.FieldControlString();
            this.panelFilter.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelFilter
            // 
            this.panelFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelFilter.Location = new System.Drawing.Point(0, 0);
            this.panelFilter.Name = "panelFilter";
            this.panelFilter.Size = new System.Drawing.Size(623, 372);
            this.panelFilter.TabIndex = 1;
            this.panelFilter.AutoScroll = true;
            this.panelFilter.Controls.Add(this.fieldControlName);
            this.panelFilter.Controls.Add(this.fieldControlIsActive);
            this.panelFilter.Controls.Add(this.fieldControlObjectTypeName);
            this.panelFilter.Controls.Add(this.fieldControlSTDAccOwner);
            this.panelFilter.Controls.Add(this.fieldControlTheIntervalStyle);
            this.panelFilter.Controls.Add(this.fieldControlDayOfWeek);
            this.panelFilter.Controls.Add(this.fieldControlAutoCreate);
            this.panelFilter.Controls.Add(this.fieldControlReportTypeRef);
            this.panelFilter.Controls.Add(this.fieldControlIsYearSummary);
            this.panelFilter.Controls.Add(this.fieldControlIsAllowSubReports);
            this.panelFilter.Controls.Add(this.fieldControlIsForceSubReports);
            this.panelFilter.Controls.Add(this.fieldControlExcelPage);
            this.panelFilter.Controls.Add(this.fieldControlExcelCol);
            this.panelFilter.Controls.Add(this.fieldControlExcelRow);
            this.panelFilter.Controls.Add(this.fieldControlExcelPageYear);
            this.panelFilter.Controls.Add(this.fieldControlExcelColYear);
            this.panelFilter.Controls.Add(this.fieldControlExcelRowYear);
            this.panelFilter.Controls.Add(this.fieldControlExcelPageQarter);
            this.panelFilter.Controls.Add(this.fieldControlExcelColQarter);
            this.panelFilter.Controls.Add(this.fieldControlExcelRowQuarter);
            this.panelFilter.Controls.Add(this.fieldControlExcelPageMonth);
            this.panelFilter.Controls.Add(this.fieldControlExcelColMonth);
            this.panelFilter.Controls.Add(this.fieldControlExcelRowMonth);
            this.panelFilter.Controls.Add(this.fieldControlExcelPageDate);
            this.panelFilter.Controls.Add(this.fieldControlExcelColDate);
            this.panelFilter.Controls.Add(this.fieldControlExcelRowDate);
            this.panelFilter.Controls.Add(this.fieldControlIsCalculated);
            this.panelFilter.Controls.Add(this.fieldControlDateProceedFrom);
            this.panelFilter.Controls.Add(this.fieldControlLastParsed);
            this.panelFilter.Controls.Add(this.fieldControlControlCode);
            this.panelFilter.Name = "panelFilter";
            // 
            // fieldControlName
            // 
            this.fieldControlName.AllowNull = true;
            this.fieldControlName.IsFieldReadOnly = false;
            this.fieldControlName.FilterMode = true;
            this.fieldControlName.Location = new System.Drawing.Point(20, 20);
            this.fieldControlName.Name = "fieldControlName";
            this.fieldControlName.Size = new System.Drawing.Size(220, 50);
            this.fieldControlName.TabIndex = 0;
            // 
            // fieldControlIsActive
            // 
            this.fieldControlIsActive.AllowNull = true;
            this.fieldControlIsActive.IsFieldReadOnly = false;
            this.fieldControlIsActive.FilterMode = true;
            this.fieldControlIsActive.Location = new System.Drawing.Point(20, 70);
            this.fieldControlIsActive.Name = "fieldControlIsActive";
            this.fieldControlIsActive.Size = new System.Drawing.Size(220, 50);
            this.fieldControlIsActive.TabIndex = 0;
            // 
            // fieldControlObjectTypeName
            // 
            this.fieldControlObjectTypeName.AllowNull = true;
            this.fieldControlObjectTypeName.IsFieldReadOnly = false;
            this.fieldControlObjectTypeName.FilterMode = true;
            this.fieldControlObjectTypeName.Location = new System.Drawing.Point(20, 120);
            this.fieldControlObjectTypeName.Name = "fieldControlObjectTypeName";
            this.fieldControlObjectTypeName.Size = new System.Drawing.Size(220, 50);
            this.fieldControlObjectTypeName.TabIndex = 0;
            // 
            // fieldControlSTDAccOwner
            // 
            this.fieldControlSTDAccOwner.AllowNull = true;
            this.fieldControlSTDAccOwner.IsFieldReadOnly = false;
            this.fieldControlSTDAccOwner.FilterMode = true;
            this.fieldControlSTDAccOwner.Location = new System.Drawing.Point(20, 170);
            this.fieldControlSTDAccOwner.Name = "fieldControlSTDAccOwner";
            this.fieldControlSTDAccOwner.Size = new System.Drawing.Size(220, 50);
            this.fieldControlSTDAccOwner.TabIndex = 0;
            // 
            // fieldControlTheIntervalStyle
            // 
            this.fieldControlTheIntervalStyle.AllowNull = true;
            this.fieldControlTheIntervalStyle.IsFieldReadOnly = false;
            this.fieldControlTheIntervalStyle.FilterMode = true;
            this.fieldControlTheIntervalStyle.Location = new System.Drawing.Point(20, 220);
            this.fieldControlTheIntervalStyle.Name = "fieldControlTheIntervalStyle";
            this.fieldControlTheIntervalStyle.Size = new System.Drawing.Size(220, 50);
            this.fieldControlTheIntervalStyle.TabIndex = 0;
            // 
            // fieldControlDayOfWeek
            // 
            this.fieldControlDayOfWeek.AllowNull = true;
            this.fieldControlDayOfWeek.IsFieldReadOnly = false;
            this.fieldControlDayOfWeek.FilterMode = true;
            this.fieldControlDayOfWeek.Location = new System.Drawing.Point(20, 270);
            this.fieldControlDayOfWeek.Name = "fieldControlDayOfWeek";
            this.fieldControlDayOfWeek.Size = new System.Drawing.Size(220, 50);
            this.fieldControlDayOfWeek.TabIndex = 0;
            // 
            // fieldControlAutoCreate
            // 
            this.fieldControlAutoCreate.AllowNull = true;
            this.fieldControlAutoCreate.IsFieldReadOnly = false;
            this.fieldControlAutoCreate.FilterMode = true;
            this.fieldControlAutoCreate.Location = new System.Drawing.Point(20, 320);
            this.fieldControlAutoCreate.Name = "fieldControlAutoCreate";
            this.fieldControlAutoCreate.Size = new System.Drawing.Size(220, 50);
            this.fieldControlAutoCreate.TabIndex = 0;
            // 
            // fieldControlReportTypeRef
            // 
            this.fieldControlReportTypeRef.AllowNull = true;
            this.fieldControlReportTypeRef.IsFieldReadOnly = false;
            this.fieldControlReportTypeRef.FilterMode = true;
            this.fieldControlReportTypeRef.Location = new System.Drawing.Point(20, 370);
            this.fieldControlReportTypeRef.Name = "fieldControlReportTypeRef";
            this.fieldControlReportTypeRef.Size = new System.Drawing.Size(220, 50);
            this.fieldControlReportTypeRef.TabIndex = 0;
            // 
            // fieldControlIsYearSummary
            // 
            this.fieldControlIsYearSummary.AllowNull = true;
            this.fieldControlIsYearSummary.IsFieldReadOnly = false;
            this.fieldControlIsYearSummary.FilterMode = true;
            this.fieldControlIsYearSummary.Location = new System.Drawing.Point(20, 420);
            this.fieldControlIsYearSummary.Name = "fieldControlIsYearSummary";
            this.fieldControlIsYearSummary.Size = new System.Drawing.Size(220, 50);
            this.fieldControlIsYearSummary.TabIndex = 0;
            // 
            // fieldControlIsAllowSubReports
            // 
            this.fieldControlIsAllowSubReports.AllowNull = true;
            this.fieldControlIsAllowSubReports.IsFieldReadOnly = false;
            this.fieldControlIsAllowSubReports.FilterMode = true;
            this.fieldControlIsAllowSubReports.Location = new System.Drawing.Point(20, 470);
            this.fieldControlIsAllowSubReports.Name = "fieldControlIsAllowSubReports";
            this.fieldControlIsAllowSubReports.Size = new System.Drawing.Size(220, 50);
            this.fieldControlIsAllowSubReports.TabIndex = 0;
            // 
            // fieldControlIsForceSubReports
            // 
            this.fieldControlIsForceSubReports.AllowNull = true;
            this.fieldControlIsForceSubReports.IsFieldReadOnly = false;
            this.fieldControlIsForceSubReports.FilterMode = true;
            this.fieldControlIsForceSubReports.Location = new System.Drawing.Point(20, 520);
            this.fieldControlIsForceSubReports.Name = "fieldControlIsForceSubReports";
            this.fieldControlIsForceSubReports.Size = new System.Drawing.Size(220, 50);
            this.fieldControlIsForceSubReports.TabIndex = 0;
            // 
            // fieldControlExcelPage
            // 
            this.fieldControlExcelPage.AllowNull = true;
            this.fieldControlExcelPage.IsFieldReadOnly = false;
            this.fieldControlExcelPage.FilterMode = true;
            this.fieldControlExcelPage.Location = new System.Drawing.Point(20, 570);
            this.fieldControlExcelPage.Name = "fieldControlExcelPage";
            this.fieldControlExcelPage.Size = new System.Drawing.Size(220, 50);
            this.fieldControlExcelPage.TabIndex = 0;
            // 
            // fieldControlExcelCol
            // 
            this.fieldControlExcelCol.AllowNull = true;
            this.fieldControlExcelCol.IsFieldReadOnly = false;
            this.fieldControlExcelCol.FilterMode = true;
            this.fieldControlExcelCol.Location = new System.Drawing.Point(20, 620);
            this.fieldControlExcelCol.Name = "fieldControlExcelCol";
            this.fieldControlExcelCol.Size = new System.Drawing.Size(220, 50);
            this.fieldControlExcelCol.TabIndex = 0;
            // 
            // fieldControlExcelRow
            // 
            this.fieldControlExcelRow.AllowNull = true;
            this.fieldControlExcelRow.IsFieldReadOnly = false;
            this.fieldControlExcelRow.FilterMode = true;
            this.fieldControlExcelRow.Location = new System.Drawing.Point(20, 670);
            this.fieldControlExcelRow.Name = "fieldControlExcelRow";
            this.fieldControlExcelRow.Size = new System.Drawing.Size(220, 50);
            this.fieldControlExcelRow.TabIndex = 0;
            // 
            // fieldControlExcelPageYear
            // 
            this.fieldControlExcelPageYear.AllowNull = true;
            this.fieldControlExcelPageYear.IsFieldReadOnly = false;
            this.fieldControlExcelPageYear.FilterMode = true;
            this.fieldControlExcelPageYear.Location = new System.Drawing.Point(20, 720);
            this.fieldControlExcelPageYear.Name = "fieldControlExcelPageYear";
            this.fieldControlExcelPageYear.Size = new System.Drawing.Size(220, 50);
            this.fieldControlExcelPageYear.TabIndex = 0;
            // 
            // fieldControlExcelColYear
            // 
            this.fieldControlExcelColYear.AllowNull = true;
            this.fieldControlExcelColYear.IsFieldReadOnly = false;
            this.fieldControlExcelColYear.FilterMode = true;
            this.fieldControlExcelColYear.Location = new System.Drawing.Point(20, 770);
            this.fieldControlExcelColYear.Name = "fieldControlExcelColYear";
            this.fieldControlExcelColYear.Size = new System.Drawing.Size(220, 50);
            this.fieldControlExcelColYear.TabIndex = 0;
            // 
            // fieldControlExcelRowYear
            // 
            this.fieldControlExcelRowYear.AllowNull = true;
            this.fieldControlExcelRowYear.IsFieldReadOnly = false;
            this.fieldControlExcelRowYear.FilterMode = true;
            this.fieldControlExcelRowYear.Location = new System.Drawing.Point(20, 820);
            this.fieldControlExcelRowYear.Name = "fieldControlExcelRowYear";
            this.fieldControlExcelRowYear.Size = new System.Drawing.Size(220, 50);
            this.fieldControlExcelRowYear.TabIndex = 0;
            // 
            // fieldControlExcelPageQarter
            // 
            this.fieldControlExcelPageQarter.AllowNull = true;
            this.fieldControlExcelPageQarter.IsFieldReadOnly = false;
            this.fieldControlExcelPageQarter.FilterMode = true;
            this.fieldControlExcelPageQarter.Location = new System.Drawing.Point(20, 870);
            this.fieldControlExcelPageQarter.Name = "fieldControlExcelPageQarter";
            this.fieldControlExcelPageQarter.Size = new System.Drawing.Size(220, 50);
            this.fieldControlExcelPageQarter.TabIndex = 0;
            // 
            // fieldControlExcelColQarter
            // 
            this.fieldControlExcelColQarter.AllowNull = true;
            this.fieldControlExcelColQarter.IsFieldReadOnly = false;
            this.fieldControlExcelColQarter.FilterMode = true;
            this.fieldControlExcelColQarter.Location = new System.Drawing.Point(20, 920);
            this.fieldControlExcelColQarter.Name = "fieldControlExcelColQarter";
            this.fieldControlExcelColQarter.Size = new System.Drawing.Size(220, 50);
            this.fieldControlExcelColQarter.TabIndex = 0;
            // 
            // fieldControlExcelRowQuarter
            // 
            this.fieldControlExcelRowQuarter.AllowNull = true;
            this.fieldControlExcelRowQuarter.IsFieldReadOnly = false;
            this.fieldControlExcelRowQuarter.FilterMode = true;
            this.fieldControlExcelRowQuarter.Location = new System.Drawing.Point(20, 970);
            this.fieldControlExcelRowQuarter.Name = "fieldControlExcelRowQuarter";
            this.fieldControlExcelRowQuarter.Size = new System.Drawing.Size(220, 50);
            this.fieldControlExcelRowQuarter.TabIndex = 0;
            // 
            // fieldControlExcelPageMonth
            // 
            this.fieldControlExcelPageMonth.AllowNull = true;
            this.fieldControlExcelPageMonth.IsFieldReadOnly = false;
            this.fieldControlExcelPageMonth.FilterMode = true;
            this.fieldControlExcelPageMonth.Location = new System.Drawing.Point(20, 1020);
            this.fieldControlExcelPageMonth.Name = "fieldControlExcelPageMonth";
            this.fieldControlExcelPageMonth.Size = new System.Drawing.Size(220, 50);
            this.fieldControlExcelPageMonth.TabIndex = 0;
            // 
            // fieldControlExcelColMonth
            // 
            this.fieldControlExcelColMonth.AllowNull = true;
            this.fieldControlExcelColMonth.IsFieldReadOnly = false;
            this.fieldControlExcelColMonth.FilterMode = true;
            this.fieldControlExcelColMonth.Location = new System.Drawing.Point(20, 1070);
            this.fieldControlExcelColMonth.Name = "fieldControlExcelColMonth";
            this.fieldControlExcelColMonth.Size = new System.Drawing.Size(220, 50);
            this.fieldControlExcelColMonth.TabIndex = 0;
            // 
            // fieldControlExcelRowMonth
            // 
            this.fieldControlExcelRowMonth.AllowNull = true;
            this.fieldControlExcelRowMonth.IsFieldReadOnly = false;
            this.fieldControlExcelRowMonth.FilterMode = true;
            this.fieldControlExcelRowMonth.Location = new System.Drawing.Point(20, 1120);
            this.fieldControlExcelRowMonth.Name = "fieldControlExcelRowMonth";
            this.fieldControlExcelRowMonth.Size = new System.Drawing.Size(220, 50);
            this.fieldControlExcelRowMonth.TabIndex = 0;
            // 
            // fieldControlExcelPageDate
            // 
            this.fieldControlExcelPageDate.AllowNull = true;
            this.fieldControlExcelPageDate.IsFieldReadOnly = false;
            this.fieldControlExcelPageDate.FilterMode = true;
            this.fieldControlExcelPageDate.Location = new System.Drawing.Point(20, 1170);
            this.fieldControlExcelPageDate.Name = "fieldControlExcelPageDate";
            this.fieldControlExcelPageDate.Size = new System.Drawing.Size(220, 50);
            this.fieldControlExcelPageDate.TabIndex = 0;
            // 
            // fieldControlExcelColDate
            // 
            this.fieldControlExcelColDate.AllowNull = true;
            this.fieldControlExcelColDate.IsFieldReadOnly = false;
            this.fieldControlExcelColDate.FilterMode = true;
            this.fieldControlExcelColDate.Location = new System.Drawing.Point(20, 1220);
            this.fieldControlExcelColDate.Name = "fieldControlExcelColDate";
            this.fieldControlExcelColDate.Size = new System.Drawing.Size(220, 50);
            this.fieldControlExcelColDate.TabIndex = 0;
            // 
            // fieldControlExcelRowDate
            // 
            this.fieldControlExcelRowDate.AllowNull = true;
            this.fieldControlExcelRowDate.IsFieldReadOnly = false;
            this.fieldControlExcelRowDate.FilterMode = true;
            this.fieldControlExcelRowDate.Location = new System.Drawing.Point(20, 1270);
            this.fieldControlExcelRowDate.Name = "fieldControlExcelRowDate";
            this.fieldControlExcelRowDate.Size = new System.Drawing.Size(220, 50);
            this.fieldControlExcelRowDate.TabIndex = 0;
            // 
            // fieldControlIsCalculated
            // 
            this.fieldControlIsCalculated.AllowNull = true;
            this.fieldControlIsCalculated.IsFieldReadOnly = false;
            this.fieldControlIsCalculated.FilterMode = true;
            this.fieldControlIsCalculated.Location = new System.Drawing.Point(20, 1320);
            this.fieldControlIsCalculated.Name = "fieldControlIsCalculated";
            this.fieldControlIsCalculated.Size = new System.Drawing.Size(220, 50);
            this.fieldControlIsCalculated.TabIndex = 0;
            // 
            // fieldControlDateProceedFrom
            // 
            this.fieldControlDateProceedFrom.AllowNull = true;
            this.fieldControlDateProceedFrom.IsFieldReadOnly = false;
            this.fieldControlDateProceedFrom.FilterMode = true;
            this.fieldControlDateProceedFrom.Location = new System.Drawing.Point(20, 1370);
            this.fieldControlDateProceedFrom.Name = "fieldControlDateProceedFrom";
            this.fieldControlDateProceedFrom.Size = new System.Drawing.Size(220, 50);
            this.fieldControlDateProceedFrom.TabIndex = 0;
            // 
            // fieldControlLastParsed
            // 
            this.fieldControlLastParsed.AllowNull = true;
            this.fieldControlLastParsed.IsFieldReadOnly = false;
            this.fieldControlLastParsed.FilterMode = true;
            this.fieldControlLastParsed.Location = new System.Drawing.Point(20, 1420);
            this.fieldControlLastParsed.Name = "fieldControlLastParsed";
            this.fieldControlLastParsed.Size = new System.Drawing.Size(220, 50);
            this.fieldControlLastParsed.TabIndex = 0;
            // 
            // fieldControlControlCode
            // 
            this.fieldControlControlCode.AllowNull = true;
            this.fieldControlControlCode.IsFieldReadOnly = false;
            this.fieldControlControlCode.FilterMode = true;
            this.fieldControlControlCode.Location = new System.Drawing.Point(20, 1470);
            this.fieldControlControlCode.Name = "fieldControlControlCode";
            this.fieldControlControlCode.Size = new System.Drawing.Size(220, 50);
            this.fieldControlControlCode.TabIndex = 0;
            // 
            // JournalFilterForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(623, 438);
            this.Controls.Add(this.panelFilter);
            this.Name = "JournalFilterForm";
            this.panelFilter.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
