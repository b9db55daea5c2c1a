/*
 * Holds one row with a reference to a target row, two memo texts (Code and ClassConfig) and two
 * length-limited strings (AssemblyName and ClassName). Each constructor sets the type names and
 * then calls initRow, which creates the five field objects, registers them in the row's field
 * collection under the F_N_ names, and subscribes the row to the document. The typed properties
 * read and write through those field objects. loadFieldsBack rebinds the private references to the
 * field collection. Save skips persistence for template rows but still runs the hook methods, and
 * Summary builds display text from the Target field with fallbacks.
 */
namespace BELLERIA.BLL.Objects.OBJECTTYPE
{
    using System;
    using System.Linq.Expressions;
    using System.Collections.Generic;
    using System.Resources;
    using BELLERIA.BLL.Document;
    using BELLERIA.BLL.Document.Events;
    using BELLERIA.BLL.Fields;
    using BELLERIA.Common;
	using BELLERIA.BLL.Common;
	using BELLERIA.BLL.Common.Utils;

    public class INSTANCEVALIDATOR : Row, IRow, IRowEvents
	{
		/// <summary>
		/// Fetched from the document in initRow, only when the row has a document and is not a
		/// template.
		/// </summary>
		protected IRow rowtemplate = null;
		/// <summary>
		/// The F_N_ names are the keys used by fieldAdd and loadFieldsBack, and they equal the
		/// INSTANCEVALIDATOR_Constants field names used for view columns.
		/// </summary>
		public const string F_N_Target = @"Target";
		
		public const string F_N_Code = @"Code";
		
		public const string F_N_AssemblyName = @"AssemblyName";
		
		public const string F_N_ClassName = @"ClassName";
		
		public const string F_N_ClassConfig = @"ClassConfig";

		#region Target Property
		private FieldRow Target_ = null;
		
		public FieldRow FIELD_Target
{
			get
			{
				return Target_;
			}
		}

		/// <summary>
		/// Each _Summary property returns the field's ViewValue as text, or an empty string when
		/// ViewValue is null.
		/// </summary>
		public string Target_Summary
		{
			get
			{
				return FIELD_Target.ViewValue == null? string.Empty : FIELD_Target.ViewValue.ToString();
			}
		}
		/// <summary>
		/// Reads and writes the referenced row through the FieldRow created in initRow.
		/// </summary>
		public IRow Target
		{
			get
			{
				return Target_.Value;
			}
			set
			{
				Target_.Value = value;
			}
		}
		#endregion
		
		
		#region Code Property
		private FieldMemo Code_ = null;
		
		public FieldMemo FIELD_Code
{
			get
			{
				return Code_;
			}
		}

		public string Code_Summary
		{
			get
			{
				return FIELD_Code.ViewValue == null? string.Empty : FIELD_Code.ViewValue.ToString();
			}
		}
		public string Code
		{
			get
			{
				return Code_.Value;
			}
			set
			{
				Code_.Value = value;
			}
		}
		#endregion
		
		
		#region AssemblyName Property
		private FieldString AssemblyName_ = null;
		
		public FieldString FIELD_AssemblyName
{
			get
			{
				return AssemblyName_;
			}
		}

		public string AssemblyName_Summary
		{
			get
			{
				return FIELD_AssemblyName.ViewValue == null? string.Empty : FIELD_AssemblyName.ViewValue.ToString();
			}
		}
		/// <summary>
		/// Trims values to 250 characters, matching the field's MaxLength; for example, a
		/// 300-character name keeps its first 250. Null, empty and whitespace values are stored as
		/// given.
		/// </summary>
		public string AssemblyName
		{
			get
			{
				return AssemblyName_.Value;
			}
			set
			{
				if (string.IsNullOrWhiteSpace(value))
				{
					AssemblyName_.Value = value;
				}
				else
				{
					if (value.Length > 250)
					{
						AssemblyName_.Value = value.Substring(0, 250);
					}
					else
					{
						AssemblyName_.Value = value;
					}
				}
			}
		}
		#endregion
		
		
		#region ClassName Property
		private FieldString ClassName_ = null;
		
		public FieldString FIELD_ClassName
{
			get
			{
				return ClassName_;
			}
		}

		public string ClassName_Summary
		{
			get
			{
				return FIELD_ClassName.ViewValue == null? string.Empty : FIELD_ClassName.ViewValue.ToString();
			}
		}
		/// <summary>
		/// Same rule as AssemblyName but with a 255-character limit, which matches
		/// ClassName_.MaxLength.
		/// </summary>
		public string ClassName
		{
			get
			{
				return ClassName_.Value;
			}
			set
			{
				if (string.IsNullOrWhiteSpace(value))
				{
					ClassName_.Value = value;
				}
				else
				{
					if (value.Length > 255)
					{
						ClassName_.Value = value.Substring(0, 255);
					}
					else
					{
						ClassName_.Value = value;
					}
				}
			}
		}
		#endregion
		
		
		#region ClassConfig Property
		private FieldMemo ClassConfig_ = null;
		
		public FieldMemo FIELD_ClassConfig
{
			get
			{
				return ClassConfig_;
			}
		}

		public string ClassConfig_Summary
		{
			get
			{
				return FIELD_ClassConfig.ViewValue == null? string.Empty : FIELD_ClassConfig.ViewValue.ToString();
			}
		}
		public string ClassConfig
		{
			get
			{
				return ClassConfig_.Value;
			}
			set
			{
				ClassConfig_.Value = value;
			}
		}
		#endregion
		
		

		/// <summary>
		/// This is the constructor NewRow uses. It marks the row new and, after initRow, writes the
		/// supplied ID into the "ID" field inside an onload section.
		/// </summary>
		public INSTANCEVALIDATOR(IRowCollection parent, IRow parentRow, Guid IDnew)
			: base(parent, parentRow)
		{
			
			BeforeConstructor_ManualCode();
			
			
			typeName_ = @"INSTANCEVALIDATOR";
			documentTypeName_ = @"OBJECTTYPE";
			
			
			isNew = true;
			initRow(parent, parentRow);
			
			
			onload = true;
			

			#region ID default value
			FieldByName("ID").FieldValue = IDnew;
			#endregion
			
			onload = false;
			
			AfterConstructor_ManualCode();
		}

		/// <summary>
		/// These constructors assign no ID and leave isNew as the base sets it; the template getter
		/// and loading paths use them.
		/// </summary>
		public INSTANCEVALIDATOR(IRowCollection parent, IRow parentRow)
			: base(parent, parentRow)
		{
			BeforeConstructor_ManualCode();
			
			
			typeName_ = @"INSTANCEVALIDATOR";
			documentTypeName_ = @"OBJECTTYPE";
			
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}
		
		public INSTANCEVALIDATOR(IRowCollection parent, IRow parentRow, IRow parentTreeRow)
			: base(parent, parentRow, parentTreeRow)
		{
			BeforeConstructor_ManualCode();
			
			
			typeName_ = @"INSTANCEVALIDATOR";
			documentTypeName_ = @"OBJECTTYPE";
			
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}

		public INSTANCEVALIDATOR(IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template) : base(document, parent, parentRow, parentTreeRow, template)
		{
			BeforeConstructor_ManualCode();
			
			
			typeName_ = @"INSTANCEVALIDATOR";
			documentTypeName_ = @"OBJECTTYPE";
			
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}
		
		public INSTANCEVALIDATOR(IDocument document, IRowCollection parent, IRow parentRow, bool template) : base(document, parent, parentRow, template)
		{
			BeforeConstructor_ManualCode();
			
			
			typeName_ = @"INSTANCEVALIDATOR";
			documentTypeName_ = @"OBJECTTYPE";
			
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}

		// virtual row
		public INSTANCEVALIDATOR(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template, string typeName) : base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
		{
			BeforeConstructor_ManualCode();
			
			
			typeName_ = @"INSTANCEVALIDATOR";
			documentTypeName_ = @"OBJECTTYPE";
			
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}
		
		public INSTANCEVALIDATOR(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, bool template, string typeName) : base(manager, document, parent, parentRow, template, typeName)
		{
			BeforeConstructor_ManualCode();
			
			
			typeName_ = @"INSTANCEVALIDATOR";
			documentTypeName_ = @"OBJECTTYPE";
			
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}

		/// <summary>
		/// Runs from every constructor after the type names are set.
		/// </summary>
		private void initRow(IRowCollection parent, IRow parentRow)
		{
			rowDataType_ = RowDataType.Row;
			current_caption_ = SystemUtils.StringFromBase64String(@"0J/RgNC+0LLQtdGA0LrQsCDQv9GA0LDQstC40LvRjNC90L7RgdGC0Lg=");
			
			if (document_ != null && !isTemplate_)
				rowtemplate = Document.GetRowTemplate(@"INSTANCEVALIDATOR");
			
			// Drops the ParentRowID field, so this row type keeps no ParentRowID field.
			this.fieldRemove(@"ParentRowID");
			

			onload = true;
			
			#region Caption string properties
			// An empty template makes Summary skip CalculatedSummary and build text from the
			// fields.
			summary_template_ = @"";
			#endregion

			// The reference starts at Guid.Empty and targets GENERATOR_TARGET rows of GENPACKAGE
			// documents, the same pair set on the view column.
			Target_ = new FieldRow(F_N_Target, Guid.Empty, this.Manager, "GENERATOR_TARGET", "GENPACKAGE", this);
			Target_.CodeName = @"RowReference";
			Target_.AllowDBNull = true;
			Target_.Caption = SystemUtils.StringFromBase64String(@"0J/Qu9Cw0YLRhNC+0YDQvNCw");
			Target_.ParentRow = this;
			this.fieldAdd(F_N_Target, Target_);
			
			// Target is given a fixed default reference through RowInfo instead of staying empty.
			Target_.AssignValue(new RowInfo(@"{R0VORVJBVE9SX1RBUkdFVA==}{3v9RObxhsEmqKe86+8JBpw==}{QyMuTkVUINCc0J7QlNCV0JvQrCA=}{R0VOUEFDS0FHRQ==}{jFOhEqjucUqcjlJcF1/B6w==}{0JHQsNC30L7QstCw0Y8g0L/QvtGB0YLQsNCy0LrQsA==}"));

			Code_ = new FieldMemo(F_N_Code, string.Empty);
			Code_.CodeName = @"Memo";
			Code_.AllowDBNull = true;
			Code_.Caption = SystemUtils.StringFromBase64String(@"0KHQutGA0LjQv9GC");
			Code_.ParentRow = this;
			this.fieldAdd(F_N_Code, Code_);
			

			AssemblyName_ = new FieldString(F_N_AssemblyName, string.Empty);
			AssemblyName_.MaxLength = 250;
			AssemblyName_.CodeName = @"String";
			AssemblyName_.AllowDBNull = true;
			AssemblyName_.Caption = SystemUtils.StringFromBase64String(@"0JHQuNCx0LvQuNC+0YLQtdC60LA=");
			AssemblyName_.ParentRow = this;
			this.fieldAdd(F_N_AssemblyName, AssemblyName_);
			

			ClassName_ = new FieldString(F_N_ClassName, string.Empty);
			ClassName_.MaxLength = 255;
			ClassName_.CodeName = @"String";
			ClassName_.AllowDBNull = true;
			ClassName_.Caption = SystemUtils.StringFromBase64String(@"0JjQvNGPINC60LvQsNGB0YHQsA==");
			ClassName_.ParentRow = this;
			this.fieldAdd(F_N_ClassName, ClassName_);
			

			ClassConfig_ = new FieldMemo(F_N_ClassConfig, string.Empty);
			ClassConfig_.CodeName = @"Memo";
			ClassConfig_.AllowDBNull = true;
			ClassConfig_.Caption = SystemUtils.StringFromBase64String(@"0JrQvtC90YTQuNCzINC60LvQsNGB0YHQsA==");
			ClassConfig_.ParentRow = this;
			this.fieldAdd(F_N_ClassConfig, ClassConfig_);
			
			// Only rows that have a ParentTreeRowID field get it set: to the parent tree row's ID,
			// or Guid.Empty when there is none.
			if (this.FieldByName(@"ParentTreeRowID") != null)
			{
				this.FieldByName(@"ParentTreeRowID").FieldValue = ParentTreeRow == null ? Guid.Empty : ParentTreeRow.ID;
			}

			if (this.Document is IObjectSubscriber)
			{
				((IObjectSubscriber)this.Document).SubScribe_Row(this);
			}


			onload = false;
		}

		/// <summary>
		/// A template is never persisted and reports true, but both hooks still run. The
		/// parameterless overload passes false to AfterSave_ManualCode.
		/// </summary>
		public override bool Save(bool recursive)
		{
			var result = true;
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
			var result = true;
			BeforeSave_ManualCode();
			
			
			if (!isTemplate_)
			{
				 result = base.Save();
			}
			
			AfterSave_ManualCode(false);
			
			return result;
		}

		/// <summary>
		/// The row has no child collections, so every key yields null.
		/// </summary>
		public override IRowCollection PieceByKey(string Key)
		{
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
		/// A template returns its TypeName. Otherwise the order is: a non-blank result from the
		/// summary template, then the Target summary plus a space (a target shown as "Alpha" gives
		/// "Alpha "), then a "Name" field value, then the Target summary capped at 511 characters.
		/// The hook gets the last word.
		/// </summary>
		public override string Summary
		{
			get
			{
				if (isTemplate_)
					return base.TypeName;

				string result = string.Empty;
				
				if (!string.IsNullOrWhiteSpace(summary_template_))
				{
					result = CalculatedSummary(summary_template_);
					
					if (!string.IsNullOrWhiteSpace(result))
					{
						return result;
					}
				}
				
				result = string.Empty 
				+ (FIELD_Target.IsEmpty ? @"": Target_Summary + " ") 
				+ "";
				
				
				if (string.IsNullOrWhiteSpace(result))
				{
					// Summary по умолчанию
					if (FieldKeys.Count > 0)
					{
						var field = FieldByName("Name");
						if (field != null && field.FieldValue != null)
						{
							result = field.FieldValue.ToString();
						}
						else
						{
							if (Target_Summary != null) if (Target_Summary.Length < 512 ) result = Target_Summary; else result = Target_Summary.Substring(0,511);
						}
					}
				}

				
				result = GetSummary_ManualCode(result);
				return result;
			}
		}

		
        /// <summary>
        /// Builds the copy through the virtual-row constructor with this row's manager, document,
        /// collection and parents, flags it as a copy, and then copies the data through CopyTo.
        /// </summary>
        public override IRow Copy()
        {
            IRow result = new INSTANCEVALIDATOR(manager_, document_, parent_, ParentRow, ParentTreeRow, false, TypeName);
			((INSTANCEVALIDATOR)result).isCopy_ = true;
            this.CopyTo(result);
            return result;
        }
		
		public override void CopyTo(IRow row)
		{
			base.CopyTo(row);
		}

		/// <summary>
		/// Rebinds the private field references after the field collection is replaced, so the
		/// typed properties point at the live fields. The base method runs afterwards.
		/// </summary>
		protected override void loadFieldsBack()
		{
			Target_ = (FieldRow)fieldcollection[F_N_Target];
			
			Code_ = (FieldMemo)fieldcollection[F_N_Code];
			
			AssemblyName_ = (FieldString)fieldcollection[F_N_AssemblyName];
			
			ClassName_ = (FieldString)fieldcollection[F_N_ClassName];
			
			ClassConfig_ = (FieldMemo)fieldcollection[F_N_ClassConfig];
			
			base.loadFieldsBack();
		}
		
		protected override void loadCollectionBack()
		{
			base.loadCollectionBack();
		}

		/// <summary>
		/// The row declares no multilanguage data and is not logged.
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


		#region Методы, содержащие ManualCode

		/// <summary>
		/// The hooks are empty. BeforeConstructor runs before the type names are set, and
		/// AfterConstructor runs last. The value GetSummary_ManualCode returns is the final
		/// Summary.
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
#endregion
		}

}
