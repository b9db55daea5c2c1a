/*
 * Maps field names to this row control's field controls and rebinds those controls when the
 * control is shown a different row. GetFieldControl lets other code find the control for a field
 * by name. ControlCollectionChangeValues points each control at the matching FIELD_ member of a
 * PRIVONEX row and then passes the row to the base class. Both methods cover the same 36
 * fieldControl members in the same order. A field added to one method needs a matching entry in
 * the other, or lookup and rebinding stop agreeing.
 */
using System;
using System.Windows.Forms;


using BELLERIA.GUI.Win.Fields;

using BELLERIA.BLL;
using BELLERIA.GUI.Win.Common;

namespace BELLERIA.GUI.Win.Objects.PRIVONEX
{
    public partial class PRIVONEXRowControl : PieceRowControlBase, IRowControl, IActiveItem, IControlLocalizator
    {
        /// <summary>
        /// Gets its result from a switch over the exact field name. C# string switches compare
        /// ordinally and are case-sensitive, so "Name" returns fieldControlName but "name" or "
        /// Name" returns null. A null fieldName matches no case and also returns null. The method
        /// returns whatever the member holds at call time, so a control not yet created is returned
        /// as null.
        /// </summary>
        public override IFieldControl GetFieldControl(string fieldName)
        {
            // Stays null when no case matches, because the switch has no default branch. A lookup
            // for an unknown field therefore returns null instead of throwing.
            IFieldControl result = null;
            switch(fieldName)
            {
                // These first twelve cases cover the general properties of the row. Each key is
                // the field name with the "fieldControl" prefix removed from the member name.
                case "Name":
                    result = fieldControlName;
                    break;
                case "Note":
                    result = fieldControlNote;
                    break;
                case "IsActive":
                    result = fieldControlIsActive;
                    break;
                case "ObjectTypeName":
                    result = fieldControlObjectTypeName;
                    break;
                case "STDAccOwner":
                    result = fieldControlSTDAccOwner;
                    break;
                case "TheIntervalStyle":
                    result = fieldControlTheIntervalStyle;
                    break;
                case "DayOfWeek":
                    result = fieldControlDayOfWeek;
                    break;
                case "AutoCreate":
                    result = fieldControlAutoCreate;
                    break;
                case "ReportTypeRef":
                    result = fieldControlReportTypeRef;
                    break;
                case "IsYearSummary":
                    result = fieldControlIsYearSummary;
                    break;
                case "IsAllowSubReports":
                    result = fieldControlIsAllowSubReports;
                    break;
                case "IsForceSubReports":
                    result = fieldControlIsForceSubReports;
                    break;
                // The Excel keys come in groups: a base page, column, row and file set, then page,
                // column and row sets for year, quarter, month and date. A caller must pass the
                // group suffix exactly as written here.
                case "ExcelPage":
                    result = fieldControlExcelPage;
                    break;
                case "ExcelCol":
                    result = fieldControlExcelCol;
                    break;
                case "ExcelRow":
                    result = fieldControlExcelRow;
                    break;
                case "ExcelFile":
                    result = fieldControlExcelFile;
                    break;
                case "ExcelPageYear":
                    result = fieldControlExcelPageYear;
                    break;
                case "ExcelColYear":
                    result = fieldControlExcelColYear;
                    break;
                case "ExcelRowYear":
                    result = fieldControlExcelRowYear;
                    break;
                // The quarter keys are not spelled alike. "ExcelPageQarter" and "ExcelColQarter"
                // are matched as written, but the row key is "ExcelRowQuarter". So
                // "ExcelRowQarter" or "ExcelPageQuarter" falls through and returns null.
                case "ExcelPageQarter":
                    result = fieldControlExcelPageQarter;
                    break;
                case "ExcelColQarter":
                    result = fieldControlExcelColQarter;
                    break;
                case "ExcelRowQuarter":
                    result = fieldControlExcelRowQuarter;
                    break;
                case "ExcelPageMonth":
                    result = fieldControlExcelPageMonth;
                    break;
                case "ExcelColMonth":
                    result = fieldControlExcelColMonth;
                    break;
                case "ExcelRowMonth":
                    result = fieldControlExcelRowMonth;
                    break;
                case "ExcelPageDate":
                    result = fieldControlExcelPageDate;
                    break;
                case "ExcelColDate":
                    result = fieldControlExcelColDate;
                    break;
                case "ExcelRowDate":
                    result = fieldControlExcelRowDate;
                    break;
                // From here on the keys cover calculation and processing state, activity dates and
                // links to other reports. These keys also mirror the FIELD_ members used by
                // ControlCollectionChangeValues.
                case "IsCalculated":
                    result = fieldControlIsCalculated;
                    break;
                case "DateProceedFrom":
                    result = fieldControlDateProceedFrom;
                    break;
                case "LastParsed":
                    result = fieldControlLastParsed;
                    break;
                case "ControlCode":
                    result = fieldControlControlCode;
                    break;
                case "ActiveFrom":
                    result = fieldControlActiveFrom;
                    break;
                case "ActiveTo":
                    result = fieldControlActiveTo;
                    break;
                // Matched only with the spelling "PreviouseStatReport". The same spelling is used
                // for the control member and for the FIELD_ property rebound below.
                case "PreviouseStatReport":
                    result = fieldControlPreviouseStatReport;
                    break;
                case "NextStatReport":
                    result = fieldControlNextStatReport;
                    break;
                }
            // Callers get null for any name not listed above. They have to check the result before
            // using it as an IFieldControl.
            return result;
        }
        /// <summary>
        /// Rebinds every field control to the matching field of the given row. The row is expected
        /// to be a PRIVONEX. Any other row type makes the cast below yield null, so the
        /// first FIELD_ access throws a NullReferenceException before any control is rebound. A
        /// null row fails the same way.
        /// </summary>
        protected override void ControlCollectionChangeValues(BLL.Document.IRow Row)
        {
            // Each line repeats the "as" cast. It then hands the control two things: the typed
            // FIELD_ member of the row, and the row itself as an IRow. If the cast yields null,
            // this first line throws and none of the 36 controls is rebound.
            fieldControlName.ChangeField((Row as BLL.Objects.PRIVONEX.PRIVONEX).FIELD_Name, Row);
            fieldControlNote.ChangeField((Row as BLL.Objects.PRIVONEX.PRIVONEX).FIELD_Note, Row);
            fieldControlIsActive.ChangeField((Row as BLL.Objects.PRIVONEX.PRIVONEX).FIELD_IsActive, Row);
            fieldControlObjectTypeName.ChangeField((Row as BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ObjectTypeName, Row);
            fieldControlSTDAccOwner.ChangeField((Row as BLL.Objects.PRIVONEX.PRIVONEX).FIELD_STDAccOwner, Row);
            fieldControlTheIntervalStyle.ChangeField((Row as BLL.Objects.PRIVONEX.PRIVONEX).FIELD_TheIntervalStyle, Row);
            fieldControlDayOfWeek.ChangeField((Row as BLL.Objects.PRIVONEX.PRIVONEX).FIELD_DayOfWeek, Row);
            fieldControlAutoCreate.ChangeField((Row as BLL.Objects.PRIVONEX.PRIVONEX).FIELD_AutoCreate, Row);
            fieldControlReportTypeRef.ChangeField((Row as BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ReportTypeRef, Row);
            fieldControlIsYearSummary.ChangeField((Row as BLL.Objects.PRIVONEX.PRIVONEX).FIELD_IsYearSummary, Row);
            fieldControlIsAllowSubReports.ChangeField((Row as BLL.Objects.PRIVONEX.PRIVONEX).FIELD_IsAllowSubReports, Row);
            fieldControlIsForceSubReports.ChangeField((Row as BLL.Objects.PRIVONEX.PRIVONEX).FIELD_IsForceSubReports, Row);
            // The Excel controls are rebound in the same group order as the lookup cases. A new
            // Excel field needs a line here as well as a case above, or its control keeps pointing
            // at the previous row.
            fieldControlExcelPage.ChangeField((Row as BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ExcelPage, Row);
            fieldControlExcelCol.ChangeField((Row as BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ExcelCol, Row);
            fieldControlExcelRow.ChangeField((Row as BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ExcelRow, Row);
            fieldControlExcelFile.ChangeField((Row as BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ExcelFile, Row);
            fieldControlExcelPageYear.ChangeField((Row as BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ExcelPageYear, Row);
            fieldControlExcelColYear.ChangeField((Row as BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ExcelColYear, Row);
            fieldControlExcelRowYear.ChangeField((Row as BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ExcelRowYear, Row);
            // The FIELD_ properties keep the same quarter spellings as the lookup keys.
            // "ExcelPageQarter" and "ExcelColQarter" sit beside "ExcelRowQuarter", so each
            // property name must be typed as written.
            fieldControlExcelPageQarter.ChangeField((Row as BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ExcelPageQarter, Row);
            fieldControlExcelColQarter.ChangeField((Row as BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ExcelColQarter, Row);
            fieldControlExcelRowQuarter.ChangeField((Row as BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ExcelRowQuarter, Row);
            fieldControlExcelPageMonth.ChangeField((Row as BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ExcelPageMonth, Row);
            fieldControlExcelColMonth.ChangeField((Row as BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ExcelColMonth, Row);
            fieldControlExcelRowMonth.ChangeField((Row as BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ExcelRowMonth, Row);
            fieldControlExcelPageDate.ChangeField((Row as BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ExcelPageDate, Row);
            fieldControlExcelColDate.ChangeField((Row as BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ExcelColDate, Row);
            fieldControlExcelRowDate.ChangeField((Row as BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ExcelRowDate, Row);
            // The controls from here to the end are rebound in the same order as the last group of
            // cases in GetFieldControl.
            fieldControlIsCalculated.ChangeField((Row as BLL.Objects.PRIVONEX.PRIVONEX).FIELD_IsCalculated, Row);
            fieldControlDateProceedFrom.ChangeField((Row as BLL.Objects.PRIVONEX.PRIVONEX).FIELD_DateProceedFrom, Row);
            fieldControlLastParsed.ChangeField((Row as BLL.Objects.PRIVONEX.PRIVONEX).FIELD_LastParsed, Row);
            fieldControlControlCode.ChangeField((Row as BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ControlCode, Row);
            fieldControlActiveFrom.ChangeField((Row as BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ActiveFrom, Row);
            fieldControlActiveTo.ChangeField((Row as BLL.Objects.PRIVONEX.PRIVONEX).FIELD_ActiveTo, Row);
            fieldControlPreviouseStatReport.ChangeField((Row as BLL.Objects.PRIVONEX.PRIVONEX).FIELD_PreviouseStatReport, Row);
            // This is the last of the 36 rebinds. Once it returns, every control named in
            // GetFieldControl refers to a field of the new row.
            fieldControlNextStatReport.ChangeField((Row as BLL.Objects.PRIVONEX.PRIVONEX).FIELD_NextStatReport, Row);
            // The base class gets the row only after every control in this file has been rebound.
            // If any ChangeField call above throws, the base call is skipped, and the controls
            // rebound before the failure are left pointing at the new row.
            base.ControlCollectionChangeValues(Row);
        }   }
}
