/*
 * Holds one row of an FDTypeList document with five typed fields (a localized Caption, Name,
 * DefView, an enum PartType and ObjectType) and two child row collections. Every constructor runs
 * the same sequence: the construction hook, setting the type names, then initRow, which creates
 * each field with its default and registers it by name. The typed properties wrap those field
 * objects. loadFieldsBack and loadCollectionBack re-read them from the base collections under the
 * same keys. Template rows skip child collections, persistence in Save and summary building.
 */
using System;
using System.Collections.Generic;
using System.Data;

using BELLERIA.BLL.Common;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Objects;
using BELLERIA.Constants;
using BELLERIA.Common;
using BELLERIA.BLL.Document;

using System.Linq.Expressions;
namespace BELLERIA.BLL.Objects.FDTypeList
{
	public class PartList :  BELLERIA.BLL.Document.Row, IRow
	{
		/// <summary>
		/// Set in initRow only when the row has a document and is not itself a template; otherwise
		/// it stays null.
		/// </summary>
		protected BELLERIA.BLL.Document.IRow rowtemplate;
		 /// <summary>
		 /// Бывшее имя Заголовок
		/// </summary>
		public const string F_N_Caption = "Caption";
		public const string F_N_Name = "Name";
		 /// <summary>
		 /// Бывшее имя Представление
		/// </summary>
		public const string F_N_DefView = "DefView";
		 /// <summary>
		 /// Бывшее имя Тип сущности
		/// </summary>
		public const string F_N_PartType = "PartType";
		 /// <summary>
		 /// Бывшее имя Object type
		/// </summary>
		public const string F_N_ObjectType = "ObjectType";

		 /// <summary>
		 /// Бывшее имя Состав
		/// </summary>
		public const string PartListFieldKey=@"PartListField";
		 /// <summary>
		 /// Бывшее имя Методы единицы 
		/// </summary>
		public const string PartMethodsKey=@"PartMethods";
		/// <summary>
		/// Бывшее имя Field Заголовок
		/// </summary>
		private BELLERIA.BLL.Fields.FieldStringLocalized Caption_ = null;
		/// <summary>
		/// Заголовок
		/// </summary>
		public BELLERIA.BLL.Fields.FieldStringLocalized FIELD_Caption
		{
			get
			{
				return Caption_;
			}
		}
		public string Caption_Summary
		{
			get
			{
				// Returns an empty string when the field has no view value, so Summary can join it
				// without null checks.
				return FIELD_Caption.ViewValue == null ? string.Empty : FIELD_Caption.ViewValue.ToString();
			}
		}
		public string Caption
		{
			 get
			 {
					return Caption_.Value;
			 }
			 set
			 {
				// Null or whitespace values are stored as given; other values are cut to 512
				// characters to match Caption_.MaxLength set in initRow, so a 600-character string
				// keeps its first 512.
				if (string.IsNullOrWhiteSpace(value))
				{
						Caption_.Value = value;
				}
                else
				{
						Caption_.Value = (value.Length > 512) ? value.Substring(0, 512) : value;
				}
			}
		}
		private BELLERIA.BLL.Fields.FieldString Name_ = null;
		public BELLERIA.BLL.Fields.FieldString FIELD_Name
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
				return FIELD_Name.ViewValue == null ? string.Empty : FIELD_Name.ViewValue.ToString();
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
				if (string.IsNullOrWhiteSpace(value))
				{
						Name_.Value = value;
				}
                else
				{
						// Same rule with the 255 limit of Name_.MaxLength: a 300-character name
						// keeps characters 0 through 254.
						Name_.Value = (value.Length > 255) ? value.Substring(0, 255) : value;
				}
			}
		}
		/// <summary>
		/// Бывшее имя Field Представление
		/// </summary>
		private BELLERIA.BLL.Fields.FieldString DefView_ = null;
		/// <summary>
		/// Представление
		/// </summary>
		public BELLERIA.BLL.Fields.FieldString FIELD_DefView
		{
			get
			{
				return DefView_;
			}
		}
		public string DefView_Summary
		{
			get
			{
				return FIELD_DefView.ViewValue == null ? string.Empty : FIELD_DefView.ViewValue.ToString();
			}
		}
		public string DefView
		{
			 get
			 {
					return DefView_.Value;
			 }
			 set
			 {
				// Follows the Name rule with the same 255-character limit.
				if (string.IsNullOrWhiteSpace(value))
				{
						DefView_.Value = value;
				}
                else
				{
						DefView_.Value = (value.Length > 255) ? value.Substring(0, 255) : value;
				}
			}
		}
		/// <summary>
		/// Бывшее имя Field Тип сущности
		/// </summary>
		private BELLERIA.BLL.Fields.FieldEnum PartType_ = null;
		/// <summary>
		/// Тип сущности
		/// </summary>
		public BELLERIA.BLL.Fields.FieldEnum FIELD_PartType
		{
			get
			{
				return PartType_;
			}
		}
		public string PartType_Summary
		{
			get
			{
				return FIELD_PartType.ViewValue == null ? string.Empty : FIELD_PartType.ViewValue.ToString();
			}
		}
		public enumPartType PartType
		{
			 get
			 {
					// The field stores an int that initRow defaults to -1, and the cast does not
					// check that the number is a defined enumPartType member.
					return((enumPartType)(PartType_.Value));
			 }
			 set
			 {
					PartType_.Value = (int)value;
			}
		}
		/// <summary>
		/// Бывшее имя Field Object type
		/// </summary>
		private BELLERIA.BLL.Fields.FieldString ObjectType_ = null;
		/// <summary>
		/// Object type
		/// </summary>
		public BELLERIA.BLL.Fields.FieldString FIELD_ObjectType
		{
			get
			{
				return ObjectType_;
			}
		}
		public string ObjectType_Summary
		{
			get
			{
				return FIELD_ObjectType.ViewValue == null ? string.Empty : FIELD_ObjectType.ViewValue.ToString();
			}
		}
		public string ObjectType
		{
			 get
			 {
					return ObjectType_.Value;
			 }
			 set
			 {
				if (string.IsNullOrWhiteSpace(value))
				{
						ObjectType_.Value = value;
				}
                else
				{
						// Truncation to 512 matches ObjectType_.MaxLength.
						ObjectType_.Value = (value.Length > 512) ? value.Substring(0, 512) : value;
				}
			}
		}
		/// <summary>
		/// Display caption for the child field collection, decoded from a Base64 literal when the
		/// row is constructed.
		/// </summary>
		public string PartListFieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String(@"0J/QvtC70Y8=");
		/// <summary>
		/// Список полей
		/// </summary>
		private BELLERIA.BLL.Objects.FDTypeList.PartListFieldCollection PartListFieldCollection_=null;
		/// <summary>
		/// Коллекция записей таблицы Список полей 
		/// </summary>
		public BELLERIA.BLL.Objects.FDTypeList.PartListFieldCollection PartListFieldCollection
		{
			get
			{
				return PartListFieldCollection_;
			}
		}
		public string PartMethodsCaption = BELLERIA.Common.SystemUtils.StringFromBase64String(@"0JTQvtGB0YLRg9C/0L3Ri9C1INC80LXRgtC+0LTRiw==");
		/// <summary>
		/// Методы единицы
		/// </summary>
		private BELLERIA.BLL.Objects.FDTypeList.PartMethodsCollection PartMethodsCollection_=null;
		/// <summary>
		/// Коллекция записей таблицы Методы единицы 
		/// </summary>
		public BELLERIA.BLL.Objects.FDTypeList.PartMethodsCollection PartMethodsCollection
		{
			get
			{
				return PartMethodsCollection_;
			}
		}
				/// <summary>
				/// Constructor for a brand-new row, used by the collection's NewRow: it marks the
				/// row new and writes IDnew into the ID field while onload is true, the same flag
				/// initRow raises while filling defaults.
				/// </summary>
				public PartList(BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, System.Guid IDnew)
			: base(parent, parentRow)
		{
			BeforeConstructor_ManualCode();
			this.typeName_=@"PartList";
			this.documentTypeName_=@"FDTypeList";
			this.isNew=true;
			initRow(parent, parentRow);
			onload = true;
			this.FieldByName("ID").FieldValue=IDnew;
			onload = false;
			AfterConstructor_ManualCode();
		}

		
		/// <summary>
		/// Unlike the IDnew overload, this leaves isNew and the ID field as the base constructor
		/// set them.
		/// </summary>
		public PartList(BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow)
			: base(parent, parentRow)
		{
			BeforeConstructor_ManualCode();
			this.typeName_=@"PartList";
			this.documentTypeName_=@"FDTypeList";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}

		/// <summary>
		/// Each remaining overload forwards its arguments to the matching base constructor and then
		/// runs the same hook, naming and initRow sequence.
		/// </summary>
		public PartList(BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow)
			: base(parent, parentRow, parentTreeRow)
		{
			BeforeConstructor_ManualCode();
			this.typeName_=@"PartList";
			this.documentTypeName_=@"FDTypeList";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}

		public PartList(BELLERIA.BLL.Document.IDocument document, BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow, bool template)
			: base(document, parent, parentRow, parentTreeRow, template)
		{
			BeforeConstructor_ManualCode();
			this.typeName_=@"PartList";
			this.documentTypeName_=@"FDTypeList";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}

		public PartList(BELLERIA.BLL.Document.IDocument document, BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, bool template)
			: base(document, parent, parentRow, template)
		{
			BeforeConstructor_ManualCode();
			this.typeName_=@"PartList";
			this.documentTypeName_=@"FDTypeList";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}
		public PartList(IDocumentManager manager, BELLERIA.BLL.Document.IDocument document, BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow, bool template, string typeName)
			: base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
		{
			BeforeConstructor_ManualCode();
			this.typeName_=@"PartList";
			this.documentTypeName_=@"FDTypeList";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}

		public PartList(IDocumentManager manager, BELLERIA.BLL.Document.IDocument document, BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, bool template, string typeName)
			: base(manager, document, parent, parentRow, template, typeName)
		{
			BeforeConstructor_ManualCode();
			this.typeName_=@"PartList";
			this.documentTypeName_=@"FDTypeList";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}
		/// <summary>
		/// Метод инициализации строки
		/// </summary>
		/// <param name="parent">Коллекция строки</param>
		/// <param name="parentRow">Родительская строка</param>
		private void initRow(BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow)
		{
			rowDataType_=BELLERIA.BLL.Document.RowDataType.Collection;
			this.current_caption_=BELLERIA.Common.SystemUtils.StringFromBase64String(@"0KHQv9C40YHQvtC6INGH0LDRgdGC0LXQuQ==");
			// Only rows that are attached to a document and are not templates look up the row
			// template.
			if(document_ != null && !isTemplate_)
				rowtemplate = this.Document.GetRowTemplate(@"PartList");
			onload=true;
			summary_template_="";
			// Each field is created with its default, given its length limit, code name,
			// nullability and caption, bound to this row and registered through fieldAdd under its
			// F_N_ name. loadFieldsBack reads the fields back by those names.
			Caption_ = new BELLERIA.BLL.Fields.FieldStringLocalized(F_N_Caption, new object[]{string.Empty});
			Caption_.MaxLength = 512;
			Caption_.CodeName = @"MultiLanguageString";
			Caption_.AllowDBNull = false;
			// Field captions are decoded at run time from Base64 literals.
			Caption_.Caption=BELLERIA.Common.SystemUtils.StringFromBase64String(@"0JfQsNCz0L7Qu9C+0LLQvtC6");
			Caption_.ParentRow=this;
			fieldAdd(F_N_Caption, Caption_);
			Name_ = new BELLERIA.BLL.Fields.FieldString(F_N_Name, new object[]{string.Empty});
			Name_.MaxLength = 255;
			Name_.CodeName = @"String";
			Name_.AllowDBNull = false;
			Name_.Caption=BELLERIA.Common.SystemUtils.StringFromBase64String(@"TmFtZQ==");
			Name_.ParentRow=this;
			fieldAdd(F_N_Name, Name_);
			DefView_ = new BELLERIA.BLL.Fields.FieldString(F_N_DefView, new object[]{string.Empty});
			DefView_.MaxLength = 255;
			DefView_.CodeName = @"String";
			DefView_.AllowDBNull = true;
			DefView_.Caption=BELLERIA.Common.SystemUtils.StringFromBase64String(@"RGVmVmlldw==");
			DefView_.ParentRow=this;
			fieldAdd(F_N_DefView, DefView_);
			// PartType defaults to -1. It gets its table of enum values only when a Manager is
			// available; without one its DataTable is left unset.
			PartType_ = new BELLERIA.BLL.Fields.FieldEnum(F_N_PartType, new object[]{-1});
			if(this.Manager != null)
				PartType_.DataTable = this.Manager.EnumeratorToDataTable(@"PartType", false);
			PartType_.CodeName = @"PartType";
			PartType_.AllowDBNull = false;
			PartType_.Caption=BELLERIA.Common.SystemUtils.StringFromBase64String(@"UGFydFR5cGU=");
			PartType_.ParentRow=this;
			fieldAdd(F_N_PartType, PartType_);
			ObjectType_ = new BELLERIA.BLL.Fields.FieldString(F_N_ObjectType, new object[]{string.Empty});
			ObjectType_.MaxLength = 512;
			ObjectType_.CodeName = @"String";
			ObjectType_.AllowDBNull = true;
			ObjectType_.Caption=BELLERIA.Common.SystemUtils.StringFromBase64String(@"T2JqZWN0VHlwZQ==");
			ObjectType_.ParentRow=this;
			fieldAdd(F_N_ObjectType, ObjectType_);
			// Child collections exist only for non-template rows that have a parent collection, so
			// both collection properties are null on templates and parentless rows.
			if(parent != null && !isTemplate_)			{
				PartListFieldCollection_ = new BELLERIA.BLL.Objects.FDTypeList.PartListFieldCollection(PartListFieldKey, (Document)parent.Document, this);
				PieceCollectionAdd(PartListFieldKey, PartListFieldCollection_);
				PartMethodsCollection_ = new BELLERIA.BLL.Objects.FDTypeList.PartMethodsCollection(PartMethodsKey, (Document)parent.Document, this);
				PieceCollectionAdd(PartMethodsKey, PartMethodsCollection_);
			}if(this.FieldByName("ParentTreeRowID")!=null)
			{
				// Applies only when the base row defines a ParentTreeRowID field; it stores the
				// tree parent's ID, or Guid.Empty when there is no tree parent.
				this.FieldByName("ParentTreeRowID").FieldValue = this.ParentTreeRow == null ? System.Guid.Empty : this.ParentTreeRow.ID;
			}if(this.Document is BELLERIA.BLL.Document.IObjectSubscriber )
			{
				((BELLERIA.BLL.Document.IObjectSubscriber)this.Document).SubScribe_Row(this);
			}
			// onload is cleared only after all fields, collections and the subscription are set
			// up.
			onload = false;
		}

		/// <summary>
		/// Template rows never reach base.Save and report true. The hooks run in both cases, and
		/// the after-save hook receives the recursive flag.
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
		/// Same as Save(bool), but the base call is non-recursive and false is passed to the
		/// after-save hook.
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

		/// <summary>
		/// Returns null for template rows, blank keys and unknown keys. For the two known keys it
		/// returns the collection field, which is itself null when initRow did not create it.
		/// </summary>
		public override IRowCollection PieceByKey(string Key) 
		{
			if (isTemplate_)
				return null;
			if(string.IsNullOrWhiteSpace(Key))
				return null;

			switch(Key) 
			{
			case PartListFieldKey:
				return PartListFieldCollection_;
			case PartMethodsKey:
				return PartMethodsCollection_;
			}
			return null;
		}

		string IRow.Summary
		{
			get
			{
				return Summary;
			}
		}

		public override string Summary
		{
			get
			{
				// Template rows summarise as their type name.
				if(isTemplate_) 
					return TypeName;
				string result=string.Empty;
				// initRow sets summary_template_ to an empty string, so by default this branch is
				// skipped.
				if (!string.IsNullOrWhiteSpace(summary_template_))
				{
					result = CalculatedSummary(summary_template_);
					if(!string.IsNullOrWhiteSpace(result))
					{
						return result;
					}
				}

				// Joins the non-empty Caption, Name and DefView view values, each followed by a
				// space. For example, Caption "Part", an empty Name and DefView "grid" give "Part
				// grid ", and the trailing space is kept.
				result = (string.Empty 
					+ (this.FIELD_Caption.IsEmpty ? string.Empty : Caption_Summary + " ")
+ (this.FIELD_Name.IsEmpty ? string.Empty : Name_Summary + " ")
+ (this.FIELD_DefView.IsEmpty ? string.Empty : DefView_Summary + " ")
					);
				// Fallback when all three are empty: use the Name field's raw value, otherwise the
				// caption summary, cut to 511 characters once it reaches 512. Name_ starts as an
				// empty string rather than null, so the Name branch usually wins and yields an
				// empty string.
				if (string.IsNullOrWhiteSpace(result))
				{
					if (FieldKeys.Count>0)
					{
						BELLERIA.BLL.Document.IField field= this.FieldByName(F_N_Name);
						if (field != null && field.FieldValue != null)
							result = field.FieldValue.ToString();
						else
						{
						if (Caption_Summary != null)
							if(Caption_Summary.Length<512)
									result = Caption_Summary;
							else 
								result=Caption_Summary.Substring(0,511);
						}
					}
				}

				// GetSummary_ManualCode returns its argument unchanged, so the result goes out as
				// computed.
				result = GetSummary_ManualCode(result);
				return result;
			}
		}

		public override IRow Copy()
		{
			// The copy is built with template false through a constructor that does not set isNew,
			// and isCopy_ is set before CopyTo fills in the values.
			IRow result = new PartList(this.manager_, this.document_, this.parent_, this.ParentRow, this.ParentTreeRow, false, this.TypeName);
			((PartList)result).isCopy_ = true;
			CopyTo(result);
			return result;
		}

		public override void CopyTo(IRow row)
		{
			base.CopyTo(row);
		}

		protected override void loadFieldsBack() 
		{
			// Re-binds the typed field references to the objects held in fieldcollection, so the
			// properties act on the same instances the base row uses. The keys must match those
			// passed to fieldAdd in initRow.
			Caption_ = (BELLERIA.BLL.Fields.FieldStringLocalized)fieldcollection[F_N_Caption];
			Name_ = (BELLERIA.BLL.Fields.FieldString)fieldcollection[F_N_Name];
			DefView_ = (BELLERIA.BLL.Fields.FieldString)fieldcollection[F_N_DefView];
			PartType_ = (BELLERIA.BLL.Fields.FieldEnum)fieldcollection[F_N_PartType];
			ObjectType_ = (BELLERIA.BLL.Fields.FieldString)fieldcollection[F_N_ObjectType];
			base.loadFieldsBack();
		}

		protected override void loadCollectionBack()
		{
			// Re-binds the collection references from PieceCollection_ under the same keys that
			// initRow used with PieceCollectionAdd.
			PartListFieldCollection_ = (BELLERIA.BLL.Objects.FDTypeList.PartListFieldCollection)PieceCollection_[PartListFieldKey];
			PartMethodsCollection_ = (BELLERIA.BLL.Objects.FDTypeList.PartMethodsCollection)PieceCollection_[PartMethodsKey];
			base.loadCollectionBack();
		}
		
		/// <summary>
		/// Reports multilanguage data; the row holds a FieldStringLocalized Caption.
		/// </summary>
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
		
		/// <summary>
		/// The target row receives references to this row's child collection instances, so the two
		/// rows share them instead of getting new collections.
		/// </summary>
		protected override void setCollectionInCopy(BELLERIA.BLL.Document.Row row_in)
		{
			(row_in as PartList).PartListFieldCollection_=PartListFieldCollection_;
			(row_in as PartList).PartMethodsCollection_=PartMethodsCollection_;
			base.setCollectionInCopy(row_in);
		}

		/// <summary>
		/// Empty hooks called around construction, saving and summary building; code added to them
		/// runs on every constructor or Save path.
		/// </summary>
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
	}
}
