/*
 * Defines one row type of the GALNEVO document. Each row holds a sequence number, a code capped at
 * 250 characters, a reference to a LORRANIA_REPORT_TABLE row in PRIVONEX, four Boolean-enum flags
 * and a child collection of IXRIFEN_EXPORT_ROWS. Every constructor sets the type names and then
 * calls initRow, which builds the typed fields, registers each under its F_N_ name and creates the
 * child collection for non-template rows that have a parent. The typed properties read and write
 * those field objects, and loadFieldsBack and loadCollectionBack rebind the private references
 * from the base collections by the same names. Save, Summary and the constructors run empty
 * ManualCode hooks around their work.
 */
using System;
using System.Data;
using FDDocument = BELLERIA.BLL.Document;
using FieldString = BELLERIA.BLL.Fields.FieldString;
using FieldInt = BELLERIA.BLL.Fields.FieldInt;
using FieldDouble = BELLERIA.BLL.Fields.FieldDouble;
using FieldEnum = BELLERIA.BLL.Fields.FieldEnum;
using FieldRow = BELLERIA.BLL.Fields.FieldRow;
using FieldMemo = BELLERIA.BLL.Fields.FieldMemo;
using FieldGuid = BELLERIA.BLL.Fields.FieldGuid;
using FieldDateTime = BELLERIA.BLL.Fields.FieldDateTime;
using GalbeTec = BELLERIA.BLL.Fields.GalbeTec;
using FieldFile = BELLERIA.BLL.Fields.FieldFile;
using IField = BELLERIA.BLL.Document.IField;
using IRow = BELLERIA.BLL.Document.IRow;
using IDocument = BELLERIA.BLL.Document.IDocument;
using IDocumentManager = BELLERIA.BLL.IDocumentManager;
using FDocument = BELLERIA.BLL.Document.Document;
using IRowCollection = BELLERIA.BLL.Document.IRowCollection;
using IPieceCollection = BELLERIA.BLL.Document.IPieceCollection;
using IRowEvents = BELLERIA.BLL.Document.IRowEvents;
using Row = BELLERIA.BLL.Document.Row;
using RowDataType = BELLERIA.BLL.Document.RowDataType;
using IXRIFEN_EXPORT_ROWS = BELLERIA.BLL.Objects.GALNEVO.IXRIFEN_EXPORT_ROWS;
using IXRIFEN_EXPORT_ROWSCollection = BELLERIA.BLL.Objects.GALNEVO.IXRIFEN_EXPORT_ROWSCollection;
using GALNEVO = BELLERIA.BLL.Objects.GALNEVO.GALNEVO;
using System.Linq.Expressions;
using System.Collections.Generic;
using BELLERIA.Common;
using System.Resources;
using FRow = BELLERIA.BLL.Document.Row;
using static BELLERIA.BLL.Objects.GALNEVO.IXRIFEN_EXPORT_TABLES_Constants;


namespace BELLERIA.BLL.Objects.GALNEVO
{
	#region Class IXRIFEN_EXPORT_TABLES

	public class IXRIFEN_EXPORT_TABLES : Row, IRow, IRowEvents
	{
		/// <summary>
		/// Row template fetched from the document in initRow; it stays null for template rows and
		/// for rows built without a document.
		/// </summary>
		protected IRow rowtemplate;

		public const String F_N_Sequence = "Sequence";
		private FieldInt Sequence_ = null;
		public FieldInt FIELD_Sequence { get { return Sequence_; } }
		/// <summary>
		/// Each _Summary property returns the field's ViewValue as text, or an empty string when
		/// ViewValue is null; Summary joins these pieces.
		/// </summary>
		public string Sequence_Summary { get { return FIELD_Sequence.ViewValue == null ? string.Empty : FIELD_Sequence.ViewValue.ToString(); } }
		public int Sequence { get { return this.Sequence_.Value; } set { this.Sequence_.Value = value; } }
		public const String F_N_MCode = "MCode";
		private FieldString MCode_ = null;
		public FieldString FIELD_MCode { get { return MCode_; } }
		public string MCode_Summary { get { return FIELD_MCode.ViewValue == null ? string.Empty : FIELD_MCode.ViewValue.ToString(); } }
		/// <summary>
		/// Null, empty or whitespace values are stored unchanged; longer text is cut to its first
		/// 250 characters to match MCode_.MaxLength, so a 300-character code keeps characters 0 to
		/// 249.
		/// </summary>
		public string MCode { get { return this.MCode_.Value; } set { if (String.IsNullOrWhiteSpace(value)) {MCode_.Value = value;} else {MCode_.Value = value.Length > 250 ? value.Substring(0, 250) : value;} } }
		public const String F_N_TableRef = "TableRef";
		private FieldRow TableRef_ = null;
		public FieldRow FIELD_TableRef { get { return TableRef_; } }
		public string TableRef_Summary { get { return FIELD_TableRef.ViewValue == null ? string.Empty : FIELD_TableRef.ViewValue.ToString(); } }
		public IRow TableRef { get { return this.TableRef_.Value; } set { this.TableRef_.Value = value; } }
		public const String F_N_IsColumnsShifted = "IsColumnsShifted";
		private FieldEnum IsColumnsShifted_ = null;
		public FieldEnum FIELD_IsColumnsShifted { get { return IsColumnsShifted_; } }
		public string IsColumnsShifted_Summary { get { return FIELD_IsColumnsShifted.ViewValue == null ? string.Empty : FIELD_IsColumnsShifted.ViewValue.ToString(); } }
		/// <summary>
		/// The enum field stores an Int32; the getter casts it to enumBoolean and the setter casts
		/// back, so the -1 that initRow assigns reads as (enumBoolean)(-1).
		/// </summary>
		public enumBoolean IsColumnsShifted { get { return (enumBoolean) this.IsColumnsShifted_.Value; } set { this.IsColumnsShifted_.Value = (Int32) value; } }
		public const String F_N_IsAllColumns = "IsAllColumns";
		private FieldEnum IsAllColumns_ = null;
		public FieldEnum FIELD_IsAllColumns { get { return IsAllColumns_; } }
		public string IsAllColumns_Summary { get { return FIELD_IsAllColumns.ViewValue == null ? string.Empty : FIELD_IsAllColumns.ViewValue.ToString(); } }
		public enumBoolean IsAllColumns { get { return (enumBoolean) this.IsAllColumns_.Value; } set { this.IsAllColumns_.Value = (Int32) value; } }
		public const String F_N_IsActive = "IsActive";
		private FieldEnum IsActive_ = null;
		public FieldEnum FIELD_IsActive { get { return IsActive_; } }
		public string IsActive_Summary { get { return FIELD_IsActive.ViewValue == null ? string.Empty : FIELD_IsActive.ViewValue.ToString(); } }
		public enumBoolean IsActive { get { return (enumBoolean) this.IsActive_.Value; } set { this.IsActive_.Value = (Int32) value; } }
		public const String F_N_IsRowsAsOnecolumn = "IsRowsAsOnecolumn";
		private FieldEnum IsRowsAsOnecolumn_ = null;
		public FieldEnum FIELD_IsRowsAsOnecolumn { get { return IsRowsAsOnecolumn_; } }
		public string IsRowsAsOnecolumn_Summary { get { return FIELD_IsRowsAsOnecolumn.ViewValue == null ? string.Empty : FIELD_IsRowsAsOnecolumn.ViewValue.ToString(); } }
		public enumBoolean IsRowsAsOnecolumn { get { return (enumBoolean) this.IsRowsAsOnecolumn_.Value; } set { this.IsRowsAsOnecolumn_.Value = (Int32) value; } }


		/// <summary>
		/// Display caption for the child collection, decoded from Base64 text each time a row is
		/// created.
		/// </summary>
		public String IXRIFEN_EXPORT_ROWSCaption = SystemUtils.StringFromBase64String("0KHRgtGA0L7QutC4INCy0YvQs9GA0YPQt9C60Lg=");
		/// <summary>
		/// Key under which initRow registers the child collection, and by which PieceByKey and
		/// loadCollectionBack look it up.
		/// </summary>
		public const String IXRIFEN_EXPORT_ROWSKey = "IXRIFEN_EXPORT_ROWS";
		private IXRIFEN_EXPORT_ROWSCollection IXRIFEN_EXPORT_ROWSCollection_ = null;
		public IXRIFEN_EXPORT_ROWSCollection IXRIFEN_EXPORT_ROWSCollection { get { return this.IXRIFEN_EXPORT_ROWSCollection_; } }

		#region Constructor
		/// <summary>
		/// Constructor for a brand-new row: it marks isNew, runs initRow, and then writes IDnew
		/// into the ID field with onload set to true, the same flag initRow raises while it builds
		/// fields.
		/// </summary>
		public IXRIFEN_EXPORT_TABLES(IRowCollection parent, IRow parentRow, System.Guid IDnew) : 
				base(parent, parentRow)
		{
			this.BeforeConstructor_ManualCode();

			this.typeName_ = "IXRIFEN_EXPORT_TABLES";
			documentTypeName_ = "GALNEVO";

			this.isNew = true;
			initRow(parent, parentRow);
			this.onload = true;
			this.FieldByName("ID").FieldValue = IDnew;
			this.onload = false;
			this.AfterConstructor_ManualCode();
		}
		/// <summary>
		/// Plain constructor for a row under a parent collection; unlike the IDnew overload, it
		/// neither sets isNew nor assigns an ID.
		/// </summary>
		public IXRIFEN_EXPORT_TABLES(IRowCollection parent, IRow parentRow) : 
				base(parent, parentRow)
		{
			this.BeforeConstructor_ManualCode();

			this.typeName_ = "IXRIFEN_EXPORT_TABLES";
			documentTypeName_ = "GALNEVO";
			initRow(parent, parentRow);
			this.AfterConstructor_ManualCode();
		}
		public IXRIFEN_EXPORT_TABLES(IRowCollection parent, IRow parentRow, IRow parentTreeRow) : 
				base(parent, parentRow, parentTreeRow)
		{
			this.BeforeConstructor_ManualCode();

			this.typeName_ = "IXRIFEN_EXPORT_TABLES";
			documentTypeName_ = "GALNEVO";
			initRow(parent, parentRow);
			this.AfterConstructor_ManualCode();
		}
		/// <summary>
		/// The document-based constructors pass the template flag to the base, and initRow then
		/// reads isTemplate_ to skip both the row-template lookup and the child collection.
		/// </summary>
		public IXRIFEN_EXPORT_TABLES(IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template) : 
			base(document, parent, parentRow, parentTreeRow, template)
		{
			this.BeforeConstructor_ManualCode();

			this.typeName_ = "IXRIFEN_EXPORT_TABLES";
			documentTypeName_ = "GALNEVO";
			initRow(parent, parentRow);
			this.AfterConstructor_ManualCode();
		}
		public IXRIFEN_EXPORT_TABLES(IDocument document, IRowCollection parent, IRow parentRow, bool template) : 
			base(document, parent, parentRow, template)
		{
			this.BeforeConstructor_ManualCode();

			this.typeName_ = "IXRIFEN_EXPORT_TABLES";
			documentTypeName_ = "GALNEVO";
			initRow(parent, parentRow);
			this.AfterConstructor_ManualCode();
		}

			/// <summary>
			/// Both manager-based constructors take a typeName, but typeName_ is still set to
			/// IXRIFEN_EXPORT_TABLES after the base call.
			/// </summary>
			public IXRIFEN_EXPORT_TABLES(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template, System.String typeName) : 
				base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
			{
			this.BeforeConstructor_ManualCode();

				this.typeName_ = "IXRIFEN_EXPORT_TABLES";
				documentTypeName_ = "GALNEVO";
				initRow(parent, parentRow);
			this.AfterConstructor_ManualCode();
			}
			public IXRIFEN_EXPORT_TABLES(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, bool template, System.String typeName) : 
				base(manager, document, parent, parentRow, template, typeName)
			{
			this.BeforeConstructor_ManualCode();

				this.typeName_ = "IXRIFEN_EXPORT_TABLES";
				documentTypeName_ = "GALNEVO";
				initRow(parent, parentRow);
			this.AfterConstructor_ManualCode();
			}
				/// <summary>
				/// Builds the fields in a fixed order. Each one is created with its default, given
				/// a code name, a null rule, a caption and this row as parent, then added under its
				/// F_N_ name, which loadFieldsBack uses to find it again.
				/// </summary>
				private void initRow(IRowCollection parent, IRow parentRow)
				{
					this.rowDataType_ = RowDataType.Collection;
					current_caption_ = SystemUtils.StringFromBase64String("0KLQsNCx0LvQuNGG0Ysg0LTQu9GPINCy0YvQs9GA0YPQt9C60Lg=");

					// Only non-template rows inside a document fetch the row template, so a
					// template row never looks itself up.
					if (this.document_ != null && !this.isTemplate_) rowtemplate = (IRow)this.Document.GetRowTemplate("IXRIFEN_EXPORT_TABLES");

					// onload stays true from here to the end of initRow, covering every field
					// default, the ParentTreeRowID write and the subscription.
					this.onload = true;
					summary_template_ = "";

					Sequence_ = new FieldInt(F_N_Sequence, 
						0);
					this.Sequence_.CodeName = "Int";
					this.Sequence_.AllowDBNull = true;
					this.Sequence_.Caption = SystemUtils.StringFromBase64String("4oSWINC/LtC/Lg==");
					this.Sequence_.ParentRow = this;
					this.fieldAdd(F_N_Sequence, Sequence_);
					MCode_ = new FieldString(F_N_MCode, 
						String.Empty);
					this.MCode_.MaxLength = 250;
					this.MCode_.CodeName = "String";
					this.MCode_.AllowDBNull = false;
					this.MCode_.Caption = SystemUtils.StringFromBase64String("0JrQvtC0INCi0LDQsdC70LjRhtGL");
					this.MCode_.ParentRow = this;
					this.fieldAdd(F_N_MCode, MCode_);
					TableRef_ = new FieldRow(F_N_TableRef, 
						System.Guid.Empty, this.Manager,"LORRANIA_REPORT_TABLE","PRIVONEX", this);
					this.TableRef_.CodeName = "RowReference";
					this.TableRef_.AllowDBNull = false;
					this.TableRef_.Caption = SystemUtils.StringFromBase64String("0KLQsNCx0LvQuNGG0LA=");
					this.TableRef_.ParentRow = this;
					this.fieldAdd(F_N_TableRef, TableRef_);
					IsColumnsShifted_ = new FieldEnum(F_N_IsColumnsShifted, -1);
					// The Boolean lookup table is attached only when a Manager exists. The second
					// argument is false here and for IsAllColumns, and true for the two flags that
					// allow DB null.
					if (this.Manager != null) IsColumnsShifted_.DataTable = this.Manager.EnumeratorToDataTable("Boolean", false);
					this.IsColumnsShifted_.CodeName = "Boolean";
					this.IsColumnsShifted_.AllowDBNull = false;
					this.IsColumnsShifted_.Caption = SystemUtils.StringFromBase64String("0JLRi9Cz0YDRg9C30LrQsCAi0YHQviDRgdC00LLQuNCz0L7QvCI=");
					this.IsColumnsShifted_.ParentRow = this;
					this.fieldAdd(F_N_IsColumnsShifted, IsColumnsShifted_);
					// The value is assigned again after the field is registered, so
					// IsColumnsShifted and IsAllColumns end at -1 and IsRowsAsOnecolumn ends at 0.
					IsColumnsShifted_.AssignValue(-1);
					IsAllColumns_ = new FieldEnum(F_N_IsAllColumns, -1);
					if (this.Manager != null) IsAllColumns_.DataTable = this.Manager.EnumeratorToDataTable("Boolean", false);
					this.IsAllColumns_.CodeName = "Boolean";
					this.IsAllColumns_.AllowDBNull = false;
					this.IsAllColumns_.Caption = SystemUtils.StringFromBase64String("0JLRi9Cz0YDRg9C20LDRgtGMINCy0YHQtSDRgdGC0L7Qu9Cx0YbRiw==");
					this.IsAllColumns_.ParentRow = this;
					this.fieldAdd(F_N_IsAllColumns, IsAllColumns_);
					IsAllColumns_.AssignValue(-1);
					IsActive_ = new FieldEnum(F_N_IsActive, -1);
					if (this.Manager != null) IsActive_.DataTable = this.Manager.EnumeratorToDataTable("Boolean", true);
					this.IsActive_.CodeName = "Boolean";
					this.IsActive_.AllowDBNull = true;
					this.IsActive_.Caption = SystemUtils.StringFromBase64String("0JLRi9Cz0YDRg9C20LDRgtGM");
					this.IsActive_.ParentRow = this;
					this.fieldAdd(F_N_IsActive, IsActive_);
					IsRowsAsOnecolumn_ = new FieldEnum(F_N_IsRowsAsOnecolumn, -1);
					if (this.Manager != null) IsRowsAsOnecolumn_.DataTable = this.Manager.EnumeratorToDataTable("Boolean", true);
					this.IsRowsAsOnecolumn_.CodeName = "Boolean";
					this.IsRowsAsOnecolumn_.AllowDBNull = true;
					this.IsRowsAsOnecolumn_.Caption = SystemUtils.StringFromBase64String("0KDQsNC30LLQtdGA0L3Rg9GC0Ywg0LrQvtC70L7QvdC60YMg0LIg0YHRgtGA0L7QutGD");
					this.IsRowsAsOnecolumn_.ParentRow = this;
					this.fieldAdd(F_N_IsRowsAsOnecolumn, IsRowsAsOnecolumn_);
					IsRowsAsOnecolumn_.AssignValue(0);
					// Template rows and rows without a parent collection get no export-rows
					// collection, so IXRIFEN_EXPORT_ROWSCollection stays null for them.
					if (parent != null && !isTemplate_)
					{
					IXRIFEN_EXPORT_ROWSCollection_ = new IXRIFEN_EXPORT_ROWSCollection(IXRIFEN_EXPORT_ROWSKey, (Document)parent.Document, this);
					PieceCollectionAdd(IXRIFEN_EXPORT_ROWSKey, IXRIFEN_EXPORT_ROWSCollection_);
					}
					// ParentTreeRowID is not one of this type's own fields, so it is written only
					// when the field collection holds it; a row without a tree parent stores
					// Guid.Empty.
					if (this.FieldByName("ParentTreeRowID") != null)
					{
						this.FieldByName("ParentTreeRowID").FieldValue = ParentTreeRow == null ? System.Guid.Empty : ParentTreeRow.ID;
					}
					// A document that implements IObjectSubscriber is handed each row near the end
					// of its construction.
					if (this.Document is BELLERIA.BLL.Document.IObjectSubscriber)
					{
						((BELLERIA.BLL.Document.IObjectSubscriber)this.Document).SubScribe_Row(this);
					}
					this.onload = false;
				}

			/// <summary>
			/// Template rows skip the base save and report true. The Before and After hooks run
			/// either way, and this overload passes recursive on to AfterSave_ManualCode.
			/// </summary>
			public override bool Save(bool recursive)
			{
				bool result = true;

				this.BeforeSave_ManualCode();

				if (!this.isTemplate_)
				{
					result = base.Save(recursive);
				}
				this.AfterSave_ManualCode(recursive);
				return result;
			}
			/// <summary>
			/// Same flow without recursion; AfterSave_ManualCode receives false.
			/// </summary>
			public override bool Save()
			{
				bool result = true;
				
				this.BeforeSave_ManualCode();

				if (!this.isTemplate_)
				{
					result = base.Save();
				}
				this.AfterSave_ManualCode(false);
				return result;
			}

			/// <summary>
			/// Only IXRIFEN_EXPORT_ROWSKey resolves; templates, blank keys and any other key return
			/// null.
			/// </summary>
			public override IRowCollection PieceByKey(String Key)
			{
				if (isTemplate_) return null;
				if (string.IsNullOrWhiteSpace(Key)) return null;
				// A string switch compares ordinally and case-sensitively, so a key that differs
				// from IXRIFEN_EXPORT_ROWSKey only in letter case returns null.
				switch (Key)
				{
					case IXRIFEN_EXPORT_ROWSKey:
						return IXRIFEN_EXPORT_ROWSCollection_;
					default:
						break;
				}
				return null;
			}
			String IRow.Summary
			{
				get { return this.Summary; }
			}
			/// <summary>
			/// Order of preference: the type name for templates; a non-blank result from
			/// summary_template_; the non-empty Sequence, MCode and TableRef summaries, each
			/// followed by a space, so 3, T1 and an empty reference give "3 T1 "; then the Name
			/// field's value; then Sequence_Summary. Every result except a template one or one from
			/// summary_template_ passes through GetSummary_ManualCode.
			/// </summary>
			public override String Summary
			{
				get
				{
					
				if (isTemplate_) return this.TypeName;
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
					 + (FIELD_Sequence.IsEmpty ? string.Empty : Sequence_Summary + " ")
					 + (FIELD_MCode.IsEmpty ? string.Empty : MCode_Summary + " ")
					 + (FIELD_TableRef.IsEmpty ? string.Empty : TableRef_Summary + " ")
					 + string.Empty;
					if (string.IsNullOrWhiteSpace(result))
					{
						// The fallback runs only when the row has at least one field. It takes a
						// non-null Name value first, otherwise Sequence_Summary cut to 511
						// characters, so a 600-character summary keeps its first 511.
						if (this.FieldKeys.Count > 0)
						{
							IField fi = this.FieldByName("Name");
							if (fi != null && fi.FieldValue != null)
							{
								result = fi.FieldValue.ToString();
							}
							else
							{
								if (Sequence_Summary != null)
									if (Sequence_Summary.Length<512) result=Sequence_Summary; else result=Sequence_Summary.Substring(0, 511);
							}
						}
					}
				result = GetSummary_ManualCode(result);
				return result;
				}
			}
			/// <summary>
			/// Builds the copy through the manager constructor as a non-template row with the same
			/// parents and type name. It flags the copy with isCopy_ before CopyTo fills it, then
			/// returns it.
			/// </summary>
			public override IRow Copy()
			{
				IRow doc = new IXRIFEN_EXPORT_TABLES(this.manager_, this.document_, this.parent_, this.ParentRow, this.ParentTreeRow, false, base.TypeName);
				((IXRIFEN_EXPORT_TABLES)doc).isCopy_ = true;
				this.CopyTo(doc);
				return doc;
			}
			public override void CopyTo(IRow row)
			{
				base.CopyTo(row);
			}
			/// <summary>
			/// Points the private field references at the objects now in fieldcollection, looked up
			/// by the F_N_ names used in initRow, then lets the base rebind its own. A field stored
			/// under one of these names with a different type makes its cast throw
			/// InvalidCastException.
			/// </summary>
			protected override void loadFieldsBack()
			{
			Sequence_ = (FieldInt)fieldcollection[F_N_Sequence];
			MCode_ = (FieldString)fieldcollection[F_N_MCode];
			TableRef_ = (FieldRow)fieldcollection[F_N_TableRef];
			IsColumnsShifted_ = (FieldEnum)fieldcollection[F_N_IsColumnsShifted];
			IsAllColumns_ = (FieldEnum)fieldcollection[F_N_IsAllColumns];
			IsActive_ = (FieldEnum)fieldcollection[F_N_IsActive];
			IsRowsAsOnecolumn_ = (FieldEnum)fieldcollection[F_N_IsRowsAsOnecolumn];

				
				base.loadFieldsBack();
			}
			/// <summary>
			/// Likewise rebinds the child collection reference from PieceCollection_ by
			/// IXRIFEN_EXPORT_ROWSKey before the base does its own rebinding.
			/// </summary>
			protected override void loadCollectionBack()
			{
			IXRIFEN_EXPORT_ROWSCollection_ = (IXRIFEN_EXPORT_ROWSCollection)PieceCollection_[IXRIFEN_EXPORT_ROWSKey];

			base.loadCollectionBack();
			}
			public override bool IsHaveMultilanguageData { get { return false; } }
			public override bool IsLoggable { get { return false; } }

			/// <summary>
			/// The copy receives a reference to this row's child collection object, so both rows
			/// then share one collection rather than holding separate ones.
			/// </summary>
			protected override void setCollectionInCopy(Row row_in)
			{
				(row_in as IXRIFEN_EXPORT_TABLES).IXRIFEN_EXPORT_ROWSCollection_ = IXRIFEN_EXPORT_ROWSCollection_;
				base.setCollectionInCopy(row_in);
			}


			#endregion

		#region ManualCodeNotSaved

		protected void BeforeConstructor_ManualCode()
		{

		}
		protected void AfterConstructor_ManualCode()
		{

		}
		/// <summary>
		/// Returns the summary unchanged; Summary passes its composed or fallback result through
		/// here.
		/// </summary>
		protected string GetSummary_ManualCode(string result)
		{
			return result;
		}
		protected void BeforeSave_ManualCode()
		{

		}

		/// <summary>
		/// Save(bool) passes its recursive flag here, and Save() passes false.
		/// </summary>
		protected void AfterSave_ManualCode(bool result)
		{

		}
		#endregion

	}

	#endregion
}
