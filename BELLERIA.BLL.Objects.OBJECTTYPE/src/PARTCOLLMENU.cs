/*
 * Wraps one record of a document model as a typed row with eleven named fields, each created and
 * registered in initRow by every constructor. For each field the class exposes the field object, a
 * display string taken from its ViewValue, and a typed property that reads and writes the field's
 * Value; the string setters cut text to the same length set as the field's MaxLength. Summary
 * builds a display label from the Target and Name fields, Save skips base persistence for template
 * rows, and loadFieldsBack rebinds the private field references from the shared field collection.
 * Empty ManualCode hooks run before and after construction, saving and summary building.
 */
using System;

namespace BELLERIA.BLL.Objects.OBJECTTYPE
{
	/// <summary>
	/// A collection-type row whose fields are all declared here. Its private field references are
	/// filled by initRow or rebound by loadFieldsBack, and every property below reads through them.
	/// </summary>
	public class PARTCOLLMENU : BELLERIA.BLL.Document.Row, BELLERIA.BLL.Document.IRow, BELLERIA.BLL.Document.IRowEvents
	{
		#region Field property ONLY

		/// <summary>
		/// Returns the field object itself, so callers reach its metadata (caption, AllowDBNull,
		/// IsEmpty) as well as its value. The reference is set by initRow, which every constructor
		/// calls.
		/// </summary>
		public BELLERIA.BLL.Fields.FieldRow FIELD_Target { get { return Target_; } }
		
		/// <summary>
		/// Never returns null: a null ViewValue becomes an empty string. The other *_Summary
		/// properties follow the same pattern, and Summary uses these strings to build the row
		/// label.
		/// </summary>
		public string Target_Summary
		{
			get {
				string result = string.Empty;
				result= (Target_.ViewValue == null) ? string.Empty : Target_.ViewValue.ToString();
				return result;
			}
		}
		
		/// <summary>
		/// Passes the referenced row straight through to the FieldRow, with no length or type check
		/// here.
		/// </summary>
		public BELLERIA.BLL.Document.IRow Target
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
		
		public BELLERIA.BLL.Fields.FieldString FIELD_Name { get { return Name_; } }
		
		public string Name_Summary
		{
			get
			{
				string result = string.Empty;
				result= (Name_.ViewValue == null) ? string.Empty : Name_.ViewValue.ToString();
				return result;
			}
		}
		
		/// <summary>
		/// Null, empty or whitespace values are stored as given. Any other value is cut to 64
		/// characters, matching Name_.MaxLength; for example, a 70-character name keeps only its
		/// first 64 characters.
		/// </summary>
		public string Name
		{
			get
			{
				return Name_.Value;
			}
			
			set
			{
				if (string.IsNullOrWhiteSpace(value))
					Name_.Value = value;
				else
					Name_.Value = value.Length > 64 ? value.Substring(0, 64) : value;
			}
		}
		
		public BELLERIA.BLL.Fields.FieldStringLocalized FIELD_Caption { get { return Caption_; } }
		
		public string Caption_Summary
		{
			get
			{
				string result = string.Empty;
				result= (Caption_.ViewValue == null) ? string.Empty : Caption_.ViewValue.ToString();
				return result;
			}
		}
		
		/// <summary>
		/// The limit of 80 characters matches Caption_.MaxLength. Blank or null values are stored
		/// without change.
		/// </summary>
		public string Caption
		{
			get
			{
				return Caption_.Value;
			}
			
			set
			{
				if (string.IsNullOrWhiteSpace(value))
					Caption_.Value = value;
				else
					Caption_.Value = value.Length > 80 ? value.Substring(0, 80) : value;
			}
		}
		
		public BELLERIA.BLL.Fields.FieldStringLocalized FIELD_ToolTip { get { return ToolTip_; } }
		
		public string ToolTip_Summary
		{
			get
			{
				string result = string.Empty;
				result= (ToolTip_.ViewValue == null) ? string.Empty : ToolTip_.ViewValue.ToString();
				return result;
			}
		}
		
		/// <summary>
		/// Same rule as Caption: values over 80 characters are truncated, and blank values pass
		/// through unchanged.
		/// </summary>
		public string ToolTip
		{
			get
			{
				return ToolTip_.Value;
			}
			
			set
			{
				if (string.IsNullOrWhiteSpace(value))
					ToolTip_.Value = value;
				else
					ToolTip_.Value = value.Length > 80 ? value.Substring(0, 80) : value;
			}
		}
		
		public BELLERIA.BLL.Fields.FieldEnum FIELD_IsMenuItem { get { return IsMenuItem_; } }
		
		public string IsMenuItem_Summary
		{
			get
			{
				string result = string.Empty;
				result= (IsMenuItem_.ViewValue == null) ? string.Empty : IsMenuItem_.ViewValue.ToString();
				return result;
			}
		}
		
		/// <summary>
		/// The enum is stored as its int value. initRow creates the field with -1, so until a value
		/// is assigned or loaded, the getter returns (enumBoolean)-1.
		/// </summary>
		public enumBoolean IsMenuItem
		{
			get
			{
				return (enumBoolean)IsMenuItem_.Value;
			}
			
			set
			{
				IsMenuItem_.Value = (int)value;
			}
		}
		
		public BELLERIA.BLL.Fields.FieldEnum FIELD_IsToolBarButton { get { return IsToolBarButton_; } }
		
		public string IsToolBarButton_Summary
		{
			get
			{
				string result = string.Empty;
				result= (IsToolBarButton_.ViewValue == null) ? string.Empty : IsToolBarButton_.ViewValue.ToString();
				return result;
			}
		}
		
		/// <summary>
		/// Same int round-trip as IsMenuItem, with the same starting value of -1.
		/// </summary>
		public enumBoolean IsToolBarButton
		{
			get
			{
				return (enumBoolean)IsToolBarButton_.Value;
			}
			
			set
			{
				IsToolBarButton_.Value = (int)value;
			}
		}
		
		public BELLERIA.BLL.Fields.FieldString FIELD_HotKey { get { return HotKey_; } }
		
		public string HotKey_Summary
		{
			get
			{
				string result = string.Empty;
				result= (HotKey_.ViewValue == null) ? string.Empty : HotKey_.ViewValue.ToString();
				return result;
			}
		}
		
		/// <summary>
		/// Cut to 20 characters to match HotKey_.MaxLength.
		/// </summary>
		public string HotKey
		{
			get
			{
				return HotKey_.Value;
			}
			
			set
			{
				if (string.IsNullOrWhiteSpace(value))
					HotKey_.Value = value;
				else
					HotKey_.Value = value.Length > 20 ? value.Substring(0, 20) : value;
			}
		}
		
		public BELLERIA.BLL.Fields.FieldString FIELD_AssemblyName { get { return AssemblyName_; } }
		
		public string AssemblyName_Summary
		{
			get
			{
				string result = string.Empty;
				result= (AssemblyName_.ViewValue == null) ? string.Empty : AssemblyName_.ViewValue.ToString();
				return result;
			}
		}
		
		/// <summary>
		/// Cut to 250 characters. This is a different limit from ClassName, which allows 255.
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
					AssemblyName_.Value = value;
				else
					AssemblyName_.Value = value.Length > 250 ? value.Substring(0, 250) : value;
			}
		}
		
		public BELLERIA.BLL.Fields.FieldString FIELD_ClassName { get { return ClassName_; } }
		
		public string ClassName_Summary
		{
			get
			{
				string result = string.Empty;
				result= (ClassName_.ViewValue == null) ? string.Empty : ClassName_.ViewValue.ToString();
				return result;
			}
		}
		
		/// <summary>
		/// Cut to 255 characters to match ClassName_.MaxLength.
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
					ClassName_.Value = value;
				else
					ClassName_.Value = value.Length > 255 ? value.Substring(0, 255) : value;
			}
		}
		
		public BELLERIA.BLL.Fields.FieldMemo FIELD_ClassConfig { get { return ClassConfig_; } }
		
		public string ClassConfig_Summary
		{
			get
			{
				string result = string.Empty;
				result= (ClassConfig_.ViewValue == null) ? string.Empty : ClassConfig_.ViewValue.ToString();
				return result;
			}
		}
		
		/// <summary>
		/// Memo field: stored without truncation, and initRow sets no MaxLength for it.
		/// </summary>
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
		
		public BELLERIA.BLL.Fields.FieldMemo FIELD_Code { get { return Code_; } }
		
		public string Code_Summary
		{
			get
			{
				string result = string.Empty;
				result= (Code_.ViewValue == null) ? string.Empty : Code_.ViewValue.ToString();
				return result;
			}
		}
		
		/// <summary>
		/// Memo field like ClassConfig; the value is assigned as given.
		/// </summary>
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
		
		#endregion Field properties
		
		/// <summary>
		/// These names are the keys passed to fieldAdd in initRow and read back from
		/// fieldcollection in loadFieldsBack. Renaming one on a single side breaks that lookup.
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
		/// These stay null until initRow runs. loadFieldsBack may later replace them with the
		/// instances held in fieldcollection.
		/// </summary>
		BELLERIA.BLL.Fields.FieldRow Target_ = null;
		BELLERIA.BLL.Fields.FieldString Name_ = null;
		BELLERIA.BLL.Fields.FieldStringLocalized Caption_ = null;
		BELLERIA.BLL.Fields.FieldStringLocalized ToolTip_ = null;
		BELLERIA.BLL.Fields.FieldEnum IsMenuItem_ = null;
		BELLERIA.BLL.Fields.FieldEnum IsToolBarButton_ = null;
		BELLERIA.BLL.Fields.FieldString HotKey_ = null;
		BELLERIA.BLL.Fields.FieldString AssemblyName_ = null;
		BELLERIA.BLL.Fields.FieldString ClassName_ = null;
		BELLERIA.BLL.Fields.FieldMemo ClassConfig_ = null;
		BELLERIA.BLL.Fields.FieldMemo Code_ = null;
		
		/// <summary>
		/// Constructor for a new row with a known ID. It marks the row as new and sets the ID field
		/// while onload is raised, the same flag initRow raises while it fills in fields. The ID is
		/// written after initRow, so the field set already exists.
		/// </summary>
		public PARTCOLLMENU(BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, System.Guid IDnew)
			: base(parent, parentRow)
		{
			// Runs before typeName_ is set and before initRow, so the field references are still
			// null inside this hook.
			this.BeforeConstructor_ManualCode();
			this.typeName_ = "PARTCOLLMENU";
			this.documentTypeName_ = "OBJECTTYPE";
			isNew = true;
			initRow(parent, parentRow);
			onload = true;
			FieldByName("ID").FieldValue = IDnew;
			onload = false;
			this.AfterConstructor_ManualCode();
		}
		
		/// <summary>
		/// Unlike the ID constructor, this one leaves isNew and the ID field untouched.
		/// </summary>
		public PARTCOLLMENU(BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow)
			: base(parent, parentRow)
		{
			this.BeforeConstructor_ManualCode();
			this.typeName_ = "PARTCOLLMENU";
			this.documentTypeName_ = "OBJECTTYPE";
			initRow(parent, parentRow);
			this.AfterConstructor_ManualCode();
		}
		
		/// <summary>
		/// Passes the tree parent to the base class. initRow later copies that parent's ID into
		/// ParentTreeRowID when that field exists.
		/// </summary>
		public PARTCOLLMENU(BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow)
			: base(parent, parentRow, parentTreeRow)
		{
			this.BeforeConstructor_ManualCode();
			this.typeName_ = "PARTCOLLMENU";
			this.documentTypeName_ = "OBJECTTYPE";
			initRow(parent, parentRow);
			this.AfterConstructor_ManualCode();
		}
		
		
		
		/// <summary>
		/// The template flag goes to the base class. Save, Summary and PieceByKey later branch on
		/// isTemplate_.
		/// </summary>
		public PARTCOLLMENU(BELLERIA.BLL.Document.IDocument document, BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow, bool template)
			: base(document, parent, parentRow, parentTreeRow, template)
		{
			this.BeforeConstructor_ManualCode();
			this.typeName_ = "PARTCOLLMENU";
			this.documentTypeName_ = "OBJECTTYPE";
			initRow(parent, parentRow);
			this.AfterConstructor_ManualCode();
		}
		
		public PARTCOLLMENU(BELLERIA.BLL.Document.IDocument document, BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, bool template)
			: base(document, parent, parentRow, template)
		{
			this.BeforeConstructor_ManualCode();
			this.typeName_ = "PARTCOLLMENU";
			this.documentTypeName_ = "OBJECTTYPE";
			initRow(parent, parentRow);
			this.AfterConstructor_ManualCode();
		}
		
		/// <summary>
		/// The typeName argument reaches only the base constructor. This body then sets typeName_
		/// to PARTCOLLMENU. Copy uses this overload.
		/// </summary>
		public PARTCOLLMENU(IDocumentManager manager, BELLERIA.BLL.Document.IDocument document, BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow, bool template, string typeName)
			: base(manager, document, parent, parentRow,parentTreeRow, template, typeName)
		{
			this.BeforeConstructor_ManualCode();
			this.typeName_ = "PARTCOLLMENU";
			this.documentTypeName_ = "OBJECTTYPE";
			initRow(parent, parentRow);
			this.AfterConstructor_ManualCode();
		}
		
		public PARTCOLLMENU(IDocumentManager manager, BELLERIA.BLL.Document.IDocument document, BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, bool template, string typeName)
			: base(manager, document, parent, parentRow, template, typeName)
		{
			this.BeforeConstructor_ManualCode();
			this.typeName_ = "PARTCOLLMENU";
			this.documentTypeName_ = "OBJECTTYPE";
			initRow(parent, parentRow);
			this.AfterConstructor_ManualCode();
		}
		
		/// <summary>
		/// Holds the document's template for this row type. It stays null when there is no document
		/// or when this row is itself a template.
		/// </summary>
		protected BELLERIA.BLL.Document.IRow rowtemplate;
		
		/// <summary>
		/// Builds the whole field set. Every constructor calls this after typeName_ and
		/// documentTypeName_ are assigned.
		/// </summary>
		void initRow(BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow)
		{
			rowDataType_ = BELLERIA.BLL.Document.RowDataType.Collection;
			current_caption_ = BELLERIA.Common.SystemUtils.StringFromBase64String("0JzQtdGC0L7QtNGLINGA0LDQt9C00LXQu9Cw");

			// Fetched only for non-template rows that have a document. This keeps a template from
			// requesting a template of itself.
			if ((document_ != null) && (!isTemplate_)) rowtemplate = this.Document.GetRowTemplate("PARTCOLLMENU");

			// Stays raised until the end of the method, covering every field creation, default
			// value and the ParentTreeRowID assignment.
			onload = true;
			summary_template_ = "";
			// A required reference (AllowDBNull false) that points at GENERATOR_TARGET rows within
			// GENPACKAGE, using Manager for the lookup.
			Target_ = new BELLERIA.BLL.Fields.FieldRow(F_N_Target, System.Guid.Empty, Manager, "GENERATOR_TARGET", "GENPACKAGE", this);
			Target_.CodeName = "RowReference";
			Target_.AllowDBNull = false;
			Target_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KbQtdC70LXQstCw0Y8g0L/Qu9Cw0YLRhNC+0YDQvNCw");
			Target_.ParentRow = this;
			fieldAdd(F_N_Target, Target_);
			// Gives the reference an initial value built from a fixed RowInfo string, so a fresh
			// row does not start with Guid.Empty as its target.
			Target_.AssignValue(new BELLERIA.BLL.RowInfo("{R0VORVJBVE9SX1RBUkdFVA==}{HoN9RFkvVUewq1yxLM9LCg==}{QyMgVUkgQ29udHJvbCDQn9GA0LjQu9C+0LbQtdC90LjQtSA=}{R0VOUEFDS0FHRQ==}{jFOhEqjucUqcjlJcF1/B6w==}{0JHQsNC30L7QstCw0Y8g0L/QvtGB0YLQsNCy0LrQsA==}"));
			// Required field limited to 64 characters. It must also match the pattern set in
			// ValidateRegexp below.
			Name_ = new BELLERIA.BLL.Fields.FieldString(F_N_Name, string.Empty);
			Name_.MaxLength = 64;
			Name_.CodeName = "SystemCode";
			Name_.AllowDBNull = false;
			Name_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J3QsNC30LLQsNC90LjQtQ==");
			Name_.ParentRow = this;
			fieldAdd(F_N_Name, Name_);
			Name_.ValidateRegexp = BELLERIA.Common.SystemUtils.StringFromBase64String("XlthLXpBLVpdW19hLXpBLVowLTldKiQ=");
			Caption_ = new BELLERIA.BLL.Fields.FieldStringLocalized(F_N_Caption, string.Empty);
			Caption_.MaxLength = 80;
			Caption_.CodeName = "MultiLanguageString";
			Caption_.AllowDBNull = true;
			Caption_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JfQsNCz0L7Qu9C+0LLQvtC6");
			Caption_.ParentRow = this;
			fieldAdd(F_N_Caption, Caption_);
			ToolTip_ = new BELLERIA.BLL.Fields.FieldStringLocalized(F_N_ToolTip, string.Empty);
			ToolTip_.MaxLength = 80;
			ToolTip_.CodeName = "MultiLanguageString";
			ToolTip_.AllowDBNull = true;
			ToolTip_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/QvtC00YHQutCw0LfQutCw");
			ToolTip_.ParentRow = this;
			fieldAdd(F_N_ToolTip, ToolTip_);
			// Both enum fields start at -1. Their lookup table of Boolean values is attached only
			// when a Manager is present; otherwise DataTable stays unset.
			IsMenuItem_ = new BELLERIA.BLL.Fields.FieldEnum(F_N_IsMenuItem, -1);
			if (this.Manager != null) IsMenuItem_.DataTable = Manager.EnumeratorToDataTable("Boolean", true);
			IsMenuItem_.CodeName = "Boolean";
			IsMenuItem_.AllowDBNull = true;
			IsMenuItem_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JLQutC70Y7Rh9Cw0YLRjCDQsiDQvNC10L3Rjg==");
			IsMenuItem_.ParentRow = this;
			fieldAdd(F_N_IsMenuItem, IsMenuItem_);
			IsToolBarButton_ = new BELLERIA.BLL.Fields.FieldEnum(F_N_IsToolBarButton, -1);
			if (this.Manager != null) IsToolBarButton_.DataTable = Manager.EnumeratorToDataTable("Boolean", true);
			IsToolBarButton_.CodeName = "Boolean";
			IsToolBarButton_.AllowDBNull = true;
			IsToolBarButton_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JIg0YLRg9C70LHQsNGA");
			IsToolBarButton_.ParentRow = this;
			fieldAdd(F_N_IsToolBarButton, IsToolBarButton_);
			HotKey_ = new BELLERIA.BLL.Fields.FieldString(F_N_HotKey, string.Empty);
			HotKey_.MaxLength = 20;
			HotKey_.CodeName = "String";
			HotKey_.AllowDBNull = true;
			HotKey_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JPQvtGA0Y/Rh9Cw0Y8g0LrQu9Cw0LLQuNGI0LA=");
			HotKey_.ParentRow = this;
			fieldAdd(F_N_HotKey, HotKey_);
			AssemblyName_ = new BELLERIA.BLL.Fields.FieldString(F_N_AssemblyName, string.Empty);
			AssemblyName_.MaxLength = 250;
			AssemblyName_.CodeName = "String";
			AssemblyName_.AllowDBNull = true;
			AssemblyName_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JHQuNCx0LvQuNC+0YLQtdC60LA=");
			AssemblyName_.ParentRow = this;
			fieldAdd(F_N_AssemblyName, AssemblyName_);
			ClassName_ = new BELLERIA.BLL.Fields.FieldString(F_N_ClassName, string.Empty);
			ClassName_.MaxLength = 255;
			ClassName_.CodeName = "String";
			ClassName_.AllowDBNull = true;
			ClassName_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JjQvNGPINC60LvQsNGB0YHQsA==");
			ClassName_.ParentRow = this;
			fieldAdd(F_N_ClassName, ClassName_);
			// Memo fields get no MaxLength, which matches their unrestricted setters.
			ClassConfig_ = new BELLERIA.BLL.Fields.FieldMemo(F_N_ClassConfig, string.Empty);
			ClassConfig_.CodeName = "Memo";
			ClassConfig_.AllowDBNull = true;
			ClassConfig_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQvtC90YTQuNCzINC60LvQsNGB0YHQsA==");
			ClassConfig_.ParentRow = this;
			fieldAdd(F_N_ClassConfig, ClassConfig_);
			Code_ = new BELLERIA.BLL.Fields.FieldMemo(F_N_Code, string.Empty);
			Code_.CodeName = "Memo";
			Code_.AllowDBNull = true;
			Code_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQvtC0");
			Code_.ParentRow = this;
			fieldAdd(F_N_Code, Code_);
			if (parent != null && !isTemplate_) { }
			// Runs only if the base row defines a ParentTreeRowID field. A row without a tree
			// parent stores Guid.Empty.
			if (FieldByName("ParentTreeRowID") != null)
			{
				FieldByName("ParentTreeRowID").FieldValue = ParentTreeRow == null ? Guid.Empty : ParentTreeRow.ID;
			}
			// Subscription happens after every field is added, so a subscribing document receives
			// the fully built row.
			if (Document is BELLERIA.BLL.Document.IObjectSubscriber)
			{
				((BELLERIA.BLL.Document.IObjectSubscriber)Document).SubScribe_Row(this);
			}
			onload = false;
		}
		
		#region Overrides
		
		/// <summary>
		/// The before and after hooks run even for templates. A template row skips base.Save and
		/// reports true.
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
		/// Same flow as Save(bool), but the after hook receives false as its flag.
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
		
		/// <summary>
		/// This row type defines no keyed sub-collections. The method returns null for every key,
		/// and also for templates and blank keys.
		/// </summary>
		public override BELLERIA.BLL.Document.IRowCollection PieceByKey(string Key)
		{
			if (isTemplate_) return null;
			if (string.IsNullOrWhiteSpace(Key)) return null;
				switch (Key)
				{
				}
			return null;
		}
		
		/// <summary>
		/// The explicit interface member forwards to the override, so calls through IRow and
		/// through the class give the same text.
		/// </summary>
		string BELLERIA.BLL.Document.IRow.Summary
		{
			get { return Summary; }
		}
		
		/// <summary>
		/// Chooses the first non-blank result in this order: a template row returns its TypeName;
		/// then summary_template_ (initRow sets it to "", so this path is skipped unless it is
		/// changed); then the Target and Name summaries joined together; then the fallbacks below.
		/// The manual hook can adjust the final text.
		/// </summary>
		public override string Summary
		{
			get
			{
				if (isTemplate_) return TypeName;
				string result = string.Empty;
				
				// Generation based SummaryTemplate
				if (!String.IsNullOrWhiteSpace(summary_template_))
				{
					result = CalculatedSummary(summary_template_);
					if (!string.IsNullOrWhiteSpace(result))
				{
					return result;
					}
				}
				
				// Generate on the algorithm
				result = string.Empty
				+ ((FIELD_Target.IsEmpty) ? string.Empty : Target_Summary + " ")
				+ ((FIELD_Name.IsEmpty) ? string.Empty : Name_Summary + " ")
				+ string.Empty;

				// Each non-empty part above adds a trailing space. With Target "X" and Name
				// "Menu1", the result is "X Menu1 ", which is not blank, so the fallback below is
				// skipped.
				if (string.IsNullOrWhiteSpace(result))
				{
					// ... default values
					if (FieldKeys.Count > 0)
					{
						// This fallback uses the raw FieldValue of Name rather than its ViewValue.
						// It falls back to Target_Summary only when the Name field or its value is
						// null.
						BELLERIA.BLL.Document.IField f = FieldByName(F_N_Name);
						if ((f != null) && (f.FieldValue != null))
						{
							result = f.FieldValue.ToString();
						}
						else
						{
							// Caps the Target text at 511 characters: a 600-character summary
							// keeps characters 0 to 510.
							if(Target_Summary != null)
								if (Target_Summary.Length < 512) result = Target_Summary; else result = Target_Summary.Substring(0, 511);
						}
					}
				}
				result = GetSummary_ManualCode(result);
				return result;
			}
		}
		
		
		/// <summary>
		/// Builds a non-template row with the same manager, document, parents and type name.
		/// isCopy_ is set before CopyTo, so any logic that checks it during copying sees the row as
		/// a copy.
		/// </summary>
		public override BELLERIA.BLL.Document.IRow Copy()
		{
			BELLERIA.BLL.Document.IRow result = new PARTCOLLMENU(this.manager_, this.document_, this.parent_, ParentRow, ParentTreeRow, false, TypeName);
			((PARTCOLLMENU)result).isCopy_ = true;
			this.CopyTo(result);

			return result;
		}
		
		/// <summary>
		/// Adds nothing to the base copy; the fields are copied entirely by Row.CopyTo.
		/// </summary>
		public override void CopyTo(BELLERIA.BLL.Document.IRow row)
		{
			base.CopyTo(row);
		}
		
		/// <summary>
		/// Rebinds each typed reference to the instance stored under its name in fieldcollection,
		/// so the properties above work on the same objects the base class holds. A stored field of
		/// a different type makes its cast throw InvalidCastException.
		/// </summary>
		protected override void loadFieldsBack()
		{
			Target_ = (BELLERIA.BLL.Fields.FieldRow)(fieldcollection[F_N_Target]);
			Name_ = (BELLERIA.BLL.Fields.FieldString)(fieldcollection[F_N_Name]);
			Caption_ = (BELLERIA.BLL.Fields.FieldStringLocalized)(fieldcollection[F_N_Caption]);
			ToolTip_ = (BELLERIA.BLL.Fields.FieldStringLocalized)(fieldcollection[F_N_ToolTip]);
			IsMenuItem_ = (BELLERIA.BLL.Fields.FieldEnum)(fieldcollection[F_N_IsMenuItem]);
			IsToolBarButton_ = (BELLERIA.BLL.Fields.FieldEnum)(fieldcollection[F_N_IsToolBarButton]);
			HotKey_ = (BELLERIA.BLL.Fields.FieldString)(fieldcollection[F_N_HotKey]);
			AssemblyName_ = (BELLERIA.BLL.Fields.FieldString)(fieldcollection[F_N_AssemblyName]);
			ClassName_ = (BELLERIA.BLL.Fields.FieldString)(fieldcollection[F_N_ClassName]);
			ClassConfig_ = (BELLERIA.BLL.Fields.FieldMemo)(fieldcollection[F_N_ClassConfig]);
			Code_ = (BELLERIA.BLL.Fields.FieldMemo)(fieldcollection[F_N_Code]);
			base.loadFieldsBack();
		}
		
		/// <summary>
		/// This type has no collections of its own to restore, so it only defers to the base class.
		/// </summary>
		protected override void loadCollectionBack()
		{
			
			base.loadCollectionBack();
		}
		
		/// <summary>
		/// Row support multilanguage data ?
		/// </summary>
		public override bool IsHaveMultilanguageData { get { return true; } }
		
		/// <summary>
		/// Logging the document ?
		/// </summary>
		public override bool IsLoggable { get { return false; } }
		
		/// <summary>
		/// No row-specific collections need copying; the base handles the work.
		/// </summary>
		protected override void setCollectionInCopy(BELLERIA.BLL.Document.Row row_in)
		{

			base.setCollectionInCopy(row_in);
		}
		#endregion Overrides
		
		#region ManualCode
		/// <summary>
		/// Empty hook, called first in every constructor.
		/// </summary>
		protected void BeforeConstructor_ManualCode()
		{
		}
		
		/// <summary>
		/// Empty hook, called last in every constructor, after the fields exist.
		/// </summary>
		protected void AfterConstructor_ManualCode()
		{
		}
		
		/// <summary>
		/// Returns its input unchanged, so Summary's result is final unless this body is changed.
		/// </summary>
		protected string GetSummary_ManualCode(string result)
		{
			return result;
		}
		
		/// <summary>
		/// Empty hook, called at the start of both Save overloads, including for templates.
		/// </summary>
		protected void BeforeSave_ManualCode()
		{
        }
		
		/// <summary>
		/// The parameter receives the recursive flag from Save(bool), or false from Save(). It does
		/// not receive the save result.
		/// </summary>
		protected void AfterSave_ManualCode(bool result)
		{
		}
		#endregion ManualCode
	}
}
