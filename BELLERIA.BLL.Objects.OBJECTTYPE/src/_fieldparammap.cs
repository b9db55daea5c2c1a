/*
 * Defines a document row with three fields, a typed collection that creates, finds and removes
 * such rows, and a static class of names, captions and default view columns for them. A new row
 * normally comes from the collection's NewRow. That method builds the row with a fresh or given
 * Guid, and the row's constructor runs initRow to create its field objects and register them under
 * the F_N_ names. The typed properties then read and write those field objects, and the string
 * setters truncate long input. The isTemplate_ flag gates most operations: template rows skip
 * persistence, and template collections return null from lookups and row creation.
 */
namespace BELLERIA.BLL.Objects.OBJECTTYPE
{
    using System;
    using System.Data;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;

	using BELLERIA.BLL;
	using BELLERIA.BLL.Document;
	using BELLERIA.BLL.Fields;
	using BELLERIA.BLL.Document.Events;
	using BELLERIA.BLL.Common.Utils;

	using BELLERIA.BLL.Common;

	using BELLERIA.Common;
	using BELLERIA.Constants;


	#region Сохранственно класс строки 'FIELDPARAMMAP'
	/// <summary>
	/// Row with two length-capped string fields and one Boolean enumeration field, belonging to the
	/// OBJECTTYPE document and having no detail collections.
	/// </summary>
	public class FIELDPARAMMAP : Row, IRow, IRowEvents
	{
		/// <summary>
		/// Set in initRow from the document's row template for this type, but only when a document
		/// is attached and this row is not itself a template.
		/// </summary>
		protected IRow rowtemplate;

		public const string F_N_FieldName = "FieldName";
		public FieldString FIELD_FieldName { get { return FieldName_; } }
        public string FieldName_Summary { get { return FIELD_FieldName.ViewValue == null ? String.Empty : FIELD_FieldName.ViewValue.ToString(); } }
		/// <summary>
		/// Null or whitespace values are stored unchanged. Other values are cut to 255 characters,
		/// matching MaxLength in initRow, so a 300-character name keeps its first 255.
		/// </summary>
		public string FieldName { get { return FieldName_.Value ; } set { if (String.IsNullOrWhiteSpace(value)) { FieldName_.Value = value; } else { FieldName_.Value = value.Length > 255 ? value.Substring(0, 255) : value; } } }

		public const string F_N_ParamName = "ParamName";
		public FieldString FIELD_ParamName { get { return ParamName_; } }
        public string ParamName_Summary { get { return FIELD_ParamName.ViewValue == null ? String.Empty : FIELD_ParamName.ViewValue.ToString(); } }
		/// <summary>
		/// Same rule as FieldName, but capped at 80 characters, the MaxLength given to ParamName_
		/// in initRow; a 100-character value keeps its first 80.
		/// </summary>
		public string ParamName { get { return ParamName_.Value ; } set { if (String.IsNullOrWhiteSpace(value)) { ParamName_.Value = value; } else { ParamName_.Value = value.Length > 80 ? value.Substring(0, 80) : value; } } }

		public const string F_N_NoEdit = "NoEdit";
		public FieldEnum FIELD_NoEdit { get { return NoEdit_; } }
        public string NoEdit_Summary { get { return FIELD_NoEdit.ViewValue == null ? String.Empty : FIELD_NoEdit.ViewValue.ToString(); } }
		/// <summary>
		/// The field stores an Int32, so the enum is cast on both read and write. initRow seeds the
		/// field with -1.
		/// </summary>
		public enumBoolean NoEdit { get { return (enumBoolean)NoEdit_.Value ; } set { NoEdit_.Value = (Int32)value; } }

		/// <summary>
		/// Null until initRow creates the field objects; loadFieldsBack reassigns them from the
		/// field collection.
		/// </summary>
		private FieldString FieldName_ = null;
		private FieldString ParamName_ = null;
		private FieldEnum NoEdit_ = null;


		#region Конструкторы

		/// <summary>
		/// Used by the collection's NewRow. The given ID is written while onload is true, the same
		/// flag initRow raises while it seeds field values.
		/// </summary>
		public FIELDPARAMMAP(IRowCollection parent, IRow parentRow, Guid IDnew): base(parent, parentRow)
		{
			BeforeConstructor_ManualCode();


			typeName_ = "FIELDPARAMMAP";
			documentTypeName_ = "OBJECTTYPE";

			isNew = true;
			initRow(parent, parentRow);
			onload = true;
			FieldByName("ID").FieldValue = IDnew;
			onload = false;


			AfterConstructor_ManualCode();
		}

		/// <summary>
		/// Unlike the ID constructor, this one does not set isNew; the row takes whatever state the
		/// base constructor leaves.
		/// </summary>
		public FIELDPARAMMAP(IRowCollection parent, IRow parentRow): base(parent, parentRow)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "FIELDPARAMMAP";
			documentTypeName_ = "OBJECTTYPE";


			initRow(parent, parentRow);


			AfterConstructor_ManualCode();
		}

		public FIELDPARAMMAP(IRowCollection parent, IRow parentRow, IRow parentTreeRow): base(parent, parentRow, parentTreeRow)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "FIELDPARAMMAP";
			documentTypeName_ = "OBJECTTYPE";


			initRow(parent, parentRow);


			AfterConstructor_ManualCode();
		}

		public FIELDPARAMMAP(IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template): base(document, parent, parentRow, parentTreeRow, template)
		{
            BeforeConstructor_ManualCode();
            typeName_ = "FIELDPARAMMAP";
			documentTypeName_ = "OBJECTTYPE";

			initRow(parent, parentRow);


			AfterConstructor_ManualCode();
		}

		public FIELDPARAMMAP(IDocument document, IRowCollection parent, IRow parentRow, bool template): base(document, parent, parentRow, template)
		{
			BeforeConstructor_ManualCode();


			typeName_ = "FIELDPARAMMAP";
			documentTypeName_ = "OBJECTTYPE";

            initRow(parent, parentRow);

			AfterConstructor_ManualCode();
		}

		/// <summary>
		/// Copy uses this overload. The typeName argument goes to the base class, but typeName_ is
		/// then overwritten with the fixed name.
		/// </summary>
		public FIELDPARAMMAP(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template, String typeName): base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
		{

			BeforeConstructor_ManualCode();


			typeName_ = "FIELDPARAMMAP";
			documentTypeName_ = "OBJECTTYPE";

            initRow(parent, parentRow);


			AfterConstructor_ManualCode();
		}

		public FIELDPARAMMAP(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, bool template, string typeName): base(manager, document, parent, parentRow, template, typeName)
		{
			BeforeConstructor_ManualCode();


			typeName_ = "FIELDPARAMMAP";
			documentTypeName_ = "OBJECTTYPE";

			initRow(parent, parentRow);


			AfterConstructor_ManualCode();
		}
		#endregion

		/// <summary>
		/// Every constructor calls this after setting the type names. It sets the row kind and
		/// caption, creates each field with a default value and registers it through fieldAdd, sets
		/// ParentTreeRowID, and subscribes the row to a subscribing document, all while onload is
		/// true.
		/// </summary>
		private void initRow(IRowCollection parent, IRow parentRow)
		{
			//Начало блока

			#region Инициализация переменных, имена полей, создание объекты полей

			rowDataType_ = RowDataType.Collection;
			// The caption is stored Base64-encoded and decoded here. getTypeNameCaption in the
			// collection decodes the same string.
			current_caption_ = SystemUtils.StringFromBase64String("0J7RgtC+0LHRgNCw0LbQtdC90LjQtSDQv9Cw0YDQsNC80LXRgtGA0L7Qsg==");
			if (document_ != null && isTemplate_ == false) rowtemplate = Document.GetRowTemplate("FIELDPARAMMAP");


			onload = true;

			summary_template_ = "";
			FieldName_ = new FieldString(F_N_FieldName  , new object[] { String.Empty }) { MaxLength = 255, CodeName = "SystemCode", AllowDBNull =false, Caption= SystemUtils.StringFromBase64String("0J/QvtC70LUgKNC30L3QsNGH0LXQvdC40LUp"), ParentRow = this};fieldAdd(F_N_FieldName, FieldName_);
			// The validation pattern for FieldName is also supplied Base64-encoded and decoded
			// when the row is built.
			FieldName_.ValidateRegexp =  SystemUtils.StringFromBase64String("XlthLXpBLVpdW19hLXpBLVowLTldKiQ=");
			ParamName_ = new FieldString(F_N_ParamName  , new object[] { String.Empty }) { MaxLength = 80, CodeName = "String", AllowDBNull =false, Caption= SystemUtils.StringFromBase64String("0J/QsNGA0LDQvNC10YLRgA=="), ParentRow = this};fieldAdd(F_N_ParamName, ParamName_);
			// The enumeration lookup table is attached only when a Manager exists. Without one,
			// NoEdit_ holds only its default of -1.
			NoEdit_ = new FieldEnum(F_N_NoEdit  , new object[] {-1}) { CodeName ="Boolean", AllowDBNull =false, Caption= SystemUtils.StringFromBase64String("0KDQtdC00LDQutGC0LjRgNC+0LLQsNGC0Ywg0L/QsNGA0LDQvNC10YLRgCDQvdC10LvRjNC30Y8="), ParentRow = this}; if (this.Manager != null) NoEdit_.DataTable = Manager.EnumeratorToDataTable("Boolean", false);fieldAdd(F_N_NoEdit, NoEdit_);

			#endregion
			#region Инициализация коллекций детейлов

			#endregion
			#region Создание и добавление коллекций детейлов

			#endregion

			if (parent != null && !isTemplate_ )
			{}

			// The field is looked up rather than assumed to exist. With no tree parent it gets
			// Guid.Empty.
			if (FieldByName("ParentTreeRowID") != null) { FieldByName("ParentTreeRowID").FieldValue = ParentTreeRow == null ? Guid.Empty : ParentTreeRow.ID; }
			//Конец блока

			if (Document is IObjectSubscriber)
			{
				((IObjectSubscriber)Document).SubScribe_Row(this);
			}

			// onload is cleared only after the document subscription, so the whole setup,
			// subscription included, runs while the flag is set.
			onload = false;
		}




		#region Строка. Методы.

		/// <summary>
		/// Both hooks run even for template rows, but only non-template rows reach base.Save. A
		/// template therefore reports success without saving anything.
		/// </summary>
		public override bool Save(bool recursive)
		{
            bool result = true;
			BeforeSave_ManualCode();

			if (isTemplate_ == false)
			{
				result = base.Save(recursive);
			}

			AfterSave_ManualCode(recursive);

            return result;
		}

		/// <summary>
		/// Mirrors Save(bool), but passes false to the after-save hook because no recursion flag is
		/// given.
		/// </summary>
		public override bool Save()
		{
            bool result = true;
			BeforeSave_ManualCode();

			if (isTemplate_ == false)
			{
				result = base.Save();
			}

			AfterSave_ManualCode(false);

            return result;
		}



		#region Траектория детейлов и детейлы.

		/// <summary>
		/// This row type has no detail collections, so the switch has only a default case. Template
		/// rows, blank keys and every other key all yield null.
		/// </summary>
		public override IRowCollection PieceByKey(string Key)
		{
			if (isTemplate_) return null;
			if (String.IsNullOrWhiteSpace(Key)) return null;
			string rowTypeName;
			string stPiece = Key;
			rowTypeName = stPiece;

			switch (rowTypeName)
				{
				default:
					return null;
				}
		}

		#endregion



		/// <summary>
		/// The explicit interface member forwards to the public override, so callers through IRow
		/// and through the class get the same text.
		/// </summary>
		string IRow.Summary
		{
			get
			{
				return Summary;
			}
		}

		/// <summary>
		/// Steps run in order. A template returns its type name. A non-empty summary template is
		/// tried next. Then non-empty FieldName and ParamName view values are joined, each followed
		/// by a space, so "Amount" and "p1" give "Amount p1 ". If that is blank, a "Name" field is
		/// used when one exists, and otherwise FieldName's view value.
		/// </summary>
		public override string Summary
		{
			get
			{
				if (isTemplate_) return this.TypeName;

				String result = String.Empty;

				// initRow sets summary_template_ to an empty string, so this branch runs only if
				// something assigns it afterwards.
				if (!String.IsNullOrWhiteSpace(summary_template_))
				{
					result = CalculatedSummary(summary_template_);
					if (!String.IsNullOrWhiteSpace(result)) { return result; }
				}

				result = String.Empty + (FIELD_FieldName.IsEmpty ? String.Empty : FieldName_Summary + " ") + (FIELD_ParamName.IsEmpty ? String.Empty : ParamName_Summary + " ") + "";

				if (String.IsNullOrWhiteSpace(result))
				{
					if (FieldKeys.Count > 0)
					{
						IField p_field = this.FieldByName("Name");
						if (p_field != null && p_field.FieldValue != null)
						{
							result = p_field.FieldValue.ToString();
						}
						else
						{
							// Values shorter than 512 characters are kept whole. Anything longer
							// is cut to its first 511 characters, so a 600-character value yields
							// 511.
							if (FieldName_Summary != null) if (FieldName_Summary.Length < 512) result = FieldName_Summary; else result = FieldName_Summary.Substring(0, 511);
						}
					}
				}

				// The hook receives the computed text and may replace it; the current hook returns
				// it unchanged.
				result = GetSummary_ManualCode(result);
				return result;
			}
		}

		/// <summary>
		/// The copy is built from the same manager, document, collection and parents as the
		/// original, marked as a copy, and filled by CopyTo. It is not added to the collection
		/// here.
		/// </summary>
		public override IRow Copy()
		{
			IRow l_row = new FIELDPARAMMAP(manager_, document_, parent_, this.ParentRow, this.ParentTreeRow, false, TypeName);
			((FIELDPARAMMAP)l_row).isCopy_ = true;
			this.CopyTo(l_row);
			return l_row;
		}

		public override void CopyTo(IRow row)
		{
			base.CopyTo(row);
		}

		/// <summary>
		/// Re-reads the three typed references from fieldcollection by their F_N_ names, so the
		/// properties use the field objects that collection now holds. The casts throw if an entry
		/// has a different field type.
		/// </summary>
		protected override void loadFieldsBack()
		{
			FieldName_ = (FieldString)fieldcollection[F_N_FieldName];
			ParamName_ = (FieldString)fieldcollection[F_N_ParamName];
			NoEdit_ = (FieldEnum)fieldcollection[F_N_NoEdit];
			base.loadFieldsBack();
		}

		protected override void loadCollectionBack()
		{


			base.loadCollectionBack();
		}

		/// <summary>
		/// This row type reports no multilanguage data.
		/// </summary>
		public override bool IsHaveMultilanguageData
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// This row type reports itself as not loggable.
		/// </summary>
		public override bool IsLoggable
		{
			get
			{
				return false;
			}
		}

		#region Обработчики событий в "строке", определенные пользователем.


		#endregion

		/// <summary>
		/// No detail collections exist, so only the base class handling applies.
		/// </summary>
		protected override void setCollectionInCopy(Row row_in)
		{
			base.setCollectionInCopy(row_in);
		}
		#endregion
		/// <summary>
		/// Empty hooks, called at the start and end of every constructor and around both Save
		/// overloads.
		/// </summary>
		protected void BeforeConstructor_ManualCode()
		{
		}
		protected void AfterConstructor_ManualCode()
		{
		}
		/// <summary>
		/// Pass-through hook that Summary applies as its last step.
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
	}
	#endregion

	#region Коллекция строк 'FIELDPARAMMAP'
	// <summary>
	// Дополнительные параметры полей
	// </summary>
	public class FIELDPARAMMAPCollection : RowCollection, IRowCollection
	{
		/// <summary>
		/// Guards registerRowCollection, so each collection instance subscribes to its document
		/// only once, even if initialization runs again.
		/// </summary>
		private bool registered = false;

		#region Конструкторы

		public FIELDPARAMMAPCollection(String name, Document document, IRow parentRow) : base(name, document, parentRow)
		{
			initRowCollection();
		}

		public FIELDPARAMMAPCollection(String name, Document document, IRow parentRow, IRow parentTreeRow) : base(name, document, parentRow, parentTreeRow)
		{
			initRowCollection();
		}

		public FIELDPARAMMAPCollection(String name, IRow row, IRow parentRow) : base(name, row, parentRow)
		{
			initRowCollection();
		}

		public FIELDPARAMMAPCollection(String name, IRow row, IRow parentRow, IRow parentTreeRow) : base(name, row, parentRow, parentTreeRow)
		{
			initRowCollection();
		}


		public FIELDPARAMMAPCollection(String name, Document document, IRow parentRow, Boolean template) : base(name, document, parentRow, template)
		{
			initRowCollection();
		}

		public FIELDPARAMMAPCollection(String name, Document document, IRow parentRow, IRow parentTreeRow, Boolean template) : base(name, document, parentRow, parentTreeRow, template)
		{
			initRowCollection();
		}

		public FIELDPARAMMAPCollection(String name, IRow row, IRow parentRow, bool template) : base(name, row, parentRow, template)
		{
			initRowCollection();
		}

		public FIELDPARAMMAPCollection(String name, IRow row, IRow parentRow, IRow parentTreeRow, bool template) : base(name, row, parentRow, parentTreeRow, template)
		{
			initRowCollection();
		}

		#endregion


		private void initRowCollection()
		{
			registerRowCollection();
		}

		/// <summary>
		/// Subscribes the collection only when its document implements IObjectSubscriber; otherwise
		/// it just marks the collection as registered.
		/// </summary>
		private void registerRowCollection()
		{
			if (registered) return;
			

			if (document is IObjectSubscriber)
			{
				((IObjectSubscriber)document).SubScribe_RowCollection(this);
			}

			registered = true;

		}


		/// <summary>
		/// This collection reports version 1.
		/// </summary>
		public override int Version
		{
			get
			{
				return 1;
			}
		}

		/// <summary>
		/// Decodes the same Base64 caption that each row uses as current_caption_.
		/// </summary>
		protected override string getTypeNameCaption()
		{
			return SystemUtils.StringFromBase64String("0J7RgtC+0LHRgNCw0LbQtdC90LjQtSDQv9Cw0YDQsNC80LXRgtGA0L7Qsg==");
		}


		#region События коллекции строк.


		#endregion
		#region Методы коллекции строк.

		/// <summary>
		/// Returns false without removing anything for a virtual collection, a collection without a
		/// document, or a read-only document. Otherwise the base class decides.
		/// </summary>
		public override bool Remove(IRow row)
		{
			if (virtual_) return false;
			if (document == null || document.ReadOnly) return false;

            if (row.IsNew)
			{// Если строка не сохранена вообще, то список ссылок на нее мог существовать во всех объектах.  
			}

			return base.Remove(row);
		}


		IRow IRowCollection.NewRow()
		{
			return NewRow();
		}

		IRow IRowCollection.NewRow(Guid rowID)
		{
			return NewRow(rowID);
		}

		/// <summary>
		/// Template collections return null. Otherwise this delegates to NewRow(Guid) with a fresh
		/// Guid.
		/// </summary>
		new public FIELDPARAMMAP NewRow()
		{
			if (isTemplate_) return null;
			return NewRow(Guid.NewGuid());
		}
		/// <summary>
		/// Returns null for template or virtual collections, for a missing document, and for a
		/// read-only document that is not loading. While the document is loading, the read-only
		/// check is skipped and no events are raised. Otherwise a handler of the before-event can
		/// cancel creation; its reason is then sent as a warning and the row is disposed. Rows that
		/// survive are marked new, added, then announced by the collection and by the row.
		/// </summary>
		new public FIELDPARAMMAP NewRow(Guid rowID)
		{
			if (isTemplate_) return null;

			if (virtual_) return null;
			if (document == null) return null;
			if (document.DocumentStateMode != DocumentStateModeResult.loading && Document.ReadOnly == true)
			{
				return null;
			}

			Boolean sendMessages = true;
			if (document.DocumentStateMode == DocumentStateModeResult.loading)
			{
				sendMessages = false;
			}
			FIELDPARAMMAP result = new FIELDPARAMMAP(this, ParentRow, rowID);
			if (sendMessages)
			{
				RowCancelArgs eventParameter = new RowCancelArgs(result);
				Rise_OnBeforeNewRow(this, eventParameter);
				if (eventParameter.Cancel == true)
				{
					Rise_OnInformation(this, new InfoEventArg(eventParameter.Reason, InfoEventArg.InfoEventType.warning));
					result.Dispose();
					result = null;
					return null;
				}
			}
			result.IsNew = true;
			Add(result);

            if (!(document.DocumentStateMode == DocumentStateModeResult.loading))
			{

			}

			if (sendMessages)
			{
				Rise_OnNewRow(this, new RowArgs(result));
				result.Rise_OnNewRow(result, new RowArgs(result));
			}

			return result;
		}

		/// <summary>
		/// Builds a new row each time it is read. The row is not added to the collection and does
		/// not get a new ID.
		/// </summary>
		public override IRow getTemplateRow
		{
			get
			{
				FIELDPARAMMAP result = new FIELDPARAMMAP(this, ParentRow, ParentTreeRow);
				return result;
			}
		}

		/// <summary>
		/// All the typed indexers return null for a template collection. Otherwise they cast the
		/// base lookup result to this row type.
		/// </summary>
		new public FIELDPARAMMAP this[Guid id]
		{
			get
			{
				if (isTemplate_) return null;
				return (FIELDPARAMMAP)base[id];
			}
		}

		new public FIELDPARAMMAP this[Guid id, bool unfiltered]
		{
			get
			{
				if (isTemplate_) return null;
				return (FIELDPARAMMAP)base[id, unfiltered];
			}
		}

		new public FIELDPARAMMAP this[int index]
		{
		  get
		  {
				if (isTemplate_) return null;
				return (FIELDPARAMMAP)base[index];
		  }
		}

		new public FIELDPARAMMAP this[int index, bool unfiltered]
		{
		  get
		  {
				if (isTemplate_) return null;
				return (FIELDPARAMMAP)base[index, unfiltered];
		  }
		}

		new public FIELDPARAMMAP this[string key]
		{
			get
			{
				if (isTemplate_) return null;
				return (FIELDPARAMMAP)base[key];
			}
		}



		/// <summary>
		/// The collection may hold many rows, and its rows cannot have child rows.
		/// </summary>
		public override bool AllowMultiRows { get { return true; } }
		public override bool AllowChildRows { get { return false; } }


		/// <summary>
		/// No per-row resources exist, so this reports success for new and saved rows alike.
		/// </summary>
		protected override bool FreeRowResources(IRow row)
		{
            if (row.IsNew)
			{// Если строка не сохранена вообще, то список ссылок на нее мог существовать во всех объектах.  
			}

			return true;
		}

		#endregion

		/// <summary>
		/// получить Linq-интерфейс для построения Linq-запросов.
		/// </summary>
		new public IQueryable<FIELDPARAMMAP> RowsQueryable { get { return this.Rows.Cast<FIELDPARAMMAP>().AsQueryable(); } }

	}
	#endregion

	#region FIELDPARAMMAP_Constants - Константы
    /// <summary>
    /// Константы строк документов.
    /// Для каждой строки, содержащейся в документе, именование констант следующее:
    /// Для общего имени строки: "[ИмяСтроки]_Constants"
    /// Для ТИП_ Строки:"[ИмяСтроки]_TypeName"
    /// Для общего кaптиона строки: "[ИмяСтроки]_Caption.{Lang}"
    /// Для имен колонок: "[ИмяСтроки]_[ИмяКолонки]"
    /// Для кaптионов колонок: "[ИмяСтроки]_[ИмяКолонки]_Caption.{Lang}"
    /// Для имен фильтров по ссылкам: "[ИмяСтроки]_[ИмяКолонки]_Filter"
    /// </summary>
	// <summary>
	// Дополнительные параметры полей
	// </summary>
	public static class FIELDPARAMMAP_Constants
	{
		/// <summary>
		/// Matches the typeName_ that every row constructor sets.
		/// </summary>
		public const string FIELDPARAMMAP_TypeName = "FIELDPARAMMAP";

		// Список колонок.
		///<summary>
		///Метаатрибуты:"Field; FieldName; String; Filter(FieldName); Caption(Название поля);
        ///Paraments(80); Subset();  FilterControl();
		///DefPopup(); DefFilterControl(); ReadWrite"
		///Комментарий:"Поле(название)"
		///</summary>
		public const string FieldName = "FieldName";
		/// <summary>
		/// The string columns filter under their own names, while NoEdit filters under NoEdit_ID.
		/// </summary>
		public const string FieldName_Filter = "FieldName";
		///<summary>
		///Метаатрибуты:"Field; ParamName; String; Filter(ParamName); Caption(Параметр);
        ///Paraments(80); Subset();  FilterControl();
		///DefPopup(); DefFilterControl(); ReadWrite"
		///Комментарий:"Параметр(название)"
		///</summary>
		public const string ParamName = "ParamName";
		public const string ParamName_Filter = "ParamName";
		///<summary>
		///Метаатрибуты:"Field; NoEdit; Enumeration(Boolean); Filter(NoEdit_ID);
        ///Caption(Редактировать параметр нельзя); Paraments(2048); Subset();
		///FilterControl(ListView(AsTagBoxAssistItem=True;));
		///DefPopup(); DefFilterControl(); ReadWrite"
		///Комментарий:"Признак поля нельзя редактировать"
		///</summary>
		public const string NoEdit = "NoEdit";
		public const string NoEdit_Filter = "NoEdit_ID"; 


		/// <summary>
		/// Reads the "Caption" entry from the document's resources for the given culture; a missing
		/// entry yields null from ResourceManager.GetString.
		/// </summary>
		public static string FIELDPARAMMAP_Caption(System.Globalization.CultureInfo Culture)
		{
			System.Resources.ResourceManager RM =
			BELLERIA.BLL.Objects.OBJECTTYPE.Resources.Document.ResourceManager;
			return RM.GetString("Caption", Culture);
		}
	
		/// <summary>
		/// Умолчательные колонки представления, определенные полями.
		/// </summary>
		public static List<IFDJournalParameterColumn> GetDefaultViewColumns(CultureInfo culture)
		{

			// Starts from the system columns and appends FieldName, ParamName and NoEdit in that
			// order. Each header is looked up by column name in the FIELDPARAMMAP_DefView
			// resources, and all three columns sort as strings.
			List<IFDJournalParameterColumn> columns = RowViewHelper.DefaultSystemRowViewColumns(culture, true, false);
			IFDJournalParameterColumn column = null;

			System.Resources.ResourceManager rm = BELLERIA.BLL.Objects.OBJECTTYPE.Resources.FIELDPARAMMAP_DefView.ResourceManager;
			
			column = new FDJournalParameterColumn("FieldName", rm.GetString("FieldName", culture), ColumnSortType.AsString, culture.Name, false, true, DbType.String, typeof(FieldString));
			columns.Add(column);

			column = new FDJournalParameterColumn("ParamName", rm.GetString("ParamName", culture), ColumnSortType.AsString, culture.Name, false, true, DbType.String, typeof(FieldString));
			columns.Add(column);

			column = new FDJournalParameterColumn(NoEdit, rm.GetString(NoEdit, culture), ColumnSortType.AsString, culture.Name, false, true, DbType.String, typeof(FieldEnum));
			// NoEdit is typed as an enumeration column, and this attribute names the enumeration
			// used for its values.
			column.CustomAttributeSet("EnumName", "Boolean");
			columns.Add(column);

			return columns;
		}
			

	}
	#endregion
}
