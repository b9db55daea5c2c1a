using System;
using System.Data;
using System.Collections.Generic;
using System.Resources;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Objects.OBJECTTYPE;

namespace BELLERIA.BLL.Objects.OBJECTTYPE
{
	/// <summary>
	/// Строка "Колонка" документа "OBJECTTYPE"
	/// </summary>
	public class ViewColumn : BELLERIA.BLL.Document.Row, BELLERIA.BLL.Document.IRow, BELLERIA.BLL.Document.IRowEvents
	{
		/// <summary>
		/// Шаблон строки "Колонка".
		/// </summary>
		protected BELLERIA.BLL.Document.IRow rowtemplate;

		/// <summary>
		/// Имя колонки в базе данных: sequence
		/// </summary>
		public const string F_N_sequence = "sequence";

		/// <summary>
		/// Имя колонки в базе данных: <list type="bullet">
		/// <item>Русское название: Название на языке документа</item>
		/// <item>English name: Document language name</item>
		/// </list>
		///</summary>
		public const string F_N_Name = "Name";

		/// <summary>
		/// Имя колонки в базе данных: the_Alias
		/// </summary>
		public const string F_N_the_Alias = "the_Alias";

		/// <summary>
		/// Имя колонки в базе данных: FromPart
		/// </summary>
		public const string F_N_FromPart = "FromPart";

		/// <summary>
		/// Имя колонки в базе данных: Field
		/// </summary>
		public const string F_N_Field = "Field";

		/// <summary>
		/// Имя колонки в базе данных: Aggregation
		/// </summary>
		public const string F_N_Aggregation = "Aggregation";

		/// <summary>
		/// Имя колонки в базе данных: Expression
		/// </summary>
		public const string F_N_Expression = "Expression";

		/// <summary>
		/// Имя колонки в базе данных: ForCombo
		/// </summary>
		public const string F_N_ForCombo = "ForCombo";

		/// <summary>
		/// Поле "sequence".
		///</summary>
		public BELLERIA.BLL.Fields.FieldInt FIELD_sequence
		{
			get
			{
				return sequence_;
			}
		}

		/// <summary>
		/// Краткое описание (на языке документа) для поля "sequence".
		/// </summary>
		public string sequence_Summary
		{
			get
			{
				return FIELD_sequence.ViewValue == null ? String.Empty : FIELD_sequence.ViewValue.ToString();
			}
		}

		/// <summary>
		/// "Поле "sequence" (value type Int)
		/// </summary>
		public int sequence
		{
			get
			{
				return sequence_.Value;
			}
			set
			{
					sequence_.Value = value;
			}
		}

		/// <summary>
		/// Поле "Name": 
		/// <list type="bullet">
		/// <item>Русское название: Название на языке документа</item>
		/// <item>English name: Document language name</item>
		/// </list>
		///</summary>
		public BELLERIA.BLL.Fields.FieldStringLocalized FIELD_Name
		{
			get
			{
				return Name_;
			}
		}

		/// <summary>
		/// Краткое описание (на языке документа) для поля "Name".
		/// </summary>
		public string Name_Summary
		{
			get
			{
				return FIELD_Name.ViewValue == null ? String.Empty : FIELD_Name.ViewValue.ToString();
			}
		}

		/// <summary>
		/// "Поле "Name" (value type String, Max length = 255)
		/// </summary>
		public string Name
		{
			get
			{
				return Name_.Value;
			}
			set
			{
				// Whitespace-only and null values are stored unchanged; only non-blank values are
				// cut to the field's MaxLength of 255, e.g. a 300-character name keeps its first
				// 255 characters.
				if (String.IsNullOrWhiteSpace(value))
				{	
					Name_.Value = value;
				}
				else
				{	
					// The limit here must match Name_.MaxLength set in initRow; changing one
					// without the other lets the setter and the field disagree.
					Name_.Value = value.Length > 255 ? value.Substring(0, 255) : value;
				}
			}
		}

		/// <summary>
		/// Поле "the_Alias": Псевдоним
		///</summary>
		public BELLERIA.BLL.Fields.FieldString FIELD_the_Alias
		{
			get
			{
				return the_Alias_;
			}
		}

		/// <summary>
		/// Краткое описание (на языке документа) для поля "the_Alias".
		/// </summary>
		public string the_Alias_Summary
		{
			get
			{
				return FIELD_the_Alias.ViewValue == null ? String.Empty : FIELD_the_Alias.ViewValue.ToString();
			}
		}

		/// <summary>
		/// "Поле "the_Alias" (value type String, Max length = 64)
		/// </summary>
		public string the_Alias
		{
			get
			{
				return the_Alias_.Value;
			}
			set
			{
				// Same rule as Name but with the 64-character limit of the_Alias_.MaxLength; a
				// 70-character alias keeps its first 64 characters.
				if (String.IsNullOrWhiteSpace(value))
				{	
					the_Alias_.Value = value;
				}
				else
				{	
					// Truncation happens before the field sees the value, so the ValidateRegexp
					// check set in initRow applies to the cut string, not the caller's input.
					the_Alias_.Value = value.Length > 64 ? value.Substring(0, 64) : value;
				}
			}
		}

		/// <summary>
		/// Поле "FromPart": Соединение
		///</summary>
		public BELLERIA.BLL.Fields.FieldRow FIELD_FromPart
		{
			get
			{
				return FromPart_;
			}
		}

		/// <summary>
		/// Краткое описание (на языке документа) для поля "FromPart".
		/// </summary>
		public string FromPart_Summary
		{
			get
			{
				return FIELD_FromPart.ViewValue == null ? String.Empty : FIELD_FromPart.ViewValue.ToString();
			}
		}

		/// <summary>
		/// "Поле "FromPart" (value type FDRow)
		/// </summary>
		public BELLERIA.BLL.Document.IRow FromPart
		{
			get
			{
				return FromPart_.Value;
			}
			set
			{
				FromPart_.Value = value;
			}
		}

		/// <summary>
		/// Поле "Field": Поле
		///</summary>
		public BELLERIA.BLL.Fields.FieldRow FIELD_Field
		{
			get
			{
				return Field_;
			}
		}

		/// <summary>
		/// Краткое описание (на языке документа) для поля "Field".
		/// </summary>
		public string Field_Summary
		{
			get
			{
				return FIELD_Field.ViewValue == null ? String.Empty : FIELD_Field.ViewValue.ToString();
			}
		}

		/// <summary>
		/// "Поле "Field" (value type FDRow)
		/// </summary>
		public BELLERIA.BLL.Document.IRow Field
		{
			get
			{
				return Field_.Value;
			}
			set
			{
				Field_.Value = value;
			}
		}

		/// <summary>
		/// Поле "Aggregation": Аггрегация
		///</summary>
		public BELLERIA.BLL.Fields.FieldEnum FIELD_Aggregation
		{
			get
			{
				return Aggregation_;
			}
		}

		/// <summary>
		/// Краткое описание (на языке документа) для поля "Aggregation".
		/// </summary>
		public string Aggregation_Summary
		{
			get
			{
				return FIELD_Aggregation.ViewValue == null ? String.Empty : FIELD_Aggregation.ViewValue.ToString();
			}
		}

		/// <summary>
		/// "Поле "Aggregation" (value type Enum)
		/// </summary>
		public enumAggregationType Aggregation
		{
			get
			{
				// The stored value is an int cast straight to the enum; the default -1 set in
				// initRow comes back as an enumAggregationType value with that number whether or
				// not the enum names it.
				return (enumAggregationType)Aggregation_.Value;
			}
			set
			{
				Aggregation_.Value = (int)value;
			}
		}

		/// <summary>
		/// Поле "Expression": Формула
		///</summary>
		public BELLERIA.BLL.Fields.FieldMemo FIELD_Expression
		{
			get
			{
				return Expression_;
			}
		}

		/// <summary>
		/// Краткое описание (на языке документа) для поля "Expression".
		/// </summary>
		public string Expression_Summary
		{
			get
			{
				return FIELD_Expression.ViewValue == null ? String.Empty : FIELD_Expression.ViewValue.ToString();
			}
		}

		/// <summary>
		/// "Поле "Expression" (value type String)
		/// </summary>
		public string Expression
		{
			get
			{
				return Expression_.Value;
			}
			set
			{
				Expression_.Value = value;
			}
		}

		/// <summary>
		/// Поле "ForCombo": В комбо
		///</summary>
		public BELLERIA.BLL.Fields.FieldEnum FIELD_ForCombo
		{
			get
			{
				return ForCombo_;
			}
		}

		/// <summary>
		/// Краткое описание (на языке документа) для поля "ForCombo".
		/// </summary>
		public string ForCombo_Summary
		{
			get
			{
				return FIELD_ForCombo.ViewValue == null ? String.Empty : FIELD_ForCombo.ViewValue.ToString();
			}
		}

		/// <summary>
		/// "Поле "ForCombo" (value type Enum)
		/// </summary>
		public enumBoolean ForCombo
		{
			get
			{
				// Same direct int cast as Aggregation; the default -1 from initRow is returned
				// as-is.
				return (enumBoolean)ForCombo_.Value;
			}
			set
			{
				ForCombo_.Value = (int)value;
			}
		}
		
		/// <summary>
		/// Поле строки "Колонка".
		/// </summary>
		private BELLERIA.BLL.Fields.FieldInt sequence_ = null;

		/// <summary>
		/// Поле строки "Колонка".
		/// </summary>
		private BELLERIA.BLL.Fields.FieldStringLocalized Name_ = null;

		/// <summary>
		/// Поле строки "Колонка".
		/// </summary>
		private BELLERIA.BLL.Fields.FieldString the_Alias_ = null;

		/// <summary>
		/// Поле строки "Колонка".
		/// </summary>
		private BELLERIA.BLL.Fields.FieldRow FromPart_ = null;

		/// <summary>
		/// Поле строки "Колонка".
		/// </summary>
		private BELLERIA.BLL.Fields.FieldRow Field_ = null;

		/// <summary>
		/// Поле строки "Колонка".
		/// </summary>
		private BELLERIA.BLL.Fields.FieldEnum Aggregation_ = null;

		/// <summary>
		/// Поле строки "Колонка".
		/// </summary>
		private BELLERIA.BLL.Fields.FieldMemo Expression_ = null;

		/// <summary>
		/// Поле строки "Колонка".
		/// </summary>
		private BELLERIA.BLL.Fields.FieldEnum ForCombo_ = null;

		/// <summary>
		/// Конструктор создания вновь физически создаваемой строки.
		/// </summary>
		/// <param name="parent">
		///		Коллекция строк <see cref="RowCollection" />, в которую будет добавляться инициализируемая данным конструктором строка.
		/// </param>
		/// <param name="parentRow">
		///		Родительская строка "<see cref="IRow" />" для инициализируемой данным конструктором строки.</param>
		/// <param name="IDnew">
		///     Первичный ключ строки.
		///	</param>
		public ViewColumn(BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, Guid IDnew)
			: base(parent, parentRow)
		{
			// Every constructor runs the same sequence: manual hook, type names, initRow, manual
			// hook. The type names are set before initRow because initRow may look up the row
			// template and subscribe the row.
			BeforeConstructor_ManualCode();
			typeName_ = "ViewColumn";
			documentTypeName_ = "OBJECTTYPE";
			// Only this constructor marks the row as new; the others build rows for loading,
			// templates or copies.
			isNew = true;
			initRow(parent, parentRow);
			// onload is raised around the ID assignment so the write is treated as loading rather
			// than as a user change; initRow has already reset onload to false, so it must be
			// raised again here.
			onload = true;
			//Заполнение системного поля
			base.FieldByName("ID").FieldValue = (IDnew);
			onload = false;			
			AfterConstructor_ManualCode();
		}

		/// <summary>
		/// Конструктор <b>"ViewColumn"</b>.
		/// </summary>
		/// <param name="parent">
		///		Родительская коллекция строк <see cref="RowCollection" />,
		///		которая содержит данную строку.
		///	</param>
		/// <param name="parentRow"> Строка, в коллекции строк которой располагается данная строка.</param>
		public ViewColumn(BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow)
			: base(parent, parentRow)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "ViewColumn";
			documentTypeName_ = "OBJECTTYPE";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}

		/// <summary>
		/// Конструктор <b>"ViewColumn"</b> для вызова изнутри логического
		/// объекта документа в случае, когда документ логически открыт (полностью
		/// загружен в память).
		/// </summary>
		/// <param name="parent">
		///		Родительская коллекцию строк <see cref="RowCollection" />, в которую
		///		входит данная строка.
		///	</param>
		/// <param name="parentRow"> Строка, в которой находится данная строка.</param>
		/// <param name="parentTreeRow"> Строка дерева, соответствующая данной строке.</param>
		public ViewColumn(BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow)
			: base(parent, parentRow, parentTreeRow)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "ViewColumn";
			documentTypeName_ = "OBJECTTYPE";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}

		/// <summary>
		/// Конструктор <b>"ViewColumn"</b>, используемый при загрузке структуры
		/// документа и для создания шаблонов, а так же при обратном связывании
		/// строк, когда логически открытый документ создается в случае закрытия
		/// и освобождения логического представления документа.
		/// </summary>
		/// <param name="document"> Документ, в составе которого создается данная строка.</param>
		/// <param name="parent">
		///		Родительская коллекция строк <see cref="RowCollection" />, которая
		///		содержит данную строку.
		///	</param>
		/// <param name="parentRow">
		///		Строка, в коллекции строк которой располагается данная строка.
		///	</param>
		/// <param name="parentTreeRow">
		///		Строка дерева с которой связывается данная строка.
		///	</param>
		/// <param name="template">
		///		Признак создания данной строки в качестве шаблона.
		///	</param>
		public ViewColumn(BELLERIA.BLL.Document.IDocument document, BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow, bool template)
			: base(document, parent, parentRow, parentTreeRow, template)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "ViewColumn";
			documentTypeName_ = "OBJECTTYPE";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}

		/// <summary>
		/// Конструктор <b>"ViewColumn"</b> для создания шаблонов.
		/// </summary>
		/// <param name="document"> Документ, в составе которого создается данная строка.</param>
		/// <param name="parent">
		///		Родительская коллекция строк <see cref="RowCollection" />, которая
		///		содержит данную строку.
		///	</param>
		/// <param name="parentRow">
		///		Строка, в коллекции строк которой располагается данная строка.
		///	</param>
		/// <param name="template">
		///		Признак создания данной строки в качестве шаблона.
		///	</param>
		public ViewColumn(BELLERIA.BLL.Document.IDocument document, BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, bool template)
			: base(document, parent, parentRow, template)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "ViewColumn";
			documentTypeName_ = "OBJECTTYPE";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}

		/// <summary>
		/// Конструктор <b>"ViewColumn"</b> с указанием названия типа строки.
		/// </summary>
		/// <param name="manager">Менеджер документов.</param>
		/// <param name="document"> Документ, в составе которого создается данная строка.</param>
		/// <param name="parent">
		///		Родительская коллекция строк <see cref="RowCollection" />, которая
		///		содержит данную строку.
		///	</param>
		/// <param name="parentRow">
		///		Строка, в коллекции строк которой располагается данная строка.
		///	</param>
		/// <param name="parentTreeRow">
		///		Строка дерева с которой связывается данная строка.
		///	</param>
		/// <param name="template">
		///		Признак создания данной строки в качестве шаблона.
		///	</param>
		/// <param name="typeName">Имя класса строки.</param>
		public ViewColumn(IDocumentManager manager, BELLERIA.BLL.Document.IDocument document, BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow, bool template, string typeName)
			: base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "ViewColumn";
			documentTypeName_ = "OBJECTTYPE";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}

		/// <summary>
		/// Конструктор <b>"ViewColumn"</b> с указанием названия типа строки.
		/// </summary>
		/// <param name="manager">Менеджер документов.</param>
		/// <param name="document"> Документ, в составе которого создается данная строка.</param>
		/// <param name="parent">
		///		Родительская коллекция строк <see cref="RowCollection" />, которая
		///		содержит данную строку.
		///	</param>
		/// <param name="parentRow">
		///		Строка, в коллекции строк которой располагается данная строка.
		///	</param>
		/// <param name="template">
		///		Признак создания данной строки в качестве шаблона.
		///	</param>
		/// <param name="typeName">Имя класса строки.</param>
		public ViewColumn(IDocumentManager manager, BELLERIA.BLL.Document.IDocument document, BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, bool template, string typeName)
			: base(manager, document, parent, parentRow, template, typeName)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "ViewColumn";
			documentTypeName_ = "OBJECTTYPE";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}

		/// <summary>
		/// Инициализация строки.
		/// </summary>
		/// <param name="parent">
		///		Родительская коллекция строк <see cref="RowCollection" />,
		///		которая содержит данную строку.
		///	</param>
		/// <param name="parentRow"> Строка, в коллекции строк которой располагается данная строка.</param>
		private void initRow(BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow)
		{
			rowDataType_ = BELLERIA.BLL.Document.RowDataType.Collection;
			// The caption is stored as Base64 and decoded at run time; getTypeNameCaption in the
			// collection decodes the same string, so both must change together.
			current_caption_ = BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQvtC70L7QvdC60LA=");

			// Берем шаблон строки: 
			if (document_ != null && !isTemplate_)
				rowtemplate = Document.GetRowTemplate("ViewColumn");

			// Fields are created and filled while onload is true so their default values are not
			// taken as edits; it is reset at the end of initRow.
			onload = true;
			
			// Инициализация шаблона для вычисляемого наименования.
			summary_template_ = @"";

			// sequence
			object[] FIELD_sequence_ = {0};
			// Each field is built from a one-element default array, then configured, then
			// registered with fieldAdd. loadFieldsBack later reads the fields back by these same
			// F_N_ names, so names and types must stay in step.
			sequence_ = new BELLERIA.BLL.Fields.FieldInt(F_N_sequence,FIELD_sequence_);
			sequence_.CodeName = @"Int";
			sequence_.AllowDBNull = true;
			sequence_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("4oSW");
			sequence_.ParentRow = this;
			fieldAdd(F_N_sequence,sequence_);
																		
			// Название на языке документа;Document language name
			object[] FIELD_Name_ = {String.Empty};
			Name_ = new BELLERIA.BLL.Fields.FieldStringLocalized(F_N_Name,FIELD_Name_);
			Name_.MaxLength = 255;
			Name_.CodeName = @"MultiLanguageString";
			Name_.AllowDBNull = false;
			Name_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J3QsNC30LLQsNC90LjQtQ==");
			Name_.ParentRow = this;
			fieldAdd(F_N_Name,Name_);
																		
			// Псевдоним
			object[] FIELD_the_Alias_ = {String.Empty};
			the_Alias_ = new BELLERIA.BLL.Fields.FieldString(F_N_the_Alias,FIELD_the_Alias_);
			the_Alias_.MaxLength = 64;
			the_Alias_.CodeName = @"SystemCode";
			the_Alias_.AllowDBNull = false;
			the_Alias_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/RgdC10LLQtNC+0L3QuNC8");
			the_Alias_.ParentRow = this;
			fieldAdd(F_N_the_Alias,the_Alias_);
			// The pattern is set after fieldAdd; the setter for the_Alias truncates but does not
			// itself check the pattern.
			the_Alias_.ValidateRegexp = BELLERIA.Common.SystemUtils.StringFromBase64String("XlthLXpBLVpdW19hLXpBLVowLTldKiQ=");
																		
			// Соединение
			object[] FIELD_FromPart_=
			{Guid.Empty,this.Manager,"PART","OBJECTTYPE",this};
			FromPart_ = new BELLERIA.BLL.Fields.FieldRow(F_N_FromPart,FIELD_FromPart_);
			FromPart_.CodeName = @"RowReference";
			FromPart_.AllowDBNull = false;
			FromPart_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KDQsNC30LTQtdC7");
			FromPart_.ParentRow = this;
			fieldAdd(F_N_FromPart,FromPart_);
																		
			// Поле
			object[] FIELD_Field_=
			{Guid.Empty,this.Manager,"FIELD","OBJECTTYPE",this};
			Field_ = new BELLERIA.BLL.Fields.FieldRow(F_N_Field,FIELD_Field_);
			Field_.CodeName = @"RowReference";
			Field_.AllowDBNull = false;
			Field_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/QvtC70LU=");
			Field_.ParentRow = this;
			fieldAdd(F_N_Field,Field_);
																		
			// Аггрегация
			object[] FIELD_Aggregation_ = {-1};
			Aggregation_ = new BELLERIA.BLL.Fields.FieldEnum(F_N_Aggregation,FIELD_Aggregation_);
			// With no manager the enum field gets no lookup table; the field is still created and
			// added.
			if (Manager != null) Aggregation_.DataTable = this.Manager.EnumeratorToDataTable("AggregationType",false);
			Aggregation_.CodeName = @"AggregationType";
			Aggregation_.AllowDBNull = false;
			Aggregation_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JDQs9GA0LXQs9Cw0YbQuNGP");
			Aggregation_.ParentRow = this;
			fieldAdd(F_N_Aggregation,Aggregation_);
																		
			// Формула
			object[] FIELD_Expression_ = {String.Empty};
			Expression_ = new BELLERIA.BLL.Fields.FieldMemo(F_N_Expression,FIELD_Expression_);
			Expression_.CodeName = @"Memo";
			Expression_.AllowDBNull = true;
			Expression_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KTQvtGA0LzRg9C70LA=");
			Expression_.ParentRow = this;
			fieldAdd(F_N_Expression,Expression_);
																		
			// В комбо
			object[] FIELD_ForCombo_ = {-1};
			ForCombo_ = new BELLERIA.BLL.Fields.FieldEnum(F_N_ForCombo,FIELD_ForCombo_);
			// The second argument differs from Aggregation (true vs false), which changes how the
			// Boolean list is built; ForCombo also allows DB null while Aggregation does not.
			if (Manager != null) ForCombo_.DataTable = this.Manager.EnumeratorToDataTable("Boolean",true);
			ForCombo_.CodeName = @"Boolean";
			ForCombo_.AllowDBNull = true;
			ForCombo_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JTQu9GPINC60L7QvNCx0L4=");
			ForCombo_.ParentRow = this;
			fieldAdd(F_N_ForCombo,ForCombo_);

			if (parent != null && !isTemplate_)
			{
			}
			// Only set when the base row defines a ParentTreeRowID field; a missing tree parent is
			// stored as Guid.Empty.
			if (this.FieldByName("ParentTreeRowID") != null)
			{
				this.FieldByName("ParentTreeRowID").FieldValue = 
					(this.ParentTreeRow == null ? Guid.Empty : this.ParentTreeRow.ID);
			}
			// Subscription happens last, after all fields exist, so the subscriber sees a fully
			// built row.
			if (Document is IObjectSubscriber)
			{
				((IObjectSubscriber)Document).SubScribe_Row(this);
			}
			onload = false;
		}


		/// <summary>
		/// Сохранение строки.
		/// </summary>
		/// <param name="recursive">
		///		Признак сохранения подчиненных строк <see cref="BELLERIA.BLL.Document.RowCollection" />.
		///	</param>
		/// <returns>
		///		true - при успешном выполнении, false - при возникновении ошибки.
		///	</returns>
		public override bool Save(bool recursive)
		{
			// Template rows are never written; for them Save returns true after running both
			// manual hooks.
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
		/// Сохранение строки.
		/// </summary>
		/// <returns>
		///		true - при успешном выполнении, false - при возникновении ошибки.
		///	</returns>
		public override bool Save()
		{
			bool result = true;
			BeforeSave_ManualCode();
			if (!isTemplate_)
			{
				result = base.Save();
			}
			// The parameterless overload passes false to the after-save hook, matching a
			// non-recursive save.
			AfterSave_ManualCode(false);
			return result;
		}

		/// <summary>
		/// Поиск подчиненной коллекции строк по ключу (имени).
		/// </summary>
		/// <param name="Key">
		///		Ключ (имя) массива строк <see cref="RowCollection" />.
		///	</param>
		/// <returns>
		///		Массив строк <see cref="RowCollection" />, соответствующий
		///		ключу (имени) или значение null.
		///	</returns>
		public override BELLERIA.BLL.Document.IRowCollection PieceByKey(string Key)
		{
			// This row type has no child collections, so every key yields null; the upper-casing
			// and trimming only matter once cases are added.
			if (isTemplate_)
				return null;
			if (String.IsNullOrWhiteSpace(Key))
				return null;
			string key = Key.ToUpper();
			key = key.Trim();
			switch (key)
			{
				default:
					return null;
			}
		}

		/// <summary>
		/// Краткое описание состояния строки, формируемое по шаблону.
		/// </summary>
		string BELLERIA.BLL.Document.IRow.Summary
		{
			get
			{
				return Summary;
			}
		}

		/// <summary>
		/// Краткое описание состояния строки.
		/// </summary>
		public override string Summary
		{
			get
			{
				// Templates have no data, so their summary is just the type name.
				if ( isTemplate_ )
					return TypeName;
				string result = String.Empty;

				// A non-blank template result wins; the empty template set in initRow means the
				// field-based summary below is always used unless summary_template_ is changed
				// elsewhere.
				if (!String.IsNullOrWhiteSpace(summary_template_))
				{
					result = CalculatedSummary(summary_template_);
					if (!String.IsNullOrWhiteSpace(result)) { return result; }
				}

				// Предопределенное описание, используемое конструктором строки.
				
				// Название на языке документа;Document language name
				result += (FIELD_Name.IsEmpty ? String.Empty :  Name_Summary + " ");
				
				// Соединение
				result += (FIELD_FromPart.IsEmpty ? String.Empty :  FromPart_Summary + " ");
				
				// Аггрегация
				result += (FIELD_Aggregation.IsEmpty ? String.Empty :  Aggregation_Summary + " ");

				// В случае когда все null(кроме ключевых) - отображается первое непустое строковое значение.
				if (String.IsNullOrWhiteSpace(result))
				{
					// The fallback runs only when every summary part was empty; it tries the raw
					// Name value, then the sequence text capped at 511 characters.
					if( FieldKeys.Count > 0 )
					{
						IField fsh = (IField)FieldByName(F_N_Name);
						if( fsh != null && fsh.FieldValue != null )
						{
							result = fsh.FieldValue.ToString();
						}
						else
						{
							if(sequence_Summary != null)
								if (sequence_Summary.Length < 512)
									result = sequence_Summary ;
								else
									result = sequence_Summary.Substring(0,511);
						}
					}
				}

				// The manual hook always gets the last word, including on the fallback result.
				result = 
					GetSummary_ManualCode(result);
				return result;
			}
		}
		
		/// <summary>
		/// Создает копию строки (рекурсивно).
		/// </summary>
		/// <returns>
		///		Новый экземпляр класса <b>"ViewColumn"</b>, содержащий копии данных текущей 
		///     строки <b>"ViewColumn"</b>.
		///	</returns>
		public override BELLERIA.BLL.Document.IRow Copy()
		{
			// The copy shares the manager, document, parent collection and parents of the source
			// row and is marked isCopy_ before CopyTo fills it.
			BELLERIA.BLL.Document.IRow newItem = new ViewColumn(
				manager_,
				document_,
				parent_,
				this.ParentRow,
				this.ParentTreeRow,
				false,
				TypeName
			);
			((ViewColumn)newItem).isCopy_ = true;
			CopyTo(newItem);
			return newItem;
		}

		/// <summary>
		/// Скопировать поля и подчиненные строки в строку <b>"ViewColumn"</b>.
		/// </summary>
		/// <param name="row">Строка в которую производится копирования.</param>
		public override void CopyTo(BELLERIA.BLL.Document.IRow row)
		{
			base.CopyTo(row);
		}

		/// <summary>
		/// Создание полей строки в соответствии с их описанием в TemplateDesigner-е.
		/// </summary>
		protected override void loadFieldsBack()
		{
			// Fields are taken back from fieldcollection by name and cast to the types initRow
			// created; a name or type mismatch fails here at the cast.
			sequence_ = (BELLERIA.BLL.Fields.FieldInt)fieldcollection[F_N_sequence];
			Name_ = (BELLERIA.BLL.Fields.FieldStringLocalized)fieldcollection[F_N_Name];
			the_Alias_ = (BELLERIA.BLL.Fields.FieldString)fieldcollection[F_N_the_Alias];
			FromPart_ = (BELLERIA.BLL.Fields.FieldRow)fieldcollection[F_N_FromPart];
			Field_ = (BELLERIA.BLL.Fields.FieldRow)fieldcollection[F_N_Field];
			Aggregation_ = (BELLERIA.BLL.Fields.FieldEnum)fieldcollection[F_N_Aggregation];
			Expression_ = (BELLERIA.BLL.Fields.FieldMemo)fieldcollection[F_N_Expression];
			ForCombo_ = (BELLERIA.BLL.Fields.FieldEnum)fieldcollection[F_N_ForCombo];
			base.loadFieldsBack();
		}

		/// <summary>
		/// Создать коллекции строк документа, подчиненных текущей строке.
		/// </summary>
		protected override void loadCollectionBack()
		{
			base.loadCollectionBack();
		}

		/// <summary>
		/// Элемент является многоязычным.
		/// </summary>
		public override bool IsHaveMultilanguageData
		{
			get
			{
				// Name is a localized string field, so the row reports multilingual data.
				return true;
			}
		}
		/// <summary>
		/// Признак необходимости ведения логирования изменений.
		/// </summary>
		public override bool IsLoggable
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// Скопировать подчиненные строки в строку <b>"ViewColumn"</b>.
		/// </summary>
		/// <param name="row_in">Строка в которую производится копирования.</param>
		protected override void setCollectionInCopy(BELLERIA.BLL.Document.Row row_in)
		{
			base.setCollectionInCopy(row_in);
		}

		/// <summary>
		/// Вызывается из конструктора <b>"ViewColumn"</b> перед телом конструктора.
		/// </summary>
		protected void BeforeConstructor_ManualCode()
		{
		}
		
		/// <summary>
		/// Вызывается из конструктора <b>"ViewColumn"</b> после тела конструктора.
		/// </summary>
		protected void AfterConstructor_ManualCode()
		{
		}
		
		/// <summary>
		/// Вызывается из метода GetSummary <b>"ViewColumn"</b> после вычисления значения из шаблона.
		/// </summary>
		/// <param name="result">Значение строки</param>
		protected string GetSummary_ManualCode(string result)
		{
			return result;
		}
		
		/// <summary>
		/// Вызывается из метода Save <b>"ViewColumn"</b> перед телом метода.
		/// </summary>
		protected void BeforeSave_ManualCode()
		{
		}
		
		/// <summary>
		/// Вызывается из метода Save <b>"ViewColumn"</b> после тела метода.
		/// </summary>
		/// <param name="result">результат выполнения базового метода</param>
		protected void AfterSave_ManualCode(bool result)
		{
		}
	}
}
