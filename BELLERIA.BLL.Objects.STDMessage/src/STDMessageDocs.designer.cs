using System;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Objects.STDMessage.Resources;


namespace BELLERIA.BLL.Objects.STDMessage  {

    public class STDMessageDocs : BELLERIA.BLL.Document.Row, BELLERIA.BLL.Document.IRow, BELLERIA.BLL.Document.IRowEvents {

        protected BELLERIA.BLL.Document.IRow rowtemplate;

        public const string F_N_Sequence = "Sequence";
        public const string F_N_DocumentRef = "DocumentRef";
        public const string F_N_Name = "Name";

        #region Поля и их имена

        /// <summary>
        /// Field представление для поля Sequence
        /// </summary>
        public BELLERIA.BLL.Fields.FieldInt FIELD_Sequence {
          get {
            return Sequence_;
          }
        }
        
        /// <summary>
        /// Summary (краткое представление) для Sequence
        /// </summary>
        public string Sequence_Summary {
          get {
            return FIELD_Sequence.ViewValue == null ? string.Empty : FIELD_Sequence.ViewValue.ToString();
          }
        }
        
        /// <summary>
        /// Свойство для Sequence
        /// </summary>
        public int Sequence { 
          get { return Sequence_.Value; }
          set { Sequence_.Value = value; }
        }
        


        /// <summary>
        /// Field представление для поля DocumentRef
        /// </summary>
        public BELLERIA.BLL.Fields.GalbeTec FIELD_DocumentRef {
          get {
            return DocumentRef_;
          }
        }
        
        /// <summary>
        /// Summary (краткое представление) для DocumentRef
        /// </summary>
        public string DocumentRef_Summary {
          get {
            return FIELD_DocumentRef.ViewValue == null ? string.Empty : FIELD_DocumentRef.ViewValue.ToString();
          }
        }
        
        /// <summary>
        /// Свойство для DocumentRef
        /// </summary>
        public BELLERIA.BLL.Document.IDocument DocumentRef { 
          get { return DocumentRef_.Value; }
          set { DocumentRef_.Value = value; }
        }
        


        /// <summary>
        /// Field представление для поля Name
        /// </summary>
        public BELLERIA.BLL.Fields.FieldStringLocalized FIELD_Name {
          get {
            return Name_;
          }
        }
        
        /// <summary>
        /// Summary (краткое представление) для Name
        /// </summary>
        public string Name_Summary {
          get {
            return FIELD_Name.ViewValue == null ? string.Empty : FIELD_Name.ViewValue.ToString();
          }
        }
        
        /// <summary>
        /// Свойство для Name
        /// </summary>
        public string Name { 
          get { return Name_.Value; }
          set { 
          if (string.IsNullOrWhiteSpace(value))
          {
            Name_.Value = value;
          }
          else
          {
            Name_.Value = value.Length > 250 ? value.Substring(0, 250) : value; 
          }
          } }
        



        private BELLERIA.BLL.Fields.FieldInt Sequence_ = null;
        private BELLERIA.BLL.Fields.GalbeTec DocumentRef_ = null;
        private BELLERIA.BLL.Fields.FieldStringLocalized Name_ = null;

         
        #endregion Поля и их имена


        #region Конструкторы


        /// <summary>
        /// Конструктор для создания новой строки
        /// </summary>
        public STDMessageDocs(BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, Guid IDnew)
			: base(parent, parentRow)
		{
            BeforeConstructor_ManualCode();

            this.typeName_ = "STDMessageDocs";
            this.documentTypeName_ = "STDMessage";

            this.isNew = true;

            this.initRow(parent, parentRow);

            this.onload = true;
            base.FieldByName("ID").FieldValue = IDnew;
            this.onload = false;

            AfterConstructor_ManualCode();
        }


        /// <summary>
        /// Конструктор для создания новой строки
        /// </summary>
        public STDMessageDocs(BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow)
			: base(parent, parentRow)
		{
            BeforeConstructor_ManualCode();

            this.typeName_ = "STDMessageDocs";
            this.documentTypeName_ = "STDMessage";

            this.initRow(parent, parentRow);

            AfterConstructor_ManualCode();
        }


        /// <summary>
        /// Конструктор для создания новой строки
        /// </summary>
        public STDMessageDocs(BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow)
			: base(parent, parentRow, parentTreeRow)
		{
            BeforeConstructor_ManualCode();

            this.typeName_ = "STDMessageDocs";
            this.documentTypeName_ = "STDMessage";

            this.initRow(parent, parentRow);

            AfterConstructor_ManualCode();
        }


        /// <summary>
        /// Конструктор для создания новой строки
        /// </summary>
        public STDMessageDocs(BELLERIA.BLL.Document.IDocument document, BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow, bool template)
			: base(document, parent, parentRow, parentTreeRow, template)
		{
            BeforeConstructor_ManualCode();

            this.typeName_ = "STDMessageDocs";
            this.documentTypeName_ = "STDMessage";

            this.initRow(parent, parentRow);

            AfterConstructor_ManualCode();
        }


        /// <summary>
        /// Конструктор для создания новой строки
        /// </summary>
        public STDMessageDocs(BELLERIA.BLL.Document.IDocument document, BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, bool template)
			: base(document, parent, parentRow, template)
		{
            BeforeConstructor_ManualCode();

            this.typeName_ = "STDMessageDocs";
            this.documentTypeName_ = "STDMessage";

            this.initRow(parent, parentRow);

            AfterConstructor_ManualCode();
        }


        /// <summary>
        /// Конструктор вызывается DocumentManager
        /// </summary>
        public STDMessageDocs(IDocumentManager manager, BELLERIA.BLL.Document.IDocument document, BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow, bool template, string typeName)
            : base(manager, document, parent, parentRow, parentTreeRow, template, typeName) {
            BeforeConstructor_ManualCode();

            this.typeName_ = "STDMessageDocs";
            this.documentTypeName_ = "STDMessage";

            this.initRow(parent, parentRow);

            AfterConstructor_ManualCode();
        }


        /// <summary>
        /// Конструктор вызывается DocumentManager
        /// </summary>
        public STDMessageDocs(IDocumentManager manager, BELLERIA.BLL.Document.IDocument document, BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, bool template, string typeName)
            : base(manager, document, parent, parentRow, template, typeName) {
            BeforeConstructor_ManualCode();

            this.typeName_ = "STDMessageDocs";
            this.documentTypeName_ = "STDMessage";

            this.initRow(parent, parentRow);

            AfterConstructor_ManualCode();
        }


        /// <summary>
        /// метод, в котором создаются поля, содержащиеся в классе
        /// </summary>
        private void initRow(BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow) {
            rowDataType_ = RowDataType.Row;

            current_caption_ = BELLERIA.Common.SystemUtils.StringFromBase64String("0JTQvtC60YPQvNC10L3RgtGLICjQtNC+0L/QvtC70L3QuNGC0LXQu9GM0L3Qvik=");

            if (document_ != null && isTemplate_ == false) rowtemplate = base.Document.GetRowTemplate("STDMessageDocs");
          
              base.fieldRemove("ParentRowID");
   
            onload = true;  

			summary_template_ = "";

      	    Sequence_ = new BELLERIA.BLL.Fields.FieldInt(F_N_Sequence, new object[]{0});
            Sequence_.CodeName = "Int";
            Sequence_.AllowDBNull = false;
            Sequence_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("4oSW");
            Sequence_.ParentRow = this;
            base.fieldAdd(F_N_Sequence, Sequence_);



      	    DocumentRef_ = new BELLERIA.BLL.Fields.GalbeTec(F_N_DocumentRef, new object[]{string.Empty,this,System.Guid.Empty});
            DocumentRef_.Document_AllowChangeTypename = true;
            DocumentRef_.CodeName = "DocumentReference";
            DocumentRef_.AllowDBNull = false;
            DocumentRef_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JTQvtC60YPQvNC10L3Rgg==");
            DocumentRef_.ParentRow = this;
            base.fieldAdd(F_N_DocumentRef, DocumentRef_);



      	    Name_ = new BELLERIA.BLL.Fields.FieldStringLocalized(F_N_Name, new object[]{string.Empty});
            Name_.MaxLength = 0;
            Name_.CodeName = "MultiLanguageString";
            Name_.AllowDBNull = true;
            Name_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J3QsNC30LLQsNC90LjQtQ==");
            Name_.ParentRow = this;
            base.fieldAdd(F_N_Name, Name_);


      if (base.FieldByName("ParentTreeRowID") != null) {
          base.FieldByName("ParentTreeRowID").FieldValue = this.ParentTreeRow == null ? Guid.Empty : this.ParentTreeRow.ID;
      }

      if (base.Document is IObjectSubscriber) { ((IObjectSubscriber)base.Document).SubScribe_Row(this); }

			onload = false;
        }

        #endregion Конструкторы


        #region Переопределяемые методы

        /// <summary>
        /// Сохраняет строку в БД
        /// </summary>
        public override bool Save(bool recursive)
		{
			bool ret = true;
			BeforeSave_ManualCode();

			if (!isTemplate_)
			{
			  ret = base.Save(recursive);
            }
      
			AfterSave_ManualCode(recursive);
			return ret;
        }


        /// <summary>
        /// Сохраняет строку в БД
        /// </summary>
        public override bool Save()
		{
			bool ret = true;
			BeforeSave_ManualCode();

			if (!isTemplate_)
			{
			  ret = base.Save();
            }
      
			AfterSave_ManualCode(false);
			return ret;
        }


        public override BELLERIA.BLL.Document.IRowCollection PieceByKey(string Key)
        {
           if (isTemplate_) return null;

           if (string.IsNullOrWhiteSpace(Key)) return null;

            return null;
        }


      string BELLERIA.BLL.Document.IRow.Summary {
      get {
        return this.Summary;
      }
    }

    public override string Summary
    {
    get
    {
    if (isTemplate_) return base.TypeName;
    string result = string.Empty;
    if (!string.IsNullOrWhiteSpace(summary_template_)) {
    result = this.CalculatedSummary(this.summary_template_);
    if (!string.IsNullOrWhiteSpace(result))
    {
    return result;
    }
    }


            result = string.Empty
      + (FIELD_Sequence.IsEmpty? string.Empty : Sequence_Summary + " ")
      + (FIELD_DocumentRef.IsEmpty? string.Empty : DocumentRef_Summary + " ")
      + (FIELD_Name.IsEmpty? string.Empty : Name_Summary + " ")
      + string.Empty;
        if (string.IsNullOrWhiteSpace(result))
        {
            if (FieldKeys.Count > 0)
            {
                var field = this.FieldByName(F_N_Name);
                if (field != null && field.FieldValue != null)
                {
                    result = field.FieldValue.ToString();
                }
                else
                {
                    if (Sequence_Summary != null) if (this.Sequence_Summary.Length < 512) result = this.Sequence_Summary; else result = this.Sequence_Summary.Substring(0, 511);
                }
            }
        }
		result = GetSummary_ManualCode(result);
    return result;
    }// get
    }// summary
        

        public override BELLERIA.BLL.Document.IRow Copy()
        {
          BELLERIA.BLL.Document.IRow row = new STDMessageDocs(this.manager_, this.document_, this.parent_, this.ParentRow, this.ParentTreeRow, false, this.TypeName);
          ((STDMessageDocs)row).isCopy_ = true;
          this.CopyTo(row);
          return row;
        }

        public override void CopyTo(BELLERIA.BLL.Document.IRow row)
        {
          base.CopyTo(row);
        }

        #endregion Переопределяемые методы


        #region Клоны полей

        protected override void loadFieldsBack() {
            Sequence_ = (BELLERIA.BLL.Fields.FieldInt)fieldcollection[F_N_Sequence];
            DocumentRef_ = (BELLERIA.BLL.Fields.GalbeTec)fieldcollection[F_N_DocumentRef];
            Name_ = (BELLERIA.BLL.Fields.FieldStringLocalized)fieldcollection[F_N_Name];
          base.loadFieldsBack();
		}

        protected override void loadCollectionBack() {
          base.loadCollectionBack();
        }

        #endregion Клоны полей

        #region CreationDestructionHandling


        /// <summary>
        /// Признак наличия мультиязычных полей
        /// </summary>
        public override bool IsHaveMultilanguageData {
          get {
            return true;
          }
        }


        /// <summary>
        /// Признак учета строки в журнале изменений
        /// </summary>
        public override bool IsLoggable {
          get {
            return false;
          }
        }

        #endregion CreationDestructionHandling


        #region RowEvents

        protected override void setCollectionInCopy(BELLERIA.BLL.Document.Row row_in)
        {
            base.setCollectionInCopy(row_in);
        }

		
        #endregion RowEvents

        #region ManualCode

        protected void BeforeConstructor_ManualCode() {
			
        }

        protected void AfterConstructor_ManualCode() {
			
        }

        protected string GetSummary_ManualCode(string result) {
			return result;
        }

        protected void BeforeSave_ManualCode()
		{
        }
		
        protected void AfterSave_ManualCode(bool result)
		{
        }

        #endregion ManualCode

    }  // END CLASS DEFINITION STDMessageDocs


    public static class STDMessageDocs_Constants {

        public const string STDMessageDocs_TypeName = "STDMessageDocs";

        public const string Sequence = "Sequence";
        public const string Sequence_Filter = "Sequence";
        public const string DocumentRef = "DocumentRef";
        public const string DocumentRef_Filter = "DocumentRef_ID";
        public const string Name = "Name";
        public const string Name_Filter = "Name";

        public static string STDMessageDocs_Caption(System.Globalization.CultureInfo Culture) {
            System.Resources.ResourceManager Resources = STDMessage.Resources.Document.ResourceManager;
            return Resources.GetString("Caption", Culture);
        }

        public static System.Collections.Generic.List<BELLERIA.BLL.IFDJournalParameterColumn> GetDefaultViewColumns(System.Globalization.CultureInfo culture) {
            BELLERIA.BLL.IFDJournalParameterColumn column = null;
            System.Collections.Generic.List<BELLERIA.BLL.IFDJournalParameterColumn> list = Common.RowViewHelper.DefaultSystemRowViewColumns(culture, false, false);

            System.Resources.ResourceManager Resources = STDMessageDocs_DefView.ResourceManager;

            // Подготовка коллекции столбцов журнала 

            column = new Common.FDJournalParameterColumn(STDMessageDocs_Constants.Sequence, Resources.GetString(STDMessageDocs_Constants.Sequence, culture), ColumnSortType.AsNumeric, culture != null ? culture.Name : null, false, true, System.Data.DbType.Int64, typeof(BELLERIA.BLL.Fields.FieldInt));
            list.Add(column);
            column = new Common.FDJournalParameterColumn(STDMessageDocs_Constants.DocumentRef, Resources.GetString(STDMessageDocs_Constants.DocumentRef, culture), ColumnSortType.AsString, culture != null ? culture.Name : null, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.GalbeTec));
            list.Add(column);
            column = new Common.FDJournalParameterColumn(STDMessageDocs_Constants.Name, Resources.GetString(STDMessageDocs_Constants.Name, culture), ColumnSortType.AsString, culture != null ? culture.Name : null, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldStringLocalized));
            list.Add(column);
            return list;
        }
      
    } //end STDMessageDocs_Constants

}
