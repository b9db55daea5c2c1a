/*
 * Defines one row type of the FDInstall document that holds seven string settings, a reference to
 * a row of type FD_Inst_Sec_Files, and a child collection keyed by FD_Inst_Build_SecKey. Every
 * constructor runs the empty before-hook, sets the type and document names, calls initRow to build
 * and register the fields and the collection, and then runs the empty after-hook. Typed properties
 * wrap the private field objects, and their setters cut text to the same length set as each
 * field's MaxLength. Template rows skip saving, expose no collection and report their type name as
 * Summary.
 */
using System;

using BELLERIA.Constants;
using BELLERIA.Common;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields;

namespace BELLERIA.BLL.Objects.FDInstall
{
	public class FD_Inst_Build : Row, IRow, IRowEvents
	{
		/// <summary>
		/// Set in initRow only when the row has a document and is not a template, so it stays null
		/// otherwise; nothing in this class reads it afterwards.
		/// </summary>
		protected IRow rowtemplate;

		/// <summary>
		/// These names are the keys for fieldAdd in initRow and for the fieldcollection lookups in
		/// loadFieldsBack, so changing one changes both places at once.
		/// </summary>
		public const string F_N_PRODUCT_NAME = "PRODUCT_NAME";
		public const string F_N_PRODUCT_VERSION = "PRODUCT_VERSION";
		public const string F_N_PRODUCT_PUBLISHER = "PRODUCT_PUBLISHER";
		public const string F_N_PRODUCT_WEB_SITE = "PRODUCT_WEB_SITE";
		public const string F_N_LicensFilePath = "LicensFilePath";
		public const string F_N_MainFileRef = "MainFileRef";
		public const string F_N_InstallDir = "InstallDir";
		public const string F_N_ShortCutDir = "ShortCutDir";
		/// <summary>
		/// The key under which initRow registers the child collection and under which PieceByKey
		/// and loadCollectionBack find it again.
		/// </summary>
		public const string FD_Inst_Build_SecKey = "FD_Inst_Build_Sec";
	
	   
	  
	    /// <summary>
	    /// PRODUCT_NAME
	    /// </summary>
	    public FieldString FIELD_PRODUCT_NAME
	    {
	        get
	        {
	            return this.PRODUCT_NAME_;
	        }
	    }
	    
	    public string PRODUCT_NAME_Summary
	    {
	        get
	        {
	            // A null ViewValue becomes an empty string, so callers such as Summary can
	            // concatenate without null checks; the same pattern repeats for every field below.
	            return FIELD_PRODUCT_NAME.ViewValue == null ? String.Empty : FIELD_PRODUCT_NAME.ViewValue.ToString();
	        }
	    }
	    
	    public string PRODUCT_NAME
	    {
	        get
	        {
	            return this.PRODUCT_NAME_.Value;
	        }
	        set
	        {
	            // Null, empty or all-whitespace input skips the length check and is stored as
	            // given.
	            if(string.IsNullOrWhiteSpace(value))
	            {
	                this.PRODUCT_NAME_.Value = value;
	            }
	            else
	            {
	                // Longer text is cut to the field's MaxLength of 255: a 300-character name
	                // keeps its first 255 characters.
	                this.PRODUCT_NAME_.Value = value.Length > 255 ? value.Substring(0, 255) : value;
	            }
	        }
	    }
	    
	   
	  
	    /// <summary>
	    /// PRODUCT_VERSION
	    /// </summary>
	    public FieldString FIELD_PRODUCT_VERSION
	    {
	        get
	        {
	            return this.PRODUCT_VERSION_;
	        }
	    }
	    
	    public string PRODUCT_VERSION_Summary
	    {
	        get
	        {
	            return FIELD_PRODUCT_VERSION.ViewValue == null ? String.Empty : FIELD_PRODUCT_VERSION.ViewValue.ToString();
	        }
	    }
	    
	    public string PRODUCT_VERSION
	    {
	        get
	        {
	            return this.PRODUCT_VERSION_.Value;
	        }
	        set
	        {
	            if(string.IsNullOrWhiteSpace(value))
	            {
	                this.PRODUCT_VERSION_.Value = value;
	            }
	            else
	            {
	                this.PRODUCT_VERSION_.Value = value.Length > 255 ? value.Substring(0, 255) : value;
	            }
	        }
	    }
	    
	   
	  
	    /// <summary>
	    /// PRODUCT_PUBLISHER
	    /// </summary>
	    public FieldString FIELD_PRODUCT_PUBLISHER
	    {
	        get
	        {
	            return this.PRODUCT_PUBLISHER_;
	        }
	    }
	    
	    public string PRODUCT_PUBLISHER_Summary
	    {
	        get
	        {
	            return FIELD_PRODUCT_PUBLISHER.ViewValue == null ? String.Empty : FIELD_PRODUCT_PUBLISHER.ViewValue.ToString();
	        }
	    }
	    
	    public string PRODUCT_PUBLISHER
	    {
	        get
	        {
	            return this.PRODUCT_PUBLISHER_.Value;
	        }
	        set
	        {
	            if(string.IsNullOrWhiteSpace(value))
	            {
	                this.PRODUCT_PUBLISHER_.Value = value;
	            }
	            else
	            {
	                this.PRODUCT_PUBLISHER_.Value = value.Length > 255 ? value.Substring(0, 255) : value;
	            }
	        }
	    }
	    
	   
	  
	    /// <summary>
	    /// PRODUCT_WEB_SITE
	    /// </summary>
	    public FieldString FIELD_PRODUCT_WEB_SITE
	    {
	        get
	        {
	            return this.PRODUCT_WEB_SITE_;
	        }
	    }
	    
	    public string PRODUCT_WEB_SITE_Summary
	    {
	        get
	        {
	            return FIELD_PRODUCT_WEB_SITE.ViewValue == null ? String.Empty : FIELD_PRODUCT_WEB_SITE.ViewValue.ToString();
	        }
	    }
	    
	    public string PRODUCT_WEB_SITE
	    {
	        get
	        {
	            return this.PRODUCT_WEB_SITE_.Value;
	        }
	        set
	        {
	            if(string.IsNullOrWhiteSpace(value))
	            {
	                this.PRODUCT_WEB_SITE_.Value = value;
	            }
	            else
	            {
	                this.PRODUCT_WEB_SITE_.Value = value.Length > 255 ? value.Substring(0, 255) : value;
	            }
	        }
	    }
	    
	   
	  
	    /// <summary>
	    /// LicensFilePath
	    /// </summary>
	    public FieldString FIELD_LicensFilePath
	    {
	        get
	        {
	            return this.LicensFilePath_;
	        }
	    }
	    
	    public string LicensFilePath_Summary
	    {
	        get
	        {
	            return FIELD_LicensFilePath.ViewValue == null ? String.Empty : FIELD_LicensFilePath.ViewValue.ToString();
	        }
	    }
	    
	    public string LicensFilePath
	    {
	        get
	        {
	            return this.LicensFilePath_.Value;
	        }
	        set
	        {
	            if(string.IsNullOrWhiteSpace(value))
	            {
	                this.LicensFilePath_.Value = value;
	            }
	            else
	            {
	                // This field allows 2048 characters, matching the MaxLength set in initRow, so
	                // a 3000-character path is stored as its first 2048.
	                this.LicensFilePath_.Value = value.Length > 2048 ? value.Substring(0, 2048) : value;
	            }
	        }
	    }
	    
	   
	  
	    /// <summary>
	    /// MainFileRef
	    /// </summary>
	    public FieldRow FIELD_MainFileRef
	    {
	        get
	        {
	            return this.MainFileRef_;
	        }
	    }
	    
	    public string MainFileRef_Summary
	    {
	        get
	        {
	            return FIELD_MainFileRef.ViewValue == null ? String.Empty : FIELD_MainFileRef.ViewValue.ToString();
	        }
	    }
	    
	    public IRow MainFileRef
	    {
	        get
	        {
	            // The reference is read and written through the FieldRow without any length or
	            // type check here.
	            return this.MainFileRef_.Value;
	        }
	        set
	        {
	        	this.MainFileRef_.Value = value;
	        }
	    }
	    
	   
	  
	    /// <summary>
	    /// InstallDir
	    /// </summary>
	    public FieldString FIELD_InstallDir
	    {
	        get
	        {
	            return this.InstallDir_;
	        }
	    }
	    
	    public string InstallDir_Summary
	    {
	        get
	        {
	            return FIELD_InstallDir.ViewValue == null ? String.Empty : FIELD_InstallDir.ViewValue.ToString();
	        }
	    }
	    
	    public string InstallDir
	    {
	        get
	        {
	            return this.InstallDir_.Value;
	        }
	        set
	        {
	            if(string.IsNullOrWhiteSpace(value))
	            {
	                this.InstallDir_.Value = value;
	            }
	            else
	            {
	                // The limit here is 1024, the same as InstallDir_.MaxLength in initRow.
	                this.InstallDir_.Value = value.Length > 1024 ? value.Substring(0, 1024) : value;
	            }
	        }
	    }
	    
	   
	  
	    /// <summary>
	    /// ShortCutDir
	    /// </summary>
	    public FieldString FIELD_ShortCutDir
	    {
	        get
	        {
	            return this.ShortCutDir_;
	        }
	    }
	    
	    public string ShortCutDir_Summary
	    {
	        get
	        {
	            return FIELD_ShortCutDir.ViewValue == null ? String.Empty : FIELD_ShortCutDir.ViewValue.ToString();
	        }
	    }
	    
	    public string ShortCutDir
	    {
	        get
	        {
	            return this.ShortCutDir_.Value;
	        }
	        set
	        {
	            if(string.IsNullOrWhiteSpace(value))
	            {
	                this.ShortCutDir_.Value = value;
	            }
	            else
	            {
	                this.ShortCutDir_.Value = value.Length > 255 ? value.Substring(0, 255) : value;
	            }
	        }
	    }
	    
	   
	  
	    /// <summary>
		/// Блок FD_Inst_Build_Sec
		/// </summary>
	    
	    public FD_Inst_Build_SecCollection FD_Inst_Build_SecCollection
	    {
			// Null when the row was built without a parent collection or as a template, because
			// initRow creates the collection only in the other case.
			get { return FD_Inst_Build_SecCollection_; }
	    }

	    
		private FieldString PRODUCT_NAME_ = null;
		private FieldString PRODUCT_VERSION_ = null;
		private FieldString PRODUCT_PUBLISHER_ = null;
		private FieldString PRODUCT_WEB_SITE_ = null;
		private FieldString LicensFilePath_ = null;
		private FieldRow MainFileRef_ = null;
		private FieldString InstallDir_ = null;
		private FieldString ShortCutDir_ = null;
		/// <summary>
		/// Set from a Base64-decoded string at construction, separately from the row caption that
		/// initRow sets.
		/// </summary>
		public string FD_Inst_Build_SecCaption = SystemUtils.StringFromBase64String("0KHQtdC60YbQuNC4");
		private FD_Inst_Build_SecCollection FD_Inst_Build_SecCollection_ = null;

		
		/// <summary>
		/// Only this constructor marks the row as new and assigns the given identifier.
		/// </summary>
		public FD_Inst_Build(IRowCollection parent, IRow parentRow, Guid IDnew) : base(parent, parentRow)
		{
			
			BeforeConstructor_ManualCode();
			
			typeName_ = "FD_Inst_Build";
			documentTypeName_ = "FDInstall";
			isNew = true;
					
			// initRow ends by setting onload to false, so the flag is raised again just for the ID
			// write below.
			initRow(parent, parentRow);
			
			onload = true;
			FieldByName("ID").FieldValue = IDnew;
			onload = false;
			
			AfterConstructor_ManualCode();
		}
				
		/// <summary>
		/// Unlike the Guid overload, this and the remaining constructors leave isNew and the ID as
		/// the base constructor set them.
		/// </summary>
		public FD_Inst_Build(IRowCollection parent, IRow parentRow) : base(parent, parentRow)
		{
			
			BeforeConstructor_ManualCode();
			
			typeName_ = "FD_Inst_Build";
			documentTypeName_ = "FDInstall";
					
			initRow(parent, parentRow);
			
			
			AfterConstructor_ManualCode();
		}

		public FD_Inst_Build(IRowCollection parent, IRow parentRow, IRow parentTreeRow) : base(parent, parentRow, parentTreeRow)
		{
			
			BeforeConstructor_ManualCode();
			
			typeName_ = "FD_Inst_Build";
			documentTypeName_ = "FDInstall";
					
			initRow(parent, parentRow);
			
			
			AfterConstructor_ManualCode();
		}

		public FD_Inst_Build(IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template) : base(document, parent, parentRow, parentTreeRow, template)
		{
			
			BeforeConstructor_ManualCode();
			
			typeName_ = "FD_Inst_Build";
			documentTypeName_ = "FDInstall";
					
			initRow(parent, parentRow);
			
			
			AfterConstructor_ManualCode();
		}
				
		public FD_Inst_Build(IDocument document, IRowCollection parent, IRow parentRow, bool template) : base(document, parent, parentRow, template)
		{
			
			BeforeConstructor_ManualCode();
			
			typeName_ = "FD_Inst_Build";
			documentTypeName_ = "FDInstall";
					
			initRow(parent, parentRow);
			
			
			AfterConstructor_ManualCode();
		}


		public FD_Inst_Build(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template, string typeName) : base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
		{
			
			BeforeConstructor_ManualCode();
			
			typeName_ = "FD_Inst_Build";
			documentTypeName_ = "FDInstall";
					
			initRow(parent, parentRow);
			
			
			AfterConstructor_ManualCode();
		}
				
		public FD_Inst_Build(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, bool template, string typeName) : base(manager, document, parent, parentRow, template, typeName)
		{
			
			BeforeConstructor_ManualCode();
			
			typeName_ = "FD_Inst_Build";
			documentTypeName_ = "FDInstall";
					
			initRow(parent, parentRow);
				
			
			AfterConstructor_ManualCode();
		}
		
		

		/// <summary>
		/// Builds the row's fields in a fixed order, each with its maximum length, code name, null
		/// rule, caption and parent, registers them by name, then creates the child collection,
		/// fills the tree-parent field and subscribes the row to its document; onload stays true
		/// for the whole build.
		/// </summary>
		void initRow(IRowCollection parent, IRow parentRow)
		{
			rowDataType_ = RowDataType.Collection;
			current_caption_ = SystemUtils.StringFromBase64String("0KHQsdC+0YDQutC4");

			// The template lookup needs a live document, so rows built without one, or templates
			// themselves, get no template row.
			if (document_ != null && !isTemplate_)
            {
				rowtemplate = Document.GetRowTemplate("FD_Inst_Build");
			}
			// Removes the ParentRowID field from this row's field set before its own fields are
			// added.
			fieldRemove("ParentRowID");

			onload = true;
		
			// An empty template makes Summary skip CalculatedSummary and build its text from
			// PRODUCT_NAME directly.
			summary_template_ = ""; //Индикатор, что устанавливать Summary вручную (в ManualCode) было удобнее.

			
			PRODUCT_NAME_ = new FieldString(F_N_PRODUCT_NAME, string.Empty);
			PRODUCT_NAME_.MaxLength = 255;
			PRODUCT_NAME_.CodeName = "String";
			PRODUCT_NAME_.AllowDBNull = false;
			PRODUCT_NAME_.Caption = SystemUtils.StringFromBase64String("UFJPRFVDVF9OQU1F");
			PRODUCT_NAME_.ParentRow = this;
			fieldAdd(F_N_PRODUCT_NAME, PRODUCT_NAME_);
			
			PRODUCT_VERSION_ = new FieldString(F_N_PRODUCT_VERSION, string.Empty);
			PRODUCT_VERSION_.MaxLength = 255;
			PRODUCT_VERSION_.CodeName = "String";
			PRODUCT_VERSION_.AllowDBNull = false;
			PRODUCT_VERSION_.Caption = SystemUtils.StringFromBase64String("UFJPRFVDVF9WRVJTSU9O");
			PRODUCT_VERSION_.ParentRow = this;
			fieldAdd(F_N_PRODUCT_VERSION, PRODUCT_VERSION_);
			
			PRODUCT_PUBLISHER_ = new FieldString(F_N_PRODUCT_PUBLISHER, string.Empty);
			PRODUCT_PUBLISHER_.MaxLength = 255;
			PRODUCT_PUBLISHER_.CodeName = "String";
			PRODUCT_PUBLISHER_.AllowDBNull = false;
			PRODUCT_PUBLISHER_.Caption = SystemUtils.StringFromBase64String("UFJPRFVDVF9QVUJMSVNIRVI=");
			PRODUCT_PUBLISHER_.ParentRow = this;
			fieldAdd(F_N_PRODUCT_PUBLISHER, PRODUCT_PUBLISHER_);
			
			PRODUCT_WEB_SITE_ = new FieldString(F_N_PRODUCT_WEB_SITE, string.Empty);
			PRODUCT_WEB_SITE_.MaxLength = 255;
			PRODUCT_WEB_SITE_.CodeName = "String";
			PRODUCT_WEB_SITE_.AllowDBNull = false;
			PRODUCT_WEB_SITE_.Caption = SystemUtils.StringFromBase64String("UFJPRFVDVF9XRUJfU0lURQ==");
			PRODUCT_WEB_SITE_.ParentRow = this;
			fieldAdd(F_N_PRODUCT_WEB_SITE, PRODUCT_WEB_SITE_);
			
			LicensFilePath_ = new FieldString(F_N_LicensFilePath, string.Empty);
			LicensFilePath_.MaxLength = 2048;
			LicensFilePath_.CodeName = "String";
			LicensFilePath_.AllowDBNull = false;
			LicensFilePath_.Caption = SystemUtils.StringFromBase64String("0KTQsNC50Lsg0YEg0LvQuNGG0LXQvdC30LjQvtC90L3Ri9C8INGB0L7Qs9C70LDRiNC10L3QuNC10Lw=");
			LicensFilePath_.ParentRow = this;
			fieldAdd(F_N_LicensFilePath, LicensFilePath_);
			
			// The reference starts as Guid.Empty. It points to rows of type
			// FD_Inst_Sec_Files in the FDInstall document, and it is the only field created
			// with AllowDBNull true.
			MainFileRef_ = new FieldRow(F_N_MainFileRef, Guid.Empty, this.Manager, "FD_Inst_Sec_Files", "FDInstall", this);
			MainFileRef_.CodeName = "RowReference";
			MainFileRef_.AllowDBNull = true;
			MainFileRef_.Caption = SystemUtils.StringFromBase64String("0JPQu9Cw0LLQvdGL0Lkg0YTQsNC50Ls=");
			MainFileRef_.ParentRow = this;
			fieldAdd(F_N_MainFileRef, MainFileRef_);
			
			InstallDir_ = new FieldString(F_N_InstallDir, string.Empty);
			InstallDir_.MaxLength = 1024;
			InstallDir_.CodeName = "String";
			InstallDir_.AllowDBNull = false;
			InstallDir_.Caption = SystemUtils.StringFromBase64String("SW5zdGFsbERpcg==");
			InstallDir_.ParentRow = this;
			fieldAdd(F_N_InstallDir, InstallDir_);
			
			ShortCutDir_ = new FieldString(F_N_ShortCutDir, string.Empty);
			ShortCutDir_.MaxLength = 255;
			ShortCutDir_.CodeName = "String";
			ShortCutDir_.AllowDBNull = false;
			ShortCutDir_.Caption = SystemUtils.StringFromBase64String("U2hvcnRDdXREaXI=");
			ShortCutDir_.ParentRow = this;
			fieldAdd(F_N_ShortCutDir, ShortCutDir_);
			
		    
			// Templates and rows without a parent collection get no child collection, so
			// PieceByKey and the collection property return null for them.
			if (parent != null && !isTemplate_)
            {
				//
				// Коллекция FD_Inst_Build_Sec
				//
				FD_Inst_Build_SecCollection_ = new FD_Inst_Build_SecCollection(FD_Inst_Build_SecKey, (Document)parent.Document, this);
				// Registers the collection in PieceCollection_, where loadCollectionBack reads it
				// back by the same key.
				PieceCollectionAdd(FD_Inst_Build_SecKey, FD_Inst_Build_SecCollection_);
			}


			//РОДИТЕЛЬСКАЯ ЗАПИСЬ В ДЕРЕВЕ
			if (FieldByName("ParentTreeRowID") != null)
            {
				// Runs only if a ParentTreeRowID field exists; a row with no tree parent stores
				// Guid.Empty.
				FieldByName("ParentTreeRowID").FieldValue = ParentTreeRow == null ? Guid.Empty : ParentTreeRow.ID;
			}

			// Subscription happens only when the document implements IObjectSubscriber; any other
			// document is left alone.
			if (Document is IObjectSubscriber)
				((IObjectSubscriber)Document).SubScribe_Row(this);

			onload = false;
		}

		/// <summary>
		/// The hooks run even for templates, which skip the base save and always return true; the
		/// recursive flag is passed both to the base save and to the after-hook.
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
		
		public override bool Save()
        {
            bool result = true;
            BeforeSave_ManualCode();
            if (!isTemplate_)
            {
                result = base.Save();
			}
            // The parameterless overload always reports false to the after-hook.
            AfterSave_ManualCode(false);
            return result;
		}
		

		/// <summary>
		/// Returns the child collection only for FD_Inst_Build_SecKey; templates, blank keys and
		/// any other key give null.
		/// </summary>
		public override IRowCollection PieceByKey(string Key)
		{
			if (isTemplate_)
				return null;
			
			if (string.IsNullOrWhiteSpace(Key))
				return null;

				switch (Key)
			{
				case FD_Inst_Build_SecKey:
					return FD_Inst_Build_SecCollection_;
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
				// Templates short-circuit to their type name before any field is read.
				if (isTemplate_)
					return TypeName;

                string result = String.Empty;
                // With summary_template_ set to empty in initRow, this branch is skipped and the
                // text comes from the fields below.
                if (!String.IsNullOrWhiteSpace(summary_template_))
                {
                    result = CalculatedSummary(summary_template_);
                    if (!string.IsNullOrWhiteSpace(result))
                    {
                        return result;
                    }
                }

                // Only PRODUCT_NAME contributes, followed by a space: a name of "Setup" gives
                // "Setup ", and an empty name gives an empty string.
                result = String.Empty + 
					(FIELD_PRODUCT_NAME.IsEmpty? string.Empty : this.PRODUCT_NAME_Summary + " ") +
					string.Empty
					;

				// When the name is empty, a field named Name is tried next, and if there is none
				// the product name summary is used, cut below 512 characters.
				if (string.IsNullOrWhiteSpace(result))
				{
					if (FieldKeys.Count > 0)
					{
						IField field = FieldByName("Name");
						if( field != null && field.FieldValue != null)
						{
							result = field.FieldValue.ToString();

						}
						else
                        {
                            //Если имя не задано, то берется первая запись.
                            if (PRODUCT_NAME_Summary != null) 
							if(PRODUCT_NAME_Summary.Length < 512)
							result = PRODUCT_NAME_Summary;
							else
								result = PRODUCT_NAME_Summary.Substring(0, 511);
						}
					}
				}

				// The hook currently returns its input unchanged, so the result above is final.
				result = GetSummary_ManualCode(result);

				return result;
			}
		}
		
		
		/// <summary>
        /// Создаётся  новый объект в памяти.
        /// </summary>
		public override IRow Copy()
		{
			// The copy is built through the manager constructor with the template flag false, so
			// it gets its own fields and, if it has a parent, its own collection before CopyTo
			// fills it.
			IRow result = new FD_Inst_Build(manager_, document_, parent_, ParentRow, ParentTreeRow, false, TypeName);
			((FD_Inst_Build)result).isCopy_ = true;
			CopyTo(result);
			return result;
		}
		
		public override void CopyTo(IRow row)
		{
			// Adds nothing to the base copy; any per-field copying comes from Row.
			base.CopyTo(row); 
		}
		
		
    	protected override void loadFieldsBack()
    	{
			// Re-binds each typed field reference to the object stored in fieldcollection under
			// its name; the casts throw InvalidCastException if another field type is stored under
			// one of these names.
			PRODUCT_NAME_ = (FieldString)fieldcollection[F_N_PRODUCT_NAME];
			PRODUCT_VERSION_ = (FieldString)fieldcollection[F_N_PRODUCT_VERSION];
			PRODUCT_PUBLISHER_ = (FieldString)fieldcollection[F_N_PRODUCT_PUBLISHER];
			PRODUCT_WEB_SITE_ = (FieldString)fieldcollection[F_N_PRODUCT_WEB_SITE];
			LicensFilePath_ = (FieldString)fieldcollection[F_N_LicensFilePath];
			MainFileRef_ = (FieldRow)fieldcollection[F_N_MainFileRef];
			InstallDir_ = (FieldString)fieldcollection[F_N_InstallDir];
			ShortCutDir_ = (FieldString)fieldcollection[F_N_ShortCutDir];
    		base.loadFieldsBack();
    	}
    	
    	protected  override void loadCollectionBack()
    	{
			// Re-binds the typed collection reference to the piece stored under
			// FD_Inst_Build_SecKey.
			FD_Inst_Build_SecCollection_ = (FD_Inst_Build_SecCollection)PieceCollection_[FD_Inst_Build_SecKey];
			base.loadCollectionBack();
    	}
    	
    	/// <summary>
    	/// This row type reports that it has no multilanguage data.
    	/// </summary>
    	public override bool IsHaveMultilanguageData
    	{
    		get
    		{
    			return false;
    		}
    	}
    	
    	
    	/// <summary>
    	/// This row type reports that it is not loggable.
    	/// </summary>
    	public override bool IsLoggable
    	{
    		get
    		{
    			return false;
    		}
    	}

    	/// <summary>
    	/// Makes the given row use this row's collection object, so after the call both rows share
    	/// one collection instance rather than two.
    	/// </summary>
    	protected override void setCollectionInCopy(Row row_in)
    	{
			(row_in as FD_Inst_Build).FD_Inst_Build_SecCollection_ = FD_Inst_Build_SecCollection_;
    		base.setCollectionInCopy(row_in);
    	}
		

		/// <summary>
		/// The constructor, Save and Summary hooks are empty, so they change nothing at present;
		/// code added here runs at the points where they are called.
		/// </summary>
		protected void BeforeConstructor_ManualCode()
		{
		}

		protected void AfterConstructor_ManualCode()
		{
		}

		protected void BeforeSave_ManualCode()
		{
		}

		/// <summary>
		/// Despite its parameter name, this receives the recursive flag passed by Save, not the
		/// save result.
		/// </summary>
		protected void AfterSave_ManualCode(bool result)
		{
		}

		/// <summary>
		/// Receives the summary built so far and returns it unchanged.
		/// </summary>
		protected string GetSummary_ManualCode(string result)
        {
            return result;
        }
	}
}
