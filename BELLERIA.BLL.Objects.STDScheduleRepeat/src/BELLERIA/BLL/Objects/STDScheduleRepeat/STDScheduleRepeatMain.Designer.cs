using System;
using System.Collections.Generic;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields;
using BELLERIA.Common;
using BELLERIA.BLL.Document.Events;

namespace BELLERIA.BLL.Objects.STDScheduleRepeat
{
    #region STDScheduleRepeatMain
    public class STDScheduleRepeatMain : BELLERIA.BLL.Document.Row, IRow, IRowEvents
    {
        protected IRow rowtemplate;
        public const string F_N_RepeatName = "RepeatName";
        public BELLERIA.BLL.Fields.FieldStringLocalized FIELD_RepeatName { get { return RepeatName_; } }
        public string RepeatName_Summary { get { return FIELD_RepeatName.ViewValue == null ? string.Empty : FIELD_RepeatName.ViewValue.ToString(); } }
        public string RepeatName{get{return RepeatName_.Value;}set{if(string.IsNullOrWhiteSpace(value)){RepeatName_.Value=value;}else{RepeatName_.Value=value.Length>128?value.Substring(0,128):value;}}}
        public const string F_N_RepeatSeconds = "RepeatSeconds";
        public BELLERIA.BLL.Fields.FieldInt FIELD_RepeatSeconds { get { return RepeatSeconds_; } }
        public string RepeatSeconds_Summary { get { return FIELD_RepeatSeconds.ViewValue == null ? string.Empty : FIELD_RepeatSeconds.ViewValue.ToString(); } }
        public int RepeatSeconds{get{return RepeatSeconds_.Value;}set{RepeatSeconds_.Value=value;}}
        
        //fields
        private BELLERIA.BLL.Fields.FieldStringLocalized RepeatName_ = null;
        private BELLERIA.BLL.Fields.FieldInt RepeatSeconds_ = null;
        
        public STDScheduleRepeatMain(BELLERIA.BLL.Document.IRowCollection parent,BELLERIA.BLL.Document.IRow parentRow, Guid IDnew):base(parent,parentRow)
        {
			BeforeConstructor_ManualCode();
			typeName_ = "STDScheduleRepeatMain";
			documentTypeName_ = "STDScheduleRepeat";
			isNew = true;
 			initRow(parent,parentRow);
			onload=true;
            FieldByName("ID").FieldValue=IDnew;
			onload=false;
			AfterConstructor_ManualCode();
        }
        public STDScheduleRepeatMain(BELLERIA.BLL.Document.IRowCollection parent,BELLERIA.BLL.Document.IRow parentRow):base(parent,parentRow)
        {
			BeforeConstructor_ManualCode();
			typeName_ = "STDScheduleRepeatMain";
			documentTypeName_ = "STDScheduleRepeat";
 			initRow(parent,parentRow);
			AfterConstructor_ManualCode();
        }
		public STDScheduleRepeatMain(IRowCollection parent, IRow parentRow,IRow parentTreeRow):base(parent,parentRow,parentTreeRow)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "STDScheduleRepeatMain";
			documentTypeName_ = "STDScheduleRepeat";
 			initRow(parent,parentRow);
			AfterConstructor_ManualCode();
		}
        public STDScheduleRepeatMain(IDocument document,IRowCollection parent,IRow parentRow, IRow parentTreeRow, bool template):base(document,parent,parentRow,parentTreeRow,template)
        {
			BeforeConstructor_ManualCode();
			typeName_ = "STDScheduleRepeatMain";
			documentTypeName_ = "STDScheduleRepeat";
 			initRow(parent,parentRow);
			AfterConstructor_ManualCode();
        }

        public STDScheduleRepeatMain(IDocument document, IRowCollection parent, IRow parentRow, bool template)
            : base(document, parent, parentRow, template)
        {
			BeforeConstructor_ManualCode();
			typeName_ = "STDScheduleRepeatMain";
			documentTypeName_ = "STDScheduleRepeat";
 			initRow(parent,parentRow);
			AfterConstructor_ManualCode();
        }

		public STDScheduleRepeatMain(IDocumentManager manager, IDocument document, IRowCollection parent,IRow parentRow, IRow parentTreeRow, bool template, string typeName) : base(manager, document, parent, parentRow, parentTreeRow, template, typeName) 
		{
			BeforeConstructor_ManualCode();
			typeName_ = "STDScheduleRepeatMain";
			documentTypeName_ = "STDScheduleRepeat";
 			initRow(parent,parentRow);
			AfterConstructor_ManualCode();
		}
		
        public STDScheduleRepeatMain(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, bool template, string typeName)
            : base(manager, document, parent, parentRow, template, typeName)
        {
			BeforeConstructor_ManualCode();
			typeName_ = "STDScheduleRepeatMain";
			documentTypeName_ = "STDScheduleRepeat";
 			initRow(parent,parentRow);
			AfterConstructor_ManualCode();
        }
        private void initRow(IRowCollection parent, IRow parentRow)
        {
            rowDataType_ = RowDataType.Row; current_caption_ = SystemUtils.StringFromBase64String("0J/QtdGA0LjQvtC0INC/0L7QstGC0L7RgNC10L3QuNGP");
            if(document_!=null && !isTemplate_) rowtemplate=Document.GetRowTemplate("STDScheduleRepeatMain");
            fieldRemove("ParentRowID");
            onload = true;
            summary_template_ = "";
            RepeatName_ = new BELLERIA.BLL.Fields.FieldStringLocalized(F_N_RepeatName, new object[] {string.Empty});
            RepeatName_.MaxLength=128;RepeatName_.CodeName = "MultiLanguageString";RepeatName_.AllowDBNull = false;
			RepeatName_.Caption=SystemUtils.StringFromBase64String("0J3QsNC30LLQsNC90LjQtQ==");
			RepeatName_.ParentRow=this;
            fieldAdd(F_N_RepeatName, RepeatName_);
            
            RepeatSeconds_ = new BELLERIA.BLL.Fields.FieldInt(F_N_RepeatSeconds, new object[] {0});
            RepeatSeconds_.CodeName = "Int";RepeatSeconds_.AllowDBNull = false;
			RepeatSeconds_.Caption=SystemUtils.StringFromBase64String("0J/QtdGA0LjQvtC0INCyINGB0LXQutGD0L3QtNCw0YU=");
			RepeatSeconds_.ParentRow=this;
            fieldAdd(F_N_RepeatSeconds, RepeatSeconds_);
            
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
                result = String.Empty + ((FIELD_RepeatName.IsEmpty) ? string.Empty : RepeatName_Summary+" ") + string.Empty ;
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
							if(RepeatName_Summary != null)if(RepeatName_Summary.Length < 512)result = RepeatName_Summary; else result = RepeatName_Summary.Substring(0, 511);
                        }
                    }
                }
				result=GetSummary_ManualCode(result);
                return result;
            }
        }
        public override IRow Copy()
        {
            IRow copyResult =   new STDScheduleRepeatMain(manager_,document_,parent_,ParentRow,ParentTreeRow,false,TypeName);
            ((STDScheduleRepeatMain)copyResult).isCopy_ = true;
            (this as IRow).CopyTo(copyResult);
            return copyResult;
        }

        public override void CopyTo(IRow row)
        {

            base.CopyTo(row);
        }
		protected override void loadFieldsBack()
		{
            RepeatName_ =		(BELLERIA.BLL.Fields.FieldStringLocalized)fieldcollection[F_N_RepeatName];
            RepeatSeconds_ =		(BELLERIA.BLL.Fields.FieldInt)fieldcollection[F_N_RepeatSeconds];
            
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
    #endregion STDScheduleRepeatMain
}
