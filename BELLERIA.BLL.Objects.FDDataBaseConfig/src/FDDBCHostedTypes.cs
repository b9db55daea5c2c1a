/*
 * Defines one row type of the FDDataBaseConfig document with three fields, Name (a localized
 * string), Code and OTID (a Guid), and connects it to the document's row framework. Every
 * constructor runs the same sequence: the before hook, setting the type and document names,
 * initRow to create and register the fields, then the after hook. The typed properties read and
 * write through private field objects. initRow creates those objects, and loadFieldsBack rebinds
 * them from the row's field collection using the same name constants. Summary builds display text
 * from Name and Code, while Save and Copy defer to the base Row and template rows are not
 * persisted.
 */
using System;
using System.Collections.Generic;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields;

namespace BELLERIA.BLL.Objects.FDDataBaseConfig
{
    public class FDDBCHostedTypes : Row, IRow, IRowEvents

    {
        /// <summary>
        /// Template row for this type, taken from the document in initRow; it stays null for
        /// template rows and for rows without a document.
        /// </summary>
        protected BELLERIA.BLL.Document.IRow rowtemplate;
        /// <summary>
        /// The name constants are the keys under which initRow adds fields and loadFieldsBack looks
        /// them up, so changing one affects both uses.
        /// </summary>
        public const string F_N_Name = "Name";
        public FieldStringLocalized FIELD_Name
        {
            get { return Name_; }
        }

        /// <summary>
        /// Text form of the field's ViewValue, or an empty string when ViewValue is null; Summary
        /// uses it to build the row caption.
        /// </summary>
        public string Name_Summary
        { get { return ((BELLERIA.BLL.Fields.FieldBase)FIELD_Name).ViewValue == null ? string.Empty : ((BELLERIA.BLL.Fields.FieldBase)FIELD_Name).ViewValue.ToString(); } }
        public string Name
        {
            get
            {
                return Name_.Value;
            }

            set
            {
                // Null or blank values are stored as given, which skips the length check and keeps
                // Substring from running on null.
                if (string.IsNullOrWhiteSpace(value))
                {
                    Name_.Value = value;
                    return;
                }

                // Longer values are cut to 250 characters here even though initRow sets Name's
                // MaxLength to 0; for example, a 300-character name is stored as its first 250
                // characters.
                Name_.Value = value.Length > 250 ? value.Substring(0, 250) : value;
            }
        }

        public const string F_N_Code = "Code";
        public FieldString FIELD_Code
        {
            get { return Code_; }
        }

        public string Code_Summary
        { get { return ((BELLERIA.BLL.Fields.FieldBase)FIELD_Code).ViewValue == null ? string.Empty : ((BELLERIA.BLL.Fields.FieldBase)FIELD_Code).ViewValue.ToString(); } }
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
                    return;
                }

                // Code is cut to 250 characters, matching the MaxLength of 250 that initRow gives
                // Code_.
                Code_.Value = value.Length > 250 ? value.Substring(0, 250) : value;
            }
        }

        public const string F_N_OTID = "OTID";
        public FieldGuid FIELD_OTID
        {
            get { return OTID_; }
        }

        public string OTID_Summary
        { get { return ((BELLERIA.BLL.Fields.FieldBase)FIELD_OTID).ViewValue == null ? string.Empty : ((BELLERIA.BLL.Fields.FieldBase)FIELD_OTID).ViewValue.ToString(); } }
        public Guid OTID
        {
            get
            {
                return OTID_.Value;
            }

            set
            {
                OTID_.Value = value;
            }
        }


        /// <summary>
        /// Backing field objects are null until initRow runs, so the typed properties cannot be
        /// used from BeforeConstructor_ManualCode, which runs before initRow.
        /// </summary>
        private FieldStringLocalized Name_ = null;
        private FieldString Code_ = null;
        private FieldGuid OTID_ = null;


        /// <summary>
        /// Constructor for a brand-new row with a caller-supplied ID: it marks the row new, builds
        /// the fields, then writes IDnew into the ID field while onload is raised, the same flag
        /// initRow holds during field setup.
        /// </summary>
        public FDDBCHostedTypes(IRowCollection parent, IRow parentRow, Guid IDnew)
            : base(parent, parentRow)
        {
            BeforeConstructor_ManualCode();
            typeName_ = "FDDBCHostedTypes";
            documentTypeName_ = "FDDataBaseConfig";

            isNew = true;
            initRow(parent, parentRow);

            onload = true;
            FieldByName("ID").FieldValue = IDnew;
            onload = false;
            AfterConstructor_ManualCode();
        }

        /// <summary>
        /// Unlike the ID constructor, this one neither sets isNew nor assigns an ID.
        /// </summary>
        public FDDBCHostedTypes(IRowCollection parent, IRow parentRow)
            : base(parent, parentRow)
        {
            BeforeConstructor_ManualCode();
            typeName_ = "FDDBCHostedTypes";

            documentTypeName_ = "FDDataBaseConfig";

            initRow(parent, parentRow);
            AfterConstructor_ManualCode();
        }

        /// <summary>
        /// The remaining constructors differ only in what they pass to the base class (tree parent,
        /// document, manager, template flag, type name); each then overwrites typeName_ with this
        /// type's own name and runs initRow.
        /// </summary>
        public FDDBCHostedTypes(IRowCollection parent, IRow parentRow, IRow parentTreeRow)
            : base(parent, parentRow, parentTreeRow)
        {
            BeforeConstructor_ManualCode();
            typeName_ = "FDDBCHostedTypes";

            documentTypeName_ = "FDDataBaseConfig";

            initRow(parent, parentRow);
            AfterConstructor_ManualCode();
        }
        public FDDBCHostedTypes(IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template)
            : base(document, parent, parentRow, parentTreeRow, template)
        {
            BeforeConstructor_ManualCode();
            typeName_ = "FDDBCHostedTypes";

            documentTypeName_ = "FDDataBaseConfig";

            initRow(parent, parentRow);
            AfterConstructor_ManualCode();
        }
        public FDDBCHostedTypes(IDocument document, IRowCollection parent, IRow parentRow, bool template)
            : base(document, parent, parentRow, template)
        {
            BeforeConstructor_ManualCode();
            typeName_ = "FDDBCHostedTypes";

            documentTypeName_ = "FDDataBaseConfig";

            initRow(parent, parentRow);
            AfterConstructor_ManualCode();
        }
        public FDDBCHostedTypes(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template, string typeName)
            : base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
        {
            BeforeConstructor_ManualCode();
            typeName_ = "FDDBCHostedTypes";

            documentTypeName_ = "FDDataBaseConfig";

            initRow(parent, parentRow);
            AfterConstructor_ManualCode();
        }
        public FDDBCHostedTypes(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, bool template, string typeName)
            : base(manager, document, parent, parentRow, template, typeName)
        {
            BeforeConstructor_ManualCode();
            typeName_ = "FDDBCHostedTypes";

            documentTypeName_ = "FDDataBaseConfig";

            initRow(parent, parentRow);
            AfterConstructor_ManualCode();
        }

        /// <summary>
        /// Shared setup for every constructor: sets the data type and caption, fetches the template
        /// row, creates the three fields with their defaults, captions and non-null rules, and
        /// registers each with fieldAdd under its name constant.
        /// </summary>
        private void initRow(IRowCollection parent, IRow parentRow)
        {
            rowDataType_ = RowDataType.Collection;

            current_caption_ = BELLERIA.Common.SystemUtils.StringFromBase64String("0J7QsdGB0LvRg9C20LjQstCw0LXQvNGL0LUg0YLQuNC/0Ysg0LTQvtC60YPQvNC10L3RgtC+0LI=");
            // Template rows and rows without a document skip this lookup, so rowtemplate stays
            // null for them.
            if (document_ != null && !isTemplate_) rowtemplate = base.Document.GetRowTemplate("FDDBCHostedTypes");

            // onload stays true for the whole field setup and is reset only at the end of initRow.
            onload = true;

            // An empty summary template makes Summary skip CalculatedSummary and fall back to the
            // Name and Code text.
            summary_template_ = "";


            // Each field gets this row as ParentRow before fieldAdd, which ties it to its owning
            // row.
            Name_ = new FieldStringLocalized(F_N_Name, new object[] { String.Empty });
            Name_.MaxLength = 0;
            Name_.CodeName = "MultiLanguageString";
            Name_.AllowDBNull = false;
            Name_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J3QsNC30LLQsNC90LjQtQ==");
            Name_.ParentRow = this;
            fieldAdd(F_N_Name, Name_);


            Code_ = new FieldString(F_N_Code, new object[] { String.Empty });
            Code_.MaxLength = 250;
            Code_.CodeName = "String";
            Code_.AllowDBNull = false;
            Code_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQvtC0");
            Code_.ParentRow = this;
            fieldAdd(F_N_Code, Code_);


            OTID_ = new FieldGuid(F_N_OTID, new object[] { Guid.Empty });
            OTID_.CodeName = "Guid";
            OTID_.AllowDBNull = false;
            OTID_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("SUQ=");
            OTID_.ParentRow = this;
            fieldAdd(F_N_OTID, OTID_);


            if (parent != null && !isTemplate_)
            {
            }
            // Applies only when the row has a ParentTreeRowID field: it stores the tree parent's
            // ID, or Guid.Empty when there is no tree parent.
            if (FieldByName("ParentTreeRowID") != null)
            {
                FieldByName("ParentTreeRowID").FieldValue = ParentTreeRow == null ? Guid.Empty : ParentTreeRow.ID;
            }

            // Subscription comes after all three fields are added, so a subscribing document sees
            // the complete field set.
            if (Document is IObjectSubscriber)
            {
                (Document as IObjectSubscriber).SubScribe_Row(this);
            }

            onload = false;
        }

        /// <summary>
        /// Template rows are never persisted: they run both save hooks and return true without
        /// calling base.Save.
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
        /// Same as Save(bool), except the after hook always receives false.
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
        /// This row exposes no keyed child collections, so template rows, blank keys and every
        /// other key all yield null.
        /// </summary>
        public override IRowCollection PieceByKey(string Key)
        {
            if (isTemplate_) return null;
            if (string.IsNullOrWhiteSpace(Key)) return null;

            switch (Key)
            {
                default:
                    return null;
            }
        }

        string IRow.Summary
        {
            get { return Summary; }
        }

        /// <summary>
        /// Template rows show their TypeName; other rows try a non-blank summary template first and
        /// keep its result only if that result is non-blank.
        /// </summary>
        public override string Summary
        {

            get
            {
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
                // The fallback joins the non-empty Name and Code view texts, each followed by a
                // space; for example, Name "Alpha" and Code "A1" give "Alpha A1 " with the
                // trailing space kept.
                result = string.Empty + (FIELD_Name.IsEmpty ? string.Empty : Name_Summary + " ") + (FIELD_Code.IsEmpty ? string.Empty : Code_Summary + " ") + string.Empty;

                if (string.IsNullOrWhiteSpace(result))
                {
                    // When that is still blank and the row has fields, the raw Name value is used;
                    // otherwise Name_Summary is cut to at most 511 characters, so a 600-character
                    // text keeps its first 511.
                    if (FieldKeys.Count > 0)
                    {
                        IField f = FieldByName(F_N_Name);
                        if (f != null && f.FieldValue != null)
                        {
                            result = f.FieldValue.ToString();
                        }
                        else
                        {
                            if (Name_Summary != null) if (Name_Summary.Length < 512) result = Name_Summary; else result = Name_Summary.Substring(0, 511);
                        }
                    }
                }

                // The summary hook sees, and may replace, the text from every non-template path.
                result = GetSummary_ManualCode(result);

                return result;
            }
        }

        /// <summary>
        /// The copy is built through the manager constructor with template set to false, and
        /// isCopy_ is set before CopyTo fills in the values.
        /// </summary>
        public override IRow Copy()
        {
            IRow row = new FDDBCHostedTypes(manager_, document_, parent_, ParentRow, ParentTreeRow, false, TypeName);
            ((FDDBCHostedTypes)row).isCopy_ = true;
            CopyTo(row);
            return row;
        }
        public override void CopyTo(IRow row)
        {
            base.CopyTo(row);
        }

        /// <summary>
        /// Rebinds the typed field references to the objects now stored in fieldcollection under
        /// the name constants, so the properties read the same fields as the collection; each cast
        /// requires the stored field to have the type initRow created.
        /// </summary>
        protected override void loadFieldsBack()
        {
            Name_ = (FieldStringLocalized)fieldcollection[F_N_Name];
            Code_ = (FieldString)fieldcollection[F_N_Code];
            OTID_ = (FieldGuid)fieldcollection[F_N_OTID];
            base.loadFieldsBack();
        }

        protected override void loadCollectionBack()
        {

            base.loadCollectionBack();
        }

        /// <summary>
        /// Reports multilanguage data; Name is the row's localized field.
        /// </summary>
        public override bool IsHaveMultilanguageData
        {
            get { return true; }
        }
        public override bool IsLoggable
        {
            get { return false; }
        }
        protected override void setCollectionInCopy(Row row_in)
        {
            base.setCollectionInCopy(row_in);
        }

        #region ManualCode        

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
        #endregion ManualCode
    }
}
