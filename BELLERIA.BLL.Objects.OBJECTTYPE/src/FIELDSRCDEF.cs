/*
 * Defines one row of an OBJECTTYPE document that stores a data-source setting as nine typed
 * fields: provider, connection string, source, id field, display, filter and sort strings, notes
 * and a yes/no flag. Each constructor runs the same sequence: the empty before-hook, setting the
 * type names, initRow, then the empty after-hook. initRow creates and registers the fields under
 * the F_N_ keys, and loadFieldsBack later rebinds the private references through those same keys.
 * Save skips the base save for template rows, and Summary builds the row's label from the
 * DataSource value with fallbacks.
 */
using System;
using System.Data;
using BELLERIA.Common;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Fields;

namespace BELLERIA.BLL.Objects.OBJECTTYPE
{
	/// <summary>
	/// Источник данных для поля типа 'объект'
	/// </summary>
 	public class FIELDSRCDEF : BELLERIA.BLL.Document.Row, IRow, IRowEvents
	{
		/// <summary>
		/// Filled by initRow from the owning document only when a document exists and this row is
		/// not itself a template; otherwise it stays null.
		/// </summary>
		protected IRow rowtemplate;

		//    Ключ для каждого реквизита в строке
		public const string F_N_Provider = "Provider";
		/// <summary>
		/// These keys are used both when initRow registers each field with fieldAdd and when
		/// loadFieldsBack reads it back from fieldcollection, so a key must stay the same in both
		/// places.
		/// </summary>
		public const string F_N_ConnectionString = "ConnectionString";
		public const string F_N_DataSource = "DataSource";
		public const string F_N_IDField = "IDField";
		public const string F_N_BriefString = "BriefString";
		public const string F_N_FilterString = "FilterString";
		public const string F_N_SortField = "SortField";
		public const string F_N_DescriptionString = "DescriptionString";
		public const string F_N_DontShowDialog = "DontShowDialog";


        /// <summary>
        /// Each FIELD_ accessor returns the field object itself, and the matching _Summary property
        /// returns its ViewValue as text, or an empty string when ViewValue is null.
        /// </summary>
        public FieldString FIELD_Provider { get => Provider_; }
        /// <summary>
        /// The Provider setter below stores null or whitespace unchanged and cuts longer text to
        /// 128 characters, which matches the MaxLength set in initRow; a 200-character value keeps
        /// its first 128.
        /// </summary>
        public string Provider_Summary => this.FIELD_Provider.ViewValue == null ? string.Empty : this.FIELD_Provider.ViewValue.ToString();
        /// <summary> Поставщик (тип, используемый механизмом доступа) </summary>
   		public string Provider { get { return Provider_.Value; } set { if(string.IsNullOrWhiteSpace(value)) {Provider_.Value=value;} else { Provider_.Value=value.Length>128?value.Substring(0, 128):value; } } }

        public FieldString FIELD_ConnectionString { get => ConnectionString_; }
        /// <summary>
        /// The ConnectionString setter stores null or whitespace unchanged and cuts anything else
        /// to 512 characters, so a 600-character string is stored as its first 512.
        /// </summary>
        public string ConnectionString_Summary => this.FIELD_ConnectionString.ViewValue == null ? string.Empty : this.FIELD_ConnectionString.ViewValue.ToString();
        /// <summary> Строка соединения с источником </summary>
   		public string ConnectionString { get { return ConnectionString_.Value; } set { if(string.IsNullOrWhiteSpace(value)) {ConnectionString_.Value=value;} else { ConnectionString_.Value=value.Length>512?value.Substring(0, 512):value; } } }

        public FieldString FIELD_DataSource { get => DataSource_; }
        public string DataSource_Summary => this.FIELD_DataSource.ViewValue == null ? string.Empty : this.FIELD_DataSource.ViewValue.ToString();
        /// <summary> Источник данных </summary>
   		public string DataSource { get { return DataSource_.Value; } set { if(string.IsNullOrWhiteSpace(value)) {DataSource_.Value=value;} else { DataSource_.Value=value.Length>512?value.Substring(0, 512):value; } } }

        public FieldString FIELD_IDField { get => IDField_; }
        /// <summary>
        /// IDField is capped at 128 characters like Provider; DataSource, BriefString, FilterString
        /// and SortField are capped at 512.
        /// </summary>
        public string IDField_Summary => this.FIELD_IDField.ViewValue == null ? string.Empty : this.FIELD_IDField.ViewValue.ToString();
        /// <summary> ID </summary>
   		public string IDField { get { return IDField_.Value; } set { if(string.IsNullOrWhiteSpace(value)) {IDField_.Value=value;} else { IDField_.Value=value.Length>128?value.Substring(0, 128):value; } } }

        public FieldString FIELD_BriefString { get => BriefString_; }
        public string BriefString_Summary => this.FIELD_BriefString.ViewValue == null ? string.Empty : this.FIELD_BriefString.ViewValue.ToString();
        /// <summary> Строковое представление </summary>
   		public string BriefString { get { return BriefString_.Value; } set { if(string.IsNullOrWhiteSpace(value)) {BriefString_.Value=value;} else { BriefString_.Value=value.Length>512?value.Substring(0, 512):value; } } }

        public FieldString FIELD_FilterString { get => FilterString_; }
        public string FilterString_Summary => this.FIELD_FilterString.ViewValue == null ? string.Empty : this.FIELD_FilterString.ViewValue.ToString();
        /// <summary> Фильтр источника данных </summary>
   		public string FilterString { get { return FilterString_.Value; } set { if(string.IsNullOrWhiteSpace(value)) {FilterString_.Value=value;} else { FilterString_.Value=value.Length>512?value.Substring(0, 512):value; } } }

        public FieldString FIELD_SortField { get => SortField_; }
        public string SortField_Summary => this.FIELD_SortField.ViewValue == null ? string.Empty : this.FIELD_SortField.ViewValue.ToString();
        /// <summary> Сортировка источника данных </summary>
   		public string SortField { get { return SortField_.Value; } set { if(string.IsNullOrWhiteSpace(value)) {SortField_.Value=value;} else { SortField_.Value=value.Length>512?value.Substring(0, 512):value; } } }

        public FieldMemo FIELD_DescriptionString { get => DescriptionString_; }
        /// <summary>
        /// The memo setter passes the value through with no length cut, and initRow sets no
        /// MaxLength for this field.
        /// </summary>
        public string DescriptionString_Summary => this.FIELD_DescriptionString.ViewValue == null ? string.Empty : this.FIELD_DescriptionString.ViewValue.ToString();
        /// <summary> Примечания </summary>
   		public string DescriptionString { get { return DescriptionString_.Value; } set { DescriptionString_.Value=value; } }

        public FieldEnum FIELD_DontShowDialog { get => DontShowDialog_; }
        /// <summary>
        /// The property below casts the stored int to enumYesNo when read and back to int when
        /// written.
        /// </summary>
        public string DontShowDialog_Summary => this.FIELD_DontShowDialog.ViewValue == null ? string.Empty : this.FIELD_DontShowDialog.ViewValue.ToString();
        /// <summary> Не показывать форму выбора </summary>
   		public enumYesNo DontShowDialog { get { return (enumYesNo)DontShowDialog_.Value; } set { DontShowDialog_.Value=(int)value; } }

        /// <summary>
        /// These stay null until initRow creates them or loadFieldsBack rebinds them, so reading
        /// any typed property before that throws a NullReferenceException.
        /// </summary>
        private FieldString Provider_ = null;
        private FieldString ConnectionString_ = null;
        private FieldString DataSource_ = null;
        private FieldString IDField_ = null;
        private FieldString BriefString_ = null;
        private FieldString FilterString_ = null;
        private FieldString SortField_ = null;
        private FieldMemo DescriptionString_ = null;
        private FieldEnum DontShowDialog_ = null;

		//    Конструкторы

		/// <summary> Конструктор новой строки </summary>
		public FIELDSRCDEF(IRowCollection parent, IRow parentRow, Guid IDnew) : base(parent, parentRow)
		{
		            BeforeConstructor_ManualCode();
		            base.typeName_ = "FIELDSRCDEF";
		            documentTypeName_ = "OBJECTTYPE";
		            // isNew is set before initRow runs, so the field setup already sees the row as
		            // new.
		            isNew = true;
		            initRow(parent, parentRow);
		            // The new ID is written while onload is raised, the same flag initRow raises
		            // while it fills in its defaults.
		            onload = true;
		            FieldByName("ID").FieldValue = IDnew;
		            onload = false;
		            AfterConstructor_ManualCode();
		}

		/// <summary> Конструктор существующей строки </summary>
		public FIELDSRCDEF(IRowCollection parent, IRow parentRow) : base(parent, parentRow)
		{
		            // Unlike the new-row constructor, this one leaves isNew and the ID field
		            // untouched.
		            BeforeConstructor_ManualCode();
		            base.typeName_ = "FIELDSRCDEF";
		            documentTypeName_ = "OBJECTTYPE";
		            initRow(parent, parentRow);
		            AfterConstructor_ManualCode();
		}

		/// <summary> Конструктор существующей строки </summary>
		public FIELDSRCDEF(IRowCollection parent, IRow parentRow, IRow parentTreeRow) : base(parent, parentRow, parentTreeRow)
		{
		            BeforeConstructor_ManualCode();
		            base.typeName_ = "FIELDSRCDEF";
		            documentTypeName_ = "OBJECTTYPE";
		            initRow(parent, parentRow);
		            AfterConstructor_ManualCode();
		}

		/// <summary> Конструктор существующей строки с полными параметрами </summary>
		public FIELDSRCDEF(BELLERIA.BLL.Document.IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template) : 
		            base(document, parent, parentRow, parentTreeRow, template)
        {
		            BeforeConstructor_ManualCode();
		            base.typeName_ = "FIELDSRCDEF";
		            documentTypeName_ = "OBJECTTYPE";
		            initRow(parent, parentRow);
		            AfterConstructor_ManualCode();
        }

		/// <summary> Конструктор существующей строки с полными параметрами </summary>
		public FIELDSRCDEF(BELLERIA.BLL.Document.IDocument document, IRowCollection parent, IRow parentRow, bool template) :
		            base(document, parent, parentRow, template)
        {
		            BeforeConstructor_ManualCode();
		            base.typeName_ = "FIELDSRCDEF";
		            documentTypeName_ = "OBJECTTYPE";
		            initRow(parent, parentRow);
		            AfterConstructor_ManualCode();
        }

		/// <summary> Конструктор существующей строки с полными параметрами</summary>
        public FIELDSRCDEF(BELLERIA.BLL.IDocumentManager manager, BELLERIA.BLL.Document.IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template, string typeName) : 
		            base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
        {
		            BeforeConstructor_ManualCode();
		            // The typeName passed to base is overwritten here with FIELDSRCDEF, so every
		            // instance reports this type name regardless of the argument.
		            base.typeName_ = "FIELDSRCDEF";
		            documentTypeName_ = "OBJECTTYPE";
		            initRow(parent, parentRow);
		            AfterConstructor_ManualCode();
        }

		/// <summary> Конструктор существующей строки с полными параметрами</summary>
        public FIELDSRCDEF(BELLERIA.BLL.IDocumentManager manager, BELLERIA.BLL.Document.IDocument document, IRowCollection parent, IRow parentRow, bool template, string typeName) :
		            base(manager, document, parent, parentRow, template, typeName)
        {
		            BeforeConstructor_ManualCode();
		            base.typeName_ = "FIELDSRCDEF";
		            documentTypeName_ = "OBJECTTYPE";
		            initRow(parent, parentRow);
		            AfterConstructor_ManualCode();
        }

        /// <summary>
        /// Builds the field set in a fixed order: it sets the row kind and caption, fetches the
        /// template, creates each field with its limits, caption and parent link, registers it
        /// under its key, and then links the row to its tree parent and subscriber.
        /// </summary>
        private void initRow(IRowCollection parent, IRow parentRow)
        {
			rowDataType_ = RowDataType.Collection;
            current_caption_ = SystemUtils.StringFromBase64String(@"0J7Qv9C40YHQsNC90LjQtSDQuNGB0YLQvtGH0L3QuNC60LAg0LTQsNC90L3Ri9GF");
			// Template rows never fetch a template of their own.
			if(document_!=null&&!isTemplate_) rowtemplate = Document.GetRowTemplate(@"FIELDSRCDEF");
			// onload stays raised until the end of this method, covering every field default set
			// below.
			onload = true;
			// Because the template is empty, the calculated branch in Summary is skipped unless
			// something assigns a template later.
			summary_template_ = @"";

			Provider_ = new FieldString(F_N_Provider, new object[]{""});
			Provider_.MaxLength = 128;
			Provider_.CodeName = @"String";
			Provider_.AllowDBNull =  true;
			Provider_.Caption = SystemUtils.StringFromBase64String(@"0J/RgNC+0LLQsNC50LTQtdGA");
			Provider_.ParentRow = this;
			fieldAdd(F_N_Provider, Provider_);

			ConnectionString_ = new FieldString(F_N_ConnectionString, new object[]{""});
			ConnectionString_.MaxLength = 512;
			ConnectionString_.CodeName = @"String";
			ConnectionString_.AllowDBNull =  true;
			ConnectionString_.Caption = SystemUtils.StringFromBase64String(@"0KHRgtGA0L7QutCwINGB0L7QtdC00LjQvdC10L3QuNGPINGBINC40YHRgtC+0YfQvdC40LrQvtC8");
			ConnectionString_.ParentRow = this;
			fieldAdd(F_N_ConnectionString, ConnectionString_);

			DataSource_ = new FieldString(F_N_DataSource, new object[]{""});
			DataSource_.MaxLength = 512;
			DataSource_.CodeName = @"String";
			DataSource_.AllowDBNull =  true;
			DataSource_.Caption = SystemUtils.StringFromBase64String(@"0JjRgdGC0L7Rh9C90LjQuiDQtNCw0L3QvdGL0YU=");
			DataSource_.ParentRow = this;
			fieldAdd(F_N_DataSource, DataSource_);

			IDField_ = new FieldString(F_N_IDField, new object[]{""});
			IDField_.MaxLength = 128;
			IDField_.CodeName = @"String";
			IDField_.AllowDBNull =  true;
			IDField_.Caption = SystemUtils.StringFromBase64String(@"SUQ=");
			IDField_.ParentRow = this;
			fieldAdd(F_N_IDField, IDField_);

			BriefString_ = new FieldString(F_N_BriefString, new object[]{""});
			BriefString_.MaxLength = 512;
			BriefString_.CodeName = @"String";
			BriefString_.AllowDBNull =  true;
			BriefString_.Caption = SystemUtils.StringFromBase64String(@"0JjRgdGC0L7Rh9C90LjQuiDQutGA0LDRgtC60L7QuSDQuNC90YTQvtGA0LzQsNGG0LjQuA==");
			BriefString_.ParentRow = this;
			fieldAdd(F_N_BriefString, BriefString_);

			FilterString_ = new FieldString(F_N_FilterString, new object[]{""});
			FilterString_.MaxLength = 512;
			FilterString_.CodeName = @"String";
			FilterString_.AllowDBNull =  true;
			FilterString_.Caption = SystemUtils.StringFromBase64String(@"0KTQuNC70YzRgtGAINC40YHRgtC+0YfQvdC40LrQsCDQtNCw0L3QvdGL0YU=");
			FilterString_.ParentRow = this;
			fieldAdd(F_N_FilterString, FilterString_);

			SortField_ = new FieldString(F_N_SortField, new object[]{""});
			SortField_.MaxLength = 512;
			SortField_.CodeName = @"String";
			SortField_.AllowDBNull =  true;
			SortField_.Caption = SystemUtils.StringFromBase64String(@"0KHQvtGA0YLQuNGA0L7QstC60LAg0LjRgdGC0L7Rh9C90LjQutCwINC00LDQvdC90YvRhQ==");
			SortField_.ParentRow = this;
			fieldAdd(F_N_SortField, SortField_);

			DescriptionString_ = new FieldMemo(F_N_DescriptionString, new object[]{""});
			DescriptionString_.CodeName = @"Memo";
			DescriptionString_.AllowDBNull =  true;
			DescriptionString_.Caption = SystemUtils.StringFromBase64String(@"0J/RgNC40LzQtdGH0LDQvdC40Y8=");
			DescriptionString_.ParentRow = this;
			fieldAdd(F_N_DescriptionString, DescriptionString_);

			// The flag starts at -1 rather than a member chosen by name.
			DontShowDialog_ = new FieldEnum(F_N_DontShowDialog, new object[]{-1});
			// The lookup table of YesNo values is attached only when a manager exists; without one
			// the field has no DataTable.
			if(Manager!=null) DontShowDialog_.DataTable = Manager.EnumeratorToDataTable(@"YesNo", true);
			DontShowDialog_.CodeName = @"YesNo";
			DontShowDialog_.AllowDBNull =  true;
			DontShowDialog_.Caption = SystemUtils.StringFromBase64String(@"0J3QtSDQv9C+0LrQsNC30YvQstCw0YLRjCDRhNC+0YDQvNGDINCy0YvQsdC+0YDQsA==");
			DontShowDialog_.ParentRow = this;
			fieldAdd(F_N_DontShowDialog, DontShowDialog_);

			// ParentTreeRowID is not created in this method; it is set only if the base row
			// provides it, and it gets Guid.Empty when there is no tree parent.
			if(FieldByName("ParentTreeRowID")!=null)
			{
			    FieldByName("ParentTreeRowID").FieldValue = ParentTreeRow != null ? ParentTreeRow.ID : Guid.Empty;
			}
			// Documents that implement IObjectSubscriber are told about every row at construction
			// time.
			if(Document is IObjectSubscriber)
			{
			    ((IObjectSubscriber)Document).SubScribe_Row(this);
			}
            onload = false;
        }

		/// <summary> Сохранить запись </summary>
		public override   bool Save(bool recursive)
        {
			// A template row skips the base save, so both overloads then return true without
			// persisting anything.
			bool methodResult=true;
            BeforeSave_ManualCode();
			if(!isTemplate_)
			{
			    methodResult = base.Save(recursive);
			}
			// The after-hook receives the recursive flag rather than the save result, even though
			// its parameter is named result.
			AfterSave_ManualCode(recursive);
            return methodResult;
        }

		/// <summary> Сохранить запись </summary>
		public override   bool Save()
        {
			bool methodResult=true;
            BeforeSave_ManualCode();
			if(!isTemplate_)
			{
			    methodResult = base.Save();
			}
			// The parameterless overload passes false to the after-hook.
			AfterSave_ManualCode(false);
            return methodResult;
        }

		public override   IRowCollection PieceByKey(string Key)
        {
                // Every path returns null, so this row exposes no child collection by key.
                if(isTemplate_) return null;
                if(string.IsNullOrWhiteSpace(Key)) return null;
				return null;
        }

		/// <summary>
		/// The explicit IRow implementation forwards to the override below, so both reach the same
		/// logic.
		/// </summary>
		string IRow.Summary { get { return Summary; } }
		/// <summary> Краткая информация о строке </summary>
		public override   string Summary
        {
            get
            {
                // A template row is labelled with its type name instead of field values.
                if(isTemplate_) return base.TypeName;
                string result=String.Empty;
				if(!string.IsNullOrWhiteSpace(summary_template_))
				{
                    result = CalculatedSummary(summary_template_);
                    if (!string.IsNullOrWhiteSpace(result))
                    {
                        return result;
                    }
				}
				// The label is the DataSource view value plus a trailing space; a DataSource of
				// Orders gives "Orders ", while an empty field gives an empty string and falls
				// through.
				result = String.Empty
						+(FIELD_DataSource.IsEmpty?String.Empty:DataSource_Summary+" ")
+ String.Empty; 
				if(string.IsNullOrWhiteSpace(result))
				{
					// The fallbacks apply only when the row has fields at all.
					if(FieldKeys.Count>0)
					{
						// A field named Name is preferred if the base row has one with a non-null
						// value; this class defines no such field itself.
						IField fld = FieldByName("Name");
						if(fld != null && fld.FieldValue != null) 
                        {
							result = fld.FieldValue.ToString();
                        }
						else {
							// Otherwise the Provider text is used: under 512 characters it is kept
							// whole, and longer text is cut to its first 511 characters.
							if(Provider_Summary != null) if(Provider_Summary.Length < 512) result = Provider_Summary; else result = Provider_Summary.Substring(0, 511); 
					    }
					}
				}
				// The hook can replace the computed label; at present it returns it unchanged.
				result = GetSummary_ManualCode(result);
				return result;
            }
        }

		public override   IRow Copy()
		{
			// The copy shares this row's manager, document, parent, parent row and tree parent,
			// and it is always built as a non-template.
			IRow row = new FIELDSRCDEF(manager_, document_, parent_, ParentRow, ParentTreeRow, false, TypeName);
			((FIELDSRCDEF)row).isCopy_=true;
			CopyTo(row);
			return row;
		}

		/// <summary> Копирование строки row в текущую (this) </summary>
		public override   void CopyTo(IRow row)
		{
			base.CopyTo(row);
		}

		/// <summary> Обнаружить все реквезиты в строке и запомнить указатели на них</summary>
        protected override   void loadFieldsBack()
		{
			// Each cast requires the stored field to be of the type initRow created; a different
			// field type under the same key makes the cast throw.
			Provider_=(FieldString)fieldcollection[F_N_Provider];
			ConnectionString_=(FieldString)fieldcollection[F_N_ConnectionString];
			DataSource_=(FieldString)fieldcollection[F_N_DataSource];
			IDField_=(FieldString)fieldcollection[F_N_IDField];
			BriefString_=(FieldString)fieldcollection[F_N_BriefString];
			FilterString_=(FieldString)fieldcollection[F_N_FilterString];
			SortField_=(FieldString)fieldcollection[F_N_SortField];
			DescriptionString_=(FieldMemo)fieldcollection[F_N_DescriptionString];
			DontShowDialog_=(FieldEnum)fieldcollection[F_N_DontShowDialog];
			// The base version runs after the typed references are rebound.
			base.loadFieldsBack();
		}

        protected override   void loadCollectionBack()
		{
			// This row declares no child collections of its own, so only the base logic runs.
			base.loadCollectionBack();
		}

		/// <summary> Содержит ли строка многоязычные данные </summary>
		public override   bool IsHaveMultilanguageData {get { return false; }}

		/// <summary> Необходимо ли вести журнал изменений для данной строки </summary>
		public override   bool IsLoggable {get { return false; }}
		
		/// <summary>
		/// There are no own collections to set here, so the base handles the copy.
		/// </summary>
		protected override   void setCollectionInCopy(Row row_in)
		{
			base.setCollectionInCopy(row_in);
		}

		/// <summary>
		/// This hook and the one below are empty, and every constructor calls them at its start and
		/// end.
		/// </summary>
		protected void BeforeConstructor_ManualCode()
		{
		}
		protected void AfterConstructor_ManualCode()
		{
		}

		/// <summary>
		/// Returns the label unchanged, so Summary's result is the computed value.
		/// </summary>
		protected string GetSummary_ManualCode(string result)
		{
			return result;
		}

		/// <summary>
		/// This hook and AfterSave_ManualCode run even for template rows that skip the base save.
		/// </summary>
		protected void BeforeSave_ManualCode()
		{	
		}
		
		protected void AfterSave_ManualCode(bool result)
		{
		}
	}
}
