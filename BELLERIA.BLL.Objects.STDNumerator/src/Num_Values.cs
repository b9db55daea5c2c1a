/*
 * A document row type that holds one integer value, the_Value, plus the OwnerPartName and
 * OwnerRowID fields. Every constructor follows the same sequence: the empty before-hook, the type
 * names, initRow to create, add and register the three fields, then the empty after-hook. The Guid
 * constructor also marks the row new and forces its ID. Typed properties read and write the field
 * objects, Summary builds display text from the_Value, and Save goes to the base Row except for
 * template rows. The row has no child collections.
 */
using System;
using System.ComponentModel.Design;
using System.Data.Common;
// Core
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Common;
using BELLERIA.Constants;

namespace BELLERIA.BLL.Objects.STDNumerator
{
	/// <summary>
	/// Типовой документ - Конфигурация нумератора, row Num_Values
	/// </summary>
	public class Num_Values : Row, IRow, IRowEvents
	{
		/// <summary>
		/// This is the template row fetched from the document in initRow. It stays null for
		/// template rows or when no document is set.
		/// </summary>
		protected IRow rowtemplate;

		/// <summary>
		/// These are typed references to the fields created in initRow. loadFieldsBack re-points
		/// them after a load, so they must refer to the same objects held in the field collection.
		/// </summary>
		private BELLERIA.BLL.Fields.FieldInt the_Value_ = null;
		private BELLERIA.BLL.Fields.FieldString OwnerPartName_ = null;
		private BELLERIA.BLL.Fields.FieldGuid OwnerRowID_ = null;

		public Num_Values(IRowCollection parent, IRow parentRow, Guid IDnew)
			: base(parent, parentRow)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "Num_Values";
			documentTypeName_ = "STDNumerator";
			// Only this constructor marks the row as new and assigns a given ID; the collection's
			// NewRow uses it.
			isNew = true;
			initRow(parent, parentRow);
			// Принудительно ставим новый uid 
			onload = true;
			// The ID is forced after initRow, between onload = true and false, the same flag
			// initRow raises while setting up fields. initRow has already cleared the flag, so it
			// is raised again here.
			FieldByName("ID").FieldValue = IDnew;
			onload = false;
			AfterConstructor_ManualCode();
		}
		public Num_Values(IRowCollection parent, IRow parentRow)
			: base(parent, parentRow)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "Num_Values";
			documentTypeName_ = "STDNumerator";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}
		public Num_Values(IRowCollection parent, IRow parentRow, IRow parentTreeRow)
			: base(parent, parentRow, parentTreeRow)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "Num_Values";
			documentTypeName_ = "STDNumerator";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}
		public Num_Values(IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template)
			: base(document, parent, parentRow, parentTreeRow, template)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "Num_Values";
			documentTypeName_ = "STDNumerator";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}
		public Num_Values(IDocument document, IRowCollection parent, IRow parentRow, bool template)
			: base(document, parent, parentRow, template)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "Num_Values";
			documentTypeName_ = "STDNumerator";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}
		public Num_Values(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template, string typeName)
			: base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "Num_Values";
			documentTypeName_ = "STDNumerator";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}
		public Num_Values(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, bool template, string typeName)
			: base(manager, document, parent, parentRow, template, typeName)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "Num_Values";
			documentTypeName_ = "STDNumerator";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}
		#region initRow
		private void initRow(IRowCollection parent, IRow parentRow)
		{
			rowDataType_ = RowDataType.Collection;
			// установим подпись - разработчик сможет ее сменить в дальнейшем самостоятельно
			current_caption_ = BELLERIA.Common.SystemUtils.StringFromBase64String("0J3QvtC80LXRgNCw");
			// This is skipped for template rows and for rows without a document, leaving
			// rowtemplate null.
			if (document_ != null && !isTemplate_) rowtemplate = Document.GetRowTemplate("Num_Values");
			onload = true;
			// With an empty summary template, Summary skips the calculated-summary branch and
			// builds its text from the_Value.
			summary_template_ = "";
			// Добавление новых полей - типа FieldBlabla
			object[] paramsfor_the_Value = {0};
			// Each field is created with a default value, configured, given this row as parent and
			// added under its F_N_ name. the_Value defaults to 0 and does not allow DB null.
			the_Value_ = new BELLERIA.BLL.Fields.FieldInt(F_N_the_Value, paramsfor_the_Value);
			the_Value_.CodeName = "Int";
			the_Value_.AllowDBNull = false;
			the_Value_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JfQvdCw0YfQtdC90LjQtQ==");
			the_Value_.ParentRow = this;
			fieldAdd(F_N_the_Value, the_Value_);
			object[] paramsfor_OwnerPartName = {""};
			OwnerPartName_ = new BELLERIA.BLL.Fields.FieldString(F_N_OwnerPartName, paramsfor_OwnerPartName);
			// The OwnerPartName setter trims any longer input to this limit of 64.
			OwnerPartName_.MaxLength = 64;
			OwnerPartName_.CodeName = "String";
			OwnerPartName_.AllowDBNull = true;
			OwnerPartName_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KDQsNC30LTQtdC7");
			OwnerPartName_.ParentRow = this;
			fieldAdd(F_N_OwnerPartName, OwnerPartName_);
			// OwnerRowID defaults to Guid.Empty, allows DB null and gets a validation pattern
			// below.
			object[] paramsfor_OwnerRowID = {Guid.Empty};
			OwnerRowID_ = new BELLERIA.BLL.Fields.FieldGuid(F_N_OwnerRowID, paramsfor_OwnerRowID);
			OwnerRowID_.CodeName = "ID";
			OwnerRowID_.AllowDBNull = true;
			OwnerRowID_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JjQtNC10L3RgtC40YTQuNC60LDRgtC+0YAg0YHRgtGA0L7QutC4");
			OwnerRowID_.ParentRow = this;
			fieldAdd(F_N_OwnerRowID, OwnerRowID_);
			// регулярное выражение валидации для данного поля
			OwnerRowID_.ValidateRegexp = BELLERIA.Common.SystemUtils.StringFromBase64String("XlswLTlBLUZhLWZdezh9XC1bMC05QS1GYS1mXXs0fVwtWzAtOUEtRmEtZl17NH1cLVswLTlBLUZhLWZdezR9XC1bMC05QS1GYS1mXXsxMn0k");
			// The field is set only on rows that carry ParentTreeRowID: it gets the parent tree
			// row's ID, or Guid.Empty when there is no parent tree row.
			if (FieldByName("ParentTreeRowID") != null)
			{
				FieldByName("ParentTreeRowID").FieldValue = (ParentTreeRow == null) ? Guid.Empty : ParentTreeRow.ID;
			}
			//регистрация объекта документом 
			if (Document is IObjectSubscriber)
			{
				((IObjectSubscriber)Document).SubScribe_Row(this);
			}
			// Clearing onload ends the setup phase, which covers field creation and registration
			// with the document.
			onload = false;
		}
		#endregion
		#region Save
		#region Save
		/// <summary>
		/// Both Save overloads run the before-hook, save through the base only for non-template
		/// rows, then run the after-hook. A template row saves nothing and returns true.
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
			return result; // перегруженная версия при сохранении объекта
		}
		#endregion

		#region Save
		public override bool Save()
		{
			bool result = true; // перегруженная версия при сохранении объекта			
			BeforeSave_ManualCode();

			if (!isTemplate_)
			{
				result = base.Save();
			}
			// The parameterless overload passes false to the after-hook in place of a recursive
			// flag.
			AfterSave_ManualCode(false);
			return result;
		}
		#endregion
		#endregion

		#region Tables

		#endregion

		#region PieceByKey
		/// <summary>
		/// With no child collections, any key, blank or not, yields null.
		/// </summary>
		public override IRowCollection PieceByKey(string Key)
		{
			if (isTemplate_) return null;
			if (string.IsNullOrWhiteSpace(Key)) return null;
			switch (Key)
			{
				default:
					return null;
			}
		}
		#endregion		

		#region Summary
		string IRow.Summary => Summary;
		public override string Summary
		{
			get
			{
				// Template rows show their type name instead of field data.
				if (isTemplate_) return base.TypeName;
				// В случае, если задан шаблон итога - используем его.
				string result = string.Empty;
				if (!string.IsNullOrWhiteSpace(summary_template_))
				{
					result = CalculatedSummary(summary_template_);
					if (!string.IsNullOrWhiteSpace(result))
					{
						return result;
					}
				}

				// Example: if the_Value_ is not empty and its view text is "42", the result is "42
				// " with a trailing space. If it is empty, the result is empty and the fallback
				// below runs.
				result = string.Empty
				+ (the_Value_.IsEmpty ? string.Empty : the_Value_Summary + " ")
				+ string.Empty
				;
				if (string.IsNullOrWhiteSpace(result))
				{
					// если нет полей подходящих - возьмем поле Name, а при его отсутствии - значение.
					if (FieldKeys.Count > 0)
					{
						// The fallback uses the value of a "Name" field if the row has one with a
						// non-null value; otherwise it uses the_Value_ view text, cut when long.
						IField pole = this.FieldByName("Name");
						if (pole != null && pole.FieldValue != null)
						{
							result = pole.FieldValue.ToString();
						}
						else
						{
							if (the_Value_Summary != null) if (the_Value_Summary.Length < 512) result = the_Value_Summary; else result = the_Value_Summary.Substring(0, 511);
						}
					}
				}

				// The manual-code hook returns its input unchanged, so this result is the final
				// summary.
				result = GetSummary_ManualCode(result);
				return result;
			}
		}
		#endregion

		#region Copy Row

		public override IRow Copy()
		{
			// The copy is built as a real row (template false) with this row's manager, document,
			// collection, parents and type name. It is flagged as a copy, then filled by CopyTo,
			// which only delegates to the base Row.
			IRow RowNew = new Num_Values(
				manager_
				, document_
				, parent_
				, ParentRow
				, ParentTreeRow // еслли строка табличной части дерева - то указать строку коллекции родителя, должна быть
				, false // false, потому что создаем реальную строку	
				, TypeName
				);
			((Num_Values)RowNew).isCopy_ = true;
			((IRow)this).CopyTo(RowNew);			
			return RowNew;
		}
		public override void CopyTo(IRow row)
		{			
			base.CopyTo(row);
		}
		#endregion

		#region Load/unload
		#region loadFieldsBack
		/// <summary>
		/// After a load the field collection holds the field objects, so the typed references are
		/// re-bound by name. Each cast needs the stored field to be of the type created in initRow.
		/// </summary>
		protected override void loadFieldsBack()
		{
			// Восстановление каждого элемента - поля из коллекции полей.
			the_Value_ = (BELLERIA.BLL.Fields.FieldInt)fieldcollection[F_N_the_Value];
			OwnerPartName_ = (BELLERIA.BLL.Fields.FieldString)fieldcollection[F_N_OwnerPartName];
			OwnerRowID_ = (BELLERIA.BLL.Fields.FieldGuid)fieldcollection[F_N_OwnerRowID];
			base.loadFieldsBack();
		}
		#endregion
		
		#region loadCollectionBack
		protected override void loadCollectionBack()
		{			
			base.loadCollectionBack();
		}
		#endregion
		#region Locale
		public override bool IsHaveMultilanguageData { get { return false; } }

		#endregion
		public override bool IsLoggable { get { return false; } }

		#endregion
		#region Misc
		protected override void setCollectionInCopy(Row row_in)
		{			
			base.setCollectionInCopy(row_in);
		}
		#endregion Misc
		#region Columns
		
		#endregion
		#region Fields
		public const string F_N_the_Value = "the_Value";
		public BELLERIA.BLL.Fields.FieldInt FIELD_the_Value { get { return the_Value_; } }
		public string the_Value_Summary { get { return the_Value_.ViewValue == null ? string.Empty : the_Value_.ViewValue.ToString(); } }
		/// <summary>
		/// the_Value and OwnerRowID read and write the field's Value directly, with no checks in
		/// this class.
		/// </summary>
		public int the_Value { get { return the_Value_.Value; } set { the_Value_.Value = value; } }

		public const string F_N_OwnerPartName = "OwnerPartName";
		public BELLERIA.BLL.Fields.FieldString FIELD_OwnerPartName { get { return OwnerPartName_; } }
		public string OwnerPartName_Summary { get { return OwnerPartName_.ViewValue == null ? string.Empty : OwnerPartName_.ViewValue.ToString(); } }
		public string OwnerPartName
		{
			get { return OwnerPartName_.Value; }
			set
			{
				// Null, empty or whitespace values are stored as given, without any length check.
				if (string.IsNullOrWhiteSpace(value))
				{
					OwnerPartName_.Value = value;
					return;
				}
				// Longer values are cut to MaxLength: with the limit of 64 set in initRow, a
				// 70-character value keeps its first 64 characters.
				OwnerPartName_.Value = (value.Length > OwnerPartName_.MaxLength) ? value.Substring(0, OwnerPartName_.MaxLength) : value;
			}
		}
		#region OwnerRowID
		public const string F_N_OwnerRowID = "OwnerRowID";
		public BELLERIA.BLL.Fields.FieldGuid FIELD_OwnerRowID { get { return OwnerRowID_; } }
		public string OwnerRowID_Summary { get { return OwnerRowID_.ViewValue == null ? string.Empty : OwnerRowID_.ViewValue.ToString(); } }
		public System.Guid OwnerRowID
		{
			get { return OwnerRowID_.Value; }
			set
			{
				OwnerRowID_.Value = value;
			}
		}
		#endregion
		#endregion
		#region Code_Module
		#region Partial function for Code_Module
		/// <summary>
		/// These hooks are empty. Code added here runs in every constructor, in Summary and around
		/// every Save, at the points described above.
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
		/// <summary>
		/// The parameter receives the recursive flag from Save(bool), or false from Save().
		/// </summary>
		protected void AfterSave_ManualCode(bool result)
		{
		}
		#endregion
		#endregion
	}
}
