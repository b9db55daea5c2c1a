/*
 * Defines a row type of the FDGenerationPack document that carries a single required reference,
 * FDAppRef, whose field is built for the FDApplication type. Every constructor runs the same
 * sequence: the BeforeConstructor hook, setting the type names, initRow to build and register the
 * field, then the AfterConstructor hook. initRow creates the GalbeTec field, adds it to the row's
 * fields and subscribes the row to its document; loadFieldsBack later rebinds the cached field
 * from the field collection. Summary, Save and the constructors call the manual-code hooks at the
 * end of the class, which here are empty or pass their input through.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using System.Linq.Expressions;

using BELLERIA.Constants;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;

using BELLERIA.Common;

using FD_Document = BELLERIA.BLL.Document.Document;

namespace BELLERIA.BLL.Objects.FDGenerationPack
{
    public class FDGenPackAPP : Row, IRow, IRowEvents
    {
        /// <summary>
        /// Всомогательная ссылка для быстрой генерации кода.
        /// </summary>
        protected IRow rowtemplate;



        #region [ Константы полей ]
        /// <summary>
        /// Key under which the field is added in initRow and looked up again in loadFieldsBack; it
        /// is the same text as FDGenPackAPP_Constants.FDAppRef.
        /// </summary>
        public const string F_N_FDAppRef = "FDAppRef";
        #endregion

        #region [ Fields ]
        /// <summary>
        /// FDAppRef			Приложение		документ				Обязательно для заполнения.	
        /// </summary>
        public GalbeTec FIELD_FDAppRef
        {
            get { return FDAppRef_; }
        }
        public string FDAppRef_Summary
        {
            // Converts the field's display value to text and turns a null ViewValue into an empty
            // string, so this property never returns null.
            get { return FIELD_FDAppRef.ViewValue == null ? string.Empty : FIELD_FDAppRef.ViewValue.ToString(); }
        }
        /// <summary>
        /// FDAppRef			Приложение		документ				Обязательно для заполнения.	
        /// </summary>
        public IDocument FDAppRef
        {
            // Reads and writes go straight to the GalbeTec field's Value; nothing is checked at
            // this level.
            get { return FDAppRef_.Value; }
            set { FDAppRef_.Value = value; }
        }
        #endregion       

        #region [ Fields data storage ]
        /// <summary>
        /// Created in initRow and replaced in loadFieldsBack by the instance held in
        /// fieldcollection; the properties above read through it.
        /// </summary>
        private GalbeTec FDAppRef_ = null;
        #endregion       

        /// <summary>Конструктор для создания записи. Идентификатор новой записи будет равен IDnew.</summary>
        public FDGenPackAPP(IRowCollection parent, IRow parentRow, Guid IDnew)
            : base(parent, parentRow)
        {
            BeforeConstructor_ManualCode();
            typeName_ = "FDGenPackAPP";
            documentTypeName_ = "FDGenerationPack";
            // isNew is set before initRow runs. The ID is then written while onload is true,
            // matching how initRow sets up fields; initRow has already reset onload to false, so
            // it is raised again here.
            isNew = true;
            initRow(parent, parentRow);
            onload = true;
            FieldByName("ID").FieldValue = IDnew;
            onload = false;
            AfterConstructor_ManualCode();
        }

        /// <summary>Конструктор, не создающий записи. Идентификатор новой записи присваивается по мере необходимости.</summary>
        public FDGenPackAPP(IRowCollection parent, IRow parentRow)
            : base(parent, parentRow)
        {
            BeforeConstructor_ManualCode();
            typeName_ = "FDGenPackAPP";
            documentTypeName_ = "FDGenerationPack";
            initRow(parent, parentRow);
            AfterConstructor_ManualCode();
        }

        /// <summary>
        /// Параметризованный конструктор для использования в методе FDObjectLoader.LoadDocument
        /// </summary>
        public FDGenPackAPP(IRowCollection parent, IRow parentRow, IRow parentTreeRow)
            : base(parent, parentRow, parentTreeRow)
        {
            BeforeConstructor_ManualCode();
            typeName_ = "FDGenPackAPP";
            documentTypeName_ = "FDGenerationPack";
            initRow(parent, parentRow);
            AfterConstructor_ManualCode();
        }

        /// <summary>
        /// Параметризованный конструктор для использования в методе FDObjectLoader.LoadDocument
        /// </summary>
        public FDGenPackAPP(IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template)
            : base(document, parent, parentRow, parentTreeRow, template)
        {
            BeforeConstructor_ManualCode();
            typeName_ = "FDGenPackAPP";
            documentTypeName_ = "FDGenerationPack";
            initRow(parent, parentRow);
            AfterConstructor_ManualCode();
        }

        /// <summary>
        /// Параметризованный конструктор для использования в методе FDObjectLoader.LoadDocument
        /// </summary>
        public FDGenPackAPP(IDocument document, IRowCollection parent, IRow parentRow, bool template)
            : base(document, parent, parentRow, template)
        {
            BeforeConstructor_ManualCode();
            typeName_ = "FDGenPackAPP";
            documentTypeName_ = "FDGenerationPack";
            initRow(parent, parentRow);
            AfterConstructor_ManualCode();
        }

        /// <summary>
        /// Параметризованный конструктор, вызывается в методе Copy
        /// </summary>
        public FDGenPackAPP(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template, string typeName)
            : base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
        {
            BeforeConstructor_ManualCode();
            typeName_ = "FDGenPackAPP";
            documentTypeName_ = "FDGenerationPack";
            initRow(parent, parentRow);
            AfterConstructor_ManualCode();
        }

        /// <summary>
        /// Параметризованный конструктор с менеджером документов и именем типа
        /// </summary>
        public FDGenPackAPP(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, bool template, string typeName)
            : base(manager, document, parent, parentRow, template, typeName)
        {
            BeforeConstructor_ManualCode();
            typeName_ = "FDGenPackAPP";
            documentTypeName_ = "FDGenerationPack";
            initRow(parent, parentRow);
            AfterConstructor_ManualCode();
        }

        private void initRow(IRowCollection parent, IRow parentRow)
        {
            rowDataType_ = RowDataType.Collection;
            current_caption_ = SystemUtils.StringFromBase64String("0KHQuNGB0YLQtdC80L3Ri9C1INC/0YDQuNC70L7QttC10L3QuNGP");

            // The template row is looked up only for a non-template row whose document_ is set;
            // template rows and rows without a document keep rowtemplate null.
            if (document_ != null && !isTemplate_)
                rowtemplate = Document.GetRowTemplate("FDGenPackAPP");

            // The base ParentRowID field is dropped before FDAppRef is added, so rows of this type
            // carry no ParentRowID field.
            fieldRemove("ParentRowID");

            onload = true;
            summary_template_ = "";
            // The field is constructed with the arguments FDApplication, this row and Guid.Empty.
            // AllowDBNull is false, which makes the field required.
            FDAppRef_ = new GalbeTec(F_N_FDAppRef, new object[] { "FDApplication", this, Guid.Empty });
            FDAppRef_.CodeName = "DocumentReference";
            FDAppRef_.AllowDBNull = false;
            FDAppRef_.Caption = SystemUtils.StringFromBase64String("0J/RgNC40LvQvtC20LXQvdC40LU=");
            FDAppRef_.ParentRow = this;
            fieldAdd(F_N_FDAppRef, FDAppRef_);

            if (parent != null && !isTemplate_)
            {
            }

            // ParentTreeRowID is filled only if the base defined such a field; when there is no
            // parent tree row it gets Guid.Empty.
            if (FieldByName("ParentTreeRowID") != null)
            {
                FieldByName("ParentTreeRowID").FieldValue = ParentTreeRow == null ? Guid.Empty : ParentTreeRow.ID;
            }

            // A null Document, or one that is not an IObjectSubscriber, is not subscribed;
            // subscription happens only after the field has been added.
            if (Document is IObjectSubscriber)
            {
                ((IObjectSubscriber)Document).SubScribe_Row(this);
            }
            onload = false;
        }

        /// <summary>
        /// Template rows are never written: base.Save is skipped and true is returned, but both
        /// manual hooks still run. AfterSave_ManualCode receives the recursive flag, not the save
        /// result.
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
        /// <summary>
        /// Behaves like Save(bool) with a non-recursive base save; the after-hook is given false.
        /// </summary>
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

        /// <summary>
        /// Returns null for every key: template rows and blank keys exit early, and any other key
        /// also falls through to null.
        /// </summary>
        public override IRowCollection PieceByKey(string Key)
        {
            if (isTemplate_)
                return null;

            if (string.IsNullOrWhiteSpace(Key))
                return null;
            string Left = string.Empty;
            string Right = Key;

            return null;
        }

        string IRow.Summary
        {
            get
            {
                return this.Summary;
            }
        }

        /// <summary>
        /// Template rows return TypeName, and a non-blank result from summary_template_ is returned
        /// directly. Because initRow sets that template to an empty string, the value is normally
        /// composed from FDAppRef below and then passed to GetSummary_ManualCode.
        /// </summary>
        public override string Summary
        {
            get
            {
                if (isTemplate_)
                    return TypeName;
                string result = string.Empty;

                if (!string.IsNullOrWhiteSpace(summary_template_))
                {
                    result = CalculatedSummary(summary_template_);
                    if (!string.IsNullOrWhiteSpace(result))
                    {
                        return result;
                    }
                }

                #region [ Compose result from summary fields ]
                // When FDAppRef has a value, the result is its display text plus a trailing space,
                // so "X" becomes "X ".
                result = string.Empty + (FIELD_FDAppRef.IsEmpty ? string.Empty : FDAppRef_Summary + " ") + string.Empty;
                #endregion

                #region [ Compose result from all fields ]
                // Reached only when FDAppRef added nothing. A Name field with a value wins.
                // Otherwise FDAppRef_Summary is used and cut to its first 511 characters once it
                // reaches 512, so a 600-character text keeps 511 characters.
                if (string.IsNullOrWhiteSpace(result))
                {
                    if (FieldKeys.Count > 0)
                    {
                        IField field = FieldByName("Name");
                        if (field != null && field.FieldValue != null)
                        {
                            result = field.FieldValue.ToString();
                        }
                        else
                        {
                            if (FDAppRef_Summary != null)
                                if (FDAppRef_Summary.Length < 512)
                                    result = FDAppRef_Summary;
                                else
                                    result = FDAppRef_Summary.Substring(0, 511);
                        }
                    }
                }
                #endregion
                result = GetSummary_ManualCode(result);
                return result;
            }
        }

        /// <summary>
        /// The copy is built with template set to false, so copying a template row yields a
        /// non-template row. isCopy_ is set before CopyTo fills the copy.
        /// </summary>
        public override IRow Copy()
        {
            IRow node = new FDGenPackAPP(manager_, document_, parent_, ParentRow, ParentTreeRow, false, TypeName);
            ((FDGenPackAPP)node).isCopy_ = true;
            CopyTo(node);

            return node;
        }

        public override void CopyTo(IRow row)
        {
            base.CopyTo(row);
        }

        /// <summary>
        /// loadFieldsBack
        /// Секция кода обратного связывания полей.
        /// </summary>
        protected override void loadFieldsBack()
        {
            // Rebinds the cached field to the object that fieldcollection holds under F_N_FDAppRef
            // before the base runs, so FIELD_FDAppRef and FDAppRef read that object. The direct
            // cast throws if another field type is stored under that key.
            FDAppRef_ = (GalbeTec)fieldcollection[F_N_FDAppRef];

            base.loadFieldsBack();
        }

        protected override void loadCollectionBack()
        {
            base.loadCollectionBack();
        }

        /// <summary>
        /// Содержит поля с мультиязычными данными ?
        /// </summary>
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

        protected override void setCollectionInCopy(Row row_in)
        {
            base.setCollectionInCopy(row_in);
        }
        #region [ Manual code area ]
        /// <summary>
        /// The hooks are called from the constructors, Save and Summary; they are empty or return
        /// their input unchanged, so the row's behaviour is entirely that of the code above.
        /// </summary>
        protected void BeforeConstructor_ManualCode()
        {
        }
        protected void AfterConstructor_ManualCode()
        {
        }

        /// <summary>
        /// Last step of the composed Summary. A different return value here changes the shown text,
        /// but not for template rows or for results taken from summary_template_.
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
