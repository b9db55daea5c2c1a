namespace BELLERIA.GUI.Win.Objects.PRIVONEX
{
    partial class PRIVONEXRowControl
    {
        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.PRIVONEXRowPanelMain = new System.Windows.Forms.Panel();
            fieldControlName = new Fields.FieldControlString(this.GUIObjectManager);
            fieldControlNote = new Fields.FieldControlMemo(this.GUIObjectManager);
            fieldControlIsActive = new Fields.FieldControlEnum(this.GUIObjectManager);
            fieldControlObjectTypeName = new Fields.FieldControlString(this.GUIObjectManager);
            fieldControlSTDAccOwner = new Fields.FieldControlRow(this.GUIObjectManager);
            fieldControlTheIntervalStyle = new Fields.FieldControlEnum(this.GUIObjectManager);
            fieldControlDayOfWeek = new Fields.FieldControlEnum(this.GUIObjectManager);
            fieldControlAutoCreate = new Fields.FieldControlEnum(this.GUIObjectManager);
            fieldControlReportTypeRef = new Fields.FieldControlRow(this.GUIObjectManager);
            fieldControlIsYearSummary = new Fields.FieldControlEnum(this.GUIObjectManager);
            fieldControlIsAllowSubReports = new Fields.FieldControlEnum(this.GUIObjectManager);
            fieldControlIsForceSubReports = new Fields.FieldControlEnum(this.GUIObjectManager);
            fieldControlExcelPage = new Fields.FieldControlInt(this.GUIObjectManager);
            fieldControlExcelCol = new Fields.FieldControlInt(this.GUIObjectManager);
            fieldControlExcelRow = new Fields.FieldControlInt(this.GUIObjectManager);
            fieldControlExcelFile = new Fields.FieldControlFile(this.GUIObjectManager);
            fieldControlExcelPageYear = new Fields.FieldControlInt(this.GUIObjectManager);
            fieldControlExcelColYear = new Fields.FieldControlInt(this.GUIObjectManager);
            fieldControlExcelRowYear = new Fields.FieldControlInt(this.GUIObjectManager);
            fieldControlExcelPageQarter = new Fields.FieldControlInt(this.GUIObjectManager);
            fieldControlExcelColQarter = new Fields.FieldControlInt(this.GUIObjectManager);
            fieldControlExcelRowQuarter = new Fields.FieldControlInt(this.GUIObjectManager);
            fieldControlExcelPageMonth = new Fields.FieldControlInt(this.GUIObjectManager);
            fieldControlExcelColMonth = new Fields.FieldControlInt(this.GUIObjectManager);
            fieldControlExcelRowMonth = new Fields.FieldControlInt(this.GUIObjectManager);
            fieldControlExcelPageDate = new Fields.FieldControlInt(this.GUIObjectManager);
            fieldControlExcelColDate = new Fields.FieldControlInt(this.GUIObjectManager);
            fieldControlExcelRowDate = new Fields.FieldControlInt(this.GUIObjectManager);
            fieldControlIsCalculated = new Fields.FieldControlEnum(this.GUIObjectManager);
            fieldControlDateProceedFrom = new Fields.FieldControlDateTime(this.GUIObjectManager);
            fieldControlLastParsed = new Fields.FieldControlDateTime(this.GUIObjectManager);
            fieldControlControlCode = new Fields.FieldControlString(this.GUIObjectManager);
            fieldControlActiveFrom = new Fields.FieldControlDateTime(this.GUIObjectManager);
            fieldControlActiveTo = new Fields.FieldControlDateTime(this.GUIObjectManager);
            fieldControlPreviouseStatReport = new Fields.FieldControlDocument(this.GUIObjectManager);
            fieldControlNextStatReport = new Fields.FieldControlDocument(this.GUIObjectManager);
            this.PRIVONEXRowPanelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // PRIVONEXRowPanelMain
            // 
            this.PRIVONEXRowPanelMain.AutoScroll = true;
            this.PRIVONEXRowPanelMain.Controls.Add(fieldControlName);
            this.PRIVONEXRowPanelMain.Controls.Add(fieldControlNote);
            this.PRIVONEXRowPanelMain.Controls.Add(fieldControlIsActive);
            this.PRIVONEXRowPanelMain.Controls.Add(fieldControlObjectTypeName);
            this.PRIVONEXRowPanelMain.Controls.Add(fieldControlSTDAccOwner);
            this.PRIVONEXRowPanelMain.Controls.Add(fieldControlTheIntervalStyle);
            this.PRIVONEXRowPanelMain.Controls.Add(fieldControlDayOfWeek);
            this.PRIVONEXRowPanelMain.Controls.Add(fieldControlAutoCreate);
            this.PRIVONEXRowPanelMain.Controls.Add(fieldControlReportTypeRef);
            this.PRIVONEXRowPanelMain.Controls.Add(fieldControlIsYearSummary);
            this.PRIVONEXRowPanelMain.Controls.Add(fieldControlIsAllowSubReports);
            this.PRIVONEXRowPanelMain.Controls.Add(fieldControlIsForceSubReports);
            this.PRIVONEXRowPanelMain.Controls.Add(fieldControlExcelPage);
            this.PRIVONEXRowPanelMain.Controls.Add(fieldControlExcelCol);
            this.PRIVONEXRowPanelMain.Controls.Add(fieldControlExcelRow);
            this.PRIVONEXRowPanelMain.Controls.Add(fieldControlExcelFile);
            this.PRIVONEXRowPanelMain.Controls.Add(fieldControlExcelPageYear);
            this.PRIVONEXRowPanelMain.Controls.Add(fieldControlExcelColYear);
            this.PRIVONEXRowPanelMain.Controls.Add(fieldControlExcelRowYear);
            this.PRIVONEXRowPanelMain.Controls.Add(fieldControlExcelPageQarter);
            this.PRIVONEXRowPanelMain.Controls.Add(fieldControlExcelColQarter);
            this.PRIVONEXRowPanelMain.Controls.Add(fieldControlExcelRowQuarter);
            this.PRIVONEXRowPanelMain.Controls.Add(fieldControlExcelPageMonth);
            this.PRIVONEXRowPanelMain.Controls.Add(fieldControlExcelColMonth);
            this.PRIVONEXRowPanelMain.Controls.Add(fieldControlExcelRowMonth);
            this.PRIVONEXRowPanelMain.Controls.Add(fieldControlExcelPageDate);
            this.PRIVONEXRowPanelMain.Controls.Add(fieldControlExcelColDate);
            this.PRIVONEXRowPanelMain.Controls.Add(fieldControlExcelRowDate);
            this.PRIVONEXRowPanelMain.Controls.Add(fieldControlIsCalculated);
            this.PRIVONEXRowPanelMain.Controls.Add(fieldControlDateProceedFrom);
            this.PRIVONEXRowPanelMain.Controls.Add(fieldControlLastParsed);
            this.PRIVONEXRowPanelMain.Controls.Add(fieldControlControlCode);
            this.PRIVONEXRowPanelMain.Controls.Add(fieldControlActiveFrom);
            this.PRIVONEXRowPanelMain.Controls.Add(fieldControlActiveTo);
            this.PRIVONEXRowPanelMain.Controls.Add(fieldControlPreviouseStatReport);
            this.PRIVONEXRowPanelMain.Controls.Add(fieldControlNextStatReport);
            this.PRIVONEXRowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PRIVONEXRowPanelMain.Location = new System.Drawing.Point(0, 0);
            this.PRIVONEXRowPanelMain.Name = "PRIVONEXRowPanelMain";
            this.PRIVONEXRowPanelMain.Size = new System.Drawing.Size(734, 320);
            this.PRIVONEXRowPanelMain.TabIndex = 0;
            this.PRIVONEXRowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
            // 
            // fieldControlName
            // 
            fieldControlName.AllowNull = true;
            fieldControlName.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J3QsNC40LzQtdC90L7QstCw0L3QuNC1");
            fieldControlName.IsFieldReadOnly = false;
            fieldControlName.Location = new System.Drawing.Point(20, 20);
            fieldControlName.Name = "fieldControlName";
            fieldControlName.Row = null;
            fieldControlName.Size = new System.Drawing.Size(450, 50);
            fieldControlName.TabIndex = 1;
            fieldControlName.Value = null;
            // 
            // fieldControlNote
            // 
            fieldControlNote.AllowNull = true;
            fieldControlNote.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KDQsNGB0YjQuNGA0LXQvdC90L7QtSDQvtC/0LjRgdCw0L3QuNC1");
            fieldControlNote.IsFieldReadOnly = false;
            fieldControlNote.Location = new System.Drawing.Point(20, 70);
            fieldControlNote.Name = "fieldControlNote";
            fieldControlNote.Row = null;
            fieldControlNote.Size = new System.Drawing.Size(450, 50);
            fieldControlNote.TabIndex = 1;
            fieldControlNote.Value = null;
            // 
            // fieldControlIsActive
            // 
            fieldControlIsActive.AllowNull = true;
            fieldControlIsActive.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JDQutGC0LjQstC90YvQuQ==");
            fieldControlIsActive.IsFieldReadOnly = false;
            fieldControlIsActive.Location = new System.Drawing.Point(20, 120);
            fieldControlIsActive.Name = "fieldControlIsActive";
            fieldControlIsActive.Row = null;
            fieldControlIsActive.Size = new System.Drawing.Size(450, 50);
            fieldControlIsActive.TabIndex = 1;
            fieldControlIsActive.Value = null;
            // 
            // fieldControlObjectTypeName
            // 
            fieldControlObjectTypeName.AllowNull = true;
            fieldControlObjectTypeName.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KLQuNC/INC+0LHRitC10LrRgtCwINCyINCR0JQ=");
            fieldControlObjectTypeName.IsFieldReadOnly = false;
            fieldControlObjectTypeName.Location = new System.Drawing.Point(20, 170);
            fieldControlObjectTypeName.Name = "fieldControlObjectTypeName";
            fieldControlObjectTypeName.Row = null;
            fieldControlObjectTypeName.Size = new System.Drawing.Size(450, 50);
            fieldControlObjectTypeName.TabIndex = 1;
            fieldControlObjectTypeName.Value = null;
            // 
            // fieldControlSTDAccOwner
            // 
            fieldControlSTDAccOwner.AllowNull = true;
            fieldControlSTDAccOwner.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J7RgtCy0LXRgtGB0YLQstC10L3QvdGL0Lkg0YHQvtGC0YDRg9C00L3QuNC6");
            fieldControlSTDAccOwner.IsFieldReadOnly = false;
            fieldControlSTDAccOwner.Location = new System.Drawing.Point(20, 220);
            fieldControlSTDAccOwner.Name = "fieldControlSTDAccOwner";
            fieldControlSTDAccOwner.Row = null;
            fieldControlSTDAccOwner.Size = new System.Drawing.Size(450, 50);
            fieldControlSTDAccOwner.TabIndex = 1;
            fieldControlSTDAccOwner.Value = null;
            // 
            // fieldControlTheIntervalStyle
            // 
            fieldControlTheIntervalStyle.AllowNull = true;
            fieldControlTheIntervalStyle.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JjQvdGC0LXRgNCy0LDQuyDQvtGC0YfRkdGC0L3QvtGB0YLQuA==");
            fieldControlTheIntervalStyle.IsFieldReadOnly = false;
            fieldControlTheIntervalStyle.Location = new System.Drawing.Point(20, 270);
            fieldControlTheIntervalStyle.Name = "fieldControlTheIntervalStyle";
            fieldControlTheIntervalStyle.Row = null;
            fieldControlTheIntervalStyle.Size = new System.Drawing.Size(450, 50);
            fieldControlTheIntervalStyle.TabIndex = 1;
            fieldControlTheIntervalStyle.Value = null;
            // 
            // fieldControlDayOfWeek
            // 
            fieldControlDayOfWeek.AllowNull = true;
            fieldControlDayOfWeek.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JTQtdC90Ywg0L3QtdC00LXQu9C4");
            fieldControlDayOfWeek.IsFieldReadOnly = false;
            fieldControlDayOfWeek.Location = new System.Drawing.Point(20, 320);
            fieldControlDayOfWeek.Name = "fieldControlDayOfWeek";
            fieldControlDayOfWeek.Row = null;
            fieldControlDayOfWeek.Size = new System.Drawing.Size(450, 50);
            fieldControlDayOfWeek.TabIndex = 1;
            fieldControlDayOfWeek.Value = null;
            // 
            // fieldControlAutoCreate
            // 
            fieldControlAutoCreate.AllowNull = true;
            fieldControlAutoCreate.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHQvtC30LTQsNCy0LDRgtGMINCw0LLRgtC+0LzQsNGC0LjRh9C10YHQutC4");
            fieldControlAutoCreate.IsFieldReadOnly = false;
            fieldControlAutoCreate.Location = new System.Drawing.Point(20, 370);
            fieldControlAutoCreate.Name = "fieldControlAutoCreate";
            fieldControlAutoCreate.Row = null;
            fieldControlAutoCreate.Size = new System.Drawing.Size(450, 50);
            fieldControlAutoCreate.TabIndex = 1;
            fieldControlAutoCreate.Value = null;
            // 
            // fieldControlReportTypeRef
            // 
            fieldControlReportTypeRef.AllowNull = true;
            fieldControlReportTypeRef.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KLQuNC/INC+0YLRh9GR0YLQsA==");
            fieldControlReportTypeRef.IsFieldReadOnly = false;
            fieldControlReportTypeRef.Location = new System.Drawing.Point(20, 420);
            fieldControlReportTypeRef.Name = "fieldControlReportTypeRef";
            fieldControlReportTypeRef.Row = null;
            fieldControlReportTypeRef.Size = new System.Drawing.Size(450, 50);
            fieldControlReportTypeRef.TabIndex = 1;
            fieldControlReportTypeRef.Value = null;
            // 
            // fieldControlIsYearSummary
            // 
            fieldControlIsYearSummary.AllowNull = true;
            fieldControlIsYearSummary.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JTQvtC/0L7Qu9C90LjRgtC10LvRjNC90YvQuSDQs9C+0LTQvtCy0L7QuSDQvtGC0YfRkdGC");
            fieldControlIsYearSummary.IsFieldReadOnly = false;
            fieldControlIsYearSummary.Location = new System.Drawing.Point(20, 470);
            fieldControlIsYearSummary.Name = "fieldControlIsYearSummary";
            fieldControlIsYearSummary.Row = null;
            fieldControlIsYearSummary.Size = new System.Drawing.Size(450, 50);
            fieldControlIsYearSummary.TabIndex = 1;
            fieldControlIsYearSummary.Value = null;
            // 
            // fieldControlIsAllowSubReports
            // 
            fieldControlIsAllowSubReports.AllowNull = true;
            fieldControlIsAllowSubReports.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KDQsNC30YDQtdGI0LjRgtGMINC/0L7QtNCy0LXQtNC+0LzRgdGC0LLQtdC90L3QvtC1INGD0YLQstC10YDQttC00LXQvdC40LU=");
            fieldControlIsAllowSubReports.IsFieldReadOnly = false;
            fieldControlIsAllowSubReports.Location = new System.Drawing.Point(490, 20);
            fieldControlIsAllowSubReports.Name = "fieldControlIsAllowSubReports";
            fieldControlIsAllowSubReports.Row = null;
            fieldControlIsAllowSubReports.Size = new System.Drawing.Size(450, 50);
            fieldControlIsAllowSubReports.TabIndex = 1;
            fieldControlIsAllowSubReports.Value = null;
            // 
            // fieldControlIsForceSubReports
            // 
            fieldControlIsForceSubReports.AllowNull = true;
            fieldControlIsForceSubReports.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/RgNC40L3Rg9C00LjRgtC10LvRjNC90L7QtSDRgdC+0LfQtNCw0L3QuNC1INC/0L7QtNCy0LXQtNC+0LzRgdGC0LLQtdC90L3Ri9GFINC+0YLRh9GR0YLQvtCy");
            fieldControlIsForceSubReports.IsFieldReadOnly = false;
            fieldControlIsForceSubReports.Location = new System.Drawing.Point(490, 70);
            fieldControlIsForceSubReports.Name = "fieldControlIsForceSubReports";
            fieldControlIsForceSubReports.Row = null;
            fieldControlIsForceSubReports.Size = new System.Drawing.Size(450, 50);
            fieldControlIsForceSubReports.TabIndex = 1;
            fieldControlIsForceSubReports.Value = null;
            // 
            // fieldControlExcelPage
            // 
            fieldControlExcelPage.AllowNull = true;
            fieldControlExcelPage.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("RXhjZWwg0YHRgtGA0LDQvdC40YbQsCAo0J7RgNCz0LDQvdC40LfQsNGG0LjRjyk=");
            fieldControlExcelPage.IsFieldReadOnly = false;
            fieldControlExcelPage.Location = new System.Drawing.Point(490, 120);
            fieldControlExcelPage.Name = "fieldControlExcelPage";
            fieldControlExcelPage.Row = null;
            fieldControlExcelPage.Size = new System.Drawing.Size(450, 50);
            fieldControlExcelPage.TabIndex = 1;
            fieldControlExcelPage.Value = null;
            // 
            // fieldControlExcelCol
            // 
            fieldControlExcelCol.AllowNull = true;
            fieldControlExcelCol.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("RXhjZWwg0LrQvtC70L7QvdC60LAgKNCe0YDQs9Cw0L3QuNC30LDRhtC40Y8p");
            fieldControlExcelCol.IsFieldReadOnly = false;
            fieldControlExcelCol.Location = new System.Drawing.Point(490, 170);
            fieldControlExcelCol.Name = "fieldControlExcelCol";
            fieldControlExcelCol.Row = null;
            fieldControlExcelCol.Size = new System.Drawing.Size(450, 50);
            fieldControlExcelCol.TabIndex = 1;
            fieldControlExcelCol.Value = null;
            // 
            // fieldControlExcelRow
            // 
            fieldControlExcelRow.AllowNull = true;
            fieldControlExcelRow.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("RXhjZWwg0YHRgtGA0L7QutCwICjQntGA0LPQsNC90LjQt9Cw0YbQuNGPKQ==");
            fieldControlExcelRow.IsFieldReadOnly = false;
            fieldControlExcelRow.Location = new System.Drawing.Point(490, 220);
            fieldControlExcelRow.Name = "fieldControlExcelRow";
            fieldControlExcelRow.Row = null;
            fieldControlExcelRow.Size = new System.Drawing.Size(450, 50);
            fieldControlExcelRow.TabIndex = 1;
            fieldControlExcelRow.Value = null;
            // 
            // fieldControlExcelFile
            // 
            fieldControlExcelFile.AllowNull = true;
            fieldControlExcelFile.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KTQsNC50Lsg0YjQsNCx0LvQvtC90LAgRXhjZWw=");
            fieldControlExcelFile.IsFieldReadOnly = false;
            fieldControlExcelFile.Location = new System.Drawing.Point(490, 270);
            fieldControlExcelFile.Name = "fieldControlExcelFile";
            fieldControlExcelFile.Row = null;
            fieldControlExcelFile.Size = new System.Drawing.Size(450, 50);
            fieldControlExcelFile.TabIndex = 1;
            fieldControlExcelFile.Value = null;
            // 
            // fieldControlExcelPageYear
            // 
            fieldControlExcelPageYear.AllowNull = true;
            fieldControlExcelPageYear.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("RXhjZWwg0YHRgtGA0LDQvdC40YbQsCAo0JPQvtC0KQ==");
            fieldControlExcelPageYear.IsFieldReadOnly = false;
            fieldControlExcelPageYear.Location = new System.Drawing.Point(490, 320);
            fieldControlExcelPageYear.Name = "fieldControlExcelPageYear";
            fieldControlExcelPageYear.Row = null;
            fieldControlExcelPageYear.Size = new System.Drawing.Size(450, 50);
            fieldControlExcelPageYear.TabIndex = 1;
            fieldControlExcelPageYear.Value = null;
            // 
            // fieldControlExcelColYear
            // 
            fieldControlExcelColYear.AllowNull = true;
            fieldControlExcelColYear.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("RXhjZWwg0LrQvtC70L7QvdC60LAgKNCT0L7QtCk=");
            fieldControlExcelColYear.IsFieldReadOnly = false;
            fieldControlExcelColYear.Location = new System.Drawing.Point(490, 370);
            fieldControlExcelColYear.Name = "fieldControlExcelColYear";
            fieldControlExcelColYear.Row = null;
            fieldControlExcelColYear.Size = new System.Drawing.Size(450, 50);
            fieldControlExcelColYear.TabIndex = 1;
            fieldControlExcelColYear.Value = null;
            // 
            // fieldControlExcelRowYear
            // 
            fieldControlExcelRowYear.AllowNull = true;
            fieldControlExcelRowYear.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("RXhjZWwg0YHRgtGA0L7QutCwICjQk9C+0LQp");
            fieldControlExcelRowYear.IsFieldReadOnly = false;
            fieldControlExcelRowYear.Location = new System.Drawing.Point(490, 420);
            fieldControlExcelRowYear.Name = "fieldControlExcelRowYear";
            fieldControlExcelRowYear.Row = null;
            fieldControlExcelRowYear.Size = new System.Drawing.Size(450, 50);
            fieldControlExcelRowYear.TabIndex = 1;
            fieldControlExcelRowYear.Value = null;
            // 
            // fieldControlExcelPageQarter
            // 
            fieldControlExcelPageQarter.AllowNull = true;
            fieldControlExcelPageQarter.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("RXhjZWwg0YHRgtGA0LDQvdC40YbQsCAo0JrQstCw0YDRgtCw0Lsp");
            fieldControlExcelPageQarter.IsFieldReadOnly = false;
            fieldControlExcelPageQarter.Location = new System.Drawing.Point(490, 470);
            fieldControlExcelPageQarter.Name = "fieldControlExcelPageQarter";
            fieldControlExcelPageQarter.Row = null;
            fieldControlExcelPageQarter.Size = new System.Drawing.Size(450, 50);
            fieldControlExcelPageQarter.TabIndex = 1;
            fieldControlExcelPageQarter.Value = null;
            // 
            // fieldControlExcelColQarter
            // 
            fieldControlExcelColQarter.AllowNull = true;
            fieldControlExcelColQarter.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("RXhjZWwg0LrQvtC70L7QvdC60LAgKNCa0LLQsNGA0YLQsNC7KQ==");
            fieldControlExcelColQarter.IsFieldReadOnly = false;
            fieldControlExcelColQarter.Location = new System.Drawing.Point(960, 20);
            fieldControlExcelColQarter.Name = "fieldControlExcelColQarter";
            fieldControlExcelColQarter.Row = null;
            fieldControlExcelColQarter.Size = new System.Drawing.Size(450, 50);
            fieldControlExcelColQarter.TabIndex = 1;
            fieldControlExcelColQarter.Value = null;
            // 
            // fieldControlExcelRowQuarter
            // 
            fieldControlExcelRowQuarter.AllowNull = true;
            fieldControlExcelRowQuarter.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("RXhjZWwg0YHRgtGA0L7QutCwICjQmtCy0LDRgNGC0LDQuyk=");
            fieldControlExcelRowQuarter.IsFieldReadOnly = false;
            fieldControlExcelRowQuarter.Location = new System.Drawing.Point(960, 70);
            fieldControlExcelRowQuarter.Name = "fieldControlExcelRowQuarter";
            fieldControlExcelRowQuarter.Row = null;
            fieldControlExcelRowQuarter.Size = new System.Drawing.Size(450, 50);
            fieldControlExcelRowQuarter.TabIndex = 1;
            fieldControlExcelRowQuarter.Value = null;
            // 
            // fieldControlExcelPageMonth
            // 
            fieldControlExcelPageMonth.AllowNull = true;
            fieldControlExcelPageMonth.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("RXhjZWwg0YHRgtGA0LDQvdC40YbQsCAo0JzQtdGB0Y/Rhik=");
            fieldControlExcelPageMonth.IsFieldReadOnly = false;
            fieldControlExcelPageMonth.Location = new System.Drawing.Point(960, 120);
            fieldControlExcelPageMonth.Name = "fieldControlExcelPageMonth";
            fieldControlExcelPageMonth.Row = null;
            fieldControlExcelPageMonth.Size = new System.Drawing.Size(450, 50);
            fieldControlExcelPageMonth.TabIndex = 1;
            fieldControlExcelPageMonth.Value = null;
            // 
            // fieldControlExcelColMonth
            // 
            fieldControlExcelColMonth.AllowNull = true;
            fieldControlExcelColMonth.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("RXhjZWwg0LrQvtC70L7QvdC60LAgKNCc0LXRgdGP0YYp");
            fieldControlExcelColMonth.IsFieldReadOnly = false;
            fieldControlExcelColMonth.Location = new System.Drawing.Point(960, 170);
            fieldControlExcelColMonth.Name = "fieldControlExcelColMonth";
            fieldControlExcelColMonth.Row = null;
            fieldControlExcelColMonth.Size = new System.Drawing.Size(450, 50);
            fieldControlExcelColMonth.TabIndex = 1;
            fieldControlExcelColMonth.Value = null;
            // 
            // fieldControlExcelRowMonth
            // 
            fieldControlExcelRowMonth.AllowNull = true;
            fieldControlExcelRowMonth.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("RXhjZWwg0YHRgtGA0L7QutCwICjQnNC10YHRj9GGKQ==");
            fieldControlExcelRowMonth.IsFieldReadOnly = false;
            fieldControlExcelRowMonth.Location = new System.Drawing.Point(960, 220);
            fieldControlExcelRowMonth.Name = "fieldControlExcelRowMonth";
            fieldControlExcelRowMonth.Row = null;
            fieldControlExcelRowMonth.Size = new System.Drawing.Size(450, 50);
            fieldControlExcelRowMonth.TabIndex = 1;
            fieldControlExcelRowMonth.Value = null;
            // 
            // fieldControlExcelPageDate
            // 
            fieldControlExcelPageDate.AllowNull = true;
            fieldControlExcelPageDate.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("RXhjZWwg0YHRgtGA0LDQvdC40YbQsCAo0JTQsNGC0LAp");
            fieldControlExcelPageDate.IsFieldReadOnly = false;
            fieldControlExcelPageDate.Location = new System.Drawing.Point(960, 270);
            fieldControlExcelPageDate.Name = "fieldControlExcelPageDate";
            fieldControlExcelPageDate.Row = null;
            fieldControlExcelPageDate.Size = new System.Drawing.Size(450, 50);
            fieldControlExcelPageDate.TabIndex = 1;
            fieldControlExcelPageDate.Value = null;
            // 
            // fieldControlExcelColDate
            // 
            fieldControlExcelColDate.AllowNull = true;
            fieldControlExcelColDate.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("RXhjZWwg0LrQvtC70L7QvdC60LAgKNCU0LDRgtCwKQ==");
            fieldControlExcelColDate.IsFieldReadOnly = false;
            fieldControlExcelColDate.Location = new System.Drawing.Point(960, 320);
            fieldControlExcelColDate.Name = "fieldControlExcelColDate";
            fieldControlExcelColDate.Row = null;
            fieldControlExcelColDate.Size = new System.Drawing.Size(450, 50);
            fieldControlExcelColDate.TabIndex = 1;
            fieldControlExcelColDate.Value = null;
            // 
            // fieldControlExcelRowDate
            // 
            fieldControlExcelRowDate.AllowNull = true;
            fieldControlExcelRowDate.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("RXhjZWwg0YHRgtGA0L7QutCwICjQlNCw0YLQsCk=");
            fieldControlExcelRowDate.IsFieldReadOnly = false;
            fieldControlExcelRowDate.Location = new System.Drawing.Point(960, 370);
            fieldControlExcelRowDate.Name = "fieldControlExcelRowDate";
            fieldControlExcelRowDate.Row = null;
            fieldControlExcelRowDate.Size = new System.Drawing.Size(450, 50);
            fieldControlExcelRowDate.TabIndex = 1;
            fieldControlExcelRowDate.Value = null;
            // 
            // fieldControlIsCalculated
            // 
            fieldControlIsCalculated.AllowNull = true;
            fieldControlIsCalculated.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KDQsNGB0YfRkdGC0L3QsNGPINGE0L7RgNC80LA=");
            fieldControlIsCalculated.IsFieldReadOnly = false;
            fieldControlIsCalculated.Location = new System.Drawing.Point(960, 420);
            fieldControlIsCalculated.Name = "fieldControlIsCalculated";
            fieldControlIsCalculated.Row = null;
            fieldControlIsCalculated.Size = new System.Drawing.Size(450, 50);
            fieldControlIsCalculated.TabIndex = 1;
            fieldControlIsCalculated.Value = null;
            // 
            // fieldControlDateProceedFrom
            // 
            fieldControlDateProceedFrom.AllowNull = true;
            fieldControlDateProceedFrom.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JDQstGC0L7QvNCw0YLQuNGH0LXRgdC60Lgg0YHQvtC30LTQsNCy0LDRgtGMINGB");
            fieldControlDateProceedFrom.IsFieldReadOnly = false;
            fieldControlDateProceedFrom.Location = new System.Drawing.Point(960, 470);
            fieldControlDateProceedFrom.Name = "fieldControlDateProceedFrom";
            fieldControlDateProceedFrom.Row = null;
            fieldControlDateProceedFrom.Size = new System.Drawing.Size(450, 50);
            fieldControlDateProceedFrom.TabIndex = 1;
            fieldControlDateProceedFrom.Value = null;
            // 
            // fieldControlLastParsed
            // 
            fieldControlLastParsed.AllowNull = true;
            fieldControlLastParsed.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/QvtGB0LvQtdC00L3Rj9GPINC+0LHRgNCw0LHQvtGC0LrQsA==");
            fieldControlLastParsed.IsFieldReadOnly = false;
            fieldControlLastParsed.Location = new System.Drawing.Point(1430, 20);
            fieldControlLastParsed.Name = "fieldControlLastParsed";
            fieldControlLastParsed.Row = null;
            fieldControlLastParsed.Size = new System.Drawing.Size(450, 50);
            fieldControlLastParsed.TabIndex = 1;
            fieldControlLastParsed.Value = null;
            // 
            // fieldControlControlCode
            // 
            fieldControlControlCode.AllowNull = true;
            fieldControlControlCode.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQvtC0INC60L7QvdGC0YDQvtC70LXQuQ==");
            fieldControlControlCode.IsFieldReadOnly = false;
            fieldControlControlCode.Location = new System.Drawing.Point(1430, 70);
            fieldControlControlCode.Name = "fieldControlControlCode";
            fieldControlControlCode.Row = null;
            fieldControlControlCode.Size = new System.Drawing.Size(450, 50);
            fieldControlControlCode.TabIndex = 1;
            fieldControlControlCode.Value = null;
            // 
            // fieldControlActiveFrom
            // 
            fieldControlActiveFrom.AllowNull = true;
            fieldControlActiveFrom.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JDQutGC0LjQstC10L0g0YE=");
            fieldControlActiveFrom.IsFieldReadOnly = false;
            fieldControlActiveFrom.Location = new System.Drawing.Point(1430, 120);
            fieldControlActiveFrom.Name = "fieldControlActiveFrom";
            fieldControlActiveFrom.Row = null;
            fieldControlActiveFrom.Size = new System.Drawing.Size(450, 50);
            fieldControlActiveFrom.TabIndex = 1;
            fieldControlActiveFrom.Value = null;
            // 
            // fieldControlActiveTo
            // 
            fieldControlActiveTo.AllowNull = true;
            fieldControlActiveTo.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JDQutGC0LjQstC10L0g0L/Qvg==");
            fieldControlActiveTo.IsFieldReadOnly = false;
            fieldControlActiveTo.Location = new System.Drawing.Point(1430, 170);
            fieldControlActiveTo.Name = "fieldControlActiveTo";
            fieldControlActiveTo.Row = null;
            fieldControlActiveTo.Size = new System.Drawing.Size(450, 50);
            fieldControlActiveTo.TabIndex = 1;
            fieldControlActiveTo.Value = null;
            // 
            // fieldControlPreviouseStatReport
            // 
            fieldControlPreviouseStatReport.AllowNull = true;
            fieldControlPreviouseStatReport.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/RgNC10LTRi9C00YPRidC40Lkg0YjQsNCx0LvQvtC9");
            fieldControlPreviouseStatReport.IsFieldReadOnly = false;
            fieldControlPreviouseStatReport.Location = new System.Drawing.Point(1430, 220);
            fieldControlPreviouseStatReport.Name = "fieldControlPreviouseStatReport";
            fieldControlPreviouseStatReport.Row = null;
            fieldControlPreviouseStatReport.Size = new System.Drawing.Size(450, 50);
            fieldControlPreviouseStatReport.TabIndex = 1;
            fieldControlPreviouseStatReport.Value = null;
            // 
            // fieldControlNextStatReport
            // 
            fieldControlNextStatReport.AllowNull = true;
            fieldControlNextStatReport.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHQu9C10LTRg9GO0YnQuNC5INGI0LDQsdC70L7QvQ==");
            fieldControlNextStatReport.IsFieldReadOnly = false;
            fieldControlNextStatReport.Location = new System.Drawing.Point(1430, 270);
            fieldControlNextStatReport.Name = "fieldControlNextStatReport";
            fieldControlNextStatReport.Row = null;
            fieldControlNextStatReport.Size = new System.Drawing.Size(450, 50);
            fieldControlNextStatReport.TabIndex = 1;
            fieldControlNextStatReport.Value = null;
            // 
            // PRIVONEXRowControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.PRIVONEXRowPanelMain);
            this.Name = "PRIVONEXRowControl";
            this.Size = new System.Drawing.Size(734, 320);
            this.Controls.SetChildIndex(this.PRIVONEXRowPanelMain, 0);
            this.PRIVONEXRowPanelMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
