/*
 * Defines a document row with eleven named fields: a row reference, a validated name, two
 * localized strings, two yes/no enum flags, three length-limited strings and two memo texts. Every
 * constructor runs the same sequence: the before-constructor hook, setting the type and document
 * names, initRow, then the after-constructor hook. initRow creates each field object, configures
 * it and registers it under its F_N_ name. The typed properties then read and write through those
 * field objects. loadFieldsBack rebinds the private references to the registered entries, Save
 * wraps the base save in hooks, and Summary builds a display text from Target and Name.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq.Expressions;

using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields;
using BELLERIA.Constants;
using BELLERIA.Common;

#endregion

namespace BELLERIA.BLL.Objects.OBJECTTYPE
{
    public class TYPEMENU : Row, 
		IRow, IRowEvents
    {
		
		/// <summary>
		/// These names are the keys used by fieldAdd, FieldByName and the fieldcollection lookups
		/// in loadFieldsBack, so changing one changes every lookup of that field.
		/// </summary>
		public const string F_N_Target = "Target";

		public const string F_N_Name = "Name";

		public const string F_N_Caption = "Caption";

		public const string F_N_ToolTip = "ToolTip";

		public const string F_N_IsMenuItem = "IsMenuItem";

		public const string F_N_IsToolBarButton = "IsToolBarButton";

		public const string F_N_HotKey = "HotKey";

		public const string F_N_AssemblyName = "AssemblyName";

		public const string F_N_ClassName = "ClassName";

		public const string F_N_ClassConfig = "ClassConfig";

		public const string F_N_Code = "Code";
		
		/// <summary>
		/// Filled in initRow only when the row belongs to a document and is not itself a template;
		/// otherwise it stays null.
		/// </summary>
		protected IRow rowtemplate;
		
		#region Properties

		/// <summary>
		/// Gives access to the field object itself, so callers can use ViewValue, IsEmpty and
		/// similar members rather than just the raw value.
		/// </summary>
		public FieldRow FIELD_Target
		{
			get { return Target_; }
		}
		public string Target_Summary
		{
			// A null ViewValue yields an empty string, so each _Summary property never returns
			// null.
			get { return FIELD_Target.ViewValue == null ? string.Empty : FIELD_Target.ViewValue.ToString(); }
		}
		public IRow Target
		{
			// Reads and writes go straight through the FieldRow, so the field object holds the
			// state and this class keeps no copy.
			get	{ return Target_.Value; }
			set { Target_.Value = value; }
		}

		public FieldString FIELD_Name
		{
			get { return Name_; }
		}
		public string Name_Summary
		{
			get { return FIELD_Name.ViewValue == null ? string.Empty : FIELD_Name.ViewValue.ToString(); }
		}
		public string Name
		{
			get	{ return Name_.Value; }
			set 
			{
				// A null, empty or whitespace value is stored unchanged, without trimming or
				// conversion.
				if (string.IsNullOrWhiteSpace(value))
				{
					Name_.Value = value;
				}
				else
				{
					// Longer values are cut to match MaxLength 64 set in initRow; for example, a
					// 70-character name keeps its first 64 characters.
					Name_.Value = value.Length > 64 ? value.Substring(0, 64) : value;
				}
			}
		}

		public FieldStringLocalized FIELD_Caption
		{
			get { return Caption_; }
		}
		public string Caption_Summary
		{
			get { return FIELD_Caption.ViewValue == null ? string.Empty : FIELD_Caption.ViewValue.ToString(); }
		}
		public string Caption
		{
			get	{ return Caption_.Value; }
			set 
			{
				if (string.IsNullOrWhiteSpace(value))
				{
					Caption_.Value = value;
				}
				else
				{
					// Cut to 80 characters, the MaxLength given to Caption_ in initRow.
					Caption_.Value = value.Length > 80 ? value.Substring(0, 80) : value;
				}
			}
		}

		public FieldStringLocalized FIELD_ToolTip
		{
			get { return ToolTip_; }
		}
		public string ToolTip_Summary
		{
			get { return FIELD_ToolTip.ViewValue == null ? string.Empty : FIELD_ToolTip.ViewValue.ToString(); }
		}
		public string ToolTip
		{
			get	{ return ToolTip_.Value; }
			set 
			{
				if (string.IsNullOrWhiteSpace(value))
				{
					ToolTip_.Value = value;
				}
				else
				{
					// Cut to 80 characters, like Caption.
					ToolTip_.Value = value.Length > 80 ? value.Substring(0, 80) : value;
				}
			}
		}

		public FieldEnum FIELD_IsMenuItem
		{
			get { return IsMenuItem_; }
		}
		public string IsMenuItem_Summary
		{
			get { return FIELD_IsMenuItem.ViewValue == null ? string.Empty : FIELD_IsMenuItem.ViewValue.ToString(); }
		}
		public enumBoolean IsMenuItem
		{
			// The enum field stores an int and starts at -1 in initRow, so a new row returns
			// whatever enumBoolean value -1 casts to until a value is set.
			get	{ return (enumBoolean)IsMenuItem_.Value; }
			set { IsMenuItem_.Value = (int)value; }
		}

		public FieldEnum FIELD_IsToolBarButton
		{
			get { return IsToolBarButton_; }
		}
		public string IsToolBarButton_Summary
		{
			get { return FIELD_IsToolBarButton.ViewValue == null ? string.Empty : FIELD_IsToolBarButton.ViewValue.ToString(); }
		}
		public enumBoolean IsToolBarButton
		{
			get	{ return (enumBoolean)IsToolBarButton_.Value; }
			set { IsToolBarButton_.Value = (int)value; }
		}

		public FieldString FIELD_HotKey
		{
			get { return HotKey_; }
		}
		public string HotKey_Summary
		{
			get { return FIELD_HotKey.ViewValue == null ? string.Empty : FIELD_HotKey.ViewValue.ToString(); }
		}
		public string HotKey
		{
			get	{ return HotKey_.Value; }
			set 
			{
				if (string.IsNullOrWhiteSpace(value))
				{
					HotKey_.Value = value;
				}
				else
				{
					// Cut to 20 characters, matching HotKey_.MaxLength.
					HotKey_.Value = value.Length > 20 ? value.Substring(0, 20) : value;
				}
			}
		}

		public FieldString FIELD_AssemblyName
		{
			get { return AssemblyName_; }
		}
		public string AssemblyName_Summary
		{
			get { return FIELD_AssemblyName.ViewValue == null ? string.Empty : FIELD_AssemblyName.ViewValue.ToString(); }
		}
		public string AssemblyName
		{
			get	{ return AssemblyName_.Value; }
			set 
			{
				if (string.IsNullOrWhiteSpace(value))
				{
					AssemblyName_.Value = value;
				}
				else
				{
					// Cut to 250 characters, matching AssemblyName_.MaxLength.
					AssemblyName_.Value = value.Length > 250 ? value.Substring(0, 250) : value;
				}
			}
		}

		public FieldString FIELD_ClassName
		{
			get { return ClassName_; }
		}
		public string ClassName_Summary
		{
			get { return FIELD_ClassName.ViewValue == null ? string.Empty : FIELD_ClassName.ViewValue.ToString(); }
		}
		public string ClassName
		{
			get	{ return ClassName_.Value; }
			set 
			{
				if (string.IsNullOrWhiteSpace(value))
				{
					ClassName_.Value = value;
				}
				else
				{
					// Cut to 255 characters, matching ClassName_.MaxLength.
					ClassName_.Value = value.Length > 255 ? value.Substring(0, 255) : value;
				}
			}
		}

		public FieldMemo FIELD_ClassConfig
		{
			get { return ClassConfig_; }
		}
		public string ClassConfig_Summary
		{
			get { return FIELD_ClassConfig.ViewValue == null ? string.Empty : FIELD_ClassConfig.ViewValue.ToString(); }
		}
		public string ClassConfig
		{
			get	{ return ClassConfig_.Value; }
			// Memo fields have no MaxLength in initRow, and this setter stores the value without
			// truncation.
			set	{ ClassConfig_.Value = value; }
		}

		public FieldMemo FIELD_Code
		{
			get { return Code_; }
		}
		public string Code_Summary
		{
			get { return FIELD_Code.ViewValue == null ? string.Empty : FIELD_Code.ViewValue.ToString(); }
		}
		public string Code
		{
			get	{ return Code_.Value; }
			set	{ Code_.Value = value; }
		}
		#endregion Properties
		
		#region Fields

		/// <summary>
		/// These stay null until initRow runs, so the properties above cannot be used before
		/// construction finishes; loadFieldsBack reassigns them later.
		/// </summary>
		FieldRow Target_ = null;

		FieldString Name_ = null;

		FieldStringLocalized Caption_ = null;

		FieldStringLocalized ToolTip_ = null;

		FieldEnum IsMenuItem_ = null;

		FieldEnum IsToolBarButton_ = null;

		FieldString HotKey_ = null;

		FieldString AssemblyName_ = null;

		FieldString ClassName_ = null;

		FieldMemo ClassConfig_ = null;

		FieldMemo Code_ = null;
		#endregion Fields
		
		#region Constructors

		//Создание по значению первичного ключа - для нового кода
        public TYPEMENU(IRowCollection parent, IRow parentRow, Guid IDnew) : base(parent, parentRow)
        {
			// The hook runs before typeName_ and documentTypeName_ are set, so it cannot rely on
			// them.
			BeforeConstructor_ManualCode();
			typeName_ = "TYPEMENU";
			documentTypeName_ = "OBJECTTYPE";
			// Only this constructor marks the row as new; the others leave isNew as the base class
			// set it.
			isNew = true;
			initRow(parent, parentRow);
			// initRow has already cleared onload, so it is raised again just for the ID assignment
			// and cleared straight after.
			onload = true;
			FieldByName("ID").FieldValue = IDnew;
			onload = false;
			AfterConstructor_ManualCode();
	    }

		//Создание строки табличной части документа
        public TYPEMENU(IRowCollection parent, IRow parentRow) : base(parent, parentRow)
        {
			BeforeConstructor_ManualCode();
			typeName_ = "TYPEMENU";
			documentTypeName_ = "OBJECTTYPE";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
	    }

		//Создание строки иерархического списка документа
        public TYPEMENU(IRowCollection parent, IRow parentRow, IRow parentTreeRow) : base(parent, parentRow, parentTreeRow)
        {
			BeforeConstructor_ManualCode();
			typeName_ = "TYPEMENU";
			documentTypeName_ = "OBJECTTYPE";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
	    }
		
		//Создание объекта или выбранных его частей (табличной части документа, иерархического списка)
        public TYPEMENU(IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template) : base(document, parent, parentRow, parentTreeRow, template)
        {
			BeforeConstructor_ManualCode();
			typeName_ = "TYPEMENU";
			documentTypeName_ = "OBJECTTYPE";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
	    }

		//Создание строки журнала документов
        public TYPEMENU(IDocument document, IRowCollection parent, IRow parentRow, bool template) : base(document, parent, parentRow, template)
        {
			BeforeConstructor_ManualCode();
			typeName_ = "TYPEMENU";
			documentTypeName_ = "OBJECTTYPE";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
	    }

        public TYPEMENU(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template, string typeName) : base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
        {
			BeforeConstructor_ManualCode();
			typeName_ = "TYPEMENU";
			documentTypeName_ = "OBJECTTYPE";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
	    }

        public TYPEMENU(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, bool template, string typeName) : base(manager, document, parent, parentRow, template, typeName)
        {
			BeforeConstructor_ManualCode();
			typeName_ = "TYPEMENU";
			documentTypeName_ = "OBJECTTYPE";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
	    }


		private void initRow(IRowCollection parent, IRow parentRow)
		{
			// Marks this row as a collection-type row for the base Row logic.
			rowDataType_ = RowDataType.Collection;
			// The row caption is decoded from a stored string by
			// SystemUtils.StringFromBase64String; the other field captions are set the same way.
			current_caption_ = BELLERIA.Common.SystemUtils.StringFromBase64String("0JzQtdGC0L7QtNGLINGC0LjQv9Cw");
			// Template rows skip this lookup, which prevents a template from fetching a template.
			if (document_ != null && !isTemplate_) rowtemplate = Document.GetRowTemplate("TYPEMENU");
			// This row type does not keep a ParentRowID field among its fields.
			this.fieldRemove("ParentRowID");
			// onload stays raised while every field is created and filled, and is cleared again at
			// the end of initRow.
			this.onload= true;
			// An empty template makes Summary skip CalculatedSummary and go straight to the Target
			// and Name text.
			summary_template_ = "";
			//Инициализация полей объекта


			Target_ = new FieldRow(F_N_Target, new object[] { Guid.Empty, this.Manager, "GENERATOR_TARGET", "GENPACKAGE", this });
			Target_.CodeName = "RowReference";
			Target_.AllowDBNull = false;
			Target_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KbQtdC70LXQstCw0Y8g0L/Qu9Cw0YLRhNC+0YDQvNCw");
			Target_.ParentRow = this;
			this.fieldAdd(F_N_Target, Target_);
			// Replaces the Guid.Empty start value with a default reference parsed by RowInfo from
			// a fixed string.
			Target_.AssignValue(new RowInfo(@"{R0VORVJBVE9SX1RBUkdFVA==}{HoN9RFkvVUewq1yxLM9LCg==}{QyMgVUkgQ29udHJvbCDQn9GA0LjQu9C+0LbQtdC90LjQtSA=}{R0VOUEFDS0FHRQ==}{jFOhEqjucUqcjlJcF1/B6w==}{0JHQsNC30L7QstCw0Y8g0L/QvtGB0YLQsNCy0LrQsA==}"));

			Name_ = new FieldString(F_N_Name, new object[] { "" });
			Name_.MaxLength = 64;
			Name_.CodeName = "SystemCode";
			Name_.AllowDBNull = false;
			Name_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J3QsNC30LLQsNC90LjQtQ==");
			Name_.ParentRow = this;
			this.fieldAdd(F_N_Name, Name_);
			// Besides MaxLength 64, the name must also match this stored validation pattern.
			Name_.ValidateRegexp = BELLERIA.Common.SystemUtils.StringFromBase64String("XlthLXpBLVpdW19hLXpBLVowLTldKiQ=");

			Caption_ = new FieldStringLocalized(F_N_Caption, new object[] { "" });
			Caption_.MaxLength = 80;
			Caption_.CodeName = "MultiLanguageString";
			Caption_.AllowDBNull = true;
			Caption_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JfQsNCz0L7Qu9C+0LLQvtC6");
			Caption_.ParentRow = this;
			this.fieldAdd(F_N_Caption, Caption_);

			ToolTip_ = new FieldStringLocalized(F_N_ToolTip, new object[] { "" });
			ToolTip_.MaxLength = 80;
			ToolTip_.CodeName = "MultiLanguageString";
			ToolTip_.AllowDBNull = true;
			ToolTip_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/QvtC00YHQutCw0LfQutCw");
			ToolTip_.ParentRow = this;
			this.fieldAdd(F_N_ToolTip, ToolTip_);

			// Starts at -1; the list of allowed values is attached only when a manager exists, so
			// rows built without one have no DataTable on this field.
			IsMenuItem_ = new FieldEnum(F_N_IsMenuItem, new object[] { -1 });
			if (Manager != null) IsMenuItem_.DataTable = this.Manager.EnumeratorToDataTable("Boolean", true);
			IsMenuItem_.CodeName = "Boolean";
			IsMenuItem_.AllowDBNull = true;
			IsMenuItem_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JLQutC70Y7Rh9Cw0YLRjCDQsiDQvNC10L3Rjg==");
			IsMenuItem_.ParentRow = this;
			this.fieldAdd(F_N_IsMenuItem, IsMenuItem_);

			IsToolBarButton_ = new FieldEnum(F_N_IsToolBarButton, new object[] { -1 });
			if (Manager != null) IsToolBarButton_.DataTable = this.Manager.EnumeratorToDataTable("Boolean", true);
			IsToolBarButton_.CodeName = "Boolean";
			IsToolBarButton_.AllowDBNull = true;
			IsToolBarButton_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JIg0YLRg9C70LHQsNGA");
			IsToolBarButton_.ParentRow = this;
			this.fieldAdd(F_N_IsToolBarButton, IsToolBarButton_);

			HotKey_ = new FieldString(F_N_HotKey, new object[] { "" });
			HotKey_.MaxLength = 20;
			HotKey_.CodeName = "String";
			HotKey_.AllowDBNull = true;
			HotKey_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JPQvtGA0Y/Rh9Cw0Y8g0LrQu9Cw0LLQuNGI0LA=");
			HotKey_.ParentRow = this;
			this.fieldAdd(F_N_HotKey, HotKey_);

			AssemblyName_ = new FieldString(F_N_AssemblyName, new object[] { "" });
			AssemblyName_.MaxLength = 250;
			AssemblyName_.CodeName = "String";
			AssemblyName_.AllowDBNull = true;
			AssemblyName_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JHQuNCx0LvQuNC+0YLQtdC60LA=");
			AssemblyName_.ParentRow = this;
			this.fieldAdd(F_N_AssemblyName, AssemblyName_);

			ClassName_ = new FieldString(F_N_ClassName, new object[] { "" });
			ClassName_.MaxLength = 255;
			ClassName_.CodeName = "String";
			ClassName_.AllowDBNull = true;
			ClassName_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JjQvNGPINC60LvQsNGB0YHQsA==");
			ClassName_.ParentRow = this;
			this.fieldAdd(F_N_ClassName, ClassName_);

			// Memo fields get no MaxLength, unlike the string fields above.
			ClassConfig_ = new FieldMemo(F_N_ClassConfig, new object[] { "" });
			ClassConfig_.CodeName = "Memo";
			ClassConfig_.AllowDBNull = true;
			ClassConfig_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQvtC90YTQuNCzINC60LvQsNGB0YHQsA==");
			ClassConfig_.ParentRow = this;
			this.fieldAdd(F_N_ClassConfig, ClassConfig_);

			Code_ = new FieldMemo(F_N_Code, new object[] { "" });
			Code_.CodeName = "Memo";
			Code_.AllowDBNull = true;
			Code_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQvtC0");
			Code_.ParentRow = this;
			this.fieldAdd(F_N_Code, Code_);

			if (parent != null && !isTemplate_)
			{
			}
			//Добавление родителя
			if (FieldByName("ParentTreeRowID") != null) 
			{
				// Rows without a tree parent store Guid.Empty; the null check on the field covers
				// rows that have no ParentTreeRowID field.
				FieldByName("ParentTreeRowID").FieldValue = ParentTreeRow == null ? Guid.Empty : ParentTreeRow.ID;
			}
			//Подписка на события
			if (Document is IObjectSubscriber)
			{
				//Подписка
				((IObjectSubscriber)Document).SubScribe_Row(this);
			}
			
			// Clearing the flag last means the field setup and the subscription above all happen
			// while the row is still marked as loading.
			this.onload= false;
		}

		#endregion Constructors
		
		#region Methods

		//Запись объекта в БД

        public override bool Save(bool recursive)
        {
            // Result stays true for templates, since they never reach base.Save, but both hooks
            // still run.
            bool Result = true;
			BeforeSave_ManualCode();
			if (!isTemplate_)
			{
				Result = base.Save(recursive);
            }
			// The hook receives the recursive flag, not the save result.
			AfterSave_ManualCode(recursive);
            return Result;
        }

        public override bool Save()
        {
            bool Result = true;
			BeforeSave_ManualCode();
			if (!isTemplate_)
			{
				Result = base.Save();
            }
			// The parameterless overload always reports false to the after-save hook.
			AfterSave_ManualCode(false);
            return Result;
        }

		//Получить сборку объектов по ключу
        public override IRowCollection PieceByKey(string Key)
        {
            // Every path returns null: for templates, for blank keys and for any other key.
            if (isTemplate_) return null;
            if (string.IsNullOrWhiteSpace(Key)) return null;

			return null;
        }

		/// <summary>
		/// The explicit interface member forwards to the override below, so both routes give the
		/// same text.
		/// </summary>
		string IRow.Summary
		{
			get { return Summary; }
		}
		public override string Summary
		{
			get	
			{
				// A template row shows its type name instead of field values.
				if (isTemplate_) return TypeName;

				string result = string.Empty;
				if (!string.IsNullOrWhiteSpace(summary_template_))
				{
					// The template result is used only when it is not blank; otherwise the code
					// falls through to the field-based text.
					result = CalculatedSummary(summary_template_);
					if (!string.IsNullOrWhiteSpace(result)) 
					{
						return result;
					}
				}
				// For example, Target summary "A" and Name "menuX" give "A menuX " with a trailing
				// space, and an empty field adds nothing.
				result = string.Empty
				+ (FIELD_Target.IsEmpty ? string.Empty : this.Target_Summary + " ")
				+ (FIELD_Name.IsEmpty ? string.Empty : this.Name_Summary + " ")
				+ string.Empty
				;
				
				if (string.IsNullOrWhiteSpace(result))
				{
					// The fallback runs only when the row has key fields.
					if (FieldKeys.Count > 0)
					{
						IField f = this.FieldByName(F_N_Name);
						if (f != null && f.FieldValue != null)
						{
							// The raw Name value is used even when it is an empty string, because
							// only null skips this branch.
							result = f.FieldValue.ToString();
						}
						else
						{
							// Target_Summary never returns null, so this branch always assigns;
							// for example, a 600-character summary is cut to its first 511
							// characters.
							if (Target_Summary != null)
								if (Target_Summary.Length < 512)
									result = Target_Summary;
								else
									result = Target_Summary.Substring(0, 511);
						}

					}
				}
				// The hook gets the last word and can replace the computed text.
				result = this.GetSummary_ManualCode(result);
				return result;
			}
		}

		//Создание копии строки
		public override IRow Copy()
		{
			// The copy is built through the manager constructor with template set to false, so a
			// copy of a template row is itself not a template.
			IRow copyrow = new TYPEMENU(manager_, document_, parent_, ParentRow, ParentTreeRow, false, this.TypeName);
			((TYPEMENU)copyrow).isCopy_ = true;
			// isCopy_ is set before CopyTo runs, so the copy already carries the flag while field
			// values are copied in.
			this.CopyTo(copyrow);
			return copyrow;
		}

		public override void CopyTo(IRow row) //IRow
		{
			// No fields of this type are copied here beyond what the base class copies.
			base.CopyTo(row);
		}

		protected override void loadFieldsBack()
		{
			//табличная часть
			// Приведение строкового типа к реальным типам
			
			Target_ = (FieldRow)fieldcollection[F_N_Target];

			Name_ = (FieldString)fieldcollection[F_N_Name];

			Caption_ = (FieldStringLocalized)fieldcollection[F_N_Caption];

			ToolTip_ = (FieldStringLocalized)fieldcollection[F_N_ToolTip];

			IsMenuItem_ = (FieldEnum)fieldcollection[F_N_IsMenuItem];

			IsToolBarButton_ = (FieldEnum)fieldcollection[F_N_IsToolBarButton];

			HotKey_ = (FieldString)fieldcollection[F_N_HotKey];

			AssemblyName_ = (FieldString)fieldcollection[F_N_AssemblyName];

			ClassName_ = (FieldString)fieldcollection[F_N_ClassName];

			ClassConfig_ = (FieldMemo)fieldcollection[F_N_ClassConfig];

			Code_ = (FieldMemo)fieldcollection[F_N_Code];
			// The typed references are rebound first, and only then does the base class copy the
			// fields; a field entry of the wrong type throws InvalidCastException at its cast.
			base.loadFieldsBack(); //Копирование всех полей
		}

		protected override void loadCollectionBack() //IRow
		{
			base.loadCollectionBack();
		}

		/// <summary>
		/// Always true for this type, which holds Caption and ToolTip as localized fields.
		/// </summary>
		public override bool IsHaveMultilanguageData
		{
			get
			{ return true; }
		}

		public override bool IsLoggable
		{
			// Always false for this row type.
			get { return false; }
		}

		protected override void setCollectionInCopy(Row row_in)
		{
			base.setCollectionInCopy(row_in);
		}
		#endregion Methods

		#region ManualCode Block

		//Инкапсуляция к ручному коду
	 
        protected void BeforeConstructor_ManualCode()
        {
		//конструктор
       }
        protected void AfterConstructor_ManualCode()
        {
		//конструктор
       }
        /// <summary>
        /// Returns the text unchanged unless code is added here.
        /// </summary>
        protected string GetSummary_ManualCode(string result)
        {
	  //получение представления
	return result;
       }
        /// <summary>
        /// Runs before every save, including on template rows that skip base.Save.
        /// </summary>
        protected void BeforeSave_ManualCode()
        {
		//перед записью
       }
        protected void AfterSave_ManualCode(bool result)
        {
		//после записи
       }

		#endregion ManualCode Block
	}
}
