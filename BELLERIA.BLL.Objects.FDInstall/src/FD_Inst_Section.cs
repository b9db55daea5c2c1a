/*
 * Defines the FD_Inst_Section row with eight typed fields (two strings, four enums and two row
 * references) and one child collection of FD_Inst_Sec_Files rows. Each field and the collection
 * are registered with the base Row by name, so generic code reaches them through FieldByName and
 * PieceByKey while the typed properties read the same objects. Every constructor runs the same
 * sequence: an empty before-hook, fixed type and document names, initRow to build the fields, then
 * an empty after-hook. Only the Guid constructor marks the row new and stamps its ID. Template
 * rows skip the base save, get no child collection and report TypeName as their summary.
 */
using System;

using BELLERIA.Constants;
using BELLERIA.Common;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields;

namespace BELLERIA.BLL.Objects.FDInstall
{
	public class FD_Inst_Section : Row, IRow, IRowEvents
	{
		/// <summary>
		/// Set in initRow from the document's row template named FD_Inst_Section, but only when the
		/// row has a document and is not itself a template; otherwise it stays null.
		/// </summary>
		protected IRow rowtemplate;

		/// <summary>
		/// These names are the keys in the base field collection, and loadFieldsBack uses them to
		/// find the typed fields again, so renaming one here affects both places; the same strings
		/// also appear in FD_Inst_Section_Constants.
		/// </summary>
		public const string F_N_TheName = "TheName";
		public const string F_N_IsVisible = "IsVisible";
		public const string F_N_TheDescription = "TheDescription";
		public const string F_N_IsNotDeletable = "IsNotDeletable";
		public const string F_N_TheTargetPlatform = "TheTargetPlatform";
		public const string F_N_IsCustomSection = "IsCustomSection";
		public const string F_N_CustomSectionInstall = "CustomSectionInstall";
		public const string F_N_CustomSectionUnInstall = "CustomSectionUnInstall";
		/// <summary>
		/// Key used to register the file collection with PieceCollectionAdd and to find it again in
		/// PieceByKey and loadCollectionBack.
		/// </summary>
		public const string FD_Inst_Sec_FilesKey = "FD_Inst_Sec_Files";

	    public FieldString FIELD_TheName { get { return this.TheName_; } }

	    /// <summary>
	    /// Each _Summary property returns the field's ViewValue as text, or an empty string when
	    /// ViewValue is null; the Summary getter builds on TheName_Summary.
	    /// </summary>
	    public string TheName_Summary { get { return FIELD_TheName.ViewValue == null ? String.Empty : FIELD_TheName.ViewValue.ToString(); } }

	    public string TheName
	    {
	        get { return this.TheName_.Value; }
	        set { this.TheName_.Value = value; }
	    }

	    public FieldEnum FIELD_IsVisible { get { return this.IsVisible_; } }

	    public string IsVisible_Summary { get { return FIELD_IsVisible.ViewValue == null ? String.Empty : FIELD_IsVisible.ViewValue.ToString(); } }

	    public enumYesNo IsVisible
	    {
	        // The cast does not check the int, so the -1 default that initRow gives every enum
	        // field is returned as it is.
	        get { return (enumYesNo)this.IsVisible_.Value; }
	        set { this.IsVisible_.Value = (int)value; }
	    }

	    public FieldString FIELD_TheDescription { get { return this.TheDescription_; } }

	    public string TheDescription_Summary { get { return FIELD_TheDescription.ViewValue == null ? String.Empty : FIELD_TheDescription.ViewValue.ToString(); } }

	    public string TheDescription
	    {
	        get { return this.TheDescription_.Value; }
	        set { this.TheDescription_.Value = value; }
	    }

	    public FieldEnum FIELD_IsNotDeletable { get { return this.IsNotDeletable_; } }

	    public string IsNotDeletable_Summary { get { return FIELD_IsNotDeletable.ViewValue == null ? String.Empty : FIELD_IsNotDeletable.ViewValue.ToString(); } }

	    public enumYesNo IsNotDeletable
	    {
	        get { return (enumYesNo)this.IsNotDeletable_.Value; }
	        set { this.IsNotDeletable_.Value = (int)value; }
	    }

	    public FieldEnum FIELD_TheTargetPlatform { get { return this.TheTargetPlatform_; } }

	    public string TheTargetPlatform_Summary { get { return FIELD_TheTargetPlatform.ViewValue == null ? String.Empty : FIELD_TheTargetPlatform.ViewValue.ToString(); } }

	    /// <summary>
	    /// Unlike the YesNo fields, the platform is exposed as a plain int; its allowed values come
	    /// from the DevelopmentBase enumerator table that initRow attaches.
	    /// </summary>
	    public int TheTargetPlatform
	    {
	        get { return this.TheTargetPlatform_.Value; }
	        set { this.TheTargetPlatform_.Value = value; }
	    }

	    public FieldEnum FIELD_IsCustomSection { get { return this.IsCustomSection_; } }

	    public string IsCustomSection_Summary { get { return FIELD_IsCustomSection.ViewValue == null ? String.Empty : FIELD_IsCustomSection.ViewValue.ToString(); } }

	    public enumYesNo IsCustomSection
	    {
	        get { return (enumYesNo)this.IsCustomSection_.Value; }
	        set { this.IsCustomSection_.Value = (int)value; }
	    }

	    public FieldRow FIELD_CustomSectionInstall { get { return this.CustomSectionInstall_; } }

	    public string CustomSectionInstall_Summary { get { return FIELD_CustomSectionInstall.ViewValue == null ? String.Empty : FIELD_CustomSectionInstall.ViewValue.ToString(); } }

	    /// <summary>
	    /// initRow sets up the FieldRow behind this property with the FD_Inst_Common row type and
	    /// the FDInstall document type, starting at Guid.Empty.
	    /// </summary>
	    public IRow CustomSectionInstall
	    {
	        get { return this.CustomSectionInstall_.Value; }
	        set { this.CustomSectionInstall_.Value = value; }
	    }

	    public FieldRow FIELD_CustomSectionUnInstall { get { return this.CustomSectionUnInstall_; } }

	    public string CustomSectionUnInstall_Summary { get { return FIELD_CustomSectionUnInstall.ViewValue == null ? String.Empty : FIELD_CustomSectionUnInstall.ViewValue.ToString(); } }

	    public IRow CustomSectionUnInstall
	    {
	        get { return this.CustomSectionUnInstall_.Value; }
	        set { this.CustomSectionUnInstall_.Value = value; }
	    }

	    /// <summary>
		/// Блок FD_Inst_Sec_Files
		/// </summary>
	    public FD_Inst_Sec_FilesCollection FD_Inst_Sec_FilesCollection
	    {
			// Null for template rows and for rows built without a parent collection, because
			// initRow only creates it when neither is the case.
			get { return FD_Inst_Sec_FilesCollection_; }
	    }

		/// <summary>
		/// Backing field objects stay null until initRow creates them; loadFieldsBack later points
		/// them again at the entries stored in fieldcollection.
		/// </summary>
		private FieldString TheName_ = null;
		private FieldEnum IsVisible_ = null;
		private FieldString TheDescription_ = null;
		private FieldEnum IsNotDeletable_ = null;
		private FieldEnum TheTargetPlatform_ = null;
		private FieldEnum IsCustomSection_ = null;
		private FieldRow CustomSectionInstall_ = null;
		private FieldRow CustomSectionUnInstall_ = null;
		private FD_Inst_Sec_FilesCollection FD_Inst_Sec_FilesCollection_ = null;

		
		/// <summary>
		/// Used by FD_Inst_SectionCollection.NewRow. It sets isNew and writes IDnew into the ID
		/// field inside an onload=true bracket. initRow has already cleared onload at its end, so
		/// the flag must be raised again here.
		/// </summary>
		public FD_Inst_Section(IRowCollection parent, IRow parentRow, Guid IDnew) : base(parent, parentRow)
		{
			
			BeforeConstructor_ManualCode();
			
			typeName_ = "FD_Inst_Section";
			documentTypeName_ = "FDInstall";
			isNew = true;
					
			initRow(parent, parentRow);
			
			onload = true;
			FieldByName("ID").FieldValue = IDnew;
			onload = false;
			
			AfterConstructor_ManualCode();
		}
				
		public FD_Inst_Section(IRowCollection parent, IRow parentRow) : base(parent, parentRow)
		{
			
			BeforeConstructor_ManualCode();
			
			typeName_ = "FD_Inst_Section";
			documentTypeName_ = "FDInstall";
					
			initRow(parent, parentRow);
			
			
			AfterConstructor_ManualCode();
		}

		/// <summary>
		/// FD_Inst_SectionCollection.getTemplateRow uses this overload; like the two-argument form,
		/// it sets neither isNew nor the ID itself.
		/// </summary>
		public FD_Inst_Section(IRowCollection parent, IRow parentRow, IRow parentTreeRow) : base(parent, parentRow, parentTreeRow)
		{
			
			BeforeConstructor_ManualCode();
			
			typeName_ = "FD_Inst_Section";
			documentTypeName_ = "FDInstall";
					
			initRow(parent, parentRow);
			
			
			AfterConstructor_ManualCode();
		}

		/// <summary>
		/// The template flag goes to the base constructor, and initRow then branches on isTemplate_
		/// for the row template lookup and the file collection.
		/// </summary>
		public FD_Inst_Section(IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template) : base(document, parent, parentRow, parentTreeRow, template)
		{
			
			BeforeConstructor_ManualCode();
			
			typeName_ = "FD_Inst_Section";
			documentTypeName_ = "FDInstall";
					
			initRow(parent, parentRow);
			
			
			AfterConstructor_ManualCode();
		}
				
		public FD_Inst_Section(IDocument document, IRowCollection parent, IRow parentRow, bool template) : base(document, parent, parentRow, template)
		{
			
			BeforeConstructor_ManualCode();
			
			typeName_ = "FD_Inst_Section";
			documentTypeName_ = "FDInstall";
					
			initRow(parent, parentRow);
			
			
			AfterConstructor_ManualCode();
		}


		/// <summary>
		/// Copy uses this overload. The typeName argument reaches the base constructor, but the
		/// next lines still overwrite typeName_ with the fixed name.
		/// </summary>
		public FD_Inst_Section(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template, string typeName) : base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
		{
			
			BeforeConstructor_ManualCode();
			
			typeName_ = "FD_Inst_Section";
			documentTypeName_ = "FDInstall";
					
			initRow(parent, parentRow);
			
			
			AfterConstructor_ManualCode();
		}
				
		public FD_Inst_Section(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, bool template, string typeName) : base(manager, document, parent, parentRow, template, typeName)
		{
			
			BeforeConstructor_ManualCode();
			
			typeName_ = "FD_Inst_Section";
			documentTypeName_ = "FDInstall";
					
			initRow(parent, parentRow);
				
			
			AfterConstructor_ManualCode();
		}
		
		

		/// <summary>
		/// Builds the row's fields and its child collection. Every constructor calls it once, after
		/// typeName_ and documentTypeName_ are set, and onload stays raised for the whole body.
		/// </summary>
		void initRow(IRowCollection parent, IRow parentRow)
		{
			rowDataType_ = RowDataType.Collection;
			// The caption is kept as a Base64 string and decoded at runtime; the collection's
			// getTypeNameCaption uses the same string.
			current_caption_ = SystemUtils.StringFromBase64String("0KHQtdC60YbQuNC4");

			if (document_ != null && !isTemplate_)
            {
				rowtemplate = Document.GetRowTemplate("FD_Inst_Section");
			}
			fieldRemove("ParentRowID");

			onload = true;
		
			// Because the template is empty, the Summary getter skips CalculatedSummary and goes
			// straight to the name.
			summary_template_ = ""; //Индикатор, что устанавливать Summary вручную (в ManualCode) было удобнее.

			
			TheName_ = new FieldString(F_N_TheName, string.Empty);
			TheName_.MaxLength = 255;
			TheName_.CodeName = "String";
			// TheName is the only field here with AllowDBNull false; every other field accepts
			// null.
			TheName_.AllowDBNull = false;
			TheName_.ParentRow = this;
			fieldAdd(F_N_TheName, TheName_);

			IsVisible_ = new FieldEnum(F_N_IsVisible, -1);
			// The value list is attached only when a Manager exists, so a row built without one
			// still has the field but no YesNo table.
			if (base.Manager != null) IsVisible_.DataTable = Manager.EnumeratorToDataTable("YesNo", false);
			IsVisible_.CodeName = "YesNo";
			IsVisible_.AllowDBNull = true;
			IsVisible_.ParentRow = this;
			fieldAdd(F_N_IsVisible, IsVisible_);

			TheDescription_ = new FieldString(F_N_TheDescription, string.Empty);
			TheDescription_.MaxLength = 255;
			TheDescription_.CodeName = "String";
			TheDescription_.AllowDBNull = true;
			TheDescription_.ParentRow = this;
			fieldAdd(F_N_TheDescription, TheDescription_);

			IsNotDeletable_ = new FieldEnum(F_N_IsNotDeletable, -1);
			if (base.Manager != null) IsNotDeletable_.DataTable = Manager.EnumeratorToDataTable("YesNo", false);
			IsNotDeletable_.CodeName = "YesNo";
			IsNotDeletable_.AllowDBNull = true;
			IsNotDeletable_.ParentRow = this;
			fieldAdd(F_N_IsNotDeletable, IsNotDeletable_);

			TheTargetPlatform_ = new FieldEnum(F_N_TheTargetPlatform, -1);
			if (base.Manager != null) TheTargetPlatform_.DataTable = Manager.EnumeratorToDataTable("DevelopmentBase", false);
			TheTargetPlatform_.CodeName = "DevelopmentBase";
			TheTargetPlatform_.AllowDBNull = true;
			TheTargetPlatform_.ParentRow = this;
			fieldAdd(F_N_TheTargetPlatform, TheTargetPlatform_);

			IsCustomSection_ = new FieldEnum(F_N_IsCustomSection, -1);
			if (base.Manager != null) IsCustomSection_.DataTable = Manager.EnumeratorToDataTable("YesNo", false);
			IsCustomSection_.CodeName = "YesNo";
			IsCustomSection_.AllowDBNull = true;
			IsCustomSection_.ParentRow = this;
			fieldAdd(F_N_IsCustomSection, IsCustomSection_);

			// Both custom section references start at Guid.Empty and receive the Manager along
			// with the FD_Inst_Common row type and the FDInstall document type names.
			CustomSectionInstall_ = new FieldRow(F_N_CustomSectionInstall, Guid.Empty, this.Manager, "FD_Inst_Common", "FDInstall", this);
			CustomSectionInstall_.CodeName = "RowReference";
			CustomSectionInstall_.AllowDBNull = true;
			CustomSectionInstall_.ParentRow = this;
			fieldAdd(F_N_CustomSectionInstall, CustomSectionInstall_);

			CustomSectionUnInstall_ = new FieldRow(F_N_CustomSectionUnInstall, Guid.Empty, this.Manager, "FD_Inst_Common", "FDInstall", this);
			CustomSectionUnInstall_.CodeName = "RowReference";
			CustomSectionUnInstall_.AllowDBNull = true;
			CustomSectionUnInstall_.ParentRow = this;
			fieldAdd(F_N_CustomSectionUnInstall, CustomSectionUnInstall_);

			// Template rows and rows without a parent collection get no file collection.
			if (parent != null && !isTemplate_)
            {
				// The direct cast requires parent.Document to be a Document (or null); any other
				// IDocument implementation throws InvalidCastException here.
				FD_Inst_Sec_FilesCollection_ = new FD_Inst_Sec_FilesCollection(FD_Inst_Sec_FilesKey, (Document)parent.Document, this);
				PieceCollectionAdd(FD_Inst_Sec_FilesKey, FD_Inst_Sec_FilesCollection_);
			}


			//РОДИТЕЛЬСКАЯ ЗАПИСЬ В ДЕРЕВЕ
			if (FieldByName("ParentTreeRowID") != null)
            {
				// Stores the tree parent's ID, or Guid.Empty when there is no tree parent; the
				// step is skipped when the row has no ParentTreeRowID field.
				FieldByName("ParentTreeRowID").FieldValue = ParentTreeRow == null ? Guid.Empty : ParentTreeRow.ID;
			}

			// Subscription comes last, after every field and the collection exist; a document that
			// is not an IObjectSubscriber is simply not told about the row.
			if (Document is IObjectSubscriber)
				((IObjectSubscriber)Document).SubScribe_Row(this);

			onload = false;
		}

		/// <summary>
		/// Template rows are never written: the base save is skipped and true is returned, but both
		/// hooks still run.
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
            // The parameterless save passes false to the after-save hook, in the slot where
            // Save(bool) passes its recursive flag.
            AfterSave_ManualCode(false);
            return result;
		}
		

		/// <summary>
		/// Only FD_Inst_Sec_FilesKey maps to a collection, and it returns the backing field, which
		/// is null for rows built without a parent. Templates, blank keys and any other key give
		/// null.
		/// </summary>
		public override IRowCollection PieceByKey(string Key)
		{
			if (isTemplate_)
				return null;
			
			if (string.IsNullOrWhiteSpace(Key))
				return null;

				switch (Key)
			{
				case FD_Inst_Sec_FilesKey:
					return FD_Inst_Sec_FilesCollection_;
			}
			return null;
		}


		/// <summary>
		/// The explicit IRow member forwards to the overridable Summary, so callers holding an IRow
		/// get the same text.
		/// </summary>
		string IRow.Summary
		{
			get
			{
				return Summary;
			}
		}

	    /// <summary>
	    /// The order of preference is: TypeName for templates, then a non-blank CalculatedSummary
	    /// result, then TheName's view text plus one space, then a field named Name, then
	    /// TheName_Summary. Only the last three paths pass through GetSummary_ManualCode.
	    /// </summary>
	    public override string Summary
		{
			get
			{
				if (isTemplate_)
					return TypeName;

                string result = String.Empty;
                if (!String.IsNullOrWhiteSpace(summary_template_))
                {
                    result = CalculatedSummary(summary_template_);
                    if (!string.IsNullOrWhiteSpace(result))
                    {
                        return result;
                    }
                }

                // A name of Main gives "Main " with a trailing space; an empty TheName gives an
                // empty string and falls through to the next steps.
                result = String.Empty + 
					(FIELD_TheName.IsEmpty? string.Empty : this.TheName_Summary + " ") +
					string.Empty
					;

				if (string.IsNullOrWhiteSpace(result))
				{
					if (FieldKeys.Count > 0)
					{
						// initRow does not create a field named Name. Without one, the else branch
						// uses TheName_Summary, cut to its first 511 characters when it has 512 or
						// more (a 600-character text becomes 511 characters).
						IField field = FieldByName("Name");
						if( field != null && field.FieldValue != null)
						{
							result = field.FieldValue.ToString();

						}
						else
                        {
                            //Если имя не задано, то берется первая запись.
                            if (TheName_Summary != null) 
							if(TheName_Summary.Length < 512)
							result = TheName_Summary;
							else
								result = TheName_Summary.Substring(0, 511);
						}
					}
				}

				// Skipped for templates and for a CalculatedSummary early return; on every other
				// path, the text returned here is the final summary.
				result = GetSummary_ManualCode(result);

				return result;
			}
		}
		
		
		/// <summary>
        /// Создаётся  новый объект в памяти.
        /// </summary>
		public override IRow Copy()
		{
			// The copy is built as a non-template with this row's manager, document, parent
			// collection, parent and tree parent. It is not added to any collection here, and
			// isCopy_ is set before CopyTo fills in its values.
			IRow result = new FD_Inst_Section(manager_, document_, parent_, ParentRow, ParentTreeRow, false, TypeName);
			((FD_Inst_Section)result).isCopy_ = true;
			CopyTo(result);
			return result;
		}
		
		public override void CopyTo(IRow row)
		{
			// Adds nothing to the base copy.
			base.CopyTo(row); 
		}
		
		
    	/// <summary>
    	/// Points each typed backing field at the object stored under its name in fieldcollection,
    	/// so the typed properties and the generic field list share the same instances.
    	/// </summary>
    	protected override void loadFieldsBack()
    	{
			TheName_ = (FieldString)fieldcollection[F_N_TheName];
			IsVisible_ = (FieldEnum)fieldcollection[F_N_IsVisible];
			TheDescription_ = (FieldString)fieldcollection[F_N_TheDescription];
			IsNotDeletable_ = (FieldEnum)fieldcollection[F_N_IsNotDeletable];
			TheTargetPlatform_ = (FieldEnum)fieldcollection[F_N_TheTargetPlatform];
			IsCustomSection_ = (FieldEnum)fieldcollection[F_N_IsCustomSection];
			CustomSectionInstall_ = (FieldRow)fieldcollection[F_N_CustomSectionInstall];
			CustomSectionUnInstall_ = (FieldRow)fieldcollection[F_N_CustomSectionUnInstall];
    		base.loadFieldsBack();
    	}
    	
    	protected  override void loadCollectionBack()
    	{
			// Same step for the file collection, read from PieceCollection_ under
			// FD_Inst_Sec_FilesKey.
			FD_Inst_Sec_FilesCollection_ = (FD_Inst_Sec_FilesCollection)PieceCollection_[FD_Inst_Sec_FilesKey];
			base.loadCollectionBack();
    	}
    	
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
			(row_in as FD_Inst_Section).FD_Inst_Sec_FilesCollection_ = FD_Inst_Sec_FilesCollection_;
    		base.setCollectionInCopy(row_in);
    	}
		

		/// <summary>
		/// Runs after the base constructor but before typeName_ and any field are set, so code
		/// added here cannot use the typed fields.
		/// </summary>
		protected void BeforeConstructor_ManualCode()
		{
		}

		/// <summary>
		/// Runs after initRow, when every field exists, and so does the file collection for
		/// non-template rows that have a parent.
		/// </summary>
		protected void AfterConstructor_ManualCode()
		{
		}

		/// <summary>
		/// Both save hooks run for template rows too, even though their base save is skipped.
		/// </summary>
		protected void BeforeSave_ManualCode()
		{
		}

		protected void AfterSave_ManualCode(bool result)
		{
		}

		/// <summary>
		/// Receives the text chosen by the Summary getter and returns the final summary; returning
		/// it unchanged keeps the default.
		/// </summary>
		protected string GetSummary_ManualCode(string result)
        {
            return result;
        }
	}
}
