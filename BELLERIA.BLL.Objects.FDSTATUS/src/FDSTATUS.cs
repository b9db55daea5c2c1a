/*
 * Defines a record row with five typed fields (an integer Sequence, a localized StatusName, the
 * IsStartup and IsEnd flags of type enumBoolean, and a CodeName string) and one child row
 * collection under the key "FDSTATUS_STEP". Every constructor runs the same sequence: a hook,
 * setting the type names, initRow, and a second hook. initRow creates the fields, registers them
 * by their name constants and then subscribes the finished row to its document. The typed
 * properties read and write through private field references. loadFieldsBack and
 * loadCollectionBack rebind those references from the base collections. Template rows skip the
 * child collection and persistence, and their Summary is simply TypeName.
 */
using System;
using System.Collections.Generic;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using System.Resources;
using System.Data.Common;
using BELLERIA.BLL.Fields;
using BELLERIA.Common;
using System.Data;
using BELLERIA.Constants;

namespace BELLERIA.BLL.Objects.FDSTATUS
{
	public class FDSTATUS : BELLERIA.BLL.Document.Row, BELLERIA.BLL.Document.IRow, BELLERIA.BLL.Document.IRowEvents
	{
		/// <summary>
		/// Set in initRow only for rows that belong to a document and are not templates; otherwise
		/// it stays null.
		/// </summary>
		protected IRow rowtemplate;
		/// <summary>
		/// These name constants serve both to create fields in initRow and to find them again in
		/// loadFieldsBack, so a rename must keep both uses in step.
		/// </summary>
		public const string F_N_Sequence = "Sequence";
		
		public const string F_N_StatusName = "StatusName";
		
		public const string F_N_IsStartup = "IsStartup";
		
		public const string F_N_IsEnd = "IsEnd";
		
		public const string F_N_CodeName = "CodeName";
		
		/// <summary>
		/// The same key registers the child collection in initRow, but PieceByKey matches the
		/// literal text, so the two must stay identical.
		/// </summary>
		public const string FDSTATUS_STEPKey = "FDSTATUS_STEP";
		
		public string FDSTATUS_STEPCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/QtdGA0LXRhdC+0LTRiw==");

		/// <summary>
		/// Field references stay null until initRow runs; the typed properties and summaries
		/// dereference them without a null check.
		/// </summary>
		private FieldInt Sequence_ = null;
		
		public FieldInt FIELD_Sequence
		{
			get { return Sequence_; }
		}
		
		public string Sequence_Summary {
			// Shows the field's display value as text, or an empty string when it is null; Summary
			// uses it as the last fallback.
			get { return FIELD_Sequence.ViewValue == null ? String.Empty : FIELD_Sequence.ViewValue.ToString(); }
		}
		
		public int Sequence
		{
			get { return Sequence_.Value; }
			set {
				Sequence_.Value = value;
			}
		}
		
		private FieldStringLocalized StatusName_ = null;
		
		public FieldStringLocalized FIELD_StatusName
		{
			get { return StatusName_; }
		}
		
		public string StatusName_Summary {
			get { return FIELD_StatusName.ViewValue == null ? String.Empty : FIELD_StatusName.ViewValue.ToString(); }
		}
		
		/// <summary>
		/// Null or whitespace values are stored unchanged; any other value is cut to the
		/// 250-character MaxLength set in initRow, so a 300-character name keeps its first 250
		/// characters.
		/// </summary>
		public string StatusName
		{
			get { return StatusName_.Value; }
			set {
				if (string.IsNullOrWhiteSpace(value)) {
					StatusName_.Value=value;
				}
				else {
					StatusName_.Value= value.Length > 250 ? value.Substring(0,250) : value;
				}
			}
		}
		
		private FieldEnum IsStartup_ = null;
		
		public FieldEnum FIELD_IsStartup
		{
			get { return IsStartup_; }
		}
		
		public string IsStartup_Summary {
			get { return FIELD_IsStartup.ViewValue == null ? String.Empty : FIELD_IsStartup.ViewValue.ToString(); }
		}
		
		public enumBoolean IsStartup
		{
			// The field holds an int (created with -1), and it is cast straight to enumBoolean
			// with no range check.
			get { return (enumBoolean)IsStartup_.Value; }
			set {
				IsStartup_.Value = (int)value;
			}
		}
		
		private FieldEnum IsEnd_ = null;
		
		public FieldEnum FIELD_IsEnd
		{
			get { return IsEnd_; }
		}
		
		public string IsEnd_Summary {
			get { return FIELD_IsEnd.ViewValue == null ? String.Empty : FIELD_IsEnd.ViewValue.ToString(); }
		}
		
		public enumBoolean IsEnd
		{
			get { return (enumBoolean)IsEnd_.Value; }
			set {
				IsEnd_.Value = (int)value;
			}
		}
		
		private FieldString CodeName_ = null;
		
		public FieldString FIELD_CodeName
		{
			get { return CodeName_; }
		}
		
		public string CodeName_Summary {
			get { return FIELD_CodeName.ViewValue == null ? String.Empty : FIELD_CodeName.ViewValue.ToString(); }
		}
		
		/// <summary>
		/// Same rule as StatusName but with a 255-character limit, matching CodeName_.MaxLength.
		/// </summary>
		public string CodeName
		{
			get { return CodeName_.Value; }
			set {
				if (string.IsNullOrWhiteSpace(value)) {
					CodeName_.Value=value;
				}
				else {
					CodeName_.Value= value.Length > 255 ? value.Substring(0,255) : value;
				}
			}
		}
		
		/// <summary>
		/// Stays null for template rows and for rows built without a parent collection; the
		/// property and PieceByKey then return null.
		/// </summary>
		private FDSTATUS_STEPCollection FDSTATUS_STEPCollection_ = null;
		
		public FDSTATUS_STEPCollection FDSTATUS_STEPCollection {
			get { return FDSTATUS_STEPCollection_; }
		}
		
		/// <summary>
		/// Constructor for a brand-new row with a known ID: isNew is set before initRow, and the ID
		/// is assigned only after the fields exist, with onload held true around the assignment as
		/// it is during initRow's field setup.
		/// </summary>
		public FDSTATUS(BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, Guid IDnew) : base(parent, parentRow)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "FDSTATUS";
			documentTypeName_ = "FDSTATUS";
			isNew = true;
			initRow(parent, parentRow);
			
			onload = true;
			FieldByName("ID").FieldValue = IDnew;
			onload = false;
			AfterConstructor_ManualCode();
		}
		
		/// <summary>
		/// The constructors differ only in which base overload they call; each repeats the same
		/// hook, type-name and initRow sequence.
		/// </summary>
		public FDSTATUS(BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow) : base(parent, parentRow)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "FDSTATUS";
			documentTypeName_ = "FDSTATUS";
			initRow(parent, parentRow);
			
			AfterConstructor_ManualCode();
		}
		
		public FDSTATUS(BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow) : base(parent, parentRow, parentTreeRow)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "FDSTATUS";
			documentTypeName_ = "FDSTATUS";
			initRow(parent, parentRow);
			
			AfterConstructor_ManualCode();
		}
		
		public FDSTATUS(BELLERIA.BLL.Document.IDocument document, BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow, bool template)
			: base(document, parent, parentRow, parentTreeRow, template)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "FDSTATUS";
			documentTypeName_ = "FDSTATUS";
			initRow(parent, parentRow);
			
			AfterConstructor_ManualCode();
		}
		
		public FDSTATUS(BELLERIA.BLL.Document.IDocument document, BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, bool template) : base(document, parent, parentRow, template)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "FDSTATUS";
			documentTypeName_ = "FDSTATUS";
			initRow(parent, parentRow);
			
			AfterConstructor_ManualCode();
		}
		
		public FDSTATUS(IDocumentManager manager, BELLERIA.BLL.Document.IDocument document, BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow, bool template , string typeName)
			: base(manager, document, parent, parentRow, parentTreeRow, template , typeName)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "FDSTATUS";
			documentTypeName_ = "FDSTATUS";
			initRow(parent, parentRow);
			
			AfterConstructor_ManualCode();
		}
		
		public FDSTATUS(IDocumentManager manager, BELLERIA.BLL.Document.IDocument document, BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, bool template , string typeName)
			: base(manager, document, parent, parentRow, template , typeName)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "FDSTATUS";
			documentTypeName_ = "FDSTATUS";
			initRow(parent, parentRow);
			
			AfterConstructor_ManualCode();
		}
		
		/// <summary>
		/// Builds the row's field set in a fixed order: caption and template lookup, removal of the
		/// inherited ParentRowID field, the five typed fields, the child collection, the
		/// tree-parent link and finally the document subscription.
		/// </summary>
		private void initRow(BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow)
		{
			rowDataType_ = RowDataType.Row;
			current_caption_ = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHQvtGB0YLQvtGP0L3QuNC1INC00L7QutGD0LzQtdC90YLQsA==");
			if (document_ != null && !isTemplate_) rowtemplate = Document.GetRowTemplate("FDSTATUS");
			fieldRemove("ParentRowID");

			onload = true;
			summary_template_ = "";
			
			// Each field follows one pattern: a default value in a parameter array, construction,
			// configuration, ParentRow set to this row, then fieldAdd under its name constant.
			object[] Sequence_Param = {(int)(0)};
			Sequence_ = new FieldInt(F_N_Sequence, Sequence_Param);
			Sequence_.CodeName = "Int";
			Sequence_.AllowDBNull = false;
			Sequence_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("4oSW");
			Sequence_.ParentRow = this;
			fieldAdd(F_N_Sequence, Sequence_);
			
			object[] StatusName_Param = {string.Empty};
			StatusName_ = new FieldStringLocalized(F_N_StatusName, StatusName_Param);
			StatusName_.MaxLength = 250;
			StatusName_.CodeName = "MultiLanguageString";
			StatusName_.AllowDBNull = false;
			StatusName_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J3QsNC40LzQtdC90L7QstCw0L3QuNC1");
			StatusName_.ParentRow = this;
			fieldAdd(F_N_StatusName, StatusName_);
			
			object[] IsStartup_Param = {(int)(-1)};
			IsStartup_ = new FieldEnum(F_N_IsStartup, IsStartup_Param);
			// The Boolean lookup table is attached only when a Manager is present; without one the
			// enum field has no DataTable.
			if (Manager != null) IsStartup_.DataTable = Manager.EnumeratorToDataTable("Boolean", false);
			IsStartup_.CodeName = "Boolean";
			IsStartup_.AllowDBNull = false;
			IsStartup_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J3QsNGH0LDQu9GM0L3QvtC1");
			IsStartup_.ParentRow = this;
			fieldAdd(F_N_IsStartup, IsStartup_);
			
			object[] IsEnd_Param = {(int)(-1)};
			IsEnd_ = new FieldEnum(F_N_IsEnd, IsEnd_Param);
			if (Manager != null) IsEnd_.DataTable = Manager.EnumeratorToDataTable("Boolean", false);
			IsEnd_.CodeName = "Boolean";
			IsEnd_.AllowDBNull = false;
			IsEnd_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQvtC90LXRh9C90L7QtQ==");
			IsEnd_.ParentRow = this;
			fieldAdd(F_N_IsEnd, IsEnd_);
			
			object[] CodeName_Param = {string.Empty};
			CodeName_ = new FieldString(F_N_CodeName, CodeName_Param);
			CodeName_.MaxLength = 255;
			CodeName_.CodeName = "String";
			CodeName_.AllowDBNull = false;
			CodeName_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQvtC0");
			CodeName_.ParentRow = this;
			fieldAdd(F_N_CodeName, CodeName_);
			// The child collection is bound to the parent collection's document and to this row,
			// so a row created with a null parent collection never gets one.
			if (parent != null && !isTemplate_)
			{
				FDSTATUS_STEPCollection_ = new FDSTATUS_STEPCollection(FDSTATUS_STEPKey, (Document)parent.Document, this);
				PieceCollectionAdd(FDSTATUS_STEPKey, FDSTATUS_STEPCollection_);
			}
			
			// Written only if the base row defines a ParentTreeRowID field; a row with no tree
			// parent gets Guid.Empty.
			if (FieldByName("ParentTreeRowID") != null)
			{
				FieldByName("ParentTreeRowID").FieldValue = ParentTreeRow == null ? System.Guid.Empty : ParentTreeRow.ID;
			}
			// Subscribing comes last so that the subscriber can walk row.Fields and find every
			// field that initRow added.
			if (Document is BELLERIA.BLL.Document.IObjectSubscriber)
			{
				((BELLERIA.BLL.Document.IObjectSubscriber)Document).SubScribe_Row(this);
			}
			onload = false;
		}
		/// <summary>
		/// Template rows never reach base.Save and report true; both hooks still run, and AfterSave
		/// receives the recursive flag, not the save result.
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
			return result;
		}
		
		/// <summary>
		/// Same flow as Save(bool), except that AfterSave_ManualCode always receives false.
		/// </summary>
		public override bool Save()
		{
			bool result = true;
			BeforeSave_ManualCode();
			if (!isTemplate_)
			{
				result = base.Save();
			}
			AfterSave_ManualCode(false);
			return result;
		}
		
		public override BELLERIA.BLL.Document.IRowCollection PieceByKey(string Key)
		{
			if (isTemplate_) return null;
			if (String.IsNullOrWhiteSpace(Key)) return null;
			// The match is exact and case-sensitive, unlike the lowercased lookup in
			// Document.PieceByKey, so "fdstatus_step" returns null here.
			switch (Key)
			{
				case "FDSTATUS_STEP":
					return FDSTATUS_STEPCollection_;
			}
			return null;
		}
		
		string BELLERIA.BLL.Document.IRow.Summary
		{
			get { return Summary;}
		}
		
		/// <summary>
		/// Fallback chain: a calculated template summary if it is non-blank, then StatusName, then
		/// a "Name" field, then Sequence, and finally a pass through GetSummary_ManualCode.
		/// </summary>
		public override string Summary
		{
			get {
				if (isTemplate_) return TypeName;
				string result = string.Empty;
				if (!string.IsNullOrWhiteSpace(summary_template_))
				{
					result = CalculatedSummary(summary_template_);
					if (!string.IsNullOrWhiteSpace(result))
					{
						return result;
					}
				}
				// A non-empty name is followed by a space, so the name "Draft" gives "Draft " with
				// a trailing blank.
				result = string.Empty + (FIELD_StatusName.IsEmpty ? string.Empty : StatusName_Summary + " ") + string.Empty;
				
				
				if (string.IsNullOrWhiteSpace(result))
				{
					// This fallback is used only when the row has at least one field key.
					if (FieldKeys.Count > 0)
					{
						IField nameField = FieldByName("Name"); 
						if (nameField != null && nameField.FieldValue != null)
						{
							result = nameField.FieldValue.ToString();
						}
						else
						{
							// A Sequence text of 512 characters or more is cut to its first 511.
							if (Sequence_Summary != null) if (Sequence_Summary.Length < 512) result = Sequence_Summary; else result = Sequence_Summary.Substring(0,511);
						}
					}
				}
				result = GetSummary_ManualCode(result);
				return result;
			}
		}
		
		/// <summary>
		/// The copy is built as a non-template row with this row's manager, document, collection
		/// and parents, and it is marked isCopy_ before CopyTo fills it.
		/// </summary>
		public override IRow Copy()
		{
			IRow result = new FDSTATUS(manager_, document_, parent_, ParentRow, ParentTreeRow, false, TypeName);
			((FDSTATUS)result).isCopy_ = true;
			CopyTo(result);
			return result;
		}
		
		public override void CopyTo(IRow row)
		{
			base.CopyTo(row);
		}
		
		/// <summary>
		/// The typed properties read these private references rather than the field collection, so
		/// after the base reloads its fields they must be fetched again by name; a field of a
		/// different type makes the cast throw.
		/// </summary>
		protected override void loadFieldsBack()
		{
			Sequence_ = (FieldInt)fieldcollection[F_N_Sequence];
			StatusName_ = (FieldStringLocalized)fieldcollection[F_N_StatusName];
			IsStartup_ = (FieldEnum)fieldcollection[F_N_IsStartup];
			IsEnd_ = (FieldEnum)fieldcollection[F_N_IsEnd];
			CodeName_ = (FieldString)fieldcollection[F_N_CodeName];
			base.loadFieldsBack();
		}
		
				
		protected override void loadCollectionBack()
		{
			// Restores the child collection reference from the piece collection under its key, for
			// the same reason as loadFieldsBack.
			FDSTATUS_STEPCollection_ = (FDSTATUS_STEPCollection)PieceCollection_["FDSTATUS_STEP"];
			base.loadCollectionBack();
		}
				
		/// <summary>
		/// True because StatusName is a localized field.
		/// </summary>
		public override bool IsHaveMultilanguageData
		{
			get { return true;}
		}
		
		public override bool IsLoggable
		{
			get { return false;}
		}
		
		/// <summary>
		/// The target row receives this row's collection reference, so the copy and its source
		/// share one child collection object.
		/// </summary>
		protected override void setCollectionInCopy(Row row_in)
		{
			(row_in as FDSTATUS).FDSTATUS_STEPCollection_ = FDSTATUS_STEPCollection_;
			base.setCollectionInCopy(row_in);
		}
	
		
		protected void BeforeConstructor_ManualCode()
		{
			
		}
		
		protected void AfterConstructor_ManualCode()
		{
			
		}
		
		/// <summary>
		/// Returns its input, so Summary's result passes through unchanged.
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
}
