using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Fields;
using System;
using System.ComponentModel;
using System.Data;
using System.Resources;
using System.Windows.Forms;
using BELLERIA.GUI.Win.Common;

namespace BELLERIA.GUI.Win.Objects.PRIVONEX
{
    public partial class PRIVONEXRowControl : PieceRowControlBase, IRowControl, IActiveItem, IControlLocalizator
    {
        protected override void ControlCollectionInit()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(PRIVONEXRowControl));
            string captionTip = string.Empty;
            string editTip = string.Empty;
            BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX statReport = (BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX)(object)Row;
            #region поле Name
            captionTip = resources.GetString("fieldControlName.FieldCaptionToolTip");
            editTip = resources.GetString("fieldControlName.FieldEditToolTip");
            fieldControlName.XmlValue = "";
            fieldControlName.ParentControl = this;
            fieldControlName.ControlInit(GUIManager, Row, statReport.FIELD_Name, ReadOnly, Manager, statReport.FIELD_Name.AllowDBNull, statReport.FIELD_Name.Caption, toolTip1, captionTip, editTip);
            fieldControlName.OnDataChanged += ctl_OnDataChanged;
            fieldControlName.OnSetError += fieldControl_OnSetError;
            FieldControls.Add(statReport.FIELD_Name.Name, fieldControlName);
            if (documentControl_ != null)
                ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlName, statReport.FIELD_Name);
            #endregion
            #region поле Note
            captionTip = resources.GetString("fieldControlNote.FieldCaptionToolTip");
            editTip = resources.GetString("fieldControlNote.FieldEditToolTip");
            fieldControlNote.XmlValue = "";
            fieldControlNote.ParentControl = this;
            fieldControlNote.ControlInit(GUIManager, Row, statReport.FIELD_Note, ReadOnly, Manager, statReport.FIELD_Note.AllowDBNull, statReport.FIELD_Note.Caption, toolTip1, captionTip, editTip);
            fieldControlNote.OnDataChanged += ctl_OnDataChanged;
            fieldControlNote.OnSetError += fieldControl_OnSetError;
            FieldControls.Add(statReport.FIELD_Note.Name, fieldControlNote);
            if (documentControl_ != null)
                ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlNote, statReport.FIELD_Note);
            #endregion
            #region поле IsActive
            captionTip = resources.GetString("fieldControlIsActive.FieldCaptionToolTip");
            editTip = resources.GetString("fieldControlIsActive.FieldEditToolTip");
            fieldControlIsActive.XmlValue = "";
            fieldControlIsActive.ParentControl = this;
            fieldControlIsActive.ControlInit(GUIManager, Row, statReport.FIELD_IsActive, ReadOnly, Manager, statReport.FIELD_IsActive.AllowDBNull, statReport.FIELD_IsActive.Caption, toolTip1, captionTip, editTip);
            fieldControlIsActive.OnDataChanged += ctl_OnDataChanged;
            fieldControlIsActive.OnSetError += fieldControl_OnSetError;
            FieldControls.Add(statReport.FIELD_IsActive.Name, fieldControlIsActive);
            if (documentControl_ != null)
                ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlIsActive, statReport.FIELD_IsActive);
            #endregion
            #region поле ObjectTypeName
            captionTip = resources.GetString("fieldControlObjectTypeName.FieldCaptionToolTip");
            editTip = resources.GetString("fieldControlObjectTypeName.FieldEditToolTip");
            fieldControlObjectTypeName.XmlValue = "";
            fieldControlObjectTypeName.ParentControl = this;
            fieldControlObjectTypeName.ControlInit(GUIManager, Row, statReport.FIELD_ObjectTypeName, ReadOnly, Manager, statReport.FIELD_ObjectTypeName.AllowDBNull, statReport.FIELD_ObjectTypeName.Caption, toolTip1, captionTip, editTip);
            fieldControlObjectTypeName.OnDataChanged += ctl_OnDataChanged;
            fieldControlObjectTypeName.OnSetError += fieldControl_OnSetError;
            FieldControls.Add(statReport.FIELD_ObjectTypeName.Name, fieldControlObjectTypeName);
            if (documentControl_ != null)
                ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlObjectTypeName, statReport.FIELD_ObjectTypeName);
            #endregion
            #region поле STDAccOwner
            captionTip = resources.GetString("fieldControlSTDAccOwner.FieldCaptionToolTip");
            editTip = resources.GetString("fieldControlSTDAccOwner.FieldEditToolTip");
            fieldControlSTDAccOwner.XmlValue = "";
            fieldControlSTDAccOwner.ParentControl = this;
            fieldControlSTDAccOwner.ControlInit(GUIManager, Row, statReport.FIELD_STDAccOwner, ReadOnly, Manager, statReport.FIELD_STDAccOwner.AllowDBNull, statReport.FIELD_STDAccOwner.Caption, toolTip1, captionTip, editTip);
            fieldControlSTDAccOwner.OnDataChanged += ctl_OnDataChanged;
            fieldControlSTDAccOwner.OnSetError += fieldControl_OnSetError;
            FieldControls.Add(statReport.FIELD_STDAccOwner.Name, fieldControlSTDAccOwner);
            if (documentControl_ != null)
                ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlSTDAccOwner, statReport.FIELD_STDAccOwner);
            #endregion
            #region поле TheIntervalStyle
            captionTip = resources.GetString("fieldControlTheIntervalStyle.FieldCaptionToolTip");
            editTip = resources.GetString("fieldControlTheIntervalStyle.FieldEditToolTip");
            fieldControlTheIntervalStyle.XmlValue = "";
            fieldControlTheIntervalStyle.ParentControl = this;
            fieldControlTheIntervalStyle.ControlInit(GUIManager, Row, statReport.FIELD_TheIntervalStyle, ReadOnly, Manager, statReport.FIELD_TheIntervalStyle.AllowDBNull, statReport.FIELD_TheIntervalStyle.Caption, toolTip1, captionTip, editTip);
            fieldControlTheIntervalStyle.OnDataChanged += ctl_OnDataChanged;
            fieldControlTheIntervalStyle.OnSetError += fieldControl_OnSetError;
            FieldControls.Add(statReport.FIELD_TheIntervalStyle.Name, fieldControlTheIntervalStyle);
            if (documentControl_ != null)
                ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlTheIntervalStyle, statReport.FIELD_TheIntervalStyle);
            #endregion
            #region поле DayOfWeek
            captionTip = resources.GetString("fieldControlDayOfWeek.FieldCaptionToolTip");
            editTip = resources.GetString("fieldControlDayOfWeek.FieldEditToolTip");
            fieldControlDayOfWeek.XmlValue = "";
            fieldControlDayOfWeek.ParentControl = this;
            fieldControlDayOfWeek.ControlInit(GUIManager, Row, statReport.FIELD_DayOfWeek, ReadOnly, Manager, statReport.FIELD_DayOfWeek.AllowDBNull, statReport.FIELD_DayOfWeek.Caption, toolTip1, captionTip, editTip);
            fieldControlDayOfWeek.OnDataChanged += ctl_OnDataChanged;
            fieldControlDayOfWeek.OnSetError += fieldControl_OnSetError;
            FieldControls.Add(statReport.FIELD_DayOfWeek.Name, fieldControlDayOfWeek);
            if (documentControl_ != null)
                ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlDayOfWeek, statReport.FIELD_DayOfWeek);
            #endregion
            #region поле AutoCreate
            captionTip = resources.GetString("fieldControlAutoCreate.FieldCaptionToolTip");
            editTip = resources.GetString("fieldControlAutoCreate.FieldEditToolTip");
            fieldControlAutoCreate.XmlValue = "";
            fieldControlAutoCreate.ParentControl = this;
            fieldControlAutoCreate.ControlInit(GUIManager, Row, statReport.FIELD_AutoCreate, ReadOnly, Manager, statReport.FIELD_AutoCreate.AllowDBNull, statReport.FIELD_AutoCreate.Caption, toolTip1, captionTip, editTip);
            fieldControlAutoCreate.OnDataChanged += ctl_OnDataChanged;
            fieldControlAutoCreate.OnSetError += fieldControl_OnSetError;
            FieldControls.Add(statReport.FIELD_AutoCreate.Name, fieldControlAutoCreate);
            if (documentControl_ != null)
                ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlAutoCreate, statReport.FIELD_AutoCreate);
            #endregion
            #region поле ReportTypeRef
            captionTip = resources.GetString("fieldControlReportTypeRef.FieldCaptionToolTip");
            editTip = resources.GetString("fieldControlReportTypeRef.FieldEditToolTip");
            fieldControlReportTypeRef.XmlValue = "";
            fieldControlReportTypeRef.ParentControl = this;
            fieldControlReportTypeRef.ControlInit(GUIManager, Row, statReport.FIELD_ReportTypeRef, ReadOnly, Manager, statReport.FIELD_ReportTypeRef.AllowDBNull, statReport.FIELD_ReportTypeRef.Caption, toolTip1, captionTip, editTip);
            fieldControlReportTypeRef.OnDataChanged += ctl_OnDataChanged;
            fieldControlReportTypeRef.OnSetError += fieldControl_OnSetError;
            FieldControls.Add(statReport.FIELD_ReportTypeRef.Name, fieldControlReportTypeRef);
            if (documentControl_ != null)
                ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlReportTypeRef, statReport.FIELD_ReportTypeRef);
            #endregion
            #region поле IsYearSummary
            captionTip = resources.GetString("fieldControlIsYearSummary.FieldCaptionToolTip");
            editTip = resources.GetString("fieldControlIsYearSummary.FieldEditToolTip");
            fieldControlIsYearSummary.XmlValue = "";
            fieldControlIsYearSummary.ParentControl = this;
            fieldControlIsYearSummary.ControlInit(GUIManager, Row, statReport.FIELD_IsYearSummary, ReadOnly, Manager, statReport.FIELD_IsYearSummary.AllowDBNull, statReport.FIELD_IsYearSummary.Caption, toolTip1, captionTip, editTip);
            fieldControlIsYearSummary.OnDataChanged += ctl_OnDataChanged;
            fieldControlIsYearSummary.OnSetError += fieldControl_OnSetError;
            FieldControls.Add(statReport.FIELD_IsYearSummary.Name, fieldControlIsYearSummary);
            if (documentControl_ != null)
                ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlIsYearSummary, statReport.FIELD_IsYearSummary);
            #endregion
            #region поле IsAllowSubReports
            captionTip = resources.GetString("fieldControlIsAllowSubReports.FieldCaptionToolTip");
            editTip = resources.GetString("fieldControlIsAllowSubReports.FieldEditToolTip");
            fieldControlIsAllowSubReports.XmlValue = "";
            fieldControlIsAllowSubReports.ParentControl = this;
            fieldControlIsAllowSubReports.ControlInit(GUIManager, Row, statReport.FIELD_IsAllowSubReports, ReadOnly, Manager, statReport.FIELD_IsAllowSubReports.AllowDBNull, statReport.FIELD_IsAllowSubReports.Caption, toolTip1, captionTip, editTip);
            fieldControlIsAllowSubReports.OnDataChanged += ctl_OnDataChanged;
            fieldControlIsAllowSubReports.OnSetError += fieldControl_OnSetError;
            FieldControls.Add(statReport.FIELD_IsAllowSubReports.Name, fieldControlIsAllowSubReports);
            if (documentControl_ != null)
                ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlIsAllowSubReports, statReport.FIELD_IsAllowSubReports);
            #endregion
            #region поле IsForceSubReports
            captionTip = resources.GetString("fieldControlIsForceSubReports.FieldCaptionToolTip");
            editTip = resources.GetString("fieldControlIsForceSubReports.FieldEditToolTip");
            fieldControlIsForceSubReports.XmlValue = "";
            fieldControlIsForceSubReports.ParentControl = this;
            fieldControlIsForceSubReports.ControlInit(GUIManager, Row, statReport.FIELD_IsForceSubReports, ReadOnly, Manager, statReport.FIELD_IsForceSubReports.AllowDBNull, statReport.FIELD_IsForceSubReports.Caption, toolTip1, captionTip, editTip);
            fieldControlIsForceSubReports.OnDataChanged += ctl_OnDataChanged;
            fieldControlIsForceSubReports.OnSetError += fieldControl_OnSetError;
            FieldControls.Add(statReport.FIELD_IsForceSubReports.Name, fieldControlIsForceSubReports);
            if (documentControl_ != null)
                ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlIsForceSubReports, statReport.FIELD_IsForceSubReports);
            #endregion
            #region поле ExcelPage
            captionTip = resources.GetString("fieldControlExcelPage.FieldCaptionToolTip");
            editTip = resources.GetString("fieldControlExcelPage.FieldEditToolTip");
            fieldControlExcelPage.XmlValue = "";
            fieldControlExcelPage.ParentControl = this;
            fieldControlExcelPage.ControlInit(GUIManager, Row, statReport.FIELD_ExcelPage, ReadOnly, Manager, statReport.FIELD_ExcelPage.AllowDBNull, statReport.FIELD_ExcelPage.Caption, toolTip1, captionTip, editTip);
            fieldControlExcelPage.OnDataChanged += ctl_OnDataChanged;
            fieldControlExcelPage.OnSetError += fieldControl_OnSetError;
            FieldControls.Add(statReport.FIELD_ExcelPage.Name, fieldControlExcelPage);
            if (documentControl_ != null)
                ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlExcelPage, statReport.FIELD_ExcelPage);
            #endregion
            #region поле ExcelCol
            captionTip = resources.GetString("fieldControlExcelCol.FieldCaptionToolTip");
            editTip = resources.GetString("fieldControlExcelCol.FieldEditToolTip");
            fieldControlExcelCol.XmlValue = "";
            fieldControlExcelCol.ParentControl = this;
            fieldControlExcelCol.ControlInit(GUIManager, Row, statReport.FIELD_ExcelCol, ReadOnly, Manager, statReport.FIELD_ExcelCol.AllowDBNull, statReport.FIELD_ExcelCol.Caption, toolTip1, captionTip, editTip);
            fieldControlExcelCol.OnDataChanged += ctl_OnDataChanged;
            fieldControlExcelCol.OnSetError += fieldControl_OnSetError;
            FieldControls.Add(statReport.FIELD_ExcelCol.Name, fieldControlExcelCol);
            if (documentControl_ != null)
                ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlExcelCol, statReport.FIELD_ExcelCol);
            #endregion
            #region поле ExcelRow
            captionTip = resources.GetString("fieldControlExcelRow.FieldCaptionToolTip");
            editTip = resources.GetString("fieldControlExcelRow.FieldEditToolTip");
            fieldControlExcelRow.XmlValue = "";
            fieldControlExcelRow.ParentControl = this;
            fieldControlExcelRow.ControlInit(GUIManager, Row, statReport.FIELD_ExcelRow, ReadOnly, Manager, statReport.FIELD_ExcelRow.AllowDBNull, statReport.FIELD_ExcelRow.Caption, toolTip1, captionTip, editTip);
            fieldControlExcelRow.OnDataChanged += ctl_OnDataChanged;
            fieldControlExcelRow.OnSetError += fieldControl_OnSetError;
            FieldControls.Add(statReport.FIELD_ExcelRow.Name, fieldControlExcelRow);
            if (documentControl_ != null)
                ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlExcelRow, statReport.FIELD_ExcelRow);
            #endregion
            #region поле ExcelFile
            captionTip = resources.GetString("fieldControlExcelFile.FieldCaptionToolTip");
            editTip = resources.GetString("fieldControlExcelFile.FieldEditToolTip");
            fieldControlExcelFile.XmlValue = "";
            fieldControlExcelFile.ParentControl = this;
            fieldControlExcelFile.ControlInit(GUIManager, Row, statReport.FIELD_ExcelFile, ReadOnly, Manager, statReport.FIELD_ExcelFile.AllowDBNull, statReport.FIELD_ExcelFile.Caption, toolTip1, captionTip, editTip);
            fieldControlExcelFile.OnDataChanged += ctl_OnDataChanged;
            fieldControlExcelFile.OnSetError += fieldControl_OnSetError;
            FieldControls.Add(statReport.FIELD_ExcelFile.Name, fieldControlExcelFile);
            if (documentControl_ != null)
                ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlExcelFile, statReport.FIELD_ExcelFile);
            #endregion
            #region поле ExcelPageYear
            captionTip = resources.GetString("fieldControlExcelPageYear.FieldCaptionToolTip");
            editTip = resources.GetString("fieldControlExcelPageYear.FieldEditToolTip");
            fieldControlExcelPageYear.XmlValue = "";
            fieldControlExcelPageYear.ParentControl = this;
            fieldControlExcelPageYear.ControlInit(GUIManager, Row, statReport.FIELD_ExcelPageYear, ReadOnly, Manager, statReport.FIELD_ExcelPageYear.AllowDBNull, statReport.FIELD_ExcelPageYear.Caption, toolTip1, captionTip, editTip);
            fieldControlExcelPageYear.OnDataChanged += ctl_OnDataChanged;
            fieldControlExcelPageYear.OnSetError += fieldControl_OnSetError;
            FieldControls.Add(statReport.FIELD_ExcelPageYear.Name, fieldControlExcelPageYear);
            if (documentControl_ != null)
                ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlExcelPageYear, statReport.FIELD_ExcelPageYear);
            #endregion
            #region поле ExcelColYear
            captionTip = resources.GetString("fieldControlExcelColYear.FieldCaptionToolTip");
            editTip = resources.GetString("fieldControlExcelColYear.FieldEditToolTip");
            fieldControlExcelColYear.XmlValue = "";
            fieldControlExcelColYear.ParentControl = this;
            fieldControlExcelColYear.ControlInit(GUIManager, Row, statReport.FIELD_ExcelColYear, ReadOnly, Manager, statReport.FIELD_ExcelColYear.AllowDBNull, statReport.FIELD_ExcelColYear.Caption, toolTip1, captionTip, editTip);
            fieldControlExcelColYear.OnDataChanged += ctl_OnDataChanged;
            fieldControlExcelColYear.OnSetError += fieldControl_OnSetError;
            FieldControls.Add(statReport.FIELD_ExcelColYear.Name, fieldControlExcelColYear);
            if (documentControl_ != null)
                ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlExcelColYear, statReport.FIELD_ExcelColYear);
            #endregion
            #region поле ExcelRowYear
            captionTip = resources.GetString("fieldControlExcelRowYear.FieldCaptionToolTip");
            editTip = resources.GetString("fieldControlExcelRowYear.FieldEditToolTip");
            fieldControlExcelRowYear.XmlValue = "";
            fieldControlExcelRowYear.ParentControl = this;
            fieldControlExcelRowYear.ControlInit(GUIManager, Row, statReport.FIELD_ExcelRowYear, ReadOnly, Manager, statReport.FIELD_ExcelRowYear.AllowDBNull, statReport.FIELD_ExcelRowYear.Caption, toolTip1, captionTip, editTip);
            fieldControlExcelRowYear.OnDataChanged += ctl_OnDataChanged;
            fieldControlExcelRowYear.OnSetError += fieldControl_OnSetError;
            FieldControls.Add(statReport.FIELD_ExcelRowYear.Name, fieldControlExcelRowYear);
            if (documentControl_ != null)
                ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlExcelRowYear, statReport.FIELD_ExcelRowYear);
            #endregion
            #region поле ExcelPageQarter
            captionTip = resources.GetString("fieldControlExcelPageQarter.FieldCaptionToolTip");
            editTip = resources.GetString("fieldControlExcelPageQarter.FieldEditToolTip");
            fieldControlExcelPageQarter.XmlValue = "";
            fieldControlExcelPageQarter.ParentControl = this;
            fieldControlExcelPageQarter.ControlInit(GUIManager, Row, statReport.FIELD_ExcelPageQarter, ReadOnly, Manager, statReport.FIELD_ExcelPageQarter.AllowDBNull, statReport.FIELD_ExcelPageQarter.Caption, toolTip1, captionTip, editTip);
            fieldControlExcelPageQarter.OnDataChanged += ctl_OnDataChanged;
            fieldControlExcelPageQarter.OnSetError += fieldControl_OnSetError;
            FieldControls.Add(statReport.FIELD_ExcelPageQarter.Name, fieldControlExcelPageQarter);
            if (documentControl_ != null)
                ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlExcelPageQarter, statReport.FIELD_ExcelPageQarter);
            #endregion
            #region поле ExcelColQarter
            captionTip = resources.GetString("fieldControlExcelColQarter.FieldCaptionToolTip");
            editTip = resources.GetString("fieldControlExcelColQarter.FieldEditToolTip");
            fieldControlExcelColQarter.XmlValue = "";
            fieldControlExcelColQarter.ParentControl = this;
            fieldControlExcelColQarter.ControlInit(GUIManager, Row, statReport.FIELD_ExcelColQarter, ReadOnly, Manager, statReport.FIELD_ExcelColQarter.AllowDBNull, statReport.FIELD_ExcelColQarter.Caption, toolTip1, captionTip, editTip);
            fieldControlExcelColQarter.OnDataChanged += ctl_OnDataChanged;
            fieldControlExcelColQarter.OnSetError += fieldControl_OnSetError;
            FieldControls.Add(statReport.FIELD_ExcelColQarter.Name, fieldControlExcelColQarter);
            if (documentControl_ != null)
                ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlExcelColQarter, statReport.FIELD_ExcelColQarter);
            #endregion
            #region поле ExcelRowQuarter
            captionTip = resources.GetString("fieldControlExcelRowQuarter.FieldCaptionToolTip");
            editTip = resources.GetString("fieldControlExcelRowQuarter.FieldEditToolTip");
            fieldControlExcelRowQuarter.XmlValue = "";
            fieldControlExcelRowQuarter.ParentControl = this;
            fieldControlExcelRowQuarter.ControlInit(GUIManager, Row, statReport.FIELD_ExcelRowQuarter, ReadOnly, Manager, statReport.FIELD_ExcelRowQuarter.AllowDBNull, statReport.FIELD_ExcelRowQuarter.Caption, toolTip1, captionTip, editTip);
            fieldControlExcelRowQuarter.OnDataChanged += ctl_OnDataChanged;
            fieldControlExcelRowQuarter.OnSetError += fieldControl_OnSetError;
            FieldControls.Add(statReport.FIELD_ExcelRowQuarter.Name, fieldControlExcelRowQuarter);
            if (documentControl_ != null)
                ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlExcelRowQuarter, statReport.FIELD_ExcelRowQuarter);
            #endregion
            #region поле ExcelPageMonth
            captionTip = resources.GetString("fieldControlExcelPageMonth.FieldCaptionToolTip");
            editTip = resources.GetString("fieldControlExcelPageMonth.FieldEditToolTip");
            fieldControlExcelPageMonth.XmlValue = "";
            fieldControlExcelPageMonth.ParentControl = this;
            fieldControlExcelPageMonth.ControlInit(GUIManager, Row, statReport.FIELD_ExcelPageMonth, ReadOnly, Manager, statReport.FIELD_ExcelPageMonth.AllowDBNull, statReport.FIELD_ExcelPageMonth.Caption, toolTip1, captionTip, editTip);
            fieldControlExcelPageMonth.OnDataChanged += ctl_OnDataChanged;
            fieldControlExcelPageMonth.OnSetError += fieldControl_OnSetError;
            FieldControls.Add(statReport.FIELD_ExcelPageMonth.Name, fieldControlExcelPageMonth);
            if (documentControl_ != null)
                ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlExcelPageMonth, statReport.FIELD_ExcelPageMonth);
            #endregion
            #region поле ExcelColMonth
            captionTip = resources.GetString("fieldControlExcelColMonth.FieldCaptionToolTip");
            editTip = resources.GetString("fieldControlExcelColMonth.FieldEditToolTip");
            fieldControlExcelColMonth.XmlValue = "";
            fieldControlExcelColMonth.ParentControl = this;
            fieldControlExcelColMonth.ControlInit(GUIManager, Row, statReport.FIELD_ExcelColMonth, ReadOnly, Manager, statReport.FIELD_ExcelColMonth.AllowDBNull, statReport.FIELD_ExcelColMonth.Caption, toolTip1, captionTip, editTip);
            fieldControlExcelColMonth.OnDataChanged += ctl_OnDataChanged;
            fieldControlExcelColMonth.OnSetError += fieldControl_OnSetError;
            FieldControls.Add(statReport.FIELD_ExcelColMonth.Name, fieldControlExcelColMonth);
            if (documentControl_ != null)
                ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlExcelColMonth, statReport.FIELD_ExcelColMonth);
            #endregion
            #region поле ExcelRowMonth
            captionTip = resources.GetString("fieldControlExcelRowMonth.FieldCaptionToolTip");
            editTip = resources.GetString("fieldControlExcelRowMonth.FieldEditToolTip");
            fieldControlExcelRowMonth.XmlValue = "";
            fieldControlExcelRowMonth.ParentControl = this;
            fieldControlExcelRowMonth.ControlInit(GUIManager, Row, statReport.FIELD_ExcelRowMonth, ReadOnly, Manager, statReport.FIELD_ExcelRowMonth.AllowDBNull, statReport.FIELD_ExcelRowMonth.Caption, toolTip1, captionTip, editTip);
            fieldControlExcelRowMonth.OnDataChanged += ctl_OnDataChanged;
            fieldControlExcelRowMonth.OnSetError += fieldControl_OnSetError;
            FieldControls.Add(statReport.FIELD_ExcelRowMonth.Name, fieldControlExcelRowMonth);
            if (documentControl_ != null)
                ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlExcelRowMonth, statReport.FIELD_ExcelRowMonth);
            #endregion
            #region поле ExcelPageDate
            captionTip = resources.GetString("fieldControlExcelPageDate.FieldCaptionToolTip");
            editTip = resources.GetString("fieldControlExcelPageDate.FieldEditToolTip");
            fieldControlExcelPageDate.XmlValue = "";
            fieldControlExcelPageDate.ParentControl = this;
            fieldControlExcelPageDate.ControlInit(GUIManager, Row, statReport.FIELD_ExcelPageDate, ReadOnly, Manager, statReport.FIELD_ExcelPageDate.AllowDBNull, statReport.FIELD_ExcelPageDate.Caption, toolTip1, captionTip, editTip);
            fieldControlExcelPageDate.OnDataChanged += ctl_OnDataChanged;
            fieldControlExcelPageDate.OnSetError += fieldControl_OnSetError;
            FieldControls.Add(statReport.FIELD_ExcelPageDate.Name, fieldControlExcelPageDate);
            if (documentControl_ != null)
                ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlExcelPageDate, statReport.FIELD_ExcelPageDate);
            #endregion
            #region поле ExcelColDate
            captionTip = resources.GetString("fieldControlExcelColDate.FieldCaptionToolTip");
            editTip = resources.GetString("fieldControlExcelColDate.FieldEditToolTip");
            fieldControlExcelColDate.XmlValue = "";
            fieldControlExcelColDate.ParentControl = this;
            fieldControlExcelColDate.ControlInit(GUIManager, Row, statReport.FIELD_ExcelColDate, ReadOnly, Manager, statReport.FIELD_ExcelColDate.AllowDBNull, statReport.FIELD_ExcelColDate.Caption, toolTip1, captionTip, editTip);
            fieldControlExcelColDate.OnDataChanged += ctl_OnDataChanged;
            fieldControlExcelColDate.OnSetError += fieldControl_OnSetError;
            FieldControls.Add(statReport.FIELD_ExcelColDate.Name, fieldControlExcelColDate);
            if (documentControl_ != null)
                ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlExcelColDate, statReport.FIELD_ExcelColDate);
            #endregion
            #region поле ExcelRowDate
            captionTip = resources.GetString("fieldControlExcelRowDate.FieldCaptionToolTip");
            editTip = resources.GetString("fieldControlExcelRowDate.FieldEditToolTip");
            fieldControlExcelRowDate.XmlValue = "";
            fieldControlExcelRowDate.ParentControl = this;
            fieldControlExcelRowDate.ControlInit(GUIManager, Row, statReport.FIELD_ExcelRowDate, ReadOnly, Manager, statReport.FIELD_ExcelRowDate.AllowDBNull, statReport.FIELD_ExcelRowDate.Caption, toolTip1, captionTip, editTip);
            fieldControlExcelRowDate.OnDataChanged += ctl_OnDataChanged;
            fieldControlExcelRowDate.OnSetError += fieldControl_OnSetError;
            FieldControls.Add(statReport.FIELD_ExcelRowDate.Name, fieldControlExcelRowDate);
            if (documentControl_ != null)
                ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlExcelRowDate, statReport.FIELD_ExcelRowDate);
            #endregion
            #region поле IsCalculated
            captionTip = resources.GetString("fieldControlIsCalculated.FieldCaptionToolTip");
            editTip = resources.GetString("fieldControlIsCalculated.FieldEditToolTip");
            fieldControlIsCalculated.XmlValue = "";
            fieldControlIsCalculated.ParentControl = this;
            fieldControlIsCalculated.ControlInit(GUIManager, Row, statReport.FIELD_IsCalculated, ReadOnly, Manager, statReport.FIELD_IsCalculated.AllowDBNull, statReport.FIELD_IsCalculated.Caption, toolTip1, captionTip, editTip);
            fieldControlIsCalculated.OnDataChanged += ctl_OnDataChanged;
            fieldControlIsCalculated.OnSetError += fieldControl_OnSetError;
            FieldControls.Add(statReport.FIELD_IsCalculated.Name, fieldControlIsCalculated);
            if (documentControl_ != null)
                ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlIsCalculated, statReport.FIELD_IsCalculated);
            #endregion
            #region поле DateProceedFrom
            captionTip = resources.GetString("fieldControlDateProceedFrom.FieldCaptionToolTip");
            editTip = resources.GetString("fieldControlDateProceedFrom.FieldEditToolTip");
            fieldControlDateProceedFrom.XmlValue = "";
            fieldControlDateProceedFrom.ParentControl = this;
            fieldControlDateProceedFrom.ControlInit(GUIManager, Row, statReport.FIELD_DateProceedFrom, ReadOnly, Manager, statReport.FIELD_DateProceedFrom.AllowDBNull, statReport.FIELD_DateProceedFrom.Caption, toolTip1, captionTip, editTip);
            fieldControlDateProceedFrom.OnDataChanged += ctl_OnDataChanged;
            fieldControlDateProceedFrom.OnSetError += fieldControl_OnSetError;
            FieldControls.Add(statReport.FIELD_DateProceedFrom.Name, fieldControlDateProceedFrom);
            if (documentControl_ != null)
                ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlDateProceedFrom, statReport.FIELD_DateProceedFrom);
            #endregion
            #region поле LastParsed
            captionTip = resources.GetString("fieldControlLastParsed.FieldCaptionToolTip");
            editTip = resources.GetString("fieldControlLastParsed.FieldEditToolTip");
            fieldControlLastParsed.XmlValue = "";
            fieldControlLastParsed.ParentControl = this;
            fieldControlLastParsed.ControlInit(GUIManager, Row, statReport.FIELD_LastParsed, ReadOnly, Manager, statReport.FIELD_LastParsed.AllowDBNull, statReport.FIELD_LastParsed.Caption, toolTip1, captionTip, editTip);
            fieldControlLastParsed.OnDataChanged += ctl_OnDataChanged;
            fieldControlLastParsed.OnSetError += fieldControl_OnSetError;
            FieldControls.Add(statReport.FIELD_LastParsed.Name, fieldControlLastParsed);
            if (documentControl_ != null)
                ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlLastParsed, statReport.FIELD_LastParsed);
            fieldControlLastParsed.IsFieldReadOnly = true;
            #endregion
            #region поле ControlCode
            captionTip = resources.GetString("fieldControlControlCode.FieldCaptionToolTip");
            editTip = resources.GetString("fieldControlControlCode.FieldEditToolTip");
            fieldControlControlCode.XmlValue = "";
            fieldControlControlCode.ParentControl = this;
            fieldControlControlCode.ControlInit(GUIManager, Row, statReport.FIELD_ControlCode, ReadOnly, Manager, statReport.FIELD_ControlCode.AllowDBNull, statReport.FIELD_ControlCode.Caption, toolTip1, captionTip, editTip);
            fieldControlControlCode.OnDataChanged += ctl_OnDataChanged;
            fieldControlControlCode.OnSetError += fieldControl_OnSetError;
            FieldControls.Add(statReport.FIELD_ControlCode.Name, fieldControlControlCode);
            if (documentControl_ != null)
                ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlControlCode, statReport.FIELD_ControlCode);
            #endregion
            #region поле ActiveFrom
            captionTip = resources.GetString("fieldControlActiveFrom.FieldCaptionToolTip");
            editTip = resources.GetString("fieldControlActiveFrom.FieldEditToolTip");
            fieldControlActiveFrom.XmlValue = "";
            fieldControlActiveFrom.ParentControl = this;
            fieldControlActiveFrom.ControlInit(GUIManager, Row, statReport.FIELD_ActiveFrom, ReadOnly, Manager, statReport.FIELD_ActiveFrom.AllowDBNull, statReport.FIELD_ActiveFrom.Caption, toolTip1, captionTip, editTip);
            fieldControlActiveFrom.OnDataChanged += ctl_OnDataChanged;
            fieldControlActiveFrom.OnSetError += fieldControl_OnSetError;
            FieldControls.Add(statReport.FIELD_ActiveFrom.Name, fieldControlActiveFrom);
            if (documentControl_ != null)
                ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlActiveFrom, statReport.FIELD_ActiveFrom);
            #endregion
            #region поле ActiveTo
            captionTip = resources.GetString("fieldControlActiveTo.FieldCaptionToolTip");
            editTip = resources.GetString("fieldControlActiveTo.FieldEditToolTip");
            fieldControlActiveTo.XmlValue = "";
            fieldControlActiveTo.ParentControl = this;
            fieldControlActiveTo.ControlInit(GUIManager, Row, statReport.FIELD_ActiveTo, ReadOnly, Manager, statReport.FIELD_ActiveTo.AllowDBNull, statReport.FIELD_ActiveTo.Caption, toolTip1, captionTip, editTip);
            fieldControlActiveTo.OnDataChanged += ctl_OnDataChanged;
            fieldControlActiveTo.OnSetError += fieldControl_OnSetError;
            FieldControls.Add(statReport.FIELD_ActiveTo.Name, fieldControlActiveTo);
            if (documentControl_ != null)
                ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlActiveTo, statReport.FIELD_ActiveTo);
            #endregion
            #region поле PreviouseStatReport
            captionTip = resources.GetString("fieldControlPreviouseStatReport.FieldCaptionToolTip");
            editTip = resources.GetString("fieldControlPreviouseStatReport.FieldEditToolTip");
            fieldControlPreviouseStatReport.XmlValue = "";
            fieldControlPreviouseStatReport.ParentControl = this;
            fieldControlPreviouseStatReport.ControlInit(GUIManager, Row, statReport.FIELD_PreviouseStatReport, ReadOnly, Manager, statReport.FIELD_PreviouseStatReport.AllowDBNull, statReport.FIELD_PreviouseStatReport.Caption, toolTip1, captionTip, editTip);
            fieldControlPreviouseStatReport.OnDataChanged += ctl_OnDataChanged;
            fieldControlPreviouseStatReport.OnSetError += fieldControl_OnSetError;
            FieldControls.Add(statReport.FIELD_PreviouseStatReport.Name, fieldControlPreviouseStatReport);
            if (documentControl_ != null)
                ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlPreviouseStatReport, statReport.FIELD_PreviouseStatReport);
            #endregion
            #region поле NextStatReport
            captionTip = resources.GetString("fieldControlNextStatReport.FieldCaptionToolTip");
            editTip = resources.GetString("fieldControlNextStatReport.FieldEditToolTip");
            fieldControlNextStatReport.XmlValue = "";
            fieldControlNextStatReport.ParentControl = this;
            fieldControlNextStatReport.ControlInit(GUIManager, Row, statReport.FIELD_NextStatReport, ReadOnly, Manager, statReport.FIELD_NextStatReport.AllowDBNull, statReport.FIELD_NextStatReport.Caption, toolTip1, captionTip, editTip);
            fieldControlNextStatReport.OnDataChanged += ctl_OnDataChanged;
            fieldControlNextStatReport.OnSetError += fieldControl_OnSetError;
            FieldControls.Add(statReport.FIELD_NextStatReport.Name, fieldControlNextStatReport);
            if (documentControl_ != null)
                ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlNextStatReport, statReport.FIELD_NextStatReport);
            #endregion
            base.ControlCollectionInit();
        }
    }
}
