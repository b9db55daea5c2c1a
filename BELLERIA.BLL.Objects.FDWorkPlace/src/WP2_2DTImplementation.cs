using System;
using System.Collections.Generic;


//+ PROTECTED REGION ID(usings9733) ENABLED START
using BELLERIA.BLL.Document.Events;
//- PROTECTED REGION END
using BELLERIA.BLL.Document;

namespace BELLERIA.BLL.Objects.FDWorkPlace
{
    #region BLL object class WP2_2DTImplementation

    // object row
    public class WP2_2DTImplementation : BELLERIA.BLL.Document.Row, BELLERIA.BLL.Document.IRow, BELLERIA.BLL.Document.IRowEvents
    {
        #region Core Methods
        /// <summary>
        /// Shared row template fetched from the document; it stays null for template rows or rows
        /// without a document.
        /// </summary>
        protected BELLERIA.BLL.Document.IRow             rowtemplate;
		//+ PROTECTED REGION ID(fields9733) ENABLED START
        //- PROTECTED REGION END
        #endregion

        #region fields

        public const string F_N_Sequence = "Sequence";
        public const string F_N_ImplementationDoc = "ImplementationDoc";
        public const string F_N_TheComment = "TheComment";
        #region field vars
        private BELLERIA.BLL.Fields.FieldInt Sequence_ = null;
        public BELLERIA.BLL.Fields.FieldInt FIELD_Sequence { get { return Sequence_; } }
        public String Sequence_Summary
        {
            get
            {
                return FIELD_Sequence.ViewValue == null ? String.Empty : FIELD_Sequence.ViewValue.ToString();
            }
        }
        /// <summary>
        /// Sequence number drawn from the numerator when a row is created outside view mode; 0
        /// until assigned.
        /// </summary>
        public Int32 Sequence
        {
            get { return Sequence_.Value; }
            set { Sequence_.Value = value; }
        }

        private BELLERIA.BLL.Fields.GalbeTec ImplementationDoc_ = null;
        public BELLERIA.BLL.Fields.GalbeTec FIELD_ImplementationDoc { get { return ImplementationDoc_; } }
        public String ImplementationDoc_Summary
        {
            get
            {
                return FIELD_ImplementationDoc.ViewValue == null ? String.Empty : FIELD_ImplementationDoc.ViewValue.ToString();
            }
        }
        /// <summary>
        /// Reference to the implementation document; the field allows null and starts from
        /// Guid.Empty.
        /// </summary>
        public BELLERIA.BLL.Document.IDocument ImplementationDoc
        {
            get { return ImplementationDoc_.Value; }
            set { ImplementationDoc_.Value = value; }
        }

        private BELLERIA.BLL.Fields.FieldMemoLocalized TheComment_ = null;
        public BELLERIA.BLL.Fields.FieldMemoLocalized FIELD_TheComment { get { return TheComment_; } }
        public String TheComment_Summary
        {
            get
            {
                return FIELD_TheComment.ViewValue == null ? String.Empty : FIELD_TheComment.ViewValue.ToString();
            }
        }
        /// <summary>
        /// Multilingual memo; Value gives the text as a single string.
        /// </summary>
        public String TheComment
        {
            get { return TheComment_.Value; }
            set { TheComment_.Value = value; }
        }

        #endregion

        #endregion
        #region Constructors
        /// <summary>
        /// Выполняет инициализвцию нового объекта WP2_2DTImplementation с созданием новой строки хранилища, которой присваивается ID 
        /// из входного параметра конструктора. ID новой строки, например, м.б. присвоен заранее
        /// с помощью метода NewId() объекта Document для формирования ссылочной целостности.
        /// </summary>
        /// <param name="parent">Коллекция чайлдов - WP2_2DTImplementationCollection.</param> 
        /// <param name="parentRow">Родительская строка хранилища.</param>
        /// <param name="IDnew">ID новой строки хранилища.</param>
        public WP2_2DTImplementation(BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow,Guid IDnew)
            : base(parent, parentRow)
        {
			//+ PROTECTED REGION ID(BeforeConstructor9733) ENABLED START
            BeforeConstructor_ManualCode();
			//- PROTECTED REGION END

            typeName_ = "WP2_2DTImplementation";
            documentTypeName_ = "FDWorkPlace";
            
            // Marks the row as new before initRow, so the row is treated as unsaved from
            // construction.
            isNew = true;
            
            #region 
           
            #endregion

            initRow(parent, parentRow); 

            onload = true;
            // The ID must be assigned first, before any other field change, and with onload set so
            // the assignment is not treated as a user edit.
            FieldByName("ID").FieldValue = IDnew; // ID строки ДОЛЖЕН быть первым, до других изменений
            onload = false;

			//+ PROTECTED REGION ID(AfterConstructor9733) ENABLED START
            AfterConstructor_ManualCode();
			//- PROTECTED REGION END
        }

        /// <summary>
        /// Выполняет инициализвцию нового объекта WP2_2DTImplementation с созданием новой строки хранилища. ID строке присваивается конструктором.
        /// </summary>
        /// <param name="parent">Коллекция чайлдов - WP2_2DTImplementationCollection.</param> 
        /// <param name="parentRow">Родительская строка хранилища.</param>
        public WP2_2DTImplementation(BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow)
            : base(parent, parentRow)
        {
			//+ PROTECTED REGION ID(BeforeConstructor9733_2) ENABLED START
            BeforeConstructor_ManualCode();
			//- PROTECTED REGION END
            
            typeName_ = "WP2_2DTImplementation";
            documentTypeName_ = "FDWorkPlace";

            initRow(parent, parentRow);

			//+ PROTECTED REGION ID(AfterConstructor9733_2) ENABLED START
            AfterConstructor_ManualCode();
			//- PROTECTED REGION END
        }

        /// <summary>
        /// Выполняет инициализвцию нового объекта строки WP2_2DTImplementation с созданием новой строки хранилища. ID строке присваивается конструктором.
        /// </summary>
        /// <param name="parent">Коллекция чайлдов - WP2_2DTImplementationCollection.</param> 
        /// <param name="parentRow">Родительская строка хранилища.</param>
        /// <param name="parentTreeRow">Родительская корневая строка хранилища.</param>
        public WP2_2DTImplementation(BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow)
            : base(parent, parentRow, parentTreeRow)
        {
			//+ PROTECTED REGION ID(BeforeConstructor9733_3) ENABLED START
            BeforeConstructor_ManualCode();
			//- PROTECTED REGION END
            typeName_ = "WP2_2DTImplementation";
            documentTypeName_ = "FDWorkPlace";
            
			//+ PROTECTED REGION ID(AfterSInitialising9733_3) ENABLED START
			//- PROTECTED REGION END

            initRow(parent, parentRow);

			//+ PROTECTED REGION ID(AfterConstructor9733_3) ENABLED START
            AfterConstructor_ManualCode();
			//- PROTECTED REGION END
        }

        /// <summary>
        /// Выполняет инициализвцию нового объекта для хранения в памяти строки WP2_2DTImplementation.
        ///  Можно использовать параметр template = true для создания шаблона объекта WP2_2DTImplementation.
        /// </summary>
        /// <param name="document">Документ - объет модели хранилища.</param>
        /// <param name="parent">Родительская коллекция WP2_2DTImplementationCollection.</param>
        /// <param name="parentRow">Родительская строка хранилища.</param>
        /// <param name="parentTreeRow">Корневая строка-предок этой строки хранилища.</param>
        /// <param name="template">True - при создании аналога строки для вставки в коллекцию WP2_2DTImplementationCollection в роли обновляемого образа строки;
        ///    /// False - при создании в памяти строки хранилища для записи в коллекцию.</param>
        public WP2_2DTImplementation(BELLERIA.BLL.Document.IDocument document, BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow, bool template)
            : base(document, parent, parentRow, parentTreeRow, template)
        {
			//+ PROTECTED REGION ID(BeforeConstructor9733_4) ENABLED START
            BeforeConstructor_ManualCode();
			//- PROTECTED REGION END
            typeName_ = "WP2_2DTImplementation";
            documentTypeName_ = "FDWorkPlace";

            initRow(parent, parentRow); // проинициируем!

			//+ PROTECTED REGION ID(AfterConstructor9733_4) ENABLED START
            AfterConstructor_ManualCode();
			//- PROTECTED REGION END
        }

        /// <summary>
        /// Выполняет инициализвцию нового объекта для хранения в памяти строки WP2_2DTImplementation.
        ///     Можно использовать параметр template = true для создания шаблона объекта WP2_2DTImplementation.
        /// </summary>
        /// <param name="document">Документ - объет модели хранилища.</param>
        /// <param name="parent">Родительская коллекция WP2_2DTImplementationCollection.</param>
        /// <param name="parentRow">Родительская строка хранилища.</param>
        /// <param name="template">True - при создании аналога строки для вставки в коллекцию WP2_2DTImplementationCollection в роли обновляемого образа строки;
        ///    /// False - при создании в памяти строки хранилища для записи в коллекцию.</param>
        public WP2_2DTImplementation(BELLERIA.BLL.Document.IDocument document, BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, bool template)
            : base(document, parent, parentRow, template)
        {
			//+ PROTECTED REGION ID(BeforeConstructor9733_5) ENABLED START
            BeforeConstructor_ManualCode();
			//- PROTECTED REGION END
            typeName_ = "WP2_2DTImplementation";
            documentTypeName_ = "FDWorkPlace";

            initRow(parent, parentRow); // проинициируем!

			//+ PROTECTED REGION ID(AfterConstructor9733_5) ENABLED START
            AfterConstructor_ManualCode();
			//- PROTECTED REGION END
        }

        /// <summary>
        /// Конструктор для создания обновляемых образцов строк documentobject "WP2_2DTImplementation".
        /// Обновляемый образец строки documentobject создается вместе с коллекцией documentobject "WP2_2DocTypesCollection". Коллекция используется при добавлении в нее новой документобъектной строки - WP2_2DTImplementation, для замены конструктора.
        ///  Пользователльскому коду нет необходимости напрямую вызывать этот конструктор. В конечном итоге он вызывается из конструктора новых строк коллекции WP2_2DTImplementationCollection при вызове функции NewRow.
        /// </summary>
        /// <param name="manager">Объект "Менеджер документа".</param>
        /// <param name="document">Документ-владелец объекта строки documentobject.</param>
        /// <param name="parent">Родительская коллекция, в которой создается этот образец. Если ParentRow == null, это должна быть корневая коллекция бизнес-объекта WP2_2DTImplementationCollection.</param>
        /// <param name="parentRow">Владелец-строка в коллекции WP2_2DTImplementationCollection. Если это строка документа - ParentRow == null.</param>
        /// <param name="parentTreeRow">Корневая строка в иерархии коллекций, к которой относится эта строка. Если этот объект соответствует корневой строке, ParentTreeRow = null.</param>
        /// <param name="template">true - строка используется в качестве образца для замены конструктора, false - используется как обычная, ячейка памяти для сохранения экземпляра строки в памяти документа.</param>
        /// <param name="typeName">Имя типа, для которого создается объект-строка. Используется для динамического создания объектов.</param>
        public WP2_2DTImplementation(IDocumentManager manager, BELLERIA.BLL.Document.IDocument document, BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow, bool template, string typeName)
            : base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
        {
			//+ PROTECTED REGION ID(BeforeInitising9733___0) ENABLED START
            BeforeConstructor_ManualCode();
			//- PROTECTED REGION END
            typeName_ = "WP2_2DTImplementation";
            documentTypeName_ = "FDWorkPlace";

            initRow(parent, parentRow); // проинициируем!

			//+ PROTECTED REGION ID(AfterInitising9733___0) ENABLED START
            AfterConstructor_ManualCode();
			//- PROTECTED REGION END
        }

        /// <summary>
        /// Конструктор для создания обновляемых образцов строк documentobject "WP2_2DTImplementation".
        /// Обновляемый образец строки documentobject создается вместе с коллекцией documentobject "WP2_2DocTypesCollection". Коллекция используется при добавлении в нее новой документобъектной строки - WP2_2DTImplementation, для замены конструктора.
        ///  Пользователльскому коду нет необходимости напрямую вызывать этот конструктор. В конечном итоге он вызывается из конструктора новых строк коллекции WP2_2DTImplementationCollection при вызове функции NewRow.
        /// </summary>
        /// <param name="manager">Объект "Менеджер документа".</param>
        /// <param name="document">Документ-владелец объекта строки documentobject.</param>
        /// <param name="parent">Родительская коллекция, в которой создается этот образец. Если ParentRow == null, это должна быть корневая коллекция бизнес-объекта WP2_2DTImplementationCollection.</param>
        /// <param name="parentRow">Владелец-строка в коллекции WP2_2DTImplementationCollection. Если это строка документа - ParentRow == null.</param>
        /// <param name="template">true - строка используется в качестве образца для замены конструктора, false - используется как обычная, ячейка памяти для сохранения экземпляра строки в памяти документа.</param>
        /// <param name="typeName">Имя типа, для которого создается объект-строка. Используется для динамического создания объектов.</param>
        public WP2_2DTImplementation(IDocumentManager manager, BELLERIA.BLL.Document.IDocument document, BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, bool template, string typeName)
            : base(manager, document, parent, parentRow, template, typeName)
        {
			//+ PROTECTED REGION ID(BeforeConstructor9733___1) ENABLED START
            BeforeConstructor_ManualCode();
			//- PROTECTED REGION END
            typeName_ = "WP2_2DTImplementation";
            documentTypeName_ = "FDWorkPlace";

            initRow(parent, parentRow); // проинициируем!

			//+ PROTECTED REGION ID(AfterConstructor9733___1) ENABLED START
            AfterConstructor_ManualCode();
			//- PROTECTED REGION END
        }
        #endregion
        // инициализуем строку
        private void initRow(BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow)
        {
            // Runs for every constructor: sets the caption, creates the three fields and
            // subscribes the row to the document. Fields are created with onload set, so their
            // defaults do not count as edits.
            rowDataType_ = BELLERIA.BLL.Document.RowDataType.Collection;
            current_caption_ = BELLERIA.Common.SystemUtils.StringFromBase64String("0KDQtdCw0LvQuNC30LDRhtC40Y8=");

            if (document_ != null && !isTemplate_)
                rowtemplate = Document.GetRowTemplate("WP2_2DTImplementation");

            onload = true;
            summary_template_ = "";

			//+ PROTECTED REGION ID(InitVariables9733) ENABLED START
			//- PROTECTED REGION END

            #region Fields initialising

            Sequence_ = new BELLERIA.BLL.Fields.FieldInt(F_N_Sequence
                                              , ((int)0)) { CodeName = "Int", AllowDBNull = false, Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("4oSW"), ParentRow = this};
            // Fields are registered under the F_N_ names, and loadFieldsBack looks them up by the
            // same names; renaming one breaks the other.
            fieldAdd(F_N_Sequence, Sequence_);
            ImplementationDoc_ = new BELLERIA.BLL.Fields.GalbeTec(F_N_ImplementationDoc
                                              , "", this, System.Guid.Empty) { Document_AllowChangeTypename = true, CodeName = "DocumentReference", AllowDBNull = true, Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JTQtdGC0LDQu9C4INGA0LXQsNC70LjQt9Cw0YbQuNC4"), ParentRow = this};
            fieldAdd(F_N_ImplementationDoc, ImplementationDoc_);
            TheComment_ = new BELLERIA.BLL.Fields.FieldMemoLocalized(F_N_TheComment
                                              , string.Empty) { CodeName = "MultiLanguageMemo", AllowDBNull = true, Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQvtC80LzQtdC90YLQsNGA0LjQuA=="), ParentRow = this};
            fieldAdd(F_N_TheComment, TheComment_);
            #endregion

            #region Row Init
            if (parent != null && !isTemplate_)
            {
            }

            // ParentTreeRowID exists only if the base row defines it; root rows store Guid.Empty.
            if(FieldByName("ParentTreeRowID") != null)
			{
				FieldByName("ParentTreeRowID").FieldValue = ParentTreeRow == null ? Guid.Empty : ParentTreeRow.ID;
			}

            if (Document is IObjectSubscriber)
            {
                ((IObjectSubscriber)Document).SubScribe_Row(this);
            }
            #endregion
            onload = false;
			//+ PROTECTED REGION ID(initRowConstructor9733) ENABLED START
			//- PROTECTED REGION END
        }

        
        /// <summary>
        /// Template rows are never persisted, but the before and after hooks still run and the
        /// result stays true.
        /// </summary>
        public override bool Save(bool recursive)
        {
            bool result = true;

            #region
            BeforeSave_ManualCode();
            #endregion

            if (!isTemplate_)
            {
                result = base.Save(recursive);
            }

            #region

            AfterSave_ManualCode(recursive);

            #endregion

            return result;
        }

        public override bool Save()
        {
            bool result = true;

            #region
            BeforeSave_ManualCode();
            #endregion

            if (!isTemplate_) {
                result = base.Save();
            }

            #region

            // The non-recursive overload passes false to the after-save hook.
            AfterSave_ManualCode(false);

            #endregion

            return result;
        }

        #region Template pieces methods

        /// <summary>
        /// This row type has no sub-collections, so every key resolves to null.
        /// </summary>
        public override IRowCollection PieceByKey(String Key)
        {
            if (isTemplate_) return null;

            if (String.IsNullOrWhiteSpace(Key)) return null;

            #region Cases to build pieces according to template
            switch (Key)
            {
                default: return null;
            }
            #endregion
        }

        #endregion

        /// <summary>
        /// Формирование строки описания, иллюстрирующей открепленный от хранилища объект.
        /// </summary>
        String IRow.Summary => Summary;

        /// <summary>
        /// Формирование строки описания, иллюстрирующей открепленный от хранилища объект.
        /// </summary>
        public override string Summary
        {
            // The order is: a custom summary template, then the sequence number, then a Name
            // field, then the sequence text capped at 511 characters. Template rows return only
            // the type name.
            get
            {
				//+ PROTECTED REGION ID(Record9733Summary) ENABLED START
				if (isTemplate_) return TypeName;

                String result = String.Empty;
                // если есть пользовательский массив
                if (!String.IsNullOrWhiteSpace(summary_template_))
                {
                    result = CalculatedSummary(summary_template_);
                    if (!String.IsNullOrWhiteSpace(result))
                    {
                        return result;
                    }
                }
                // перейдем к стандартному
                result = String.Empty +
                               (Sequence_.IsEmpty ? String.Empty : Sequence_Summary + " ") + String.Empty;
                if (String.IsNullOrWhiteSpace(result))
                {
                    if (FieldKeys.Count > 0)
                    {
                        // найдем поле Наименование
                        BELLERIA.BLL.Document.IField nameF = FieldByName("Name");
                        if (nameF != null && nameF.FieldValue != null)
                        {
                            result = nameF.FieldValue.ToString();
                        }
                        else
                        {
                            // Keeps the fallback under 512 characters. For example, a
                            // 600-character value is cut to its first 511.
                            if(Sequence_Summary != null)
                            if(Sequence_Summary.Length <512)
                                result = Sequence_Summary;
                            else
                                result = Sequence_Summary.Substring(0, 511);
                        }
                    }
                }

                result = GetSummary_ManualCode(result);
                return result;
				//- PROTECTED REGION END
            }
        }

        // Очень важная функция - создает и возвращает копию строки-объекта с его данными
        // не копируются только данные, которые должны быть уникальны: ID
        public override BELLERIA.BLL.Document.IRow Copy()
        {
			//+ PROTECTED REGION ID(RecordCopyBefore9733) ENABLED START
			//- PROTECTED REGION END

            BELLERIA.BLL.Document.IRow result = new WP2_2DTImplementation(manager_,
                                                                                document_,
                                                                                parent_, 
                                                                                ParentRow, 
                                                                                ParentTreeRow, 
                                                                                false, 
                                                                                TypeName);

			//+ PROTECTED REGION ID(RecordCopyInit9733) ENABLED START
            ((WP2_2DTImplementation)result).isCopy_ = true;
			//- PROTECTED REGION END
            CopyTo(result);

            return result;
        }
        public override void CopyTo(IRow row)
        {
			//+ PROTECTED REGION ID(RecordCopyTo9733) ENABLED START
			//- PROTECTED REGION END
            base.CopyTo(row);
			//+ PROTECTED REGION ID(RecordCopyAfter9733) ENABLED START
			//- PROTECTED REGION END
        }

        /// <summary>
        /// Rebinds the typed field references after the field collection has been replaced. The
        /// keys must match those used in initRow.
        /// </summary>
        protected override void loadFieldsBack()
        {
			//+ PROTECTED REGION ID(loadFIELDSbk9733) ENABLED START
			//- PROTECTED REGION END
            
            Sequence_ = (BELLERIA.BLL.Fields.FieldInt)fieldcollection[F_N_Sequence];
            ImplementationDoc_ = (BELLERIA.BLL.Fields.GalbeTec)fieldcollection[F_N_ImplementationDoc];
            TheComment_ = (BELLERIA.BLL.Fields.FieldMemoLocalized)fieldcollection[F_N_TheComment];

            base.loadFieldsBack();
        }

        protected override void loadCollectionBack()
        {
			//+ PROTECTED REGION ID(loadCOLLbk9733) ENABLED START
			//- PROTECTED REGION END
            base.loadCollectionBack();
        }

        /// <summary>
        /// Reports multilingual data because TheComment is a FieldMemoLocalized.
        /// </summary>
        public override bool IsHaveMultilanguageData => true;
        public override bool IsLoggable => false;

        #region

        protected override void setCollectionInCopy(BELLERIA.BLL.Document.Row row_in)
        {
            base.setCollectionInCopy(row_in);
        }

        protected void BeforeConstructor_ManualCode()
        {
			//+ PROTECTED REGION ID(BeforeConstructor9733MC) ENABLED START
			//- PROTECTED REGION END
        }
        protected void AfterConstructor_ManualCode()
        {
			//+ PROTECTED REGION ID(AfterConstructor9733MC) ENABLED START
			//- PROTECTED REGION END
        }

        protected String GetSummary_ManualCode(String result)
        {
			//+ PROTECTED REGION ID(Summary9733MC) ENABLED START
			return result;
			//- PROTECTED REGION END
        }

        protected void BeforeSave_ManualCode()
        {
			//+ PROTECTED REGION ID(BefSaveROW9733MC) ENABLED START
			//- PROTECTED REGION END
        }
        protected void AfterSave_ManualCode(bool result)
        {
			//+ PROTECTED REGION ID(AftSaveROW9733MC) ENABLED START
			//- PROTECTED REGION END
        }
        #endregion

    }
    #endregion  BLL Row object class WP2_2DTImplementation

}
