/*
 * Defines one installer row of the FDGenerationPack document, with six string fields and a nested
 * FDGPARMList collection, plus constants for its names and view columns. Every constructor sets
 * the type and document names and then calls initRow. initRow builds the fields in load mode, adds
 * the nested collection only for a non-template row that has a parent, fills ParentTreeRowID and
 * subscribes the row to the document. Template rows skip saving, expose no nested collection and
 * show their type name as summary. loadFieldsBack and loadCollectionBack rebind the private
 * references to the objects held by the base row's collections.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;

using BELLERIA.Common;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Document.Events;

namespace BELLERIA.BLL.Objects.FDGenerationPack
{
    /// <summary>
    /// строка коллекции - FDGenInstallers (installers of the generated applications), with its parameter list FDGPARMList
    /// as FDGenPackSettings holds its generators. The captions are those of Resources.FDGenInstallers.
    /// </summary>
    public class FDGenInstallers : Row, IRow, IRowEvents
    {
        /// <summary>
        /// These field keys are used both to add the fields in initRow and to find them again in
        /// loadFieldsBack; they match the strings in FDGenInstallers_Constants used for the view
        /// columns.
        /// </summary>
        public const string F_N_Name = "Name";
        public const string F_N_InstallerCode = "InstallerCode";
        public const string F_N_InstallDB = "InstallDB";
        public const string F_N_AppVersion = "AppVersion";
        public const string F_N_Publisher = "Publisher";
        public const string F_N_URL = "URL";

        /// <summary>
        /// These point to the field objects registered in the row's field collection; initRow and
        /// loadFieldsBack keep them the same instances, so the typed properties read the current
        /// fields.
        /// </summary>
        private FieldString Name_ = null;
        private FieldString InstallerCode_ = null;
        private FieldString InstallDB_ = null;
        private FieldString AppVersion_ = null;
        private FieldString Publisher_ = null;
        private FieldString URL_ = null;

        public FieldString FIELD_Name
        {
            get { return Name_; }
        }

        /// <summary>
        /// Each Summary property returns the field's ViewValue as text, or an empty string when
        /// ViewValue is null; the plain properties read and write Value.
        /// </summary>
        public string Name_Summary
        {
            get { return FIELD_Name.ViewValue == null ? string.Empty : FIELD_Name.ViewValue.ToString(); }
        }

        public string Name
        {
            get { return this.Name_.Value; }
            set { this.Name_.Value = value; }
        }

        public FieldString FIELD_InstallerCode
        {
            get { return InstallerCode_; }
        }

        public string InstallerCode_Summary
        {
            get { return FIELD_InstallerCode.ViewValue == null ? string.Empty : FIELD_InstallerCode.ViewValue.ToString(); }
        }

        public string InstallerCode
        {
            get { return this.InstallerCode_.Value; }
            set { this.InstallerCode_.Value = value; }
        }

        public FieldString FIELD_InstallDB
        {
            get { return InstallDB_; }
        }

        public string InstallDB_Summary
        {
            get { return FIELD_InstallDB.ViewValue == null ? string.Empty : FIELD_InstallDB.ViewValue.ToString(); }
        }

        public string InstallDB
        {
            get { return this.InstallDB_.Value; }
            set { this.InstallDB_.Value = value; }
        }

        public FieldString FIELD_AppVersion
        {
            get { return AppVersion_; }
        }

        public string AppVersion_Summary
        {
            get { return FIELD_AppVersion.ViewValue == null ? string.Empty : FIELD_AppVersion.ViewValue.ToString(); }
        }

        public string AppVersion
        {
            get { return this.AppVersion_.Value; }
            set { this.AppVersion_.Value = value; }
        }

        public FieldString FIELD_Publisher
        {
            get { return Publisher_; }
        }

        public string Publisher_Summary
        {
            get { return FIELD_Publisher.ViewValue == null ? string.Empty : FIELD_Publisher.ViewValue.ToString(); }
        }

        public string Publisher
        {
            get { return this.Publisher_.Value; }
            set { this.Publisher_.Value = value; }
        }

        public FieldString FIELD_URL
        {
            get { return URL_; }
        }

        public string URL_Summary
        {
            get { return FIELD_URL.ViewValue == null ? string.Empty : FIELD_URL.ViewValue.ToString(); }
        }

        public string URL
        {
            get { return this.URL_.Value; }
            set { this.URL_.Value = value; }
        }

        /// <summary>
        /// This is the key under which the nested collection is stored among the row's pieces and
        /// looked up by PieceByKey.
        /// </summary>
        public const string FDGPARMListKey = "FDGPARMList";
        private FDGPARMListCollection FDGPARMListCollection_ = null;
        /// <summary>
        /// Null on a template row or on a row built without a parent collection, since initRow
        /// creates the collection only in the other cases.
        /// </summary>
        public FDGPARMListCollection FDGPARMListCollection
        {
            get { return this.FDGPARMListCollection_; }
        }

        /// <summary>
        /// Template row for this type, taken from the document; it stays null for templates and for
        /// rows without a document.
        /// </summary>
        protected IRow rowtemplate;

        /// <summary>
        /// Constructor for a brand-new row: IsNew is set, and after initRow the given id is written
        /// into the ID field, with onload raised around that write as it is around the field setup.
        /// </summary>
        public FDGenInstallers(IRowCollection parent, IRow parentRow, Guid IDnew) : base(parent, parentRow)
        {
            this.typeName_ = FDGenInstallers_Constants.FDGenInstallers_TypeName;
            this.documentTypeName_ = "FDGenerationPack";
            this.isNew = true;
            this.initRow(parent, parentRow);
            this.onload = true;
            this.FieldByName("ID").FieldValue = IDnew;
            this.onload = false;
        }

        /// <summary>
        /// These constructors, for existing or template rows, neither set the ID here nor mark the
        /// row new.
        /// </summary>
        public FDGenInstallers(IRowCollection parent, IRow parentRow) : base(parent, parentRow)
        {
            this.typeName_ = FDGenInstallers_Constants.FDGenInstallers_TypeName;
            this.documentTypeName_ = "FDGenerationPack";
            this.initRow(parent, parentRow);
        }

        public FDGenInstallers(IRowCollection parent, IRow parentRow, IRow parentTreeRow) : base(parent, parentRow, parentTreeRow)
        {
            this.typeName_ = FDGenInstallers_Constants.FDGenInstallers_TypeName;
            this.documentTypeName_ = "FDGenerationPack";
            this.initRow(parent, parentRow);
        }

        public FDGenInstallers(IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template) : base(document, parent, parentRow, parentTreeRow, template)
        {
            this.typeName_ = FDGenInstallers_Constants.FDGenInstallers_TypeName;
            this.documentTypeName_ = "FDGenerationPack";
            this.initRow(parent, parentRow);
        }

        public FDGenInstallers(IDocument document, IRowCollection parent, IRow parentRow, bool template) : base(document, parent, parentRow, template)
        {
            this.typeName_ = FDGenInstallers_Constants.FDGenInstallers_TypeName;
            this.documentTypeName_ = "FDGenerationPack";
            this.initRow(parent, parentRow);
        }

        public FDGenInstallers(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template, string typeName) : base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
        {
            this.typeName_ = FDGenInstallers_Constants.FDGenInstallers_TypeName;
            this.documentTypeName_ = "FDGenerationPack";
            this.initRow(parent, parentRow);
        }

        public FDGenInstallers(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, bool template, string typeName) : base(manager, document, parent, parentRow, template, typeName)
        {
            this.typeName_ = FDGenInstallers_Constants.FDGenInstallers_TypeName;
            this.documentTypeName_ = "FDGenerationPack";
            this.initRow(parent, parentRow);
        }

        /// <summary>
        /// Order matters: the base ParentRowID field is removed before the fields are added, and
        /// onload stays true until the end, so the field assignments and the subscription all
        /// happen in load mode.
        /// </summary>
        private void initRow(IRowCollection parent, IRow parentRow)
        {
            this.rowDataType_ = RowDataType.Collection;
            this.current_caption_ = Resources.FDGenInstallers.FDGenInstallers_Caption;
            // The template lookup needs a document and is skipped for templates themselves.
            if (document_ != null && !this.isTemplate_)
                this.rowtemplate = this.Document.GetRowTemplate(FDGenInstallers_Constants.FDGenInstallers_TypeName);
            this.fieldRemove("ParentRowID");
            this.onload = true;
            // An empty summary template makes Summary build its text from Name and AppVersion.
            this.summary_template_ = "";

            // Name is the only field that disallows DB null; every field starts as an empty
            // string, holds at most 255 characters and points back to this row.
            this.Name_ = new FieldString(F_N_Name, new object[] { string.Empty });
            this.Name_.MaxLength = 255;
            this.Name_.CodeName = "String";
            this.Name_.AllowDBNull = false;
            this.Name_.Caption = Resources.FDGenInstallers.FIELD_Name_Caption;
            this.Name_.ParentRow = this;
            this.fieldAdd(F_N_Name, this.Name_);
            this.InstallerCode_ = new FieldString(F_N_InstallerCode, new object[] { string.Empty });
            this.InstallerCode_.MaxLength = 255;
            this.InstallerCode_.CodeName = "String";
            this.InstallerCode_.AllowDBNull = true;
            this.InstallerCode_.Caption = Resources.FDGenInstallers.FIELD_InstallerCode_Caption;
            this.InstallerCode_.ParentRow = this;
            this.fieldAdd(F_N_InstallerCode, this.InstallerCode_);
            this.InstallDB_ = new FieldString(F_N_InstallDB, new object[] { string.Empty });
            this.InstallDB_.MaxLength = 255;
            this.InstallDB_.CodeName = "String";
            this.InstallDB_.AllowDBNull = true;
            this.InstallDB_.Caption = Resources.FDGenInstallers.FIELD_InstallDB_Caption;
            this.InstallDB_.ParentRow = this;
            this.fieldAdd(F_N_InstallDB, this.InstallDB_);
            this.AppVersion_ = new FieldString(F_N_AppVersion, new object[] { string.Empty });
            this.AppVersion_.MaxLength = 255;
            this.AppVersion_.CodeName = "String";
            this.AppVersion_.AllowDBNull = true;
            this.AppVersion_.Caption = Resources.FDGenInstallers.FIELD_AppVersion_Caption;
            this.AppVersion_.ParentRow = this;
            this.fieldAdd(F_N_AppVersion, this.AppVersion_);
            this.Publisher_ = new FieldString(F_N_Publisher, new object[] { string.Empty });
            this.Publisher_.MaxLength = 255;
            this.Publisher_.CodeName = "String";
            this.Publisher_.AllowDBNull = true;
            this.Publisher_.Caption = Resources.FDGenInstallers.FIELD_Publisher_Caption;
            this.Publisher_.ParentRow = this;
            this.fieldAdd(F_N_Publisher, this.Publisher_);
            this.URL_ = new FieldString(F_N_URL, new object[] { string.Empty });
            this.URL_.MaxLength = 255;
            this.URL_.CodeName = "String";
            this.URL_.AllowDBNull = true;
            this.URL_.Caption = Resources.FDGenInstallers.FIELD_URL_Caption;
            this.URL_.ParentRow = this;
            this.fieldAdd(F_N_URL, this.URL_);

            // The nested parameter collection takes the parent collection's document and is
            // registered as a piece under FDGPARMListKey; without a parent, or on a template, it
            // is not created.
            if (parent != null && !this.isTemplate_)
            {
                this.FDGPARMListCollection_ = new FDGPARMListCollection(FDGPARMListKey, (Document)parent.Document, this);
                this.PieceCollectionAdd(FDGPARMListKey, this.FDGPARMListCollection_);
            }
            // Set only when the base row has a ParentTreeRowID field; Guid.Empty is written when
            // there is no tree parent.
            if (this.FieldByName("ParentTreeRowID") != null)
            {
                this.FieldByName("ParentTreeRowID").FieldValue = ParentTreeRow == null ? Guid.Empty : ParentTreeRow.ID;
            }
            // Row subscription comes last, after all fields and pieces exist.
            if (this.Document is IObjectSubscriber)
            {
                ((IObjectSubscriber)this.Document).SubScribe_Row(this);
            }
            this.onload = false;
        }

        /// <summary>
        /// Template rows report success without saving; both Save overloads behave the same way.
        /// </summary>
        public override bool Save(bool recursive)
        {
            if (isTemplate_)
                return true;
            return base.Save(recursive);
        }

        public override bool Save()
        {
            if (isTemplate_)
                return true;
            return base.Save();
        }

        /// <summary>
        /// The key match is exact and case-sensitive; blank or unknown keys, and any key on a
        /// template row, give null.
        /// </summary>
        public override IRowCollection PieceByKey(string Key)
        {
            if (isTemplate_)
                return null;
            if (string.IsNullOrWhiteSpace(Key))
                return null;
            switch (Key)
            {
                case FDGPARMListKey:
                    return FDGPARMListCollection_;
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

        /// <summary>
        /// Template rows return TypeName, and a non-blank result from summary_template_ wins.
        /// Otherwise Name and AppVersion are joined, each followed by a space, so Name Setup and
        /// AppVersion 2.1 give 'Setup 2.1 '.
        /// </summary>
        public override string Summary
        {
            get
            {
                if (isTemplate_)
                    return this.TypeName;
                string text_result = string.Empty;
                if (!string.IsNullOrWhiteSpace(summary_template_))
                {
                    text_result = CalculatedSummary(summary_template_);
                    if (!string.IsNullOrWhiteSpace(text_result))
                        return text_result;
                }
                text_result = string.Empty + (this.FIELD_Name.IsEmpty ? string.Empty : this.Name_Summary + " ") + (this.FIELD_AppVersion.IsEmpty ? string.Empty : this.AppVersion_Summary + " ");
                // If that text is blank, Name_Summary is used instead, cut to its first 511
                // characters when it is 512 or longer; a 600-character name yields 511 characters.
                if (string.IsNullOrWhiteSpace(text_result) && this.Name_Summary != null)
                    text_result = this.Name_Summary.Length < 512 ? this.Name_Summary : this.Name_Summary.Substring(0, 511);
                return text_result;
            }
        }

        public override IRow Copy()
        {
            // The copy is a non-template row with the same manager, document, collection and
            // parents; isCopy_ is set before CopyTo fills it.
            IRow result = new FDGenInstallers(this.manager_, this.document_, this.parent_, ParentRow, ParentTreeRow, false, TypeName);
            ((FDGenInstallers)result).isCopy_ = true;
            CopyTo(result);
            return result;
        }

        /// <summary>
        /// Reassigns each private field reference from fieldcollection by key, so the typed
        /// properties use the current field objects; every field added in initRow needs a matching
        /// line here.
        /// </summary>
        protected override void loadFieldsBack()
        {
            this.Name_ = (FieldString)fieldcollection[F_N_Name];
            this.InstallerCode_ = (FieldString)fieldcollection[F_N_InstallerCode];
            this.InstallDB_ = (FieldString)fieldcollection[F_N_InstallDB];
            this.AppVersion_ = (FieldString)fieldcollection[F_N_AppVersion];
            this.Publisher_ = (FieldString)fieldcollection[F_N_Publisher];
            this.URL_ = (FieldString)fieldcollection[F_N_URL];
            base.loadFieldsBack();
        }

        protected override void loadCollectionBack()
        {
            // The nested collection is rebound the same way, taken from the pieces by
            // FDGPARMListKey.
            this.FDGPARMListCollection_ = (FDGPARMListCollection)PieceCollection_[FDGPARMListKey];
            base.loadCollectionBack();
        }

        /// <summary>
        /// Installer rows are neither multilanguage nor logged.
        /// </summary>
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

        /// <summary>
        /// The copy's FDGPARMListCollection_ is set to this row's collection, in place of the one
        /// the copy's own initRow created; row_in must be an FDGenInstallers.
        /// </summary>
        protected override void setCollectionInCopy(Row row_in)
        {
            (row_in as FDGenInstallers).FDGPARMListCollection_ = FDGPARMListCollection_;
            base.setCollectionInCopy(row_in);
        }
    }

    /// <summary>
    /// The name and filter keys are the same strings as the field names; the view columns and
    /// caption lookups use them.
    /// </summary>
    public static class FDGenInstallers_Constants
    {
        public const string FDGenInstallers_TypeName = "FDGenInstallers";
        public const string Name = "Name";
        public const string Name_Filter = "Name";
        public const string InstallerCode = "InstallerCode";
        public const string InstallerCode_Filter = "InstallerCode";
        public const string InstallDB = "InstallDB";
        public const string InstallDB_Filter = "InstallDB";
        public const string AppVersion = "AppVersion";
        public const string AppVersion_Filter = "AppVersion";
        public const string Publisher = "Publisher";
        public const string Publisher_Filter = "Publisher";
        public const string URL = "URL";
        public const string URL_Filter = "URL";

        public static string FDGenInstallers_Caption(CultureInfo Culture)
        {
            // Reads the caption from the key FDGenInstallers_Caption in the FDGenInstallers
            // resources.
            return BELLERIA.BLL.Objects.FDGenerationPack.Resources.FDGenInstallers.ResourceManager.GetString("FDGenInstallers_Caption", Culture);
        }

        public static List<IFDJournalParameterColumn> GetDefaultViewColumns(CultureInfo culture)
        {
            IFDJournalParameterColumn column = null;
            // The system columns come first, then one column per field in field order. Captions
            // use the FIELD_Name_Caption key pattern, sorting is off, and a null culture passes a
            // null culture name.
            List<IFDJournalParameterColumn> result = RowViewHelper.DefaultSystemRowViewColumns(culture, false, false);
            System.Resources.ResourceManager resManager = BELLERIA.BLL.Objects.FDGenerationPack.Resources.FDGenInstallers.ResourceManager;
            column = new FDJournalParameterColumn(Name, resManager.GetString("FIELD_Name_Caption", culture), ColumnSortType.None, culture?.Name, false, true, DbType.String, typeof(FieldString));
            result.Add(column);
            column = new FDJournalParameterColumn(InstallerCode, resManager.GetString("FIELD_InstallerCode_Caption", culture), ColumnSortType.None, culture?.Name, false, true, DbType.String, typeof(FieldString));
            result.Add(column);
            column = new FDJournalParameterColumn(InstallDB, resManager.GetString("FIELD_InstallDB_Caption", culture), ColumnSortType.None, culture?.Name, false, true, DbType.String, typeof(FieldString));
            result.Add(column);
            column = new FDJournalParameterColumn(AppVersion, resManager.GetString("FIELD_AppVersion_Caption", culture), ColumnSortType.None, culture?.Name, false, true, DbType.String, typeof(FieldString));
            result.Add(column);
            column = new FDJournalParameterColumn(Publisher, resManager.GetString("FIELD_Publisher_Caption", culture), ColumnSortType.None, culture?.Name, false, true, DbType.String, typeof(FieldString));
            result.Add(column);
            column = new FDJournalParameterColumn(URL, resManager.GetString("FIELD_URL_Caption", culture), ColumnSortType.None, culture?.Name, false, true, DbType.String, typeof(FieldString));
            result.Add(column);
            return result;
        }
    }
}
