using System;
using System.Collections.Generic;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields;
using BELLERIA.Common;
using BELLERIA.BLL.Document.Events;

namespace BELLERIA.BLL.Objects.STDScheduleRepeatPeriod
{
    #region STDScheduleRepeatPeriodMain
    public class STDScheduleRepeatPeriodMain : BELLERIA.BLL.Document.Row, IRow, IRowEvents
    {
        protected IRow rowtemplate;
        public const string F_N_PeriodName = "PeriodName";
        public BELLERIA.BLL.Fields.FieldStringLocalized FIELD_PeriodName { get { return PeriodName_; } }
        public string PeriodName_Summary { get { return FIELD_PeriodName.ViewValue == null ? string.Empty : FIELD_PeriodName.ViewValue.ToString(); } }
        public string PeriodName{get{return PeriodName_.Value;}set{if(string.IsNullOrWhiteSpace(value)){PeriodName_.Value=value;}else{PeriodName_.Value=value.Length>128?value.Substring(0,128):value;}}}
        public const string F_N_PeriodSeconds = "PeriodSeconds";
        public BELLERIA.BLL.Fields.FieldInt FIELD_PeriodSeconds { get { return PeriodSeconds_; } }
        public string PeriodSeconds_Summary { get { return FIELD_PeriodSeconds.ViewValue == null ? string.Empty : FIELD_PeriodSeconds.ViewValue.ToString(); } }
        public int PeriodSeconds{get{return PeriodSeconds_.Value;}set{PeriodSeconds_.Value=value;}}
        
        //fields
        private BELLERIA.BLL.Fields.FieldStringLocalized PeriodName_ = null;
        private BELLERIA.BLL.Fields.FieldInt PeriodSeconds_ = null;
        
        public STDScheduleRepeatPeriodMain(BELLERIA.BLL.Document.IRowCollection parent,BELLERIA.BLL.Document.IRow parentRow, Guid IDnew):base(parent,parentRow)
        {
			BeforeConstructor_ManualCode();
			typeName_ = "STDScheduleRepeatPeriodMain";
			documentTypeName_ = "STDScheduleRepeatPeriod";
			isNew = true;
 			initRow(parent,parentRow);
			onload=true;
            FieldByName("ID").FieldValue=IDnew;
			onload=false;
			AfterConstructor_ManualCode();
        }
        public STDScheduleRepeatPeriodMain(BELLERIA.BLL.Document.IRowCollection parent,BELLERIA.BLL.Document.IRow parentRow):base(parent,parentRow)
        {
			BeforeConstructor_ManualCode();
			typeName_ = "STDScheduleRepeatPeriodMain";
			documentTypeName_ = "STDScheduleRepeatPeriod";
 			initRow(parent,parentRow);
			AfterConstructor_ManualCode();
        }
		public STDScheduleRepeatPeriodMain(IRowCollection parent, IRow parentRow,IRow parentTreeRow):base(parent,parentRow,parentTreeRow)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "STDScheduleRepeatPeriodMain";
			documentTypeName_ = "STDScheduleRepeatPeriod";
 			initRow(parent,parentRow);
			AfterConstructor_ManualCode();
		}
        public STDScheduleRepeatPeriodMain(IDocument document,IRowCollection parent,IRow parentRow, IRow parentTreeRow, bool template):base(document,parent,parentRow,parentTreeRow,template)
        {
			BeforeConstructor_ManualCode();
			typeName_ = "STDScheduleRepeatPeriodMain";
			documentTypeName_ = "STDScheduleRepeatPeriod";
 			initRow(parent,parentRow);
			AfterConstructor_ManualCode();
        }

        public STDScheduleRepeatPeriodMain(IDocument document, IRowCollection parent, IRow parentRow, bool template)
            : base(document, parent, parentRow, template)
        {
			BeforeConstructor_ManualCode();
			typeName_ = "STDScheduleRepeatPeriodMain";
			documentTypeName_ = "STDScheduleRepeatPeriod";
 			initRow(parent,parentRow);
			AfterConstructor_ManualCode();
        }

		public STDScheduleRepeatPeriodMain(IDocumentManager manager, IDocument document, IRowCollection parent,IRow parentRow, IRow parentTreeRow, bool template, string typeName) : base(manager, document, parent, parentRow, parentTreeRow, template, typeName) 
		{
			BeforeConstructor_ManualCode();
			typeName_ = "STDScheduleRepeatPeriodMain";
			documentTypeName_ = "STDScheduleRepeatPeriod";
 			initRow(parent,parentRow);
			AfterConstructor_ManualCode();
		}
		
        public STDScheduleRepeatPeriodMain(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, bool template, string typeName)
            : base(manager, document, parent, parentRow, template, typeName)
        {
			BeforeConstructor_ManualCode();
			typeName_ = "STDScheduleRepeatPeriodMain";
			documentTypeName_ = "STDScheduleRepeatPeriod";
 			initRow(parent,parentRow);
			AfterConstructor_ManualCode();
        }
        private void initRow(IRowCollection parent, IRow parentRow)
        {
            rowDataType_ = RowDataType.Row; current_caption_ = SystemUtils.StringFromBase64String("0J/QtdGA0LjQvtC0INC/0L7QstGC0L7RgNCw");
            if(document_!=null && !isTemplate_) rowtemplate=Document.GetRowTemplate("STDScheduleRepeatPeriodMain");
            fieldRemove("ParentRowID");
            onload = true;
            summary_template_ = "";
            PeriodName_ = new BELLERIA.BLL.Fields.FieldStringLocalized(F_N_PeriodName, new object[] {string.Empty});
            PeriodName_.MaxLength=128;PeriodName_.CodeName = "MultiLanguageString";PeriodName_.AllowDBNull = false;
			PeriodName_.Caption=SystemUtils.StringFromBase64String("0J3QsNC30LLQsNC90LjQtQ==");
			PeriodName_.ParentRow=this;
            fieldAdd(F_N_PeriodName, PeriodName_);
            
            PeriodSeconds_ = new BELLERIA.BLL.Fields.FieldInt(F_N_PeriodSeconds, new object[] {0});
            PeriodSeconds_.CodeName = "Int";PeriodSeconds_.AllowDBNull = false;
			PeriodSeconds_.Caption=SystemUtils.StringFromBase64String("0J/QtdGA0LjQvtC0INC/0L7QstGC0L7RgNCwICjRgdC10Lop");
			PeriodSeconds_.ParentRow=this;
            fieldAdd(F_N_PeriodSeconds, PeriodSeconds_);
            
            if(parent!=null && !isTemplate_)
            {
           		
            }
            if(FieldByName("ParentTreeRowID")!=null)
            {
                FieldByName("ParentTreeRowID").FieldValue = ParentTreeRow==null?Guid.Empty:ParentTreeRow.ID;
            }
            if (Document is IObjectSubscriber)
            {
                (Document as IObjectSubscriber).SubScribe_Row(this);
            }
            onload = false;
        }

        
        
        
        
		public override bool Save(bool recursive)
		{
            bool result = true;
			BeforeSave_ManualCode();
			if (!isTemplate_)
            {
                result = base.Save(recursive);
            }
			AfterSave_ManualCode(recursive);
			return result;
		}
		public override bool Save()
		{
            bool result = true;
			BeforeSave_ManualCode();
			if (!isTemplate_)
            {
                result = base.Save();
            }
			AfterSave_ManualCode(false);
			return result;
		}
   		public override IRowCollection PieceByKey(string Key)
		{
			if(isTemplate_)return null;
			if (string.IsNullOrWhiteSpace(Key)) return null;
			switch (Key.ToLower())
			{
				default:
					return null;
			}
		}
        string IRow.Summary { get { return Summary; } }
        public override string Summary
        {
            get
            {
                if(isTemplate_)return base.TypeName;
				String result=String.Empty;
                if (! string.IsNullOrWhiteSpace(summary_template_))
                {
                    result = CalculatedSummary(summary_template_);
                    if (!string.IsNullOrWhiteSpace(result))
                    {
                        return result;
                    }
                }
                result = String.Empty + ((FIELD_PeriodName.IsEmpty) ? string.Empty : PeriodName_Summary+" ") + string.Empty ;
                if (string.IsNullOrWhiteSpace(result))
                {
                    if (FieldKeys.Count > 0)
                    {
                        BELLERIA.BLL.Document.IField field = FieldByName("Name");
                        if (field != null && field.FieldValue != null)
                        {
                            result = field.FieldValue.ToString();
                        }
                        else
                        {
							if(PeriodName_Summary != null)if(PeriodName_Summary.Length < 512)result = PeriodName_Summary; else result = PeriodName_Summary.Substring(0, 511);
                        }
                    }
                }
				result=GetSummary_ManualCode(result);
                return result;
            }
        }
        public override IRow Copy()
        {
            IRow copyResult =   new STDScheduleRepeatPeriodMain(manager_,document_,parent_,ParentRow,ParentTreeRow,false,TypeName);
            ((STDScheduleRepeatPeriodMain)copyResult).isCopy_ = true;
            (this as IRow).CopyTo(copyResult);
            return copyResult;
        }

        public override void CopyTo(IRow row)
        {

            base.CopyTo(row);
        }
		protected override void loadFieldsBack()
		{
            PeriodName_ =		(BELLERIA.BLL.Fields.FieldStringLocalized)fieldcollection[F_N_PeriodName];
            PeriodSeconds_ =		(BELLERIA.BLL.Fields.FieldInt)fieldcollection[F_N_PeriodSeconds];
            
			base.loadFieldsBack();
		}        
        protected override void loadCollectionBack()
        {
            
			
            base.loadCollectionBack();
        }

        /// <summary>
        /// Есть ли в этом объекте многоязыковые данные
        /// </summary>
        public override bool IsHaveMultilanguageData { get { 
                return true; 
        } }
        /// <summary>
        /// Этот параметр показывает что в документа не нужно писать историю
        /// </summary>
        public override bool IsLoggable { get { return false; } }

        protected override void setCollectionInCopy(Row row_in)
        {
            base.setCollectionInCopy(row_in);
        }

        protected void BeforeConstructor_ManualCode()
        {
        }
        protected void AfterConstructor_ManualCode()
        {
        }
        protected string GetSummary_ManualCode(string result)
        {
            return result;
        }
        protected void BeforeSave_ManualCode()
        {
        }
        protected void AfterSave_ManualCode(bool result)
        {
        }
    }
    #endregion STDScheduleRepeatPeriodMain
}
