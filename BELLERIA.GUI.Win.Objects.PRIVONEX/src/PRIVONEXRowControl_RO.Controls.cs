/*
 * Declares the control fields of the partial class PRIVONEXRowControl_RO: a private panel and one
 * public field control per row value, typed by the kind of value shown (string, memo, enum, row,
 * int, file, date-time, document). The declarations alone do not create anything, so each field
 * stays null until it is assigned.
 */
using BELLERIA.GUI.Win.Fields;
using System.Windows.Forms;
using BELLERIA.BLL.Document;

namespace BELLERIA.GUI.Win.Objects.PRIVONEX
{
	partial class PRIVONEXRowControl_RO
	{
      /// <summary>
      /// Панель в которой отображаются поля документа
      /// </summary>
      private Panel PRIVONEXRowPanelMain;

       /// <summary>
       /// One control per PRIVONEX field, 36 in all. Each is created in InitializeComponent and
       /// filled from the row member of the same name with a FIELD_ prefix. It is registered in
       /// FieldControls under that model field's Name.
       /// </summary>
       public FieldControlString fieldControlName;
       public FieldControlMemo fieldControlNote;
       public FieldControlString fieldControlObjectTypeName;
       public FieldControlEnum fieldControlIsActive;
       public FieldControlRow fieldControlSTDAccOwner;
       public FieldControlEnum fieldControlTheIntervalStyle;
       /// <summary>
       /// The Excel positions come in page, column and row triples of int controls: this base
       /// triple, then Year, Qarter/Quarter and Date, with the Month triple placed after
       /// IsYearSummary.
       /// </summary>
       public FieldControlInt fieldControlExcelPage;
       public FieldControlInt fieldControlExcelCol;
       public FieldControlInt fieldControlExcelRow;
       public FieldControlFile fieldControlExcelFile;
       public FieldControlInt fieldControlExcelPageYear;
       public FieldControlInt fieldControlExcelColYear;
       public FieldControlInt fieldControlExcelRowYear;
       public FieldControlInt fieldControlExcelPageQarter;
       public FieldControlInt fieldControlExcelColQarter;
       public FieldControlInt fieldControlExcelRowQuarter;
       public FieldControlInt fieldControlExcelPageDate;
       public FieldControlInt fieldControlExcelColDate;
       public FieldControlInt fieldControlExcelRowDate;
       public FieldControlEnum fieldControlDayOfWeek;
       public FieldControlEnum fieldControlAutoCreate;
       /// <summary>
       /// LastParsed, DateProceedFrom, ActiveFrom and ActiveTo all use the date-time control type.
       /// </summary>
       public FieldControlDateTime fieldControlLastParsed;
       public FieldControlDateTime fieldControlDateProceedFrom;
       public FieldControlString fieldControlControlCode;
       /// <summary>
       /// ReportTypeRef is a row control like STDAccOwner, while the two StatReport links at the
       /// end use the document control type.
       /// </summary>
       public FieldControlRow fieldControlReportTypeRef;
       public FieldControlEnum fieldControlIsYearSummary;
       public FieldControlInt fieldControlExcelPageMonth;
       public FieldControlInt fieldControlExcelColMonth;
       public FieldControlInt fieldControlExcelRowMonth;
       /// <summary>
       /// These flags are enum controls like IsActive, AutoCreate and IsYearSummary. No field here
       /// uses a separate boolean control type.
       /// </summary>
       public FieldControlEnum fieldControlIsAllowSubReports;
       public FieldControlEnum fieldControlIsForceSubReports;
       public FieldControlEnum fieldControlIsCalculated;
       public FieldControlDateTime fieldControlActiveFrom;
       public FieldControlDateTime fieldControlActiveTo;
       public FieldControlDocument fieldControlPreviouseStatReport;
       public FieldControlDocument fieldControlNextStatReport;
		
	}
}
