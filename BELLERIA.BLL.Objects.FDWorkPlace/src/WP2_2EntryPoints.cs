/*
 * Defines one tree-structured row type of an "FDWorkPlace" document. It holds a fixed set of typed
 * field objects, each exposed as the field itself, a display summary string and a typed value.
 * Every constructor sets the type names and then calls initRow. initRow builds and registers the
 * fields under the F_N_ constants and, for non-template rows with a parent, creates three child
 * collections, one of which nests rows of this same type. loadFieldsBack and loadCollectionBack
 * re-read the private references from the base row's dictionaries by the same keys. Save, Summary
 * and PieceByKey each branch on isTemplate_, so template rows skip persistence and child
 * collections.
 */
using System;
using System.Data;
using System.Linq.Expressions;

using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields;

using BELLERIA.Common;

namespace BELLERIA.BLL.Objects.FDWorkPlace
{	
	/// <summary>
	/// The class derives from Row and implements IRow and IRowEvents. The private fields below hold
	/// references to the field objects the base row stores, so the typed properties and the base
	/// collections always point at the same objects once initRow or loadFieldsBack has run.
	/// </summary>
	public class WP2_2EntryPoints: Row, IRow, IRowEvents
	{			
		#region Const field names

		/// <summary>
		/// Set in initRow from Document.GetRowTemplate, but only when document_ is non-null and the
		/// row is not a template; otherwise it stays null.
		/// </summary>
		protected IRow rowtemplate = null;		
		/// <summary>
		/// These names are the dictionary keys used by fieldAdd in initRow and by loadFieldsBack,
		/// so renaming one constant changes both sides together, while a literal typed elsewhere
		/// would not.
		/// </summary>
		public const string F_N_sequence = "sequence";
		public const string F_N_Name = "Name";
		public const string F_N_Caption = "Caption";
		public const string F_N_MenuOriginType = "MenuOriginType";
		public const string F_N_Journal = "Journal";
		public const string F_N_DocumentRef = "DocumentRef";
		public const string F_N_TheComment = "TheComment";
		public const string F_N_ObjectType = "ObjectType";
		public const string F_N_Mode = "Mode";
		public const string F_N_Code = "Code";
		public const string F_N_ActionType = "ActionType";
		public const string F_N_AllowAdd = "AllowAdd";
		public const string F_N_AllowOpen = "AllowOpen";
		public const string F_N_AllowEdit = "AllowEdit";
		public const string F_N_AllowDelete = "AllowDelete";
		public const string F_N_AllowAction = "AllowAction";
		public const string F_N_AllowFilter = "AllowFilter";
		public const string F_N_AllowReport = "AllowReport";
		public const string F_N_AllowSearch = "AllowSearch";
		public const string F_N_AllowSettings = "AllowSettings";
		public const string F_N_WPRef = "WPRef";
		/// <summary>
		/// Has the same text as the literal "WP2_2EntryPoints" that initRow and PieceByKey use for
		/// the nested collection, and loadCollectionBack looks that collection up through this
		/// constant, so the two must stay equal.
		/// </summary>
		public const string WP2_2EntryPointsKey = "WP2_2EntryPoints";
		public const string WP2_2EntryPointsCaption = "WP2_2EntryPoints";
		/// <summary>
		/// Keys under which initRow registers the two child collections and under which PieceByKey
		/// and loadCollectionBack find them again.
		/// </summary>
		public const string WP2_FILTERGROUPKey = "WP2_FILTERGROUP";
		public const string WP2_EXTENDERSKey = "WP2_EXTENDERS";
		#endregion

		#region Fields
		/// <summary>
		/// Each stored column follows the same three-member pattern: FIELD_x returns the field
		/// object, x_Summary gives its display text and x reads or writes its typed Value.
		/// </summary>
		public FieldInt FIELD_sequence
		{
			get{ return sequence_; }
		}
		public string sequence_Summary
		{
			// Returns String.Empty when ViewValue is null and otherwise ViewValue.ToString(), so
			// callers never get null from a _Summary property.
			get {return FIELD_sequence.ViewValue == null ? String.Empty : FIELD_sequence.ViewValue.ToString();}
		}
		public Int32 sequence
		{
			get { return sequence_.Value; }
			set { sequence_.Value = value; }
		}
		public FieldString FIELD_Name
		{
			get{ return Name_; }
		}
		public string Name_Summary
		{
			get {return FIELD_Name.ViewValue == null ? String.Empty : FIELD_Name.ViewValue.ToString();}
		}
		public String Name
		{
			get { return Name_.Value; }

			set
			{ 
				// Null, empty or whitespace-only input is stored unchanged and is not trimmed. Any
				// other value is cut to 255 characters, the MaxLength that initRow gives this
				// field, so a 300-character name keeps its first 255 characters.
				if(string.IsNullOrWhiteSpace(value)) 
				{
					Name_.Value = value; 
				}
				else 
				{
					Name_.Value = value.Length > 255 ? value.Substring(0, 255) : value;
				}
			}
		}
		public FieldStringLocalized FIELD_Caption
		{
			get{ return Caption_; }
		}
		public string Caption_Summary
		{
			get {return FIELD_Caption.ViewValue == null ? String.Empty : FIELD_Caption.ViewValue.ToString();}
		}
		public String Caption
		{
			get { return Caption_.Value; }

			set
			{ 
				// Uses the same rule as Name: blank input passes through as is, and longer text is
				// cut to the 255-character MaxLength set in initRow.
				if(string.IsNullOrWhiteSpace(value)) 
				{
					Caption_.Value = value; 
				}
				else 
				{
					Caption_.Value = value.Length > 255 ? value.Substring(0, 255) : value;
				}
			}
		}
		public FieldEnum FIELD_MenuOriginType
		{
			get{ return MenuOriginType_; }
		}
		public string MenuOriginType_Summary
		{
			get {return FIELD_MenuOriginType.ViewValue == null ? String.Empty : FIELD_MenuOriginType.ViewValue.ToString();}
		}
		public enumFD_AWP_MENU_TYPE MenuOriginType
		{
			// The FieldEnum holds an Int32 and the property casts it to and from
			// enumFD_AWP_MENU_TYPE. Any integer stored in the field comes back cast to the enum,
			// whether or not it names a defined member.
			get { return (enumFD_AWP_MENU_TYPE) MenuOriginType_.Value; }
			set { MenuOriginType_.Value = (Int32) value; }
		}
		/// <summary>
		/// A GalbeTec field whose Value is an IDocument; initRow builds it with the type name
		/// "FDJournal".
		/// </summary>
		public GalbeTec FIELD_Journal
		{
			get{ return Journal_; }
		}
		public string Journal_Summary
		{
			get {return FIELD_Journal.ViewValue == null ? String.Empty : FIELD_Journal.ViewValue.ToString();}
		}
		public IDocument Journal
		{
			get { return Journal_.Value; }
			set { Journal_.Value = value; }
		}
		/// <summary>
		/// Built in initRow with an empty type name and Document_AllowChangeTypename set, unlike
		/// the other document references, which get a fixed type name.
		/// </summary>
		public GalbeTec FIELD_DocumentRef
		{
			get{ return DocumentRef_; }
		}
		public string DocumentRef_Summary
		{
			get {return FIELD_DocumentRef.ViewValue == null ? String.Empty : FIELD_DocumentRef.ViewValue.ToString();}
		}
		public IDocument DocumentRef
		{
			get { return DocumentRef_.Value; }
			set { DocumentRef_.Value = value; }
		}
		public FieldMemoLocalized FIELD_TheComment
		{
			get{ return TheComment_; }
		}
		public string TheComment_Summary
		{
			get {return FIELD_TheComment.ViewValue == null ? String.Empty : FIELD_TheComment.ViewValue.ToString();}
		}
		public String TheComment
		{
			get { return TheComment_.Value; }

			set
			{ 
				// Unlike Name, Caption and Mode, no length cut is applied here, and initRow sets
				// no MaxLength for this memo field.
				TheComment_.Value = value;
			}
		}
		/// <summary>
		/// Built in initRow with the type name "OBJECTTYPE".
		/// </summary>
		public GalbeTec FIELD_ObjectType
		{
			get{ return ObjectType_; }
		}
		public string ObjectType_Summary
		{
			get {return FIELD_ObjectType.ViewValue == null ? String.Empty : FIELD_ObjectType.ViewValue.ToString();}
		}
		public IDocument ObjectType
		{
			get { return ObjectType_.Value; }
			set { ObjectType_.Value = value; }
		}
		public FieldString FIELD_Mode
		{
			get{ return Mode_; }
		}
		public string Mode_Summary
		{
			get {return FIELD_Mode.ViewValue == null ? String.Empty : FIELD_Mode.ViewValue.ToString();}
		}
		public String Mode
		{
			get { return Mode_.Value; }

			set
			{ 
				// Blank input is stored unchanged, and other text is cut to 4 characters to match
				// MaxLength 4 from initRow, so "ABCDEF" is stored as "ABCD".
				if(string.IsNullOrWhiteSpace(value)) 
				{
					Mode_.Value = value; 
				}
				else 
				{
					Mode_.Value = value.Length > 4 ? value.Substring(0, 4) : value;
				}
			}
		}
		/// <summary>
		/// A FieldRow rather than a document reference; its Value is an IRow, and initRow gives it
		/// the Manager and the names "FDCodeSampleCode" and "FDCodeSample".
		/// </summary>
		public FieldRow FIELD_Code
		{
			get{ return Code_; }
		}
		public string Code_Summary
		{
			get {return FIELD_Code.ViewValue == null ? String.Empty : FIELD_Code.ViewValue.ToString();}
		}
		public IRow Code
		{
			get { return Code_.Value; }
			set { Code_.Value = value; }
		}
		public FieldEnum FIELD_ActionType
		{
			get{ return ActionType_; }
		}
		public string ActionType_Summary
		{
			get {return FIELD_ActionType.ViewValue == null ? String.Empty : FIELD_ActionType.ViewValue.ToString();}
		}
		/// <summary>
		/// Stored as Int32 and cast to enumMenuActionType. It is the only enum field that initRow
		/// assigns a value (0) right after creating it.
		/// </summary>
		public enumMenuActionType ActionType
		{
			get { return (enumMenuActionType) ActionType_.Value; }
			set { ActionType_.Value = (Int32) value; }
		}
		public FieldEnum FIELD_AllowAdd
		{
			get{ return AllowAdd_; }
		}
		public string AllowAdd_Summary
		{
			get {return FIELD_AllowAdd.ViewValue == null ? String.Empty : FIELD_AllowAdd.ViewValue.ToString();}
		}
		/// <summary>
		/// This and the other Allow flags are FieldEnum values cast to enumBoolean, not bool, so
		/// callers compare against enum members.
		/// </summary>
		public enumBoolean AllowAdd
		{
			get { return (enumBoolean) AllowAdd_.Value; }
			set { AllowAdd_.Value = (Int32) value; }
		}
		public FieldEnum FIELD_AllowOpen
		{
			get{ return AllowOpen_; }
		}
		public string AllowOpen_Summary
		{
			get {return FIELD_AllowOpen.ViewValue == null ? String.Empty : FIELD_AllowOpen.ViewValue.ToString();}
		}
		public enumBoolean AllowOpen
		{
			get { return (enumBoolean) AllowOpen_.Value; }
			set { AllowOpen_.Value = (Int32) value; }
		}
		public FieldEnum FIELD_AllowEdit
		{
			get{ return AllowEdit_; }
		}
		public string AllowEdit_Summary
		{
			get {return FIELD_AllowEdit.ViewValue == null ? String.Empty : FIELD_AllowEdit.ViewValue.ToString();}
		}
		public enumBoolean AllowEdit
		{
			get { return (enumBoolean) AllowEdit_.Value; }
			set { AllowEdit_.Value = (Int32) value; }
		}
		public FieldEnum FIELD_AllowDelete
		{
			get{ return AllowDelete_; }
		}
		public string AllowDelete_Summary
		{
			get {return FIELD_AllowDelete.ViewValue == null ? String.Empty : FIELD_AllowDelete.ViewValue.ToString();}
		}
		public enumBoolean AllowDelete
		{
			get { return (enumBoolean) AllowDelete_.Value; }
			set { AllowDelete_.Value = (Int32) value; }
		}
		public FieldEnum FIELD_AllowAction
		{
			get{ return AllowAction_; }
		}
		public string AllowAction_Summary
		{
			get {return FIELD_AllowAction.ViewValue == null ? String.Empty : FIELD_AllowAction.ViewValue.ToString();}
		}
		public enumBoolean AllowAction
		{
			get { return (enumBoolean) AllowAction_.Value; }
			set { AllowAction_.Value = (Int32) value; }
		}
		public FieldEnum FIELD_AllowFilter
		{
			get{ return AllowFilter_; }
		}
		public string AllowFilter_Summary
		{
			get {return FIELD_AllowFilter.ViewValue == null ? String.Empty : FIELD_AllowFilter.ViewValue.ToString();}
		}
		public enumBoolean AllowFilter
		{
			get { return (enumBoolean) AllowFilter_.Value; }
			set { AllowFilter_.Value = (Int32) value; }
		}
		public FieldEnum FIELD_AllowReport
		{
			get{ return AllowReport_; }
		}
		public string AllowReport_Summary
		{
			get {return FIELD_AllowReport.ViewValue == null ? String.Empty : FIELD_AllowReport.ViewValue.ToString();}
		}
		public enumBoolean AllowReport
		{
			get { return (enumBoolean) AllowReport_.Value; }
			set { AllowReport_.Value = (Int32) value; }
		}
		public FieldEnum FIELD_AllowSearch
		{
			get{ return AllowSearch_; }
		}
		public string AllowSearch_Summary
		{
			get {return FIELD_AllowSearch.ViewValue == null ? String.Empty : FIELD_AllowSearch.ViewValue.ToString();}
		}
		public enumBoolean AllowSearch
		{
			get { return (enumBoolean) AllowSearch_.Value; }
			set { AllowSearch_.Value = (Int32) value; }
		}
		public FieldEnum FIELD_AllowSettings
		{
			get{ return AllowSettings_; }
		}
		public string AllowSettings_Summary
		{
			get {return FIELD_AllowSettings.ViewValue == null ? String.Empty : FIELD_AllowSettings.ViewValue.ToString();}
		}
		public enumBoolean AllowSettings
		{
			get { return (enumBoolean) AllowSettings_.Value; }
			set { AllowSettings_.Value = (Int32) value; }
		}
		/// <summary>
		/// Built in initRow with the type name "FDWorkPlace".
		/// </summary>
		public GalbeTec FIELD_WPRef
		{
			get{ return WPRef_; }
		}
		public string WPRef_Summary
		{
			get {return FIELD_WPRef.ViewValue == null ? String.Empty : FIELD_WPRef.ViewValue.ToString();}
		}
		public IDocument WPRef
		{
			get { return WPRef_.Value; }
			set { WPRef_.Value = value; }
		}



		#endregion

		#region Collections
	

		/// <summary>
		/// Nested collection of rows of this same class. It stays null for template rows and for
		/// rows built with a null parent, because initRow creates it only in that branch.
		/// </summary>
		public WP2_2EntryPointsCollection WP2_2EntryPointsCollection
		{
			get{ return WP2_2EntryPointsCollection_; }
		}

		/// <summary>
		/// Backing references filled by initRow and refilled by loadFieldsBack. Each holds the same
		/// object that fieldAdd put in the base field collection.
		/// </summary>
		private FieldInt sequence_ = null;
		private FieldString Name_ = null;
		private FieldStringLocalized Caption_ = null;
		private FieldEnum MenuOriginType_ = null;
		private GalbeTec Journal_ = null;
		private GalbeTec DocumentRef_ = null;
		private FieldMemoLocalized TheComment_ = null;
		private GalbeTec ObjectType_ = null;
		private FieldString Mode_ = null;
		private FieldRow Code_ = null;
		private FieldEnum ActionType_ = null;
		private FieldEnum AllowAdd_ = null;
		private FieldEnum AllowOpen_ = null;
		private FieldEnum AllowEdit_ = null;
		private FieldEnum AllowDelete_ = null;
		private FieldEnum AllowAction_ = null;
		private FieldEnum AllowFilter_ = null;
		private FieldEnum AllowReport_ = null;
		private FieldEnum AllowSearch_ = null;
		private FieldEnum AllowSettings_ = null;
		private GalbeTec WPRef_ = null;
		private WP2_2EntryPointsCollection WP2_2EntryPointsCollection_ = null;
        /// <summary>
        /// Display caption decoded from a Base64 literal by SystemUtils.StringFromBase64String when
        /// the instance is created.
        /// </summary>
        public string WP2_FILTERGROUPCaption = SystemUtils.StringFromBase64String(@"0JPRgNGD0L/Qv9CwINGE0LjQu9GM0YLRgNCw");
        /// <summary>
        /// Has no access modifier and is therefore private. It is created only by initRow and is
        /// exposed through the read-only property WP2_FILTERGROUPCollection.
        /// </summary>
        WP2_FILTERGROUPCollection WP2_FILTERGROUPCollection_ = null;
        public string WP2_EXTENDERSCaption = SystemUtils.StringFromBase64String(@"0KDQsNGB0YjQuNGA0LXQvdC40Y8g0LbRg9GA0L3QsNC70LA=");
        WP2_EXTENDERSCollection WP2_EXTENDERSCollection_ = null;
		#endregion
		
		#region Constructors 
	
		/// <summary>
		/// Creates a new row with a known ID. isNew is set before initRow, and the ID is written
		/// afterwards, with onload raised around the write as initRow does around field creation.
		/// </summary>
		public WP2_2EntryPoints (IRowCollection parent, IRow parentRow, IRow parentTreeRow, Guid IDnew): base(parent, parentRow, parentTreeRow)
		{
			
			
			// The manual-code hooks wrap every constructor body. Before runs ahead of the type
			// names and initRow, and After runs once all fields and collections exist.
			BeforeConstructor_ManualCode();
			
			// typeName_ and documentTypeName_ are set before initRow in every constructor.
			typeName_ = "WP2_2EntryPoints";
			documentTypeName_ = "FDWorkPlace";
			
			isNew = true;
			initRow (parent, parentRow);

			onload = true;
			FieldByName("ID").FieldValue = IDnew;
			onload = false;
			
			
			
			AfterConstructor_ManualCode();
			
			
		}
		public WP2_FILTERGROUPCollection WP2_FILTERGROUPCollection
		{
			get{ return WP2_FILTERGROUPCollection_; }
		}
		public WP2_EXTENDERSCollection WP2_EXTENDERSCollection
		{
			get{ return WP2_EXTENDERSCollection_; }
		}

		/// <summary>
		/// Same as the constructor above, but without a tree parent, so the base receives only
		/// parent and parentRow.
		/// </summary>
		public WP2_2EntryPoints (IRowCollection parent, IRow parentRow, Guid IDnew): base(parent, parentRow)
		{
			
			BeforeConstructor_ManualCode();
			
				typeName_ = "WP2_2EntryPoints";
				documentTypeName_ = "FDWorkPlace";
			
				isNew = true; 
				initRow (parent, parentRow);

		
				onload = true;
				FieldByName("ID").FieldValue = IDnew;
				onload = false;
		
			
			AfterConstructor_ManualCode();
			
		}
	
		/// <summary>
		/// Builds a row that is not marked new and gets no ID here, unlike the two IDnew
		/// constructors.
		/// </summary>
		public WP2_2EntryPoints(IRowCollection parent, IRow parentRow) : base(parent, parentRow)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "WP2_2EntryPoints";
			documentTypeName_ = "FDWorkPlace";
			initRow(parent, parentRow);
			
			AfterConstructor_ManualCode();
			
		}

		/// <summary>
		/// Same as the previous constructor, with a tree parent passed on to the base.
		/// </summary>
		public WP2_2EntryPoints(IRowCollection parent, IRow parentRow, IRow parentTreeRow) : base(parent, parentRow, parentTreeRow)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "WP2_2EntryPoints";
			documentTypeName_ = "FDWorkPlace";
			initRow(parent, parentRow);
			
			AfterConstructor_ManualCode();
			
		}
	
		
		//Для строки из шаблона
		public WP2_2EntryPoints(IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template) : base(document, parent, parentRow, parentTreeRow, template)
		{
			// The template flag goes to the base constructor. With isTemplate_ true, initRow skips
			// the row-template lookup and the child collections, Save skips base.Save, PieceByKey
			// returns null and Summary returns TypeName.
			BeforeConstructor_ManualCode();
			typeName_ = "WP2_2EntryPoints";
			documentTypeName_ = "FDWorkPlace";
			initRow(parent, parentRow);
			
			AfterConstructor_ManualCode();
			
		}
		public WP2_2EntryPoints(IDocument document, IRowCollection parent, IRow parentRow, bool template) : base(document, parent, parentRow, template)
		{
			// Template-capable variant without a tree parent; otherwise it runs the same sequence.
			BeforeConstructor_ManualCode();
			typeName_ = "WP2_2EntryPoints";
			documentTypeName_ = "FDWorkPlace";
			initRow(parent, parentRow);
			
			AfterConstructor_ManualCode();
			
		}	
		/// <summary>
		/// Copy uses this constructor. The typeName argument is passed to the base, but typeName_
		/// is then overwritten with "WP2_2EntryPoints".
		/// </summary>
		public WP2_2EntryPoints(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template, string typeName) : base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
		{
			BeforeConstructor_ManualCode();

			typeName_ = "WP2_2EntryPoints";
			documentTypeName_ = "FDWorkPlace";
			initRow(parent, parentRow);
			
			AfterConstructor_ManualCode();
			
		}
		/// <summary>
		/// Same as above without a tree parent.
		/// </summary>
		public WP2_2EntryPoints(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, bool template, string typeName) : base(manager, document, parent, parentRow, template, typeName)
		{
			BeforeConstructor_ManualCode();

			typeName_ = "WP2_2EntryPoints";
			documentTypeName_ = "FDWorkPlace";
			initRow(parent, parentRow);
			
			AfterConstructor_ManualCode();
			
		}
	
		//Инициализация строки
		private void initRow (IRowCollection parent, IRow parentRow)
		{
			// Runs from every constructor. It marks the row as tree data, sets its caption,
			// creates each field in a fixed order and then wires up collections, the tree parent
			// ID and the document subscription.
			rowDataType_ = RowDataType.Tree;			
			current_caption_ = SystemUtils.StringFromBase64String(@"0JzQtdC90Y4="); 
			// Runs only for non-template rows that have a document; in every other case
			// rowtemplate stays null.
			if (document_ != null && !isTemplate_) rowtemplate = Document.GetRowTemplate("WP2_2EntryPoints");
			// Stays raised until the end of initRow, so all field creation, the default ActionType
			// assignment and the collection setup happen with onload true.
			onload = true;

			// Because this stays empty as set here, Summary skips CalculatedSummary and builds its
			// text from the fields.
			summary_template_ = "";
	
		
			// Each field follows one pattern: a one-off constructor argument array, then CodeName,
			// AllowDBNull, Caption and ParentRow, then fieldAdd under its F_N_ constant.
			// loadFieldsBack depends on those keys.
			object[] fieldsealedsequence = new object[] {0};
			sequence_ = new FieldInt("sequence", fieldsealedsequence); 
			sequence_.CodeName = "Int";
			sequence_.AllowDBNull = false;
			sequence_.Caption = SystemUtils.StringFromBase64String(@"4oSW");
			sequence_.ParentRow = this;
			fieldAdd(F_N_sequence, sequence_);
		
			object[] fieldsealedName = new object[] {String.Empty};
			Name_ = new FieldString("Name", fieldsealedName); 
			// Matches the 255-character cut in the Name setter; changing one without the other
			// lets the two limits disagree.
			Name_.MaxLength = 255;
			Name_.CodeName = "String";
			Name_.AllowDBNull = false;
			Name_.Caption = SystemUtils.StringFromBase64String(@"0J3QsNC30LLQsNC90LjQtQ==");
			Name_.ParentRow = this;
			fieldAdd(F_N_Name, Name_);
		
			object[] fieldsealedCaption = new object[] {String.Empty};
			Caption_ = new FieldStringLocalized("Caption", fieldsealedCaption); 
			Caption_.MaxLength = 255;
			Caption_.CodeName = "MultiLanguageString";
			Caption_.AllowDBNull = false;
			Caption_.Caption = SystemUtils.StringFromBase64String(@"0JfQsNCz0L7Qu9C+0LLQvtC6");
			Caption_.ParentRow = this;
			fieldAdd(F_N_Caption, Caption_);
		
			object[] fieldsealedMenuOriginType = new object[] {-1};
			MenuOriginType_ = new FieldEnum("MenuOriginType", fieldsealedMenuOriginType);
			// The enumerator table is loaded only when Manager is non-null, so a row built without
			// a manager has enum fields with no DataTable. This field passes true as the second
			// argument, while the other enum fields pass false.
			if (Manager != null)  MenuOriginType_.DataTable = ((IRow)this).Manager.EnumeratorToDataTable("FD_AWP_MENU_TYPE", true); 
			MenuOriginType_.CodeName = "FD_AWP_MENU_TYPE";
			MenuOriginType_.AllowDBNull = true;
			MenuOriginType_.Caption = SystemUtils.StringFromBase64String(@"0J/RgNC+0LjRgdGF0L7QttC00LXQvdC40LU=");
			MenuOriginType_.ParentRow = this;
			fieldAdd(F_N_MenuOriginType, MenuOriginType_);
		
			// The argument array holds a type name, this row and Guid.Empty; the other document
			// references follow the same layout.
			object[] fieldsealedJournal = new object[] {"FDJournal", this, Guid.Empty};
			Journal_ = new GalbeTec("Journal", fieldsealedJournal); 
			Journal_.CodeName = "DocumentReference";
			Journal_.AllowDBNull = true;
			Journal_.Caption = SystemUtils.StringFromBase64String(@"0JbRg9GA0L3QsNC7");
			Journal_.ParentRow = this;
			fieldAdd(F_N_Journal, Journal_);
		
			object[] fieldsealedDocumentRef = new object[] {"", this, Guid.Empty};
			DocumentRef_ = new GalbeTec("DocumentRef", fieldsealedDocumentRef);
			// Paired with the empty type name in the argument array, this lets the reference's
			// document type be changed, unlike Journal, ObjectType and WPRef.
			DocumentRef_.Document_AllowChangeTypename = true; 
			DocumentRef_.CodeName = "DocumentReference";
			DocumentRef_.AllowDBNull = true;
			DocumentRef_.Caption = SystemUtils.StringFromBase64String(@"0JTQvtC60YPQvNC10L3Rgg==");
			DocumentRef_.ParentRow = this;
			fieldAdd(F_N_DocumentRef, DocumentRef_);
		
			object[] fieldsealedTheComment = new object[] {String.Empty};
			TheComment_ = new FieldMemoLocalized("TheComment", fieldsealedTheComment); 
			TheComment_.CodeName = "MultiLanguageMemo";
			TheComment_.AllowDBNull = true;
			TheComment_.Caption = SystemUtils.StringFromBase64String(@"0J/RgNC40LzQtdGH0LDQvdC40LU=");
			TheComment_.ParentRow = this;
			fieldAdd(F_N_TheComment, TheComment_);
		
			object[] fieldsealedObjectType = new object[] {"OBJECTTYPE", this, Guid.Empty};
			ObjectType_ = new GalbeTec("ObjectType", fieldsealedObjectType); 
			ObjectType_.CodeName = "DocumentReference";
			ObjectType_.AllowDBNull = true;
			ObjectType_.Caption = SystemUtils.StringFromBase64String(@"0KLQuNC/INC00L7QutGD0LzQtdC90YLQsA==");
			ObjectType_.ParentRow = this;
			fieldAdd(F_N_ObjectType, ObjectType_);
		
			object[] fieldsealedMode = new object[] {String.Empty};
			Mode_ = new FieldString("Mode", fieldsealedMode); 
			Mode_.MaxLength = 4;
			Mode_.CodeName = "String";
			Mode_.AllowDBNull = true;
			Mode_.Caption = SystemUtils.StringFromBase64String(@"0J/RgNC40L3Rg9C00LjRgtC10LvRjNC90YvQuSDRgNC10LbQuNC8");
			Mode_.ParentRow = this;
			fieldAdd(F_N_Mode, Mode_);
		
			// Unlike the enum DataTable lines, the Manager here is not null-checked, so whatever
			// Manager is in effect during construction, null included, goes into the argument
			// array.
			object[] fieldsealedCode = new object[] {Guid.Empty, ((IRow)this).Manager, "FDCodeSampleCode", "FDCodeSample", this};
			Code_ = new FieldRow("Code", fieldsealedCode); 
			Code_.CodeName = "RowReference";
			Code_.AllowDBNull = true;
			Code_.Caption = SystemUtils.StringFromBase64String(@"0JrQvtC0");
			Code_.ParentRow = this;
			fieldAdd(F_N_Code, Code_);
		
			object[] fieldsealedActionType = new object[] {-1};
			ActionType_ = new FieldEnum("ActionType", fieldsealedActionType);
			if (Manager != null)  ActionType_.DataTable = ((IRow)this).Manager.EnumeratorToDataTable("MenuActionType", false); 
			ActionType_.CodeName = "MenuActionType";
			ActionType_.AllowDBNull = false;
			ActionType_.Caption = SystemUtils.StringFromBase64String(@"0JLQsNGA0LjQsNC90YIg0LTQtdC50YHRgtCy0LjRjw==");
			ActionType_.ParentRow = this;
			fieldAdd(F_N_ActionType, ActionType_);
	
			// Called after fieldAdd, so the field is already registered and onload is still true
			// when the value 0 is written.
			ActionType_.AssignValue(0);
		
			// The eight Allow flags share the "Boolean" enumerator, AllowDBNull false and no
			// assigned initial value.
			object[] fieldsealedAllowAdd = new object[] {-1};
			AllowAdd_ = new FieldEnum("AllowAdd", fieldsealedAllowAdd);
			if (Manager != null)  AllowAdd_.DataTable = ((IRow)this).Manager.EnumeratorToDataTable("Boolean", false); 
			AllowAdd_.CodeName = "Boolean";
			AllowAdd_.AllowDBNull = false;
			AllowAdd_.Caption = SystemUtils.StringFromBase64String(@"0KDQsNC30YDQtdGI0LXQvdC+INC00L7QsdCw0LLQu9C10L3QuNC1");
			AllowAdd_.ParentRow = this;
			fieldAdd(F_N_AllowAdd, AllowAdd_);
		
			object[] fieldsealedAllowOpen = new object[] {-1};
			AllowOpen_ = new FieldEnum("AllowOpen", fieldsealedAllowOpen);
			if (Manager != null)  AllowOpen_.DataTable = ((IRow)this).Manager.EnumeratorToDataTable("Boolean", false); 
			AllowOpen_.CodeName = "Boolean";
			AllowOpen_.AllowDBNull = false;
			AllowOpen_.Caption = SystemUtils.StringFromBase64String(@"0KDQsNC30YDQtdGI0LXQvdC+INGH0YLQtdC90LjQtQ==");
			AllowOpen_.ParentRow = this;
			fieldAdd(F_N_AllowOpen, AllowOpen_);
		
			object[] fieldsealedAllowEdit = new object[] {-1};
			AllowEdit_ = new FieldEnum("AllowEdit", fieldsealedAllowEdit);
			if (Manager != null)  AllowEdit_.DataTable = ((IRow)this).Manager.EnumeratorToDataTable("Boolean", false); 
			AllowEdit_.CodeName = "Boolean";
			AllowEdit_.AllowDBNull = false;
			AllowEdit_.Caption = SystemUtils.StringFromBase64String(@"0KDQsNC30YDQtdGI0LXQvdC+INGA0LXQtNCw0LrRgtC40YDQvtCy0LDQvdC40LU=");
			AllowEdit_.ParentRow = this;
			fieldAdd(F_N_AllowEdit, AllowEdit_);
		
			object[] fieldsealedAllowDelete = new object[] {-1};
			AllowDelete_ = new FieldEnum("AllowDelete", fieldsealedAllowDelete);
			if (Manager != null)  AllowDelete_.DataTable = ((IRow)this).Manager.EnumeratorToDataTable("Boolean", false); 
			AllowDelete_.CodeName = "Boolean";
			AllowDelete_.AllowDBNull = false;
			AllowDelete_.Caption = SystemUtils.StringFromBase64String(@"0KDQsNC30YDQtdGI0LXQvdC+INGD0LTQsNC70LXQvdC40LU=");
			AllowDelete_.ParentRow = this;
			fieldAdd(F_N_AllowDelete, AllowDelete_);
		
			object[] fieldsealedAllowAction = new object[] {-1};
			AllowAction_ = new FieldEnum("AllowAction", fieldsealedAllowAction);
			if (Manager != null)  AllowAction_.DataTable = ((IRow)this).Manager.EnumeratorToDataTable("Boolean", false); 
			AllowAction_.CodeName = "Boolean";
			AllowAction_.AllowDBNull = false;
			AllowAction_.Caption = SystemUtils.StringFromBase64String(@"0KDQsNC30YDQtdGI0LXQvSDQt9Cw0L/Rg9GB0Log0LTQtdC50YHRgtCy0LjRjw==");
			AllowAction_.ParentRow = this;
			fieldAdd(F_N_AllowAction, AllowAction_);
		
			object[] fieldsealedAllowFilter = new object[] {-1};
			AllowFilter_ = new FieldEnum("AllowFilter", fieldsealedAllowFilter);
			if (Manager != null)  AllowFilter_.DataTable = ((IRow)this).Manager.EnumeratorToDataTable("Boolean", false); 
			AllowFilter_.CodeName = "Boolean";
			AllowFilter_.AllowDBNull = false;
			AllowFilter_.Caption = SystemUtils.StringFromBase64String(@"0KDQsNC30YDQtdGI0LXQvSDRhNC40LvRjNGC0YA=");
			AllowFilter_.ParentRow = this;
			fieldAdd(F_N_AllowFilter, AllowFilter_);
		
			object[] fieldsealedAllowReport = new object[] {-1};
			AllowReport_ = new FieldEnum("AllowReport", fieldsealedAllowReport);
			if (Manager != null)  AllowReport_.DataTable = ((IRow)this).Manager.EnumeratorToDataTable("Boolean", false); 
			AllowReport_.CodeName = "Boolean";
			AllowReport_.AllowDBNull = false;
			AllowReport_.Caption = SystemUtils.StringFromBase64String(@"0KDQsNC30YDQtdGI0LXQvSDQvtGC0YfRkdGC");
			AllowReport_.ParentRow = this;
			fieldAdd(F_N_AllowReport, AllowReport_);
		
			object[] fieldsealedAllowSearch = new object[] {-1};
			AllowSearch_ = new FieldEnum("AllowSearch", fieldsealedAllowSearch);
			if (Manager != null)  AllowSearch_.DataTable = ((IRow)this).Manager.EnumeratorToDataTable("Boolean", false); 
			AllowSearch_.CodeName = "Boolean";
			AllowSearch_.AllowDBNull = false;
			AllowSearch_.Caption = SystemUtils.StringFromBase64String(@"0KDQsNC30YDQtdGI0LXQvSDQv9C+0LjRgdC6");
			AllowSearch_.ParentRow = this;
			fieldAdd(F_N_AllowSearch, AllowSearch_);
		
			object[] fieldsealedAllowSettings = new object[] {-1};
			AllowSettings_ = new FieldEnum("AllowSettings", fieldsealedAllowSettings);
			if (Manager != null)  AllowSettings_.DataTable = ((IRow)this).Manager.EnumeratorToDataTable("Boolean", false); 
			AllowSettings_.CodeName = "Boolean";
			AllowSettings_.AllowDBNull = false;
			AllowSettings_.Caption = SystemUtils.StringFromBase64String(@"0KDQsNC30YDQtdGI0LXQvdGLINC90LDRgdGC0YDQvtC50LrQuA==");
			AllowSettings_.ParentRow = this;
			fieldAdd(F_N_AllowSettings, AllowSettings_);
		
			object[] fieldsealedWPRef = new object[] {"FDWorkPlace", this, Guid.Empty};
			WPRef_ = new GalbeTec("WPRef", fieldsealedWPRef); 
			WPRef_.CodeName = "DocumentReference";
			WPRef_.AllowDBNull = true;
			WPRef_.Caption = SystemUtils.StringFromBase64String(@"0JDQoNCc");
			WPRef_.ParentRow = this;
			fieldAdd(F_N_WPRef, WPRef_);
				

			//Коллекции
			if (parent != null && !isTemplate_)
			{		
				// Collections are created only when parent is non-null and the row is not a
				// template. parent.Document is cast to the concrete Document class, so any other
				// IDocument implementation makes the cast throw InvalidCastException.
				WP2_FILTERGROUPCollection_ = new WP2_FILTERGROUPCollection(WP2_FILTERGROUPKey, (Document)parent.Document, this);
				PieceCollectionAdd(WP2_FILTERGROUPKey, WP2_FILTERGROUPCollection_);
				WP2_EXTENDERSCollection_ = new WP2_EXTENDERSCollection(WP2_EXTENDERSKey, (Document)parent.Document, this);
				PieceCollectionAdd(WP2_EXTENDERSKey, WP2_EXTENDERSCollection_);
				// Unlike the two collections above, this one receives both this row's ParentRow
				// and this row.
				WP2_2EntryPointsCollection_ = new WP2_2EntryPointsCollection("WP2_2EntryPoints", (Document)parent.Document, ParentRow, this);
				PieceCollectionAdd("WP2_2EntryPoints", WP2_2EntryPointsCollection_);
			}
			if (FieldByName("ParentTreeRowID") != null)
			{
				// Root rows with no tree parent get Guid.Empty; the write happens only if the base
				// row exposes a ParentTreeRowID field.
				FieldByName("ParentTreeRowID").FieldValue = ParentTreeRow == null ? Guid.Empty : ParentTreeRow.ID;
			}
			
			// Registers the fully built row with its document only when the document implements
			// IObjectSubscriber; otherwise nothing is registered.
			if(Document is IObjectSubscriber)
			{
				((IObjectSubscriber)Document).SubScribe_Row(this);
			}
			
			onload = false;
		}

        /// <summary>
        /// Both hooks run even for template rows. A template skips base.Save and reports success,
        /// because result starts as true.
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
		/// The after-save hook is called with false, and its parameter named result receives the
		/// recursive flag, not the outcome of the save.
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
		#endregion
		
		/// <summary>
		/// Matching is an exact, case-sensitive string switch. Template rows, blank keys and
		/// unknown keys return null, and so does a known key whose collection initRow never
		/// created.
		/// </summary>
		public override IRowCollection PieceByKey(string Key)
		{
			if(isTemplate_) return null;		
			if (string.IsNullOrWhiteSpace(Key)) return null;

			switch (Key)
			{              
				case WP2_FILTERGROUPKey: return WP2_FILTERGROUPCollection_;
				case WP2_EXTENDERSKey: return WP2_EXTENDERSCollection_;
				case "WP2_2EntryPoints": return WP2_2EntryPointsCollection_;
				default: return null;
			}
		}
		/// <summary>
		/// The explicit IRow implementation forwards to the public override, so both paths give the
		/// same text.
		/// </summary>
		string IRow.Summary
		{
			get
			{
				return Summary;
			}
		}
		/// <summary>
		/// Order of sources: TypeName for templates, then a non-blank calculated template, then the
		/// joined field summaries, then the Name value or the sequence number, and finally the
		/// manual hook.
		/// </summary>
		public override string Summary
		{
			get
			{			
				if (isTemplate_) {return TypeName;}
				
				string result = string.Empty;
				
				if (!string.IsNullOrWhiteSpace(summary_template_)) 
				{
					result = this.CalculatedSummary(summary_template_);
					if (!string.IsNullOrWhiteSpace(result)) {return result;}
				}
					
				// Each non-empty field adds its summary followed by a space, and the result is not
				// trimmed. Name "Main" with Caption and MenuOriginType empty gives "Main " with a
				// trailing space.
				result = string.Empty 
+ (FIELD_Name.IsEmpty ? string.Empty : Name_Summary + " ")
+ (FIELD_Caption.IsEmpty ? string.Empty : Caption_Summary + " ")
+ (FIELD_MenuOriginType.IsEmpty ? string.Empty : MenuOriginType_Summary + " ")
+ string.Empty;

				if (string.IsNullOrWhiteSpace(result))
				{
					if (FieldKeys.Count > 0)
					{
						// The Name field is read again through FieldByName. A non-null FieldValue
						// ends the fallback even when it is an empty string, so the sequence
						// branch runs only when that field is missing or its value is null.
						IField f = FieldByName(F_N_Name);
						
						if (f != null && f.FieldValue != null) {result = f.FieldValue.ToString();}
						else 
						{		
		// A sequence summary of up to 511 characters is used as is, and one of 512 or more is cut
		// to its first 511.
		if (sequence_Summary != null) if (sequence_Summary.Length < 512) result = sequence_Summary; else result = sequence_Summary.Substring(0, 511);
						}
					}
				}				

				result = GetSummary_ManualCode(result);
				
				return result;
			}
		}


		
		/// <summary>
		/// The copy is built through the manager constructor with the same manager, document,
		/// parent, parent row and tree parent, with template set to false. It is flagged with
		/// isCopy_ before CopyTo fills in the values, and its own initRow creates fresh collections
		/// when the parent is non-null.
		/// </summary>
		public override IRow Copy()
		{
			IRow new_row = new WP2_2EntryPoints(manager_, document_, parent_, ParentRow, ParentTreeRow, false, TypeName);
			((WP2_2EntryPoints)new_row).isCopy_ = true;
			this.CopyTo(new_row);
			return new_row;
		}

		/// <summary>
		/// Adds nothing to the base copy; only base.CopyTo runs.
		/// </summary>
		public override void CopyTo(IRow row)
		{
			base.CopyTo(row);
		}

		/// <summary>
		/// Each entry is cast to the type created for that key in initRow, so a field stored under
		/// one of these names with a different type throws InvalidCastException. The own fields are
		/// rebound before the base class runs its part.
		/// </summary>
		protected override void loadFieldsBack()
		{
		
			sequence_ = (FieldInt)fieldcollection[F_N_sequence];
			Name_ = (FieldString)fieldcollection[F_N_Name];
			Caption_ = (FieldStringLocalized)fieldcollection[F_N_Caption];
			MenuOriginType_ = (FieldEnum)fieldcollection[F_N_MenuOriginType];
			Journal_ = (GalbeTec)fieldcollection[F_N_Journal];
			DocumentRef_ = (GalbeTec)fieldcollection[F_N_DocumentRef];
			TheComment_ = (FieldMemoLocalized)fieldcollection[F_N_TheComment];
			ObjectType_ = (GalbeTec)fieldcollection[F_N_ObjectType];
			Mode_ = (FieldString)fieldcollection[F_N_Mode];
			Code_ = (FieldRow)fieldcollection[F_N_Code];
			ActionType_ = (FieldEnum)fieldcollection[F_N_ActionType];
			AllowAdd_ = (FieldEnum)fieldcollection[F_N_AllowAdd];
			AllowOpen_ = (FieldEnum)fieldcollection[F_N_AllowOpen];
			AllowEdit_ = (FieldEnum)fieldcollection[F_N_AllowEdit];
			AllowDelete_ = (FieldEnum)fieldcollection[F_N_AllowDelete];
			AllowAction_ = (FieldEnum)fieldcollection[F_N_AllowAction];
			AllowFilter_ = (FieldEnum)fieldcollection[F_N_AllowFilter];
			AllowReport_ = (FieldEnum)fieldcollection[F_N_AllowReport];
			AllowSearch_ = (FieldEnum)fieldcollection[F_N_AllowSearch];
			AllowSettings_ = (FieldEnum)fieldcollection[F_N_AllowSettings];
			WPRef_ = (GalbeTec)fieldcollection[F_N_WPRef];
			

			base.loadFieldsBack();
		}
		
		protected override void loadCollectionBack()
		{
			// Uses WP2_2EntryPointsKey, which has the same text as the literal key that initRow
			// registered the nested collection under.
			WP2_2EntryPointsCollection_ = (WP2_2EntryPointsCollection)PieceCollection_[WP2_2EntryPointsKey];
			WP2_FILTERGROUPCollection_ = (WP2_FILTERGROUPCollection)PieceCollection_[WP2_FILTERGROUPKey];
			WP2_EXTENDERSCollection_ = (WP2_EXTENDERSCollection)PieceCollection_[WP2_EXTENDERSKey];

			base.loadCollectionBack();
		}	
		#region Typification
		
		//Возвращает есть ли в строке данные, которые могут храниться на разных языках
		public override bool IsHaveMultilanguageData
		{
			get
			{
				// Returns true unconditionally; Caption and TheComment are the localized field
				// types in this row.
				return true;
			}
		}
		
		
		//Возвращает признак журналируемости (генерируются ли таблицы истории для документа)
		public override bool IsLoggable
		{
			get
			{
				// Returns false unconditionally for this row type.
				return false;
			}
		}
		
		/// <summary>
		/// The target row gets references to this row's three collection objects, so both rows
		/// share the same collection instances. row_in must be a WP2_2EntryPoints, or the as-cast
		/// yields null and the assignment throws NullReferenceException.
		/// </summary>
		protected override void setCollectionInCopy(Row row_in)
		{
			(row_in as WP2_2EntryPoints).WP2_2EntryPointsCollection_ = WP2_2EntryPointsCollection_;
			(row_in as WP2_2EntryPoints).WP2_FILTERGROUPCollection_ = WP2_FILTERGROUPCollection_;
			(row_in as WP2_2EntryPoints).WP2_EXTENDERSCollection_ = WP2_EXTENDERSCollection_;			
			base.setCollectionInCopy(row_in);
		}
		
		#endregion		
		
		#region ManualCode
		
		/// <summary>
		/// The manual-code hooks below are empty here; the constructors, Save and Summary call them
		/// at fixed points.
		/// </summary>
		protected void BeforeConstructor_ManualCode()
		{ }
		
		protected void AfterConstructor_ManualCode()
		{ }

		
		/// <summary>
		/// Returns the computed summary unchanged, so Summary's result is whatever the fallback
		/// chain produced.
		/// </summary>
		protected string GetSummary_ManualCode(string result)
		{
			return result;
		}

		/// <summary>
		/// Runs before the template check in both Save overloads.
		/// </summary>
		protected void BeforeSave_ManualCode()
		{ }
		
		/// <summary>
		/// Receives the recursive flag from Save(bool), or false from Save().
		/// </summary>
		protected void AfterSave_ManualCode(bool result)
		{ }	
		#endregion
	}
}
