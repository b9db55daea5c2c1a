/*
 * Represents one implementation row of a workplace with a sequence number, name, caption, platform
 * and style, and owns a child collection of implementation values. Each constructor sets the type
 * names and runs initRow, which drops the inherited ParentRowID field, builds the five fields
 * under onload, creates and registers the values collection when the row has a parent collection
 * and is not a template, and subscribes the row to the document. PieceByKey and loadCollectionBack
 * reach that collection through WP2_2ImplementationValuesKey, while loadFieldsBack rebinds the
 * field references from the field collection. Template rows skip saving, report their type name as
 * summary and expose no parts.
 */
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Fields;
using System;
using System.Data;

namespace BELLERIA.BLL.Objects.FDWorkPlace
{
    /// <summary>
    /// An implementation of the workplace (platform and style); its values are its part.
    /// </summary>
    public class WP2_2Implementation : Row, IRow, IRowEvents
    {
        /// <summary>
        /// The document's template row for this type, fetched only for a non-template row with a
        /// document; null otherwise.
        /// </summary>
        protected IRow rowtemplate;

        #region FieldSequence

        public const string F_N_FieldSequence = "FieldSequence";
        FieldInt FieldSequence_ = null;

        public Fields.FieldInt FIELD_FieldSequence
        {
            get { return FieldSequence_; }
        }

        /// <summary>
        /// Each *_Summary gives the field's ViewValue as text, or an empty string when ViewValue is
        /// null.
        /// </summary>
        public string FieldSequence_Summary
        {
            get { return FieldSequence_.ViewValue == null ? string.Empty : FieldSequence_.ViewValue.ToString(); }
        }

        public int FieldSequence
        {
            // Casts the field's Value to int; the field starts at 0.
            get { return (int)FieldSequence_.Value; }
            set { this.FieldSequence_.Value = value; }
        }

        #endregion

        #region Name

        public const string F_N_Name = "Name";
        FieldString Name_ = null;

        public Fields.FieldString FIELD_Name
        {
            get { return Name_; }
        }

        public string Name_Summary
        {
            get { return Name_.ViewValue == null ? string.Empty : Name_.ViewValue.ToString(); }
        }

        /// <summary>
        /// Name, Caption, ThePlatform and TheStyle store values as given, since no MaxLength is set
        /// on these fields.
        /// </summary>
        public string Name
        {
            get { return (string)Name_.Value; }
            set { this.Name_.Value = value; }
        }

        #endregion

        #region Caption

        public const string F_N_Caption = "Caption";
        FieldString Caption_ = null;

        public Fields.FieldString FIELD_Caption
        {
            get { return Caption_; }
        }

        public string Caption_Summary
        {
            get { return Caption_.ViewValue == null ? string.Empty : Caption_.ViewValue.ToString(); }
        }

        public string Caption
        {
            get { return (string)Caption_.Value; }
            set { this.Caption_.Value = value; }
        }

        #endregion

        #region ThePlatform

        public const string F_N_ThePlatform = "ThePlatform";
        FieldString ThePlatform_ = null;

        public Fields.FieldString FIELD_ThePlatform
        {
            get { return ThePlatform_; }
        }

        public string ThePlatform_Summary
        {
            get { return ThePlatform_.ViewValue == null ? string.Empty : ThePlatform_.ViewValue.ToString(); }
        }

        public string ThePlatform
        {
            get { return (string)ThePlatform_.Value; }
            set { this.ThePlatform_.Value = value; }
        }

        #endregion

        #region TheStyle

        public const string F_N_TheStyle = "TheStyle";
        FieldString TheStyle_ = null;

        public Fields.FieldString FIELD_TheStyle
        {
            get { return TheStyle_; }
        }

        public string TheStyle_Summary
        {
            get { return TheStyle_.ViewValue == null ? string.Empty : TheStyle_.ViewValue.ToString(); }
        }

        public string TheStyle
        {
            get { return (string)TheStyle_.Value; }
            set { this.TheStyle_.Value = value; }
        }

        #endregion

        /// <summary>
        /// Key under which the values collection is registered as a part and looked up again by
        /// PieceByKey and loadCollectionBack.
        /// </summary>
        public const string WP2_2ImplementationValuesKey = "WP2_2ImplementationValues";
        /// <summary>
        /// Stays null for template rows and for rows built without a parent collection, because
        /// initRow creates it only in the other case.
        /// </summary>
        WP2_2ImplementationValuesCollection WP2_2ImplementationValuesCollection_ = null;

        public WP2_2ImplementationValuesCollection WP2_2ImplementationValuesCollection
        {
            get { return WP2_2ImplementationValuesCollection_; }
        }

        #region Constructors
        /// <summary>
        /// Used when a new row must carry a given ID: the row is flagged new, initRow builds the
        /// fields, then IDnew is written to the ID field with onload raised.
        /// </summary>
        public WP2_2Implementation(IRowCollection parent, IRow parentRow, System.Guid IDnew)
            : base(parent, parentRow)
        {
            typeName_ = "WP2_2Implementation";
            documentTypeName_ = "FDWorkPlace";
            isNew = true;
            initRow(parent, parentRow);
            onload = true;
            this.FieldByName("ID").FieldValue = IDnew;
            onload = false;
        }

        public WP2_2Implementation(IRowCollection parent, IRow parentRow)
            : base(parent, parentRow)
        {
            typeName_ = "WP2_2Implementation";
            documentTypeName_ = "FDWorkPlace";
            initRow(parent, parentRow);
        }

        public WP2_2Implementation(IRowCollection parent, IRow parentRow, IRow parentTreeRow)
            : base(parent, parentRow, parentTreeRow)
        {
            typeName_ = "WP2_2Implementation";
            documentTypeName_ = "FDWorkPlace";
            initRow(parent, parentRow);
        }

        /// <summary>
        /// The two document-taking constructors differ only in whether a parent tree row reaches
        /// the base.
        /// </summary>
        public WP2_2Implementation(BELLERIA.BLL.Document.IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template)
            : base(document, parent, parentRow, parentTreeRow, template)
        {
            typeName_ = "WP2_2Implementation";
            documentTypeName_ = "FDWorkPlace";
            initRow(parent, parentRow);
        }

        public WP2_2Implementation(BELLERIA.BLL.Document.IDocument document, IRowCollection parent, IRow parentRow, bool template)
            : base(document, parent, parentRow, template)
        {
            typeName_ = "WP2_2Implementation";
            documentTypeName_ = "FDWorkPlace";
            initRow(parent, parentRow);
        }

        /// <summary>
        /// Full constructor with manager, document and type name; Copy calls it with template
        /// false.
        /// </summary>
        public WP2_2Implementation(IDocumentManager manager, BELLERIA.BLL.Document.IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template, string typeName)
            : base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
        {
            typeName_ = "WP2_2Implementation";
            documentTypeName_ = "FDWorkPlace";
            initRow(parent, parentRow);
        }

        public WP2_2Implementation(IDocumentManager manager, BELLERIA.BLL.Document.IDocument document, IRowCollection parent, IRow parentRow, bool template, string typeName)
            : base(manager, document, parent, parentRow, template, typeName)
        {
            typeName_ = "WP2_2Implementation";
            documentTypeName_ = "FDWorkPlace";
            initRow(parent, parentRow);
        }

        #endregion

        private void initRow(IRowCollection parent, IRow parentRow)
        {
            rowDataType_ = RowDataType.Collection;
            // Unlike the field values, the row caption comes from the WP2_2Implementation
            // resources.
            current_caption_ = Resources.WP2_2Implementation.WP2_2Implementation_Caption;
            if (document_ != null && !isTemplate_)
                rowtemplate = Document.GetRowTemplate("WP2_2Implementation");
            // The inherited ParentRowID field is dropped before the own fields are added, so this
            // row type keeps no field of that name.
            fieldRemove("ParentRowID");

            onload = true;

            summary_template_ = "";

            // All five fields allow null; the sequence starts at 0 and the strings at an empty
            // string, each captioned from the WP2_2Implementation resources.
            FieldSequence_ = new FieldInt(F_N_FieldSequence, 0);
            FieldSequence_.AllowDBNull = true;
            FieldSequence_.Caption = Resources.WP2_2Implementation.FIELD_FieldSequence_Caption;
            FieldSequence_.ParentRow = this;
            fieldAdd(F_N_FieldSequence, FieldSequence_);

            Name_ = new FieldString(F_N_Name, string.Empty);
            Name_.AllowDBNull = true;
            Name_.Caption = Resources.WP2_2Implementation.FIELD_Name_Caption;
            Name_.ParentRow = this;
            fieldAdd(F_N_Name, Name_);

            Caption_ = new FieldString(F_N_Caption, string.Empty);
            Caption_.AllowDBNull = true;
            Caption_.Caption = Resources.WP2_2Implementation.FIELD_Caption_Caption;
            Caption_.ParentRow = this;
            fieldAdd(F_N_Caption, Caption_);

            ThePlatform_ = new FieldString(F_N_ThePlatform, string.Empty);
            ThePlatform_.AllowDBNull = true;
            ThePlatform_.Caption = Resources.WP2_2Implementation.FIELD_ThePlatform_Caption;
            ThePlatform_.ParentRow = this;
            fieldAdd(F_N_ThePlatform, ThePlatform_);

            TheStyle_ = new FieldString(F_N_TheStyle, string.Empty);
            TheStyle_.AllowDBNull = true;
            TheStyle_.Caption = Resources.WP2_2Implementation.FIELD_TheStyle_Caption;
            TheStyle_.ParentRow = this;
            fieldAdd(F_N_TheStyle, TheStyle_);

            // A template or parentless row gets no values collection, so its part lookups yield
            // null.
            if (parent != null && !isTemplate_)
            {
                // The values collection gets this row as its parent and the parent collection's
                // Document, cast to Document, and is registered as a part under the values key.
                WP2_2ImplementationValuesCollection_ = new WP2_2ImplementationValuesCollection(WP2_2ImplementationValuesKey, (Document)parent.Document, this);
                PieceCollectionAdd(WP2_2ImplementationValuesKey, WP2_2ImplementationValuesCollection_);
            }

            // When the base row has a ParentTreeRowID field, it takes the tree parent's ID, or
            // Guid.Empty without a tree parent.
            if (this.FieldByName("ParentTreeRowID") != null)
            {
                this.FieldByName("ParentTreeRowID").FieldValue = this.ParentTreeRow == null ? Guid.Empty : ParentTreeRow.ID;
            }

            // Subscribing comes after every field and part exists, while onload is still set.
            if (Document is IObjectSubscriber)
            {
                (Document as IObjectSubscriber).SubScribe_Row(this);
            }

            onload = false;
        }

        public override bool Save(bool recursive)
        {
            // A template returns true without reaching the base save.
            if (isTemplate_) return true;
            return base.Save(recursive);
        }

        public override bool Save()
        {
            if (isTemplate_) return true;
            return base.Save();
        }

        public override IRowCollection PieceByKey(string Key)
        {
            if (isTemplate_)
                return null;
            // Null, empty and whitespace keys give null before the switch.
            if (string.IsNullOrWhiteSpace(Key))
                return null;
            switch (Key)
            {
                // Returns the values collection, which may itself be null when initRow did not
                // create it; any other key gives null.
                case WP2_2ImplementationValuesKey:
                    return WP2_2ImplementationValuesCollection_;
                default:
                    return null;
            }
        }

        string IRow.Summary
        {
            get { return Summary; }
        }

        /// <summary>
        /// A non-template row is summarised by its name text, which is empty when the name's
        /// ViewValue is null.
        /// </summary>
        public override string Summary
        {
            get
            {
                if (isTemplate_)
                    return TypeName;
                return Name_Summary;
            }
        }

        public override IRow Copy()
        {
            // The copy shares this row's manager, document, collection and parents, is built as a
            // non-template row, and is marked as a copy before CopyTo runs.
            IRow destination = new WP2_2Implementation(manager_, document_, parent_, this.ParentRow, ParentTreeRow, false, TypeName);
            (destination as WP2_2Implementation).isCopy_ = true;
            CopyTo(destination);
            return destination;
        }

        protected override void loadFieldsBack()
        {
            // Re-reads each typed reference from fieldcollection by name; an entry of another type
            // makes the cast throw.
            FieldSequence_ = (FieldInt)fieldcollection[F_N_FieldSequence];
            Name_ = (FieldString)fieldcollection[F_N_Name];
            Caption_ = (FieldString)fieldcollection[F_N_Caption];
            ThePlatform_ = (FieldString)fieldcollection[F_N_ThePlatform];
            TheStyle_ = (FieldString)fieldcollection[F_N_TheStyle];
            base.loadFieldsBack();
        }

        protected override void loadCollectionBack()
        {
            // Takes the values collection back from the part collection under its key before the
            // base reload.
            WP2_2ImplementationValuesCollection_ = (WP2_2ImplementationValuesCollection)PieceCollection_[WP2_2ImplementationValuesKey];
            base.loadCollectionBack();
        }

        /// <summary>
        /// Reports no multilanguage data and, below, opts out of logging.
        /// </summary>
        public override bool IsHaveMultilanguageData
        {
            get { return false; }
        }

        public override bool IsLoggable
        {
            get { return false; }
        }
    }
}
