/*
 * Row type for a localization namespace. It carries one string field, Name, capped at 512
 * characters, and owns one child collection of FDLocalizationRow rows stored under the key
 * "FDLocalizationRow". Each constructor sets the row and document type names and calls initRow,
 * which builds the field and the child collection, removes ParentRowID, fills ParentTreeRowID and
 * subscribes the row to its document. Summary prefers a computed template and falls back to the
 * Name text. Save, Copy and the load-back overrides keep the typed Name_ and collection references
 * in step with the base storage.
 */
using System;

using BELLERIA.BLL;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Fields;




namespace BELLERIA.BLL.Objects.FDLocalization
{
    public class LocalizeNameSpace : Row, IRow, IRowEvents
    {
        /// <summary>
        /// Fetched from the document in initRow only for non-template rows that have a document;
        /// otherwise it stays null.
        /// </summary>
        protected IRow rowtemplate;

        #region Описание полей


        #region Поле Name
        public const string F_N_Name = "Name";
        /// <summary>
        /// Created in initRow and re-bound from the field collection by loadFieldsBack; the Name
        /// properties read through it.
        /// </summary>
        private FieldString Name_=null;

        public FieldString FIELD_Name        
        {
            get
            {
                return Name_;
            }
        }

        public string Name_Summary
        {
            get
            {
                // A null ViewValue yields an empty string rather than null.
                return this.FIELD_Name.ViewValue == null ? String.Empty : this.FIELD_Name.ViewValue.ToString();
            }
        }

        public string Name
        {
            get

            {
                return Name_.Value;
            }

            set

            {
                // Null, empty and whitespace-only values are stored as given. Any other value
                // longer than 512 characters is cut to its first 512, so a 600-character name
                // keeps characters 0 to 511, matching the field's MaxLength.
                if (String.IsNullOrWhiteSpace(value))
                {
                    Name_.Value = value;
                }
                else
                {
                    Name_.Value = value.Length > 512 ? value.Substring(0, 512) : value;
                }
               
            }
        }
        #endregion
        #region Подчиненная таблица FDLocalizationRowCollection
        public const string FDLocalizationRowKey = "FDLocalizationRow";
        /// <summary>
        /// The caption is kept Base64-encoded and decoded once per row instance.
        /// </summary>
        public string FDLocalizationRowCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JvQvtC60LDQu9C40LfQvtCy0LDQvdC90YvQtSDRgNC10YHRg9GA0YHRiw==");

        private FDLocalizationRowCollection FDLocalizationRowCollection_ = null;

        public FDLocalizationRowCollection FDLocalizationRowCollection         
        {
            get
            {
                return FDLocalizationRowCollection_;
            }
        }
        #endregion

        #endregion
        #region Конструкторы
        /// <summary>
        /// Only this constructor marks the row new and writes the given Guid into the ID field.
        /// initRow has just set onload back to false, so onload is raised again around that write.
        /// </summary>
        public LocalizeNameSpace(IRowCollection parent, IRow parentRow, System.Guid IDnew)
            : base(parent, parentRow)
        {
            this.BeforeConstructor_ManualCode();

            typeName_ = "LocalizeNameSpace";
            documentTypeName_ = "FDLocalization";
            isNew = true;

            initRow(parent, parentRow);

            this.onload = true;

            this.FieldByName("ID").FieldValue = IDnew;

            this.onload = false;

            this.AfterConstructor_ManualCode();
        }

        public LocalizeNameSpace(IRowCollection parent, IRow parentRow)
            : base(parent, parentRow)
        {
            this.BeforeConstructor_ManualCode();

            typeName_ = "LocalizeNameSpace";
            documentTypeName_ = "FDLocalization";

            initRow(parent, parentRow);

            this.AfterConstructor_ManualCode();
        }

        public LocalizeNameSpace(IRowCollection parent, IRow parentRow, IRow parentTreeRow)
            : base(parent, parentRow, parentTreeRow)
        {
            this.BeforeConstructor_ManualCode();

            typeName_ = "LocalizeNameSpace";
            documentTypeName_ = "FDLocalization";

            initRow(parent, parentRow);

            this.AfterConstructor_ManualCode();
        }

        public LocalizeNameSpace(IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template)
            : base(document, parent, parentRow, parentTreeRow, template)
        {
            this.BeforeConstructor_ManualCode();

            typeName_ = "LocalizeNameSpace";
            documentTypeName_ = "FDLocalization";

            initRow(parent, parentRow);

            this.AfterConstructor_ManualCode();
        }

        public LocalizeNameSpace(IDocument document, IRowCollection parent, IRow parentRow, bool template)
            : base(document, parent, parentRow, template)
        {
            this.BeforeConstructor_ManualCode();

            typeName_ = "LocalizeNameSpace";
            documentTypeName_ = "FDLocalization";

            initRow(parent, parentRow);

            this.AfterConstructor_ManualCode();
        }

        public LocalizeNameSpace(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template, string typeName)
            : base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
        {
            this.BeforeConstructor_ManualCode();

            // typeName_ is assigned after the base constructor, so the row's type name ends up
            // "LocalizeNameSpace" whatever typeName is passed.
            typeName_ = "LocalizeNameSpace";
            documentTypeName_ = "FDLocalization";

            initRow(parent, parentRow);

            this.AfterConstructor_ManualCode();
        }

        public LocalizeNameSpace(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, bool template, string typeName)
            : base(manager, document, parent, parentRow, template, typeName)
        {
            this.BeforeConstructor_ManualCode();

            typeName_ = "LocalizeNameSpace";
            documentTypeName_ = "FDLocalization";

            initRow(parent, parentRow);

            this.AfterConstructor_ManualCode();
        }
        #endregion

        #region Инициализация строки из документа
        private void initRow(IRowCollection parent, IRow parentRow)
        {
            
            this.rowDataType_ = RowDataType.Row;
            current_caption_ = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/RgNC+0YHRgtGA0LDQvdGB0YLQstC+INC40LzRkdC9");
            if (this.document_ != null && !this.isTemplate_)
                this.rowtemplate = this.Document.GetRowTemplate("LocalizeNameSpace");
            // ParentRowID is removed from every row of this type, templates included.
            fieldRemove("ParentRowID");
            this.onload = true;
            // With an empty summary template, Summary skips CalculatedSummary and builds its text
            // from Name.
            this.summary_template_ = "";

            // Name starts as an empty string, must not be DB null and is limited to 512
            // characters, the same limit the Name setter enforces.
            this.Name_ = new FieldString(F_N_Name, String.Empty)
            {
                MaxLength = 512,
                CodeName = @"String",
                AllowDBNull=false,
                Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JjQvNGP"),
                ParentRow = this
            };

            this.fieldAdd(F_N_Name, this.Name_);
            
            // Templates and rows built without a parent collection get no child collection, so
            // FDLocalizationRowCollection and PieceByKey return null for them.
            if (parent != null && !this.isTemplate_)
            {
                // This row becomes the child collection's parent row. The cast throws
                // InvalidCastException if the parent's document is an IDocument that is not a
                // Document.
                this.FDLocalizationRowCollection_ = new FDLocalizationRowCollection(FDLocalizationRowKey, (Document)parent.Document, this);
                this.PieceCollectionAdd(FDLocalizationRowKey, this.FDLocalizationRowCollection_);
            }


            if (this.FieldByName("ParentTreeRowID") != null)
            {
                // A row without a tree parent gets Guid.Empty; the field is written only if the
                // base row defines it.
                this.FieldByName("ParentTreeRowID").FieldValue = this.ParentTreeRow == null ? System.Guid.Empty : this.ParentTreeRow.ID;
            }

            // Subscription comes last, after the field and child collection exist, and only when
            // the document implements IObjectSubscriber.
            if (this.Document is IObjectSubscriber)
            {
                (this.Document as IObjectSubscriber).SubScribe_Row(this);
            }

            this.onload = false;
        }
        #endregion

        #region Методы класса строки
        /// <summary>
        /// Templates skip the base save and report true, but both hooks still run.
        /// </summary>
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

            // The non-recursive overload passes false to the after-save hook.
            AfterSave_ManualCode(false);
            return result;
        }

        public override IRowCollection PieceByKey(string Key)
        {
            if (isTemplate_) return null;

            if (String.IsNullOrWhiteSpace(Key)) return null;

            // The key match is exact and case-sensitive; any key other than "FDLocalizationRow"
            // gives null.
            switch (Key)
            {
                case FDLocalizationRowKey:
                    return this.FDLocalizationRowCollection_;
            }

            return null;
        }

        string IRow.Summary        
        {
            get
            {
                return this.Summary;
            }
        }

        public override string Summary
        {
            get
            {
                // A template row is summarised by its type name.
                if (isTemplate_) return base.TypeName;

                string result = String.Empty;

                if (!String.IsNullOrWhiteSpace(summary_template_))
                { 
                    // Шаблон содержит значения
                    result = CalculatedSummary(summary_template_);
                    // Подсчет ссылок с шаблона
                    if (!String.IsNullOrWhiteSpace(result))
                        return result;
                }

                
                // For Name "Core" this yields "Core ", with the trailing space kept; an empty Name
                // gives an empty string and falls through to the block below.
                result = String.Empty
                + (this.FIELD_Name.IsEmpty ? String.Empty : this.Name_Summary + @" ")
                 + String.Empty;
			
                if (String.IsNullOrWhiteSpace(result))
                {
                    // The fallback uses the raw Name field value. Only when that field is missing
                    // or its value is null does it use Name_Summary, cut to 511 characters when it
                    // is 512 or longer.
                    if (this.FieldKeys.Count > 0)
                    {
                        var fldOther = this.FieldByName(F_N_Name);
                        if (fldOther != null && fldOther.FieldValue != null)
                        {
                            result = fldOther.FieldValue.ToString();
                        }
                        else
                        {
                            if (this.Name_Summary != null)
                                if (this.Name_Summary.Length < 512)
                                    result = this.Name_Summary;
                                else
                                    result = this.Name_Summary.Substring(0, 511);
                        }
                    }
                }

                result = GetSummary_ManualCode(result);
                return result;
            }
        }

        public override IRow Copy()
        {
            // The copy gets the same manager, document, parent collection and parent rows but is
            // never a template. It is flagged as a copy before the values are copied into it.
            IRow newrow = new LocalizeNameSpace(this.manager_, document_, this.parent_, this.ParentRow, this.ParentTreeRow, false, this.TypeName);
            (newrow as LocalizeNameSpace).isCopy_ = true;
            ((IRow)this).CopyTo(newrow);
            return newrow;
        }

        public override void CopyTo(IRow row)
        {
            base.CopyTo(row);
        }

        protected override void loadFieldsBack()
        {
            // The stored Name field must be a FieldString, otherwise the cast throws
            // InvalidCastException.
            this.Name_ = (FieldString)this.fieldcollection[F_N_Name];
            base.loadFieldsBack();
        }

        protected override void loadCollectionBack()
        {
            // Re-reads the typed child collection reference from the base piece storage before the
            // base reload runs.
            this.FDLocalizationRowCollection_ = (FDLocalizationRowCollection)this.PieceCollection_[FDLocalizationRowKey];
            base.loadCollectionBack();
        }

        public override bool IsHaveMultilanguageData
        {
            get
            {
                return false;
            }
        }

        public override bool IsLoggable
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// The target row receives a reference to this row's child collection object, not a new
        /// collection, so both rows then share its contents.
        /// </summary>
        protected override void setCollectionInCopy(Row row_in)
        {
            (row_in as LocalizeNameSpace).FDLocalizationRowCollection_ = this.FDLocalizationRowCollection_;
            base.setCollectionInCopy(row_in);
        }
        #endregion

        #region Пользовательские методы
        protected void BeforeConstructor_ManualCode()
        {
        }

        protected void AfterConstructor_ManualCode()
        {
        }

        /// <summary>
        /// Returns its input unchanged, so Summary's result is what the earlier steps produced.
        /// </summary>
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
        #endregion
    }
}
