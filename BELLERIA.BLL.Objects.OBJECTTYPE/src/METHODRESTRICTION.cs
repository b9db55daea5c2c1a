/*
 * Defines a document row type with three fields: two references to other rows (Part and Method)
 * and a Boolean enum flag (IsRestricted). Every constructor follows the same order: the base
 * constructor, the empty before-hook, the type names, then initRow, which creates, configures and
 * registers the fields, and finally the after-hook. initRow also links the fields: Part gets a
 * default filter on this row's DocumentID, and Method's filter handler limits its choices to rows
 * whose parent is the currently selected Part. Save and Summary skip their real work for template
 * rows, and loadFieldsBack rebinds the typed field references from the shared field collection.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Data;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Common;
using BELLERIA.Common;

namespace BELLERIA.BLL.Objects.OBJECTTYPE {
	public class METHODRESTRICTION : Row, IRow, IRowEvents {

		/// <summary>
		/// Assigned only in initRow, and only when the row has a document and is not a template;
		/// otherwise it stays null.
		/// </summary>
		protected IRow rowtemplate;

		public const string F_N_Part="Part";
		public FieldRow FIELD_Part {
			get { return Part_; }
		}
		public string Part_Summary {
			// Returns an empty string rather than null when the field has no ViewValue, so callers
			// can concatenate it or read its Length directly; the other _Summary properties behave
			// the same way.
			get { return ((FieldBase)this.FIELD_Part).ViewValue==null?string.Empty:((FieldBase)this.FIELD_Part).ViewValue.ToString(); }
		}
		public BELLERIA.BLL.Document.IRow Part {
			get { return (BELLERIA.BLL.Document.IRow)Part_.Value; }
			set { Part_.Value=value; }
		}
		public const string F_N_Method="Method";
		public FieldRow FIELD_Method {
			get { return Method_; }
		}
		public string Method_Summary {
			get { return ((FieldBase)this.FIELD_Method).ViewValue==null?string.Empty:((FieldBase)this.FIELD_Method).ViewValue.ToString(); }
		}
		public BELLERIA.BLL.Document.IRow Method {
			get { return (BELLERIA.BLL.Document.IRow)Method_.Value; }
			set { Method_.Value=value; }
		}
		public const string F_N_IsRestricted="IsRestricted";
		public FieldEnum FIELD_IsRestricted {
			get { return IsRestricted_; }
		}
		public string IsRestricted_Summary {
			get { return ((FieldBase)this.FIELD_IsRestricted).ViewValue==null?string.Empty:((FieldBase)this.FIELD_IsRestricted).ViewValue.ToString(); }
		}
		public enumBoolean IsRestricted {
			// The field stores the enum as an int (the setter converts it), and the getter casts
			// that int back to enumBoolean.
			get { return (enumBoolean)IsRestricted_.Value; }
			set { IsRestricted_.Value=(int)value; }
		}

		/// <summary>
		/// These stay null until initRow creates them, or until loadFieldsBack reassigns them from
		/// fieldcollection; the FIELD_ and value properties read them directly.
		/// </summary>
		private FieldRow Part_=null;
		private FieldRow Method_=null;
		private FieldEnum IsRestricted_=null;

		/// <summary>
		/// Only this constructor marks the row new and writes an ID, after initRow and with onload
		/// raised around the assignment; NewRow in the collection uses it.
		/// </summary>
		public METHODRESTRICTION(IRowCollection parent, IRow parentRow, System.Guid IDnew)
			: base(parent, parentRow) {
			BeforeConstructor_ManualCode();
			typeName_="METHODRESTRICTION";
			documentTypeName_="OBJECTTYPE";
			this.isNew=true;
			initRow(parent, parentRow);
			onload=true;
			this.FieldByName("ID").FieldValue=IDnew;
			onload=false;
			AfterConstructor_ManualCode();
		}
		/// <summary>
		/// These overloads differ only in which base constructor they call; none of them sets isNew
		/// or an ID.
		/// </summary>
		public METHODRESTRICTION(IRowCollection parent, IRow parentRow)
			: base(parent, parentRow) {
			BeforeConstructor_ManualCode();
			typeName_="METHODRESTRICTION";
			documentTypeName_="OBJECTTYPE";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}
		public METHODRESTRICTION(IRowCollection parent, IRow parentRow, IRow parentTreeRow)
			: base(parent, parentRow, parentTreeRow) {
			BeforeConstructor_ManualCode();
			typeName_="METHODRESTRICTION";
			documentTypeName_="OBJECTTYPE";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}
		public METHODRESTRICTION(IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template)
			: base(document, parent, parentRow, parentTreeRow, template) {
			BeforeConstructor_ManualCode();
			typeName_="METHODRESTRICTION";
			documentTypeName_="OBJECTTYPE";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}
		public METHODRESTRICTION(IDocument document, IRowCollection parent, IRow parentRow, bool template)
			: base(document, parent, parentRow, template) {
			BeforeConstructor_ManualCode();
			typeName_="METHODRESTRICTION";
			documentTypeName_="OBJECTTYPE";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}
		/// <summary>
		/// Copy uses this overload; the passed typeName goes to the base, and typeName_ is then set
		/// to METHODRESTRICTION as in the other constructors.
		/// </summary>
		public METHODRESTRICTION(
			IDocumentManager manager,
			IDocument document,
			IRowCollection parent,
			IRow parentRow,
			IRow parentTreeRow,
			bool template,
			string typeName)
			: base(manager, document, parent, parentRow, parentTreeRow, template, typeName) {
			BeforeConstructor_ManualCode();
			typeName_="METHODRESTRICTION";
			documentTypeName_="OBJECTTYPE";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}
		public METHODRESTRICTION(
			IDocumentManager manager,
			IDocument document,
			IRowCollection parent,
			IRow parentRow,
			bool template,
			string typeName)
			: base(manager, document, parent, parentRow, template, typeName) {
			BeforeConstructor_ManualCode();
			typeName_="METHODRESTRICTION";
			documentTypeName_="OBJECTTYPE";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}

		// метод первичной инициации основных переменных класса строки
		private void initRow(IRowCollection parent, IRow parentRow) {
			this.rowDataType_=RowDataType.Collection;
			this.current_caption_=BELLERIA.Common.SystemUtils.StringFromBase64String(@"0J7Qs9GA0LDQvdC40YfQtdC90LjRjyDQvNC10YLQvtC00L7Qsg==");
			// The template lookup runs before the fields exist, so template rows themselves never
			// fetch a template.
			if(this.document_!=null && !isTemplate_)
				rowtemplate=Document.GetRowTemplate(@"METHODRESTRICTION");
			// onload stays true while the fields are built and is reset at the end of initRow.
			onload=true;
			summary_template_="";
			Part_=new BELLERIA.BLL.Fields.FieldRow(F_N_Part, System.Guid.Empty, Manager, @"PART", @"OBJECTTYPE", (IRow)this);
			// The value of base.DocumentID is read once, here at init time, so Part candidates are
			// limited to rows with that DocumentID.
			Part_.AddDefaultFilterGroup(FDFilterGroup_operand.AND, 0, "", "DocumentID", FDFilter_operand.equal, base.DocumentID);
			Part_.CodeName = @"RowReference";
			Part_.AllowDBNull=true;
			Part_.Caption=BELLERIA.Common.SystemUtils.StringFromBase64String(@"0KHRgtGA0YPQutGC0YPRgNCwLCDQutC+0YLQvtGA0L7QuSDQv9GA0LjQvdCw0LTQu9C10LbQuNGCINC80LXRgtC+0LQ=");
			((FieldBase)Part_).ParentRow=this;
			fieldAdd(F_N_Part, Part_);
			Method_=new BELLERIA.BLL.Fields.FieldRow(F_N_Method, System.Guid.Empty, Manager, @"TYPEMENU", @"OBJECTTYPE", (IRow)this);
			Method_.CodeName = @"RowReference";
			Method_.AllowDBNull=true;
			Method_.Caption=BELLERIA.Common.SystemUtils.StringFromBase64String(@"0JzQtdGC0L7QtA==");
			((FieldBase)Method_).ParentRow=this;
			fieldAdd(F_N_Method, Method_);
			// Subscribed after the field is added; the handler runs whenever the Method field asks
			// for its filter.
			Method_.OnFieldFilter += new FieldFilterEvent(Method_OnFieldFilter);
			IsRestricted_=new BELLERIA.BLL.Fields.FieldEnum(F_N_IsRestricted, -1);
			// Without a Manager the field gets no DataTable of Boolean choices.
			if(this.Manager != null) IsRestricted_.DataTable=((IRow)this).Manager.EnumeratorToDataTable(@"Boolean", true);
			IsRestricted_.CodeName = @"Boolean";
			IsRestricted_.AllowDBNull=true;
			IsRestricted_.Caption=BELLERIA.Common.SystemUtils.StringFromBase64String(@"0JfQsNC/0YDQtdGJ0LXQvdC+INC40YHQv9C+0LvRjNC30L7QstCw0YLRjA==");
			((FieldBase)IsRestricted_).ParentRow=this;
			fieldAdd(F_N_IsRestricted, IsRestricted_);
			if(parent!=null && !isTemplate_) {
			}
			if(this.FieldByName("ParentTreeRowID") != null) {
				// The field is synced only when it exists; a row with no tree parent gets
				// Guid.Empty.
				this.FieldByName("ParentTreeRowID").FieldValue = (this.ParentTreeRow == null ? System.Guid.Empty : this.ParentTreeRow.ID);
			}
			if(this.Document != null && this.Document is IObjectSubscriber) {
				((IObjectSubscriber)this.Document).SubScribe_Row((IRow)this);
			}
			onload=false;
		}

		/// <summary>
		/// Gets the filter group with the fixed key (created as AND when absent), adds an AND
		/// subgroup, and requires Row_ParentRowID to equal the RowID of the row chosen in Part. For
		/// example, if Part points at row X, only Method rows whose parent is X are offered. Part
		/// is read each time the event fires, so changing Part changes the choices.
		/// </summary>
		private void Method_OnFieldFilter(object sender, FieldFilterArgs e) {
			IFDFilterGroup fg = e.GetGroup("445a14a92562482795486236bcf0b09b", FDFilterGroup_operand.AND, true);
			IFDFilterGroup fg_part = fg.AddFilterGroup(FDFilterGroup_operand.AND, 1, string.Empty, "d875d839e12c4eae9ab822b066eac2bb");

			object partRowID = FIELD_Part.RowID;
			fg_part.AddFilter(@"Row_ParentRowID", FDFilter_operand.equal, partRowID);
		}

		/// <summary>
		/// The manual hooks always run, but only non-template rows reach base.Save; a template
		/// reports true without saving.
		/// </summary>
		public override bool Save(bool recursive) {
			bool result = true;
			BeforeSave_ManualCode();
			if(!isTemplate_) {
				result = base.Save(recursive);
			}
			AfterSave_ManualCode(recursive);
			return result;
		}

		public override bool Save() {
			bool result = true;
			BeforeSave_ManualCode();
			if(!isTemplate_) {
				result = base.Save();
			}
			// The parameterless Save always passes false to the after-hook.
			AfterSave_ManualCode(false);
			return result;
		}

		/// <summary>
		/// Returns null for every key, because this row type has no child collections.
		/// </summary>
		public override IRowCollection PieceByKey(string Key) {
			if(isTemplate_) return null;
			if(string.IsNullOrWhiteSpace(Key)) return null;
			return null;
		}

		string IRow.Summary { get { return Summary; } }

		/// <summary>
		/// Resolution order: a template returns TypeName; a non-empty summary template comes next
		/// (initRow sets it to empty); then the Method summary with a trailing space; then the Name
		/// field; then the Part summary. Part text of 512 or more characters is cut to its first
		/// 511, so a 600-character summary yields 511 characters. The fallbacks run only when
		/// FieldKeys is not empty, and the result always passes through GetSummary_ManualCode.
		/// </summary>
		public override string Summary {
			get { 
				if(isTemplate_) return base.TypeName;
				string result = string.Empty;
				if(!string.IsNullOrWhiteSpace(summary_template_)) {
					result = CalculatedSummary(summary_template_);
					if(!string.IsNullOrWhiteSpace(result)) {
						return result;
					}
				}
				result = string.Empty + (this.FIELD_Method.IsEmpty?"":  Method_Summary + " ")+"";
				if(string.IsNullOrWhiteSpace(result)) {
					if(this.FieldKeys.Count>0) {
						var tf = this.FieldByName("Name");
						if(tf != null && tf.FieldValue != null) {
							result = tf.FieldValue.ToString();
						} else {
							if(Part_Summary!=null)
							if(Part_Summary.Length<512)result=Part_Summary;else result=Part_Summary.Substring(0, 511);
						}
					}
				}
				result = GetSummary_ManualCode(result);
				return result;
			}
		}

		public override IRow Copy() {
			// Builds the new row in the same manager, document, collection and parents as a
			// non-template, and sets isCopy_ before CopyTo transfers the field values.
			IRow result = new METHODRESTRICTION(this.manager_, this.document_, this.parent_, this.ParentRow, this.ParentTreeRow, false, this.TypeName);
			((METHODRESTRICTION)result).isCopy_ = true;
			this.CopyTo(result);
			return result;
		}

		public override void CopyTo(IRow row) {
			base.CopyTo(row);
		}

		/// <summary>
		/// Field names must match those used with fieldAdd in initRow; a cast fails if a stored
		/// field has another type.
		/// </summary>
		protected override void loadFieldsBack() {
			Part_=(FieldRow)fieldcollection[F_N_Part];
			Method_=(FieldRow)fieldcollection[F_N_Method];
			IsRestricted_=(FieldEnum)fieldcollection[F_N_IsRestricted];
			
			base.loadFieldsBack();
		}
		protected override void loadCollectionBack() {
			base.loadCollectionBack();
		}

		/// <summary>
		/// This row declares no multilingual data.
		/// </summary>
		public override bool IsHaveMultilanguageData {
			get { return false; }
		}

		/// <summary>
		/// Changes to this row are marked as not loggable.
		/// </summary>
		public override bool IsLoggable {
			get { return false; }
		}

		protected override void setCollectionInCopy(Row row_in) {
			base.setCollectionInCopy(row_in);
		}


		#region ManualCode

		/// <summary>
		/// All hooks here are empty. They run at the fixed points in the constructors and in Save.
		/// </summary>
		protected void BeforeConstructor_ManualCode() {
					}

		protected void AfterConstructor_ManualCode() {
					}

		/// <summary>
		/// Returns the computed summary unchanged.
		/// </summary>
		protected string GetSummary_ManualCode(string result) {
					return result;
		}

		protected void BeforeSave_ManualCode() {
					}

		protected void AfterSave_ManualCode(bool result) {
					}

		#endregion ManualCode

	}
}
