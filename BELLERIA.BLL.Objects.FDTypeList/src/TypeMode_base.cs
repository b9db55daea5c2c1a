/*
 * Builds a document row type with one localized string field, one string field and six
 * Boolean-valued enum fields, plus two child row collections, and a static companion class of name
 * constants and default journal columns. Every constructor follows the same order: the
 * before-hook, setting the type and document names, initRow to create and register the fields and
 * collections, then the after-hook. Typed properties read and write through private field objects
 * that are also registered in the base field collection, and loadFieldsBack and loadCollectionBack
 * re-fetch them by key. Summary builds a display string from field view values. Save and Copy wrap
 * the base implementations, and Save skips base persistence for template rows.
 */
using System;
using System.Data;
using System.Text;
using System.Data.Common;
using System.Resources;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields;

namespace BELLERIA.BLL.Objects.FDTypeList
{
    /// <summary>
    /// Each private field object here is the same instance registered in the base field collection
    /// under its F_N_ key, so typed properties and FieldByName lookups see one shared value.
    /// </summary>
    public class TypeMode : BELLERIA.BLL.Document.Row, BELLERIA.BLL.Document.IRow, BELLERIA.BLL.Document.IRowEvents
    {
        #region constructors
        /// <summary>
        /// Set in initRow only when a document is present and this row is not a template; otherwise
        /// it stays null.
        /// </summary>
        protected BELLERIA.BLL.Document.IRow rowtemplate;

        #region constants
        /// <summary>
        /// These keys are used both when initRow registers each field with fieldAdd and when
        /// loadFieldsBack looks it up again, so renaming one changes registration and lookup
        /// together.
        /// </summary>
        public const string F_N_Name = "Name";
        public const string F_N_Code = "Code";
        public const string F_N_IsDynamic = "IsDynamic";
        public const string F_N_DefaultMode = "DefaultMode";
        public const string F_N_AllowExcel = "AllowExcel";
        public const string F_N_AllowWord = "AllowWord";
        public const string F_N_AllowXML = "AllowXML";
        public const string F_N_AllowReport = "AllowReport";
        #endregion

        /// <summary>
        /// Creates a new row with a caller-supplied ID. isNew is set before initRow runs. onload is
        /// raised again around the ID assignment because initRow clears it on exit. The ID field is
        /// not among those initRow adds, so it must come from the base row's own set-up.
        /// </summary>
        public TypeMode(BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, System.Guid IDnew) : base(parent, parentRow)
        {
            BeforeConstructor_ManualCode();
            typeName_ = "TypeMode";
            documentTypeName_ = "FDTypeList";

            isNew = true;

            initRow(parent, parentRow);

            onload = true;

            base.FieldByName("ID").FieldValue = IDnew;

            onload = false;

            AfterConstructor_ManualCode();
        }

        /// <summary>
        /// Unlike the IDnew constructor, this one does not set isNew or assign an ID, so both are
        /// left as the base constructor leaves them.
        /// </summary>
        public TypeMode(BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow) : base(parent, parentRow)
        {
            BeforeConstructor_ManualCode();
            typeName_ = "TypeMode";
            documentTypeName_ = "FDTypeList";

            initRow(parent, parentRow);

            AfterConstructor_ManualCode();

        }

        /// <summary>
        /// Passes a tree parent to the base. If the base defines a ParentTreeRowID field, initRow
        /// later copies that parent's ID into it.
        /// </summary>
        public TypeMode(BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow) : base(parent, parentRow, parentTreeRow)
        {
            BeforeConstructor_ManualCode();
            typeName_ = "TypeMode";
            documentTypeName_ = "FDTypeList";

            initRow(parent, parentRow);

            AfterConstructor_ManualCode();
        }

        /// <summary>
        /// The template flag is handed to the base. initRow then reads isTemplate_ to decide
        /// whether to skip the template lookup and creation of the child collections.
        /// </summary>
        public TypeMode(BELLERIA.BLL.Document.IDocument document, BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow, bool template) : base(document, parent, parentRow, parentTreeRow, template)
        {
            BeforeConstructor_ManualCode();
            typeName_ = "TypeMode";
            documentTypeName_ = "FDTypeList";

            initRow(parent, parentRow);

            AfterConstructor_ManualCode();
        }

        public TypeMode(BELLERIA.BLL.Document.IDocument document, BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, bool template) : base(document, parent, parentRow, template)
        {
            BeforeConstructor_ManualCode();
            typeName_ = "TypeMode";
            documentTypeName_ = "FDTypeList";

            initRow(parent, parentRow);

            AfterConstructor_ManualCode();
        }

        /// <summary>
        /// Copy uses this constructor. The typeName argument goes to the base, but typeName_ is
        /// then overwritten with "TypeMode", so this class always reports that name.
        /// </summary>
        public TypeMode(IDocumentManager manager, BELLERIA.BLL.Document.IDocument document, BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow, bool template, string typeName) : base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
        {
	        BeforeConstructor_ManualCode();
            typeName_ = "TypeMode";
            documentTypeName_ = "FDTypeList";

            initRow(parent, parentRow);

            AfterConstructor_ManualCode();
        }

        /// <summary>
        /// Same as the previous constructor but without a tree parent, so ParentTreeRowID is set
        /// from whatever ParentTreeRow the base leaves.
        /// </summary>
        public TypeMode(IDocumentManager manager, BELLERIA.BLL.Document.IDocument document, BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, bool template, string typeName) : base(manager, document, parent, parentRow, template, typeName)
        {
	        BeforeConstructor_ManualCode();
            typeName_ = "TypeMode";
            documentTypeName_ = "FDTypeList";

            initRow(parent, parentRow);

            AfterConstructor_ManualCode();
        }

        /// <summary>
        /// Sets the row kind and caption, then creates each field with its default value, length
        /// limit, nullability and caption. Each field is attached to this row and registered under
        /// its key. onload stays true from field creation until the end of the method.
        /// </summary>
        private void initRow(BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow)
        {
            this.rowDataType_ = BELLERIA.BLL.Document.RowDataType.Collection;
            // The caption is stored Base64-encoded and decoded at run time by the SystemUtils
            // helper; the field captions below use the same approach.
            this.current_caption_ = BELLERIA.Common.SystemUtils.StringFromBase64String("0KDQtdC20LjQvNGLINC00L7QutGD0LzQtdC90YLQsA==");


            // Only a non-template row attached to a document looks up its template; Document must
            // resolve the "TypeMode" entry.
            if (document_ != null && !isTemplate_)
                rowtemplate = Document.GetRowTemplate("TypeMode");

            onload = true;
            // With an empty summary template, Summary skips CalculatedSummary and builds its text
            // from field values, unless something sets summary_template_ later.
            this.summary_template_ = "";

            // Name is localized and nullable, and its MaxLength of 255 matches the truncation in
            // the Name setter.
            Name_ = new BELLERIA.BLL.Fields.FieldStringLocalized(F_N_Name, new Object[] {""});
            Name_.MaxLength = 255;
            Name_.CodeName = "MultiLanguageString";
            Name_.AllowDBNull = true;
            Name_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J3QsNC40LzQtdC90L7QstCw0L3QuNC1");
            Name_.ParentRow = this;
            fieldAdd(F_N_Name, Name_);

            // Code is non-nullable with a limit of 250, which the Code setter enforces by
            // truncating.
            Code_ = new BELLERIA.BLL.Fields.FieldString(F_N_Code, new Object[] {""});
            Code_.MaxLength = 250;
            Code_.CodeName = "String";
            Code_.AllowDBNull = false;
            Code_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQvtC0");
            Code_.ParentRow = this;
            fieldAdd(F_N_Code, Code_);

            // The enum's choice list comes from the manager's "Boolean" enumerator only when
            // Manager is non-null, so a row built without a manager has no DataTable on this
            // field.
            IsDynamic_ = new BELLERIA.BLL.Fields.FieldEnum(F_N_IsDynamic, new Object[] {-1});
            if (this.Manager != null) IsDynamic_.DataTable = Manager.EnumeratorToDataTable("Boolean", false);
            ;
            IsDynamic_.CodeName = "Boolean";
            IsDynamic_.AllowDBNull = false;
            IsDynamic_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JTQuNC90LDQvNC40YfQtdGB0LrQuNC5");
            IsDynamic_.ParentRow = this;
            fieldAdd(F_N_IsDynamic, IsDynamic_);
            // Of the enum fields, only IsDynamic has its -1 default assigned again after
            // registration; the others rely on the constructor default alone.
            IsDynamic_.AssignValue(-1);

            // DefaultMode differs from the other enum fields in two ways: it allows DB null and
            // passes true as the second EnumeratorToDataTable argument, where the others pass
            // false.
            DefaultMode_ = new BELLERIA.BLL.Fields.FieldEnum(F_N_DefaultMode, new Object[] {-1});
            if (this.Manager != null) DefaultMode_.DataTable = Manager.EnumeratorToDataTable("Boolean", true);
            ;
            DefaultMode_.CodeName = "Boolean";
            DefaultMode_.AllowDBNull = true;
            DefaultMode_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J7RgdC90L7QstC90L7QuSDRgNC10LbQuNC8Pw==");
            DefaultMode_.ParentRow = this;
            fieldAdd(F_N_DefaultMode, DefaultMode_);

            // The four Allow fields below share one pattern: a default of -1, no DB null, and a
            // Boolean choice list loaded only when a manager is present.
            AllowExcel_ = new BELLERIA.BLL.Fields.FieldEnum(F_N_AllowExcel, new Object[] {-1});
            if (this.Manager != null) AllowExcel_.DataTable = Manager.EnumeratorToDataTable("Boolean", false);
            ;
            AllowExcel_.CodeName = "Boolean";
            AllowExcel_.AllowDBNull = false;
            AllowExcel_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KDQsNC30YDQtdGI0ZHQvSDRjdC60YHQv9C+0YDRgiDQsiBFeGNlbD8=");
            AllowExcel_.ParentRow = this;
            fieldAdd(F_N_AllowExcel, AllowExcel_);

            AllowWord_ = new BELLERIA.BLL.Fields.FieldEnum(F_N_AllowWord, new Object[] {-1});
            if (this.Manager != null) AllowWord_.DataTable = Manager.EnumeratorToDataTable("Boolean", false);
            ;
            AllowWord_.CodeName = "Boolean";
            AllowWord_.AllowDBNull = false;
            AllowWord_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KDQsNC30YDQtdGI0ZHQvSDRjdC60YHQv9C+0YDRgiDQsiBXb3JkPw==");
            AllowWord_.ParentRow = this;
            fieldAdd(F_N_AllowWord, AllowWord_);

            AllowXML_ = new BELLERIA.BLL.Fields.FieldEnum(F_N_AllowXML, new Object[] {-1});
            if (this.Manager != null) AllowXML_.DataTable = Manager.EnumeratorToDataTable("Boolean", false);
            ;
            AllowXML_.CodeName = "Boolean";
            AllowXML_.AllowDBNull = false;
            AllowXML_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KDQsNC30YDQtdGI0ZHQvSDRjdC60YHQv9C+0YDRgiDQsiBYTUw/");
            AllowXML_.ParentRow = this;
            fieldAdd(F_N_AllowXML, AllowXML_);

            AllowReport_ = new BELLERIA.BLL.Fields.FieldEnum(F_N_AllowReport, new Object[] {-1});
            if (this.Manager != null) AllowReport_.DataTable = Manager.EnumeratorToDataTable("Boolean", false);
            ;
            AllowReport_.CodeName = "Boolean";
            AllowReport_.AllowDBNull = false;
            AllowReport_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KDQsNC30YDQtdGI0ZHQvSDQvtGC0YfRkdGCPw==");
            AllowReport_.ParentRow = this;
            fieldAdd(F_N_AllowReport, AllowReport_);

            //Создаём коллекции
            if (parent != null && !isTemplate_)
	        {
		        // Child collections are created only when a parent collection exists and the row
		        // is not a template. For other rows both stay null and PieceByKey returns null.
		        // The cast requires the parent collection's document to be this namespace's
		        // Document type, otherwise it throws InvalidCastException.
		        TypeModeStructCollection_ = new TypeModeStructCollection(TypeModeStructKey, (BELLERIA.BLL.Objects.FDTypeList.Document)parent.Document, this);
		        base.PieceCollectionAdd(TypeModeStructKey, TypeModeStructCollection_);
		        TypeModeMethodsCollection_ = new TypeModeMethodsCollection(TypeModeMethodsKey, (BELLERIA.BLL.Objects.FDTypeList.Document)parent.Document, this);
		        base.PieceCollectionAdd(TypeModeMethodsKey, TypeModeMethodsCollection_);
	        }

            // The field is filled only if the base defines it, with Guid.Empty standing for "no
            // tree parent".
            if (FieldByName("ParentTreeRowID") != null)
            {
                FieldByName("ParentTreeRowID").FieldValue = this.ParentTreeRow == null ? Guid.Empty : ParentTreeRow.ID;
            }

            // The row subscribes to its document only when the document implements
            // IObjectSubscriber; otherwise no subscription happens.
            if (Document is BELLERIA.BLL.Document.IObjectSubscriber)
            {
                ((BELLERIA.BLL.Document.IObjectSubscriber)Document).SubScribe_Row(this);
            }

            // onload is cleared only after fields, collections, tree link and subscription are all
            // in place.
            onload = false;
        }
        #endregion

        #region fields and collections
        private BELLERIA.BLL.Fields.FieldStringLocalized Name_  = null;
        public BELLERIA.BLL.Fields.FieldStringLocalized FIELD_Name
        {
            get
            {
                return Name_;
            } 
        }
        /// <summary>
        /// Returns an empty string instead of null when the field has no view value, so Summary can
        /// concatenate it without checks.
        /// </summary>
        public string Name_Summary
        {
            get
            {
                return FIELD_Name.ViewValue == null ? string.Empty: FIELD_Name.ViewValue.ToString();
            }
        }
        /// <summary>
        /// The setter stores null, empty or whitespace-only values unchanged. Any other value is
        /// cut to 255 characters: a 300-character string stores its first 255.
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
                {
                    Name_.Value = value;
                }
                else
                {
                    Name_.Value = value.Length > 255 ? value.Substring(0,255) : value;
                }
            }
        }

        private BELLERIA.BLL.Fields.FieldString Code_  = null;
        public BELLERIA.BLL.Fields.FieldString FIELD_Code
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
                return FIELD_Code.ViewValue == null ? string.Empty: FIELD_Code.ViewValue.ToString();
            }
        }
        /// <summary>
        /// The setter follows the same rule as Name, with a 250-character limit: a 260-character
        /// code keeps its first 250 characters.
        /// </summary>
        public string Code
        {
            get
            {
                return Code_.Value;
            }
            set
            {
                if (string.IsNullOrWhiteSpace(value))
                {
                    Code_.Value = value;
                }
                else
                {
                    Code_.Value = value.Length > 250 ? value.Substring(0,250) : value;
                }
            }
        }

        private BELLERIA.BLL.Fields.FieldEnum IsDynamic_  = null;
        public BELLERIA.BLL.Fields.FieldEnum FIELD_IsDynamic
        {
            get
            {
                return IsDynamic_;
            } 
        }
        public string IsDynamic_Summary
        {
            get
            {
                return FIELD_IsDynamic.ViewValue == null ? string.Empty: FIELD_IsDynamic.ViewValue.ToString();
            }
        }
        /// <summary>
        /// The stored integer is cast straight to enumBoolean, and C# enum casts do not check
        /// range. An untouched field therefore reads back as enumBoolean with underlying value -1.
        /// </summary>
        public enumBoolean IsDynamic
        {
            get
            {
                return (enumBoolean)(IsDynamic_.Value);
            }
            set
            {
                IsDynamic_.Value = (int)value;
            }
        }

        private BELLERIA.BLL.Fields.FieldEnum DefaultMode_  = null;
        public BELLERIA.BLL.Fields.FieldEnum FIELD_DefaultMode
        {
            get
            {
                return DefaultMode_;
            } 
        }
        public string DefaultMode_Summary
        {
            get
            {
                return FIELD_DefaultMode.ViewValue == null ? string.Empty: FIELD_DefaultMode.ViewValue.ToString();
            }
        }
        /// <summary>
        /// DefaultMode uses the same integer round trip as IsDynamic. Because its field allows DB
        /// null, what Value yields for a null depends on FieldEnum.
        /// </summary>
        public enumBoolean DefaultMode
        {
            get
            {
                return (enumBoolean)(DefaultMode_.Value);
            }
            set
            {
                DefaultMode_.Value = (int)value;
            }
        }

        private BELLERIA.BLL.Fields.FieldEnum AllowExcel_  = null;
        public BELLERIA.BLL.Fields.FieldEnum FIELD_AllowExcel
        {
            get
            {
                return AllowExcel_;
            } 
        }
        public string AllowExcel_Summary
        {
            get
            {
                return FIELD_AllowExcel.ViewValue == null ? string.Empty: FIELD_AllowExcel.ViewValue.ToString();
            }
        }
        /// <summary>
        /// AllowExcel, AllowWord, AllowXML and AllowReport follow the IsDynamic pattern: the getter
        /// casts the field's integer to enumBoolean and the setter stores the enum's integer.
        /// </summary>
        public enumBoolean AllowExcel
        {
            get
            {
                return (enumBoolean)(AllowExcel_.Value);
            }
            set
            {
                AllowExcel_.Value = (int)value;
            }
        }

        private BELLERIA.BLL.Fields.FieldEnum AllowWord_  = null;
        public BELLERIA.BLL.Fields.FieldEnum FIELD_AllowWord
        {
            get
            {
                return AllowWord_;
            } 
        }
        public string AllowWord_Summary
        {
            get
            {
                return FIELD_AllowWord.ViewValue == null ? string.Empty: FIELD_AllowWord.ViewValue.ToString();
            }
        }
        public enumBoolean AllowWord
        {
            get
            {
                return (enumBoolean)(AllowWord_.Value);
            }
            set
            {
                AllowWord_.Value = (int)value;
            }
        }

        private BELLERIA.BLL.Fields.FieldEnum AllowXML_  = null;
        public BELLERIA.BLL.Fields.FieldEnum FIELD_AllowXML
        {
            get
            {
                return AllowXML_;
            } 
        }
        public string AllowXML_Summary
        {
            get
            {
                return FIELD_AllowXML.ViewValue == null ? string.Empty: FIELD_AllowXML.ViewValue.ToString();
            }
        }
        public enumBoolean AllowXML
        {
            get
            {
                return (enumBoolean)(AllowXML_.Value);
            }
            set
            {
                AllowXML_.Value = (int)value;
            }
        }

        private BELLERIA.BLL.Fields.FieldEnum AllowReport_  = null;
        public BELLERIA.BLL.Fields.FieldEnum FIELD_AllowReport
        {
            get
            {
                return AllowReport_;
            } 
        }
        public string AllowReport_Summary
        {
            get
            {
                return FIELD_AllowReport.ViewValue == null ? string.Empty: FIELD_AllowReport.ViewValue.ToString();
            }
        }
        public enumBoolean AllowReport
        {
            get
            {
                return (enumBoolean)(AllowReport_.Value);
            }
            set
            {
                AllowReport_.Value = (int)value;
            }
        }

        /// <summary>
        /// This is an instance field, so every row decodes its own copy of the caption when it is
        /// constructed.
        /// </summary>
        public string TypeModeStructCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J7Qs9GA0LDQvdC40YfQtdC90LjRjyDRgNCw0LfQtNC10LvQsA==");
        private BELLERIA.BLL.Objects.FDTypeList.TypeModeStructCollection TypeModeStructCollection_  = null;
        /// <summary>
        /// The same key is used when the collection is added in initRow, re-fetched in
        /// loadCollectionBack and returned by PieceByKey.
        /// </summary>
        public const string TypeModeStructKey = "TypeModeStruct";
        public TypeModeStructCollection TypeModeStructCollection
        {
            get
            {
                return TypeModeStructCollection_;
            }
        }

        public string TypeModeMethodsCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JzQtdGC0L7QtNGLINC00L7QutGD0LzQtdC90YLQsA==");
        private BELLERIA.BLL.Objects.FDTypeList.TypeModeMethodsCollection TypeModeMethodsCollection_  = null;
        public const string TypeModeMethodsKey = "TypeModeMethods";
        public TypeModeMethodsCollection TypeModeMethodsCollection
        {
            get
            {
                return TypeModeMethodsCollection_;
            }
        }

        /// <summary>
        /// Rebinds each private field to the object the base collection now holds under its key, so
        /// the typed properties follow the base's copy. A key holding a different field type makes
        /// the cast throw. The base version runs after the rebinding.
        /// </summary>
        protected override void loadFieldsBack()
        {
            Name_ = (BELLERIA.BLL.Fields.FieldStringLocalized)fieldcollection[F_N_Name];
            Code_ = (BELLERIA.BLL.Fields.FieldString)fieldcollection[F_N_Code];
            IsDynamic_ = (BELLERIA.BLL.Fields.FieldEnum)fieldcollection[F_N_IsDynamic];
            DefaultMode_ = (BELLERIA.BLL.Fields.FieldEnum)fieldcollection[F_N_DefaultMode];
            AllowExcel_ = (BELLERIA.BLL.Fields.FieldEnum)fieldcollection[F_N_AllowExcel];
            AllowWord_ = (BELLERIA.BLL.Fields.FieldEnum)fieldcollection[F_N_AllowWord];
            AllowXML_ = (BELLERIA.BLL.Fields.FieldEnum)fieldcollection[F_N_AllowXML];
            AllowReport_ = (BELLERIA.BLL.Fields.FieldEnum)fieldcollection[F_N_AllowReport];
            base.loadFieldsBack();
        }

        /// <summary>
        /// Rebinds both collection references from PieceCollection_ by key before the base version
        /// runs. If a key is absent, the result depends on the indexer of PieceCollection_.
        /// </summary>
        protected override void loadCollectionBack()
        {
            TypeModeStructCollection_ = (BELLERIA.BLL.Objects.FDTypeList.TypeModeStructCollection)PieceCollection_[TypeModeStructKey];
            TypeModeMethodsCollection_ = (BELLERIA.BLL.Objects.FDTypeList.TypeModeMethodsCollection)PieceCollection_[TypeModeMethodsKey];
            base.loadCollectionBack();
        }

        /// <summary>
        /// Reports multilingual data because Name is a FieldStringLocalized.
        /// </summary>
        public override bool IsHaveMultilanguageData
        {
            get
            {
                return true;
            }
        }

        public override bool IsLoggable
        {
            get
            {
                return false;
            }
        }

        #endregion

        #region summary

        /// <summary>
        /// This explicit interface member forwards to the override, so callers using IRow get the
        /// same result as callers using the class.
        /// </summary>
        string BELLERIA.BLL.Document.IRow.Summary
        {
            get
            {
                return Summary;
            }
        }

        /// <summary>
        /// A template row returns its TypeName. Otherwise a non-blank summary template is tried
        /// first through CalculatedSummary. Failing that, the text is built from the Name, Code and
        /// IsDynamic view values, with a fallback if all three are blank.
        /// </summary>
        public override string Summary
        {
            get
            {
                if (isTemplate_)
                    return TypeName;

                string result = String.Empty;

                if (!string.IsNullOrWhiteSpace(summary_template_))
                {
                    result = CalculatedSummary(summary_template_);

                    if (!string.IsNullOrWhiteSpace(result))
                    {
                        // A non-blank calculated summary returns here, before
                        // GetSummary_ManualCode, so only the field-based results pass through that
                        // hook.
                        return result;
                    }
                }

	            // Each non-empty part adds a trailing space. For example, Name "Report", Code "R1"
	            // and an empty IsDynamic give "Report R1 ", trailing space included.
	            result = string.Empty
      		+ (FIELD_Name.IsEmpty ? string.Empty : Name_Summary + " ")
		+ (FIELD_Code.IsEmpty ? string.Empty : Code_Summary + " ")
		+ (FIELD_IsDynamic.IsEmpty ? string.Empty : IsDynamic_Summary + " ")
		+ string.Empty;

                // The fallback runs only when the row has at least one field. It prefers the raw
                // Name FieldValue via ToString and otherwise uses Name_Summary.
                if (string.IsNullOrWhiteSpace(result))
                {
                    if (FieldKeys.Count > 0)
                    {
                        var field = FieldByName(F_N_Name);
                        if (field != null && field.FieldValue != null)
                        {
                            result = field.FieldValue.ToString();
                        }
                        else
                        {
                            // Name_Summary is capped at 511 characters: a 600-character value
                            // yields its first 511.
                            if (Name_Summary != null)
                                if (Name_Summary.Length < 512)
                                    result = Name_Summary;
                                else
                                    result = Name_Summary.Substring(0,511);
                        }
                    }
                }

                // This hook currently returns its input unchanged, so the field-based result is
                // returned as built.
                result = GetSummary_ManualCode(result);

                return result;
            }
        }
        #endregion

        #region copy and copyTo
        /// <summary>
        /// The copy is built with this row's manager, document, parent and parent rows, but with
        /// template set to false, so a copy of a template is not a template. It is marked isCopy_
        /// before CopyTo fills it.
        /// </summary>
        public override BELLERIA.BLL.Document.IRow Copy()
        {
            BELLERIA.BLL.Document.IRow row = new BELLERIA.BLL.Objects.FDTypeList.TypeMode(manager_,  document_, parent_, this.ParentRow, this.ParentTreeRow, false, this.TypeName);
            ((TypeMode)row).isCopy_ = true;

            ((BELLERIA.BLL.Document.IRow)this).CopyTo(row);

            return row;
        }

        /// <summary>
        /// Adds nothing to the base copy; field copying is entirely the base's work.
        /// </summary>
        public override void CopyTo(BELLERIA.BLL.Document.IRow row)
        {
            base.CopyTo(row);
        }

        /// <summary>
        /// The target row receives this row's collection references, not new collections, so both
        /// rows then refer to the same collection instances. row_in must be a TypeMode, because the
        /// as-cast result is dereferenced directly.
        /// </summary>
        protected override void setCollectionInCopy(BELLERIA.BLL.Document.Row row_in)
        {
            (row_in as TypeMode).TypeModeStructCollection_ = TypeModeStructCollection_;
            (row_in as TypeMode).TypeModeMethodsCollection_ = TypeModeMethodsCollection_;
            base.setCollectionInCopy(row_in);
        }
        #endregion

        #region methodsECM
                        
        /// <summary>
        /// Returns null for template rows, blank keys and unknown keys. The switch matches the keys
        /// exactly and is case-sensitive.
        /// </summary>
        public override BELLERIA.BLL.Document.IRowCollection PieceByKey(string Key)
        {
            if (isTemplate_)
                return null;

            if (string.IsNullOrWhiteSpace(Key))
                return null;

            switch (Key)
            {
                case TypeModeStructKey : return TypeModeStructCollection_;
                case TypeModeMethodsKey : return TypeModeMethodsCollection_;
            }
            return null;
        }

        //Сохронение для Row
        public override bool Save(bool recursive)
        {
            // The hooks run even for template rows. A template row returns true without calling
            // the base save, so nothing is persisted for it. The recursive flag is passed on to
            // the after-hook.
            bool saveResult = true;
            BeforeSave_ManualCode();

            if(!isTemplate_)
            {
                saveResult = base.Save(recursive);
            }
            AfterSave_ManualCode(recursive);
            return saveResult;
        }

        //Сохронение для Row
        public override bool Save()
        {
            // Follows the same flow as Save(bool), but always passes false to the after-hook.
            bool saveResult = true;
            BeforeSave_ManualCode();

            if(!isTemplate_)
            {
                saveResult = base.Save();
            }
            AfterSave_ManualCode(false);
            return saveResult;
        }
        #endregion
        //###!!!!### ANY NEW CODE (GETTERS) HERE MUST BE INSERTED BEFORE THIS COMMENT ###!!!!###
        #region ManualCode
        protected void BeforeConstructor_ManualCode()
        {
        }

        protected void AfterConstructor_ManualCode()
        {
        }

        /// <summary>
        /// Receives the field-based summary and must return the string Summary will report.
        /// </summary>
        protected string GetSummary_ManualCode(string result)
        {
            return result;
        }

        protected void BeforeSave_ManualCode()
        {
        }

        /// <summary>
        /// Save passes its recursive flag in the parameter named result.
        /// </summary>
        protected void AfterSave_ManualCode(bool result)
        {
        }
        #endregion

    }

    #region TypeMode_Constants
    /// <summary>
    /// String fields use their own name as the filter key, while each enum field filters on its
    /// name plus "_ID".
    /// </summary>
    public static class TypeMode_Constants
    {
        #region consts
        public const string TypeMode_TypeName = "TypeMode";
        public const string Name = "Name";
        public const string Name_Filter = "Name";
        public const string Code = "Code";
        public const string Code_Filter = "Code";
        public const string IsDynamic = "IsDynamic";
        public const string IsDynamic_Filter = "IsDynamic_ID";
        public const string DefaultMode = "DefaultMode";
        public const string DefaultMode_Filter = "DefaultMode_ID";
        public const string AllowExcel = "AllowExcel";
        public const string AllowExcel_Filter = "AllowExcel_ID";
        public const string AllowWord = "AllowWord";
        public const string AllowWord_Filter = "AllowWord_ID";
        public const string AllowXML = "AllowXML";
        public const string AllowXML_Filter = "AllowXML_ID";
        public const string AllowReport = "AllowReport";
        public const string AllowReport_Filter = "AllowReport_ID";
        #endregion
        
        #region methods
        /// <summary>
        /// Reads the "Caption" entry from the namespace's Document resources, not from a
        /// TypeMode-specific resource. A null culture makes ResourceManager use the current UI
        /// culture.
        /// </summary>
        static public string TypeMode_Caption(System.Globalization.CultureInfo Culture)
        {
            System.Resources.ResourceManager res = BELLERIA.BLL.Objects.FDTypeList.Resources.Document.ResourceManager;
            return res.GetString("Caption", Culture);
        }

        /// <summary>
        /// Starts from the default system columns and appends one column per field in declaration
        /// order: eight in all. Each column is labelled from TypeMode_DefView resources using the
        /// field-name constant as the key. The culture name is passed, or null when no culture is
        /// given. All columns sort as strings with DbType.String.
        /// </summary>
        static public System.Collections.Generic.List<IFDJournalParameterColumn> GetDefaultViewColumns(System.Globalization.CultureInfo culture)
        {
            IFDJournalParameterColumn column;
            System.Collections.Generic.List<IFDJournalParameterColumn> FDJournalParameterColumns = BELLERIA.BLL.Common.RowViewHelper.DefaultSystemRowViewColumns(culture, true, false);

            // A new ResourceManager is created on every call instead of reusing a shared instance.
            System.Resources.ResourceManager res = new System.Resources.ResourceManager(typeof(BELLERIA.BLL.Objects.FDTypeList.Resources.TypeMode_DefView));
            column = new BELLERIA.BLL.Common.FDJournalParameterColumn(Name, res.GetString(Name, culture), ColumnSortType.AsString, (culture == null ? null : culture.Name), false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldStringLocalized));
            FDJournalParameterColumns.Add(column);
            column = new BELLERIA.BLL.Common.FDJournalParameterColumn(Code, res.GetString(Code, culture), ColumnSortType.AsString, (culture == null ? null : culture.Name), false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldString));
            FDJournalParameterColumns.Add(column);
            column = new BELLERIA.BLL.Common.FDJournalParameterColumn(IsDynamic, res.GetString(IsDynamic, culture), ColumnSortType.AsString, (culture == null ? null : culture.Name), false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
            // Enum columns carry the EnumName attribute "Boolean", matching the enumerator the row
            // fields load their choice lists from.
            column.CustomAttributeSet("EnumName", "Boolean");
            FDJournalParameterColumns.Add(column);
            column = new BELLERIA.BLL.Common.FDJournalParameterColumn(DefaultMode, res.GetString(DefaultMode, culture), ColumnSortType.AsString, (culture == null ? null : culture.Name), false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
            column.CustomAttributeSet("EnumName", "Boolean");
            FDJournalParameterColumns.Add(column);
            column = new BELLERIA.BLL.Common.FDJournalParameterColumn(AllowExcel, res.GetString(AllowExcel, culture), ColumnSortType.AsString, (culture == null ? null : culture.Name), false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
            column.CustomAttributeSet("EnumName", "Boolean");
            FDJournalParameterColumns.Add(column);
            column = new BELLERIA.BLL.Common.FDJournalParameterColumn(AllowWord, res.GetString(AllowWord, culture), ColumnSortType.AsString, (culture == null ? null : culture.Name), false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
            column.CustomAttributeSet("EnumName", "Boolean");
            FDJournalParameterColumns.Add(column);
            column = new BELLERIA.BLL.Common.FDJournalParameterColumn(AllowXML, res.GetString(AllowXML, culture), ColumnSortType.AsString, (culture == null ? null : culture.Name), false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
            column.CustomAttributeSet("EnumName", "Boolean");
            FDJournalParameterColumns.Add(column);
            column = new BELLERIA.BLL.Common.FDJournalParameterColumn(AllowReport, res.GetString(AllowReport, culture), ColumnSortType.AsString, (culture == null ? null : culture.Name), false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
            column.CustomAttributeSet("EnumName", "Boolean");
            FDJournalParameterColumns.Add(column);

            return FDJournalParameterColumns;
        }
        #endregion
    }
    #endregion
}
