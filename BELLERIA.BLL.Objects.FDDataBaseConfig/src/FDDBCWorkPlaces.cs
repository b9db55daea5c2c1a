/*
 * Defines a row type of the FDDataBaseConfig document with ten typed fields (Name, Code, AWPID,
 * four version numbers, InstallFile, Sign, CryptoRef) and one child collection registered under
 * the key FDDBCHostedTypes. Every constructor runs the same sequence: the before-hook, the fixed
 * type and document type names, initRow, then the after-hook. initRow creates each field and
 * registers it with fieldAdd. The typed properties read and write through those field objects,
 * which are the shared state. loadFieldsBack and loadCollectionBack rebind the private references
 * from the base collections by name, and template rows skip saving and return their TypeName as
 * summary.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Resources;

using BELLERIA.BLL;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields; 

namespace BELLERIA.BLL.Objects.FDDataBaseConfig
{
    public class FDDBCWorkPlaces : Row, IRow, IRowEvents
    {
        /// <summary>
        /// Filled in initRow from the document's template for this type, but only when the row has
        /// a document and is not itself a template; otherwise it stays null.
        /// </summary>
        protected IRow rowtemplate;

		private FieldString Name_ = null;
        public const string F_N_Name = "Name"; 

        public FieldString FIELD_Name
        {
            get { return Name_; } 
        }


 		public string Name_Summary 
		{ 
			// Display text for Name: the field's ViewValue as a string, or an empty string when
			// ViewValue is null. Summary joins these texts for the default caption, and the other
			// *_Summary properties work the same way.
			get { return Name_.ViewValue == null ? string.Empty : Name_.ViewValue.ToString(); } 
		}
 
        public string Name { 
		    get {return Name_.Value; } 
		    // Null, empty or whitespace values are stored unchanged. Any other value is cut to its
		    // first 250 characters to match MaxLength, so a 300-character name keeps characters 0
		    // to 249.
		    set 
		    	{ 
				    if (String.IsNullOrWhiteSpace(value)) 
				    { 
		    	   		Name_.Value = value; 
				    } 
				    else 
				    { 
						Name_.Value = value.Length > 250 ? value.Substring(0, 250) : value; 
				    } 
				} 
		} 
		private FieldString Code_ = null;
        public const string F_N_Code = "Code"; 

        public FieldString FIELD_Code
        {
            get { return Code_; } 
        }


 		public string Code_Summary 
		{ 
			get { return Code_.ViewValue == null ? string.Empty : Code_.ViewValue.ToString(); } 
		}
 
        public string Code { 
		    get {return Code_.Value; } 
		    set 
		    	{ 
				    // Same rule as Name: blank values pass through as given, and longer values
				    // keep only their first 250 characters.
				    if (String.IsNullOrWhiteSpace(value)) 
				    { 
		    	   		Code_.Value = value; 
				    } 
				    else 
				    { 
						Code_.Value = value.Length > 250 ? value.Substring(0, 250) : value; 
				    } 
				} 
		} 
		private FieldGuid AWPID_ = null;
        public const string F_N_AWPID = "AWPID"; 

        public FieldGuid FIELD_AWPID
        {
            get { return AWPID_; } 
        }


 		public string AWPID_Summary 
		{ 
			get { return AWPID_.ViewValue == null ? string.Empty : AWPID_.ViewValue.ToString(); } 
		}
 
        public Guid AWPID { 
		    get {return AWPID_.Value; } 
		    set { AWPID_.Value = value; } 
		} 
		private FieldInt MajorVersion_ = null;
        public const string F_N_MajorVersion = "MajorVersion"; 

        public FieldInt FIELD_MajorVersion
        {
            get { return MajorVersion_; } 
        }


 		public string MajorVersion_Summary 
		{ 
			get { return MajorVersion_.ViewValue == null ? string.Empty : MajorVersion_.ViewValue.ToString(); } 
		}
 
        public int MajorVersion { 
		    get {return MajorVersion_.Value; } 
		    set { MajorVersion_.Value = value; } 
		} 
		private FieldInt MinorVersion_ = null;
        public const string F_N_MinorVersion = "MinorVersion"; 

        public FieldInt FIELD_MinorVersion
        {
            get { return MinorVersion_; } 
        }


 		public string MinorVersion_Summary 
		{ 
			get { return MinorVersion_.ViewValue == null ? string.Empty : MinorVersion_.ViewValue.ToString(); } 
		}
 
        public int MinorVersion { 
		    get {return MinorVersion_.Value; } 
		    set { MinorVersion_.Value = value; } 
		} 
		private FieldInt BuildNumber_ = null;
        public const string F_N_BuildNumber = "BuildNumber"; 

        public FieldInt FIELD_BuildNumber
        {
            get { return BuildNumber_; } 
        }


 		public string BuildNumber_Summary 
		{ 
			get { return BuildNumber_.ViewValue == null ? string.Empty : BuildNumber_.ViewValue.ToString(); } 
		}
 
        public int BuildNumber { 
		    get {return BuildNumber_.Value; } 
		    set { BuildNumber_.Value = value; } 
		} 
		private FieldInt Revision_ = null;
        public const string F_N_Revision = "Revision"; 

        public FieldInt FIELD_Revision
        {
            get { return Revision_; } 
        }


 		public string Revision_Summary 
		{ 
			get { return Revision_.ViewValue == null ? string.Empty : Revision_.ViewValue.ToString(); } 
		}
 
        public int Revision { 
		    get {return Revision_.Value; } 
		    set { Revision_.Value = value; } 
		} 
		private FieldFile InstallFile_ = null;
        public const string F_N_InstallFile = "InstallFile"; 

        public FieldFile FIELD_InstallFile
        {
            get { return InstallFile_; } 
        }


 		public string InstallFile_Summary 
		{ 
			get { return InstallFile_.ViewValue == null ? string.Empty : InstallFile_.ViewValue.ToString(); } 
		}
 
        public byte[] InstallFile { 
		    // The file field's Value is cast to a byte array on every read.
		    get {return (byte[])InstallFile_.Value; } 
		    set { InstallFile_.Value = value; } 
		} 
		private FieldMemo Sign_ = null;
        public const string F_N_Sign = "Sign"; 

        public FieldMemo FIELD_Sign
        {
            get { return Sign_; } 
        }


 		public string Sign_Summary 
		{ 
			get { return Sign_.ViewValue == null ? string.Empty : Sign_.ViewValue.ToString(); } 
		}
 
        public string Sign { 
		    get {return Sign_.Value; } 
		    set { Sign_.Value = value; } 
		} 
		private GalbeTec CryptoRef_ = null;
        public const string F_N_CryptoRef = "CryptoRef"; 

        public GalbeTec FIELD_CryptoRef
        {
            get { return CryptoRef_; } 
        }


 		public string CryptoRef_Summary 
		{ 
			get { return CryptoRef_.ViewValue == null ? string.Empty : CryptoRef_.ViewValue.ToString(); } 
		}
 
        /// <summary>
        /// Reads and writes go straight to the GalbeTec field's Value, typed here as IDocument.
        /// </summary>
        public IDocument CryptoRef { 
		    get {return CryptoRef_.Value; } 
		    set { CryptoRef_.Value = value; } 
		} 
        /// <summary>
        /// initRow registers the child collection under this key, and PieceByKey and
        /// loadCollectionBack look it up by the same key, so all three must agree.
        /// </summary>
        public const string FDDBCHostedTypesKey = "FDDBCHostedTypes";
        /// <summary>
        /// Decoded from Base64 each time an instance is created, because field initializers run
        /// before the constructor body.
        /// </summary>
        public string FDDBCHostedTypesCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J7QsdGB0LvRg9C20LjQstCw0LXQvNGL0LUg0YLQuNC/0Ysg0LTQvtC60YPQvNC10L3RgtC+0LI=");
        private FDDBCHostedTypesCollection FDDBCHostedTypesCollection_ = null;
        public FDDBCHostedTypesCollection FDDBCHostedTypesCollection
        {
            get { return FDDBCHostedTypesCollection_; }
        }
        /// <summary>
        /// Creates a new row with a caller-chosen ID: isNew is set, and the ID field is assigned
        /// while onload is raised, as initRow does during field setup.
        /// </summary>
        public FDDBCWorkPlaces(IRowCollection parent,IRow parentRow,Guid IDnew) : base(parent, parentRow)
        {      
            BeforeConstructor_ManualCode();
			
			typeName_ = "FDDBCWorkPlaces";
            documentTypeName_ = "FDDataBaseConfig";
            isNew = true;
            initRow(parent, parentRow);
			onload = true;
			
            this.FieldByName("ID").FieldValue = IDnew;
            
			onload = false;
            AfterConstructor_ManualCode();
        }

        /// <summary>
        /// The remaining constructors pass their arguments to the matching base constructor and
        /// then run the same hook, name and initRow sequence.
        /// </summary>
        public FDDBCWorkPlaces(IRowCollection parent, IRow parentRow) : base(parent, parentRow)
        {      
            BeforeConstructor_ManualCode();
			
			typeName_ = "FDDBCWorkPlaces";
            documentTypeName_ = "FDDataBaseConfig";
            initRow(parent, parentRow);
            AfterConstructor_ManualCode();
        }

        public FDDBCWorkPlaces(IRowCollection parent,IRow parentrow,IRow parentTreerow) : base(parent,parentrow,parentTreerow)
        {
            
            BeforeConstructor_ManualCode();
			
			typeName_="FDDBCWorkPlaces";
            documentTypeName_ = "FDDataBaseConfig";
            initRow(parent,parentrow);
            AfterConstructor_ManualCode();
           
        }

        
        public FDDBCWorkPlaces(IDocument document,IRowCollection parent,IRow parentrow,IRow parentTreerow,bool template) : base(document,parent,parentrow,parentTreerow,template)
        {
            BeforeConstructor_ManualCode();
			
			typeName_="FDDBCWorkPlaces";
            documentTypeName_ = "FDDataBaseConfig";
            initRow(parent,parentrow);
            AfterConstructor_ManualCode();
        }
        
        public FDDBCWorkPlaces(IDocument document,IRowCollection parent,IRow parentrow,bool template) : base(document,parent,parentrow,template)
        {
            BeforeConstructor_ManualCode();
			
			typeName_="FDDBCWorkPlaces";
            documentTypeName_ = "FDDataBaseConfig";
            initRow(parent,parentrow);
			AfterConstructor_ManualCode();
        }

        /// <summary>
        /// The typeName argument goes only to the base constructor; the body then overwrites
        /// typeName_ with the fixed name.
        /// </summary>
        public FDDBCWorkPlaces(
            IDocumentManager manager
            ,IDocument document
            ,IRowCollection parent
            ,IRow parentRow
            ,IRow parentTreerow
            ,bool template
            ,string typeName)
            : base(manager
            ,document
            ,parent
            ,parentRow
            ,parentTreerow
            ,template    
            ,typeName
            )
        {
            BeforeConstructor_ManualCode();
			
			typeName_ = "FDDBCWorkPlaces";
            documentTypeName_ = "FDDataBaseConfig";
            initRow(parent, parentRow); 
            AfterConstructor_ManualCode();
        }

        public FDDBCWorkPlaces(
            IDocumentManager manager
            , IDocument document
            , IRowCollection parent
            , IRow parentRow
            , bool template
            , string typeName)
            : base(manager
            ,document
            ,parent
            ,parentRow
            ,template
            ,typeName )
        {
            BeforeConstructor_ManualCode();
			
			typeName_ = "FDDBCWorkPlaces";
            documentTypeName_ = "FDDataBaseConfig";
            initRow(parent, parentRow); 
            AfterConstructor_ManualCode();
        }

        /// <summary>
        /// Builds the field set. The row is marked as plain data, its caption is set and the
        /// inherited ParentRowID field is removed. Then, with onload raised, each field gets its
        /// code name, null rule, caption and owner and is registered with fieldAdd.
        /// </summary>
        private void initRow(
					   IRowCollection parent
					  ,IRow parentRow
					  )
        {
             
            rowDataType_ = RowDataType.Row;
            // The row caption is stored Base64-encoded and decoded here.
            current_caption_ = BELLERIA.Common.SystemUtils.StringFromBase64String("0KPRgdGC0LDQvdC+0LLQu9C10L3QvdGL0LUg0L/RgNC40LvQvtC20LXQvdC40Y8=");            
            // Template rows and rows without a document skip the template lookup.
            if ((document_ != null) && (!isTemplate_)) rowtemplate = Document.GetRowTemplate(FDDBCWorkPlaces_Constants.FDDBCWorkPlaces_TypeName);
            this.fieldRemove("ParentRowID");
                        
			onload = true;
			// An empty template makes Summary fall through to the text built from the fields.
			summary_template_ = "";  

			Name_ = new FieldString(F_N_Name, string.Empty);  
			Name_.MaxLength = 250; 
			Name_.CodeName = "String"; 
			// Name is the only text field that disallows DB null, and its MaxLength of 250 matches
			// the setter's truncation.
			Name_.AllowDBNull = false;
  
			Name_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J3QsNC40LzQtdC90L7QstCw0L3QuNC1"); 
			Name_.ParentRow = this; 
			fieldAdd(F_N_Name, Name_); 

			Code_ = new FieldString(F_N_Code, string.Empty);  
			Code_.MaxLength = 250; 
			Code_.CodeName = "SystemCode"; 
			Code_.AllowDBNull = true;
  
			Code_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQvtC0"); 
			Code_.ParentRow = this; 
			fieldAdd(F_N_Code, Code_);  
            // The validation pattern for Code is kept Base64-encoded, decoded here and set after
            // the field is registered.
            Code_.ValidateRegexp = BELLERIA.Common.SystemUtils.StringFromBase64String("XlthLXpBLVpdW19hLXpBLVowLTldKiQ="); 
			// AWPID starts as Guid.Empty and may be null in the database.
			AWPID_ = new FieldGuid(F_N_AWPID, Guid.Empty);  
			AWPID_.CodeName = "Guid"; 
			AWPID_.AllowDBNull = true;
  
			AWPID_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JjQtNC10L3RgtC40YTQuNC60LDRgtC+0YA="); 
			AWPID_.ParentRow = this; 
			fieldAdd(F_N_AWPID, AWPID_); 

			// Each of the four version fields starts at 0 and may be null in the database.
			MajorVersion_ = new FieldInt(F_N_MajorVersion, 0);  
			MajorVersion_.CodeName = "Int"; 
			MajorVersion_.AllowDBNull = true;
  
			MajorVersion_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JLQtdGA0YHQuNGP"); 
			MajorVersion_.ParentRow = this; 
			fieldAdd(F_N_MajorVersion, MajorVersion_); 

			MinorVersion_ = new FieldInt(F_N_MinorVersion, 0);  
			MinorVersion_.CodeName = "Int"; 
			MinorVersion_.AllowDBNull = true;
  
			MinorVersion_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JLQtdGA0YHQuNGPIC0g0LzQuNC90L7RgA=="); 
			MinorVersion_.ParentRow = this; 
			fieldAdd(F_N_MinorVersion, MinorVersion_); 

			BuildNumber_ = new FieldInt(F_N_BuildNumber, 0);  
			BuildNumber_.CodeName = "Int"; 
			BuildNumber_.AllowDBNull = true;
  
			BuildNumber_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JLQtdGA0YHQuNGPIC0g0LHQuNC70LQ="); 
			BuildNumber_.ParentRow = this; 
			fieldAdd(F_N_BuildNumber, BuildNumber_); 

			Revision_ = new FieldInt(F_N_Revision, 0);  
			Revision_.CodeName = "Int"; 
			Revision_.AllowDBNull = true;
  
			Revision_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KDQtdCy0LjQt9C40Y8="); 
			Revision_.ParentRow = this; 
			fieldAdd(F_N_Revision, Revision_); 

			// The file field gets its field name, this row's type name, two empty strings and the
			// owning row. Unlike the other fields except Name, it disallows DB null.
			InstallFile_ = new FieldFile(F_N_InstallFile, ((IRow)this).TypeName, string.Empty, string.Empty, this); 
			InstallFile_.CodeName = "File"; 
			InstallFile_.AllowDBNull = false;
  
			InstallFile_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KPRgdGC0LDQvdC+0LLQvtGH0L3Ri9C5INGE0LDQudC7"); 
			InstallFile_.ParentRow = this; 
			fieldAdd(F_N_InstallFile, InstallFile_); 

			Sign_ = new FieldMemo(F_N_Sign, string.Empty);  
			Sign_.CodeName = "Memo"; 
			Sign_.AllowDBNull = true;
  
			Sign_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/QvtC00L/QuNGB0Yw="); 
			Sign_.ParentRow = this; 
			fieldAdd(F_N_Sign, Sign_); 

			// The reference field is created with the name STDCryptoProvider and an empty Guid.
			// The default view column for CryptoRef sets its DocumentTypeName attribute to the
			// same string.
			CryptoRef_ = new GalbeTec(F_N_CryptoRef, "STDCryptoProvider", this, new Guid()); 
			CryptoRef_.CodeName = "DocumentReference"; 
			CryptoRef_.AllowDBNull = true;
  
			CryptoRef_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JrRgNC40L/RgtC+LdC/0YDQvtCy0LDQudC00LXRgA=="); 
			CryptoRef_.ParentRow = this; 
			fieldAdd(F_N_CryptoRef, CryptoRef_);
            // The child collection exists only for non-template rows that have a parent. Otherwise
            // FDDBCHostedTypesCollection_ stays null, and both the collection property and
            // PieceByKey return null.
            if ((parent != null) && (!isTemplate_))
            {
                FDDBCHostedTypesCollection_ = new FDDBCHostedTypesCollection(FDDBCHostedTypesKey, (Document)parent.Document, this);
                PieceCollectionAdd(FDDBCHostedTypesKey, FDDBCHostedTypesCollection_);
            } 
            // This runs only if the base row defines ParentTreeRowID. The value is Guid.Empty when
            // there is no tree parent.
            if (this.FieldByName("ParentTreeRowID") != null)
            {  
                this.FieldByName("ParentTreeRowID").FieldValue = ParentTreeRow == null ? Guid.Empty : ParentTreeRow.ID;
            }

            // Registers the row with its document only when the document implements
            // IObjectSubscriber.
            if ((this.Document is IObjectSubscriber)) ((IObjectSubscriber)Document).SubScribe_Row(this);
            onload = false;  
        }

        /// <summary>
        /// For a template row, base.Save is skipped and true is returned, but both hooks still run.
        /// The after-hook gets the recursive flag, not the save result.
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
        /// Same flow as Save(recursive), except the after-hook always receives false.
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
        /// Returns null for template rows, blank keys and unknown keys. The string switch is
        /// case-sensitive, so only the exact text FDDBCHostedTypes matches.
        /// </summary>
        public override IRowCollection PieceByKey(string Key)
        {
            if (isTemplate_)
                return null;

            if (string.IsNullOrWhiteSpace(Key))
                return null;
            switch (Key)
            {
               case FDDBCHostedTypesKey:
                     return FDDBCHostedTypesCollection_;
               default:
                    return null;
            }
        }     
        /// <summary>
        /// The explicit interface member forwards to the overridden Summary, so both paths give the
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
		/// Order of precedence: a template row returns TypeName; next, a non-blank result from
		/// summary_template_ wins; otherwise the non-empty Name and version texts are joined, each
		/// followed by a space. For example, Name "Client" with versions 2, 1, 3 and 5, if each
		/// ViewValue prints as its number, gives "Client 2 1 3 5 " with a trailing space.
		/// </summary>
		public override string Summary
        {
			       
            get
            {
				if (isTemplate_) return TypeName;
                
                string ss = string.Empty;
                if (!string.IsNullOrWhiteSpace(summary_template_))
                {
                    ss = CalculatedSummary(summary_template_);
                    if (!string.IsNullOrWhiteSpace(ss))
                    {
                        return ss;
                    }
                }
                ss = string.Empty + (Name_.IsEmpty ? string.Empty : Name_Summary + " ") + (MajorVersion_.IsEmpty ? string.Empty : MajorVersion_Summary + " ") + (MinorVersion_.IsEmpty ? string.Empty : MinorVersion_Summary + " ") + (BuildNumber_.IsEmpty ? string.Empty : BuildNumber_Summary + " ") + (Revision_.IsEmpty ? string.Empty : Revision_Summary + " ") + string.Empty;
                
				// If every part was empty and the row has fields, the raw Name value is used.
				// Failing that, Name_Summary is used, capped at 511 characters, so a text of 512
				// or more characters is cut to 511.
				if (string.IsNullOrWhiteSpace(ss))                
                {
                    string result0;
                    if (FieldKeys.Count > 0)
                    {
                        IField f0 = FieldByName(F_N_Name);
                        if (f0 != null && f0.FieldValue != null)
                        {
                            ss = f0.FieldValue.ToString();
                        }
                        else
                        {
                            result0 = Name_Summary;
						    if (result0 != null) if (result0.Length < 512) ss = result0; else ss = result0.Substring(0, 511); 
                        }
                    }
                }
				// The hook currently returns its input unchanged.
				ss = GetSummary_ManualCode(ss);
				return ss;
             }
        }
        
        public override IRow Copy()
        {
            // The copy gets the same manager, document, parents and type name, but is never a
            // template. It is flagged as a copy before CopyTo fills in its values.
            IRow row = new FDDBCWorkPlaces(manager_, document_, parent_, ParentRow, ParentTreeRow, false, TypeName);
            ((FDDBCWorkPlaces)row).isCopy_ = true;
            this.CopyTo(row);
            return row;
        }

        public override void CopyTo(IRow row)
        {  
            base.CopyTo(row); 
        }
        
         
        #region IRow Members

        /// <summary>
        /// Rebinds each private field reference from fieldcollection by its name constant, then
        /// calls the base. A field stored under one of these names with a different type makes the
        /// cast throw InvalidCastException.
        /// </summary>
        protected override void loadFieldsBack()
        {
            Name_ = (FieldString)fieldcollection[F_N_Name]; 
            Code_ = (FieldString)fieldcollection[F_N_Code]; 
            AWPID_ = (FieldGuid)fieldcollection[F_N_AWPID]; 
            MajorVersion_ = (FieldInt)fieldcollection[F_N_MajorVersion]; 
            MinorVersion_ = (FieldInt)fieldcollection[F_N_MinorVersion]; 
            BuildNumber_ = (FieldInt)fieldcollection[F_N_BuildNumber]; 
            Revision_ = (FieldInt)fieldcollection[F_N_Revision]; 
            InstallFile_ = (FieldFile)fieldcollection[F_N_InstallFile]; 
            Sign_ = (FieldMemo)fieldcollection[F_N_Sign]; 
            CryptoRef_ = (GalbeTec)fieldcollection[F_N_CryptoRef]; 
            base.loadFieldsBack();  
        } 

        protected override void loadCollectionBack()
        {
            // Rebinds the child collection from the piece collection using the same key that
            // initRow registered it under.
            FDDBCHostedTypesCollection_ = (FDDBCHostedTypesCollection)PieceCollection_[FDDBCHostedTypesKey];
            base.loadCollectionBack();
        }
        /// <summary>
        /// Fixed at false for this row type.
        /// </summary>
        public override bool IsHaveMultilanguageData
        {
            get
            {
                return false;
            }
        }
        /// <summary>
        /// Fixed at false, so this row type reports itself as not loggable.
        /// </summary>
        public override bool IsLoggable
        {
            get
            {
                return false;
            }
        }
        /// <summary>
        /// The target row ends up sharing this row's child collection instance, not a separate one.
        /// A target that is not an FDDBCWorkPlaces becomes null through the as cast and throws
        /// NullReferenceException.
        /// </summary>
        protected override void setCollectionInCopy(Row row_in)
        {
            (row_in as FDDBCWorkPlaces).FDDBCHostedTypesCollection_ = this.FDDBCHostedTypesCollection_;
            base.setCollectionInCopy(row_in);
        }

		/// <summary>
		/// The constructor, summary and save hooks are empty, so adding code here changes every
		/// constructor and both Save overloads at once.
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
