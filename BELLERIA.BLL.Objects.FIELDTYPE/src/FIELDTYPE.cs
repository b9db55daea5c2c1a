namespace BELLERIA.BLL.Objects.FIELDTYPE
{
	using System;
	using System.Data;
    using System.Collections.Generic;

	using BELLERIA.BLL.Document;
	using BELLERIA.BLL.Fields;
	using BELLERIA.Common;


	using BELLERIA.BLL.Common;



    
	/// <summary>
	/// Row - FIELDTYPE 
	/// </summary>
	public class FIELDTYPE : Row, IRow, IRowEvents
	{
		/// <summary>
		/// Template row for this document type, fetched only for non-template rows that have a
		/// document.
		/// </summary>
		protected IRow rowtemplate = null;
		
        public const string F_N_Code = "Code";
        public const string F_N_Name = "Name";
        public const string F_N_TypeStyle = "TypeStyle";
        public const string F_N_the_Comment = "the_Comment";
        public const string F_N_AllowSize = "AllowSize";
        public const string F_N_Minimum = "Minimum";
        public const string F_N_Maximum = "Maximum";
        public const string F_N_AllowLikeSearch = "AllowLikeSearch";
        public const string F_N_GridSortType = "GridSortType";
        public const string F_N_BasedOnField = "BasedOnField";
        public const string F_N_RegExp = "RegExp";
        public const string F_N_TheMask = "TheMask";
        public const string F_N_SampleValue = "SampleValue";
        public const string F_N_FieldSize = "FieldSize";
        public const string F_N_RegExpNotes = "RegExpNotes";
        public const string F_N_FDAppRef = "FDAppRef";
        public const string F_N_IsCommon = "IsCommon";

		/// <summary>
		/// Code of field type. Simple, unique and memonic. Used for configuration files.
		/// </summary>
        public FieldString FIELD_Code
        { 
			get { return Code_; } 
		}
		/// <summary>
		/// Columns summaryFIELDTYPE
		/// </summary>
        public string Code_Summary
		{ 
			get { return Code_.ViewValue == null ? string.Empty : Code_.ViewValue.ToString(); } 
		}

		/// <summary>
        /// Code of field type. Simple, unique and memonic. Used for configuration files.
		/// </summary>
		public string Code
		{
            get { return Code_.Value; }
			set {
				if (String.IsNullOrWhiteSpace(value))
				{
					Code_.Value = value;
				}
				else
				{
					// Values longer than 255 are cut to the first 255 characters instead of being
					// rejected; null and blank values are stored unchanged.
					Code_.Value = value.Length > 255 ? value.Substring(0, 255) : value;
				}
			}
		}

		/// <summary>
		/// Name of field type.
		/// </summary>
        public FieldStringLocalized FIELD_Name
        { 
			get { return Name_; } 
		}
		/// <summary>
		/// Columns summaryFIELDTYPE
		/// </summary>
        public string Name_Summary
		{ 
			get { return Name_.ViewValue == null ? string.Empty : Name_.ViewValue.ToString(); } 
		}

		/// <summary>
        /// Name of field type.
		/// </summary>
		public string Name
		{
            get { return Name_.Value; }
			set {
				if (String.IsNullOrWhiteSpace(value))
				{
					Name_.Value = value;
				}
				else
				{
					Name_.Value = value.Length > 255 ? value.Substring(0, 255) : value;
				}
			}
		}

		/// <summary>
		/// Type style. If it is an Enum type, then special document is created for values. If it is an Interval type, then special document is created for values.
		/// </summary>
        public FieldEnum FIELD_TypeStyle
        { 
			get { return TypeStyle_; } 
		}
		/// <summary>
		/// Columns summaryFIELDTYPE
		/// </summary>
        public string TypeStyle_Summary
		{ 
			get { return TypeStyle_.ViewValue == null ? string.Empty : TypeStyle_.ViewValue.ToString(); } 
		}

		/// <summary>
        /// Type style. If it is an Enum type, then special document is created for values. If it is an Interval type, then special document is created for values.
		/// </summary>
		public enumTypeStyle TypeStyle
		{
            // The cast is unchecked; an unset field gives (enumTypeStyle)(-1), which matches
            // neither Enum nor Interval.
            get { return (enumTypeStyle) TypeStyle_.Value; }
            set { TypeStyle_.Value = (Int32) value; }
		}

		/// <summary>
		/// Comment for this type.
		/// </summary>
        public FieldMemoLocalized FIELD_the_Comment
        { 
			get { return the_Comment_; } 
		}
		/// <summary>
		/// Columns summaryFIELDTYPE
		/// </summary>
        public string the_Comment_Summary
		{ 
			get { return the_Comment_.ViewValue == null ? string.Empty : the_Comment_.ViewValue.ToString(); } 
		}

		/// <summary>
        /// Comment for this type.
		/// </summary>
		public string the_Comment
		{
            get { return the_Comment_.Value; }
            set { the_Comment_.Value = value; }
		}

		/// <summary>
		/// Required size for this type. It is calculated at runtime.
		/// </summary>
        public FieldEnum FIELD_AllowSize
        { 
			get { return AllowSize_; } 
		}
		/// <summary>
		/// Columns summaryFIELDTYPE
		/// </summary>
        public string AllowSize_Summary
		{ 
			get { return AllowSize_.ViewValue == null ? string.Empty : AllowSize_.ViewValue.ToString(); } 
		}

		/// <summary>
        /// Required size for this type. It is calculated at runtime.
		/// </summary>
		public enumBoolean AllowSize
		{
            get { return (enumBoolean) AllowSize_.Value; }
            set { AllowSize_.Value = (Int32) value; }
		}

		/// <summary>
		/// Minimum allowed value for this type.
		/// </summary>
        public FieldString FIELD_Minimum
        { 
			get { return Minimum_; } 
		}
		/// <summary>
		/// Columns summaryFIELDTYPE
		/// </summary>
        public string Minimum_Summary
		{ 
			get { return Minimum_.ViewValue == null ? string.Empty : Minimum_.ViewValue.ToString(); } 
		}

		/// <summary>
        /// Minimum allowed value for this type.
		/// </summary>
		public string Minimum
		{
            get { return Minimum_.Value; }
			set {
				if (String.IsNullOrWhiteSpace(value))
				{
					Minimum_.Value = value;
				}
				else
				{
					// Values longer than 64 are cut to the first 64 characters; null and blank
					// values are stored unchanged.
					Minimum_.Value = value.Length > 64 ? value.Substring(0, 64) : value;
				}
			}
		}

		/// <summary>
		/// Maximum allowed value for this type.
		/// </summary>
        public FieldString FIELD_Maximum
        { 
			get { return Maximum_; } 
		}
		/// <summary>
		/// Columns summaryFIELDTYPE
		/// </summary>
        public string Maximum_Summary
		{ 
			get { return Maximum_.ViewValue == null ? string.Empty : Maximum_.ViewValue.ToString(); } 
		}

		/// <summary>
        /// Maximum allowed value for this type.
		/// </summary>
		public string Maximum
		{
            get { return Maximum_.Value; }
			set {
				if (String.IsNullOrWhiteSpace(value))
				{
					Maximum_.Value = value;
				}
				else
				{
					Maximum_.Value = value.Length > 64 ? value.Substring(0, 64) : value;
				}
			}
		}

		/// <summary>
		/// Use text cast in search.
		/// </summary>
        public FieldEnum FIELD_AllowLikeSearch
        { 
			get { return AllowLikeSearch_; } 
		}
		/// <summary>
		/// Columns summaryFIELDTYPE
		/// </summary>
        public string AllowLikeSearch_Summary
		{ 
			get { return AllowLikeSearch_.ViewValue == null ? string.Empty : AllowLikeSearch_.ViewValue.ToString(); } 
		}

		/// <summary>
        /// Use text cast in search.
		/// </summary>
		public enumBoolean AllowLikeSearch
		{
            get { return (enumBoolean) AllowLikeSearch_.Value; }
            set { AllowLikeSearch_.Value = (Int32) value; }
		}

		/// <summary>
		/// Grid sortygn style for this field type
		/// </summary>
        public FieldEnum FIELD_GridSortType
        { 
			get { return GridSortType_; } 
		}
		/// <summary>
		/// Columns summaryFIELDTYPE
		/// </summary>
        public string GridSortType_Summary
		{ 
			get { return GridSortType_.ViewValue == null ? string.Empty : GridSortType_.ViewValue.ToString(); } 
		}

		/// <summary>
        /// Grid sortygn style for this field type
		/// </summary>
		public enumColumnSortType GridSortType
		{
            get { return (enumColumnSortType) GridSortType_.Value; }
            set { GridSortType_.Value = (Int32) value; }
		}

		/// <summary>
		/// If this is a new created type it can inherit characteristices from another field type.
		/// </summary>
        public GalbeTec FIELD_BasedOnField
        { 
			get { return BasedOnField_; } 
		}
		/// <summary>
		/// Columns summaryFIELDTYPE
		/// </summary>
        public string BasedOnField_Summary
		{ 
			get { return BasedOnField_.ViewValue == null ? string.Empty : BasedOnField_.ViewValue.ToString(); } 
		}

		/// <summary>
        /// If this is a new created type it can inherit characteristices from another field type.
		/// </summary>
		public IDocument BasedOnField
		{
            get { return BasedOnField_.Value; }
            set { BasedOnField_.Value = value; }
		}

		/// <summary>
		/// Regular expression for validation of a value of new type
		/// </summary>
        public FieldString FIELD_RegExp
        { 
			get { return RegExp_; } 
		}
		/// <summary>
		/// Columns summaryFIELDTYPE
		/// </summary>
        public string RegExp_Summary
		{ 
			get { return RegExp_.ViewValue == null ? string.Empty : RegExp_.ViewValue.ToString(); } 
		}

		/// <summary>
        /// Regular expression for validation of a value of new type
		/// </summary>
		public string RegExp
		{
            get { return RegExp_.Value; }
			set {
				if (String.IsNullOrWhiteSpace(value))
				{
					RegExp_.Value = value;
				}
				else
				{
					// Values longer than 512 are cut to the first 512 characters.
					RegExp_.Value = value.Length > 512 ? value.Substring(0, 512) : value;
				}
			}
		}

		/// <summary>
		/// Mask, which is used to represent value of this type. For example, for Decimal field
		/// </summary>
        public FieldString FIELD_TheMask
        { 
			get { return TheMask_; } 
		}
		/// <summary>
		/// Columns summaryFIELDTYPE
		/// </summary>
        public string TheMask_Summary
		{ 
			get { return TheMask_.ViewValue == null ? string.Empty : TheMask_.ViewValue.ToString(); } 
		}

		/// <summary>
        /// Mask, which is used to represent value of this type. For example, for Decimal field
		/// </summary>
		public string TheMask
		{
            get { return TheMask_.Value; }
			set {
				if (String.IsNullOrWhiteSpace(value))
				{
					TheMask_.Value = value;
				}
				else
				{
					TheMask_.Value = value.Length > 512 ? value.Substring(0, 512) : value;
				}
			}
		}

		/// <summary>
		/// Sample value of this type
		/// </summary>
        public FieldStringLocalized FIELD_SampleValue
        { 
			get { return SampleValue_; } 
		}
		/// <summary>
		/// Columns summaryFIELDTYPE
		/// </summary>
        public string SampleValue_Summary
		{ 
			get { return SampleValue_.ViewValue == null ? string.Empty : SampleValue_.ViewValue.ToString(); } 
		}

		/// <summary>
        /// Sample value of this type
		/// </summary>
		public string SampleValue
		{
            get { return SampleValue_.Value; }
			set {
				if (String.IsNullOrWhiteSpace(value))
				{
					SampleValue_.Value = value;
				}
				else
				{
					// Values longer than 2048 are cut to the first 2048 characters.
					SampleValue_.Value = value.Length > 2048 ? value.Substring(0, 2048) : value;
				}
			}
		}

		/// <summary>
		/// Need field size to store the type
		/// </summary>
        public FieldInt FIELD_FieldSize
        { 
			get { return FieldSize_; } 
		}
		/// <summary>
		/// Columns summaryFIELDTYPE
		/// </summary>
        public string FieldSize_Summary
		{ 
			get { return FieldSize_.ViewValue == null ? string.Empty : FieldSize_.ViewValue.ToString(); } 
		}

		/// <summary>
        /// Need field size to store the type
		/// </summary>
		public int FieldSize
		{
            get { return FieldSize_.Value; }
            set { FieldSize_.Value = value; }
		}

		/// <summary>
		/// User friendly explanation of regexp.
		/// </summary>
        public FieldMemoLocalized FIELD_RegExpNotes
        { 
			get { return RegExpNotes_; } 
		}
		/// <summary>
		/// Columns summaryFIELDTYPE
		/// </summary>
        public string RegExpNotes_Summary
		{ 
			get { return RegExpNotes_.ViewValue == null ? string.Empty : RegExpNotes_.ViewValue.ToString(); } 
		}

		/// <summary>
        /// User friendly explanation of regexp.
		/// </summary>
		public string RegExpNotes
		{
            get { return RegExpNotes_.Value; }
            set { RegExpNotes_.Value = value; }
		}

		/// <summary>
		/// Mark reference on application, in which this type was initially introduced.
		/// </summary>
        public GalbeTec FIELD_FDAppRef
        { 
			get { return FDAppRef_; } 
		}
		/// <summary>
		/// Columns summaryFIELDTYPE
		/// </summary>
        public string FDAppRef_Summary
		{ 
			get { return FDAppRef_.ViewValue == null ? string.Empty : FDAppRef_.ViewValue.ToString(); } 
		}

		/// <summary>
        /// Mark reference on application, in which this type was initially introduced.
		/// </summary>
		public IDocument FDAppRef
		{
            get { return FDAppRef_.Value; }
            set { FDAppRef_.Value = value; }
		}

		/// <summary>
		/// System type. General application non-modifiable types belong to this type.
		/// </summary>
        public FieldEnum FIELD_IsCommon
        { 
			get { return IsCommon_; } 
		}
		/// <summary>
		/// Columns summaryFIELDTYPE
		/// </summary>
        public string IsCommon_Summary
		{ 
			get { return IsCommon_.ViewValue == null ? string.Empty : IsCommon_.ViewValue.ToString(); } 
		}

		/// <summary>
        /// System type. General application non-modifiable types belong to this type.
		/// </summary>
		public enumBoolean IsCommon
		{
            get { return (enumBoolean) IsCommon_.Value; }
            set { IsCommon_.Value = (Int32) value; }
		}

		// Fields
		
        private FieldString Code_ = null;
        private FieldStringLocalized Name_ = null;
        private FieldEnum TypeStyle_ = null;
        private FieldMemoLocalized the_Comment_ = null;
        private FieldEnum AllowSize_ = null;
        private FieldString Minimum_ = null;
        private FieldString Maximum_ = null;
        private FieldEnum AllowLikeSearch_ = null;
        private FieldEnum GridSortType_ = null;
        private GalbeTec BasedOnField_ = null;
        private FieldString RegExp_ = null;
        private FieldString TheMask_ = null;
        private FieldStringLocalized SampleValue_ = null;
        private FieldInt FieldSize_ = null;
        private FieldMemoLocalized RegExpNotes_ = null;
        private GalbeTec FDAppRef_ = null;
        private FieldEnum IsCommon_ = null;

        protected List<IRow> base_types = null;
        /// <summary>
        /// -1 means "not computed" for GetActualSize.
        /// </summary>
        private Int32 checkedSize = -1;

		/// <summary>
		/// Constructor
		/// </summary>
		public FIELDTYPE(IRowCollection parent, IRow parentRow, Guid IDnew): base(parent, parentRow)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "FIELDTYPE";
			documentTypeName_ = "FIELDTYPE";
			// Only this constructor marks the row new and sets its ID, inside onload so that
			// setting the ID is handled as loading.
			isNew = true;
			initRow(parent, parentRow);
			onload = true;
			FieldByName("ID").FieldValue = IDnew;
			onload = false;

			AfterConstructor_ManualCode();
		}
		/// <summary>
		/// Constructor
		/// </summary>
		public FIELDTYPE(IRowCollection parent, IRow parentRow): base(parent, parentRow)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "FIELDTYPE";
			documentTypeName_ = "FIELDTYPE";
			initRow(parent, parentRow);
			
			AfterConstructor_ManualCode();
		}
		/// <summary>
		/// Constructor
		/// </summary>
		public FIELDTYPE(IRowCollection parent, IRow parentRow, IRow parentTreeRow): base(parent, parentRow, parentTreeRow)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "FIELDTYPE";
			documentTypeName_ = "FIELDTYPE";
			initRow(parent, parentRow);
			
			AfterConstructor_ManualCode();
		}
		/// <summary>
		/// Constructor
		/// </summary>
		public FIELDTYPE(IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, Boolean template): base(document, parent, parentRow, parentTreeRow, template)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "FIELDTYPE";
			documentTypeName_ = "FIELDTYPE";
			initRow(parent, parentRow);
			
			AfterConstructor_ManualCode();
		}
		/// <summary>
		/// Base constructor
		/// </summary>
		public FIELDTYPE(IDocument document, IRowCollection parent, IRow parentRow, Boolean template): base(document, parent, parentRow, template)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "FIELDTYPE";
			documentTypeName_ = "FIELDTYPE";
			initRow(parent, parentRow);
			
			AfterConstructor_ManualCode();
		}
		/// <summary>
		/// Generated path constructor
		/// </summary>
		public FIELDTYPE(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, Boolean template, String typeName): base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "FIELDTYPE";
			documentTypeName_ = "FIELDTYPE";
			initRow(parent, parentRow);
			
			AfterConstructor_ManualCode();
		}
		/// <summary>
		/// Generated base constructor
		/// </summary>
		public FIELDTYPE(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, Boolean template, String typeName): base(manager, document, parent, parentRow, template, typeName)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "FIELDTYPE";
			documentTypeName_ = "FIELDTYPE";
			initRow(parent, parentRow);
			
			AfterConstructor_ManualCode();
		}

		/// <summary>
		/// Fields initialization
		/// </summary>
		private void initRow(IRowCollection parent, IRow parentRow)
		{
			// Order matters: the field objects are created here, and the typed properties read
			// from them, so any property access before initRow throws NullReferenceException.
			rowDataType_ = RowDataType.Collection;
			current_caption_ = SystemUtils.StringFromBase64String("0KLQuNC/INC/0L7Qu9GP");

			// Template rows skip loading a template of their own.
			if (document_ != null && !isTemplate_)
                rowtemplate = Document.GetRowTemplate("FIELDTYPE");

			// This type is not kept as a child of a parent row.
			fieldRemove("ParentRowID");
			
			// onload stays true while fields are built and given defaults, and is cleared at the
			// end of this method.
			onload = true;
			isdefault_objectname = true;

			summary_template_ = "";
			Code_ = new FieldString(F_N_Code,string.Empty);
			// MaxLength values here match the cut lengths in the property setters: 255 for Code
			// and Name, 64 for Minimum and Maximum, 512 for RegExp and TheMask, 2048 for
			// SampleValue.
			Code_.MaxLength = 255;
			Code_.CodeName = "SystemCode";
			Code_.AllowDBNull = false;
			Code_.Caption = SystemUtils.StringFromBase64String("0JrQvtC0INC/0L7Qu9GP");
			Code_.ParentRow = this;
			fieldAdd(F_N_Code, Code_);
			// Code is checked against a pattern as well as the length limit.
			Code_.ValidateRegexp = SystemUtils.StringFromBase64String("XlthLXpBLVpdW19hLXpBLVowLTldKiQ=");
			Name_ = new FieldStringLocalized(F_N_Name,string.Empty);
			Name_.MaxLength = 255;
			Name_.CodeName = "MultiLanguageString";
			Name_.AllowDBNull = false;
			Name_.Caption = SystemUtils.StringFromBase64String("TmFtZQ==");
			Name_.ParentRow = this;
			fieldAdd(F_N_Name, Name_);
			// Enum fields start at -1, outside the listed values, until a value is assigned; only
			// IsCommon gets a default below.
			TypeStyle_ = new FieldEnum(F_N_TypeStyle,-1);
			// Choice lists are filled only when a Manager is present; rows built without one have
			// no DataTable for their enums.
			if (Manager != null) TypeStyle_.DataTable = Manager.EnumeratorToDataTable(F_N_TypeStyle, false);
			TypeStyle_.CodeName = F_N_TypeStyle;
			TypeStyle_.AllowDBNull = false;
			TypeStyle_.Caption = SystemUtils.StringFromBase64String("VHlwZSBzdHlsZQ==");
			TypeStyle_.ParentRow = this;
			fieldAdd(F_N_TypeStyle, TypeStyle_);
			the_Comment_ = new FieldMemoLocalized(F_N_the_Comment,string.Empty);
			the_Comment_.CodeName = "MultiLanguageMemo";
			the_Comment_.AllowDBNull = true;
			the_Comment_.Caption = SystemUtils.StringFromBase64String("RGVzY3JpcHRpb24=");
			the_Comment_.ParentRow = this;
			fieldAdd(F_N_the_Comment, the_Comment_);
			AllowSize_ = new FieldEnum(F_N_AllowSize,-1);
			if (Manager != null) AllowSize_.DataTable = Manager.EnumeratorToDataTable("Boolean", false);
			AllowSize_.CodeName = "Boolean";
			AllowSize_.AllowDBNull = false;
			AllowSize_.Caption = SystemUtils.StringFromBase64String("TmVlZCBzaXpl");
			AllowSize_.ParentRow = this;
			fieldAdd(F_N_AllowSize, AllowSize_);
			Minimum_ = new FieldString(F_N_Minimum,string.Empty);
			Minimum_.MaxLength = 64;
			Minimum_.CodeName = "String";
			Minimum_.AllowDBNull = true;
			Minimum_.Caption = SystemUtils.StringFromBase64String("TWluaW11bQ==");
			Minimum_.ParentRow = this;
			fieldAdd(F_N_Minimum, Minimum_);
			Maximum_ = new FieldString(F_N_Maximum,string.Empty);
			Maximum_.MaxLength = 64;
			Maximum_.CodeName = "String";
			Maximum_.AllowDBNull = true;
			Maximum_.Caption = SystemUtils.StringFromBase64String("TWF4aW11bQ==");
			Maximum_.ParentRow = this;
			fieldAdd(F_N_Maximum, Maximum_);
			AllowLikeSearch_ = new FieldEnum(F_N_AllowLikeSearch,-1);
			// The second argument differs between enums here: true for the optional
			// AllowLikeSearch and GridSortType, false for the required ones.
			if (Manager != null) AllowLikeSearch_.DataTable = Manager.EnumeratorToDataTable("Boolean", true);
			AllowLikeSearch_.CodeName = "Boolean";
			AllowLikeSearch_.AllowDBNull = true;
			AllowLikeSearch_.Caption = SystemUtils.StringFromBase64String("U2VhcmNoIGFzIHRleHQ=");
			AllowLikeSearch_.ParentRow = this;
			fieldAdd(F_N_AllowLikeSearch, AllowLikeSearch_);
			GridSortType_ = new FieldEnum(F_N_GridSortType,-1);
			if (Manager != null) GridSortType_.DataTable = Manager.EnumeratorToDataTable("ColumnSortType", true);
			GridSortType_.CodeName = "ColumnSortType";
			GridSortType_.AllowDBNull = true;
			GridSortType_.Caption = SystemUtils.StringFromBase64String("RGF0YSBncmlkIHNvcnQgc3R5bGU=");
			GridSortType_.ParentRow = this;
			fieldAdd(F_N_GridSortType, GridSortType_);
			// Self-reference to another FIELDTYPE document; this is what the inheritance helpers
			// follow.
			BasedOnField_ = new GalbeTec(F_N_BasedOnField, "FIELDTYPE", this, Guid.Empty);
			BasedOnField_.CodeName = "DocumentReference";
			BasedOnField_.AllowDBNull = true;
			BasedOnField_.Caption = SystemUtils.StringFromBase64String("QmFzZSBmaWVsZCB0eXBl");
			BasedOnField_.ParentRow = this;
			fieldAdd(F_N_BasedOnField, BasedOnField_);
			RegExp_ = new FieldString(F_N_RegExp,string.Empty);
			RegExp_.MaxLength = 512;
			RegExp_.CodeName = "String";
			RegExp_.AllowDBNull = true;
			RegExp_.Caption = SystemUtils.StringFromBase64String("UmVndWxhciBleHByZXNzaW9u");
			RegExp_.ParentRow = this;
			fieldAdd(F_N_RegExp, RegExp_);
			TheMask_ = new FieldString(F_N_TheMask,string.Empty);
			TheMask_.MaxLength = 512;
			TheMask_.CodeName = "String";
			TheMask_.AllowDBNull = true;
			TheMask_.Caption = SystemUtils.StringFromBase64String("TWFzaw==");
			TheMask_.ParentRow = this;
			fieldAdd(F_N_TheMask, TheMask_);
			SampleValue_ = new FieldStringLocalized(F_N_SampleValue,string.Empty);
			SampleValue_.MaxLength = 2048;
			SampleValue_.CodeName = "MultiLanguageString";
			SampleValue_.AllowDBNull = true;
			SampleValue_.Caption = SystemUtils.StringFromBase64String("0J/RgNC40LzQtdGAINCy0LLQvtC00LA=");
			SampleValue_.ParentRow = this;
			fieldAdd(F_N_SampleValue, SampleValue_);
			FieldSize_ = new FieldInt(F_N_FieldSize,0);
			FieldSize_.CodeName = "Int";
			FieldSize_.AllowDBNull = true;
			FieldSize_.Caption = SystemUtils.StringFromBase64String("U2l6ZQ==");
			FieldSize_.ParentRow = this;
			fieldAdd(F_N_FieldSize, FieldSize_);
			RegExpNotes_ = new FieldMemoLocalized(F_N_RegExpNotes,string.Empty);
			RegExpNotes_.CodeName = "MultiLanguageMemo";
			RegExpNotes_.AllowDBNull = true;
			RegExpNotes_.Caption = SystemUtils.StringFromBase64String("0J7Qv9C40YHQsNC90LjQtSDRgNC10LPRg9C70Y/RgNC90L7Qs9C+INCy0YvRgNCw0LbQtdC90LjRjw==");
			RegExpNotes_.ParentRow = this;
			fieldAdd(F_N_RegExpNotes, RegExpNotes_);
			FDAppRef_ = new GalbeTec(F_N_FDAppRef, "FDApplication", this, Guid.Empty);
			FDAppRef_.CodeName = "DocumentReference";
			FDAppRef_.AllowDBNull = true;
			FDAppRef_.Caption = SystemUtils.StringFromBase64String("0J/RgNC40LvQvtC20LXQvdC40LU=");
			FDAppRef_.ParentRow = this;
			fieldAdd(F_N_FDAppRef, FDAppRef_);
			IsCommon_ = new FieldEnum(F_N_IsCommon,-1);
			if (Manager != null) IsCommon_.DataTable = Manager.EnumeratorToDataTable("Boolean", false);
			IsCommon_.CodeName = "Boolean";
			IsCommon_.AllowDBNull = false;
			IsCommon_.Caption = SystemUtils.StringFromBase64String("0KHQuNGB0YLQtdC80L3QvtC1");
			IsCommon_.ParentRow = this;
			fieldAdd(F_N_IsCommon, IsCommon_);
			// New types default to IsCommon = 0.
			IsCommon_.AssignValue(0);
			
            // Keeps the tree link in step with the row passed to the constructor; Guid.Empty marks
            // a root.
            if (FieldByName("ParentTreeRowID") != null) 
            {
				FieldByName("ParentTreeRowID").FieldValue = (ParentTreeRow == null) ? Guid.Empty : ParentTreeRow.ID;
    		}
			// The row registers with its document when the document accepts subscriptions.
			if (Document is IObjectSubscriber) 
            { 
				((IObjectSubscriber)Document).SubScribe_Row(this);
			}
			
			onload = false;
		}
		/// <summary>
		/// Save this record
		/// </summary>
		public override Boolean Save(Boolean recursive)
		{
			// Template rows are never written; the save hooks still run and the result is true.
			Boolean result = true;
			BeforeSave_ManualCode();
			if (!isTemplate_)
			{
				result = base.Save(recursive);
			}

			AfterSave_ManualCode(recursive);
			return result;
		}
		/// <summary>
		/// Save this record without recursion
		/// </summary>
		public override Boolean Save()
		{
			Boolean result = true;
			BeforeSave_ManualCode();
			if (!isTemplate_)
			{
				result = base.Save();
			}

			AfterSave_ManualCode(false);
			return result;
		}

		/// <summary>
		/// Piece document by key
		/// </summary>
		public override IRowCollection PieceByKey(String Key)
		{
			// Always returns null; this type has no child pieces.
			if (isTemplate_) return null;
			if (string.IsNullOrWhiteSpace(Key)) return null;
			
			return null;
		}

		/// <summary>
		/// Summary representation of this record  
		/// </summary>
		String IRow.Summary
		{
			get { return this.Summary; }
		}
		/// <summary>
		/// Summary string for the row. 
		/// </summary>
		public override String Summary
		{
			get
			{
				if (isTemplate_) return TypeName;

				String result = String.Empty;
				
				// A non-blank custom template result wins; otherwise the Name-based summary is
				// used.
				if (!String.IsNullOrWhiteSpace(summary_template_)) {
					result = CalculatedSummary(summary_template_);	
					if (!String.IsNullOrWhiteSpace(result))
					{
						return result;
					}
				}
				// Name followed by a trailing space, or empty when Name is empty.
				result = String.Empty + ((Name_.IsEmpty) ? string.Empty : Name_Summary + " ") + string.Empty;

					if (String.IsNullOrWhiteSpace(result))
					{
						if (FieldKeys.Count > 0)
						{
							IField field = FieldByName(F_N_Name);
							if (field != null && field.FieldValue != null)
							{
								result = field.FieldValue.ToString();
							}
							else
							{
								// Falls back to Code, kept under 512 characters.
								if (Code_Summary != null)
									if (Code_Summary.Length < 512)
										result = Code_Summary;
									else
										result = Code_Summary.Substring(0, 511);
							}
						}
					}

				result = GetSummary_ManualCode(result);
				return result;
			}
		}
		/// <summary>	
		/// Copy this row with containing rows
		/// </summary>
		public override IRow Copy()
		{
		    // The copy is built as a non-template row under the same manager, document and
		    // parents, then has its data copied in.
		    IRow result =  new FIELDTYPE(manager_, document_, parent_, ParentRow, ParentTreeRow, false, this.TypeName);
			((FIELDTYPE)result).isCopy_ = true;
			CopyTo( result);
			return result;
		
		}
		/// <summary>
		/// copy this row data to other.
		/// </summary>
		public override void CopyTo(IRow row)
		{
			base.CopyTo(row);
		}

		/// <summary>
		/// Copying the fields from back
		/// </summary>
		protected override void loadFieldsBack()
		{
			// Field references are taken again from the collection after a reload, so the typed
			// properties stay bound to the live field objects; casts throw if a field was replaced
			// with another type.
			Code_ = (FieldString)fieldcollection[F_N_Code];
			Name_ = (FieldStringLocalized)fieldcollection[F_N_Name];
			TypeStyle_ = (FieldEnum)fieldcollection[F_N_TypeStyle];
			the_Comment_ = (FieldMemoLocalized)fieldcollection[F_N_the_Comment];
			AllowSize_ = (FieldEnum)fieldcollection[F_N_AllowSize];
			Minimum_ = (FieldString)fieldcollection[F_N_Minimum];
			Maximum_ = (FieldString)fieldcollection[F_N_Maximum];
			AllowLikeSearch_ = (FieldEnum)fieldcollection[F_N_AllowLikeSearch];
			GridSortType_ = (FieldEnum)fieldcollection[F_N_GridSortType];
			BasedOnField_ = (GalbeTec)fieldcollection[F_N_BasedOnField];
			RegExp_ = (FieldString)fieldcollection[F_N_RegExp];
			TheMask_ = (FieldString)fieldcollection[F_N_TheMask];
			SampleValue_ = (FieldStringLocalized)fieldcollection[F_N_SampleValue];
			FieldSize_ = (FieldInt)fieldcollection[F_N_FieldSize];
			RegExpNotes_ = (FieldMemoLocalized)fieldcollection[F_N_RegExpNotes];
			FDAppRef_ = (GalbeTec)fieldcollection[F_N_FDAppRef];
			IsCommon_ = (FieldEnum)fieldcollection[F_N_IsCommon];
			base.loadFieldsBack();
		}
		/// <summary>
		/// Copying the table rows from back
		/// </summary>
		protected override void loadCollectionBack()
		{
			base.loadCollectionBack();
		}
		/// <summary>
		/// True if this document type has multilanguage fields
		/// </summary>
		public override Boolean IsHaveMultilanguageData
		{
			// Name, comment, sample value and regexp notes are localized fields.
			get { return true; }
		}



/// <summary>
/// Returns the first non-zero int found walking GetBaseTypes from this type outward. Zero counts as
/// "not set", so a type cannot override an inherited size back to 0; with nothing found the result
/// is 0.
/// </summary>
public int GetActualFieldInt(string fieldName)
{
	int result = 0;
	List<IRow> baseTypes = GetBaseTypes();
	foreach(IRow r in baseTypes)
	{
		IField f = r.FieldByName(fieldName);
		if (f != null && f.FieldValue != null)
		{
            // The cast assumes the named field is a FieldInt on every row in the chain; any other
            // field type throws InvalidCastException.
            if (((FieldInt)f).Value != 0)
			{
                return ((FieldInt)f).Value;
			}
		}
	}
	return result;
}

/// <summary>
/// Returns the first value whose text is not blank, walking from this type to its roots. A blank or
/// whitespace value is treated as not set and falls through to the parent; with nothing found the
/// result is an empty string.
/// </summary>
public string GetActualFieldString(string fieldName)
{
	string result = string.Empty;
	List<IRow> baseTypes = GetBaseTypes();
	foreach(IRow r in baseTypes)
	{
		IField f = r.FieldByName(fieldName);
		if (f != null && f.FieldValue != null)
		{
			if (!string.IsNullOrWhiteSpace(f.FieldValue.ToString())) return f.FieldValue.ToString();
		}
	}
	return result;
}

/// <summary>
/// Unlike the int and string lookups, any non-null value stops the walk, so an empty string or 0 on
/// a nearer type hides the parent's value.
/// </summary>
public Object GetActualFieldObject(string fieldName)
{
	Object result = null;
	List<IRow> baseTypes = GetBaseTypes();
	foreach(IRow r in baseTypes)
	{
		IField f = r.FieldByName(fieldName);
		if (f != null && f.FieldValue != null)
		{
			return f.FieldValue;
		}
	}
	return result;
}

/// <summary>
/// Builds a ';'-separated list of codes from this type up the BasedOnField chain, then the Enum or
/// Interval root code, then the literal "Base". For a type X based on Y with Enum style the result
/// is "X;Y;&lt;enum root code&gt;;Base". It repeats the walk of GetBaseTypes rather than reusing
/// its cache.
/// </summary>
public string GetBaseTypesCodes()
{
    string result = string.Empty;
    FIELDTYPE t = null;

    t = this;
	result = this.Code;

	// The chain is walked only when this type has a parent; the do-while body handles each later
	// link itself.
	if (this.BasedOnField != null)
	{
		List<IRow> visited = new List<IRow>();
		visited.Add(this);
		do
		{
			if (t.BasedOnField != null && ((Document)t.BasedOnField).FIELDTYPECollection.Count > 0
				&& !visited.Exists(r => r.ID.Equals(((Document)t.BasedOnField).FIELDTYPECollection[0].ID)))
			{
				t = ((Document)t.BasedOnField).FIELDTYPECollection[0];
				visited.Add(t);
				result = result + ";" + t.Code;
			}
			else
				t = null;
		}
		while(t != null);
	}

    if (this.TypeStyle == enumTypeStyle.Enum)
    {
        Document doc = (Document)Manager.DocumentById("FIELDTYPE", new Guid("AD153785-5E8B-45E6-BCF6-D889C177CEDB"), true);
        // Returns null rather than a partial list when the root document is missing.
        if (doc == null) return null;
        result = result + ";" + doc.FIELDTYPECollection[0].Code;
    }
    else if (this.TypeStyle == enumTypeStyle.Interval)
    {
        Document doc = (Document)Manager.DocumentById("FIELDTYPE", new Guid("66A1B088-744D-49CC-9FDB-61D96452E828"), true);
        if (doc == null) return null;
        result = result + ";" + doc.FIELDTYPECollection[0].Code;
    }

	result += ";Base";

	return result;
}

/// <summary>
/// Builds the inheritance chain: this type first, then each BasedOnField target in turn, then the
/// built-in Enum or Interval root when TypeStyle asks for one. The list is cached in base_types on
/// first success and never rebuilt, so a later change to BasedOnField or TypeStyle on any link is
/// not seen by GetActualField* until a new row object is made.
/// </summary>
public List<IRow> GetBaseTypes()
{
    // Cached list is returned as is; callers share the same List instance, so adding to or
    // removing from it changes what every later lookup sees.
    if (base_types != null) return base_types;

    List<IRow> result = new List<IRow>();
    FIELDTYPE t = null;

    t = this;
    result.Add(this);

	// Follows only the first FIELDTYPE row of each referenced document. The walk stops when the
	// chain loops back to a type already in the list.
	do
	{
		if (t.BasedOnField != null && ((Document)t.BasedOnField).FIELDTYPECollection.Count > 0
			&& !result.Exists(r => r.ID.Equals(((Document)t.BasedOnField).FIELDTYPECollection[0].ID)))
		{
			t = ((Document)t.BasedOnField).FIELDTYPECollection[0];
			result.Add(t);
		}
		else
			t = null;
	}
	while(t != null);

	// Enum and Interval types get the matching fixed root type appended after the user chain, so
	// values missing on the whole chain fall back to that root.
	if (this.TypeStyle == enumTypeStyle.Enum)
	{
        Document doc = (Document)Manager.DocumentById("FIELDTYPE", new Guid("AD153785-5E8B-45E6-BCF6-D889C177CEDB"), true);
        // When the root document cannot be loaded the method returns null and nothing is cached,
        // so the next call retries; callers that foreach over the result fail on null.
        if (doc == null) return null;
		result.Add(doc.FIELDTYPECollection[0]);
	}
	else if (this.TypeStyle == enumTypeStyle.Interval)
	{
        Document doc = (Document)Manager.DocumentById("FIELDTYPE", new Guid("66A1B088-744D-49CC-9FDB-61D96452E828"), true);
        if (doc == null) return null;
		result.Add(doc.FIELDTYPECollection[0]);
	}

    base_types = result;

    return result;
}

/// <summary>
/// Returns the topmost type of the chain. For Enum and Interval styles the fixed root row is
/// returned straight away without walking BasedOnField; a type with no parent is its own base.
/// </summary>
public IRow GetBaseType()
{
    if (this.TypeStyle == enumTypeStyle.Enum)
    {
        Document doc = (Document)Manager.DocumentById("FIELDTYPE", new Guid("AD153785-5E8B-45E6-BCF6-D889C177CEDB"), true);
        if (doc == null) return null;
        return doc.FIELDTYPECollection[0];
    }
    else if (this.TypeStyle == enumTypeStyle.Interval)
    {
        Document doc = (Document)Manager.DocumentById("FIELDTYPE", new Guid("66A1B088-744D-49CC-9FDB-61D96452E828"), true);
        if (doc == null) return null;
        return doc.FIELDTYPECollection[0];
    }
    else if (this.BasedOnField == null)
        return this;

    FIELDTYPE result = null;
    FIELDTYPE t = null;

    t = this;
	do
	{
        // result always trails t by one step, so when the walk stops it holds the last type that
        // was reached.
        result = t;
		if (t.BasedOnField != null && ((Document)t.BasedOnField).FIELDTYPECollection.Count > 0)
		{
			t = ((Document)t.BasedOnField).FIELDTYPECollection[0];
		}
		else
			t = null;
	}
	while (t != null);

    return result;
}

	/// <summary>
	/// Storage size for a value: the inherited FieldSize, raised to the field's own DataSize when
	/// that is larger. Example: inherited size 50 and DataSize 80 gives 80; DataSize 20 gives 50.
	/// </summary>
	public Int32 GetActualSize(IRow Field)
	{
		// checkedSize starts at -1 and this class never assigns it, so this early return never
		// fires.
		if (checkedSize != -1) return checkedSize;

		Int32 result = GetActualFieldInt(F_N_FieldSize);
		if(Field == null) return result;

		IField dsField = Field.FieldByName("DataSize");
		if(dsField == null) return result;

		// Unboxing assumes DataSize holds an Int32; a null or other type throws here.
		Int32 ds = (Int32)dsField.FieldValue;

		if(ds > result) return ds;

		return result;
	}

/// <summary>
		/// can be row associated with logging
		/// </summary>
		public override Boolean IsLoggable
		{
			// Changes to field types are not logged.
			get { return false; }
		}
		
		protected override void setCollectionInCopy(Row row_in)
		{
			base.setCollectionInCopy(row_in);
		}

		

		/// <summary>
		/// Code before constructor
		/// </summary>
		protected void BeforeConstructor_ManualCode()
		{
		}
		/// <summary>
		/// Code after constructor
		/// </summary>
		protected void AfterConstructor_ManualCode()
		{
		}
		/// <summary>
		/// Method of modification summary
		/// </summary>
		protected string GetSummary_ManualCode(string result)
		{
			return result;
		}
		/// <summary>
		/// Method before save
		/// </summary>
		protected void BeforeSave_ManualCode()
		{
		}
		/// <summary>
		/// Method after save
		/// </summary>
		protected void AfterSave_ManualCode(bool result)
		{
		}
    }
}
