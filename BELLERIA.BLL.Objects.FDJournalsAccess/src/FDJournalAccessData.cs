/*
 * Defines the row type for access data entries. Each row carries a date-time field that starts at
 * the local current time, a Guid field, and a reference field aimed at STDAcc_Account rows of the
 * STDAccount document. Every constructor sets the row and document type names and calls initRow.
 * initRow creates the three fields, adds them to the row, and registers the row with its
 * document's event subscriber once the fields exist. Save overrides skip the base save for
 * template rows. loadFieldsBack re-binds the typed field members after loading, and Summary builds
 * display text from the date and account fields with fallbacks.
 */
using System;
using System.Collections.Generic;

using BELLERIA.Common;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields;
using System.Resources;

namespace BELLERIA.BLL.Objects.FDJournalsAccess
{
    #region class FDJournalAccessData
    /// <summary>
    /// Rows of this type have no child collections, which is why PieceByKey returns null for every
    /// key.
    /// </summary>
    public class FDJournalAccessData : BELLERIA.BLL.Document.Row, BELLERIA.BLL.Document.IRow, BELLERIA.BLL.Document.IRowEvents
    {
        #region Описание типа строки

        #region Описание полей

        #region Ключи для доступа к полям

        /// <summary>
        /// Field names used to add the fields in initRow. loadFieldsBack looks the stored fields up
        /// by these same names.
        /// </summary>
        public const string F_N_AccessDT = "AccessDT";
        public const string F_N_AccessRowID = "AccessRowID";
        public const string F_N_AccessAccount = "AccessAccount";

        #endregion

        #region Обёртки поля AccessDT

        public BELLERIA.BLL.Fields.FieldDateTime FIELD_AccessDT { get { return this.AccessDT_; } }
        /// <summary>
        /// Each summary wrapper turns a null ViewValue into an empty string, so callers such as
        /// Summary never get null from it.
        /// </summary>
        public string AccessDT_Summary { get { return FIELD_AccessDT.ViewValue == null ? String.Empty : FIELD_AccessDT.ViewValue.ToString(); } }
        public System.DateTime AccessDT { get { return AccessDT_.Value; } set { AccessDT_.Value = value; } }
        #endregion

        #region Обёртки поля AccessRowID

        public BELLERIA.BLL.Fields.FieldGuid FIELD_AccessRowID { get { return this.AccessRowID_; } }
        public string AccessRowID_Summary { get { return FIELD_AccessRowID.ViewValue == null ? String.Empty : FIELD_AccessRowID.ViewValue.ToString(); } }
        public System.Guid AccessRowID { get { return AccessRowID_.Value; } set { AccessRowID_.Value = value; } }
        #endregion

        #region Обёртки поля AccessAccount

        public BELLERIA.BLL.Fields.FieldRow FIELD_AccessAccount { get { return this.AccessAccount_; } }
        public string AccessAccount_Summary { get { return FIELD_AccessAccount.ViewValue == null ? String.Empty : FIELD_AccessAccount.ViewValue.ToString(); } }
        public BELLERIA.BLL.Document.IRow AccessAccount { get { return AccessAccount_.Value; } set { AccessAccount_.Value = value; } }
        #endregion

        #region Определение полей

        /// <summary>
        /// These members stay null until initRow or loadFieldsBack assigns them, and the wrappers
        /// above dereference them without a check.
        /// </summary>
        private BELLERIA.BLL.Fields.FieldDateTime AccessDT_ = null;
        private BELLERIA.BLL.Fields.FieldGuid AccessRowID_ = null;
        private BELLERIA.BLL.Fields.FieldRow AccessAccount_ = null;

        #endregion

        #endregion

        #endregion

        #region Шаблоны коллекций

        #endregion

        #region Шаблоны строк

        /// <summary>
        /// Template fetched from the document in initRow. It stays null for template rows
        /// themselves and for rows built without a document.
        /// </summary>
        protected BELLERIA.BLL.Document.IRow rowtemplate;

        #endregion

        /// <summary>
        /// Конструктор класса для реализации логики строк документа
        /// </summary>
        public FDJournalAccessData(BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, System.Guid IDnew)
            : base(parent, parentRow)
        {
        	BeforeConstructor_ManualCode();
            typeName_ = "FDJournalAccessData";
            documentTypeName_ = "FDJournalsAccess";
            // Marks the row as new before initRow runs. The ID is then written while onload is
            // raised, the same flag initRow sets around field creation.
            this.isNew = true;
            initRow(parent, parentRow);
            this.onload = true;
            this.FieldByName("ID").FieldValue = IDnew;
            this.onload = false;
        	AfterConstructor_ManualCode();
        }

        /// <summary>
        /// Конструктор класса для реализации логики строк документа
        /// </summary>
        public FDJournalAccessData(BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow)
            : base(parent, parentRow)
        {
        	BeforeConstructor_ManualCode();
            typeName_ = "FDJournalAccessData";
            documentTypeName_ = "FDJournalsAccess";
            // The simplest constructor: it sets no ID and no new flag, and leaves both to the base
            // row.
            initRow(parent, parentRow);
        	AfterConstructor_ManualCode();
        }

        /// <summary>
        /// Конструктор класса для реализации логики строк документа
        /// </summary>
        public FDJournalAccessData(BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow)
            : base(parent, parentRow, parentTreeRow)
        {
        	BeforeConstructor_ManualCode();
            typeName_ = "FDJournalAccessData";
            documentTypeName_ = "FDJournalsAccess";
            initRow(parent, parentRow);
        	AfterConstructor_ManualCode();
        }

        /// <summary>
        /// The template-aware constructors pass the document and template flag to the base. initRow
        /// then reads isTemplate_ to decide whether to fetch the row template.
        /// </summary>
        public FDJournalAccessData(BELLERIA.BLL.Document.IDocument document, BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow, bool template)
            : base(document, parent, parentRow, parentTreeRow, template)
        {
        	BeforeConstructor_ManualCode();
            typeName_ = "FDJournalAccessData";
            documentTypeName_ = "FDJournalsAccess";
            initRow(parent, parentRow);
        	AfterConstructor_ManualCode();
        }

        public FDJournalAccessData(BELLERIA.BLL.Document.IDocument document, BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, bool template)
            : base(document, parent, parentRow, template)
        {
        	BeforeConstructor_ManualCode();
            typeName_ = "FDJournalAccessData";
            documentTypeName_ = "FDJournalsAccess";
            initRow(parent, parentRow);
        	AfterConstructor_ManualCode();
        }

		#region Шаблоны строк

        #region Шаблоны полей

        #endregion

        #endregion

        /// <summary>
        /// Used with template true by Document.initDocument and with template false by Copy. The
        /// typeName argument goes to the base, but typeName_ is afterwards overwritten with the
        /// fixed name.
        /// </summary>
        public FDJournalAccessData(IDocumentManager manager, BELLERIA.BLL.Document.IDocument document, BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow, bool template, string typeName)
            :base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
        {
            BeforeConstructor_ManualCode();
            typeName_ = "FDJournalAccessData";
            documentTypeName_ = "FDJournalsAccess";
            initRow(parent, parentRow);
            AfterConstructor_ManualCode();
        }

        public FDJournalAccessData(IDocumentManager manager, BELLERIA.BLL.Document.IDocument document, BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, bool template, string typeName)
            : base(manager, document, parent, parentRow, template, typeName)
        {
            BeforeConstructor_ManualCode();
            typeName_ = "FDJournalAccessData";
            documentTypeName_ = "FDJournalsAccess";
            initRow(parent, parentRow);
            AfterConstructor_ManualCode();
        }

        private void initRow(BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow)
        {
            // Marks this row type as collection data.
            rowDataType_ = RowDataType.Collection;

            // The caption is stored Base64-encoded and decoded at run time.
            current_caption_ = SystemUtils.StringFromBase64String("0JbRg9GA0L3QsNC7INC00L7RgdGC0YPQv9Cw");

            // A non-template row attached to a document asks that document for the template
            // registered under this type name.
            if (this.document_ != null && !this.isTemplate_)
                rowtemplate = this.Document.GetRowTemplate("FDJournalAccessData");

            // Removes the ParentRowID field inherited from the base row, so rows of this type
            // carry no parent-row link field.
            base.fieldRemove("ParentRowID");
            // onload stays raised through field creation and the default-value assignment below,
            // and is cleared at the end of initRow.
            onload = true;

	            // An empty summary template makes Summary skip CalculatedSummary and build its
	            // text from field values.
	            summary_template_ = "";
            #region Создание полей

            // Each field is created with the language default value for its type, marked
            // non-nullable, given a caption and this row as parent, and added under its F_N_ name.
            AccessDT_ = new BELLERIA.BLL.Fields.FieldDateTime(F_N_AccessDT, new object[] { new System.DateTime() });
            AccessDT_.CodeName = "DateTime";
            AccessDT_.AllowDBNull = false;
            AccessDT_.Caption = SystemUtils.StringFromBase64String("0JTQsNGC0LAg0LTQvtGB0YLRg9C/0LA=");


            AccessDT_.ParentRow = this;
            base.fieldAdd(F_N_AccessDT, AccessDT_);
                                    			// Every constructed row, templates and copies
                                    			// included, starts with the local current time in
                                    			// this field.
                                    			AccessDT_.AssignValue(System.DateTime.Now);

            AccessRowID_ = new BELLERIA.BLL.Fields.FieldGuid(F_N_AccessRowID, new object[] { new Guid() });
            AccessRowID_.CodeName = "Guid";
            AccessRowID_.AllowDBNull = false;
            AccessRowID_.Caption = SystemUtils.StringFromBase64String("SUQg0YHRgtGA0L7QutC4");


            AccessRowID_.ParentRow = this;
            base.fieldAdd(F_N_AccessRowID, AccessRowID_);



            // The reference field receives the manager, the two target type names and this row.
            // The same names appear as RowTypeName and DocumentTypeName on the journal column in
            // FDJournalAccessData_Constants.
            AccessAccount_ = new BELLERIA.BLL.Fields.FieldRow(F_N_AccessAccount, new object[] { new Guid(), this.Manager, "STDAcc_Account", "STDAccount", this });
            AccessAccount_.CodeName = "RowReference";
            AccessAccount_.AllowDBNull = false;
            AccessAccount_.Caption = SystemUtils.StringFromBase64String("0KHQvtGC0YDRg9C00L3QuNC6");


            AccessAccount_.ParentRow = this;
            base.fieldAdd(F_N_AccessAccount, AccessAccount_);

            #endregion

            #region Сопутствующий код построчно

            if (null != parent && !isTemplate_)
            {
            }
            // If the base row defines a tree-parent field, it is set to the tree parent's ID, or
            // to Guid.Empty when there is no tree parent.
            if (null != FieldByName("ParentTreeRowID"))
                FieldByName("ParentTreeRowID").FieldValue = ParentTreeRow == null ? Guid.Empty : ParentTreeRow.ID;
            // Subscription comes after the fields are added because Document.SubScribe_Row
            // iterates row.Fields to register each field with the event processor.
            if (this.Document is IObjectSubscriber)
            {
                (this.Document as IObjectSubscriber).SubScribe_Row(this);
            }

            #endregion

            #region Сопутствующий код общий

            #endregion
            onload = false;
        }

        #region Сохранение строки

        /// <summary>
        /// Template rows are never written: the base save is skipped and true is returned, but the
        /// manual-code hooks still run.
        /// </summary>
        public override bool Save(bool recursive)
        {
            bool result = true;
            BeforeSave_ManualCode();
            if (!isTemplate_)
            {
                #region BeforeSave

                #endregion

                result = base.Save(recursive);

                #region AfterSave

                #endregion

            }
            AfterSave_ManualCode(recursive);
            return result;
        }

        /// <summary>
        /// Same flow as the recursive overload, except that the after-save hook receives false.
        /// </summary>
        public override bool Save()
        {
            bool result = true;
			BeforeSave_ManualCode();
            if (!isTemplate_)
            {
                #region BeforeSave

                #endregion

                result = base.Save();

                #region AfterSave

                #endregion

            }
			AfterSave_ManualCode(false);
            return result;
        }

        #endregion

        #region Получение коллекции строк дочерних объектов

		
        #endregion

		public override IRowCollection PieceByKey(string Key)
		{
            // Template rows and blank keys return null before the switch. The switch has no cases,
            // so the result is null for every key.
            if (isTemplate_) return null;
            if (string.IsNullOrWhiteSpace(Key))
			    return null;
			
			switch (Key)
			{
			}
			
		    return null;
		}
		
		#region Текстовое описание строки

        string IRow.Summary { get { return Summary; } }

		public override string Summary { 
            get {
                // Template rows return the type name instead of field text.
                if (isTemplate_) return base.TypeName;
                string result = string.Empty;
                // A non-empty summary template takes priority when it yields text. Because initRow
                // sets the template empty, this branch is skipped by default.
                if (!string.IsNullOrWhiteSpace(summary_template_))
                {
                    result = CalculatedSummary(summary_template_);
                    if (!string.IsNullOrWhiteSpace(result))
                    {
                        return result;
                    }
                }
                // Non-empty date and account summaries are joined, each followed by a space. For
                // example, a date D and an account A give "D A " with a trailing space, and a row
                // with only a date gives "D ".
                result = string.Empty
                                  + (FIELD_AccessDT.IsEmpty ? string.Empty : AccessDT_Summary + " ")
                                  + (FIELD_AccessAccount.IsEmpty ? string.Empty : AccessAccount_Summary + " ")
                                    + string.Empty;
                // When both fields are empty and the row has any fields, a field named Name is
                // used if it exists and has a value.
                if (string.IsNullOrWhiteSpace(result))
                {
                    if (FieldKeys.Count > 0)
                    {
                        IField field = this.FieldByName("Name");
                        if (field != null && field.FieldValue != null)
                        {
                            result = field.FieldValue.ToString();
                        }
                        else
                        {
                             // AccessDT_Summary is never null, because its wrapper returns an
                             // empty string. A text of 512 or more characters is cut to its first
                             // 511.
                             if (AccessDT_Summary != null)
						     if (AccessDT_Summary.Length < 512)
							     result = AccessDT_Summary;
						     else
							     result = AccessDT_Summary.Substring(0, 511);
                        }
                    }
                }
                // The final text passes through GetSummary_ManualCode, which returns it unchanged.
                result = GetSummary_ManualCode(result);
                return result;

            } 
        }

		
		#endregion
		
		#region Копия строки

        public override IRow Copy()
        {
            // Builds a non-template row with the same manager, document, collection and parents,
            // so the copy also subscribes itself and is stamped with the current time. It then
            // flags the row as a copy and copies the values in through CopyTo.
            IRow row = new FDJournalAccessData(manager_, document_, this.parent_, ParentRow, ParentTreeRow, false, TypeName);
			(row as FDJournalAccessData).isCopy_ = true;
            ((IRow)this).CopyTo(row);
            return row;
        }

        public override void CopyTo(IRow row)
        {
			// No extra copying beyond the base row's.
			base.CopyTo(row);
        }
		
		#endregion
        #region Перепривязка к полям и коллекциям при загрузке

        protected override void loadFieldsBack()
        {
            // After loading, the typed members are re-bound to the field objects stored under the
            // F_N_ names; a cast throws if a stored field has another type. The base rebinding
            // follows.
            AccessDT_ = (BELLERIA.BLL.Fields.FieldDateTime)fieldcollection[F_N_AccessDT];
            AccessRowID_ = (BELLERIA.BLL.Fields.FieldGuid)fieldcollection[F_N_AccessRowID];
            AccessAccount_ = (BELLERIA.BLL.Fields.FieldRow)fieldcollection[F_N_AccessAccount];
            base.loadFieldsBack();
        }

        protected override void loadCollectionBack()
        {
            base.loadCollectionBack();
        }

        #endregion
        #region Версификация

		/// <summary>
		/// This row type holds no multilanguage data and keeps no change log.
		/// </summary>
		public override bool IsHaveMultilanguageData { get { return false; } }
        // Сообщает о необходимости ведения лога изменений для документа данного типа
        public override bool IsLoggable { get { return false; } }
		
		#endregion
		
        #region Создание полноценной копии строки

        /// <summary>
        /// Установка ссылок в полной копии строки
        /// </summary>
        /// <param name="row_in">Копируемая строка</param>
        protected override void setCollectionInCopy(Row row_in)
        {
            base.setCollectionInCopy(row_in);
        }

        #endregion
        #region Функциональная логика
		/// <summary>
		/// Empty extension hooks called by every constructor, by both Save overloads and by
		/// Summary. As shown, they change nothing.
		/// </summary>
		protected void BeforeConstructor_ManualCode()
		{
		
		} 
		
		/// <summary>
		/// Разработчик может использовать этот метод в своих целях
		/// </summary>
		protected void AfterConstructor_ManualCode()
		{
		
		} 
		/// <summary>
		/// Разработчик может использовать этот метод в своих целях
		/// </summary>
		/// <param name="result">Текущее значение строки</param>
		/// <returns>Новое значение строки с учётом ручной обработки</returns>
		protected string GetSummary_ManualCode(string result)
		{
		  return result;
		}
		
		/// <summary>
		/// Метод вызываемый перед началом сохранения
		/// </summary>
		protected void BeforeSave_ManualCode()
		{
		
		}
		
		/// <summary>
		/// Метод вызываемый после завершения сохранения
		/// </summary>
		protected void AfterSave_ManualCode(bool result)
		{
		
		}
		#endregion
    }
    #endregion
}
