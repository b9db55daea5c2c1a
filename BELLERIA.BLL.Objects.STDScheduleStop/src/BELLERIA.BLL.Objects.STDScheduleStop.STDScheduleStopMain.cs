/*
 * Represents one schedule-stop row with a localized stop name and an integer number of seconds.
 * Every constructor sets the type names and calls initRow. initRow builds both fields, links the
 * row to its tree parent and subscribes it to its document's events. The typed field references
 * are re-bound from fieldcollection by loadFieldsBack. Save and Summary treat template rows
 * specially. The empty *_ManualCode hooks run at fixed points in construction, saving and summary
 * building.
 */
using System;
using System.Collections.Generic;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Fields;
using Field = BELLERIA.BLL.Fields;

namespace BELLERIA.BLL.Objects.STDScheduleStop
{
	public class STDScheduleStopMain : Row, IRow, IRowEvents
	{
        /// <summary>
        /// Row template fetched from the document by initRow, only when the row has a document and
        /// is not itself a template.
        /// </summary>
        protected IRow rowtemplate;

        //Поля
		public const string F_N_StopName = "StopName";
        
		public const string F_N_StopSeconds = "StopSeconds";

        #region Fields
        
        public FieldStringLocalized FIELD_StopName
		{
			get { return StopName_; }
		}
        FieldStringLocalized StopName_ = null;
        public string StopName_Summary
		{
			// Both *_Summary properties return String.Empty when ViewValue is null, so Summary
			// never concatenates null.
			get { return FIELD_StopName.ViewValue == null ? String.Empty : FIELD_StopName.ViewValue.ToString(); }
		}
		public string StopName
		{
			get { return StopName_.Value; }
			set
				{
                // Null or whitespace values are stored unchanged. Longer values are cut to 128
                // characters to match MaxLength: a 200-character name keeps its first 128.
                if (String.IsNullOrWhiteSpace(value)) { StopName_.Value = value; }
                else { StopName_.Value = value.Length > 128 ? value.Substring(0, 128) : value; }
				}
		}
        
        
        public FieldInt FIELD_StopSeconds
		{
			get { return StopSeconds_; }
		}
        FieldInt StopSeconds_ = null;
        public string StopSeconds_Summary
		{
			get { return FIELD_StopSeconds.ViewValue == null ? String.Empty : FIELD_StopSeconds.ViewValue.ToString(); }
		}
		public int StopSeconds
		{
			get { return StopSeconds_.Value; }
			set { StopSeconds_.Value = value; }
		}
        
        #endregion

        #region Constructor
		/// <summary>
		/// This is the only constructor that sets isNew. After initRow it writes the given Guid
		/// into the "ID" field, with onload set to true around the write as initRow does while
		/// building fields.
		/// </summary>
		public STDScheduleStopMain(IRowCollection parent, IRow parentRow, Guid IDnew) :
			base(parent, parentRow)
		{
            BeforeConstructor_ManualCode();

	    	typeName_ = "STDScheduleStopMain";
            documentTypeName_ = "STDScheduleStop";
            isNew = true;
            initRow(parent, parentRow);
            onload = true;
            FieldByName("ID").FieldValue = IDnew;
            onload = false;

            AfterConstructor_ManualCode();
        }
        

        public STDScheduleStopMain(IRowCollection parent, IRow parentRow) :
			base(parent, parentRow)
		{
            BeforeConstructor_ManualCode();

			typeName_ = "STDScheduleStopMain";
            documentTypeName_ = "STDScheduleStop";
            initRow(parent, parentRow);

            AfterConstructor_ManualCode();
        }
        
        public STDScheduleStopMain(IRowCollection parent, IRow parentRow, IRow parentTreeRow) :
			base(parent, parentRow, parentTreeRow)
		{
            BeforeConstructor_ManualCode();

			typeName_ = "STDScheduleStopMain";
            documentTypeName_ = "STDScheduleStop";
            initRow(parent, parentRow);

            AfterConstructor_ManualCode();
        }
        
        public STDScheduleStopMain(IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template) :
			base(document, parent, parentRow, parentTreeRow, template)
		{
            BeforeConstructor_ManualCode();

			typeName_ = "STDScheduleStopMain";
            documentTypeName_ = "STDScheduleStop";
            initRow(parent, parentRow);

            AfterConstructor_ManualCode();
        }
        
        public STDScheduleStopMain(IDocument document, IRowCollection parent, IRow parentRow, bool template) :
			base(document, parent, parentRow, template)
		{
            BeforeConstructor_ManualCode();

			typeName_ = "STDScheduleStopMain";
            documentTypeName_ = "STDScheduleStop";
            initRow(parent, parentRow);

            AfterConstructor_ManualCode();
        }
        
        public STDScheduleStopMain(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, Boolean template, String typeName) :
			base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
		{
            BeforeConstructor_ManualCode();

			typeName_ = "STDScheduleStopMain";
            documentTypeName_ = "STDScheduleStop";
            initRow(parent, parentRow);

            AfterConstructor_ManualCode();
        }
        
        public STDScheduleStopMain(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, Boolean template, String typeName) :
			base(manager, document, parent, parentRow, template, typeName)
		{
            BeforeConstructor_ManualCode();

			typeName_ = "STDScheduleStopMain";
            documentTypeName_ = "STDScheduleStop";
            initRow(parent, parentRow);

            AfterConstructor_ManualCode();
        }

        
        /// <summary>
        /// The Base64 caption below is the same literal that Document.STDScheduleStopMainCaption
        /// decodes.
        /// </summary>
        private void initRow(IRowCollection parent, IRow parentRow)
        {
            rowDataType_ = RowDataType.Row;

            current_caption_ = BELLERIA.Common.SystemUtils.StringFromBase64String("0KDQsNGB0L/QuNGB0LDQvdC40LUgLSDQvtGB0YLQsNC90L7QstC40YLRjCDRh9C10YDQtdC3");

            // GetRowTemplate uses the key that Document.initDocument registers with
            // addRowTemplate.
            if (document_ != null && !isTemplate_) rowtemplate = Document.GetRowTemplate("STDScheduleStopMain");

            // The "ParentRowID" field is removed, so code reading it through FieldByName on this
            // row type finds no such field.
            fieldRemove("ParentRowID");

			onload = true;
            // The summary template is left empty, so Summary skips CalculatedSummary and builds
            // its text from the stop name.
            summary_template_ = "";

            // Both fields are non-nullable. The name starts as string.Empty with a 128-character
            // limit, and the seconds field starts at 0.
            StopName_ = new FieldStringLocalized(F_N_StopName, string.Empty);
            StopName_.MaxLength = 128; StopName_.CodeName = @"MultiLanguageString"; StopName_.AllowDBNull = false; StopName_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J3QsNC30LLQsNC90LjQtQ=="); StopName_.ParentRow = this;
            fieldAdd(F_N_StopName, StopName_ );
            
            StopSeconds_ = new FieldInt(F_N_StopSeconds, 0);
            StopSeconds_.CodeName = @"Int"; StopSeconds_.AllowDBNull = false; StopSeconds_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHQtdC60YPQvdC0"); StopSeconds_.ParentRow = this;
            fieldAdd(F_N_StopSeconds, StopSeconds_ );

            // When the row has a ParentTreeRowID field, it is set to the tree parent's ID, or to
            // Guid.Empty when there is no tree parent.
            if (FieldByName("ParentTreeRowID") != null)
            {
                FieldByName("ParentTreeRowID").FieldValue = this.ParentTreeRow == null ? Guid.Empty : ParentTreeRow.ID;
            }

            // Subscription happens last, after the fields exist, because SubScribe_Row goes
            // through row.Fields.
            if (Document is IObjectSubscriber)
            {
                ((IObjectSubscriber)Document).SubScribe_Row(this);
            }

			onload = false;
        }
        #endregion

        #region Run-Time Override Methods

        public override bool Save(bool recursive)
        {
            bool result = true;

            BeforeSave_ManualCode();

            // Template rows are never passed to base.Save and report true. The manual hooks run
            // either way.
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

            // The parameterless overload always passes false to the after-save hook.
            AfterSave_ManualCode(false);
            
            return result;
        }

        #region Parts Methods

        public override IRowCollection PieceByKey(string Key)
        {
            // Template rows and blank keys return null, and this row type defines no child parts,
            // so every key returns null.
            if (isTemplate_) return null;
            if (string.IsNullOrWhiteSpace(Key)) return null;

            switch (Key)
            {
                default:
                    return null;
            }
        }


        string IRow.Summary
        {
            get { return Summary; }
        }

        public override string Summary
        {
            get
            {
                //В шаблонах строк (прототипах) вместо краткой информации - имя прототипа
				if (isTemplate_) return base.TypeName;

                //Получим резюме по шаблону
                string result = String.Empty;
                // Because initRow sets summary_template_ to "", this branch runs only if the
                // template is set to something else later.
                if (!String.IsNullOrWhiteSpace(summary_template_))
                {
                    result = CalculatedSummary(summary_template_);
                    if (!String.IsNullOrWhiteSpace(result))
                    {
                        return result;
                    }
                }

                //Резюме не сгенерировалось, составляем резюме "на коленке"                
                result = String.Empty
					+ (FIELD_StopName.IsEmpty ? String.Empty : StopName_Summary + " ")
					+ String.Empty;

                // When the name is empty, the first attempt yields "". The code then tries a
                // "Name" field, which initRow does not add, and then the stop-name summary itself.
                if (String.IsNullOrWhiteSpace(result))
                {
                    if (FieldKeys.Count > 0)
                    {
						IField tField = FieldByName(@"Name");
                        if (tField != null && tField.FieldValue != null)
                        {
                            result = tField.FieldValue.ToString();
                        }
                        else
                        {
							// Names of 512 characters or more are cut to 511. StopName's setter
							// limits it to 128, so this limit is reached only if the field is
							// filled another way.
							if (StopName_Summary != null)
								if (StopName_Summary.Length < 512) result = StopName_Summary;
								else result = StopName_Summary.Substring(0, 511);
                        }
                    }
                }

                // With a name such as "Central", the result here is "Central " with a trailing
                // space, because the concatenation above always appends one.
                result = GetSummary_ManualCode(result);

                return result;
            }
        }


        /// <summary>
        /// Копия строки
        /// </summary>
        /// <returns>Копия строки</returns>
        public override IRow Copy()
        {
            // The copy has the same manager, document, parent collection, parent row and tree
            // parent, and is never a template. It is marked as a copy before CopyTo fills in
            // values.
            IRow result = new STDScheduleStopMain(manager_, document_, parent_, ParentRow, ParentTreeRow, false, TypeName);
            (result as STDScheduleStopMain).isCopy_ = true;
            CopyTo(result);
            return result;
        }

        /// <summary>
        /// Копирование строки в другую строку
        /// </summary>
        public override void CopyTo(IRow row)
        {
            base.CopyTo(row);
        }

		protected override void loadFieldsBack()
		{
            // The typed references are re-read from fieldcollection by the F_N_ keys, so those
            // keys must match the names used with fieldAdd in initRow.
            StopName_ = (FieldStringLocalized)fieldcollection[F_N_StopName];
            StopSeconds_ = (FieldInt)fieldcollection[F_N_StopSeconds];

            base.loadFieldsBack();
		}

        protected override void loadCollectionBack()
        {
            
            base.loadCollectionBack();
        }

        public override bool IsHaveMultilanguageData
        {
            get
            {
                return true;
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
        #endregion
        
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

        #endregion
    }
}
