/*
 * Defines the STDPersonPassport row of the STDPerson document: fourteen optional fields and five
 * nested collections. The fields are one integer, two enums, two dates and nine strings. Every
 * constructor sets the fixed type names and calls initRow. initRow creates the fields, adds the
 * nested collections for non-template rows that have a parent, and registers the row with the
 * document. PieceByKey and loadCollectionBack reach the collections by the same keys initRow
 * stores them under, and loadFieldsBack rebinds the typed field references by the F_N_ names.
 */
using System;
using BELLERIA.BLL.Document;

namespace BELLERIA.BLL.Objects.STDPerson
{
    /// <summary>
    /// A passport of the person (part STDPersonPassport): the fields its constants and its row control
    /// name, and its nested parts (registration, marital status, children, others, images).
    /// </summary>
    public class STDPersonPassport : Row, IRow, IRowEvents
    {
        /// <summary>
        /// Each name is both the key fieldAdd stores the field under and the key loadFieldsBack
        /// reads it back by. The names are used exactly as written, PassprotSeries included, and
        /// changing a value renames the field itself.
        /// </summary>
        public const string F_N_Sequence = "Sequence";
        public const string F_N_IsActive = "IsActive";
        public const string F_N_PassprotSeries = "PassprotSeries";
        public const string F_N_PassportNumber = "PassportNumber";
        public const string F_N_PassportIssued = "PassportIssued";
        public const string F_N_PassportIssuedDate = "PassportIssuedDate";
        public const string F_N_PassportSubdivisionCode = "PassportSubdivisionCode";
        public const string F_N_PassportPersonCode = "PassportPersonCode";
        public const string F_N_PassportSurname = "PassportSurname";
        public const string F_N_PassportName = "PassportName";
        public const string F_N_PassportMiddleName = "PassportMiddleName";
        public const string F_N_PassportGender = "PassportGender";
        public const string F_N_PassportBirthDay = "PassportBirthDay";
        public const string F_N_PassportPlaceOfBirth = "PassportPlaceOfBirth";
        /// <summary>
        /// Keys of the five nested collections in the piece collection, shared by initRow,
        /// PieceByKey and loadCollectionBack.
        /// </summary>
        public const string STDPersonPassportRegistrationKey = "STDPersonPassportRegistration";
        public const string STDPersonPassportMeritalStatusKey = "STDPersonPassportMeritalStatus";
        public const string STDPersonPassportPassportChildrenKey = "STDPersonPassportPassportChildren";
        public const string STDPersonPassportOthersKey = "STDPersonPassportOthers";
        public const string STDPersonPassportImageKey = "STDPersonPassportImage";

        /// <summary>
        /// The typed references are null until initRow runs, and loadFieldsBack resets them.
        /// </summary>
        private BELLERIA.BLL.Fields.FieldInt Sequence_ = null;
        public BELLERIA.BLL.Fields.FieldInt FIELD_Sequence { get { return Sequence_; } }
        /// <summary>
        /// Each _Summary property returns the field's ViewValue as text, or an empty string when it
        /// is null. It reads the FIELD_ property, so it relies on initRow having created the field.
        /// </summary>
        public string Sequence_Summary { get { return FIELD_Sequence.ViewValue == null ? string.Empty : FIELD_Sequence.ViewValue.ToString(); } }
        private BELLERIA.BLL.Fields.FieldEnum IsActive_ = null;
        public BELLERIA.BLL.Fields.FieldEnum FIELD_IsActive { get { return IsActive_; } }
        public string IsActive_Summary { get { return FIELD_IsActive.ViewValue == null ? string.Empty : FIELD_IsActive.ViewValue.ToString(); } }
        private BELLERIA.BLL.Fields.FieldString PassprotSeries_ = null;
        public BELLERIA.BLL.Fields.FieldString FIELD_PassprotSeries { get { return PassprotSeries_; } }
        public string PassprotSeries_Summary { get { return FIELD_PassprotSeries.ViewValue == null ? string.Empty : FIELD_PassprotSeries.ViewValue.ToString(); } }
        private BELLERIA.BLL.Fields.FieldString PassportNumber_ = null;
        public BELLERIA.BLL.Fields.FieldString FIELD_PassportNumber { get { return PassportNumber_; } }
        public string PassportNumber_Summary { get { return FIELD_PassportNumber.ViewValue == null ? string.Empty : FIELD_PassportNumber.ViewValue.ToString(); } }
        private BELLERIA.BLL.Fields.FieldString PassportIssued_ = null;
        public BELLERIA.BLL.Fields.FieldString FIELD_PassportIssued { get { return PassportIssued_; } }
        public string PassportIssued_Summary { get { return FIELD_PassportIssued.ViewValue == null ? string.Empty : FIELD_PassportIssued.ViewValue.ToString(); } }
        private BELLERIA.BLL.Fields.FieldDate PassportIssuedDate_ = null;
        public BELLERIA.BLL.Fields.FieldDate FIELD_PassportIssuedDate { get { return PassportIssuedDate_; } }
        public string PassportIssuedDate_Summary { get { return FIELD_PassportIssuedDate.ViewValue == null ? string.Empty : FIELD_PassportIssuedDate.ViewValue.ToString(); } }
        private BELLERIA.BLL.Fields.FieldString PassportSubdivisionCode_ = null;
        public BELLERIA.BLL.Fields.FieldString FIELD_PassportSubdivisionCode { get { return PassportSubdivisionCode_; } }
        public string PassportSubdivisionCode_Summary { get { return FIELD_PassportSubdivisionCode.ViewValue == null ? string.Empty : FIELD_PassportSubdivisionCode.ViewValue.ToString(); } }
        private BELLERIA.BLL.Fields.FieldString PassportPersonCode_ = null;
        public BELLERIA.BLL.Fields.FieldString FIELD_PassportPersonCode { get { return PassportPersonCode_; } }
        public string PassportPersonCode_Summary { get { return FIELD_PassportPersonCode.ViewValue == null ? string.Empty : FIELD_PassportPersonCode.ViewValue.ToString(); } }
        private BELLERIA.BLL.Fields.FieldString PassportSurname_ = null;
        public BELLERIA.BLL.Fields.FieldString FIELD_PassportSurname { get { return PassportSurname_; } }
        public string PassportSurname_Summary { get { return FIELD_PassportSurname.ViewValue == null ? string.Empty : FIELD_PassportSurname.ViewValue.ToString(); } }
        private BELLERIA.BLL.Fields.FieldString PassportName_ = null;
        public BELLERIA.BLL.Fields.FieldString FIELD_PassportName { get { return PassportName_; } }
        public string PassportName_Summary { get { return FIELD_PassportName.ViewValue == null ? string.Empty : FIELD_PassportName.ViewValue.ToString(); } }
        private BELLERIA.BLL.Fields.FieldString PassportMiddleName_ = null;
        public BELLERIA.BLL.Fields.FieldString FIELD_PassportMiddleName { get { return PassportMiddleName_; } }
        public string PassportMiddleName_Summary { get { return FIELD_PassportMiddleName.ViewValue == null ? string.Empty : FIELD_PassportMiddleName.ViewValue.ToString(); } }
        private BELLERIA.BLL.Fields.FieldEnum PassportGender_ = null;
        public BELLERIA.BLL.Fields.FieldEnum FIELD_PassportGender { get { return PassportGender_; } }
        public string PassportGender_Summary { get { return FIELD_PassportGender.ViewValue == null ? string.Empty : FIELD_PassportGender.ViewValue.ToString(); } }
        private BELLERIA.BLL.Fields.FieldDate PassportBirthDay_ = null;
        public BELLERIA.BLL.Fields.FieldDate FIELD_PassportBirthDay { get { return PassportBirthDay_; } }
        public string PassportBirthDay_Summary { get { return FIELD_PassportBirthDay.ViewValue == null ? string.Empty : FIELD_PassportBirthDay.ViewValue.ToString(); } }
        private BELLERIA.BLL.Fields.FieldString PassportPlaceOfBirth_ = null;
        public BELLERIA.BLL.Fields.FieldString FIELD_PassportPlaceOfBirth { get { return PassportPlaceOfBirth_; } }
        public string PassportPlaceOfBirth_Summary { get { return FIELD_PassportPlaceOfBirth.ViewValue == null ? string.Empty : FIELD_PassportPlaceOfBirth.ViewValue.ToString(); } }
        /// <summary>
        /// The five collection references stay null for template rows and for rows built without a
        /// parent collection.
        /// </summary>
        private STDPersonPassportRegistrationCollection STDPersonPassportRegistrationCollection_ = null;
        public STDPersonPassportRegistrationCollection STDPersonPassportRegistrationCollection { get { return STDPersonPassportRegistrationCollection_; } }
        private STDPersonPassportMeritalStatusCollection STDPersonPassportMeritalStatusCollection_ = null;
        public STDPersonPassportMeritalStatusCollection STDPersonPassportMeritalStatusCollection { get { return STDPersonPassportMeritalStatusCollection_; } }
        private STDPersonPassportPassportChildrenCollection STDPersonPassportPassportChildrenCollection_ = null;
        public STDPersonPassportPassportChildrenCollection STDPersonPassportPassportChildrenCollection { get { return STDPersonPassportPassportChildrenCollection_; } }
        private STDPersonPassportOthersCollection STDPersonPassportOthersCollection_ = null;
        public STDPersonPassportOthersCollection STDPersonPassportOthersCollection { get { return STDPersonPassportOthersCollection_; } }
        private STDPersonPassportImageCollection STDPersonPassportImageCollection_ = null;
        public STDPersonPassportImageCollection STDPersonPassportImageCollection { get { return STDPersonPassportImageCollection_; } }

        /// <summary>
        /// The seven constructors differ only in what they hand to the base. Each then sets the
        /// same type names and runs initRow, so every row has the same fields whichever path built
        /// it.
        /// </summary>
        public STDPersonPassport(IRowCollection parent, IRow parentRow) : base(parent, parentRow)
        {
            typeName_ = "STDPersonPassport";
            documentTypeName_ = "STDPerson";
            initRow(parent, parentRow);
        }

        /// <summary>
        /// The tree parent goes only to the base; initRow does not use it.
        /// </summary>
        public STDPersonPassport(IRowCollection parent, IRow parentRow, IRow parentTreeRow) : base(parent, parentRow, parentTreeRow)
        {
            typeName_ = "STDPersonPassport";
            documentTypeName_ = "STDPerson";
            initRow(parent, parentRow);
        }

        /// <summary>
        /// The template flag goes to the base. initRow, PieceByKey and Summary all test isTemplate_
        /// to tell template rows apart.
        /// </summary>
        public STDPersonPassport(IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template) : base(document, parent, parentRow, parentTreeRow, template)
        {
            typeName_ = "STDPersonPassport";
            documentTypeName_ = "STDPerson";
            initRow(parent, parentRow);
        }

        public STDPersonPassport(IDocument document, IRowCollection parent, IRow parentRow, bool template) : base(document, parent, parentRow, template)
        {
            typeName_ = "STDPersonPassport";
            documentTypeName_ = "STDPerson";
            initRow(parent, parentRow);
        }

        /// <summary>
        /// Copy uses this constructor with template false. typeName_ is then set to the fixed name,
        /// whatever typeName the base got.
        /// </summary>
        public STDPersonPassport(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template, string typeName) : base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
        {
            typeName_ = "STDPersonPassport";
            documentTypeName_ = "STDPerson";
            initRow(parent, parentRow);
        }

        public STDPersonPassport(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, bool template, string typeName) : base(manager, document, parent, parentRow, template, typeName)
        {
            typeName_ = "STDPersonPassport";
            documentTypeName_ = "STDPerson";
            initRow(parent, parentRow);
        }

        /// <summary>
        /// Creates a new row with a caller-given ID. isNew is set before initRow, and the ID is
        /// written into the inherited ID field while onload is true, after initRow has cleared it.
        /// </summary>
        public STDPersonPassport(IRowCollection parent, IRow parentRow, Guid IDnew) : base(parent, parentRow)
        {
            typeName_ = "STDPersonPassport";
            documentTypeName_ = "STDPerson";
            isNew = true;
            initRow(parent, parentRow);
            onload = true;
            FieldByName("ID").FieldValue = IDnew;
            onload = false;
        }

        private void initRow(IRowCollection parent, IRow parentRow)
        {
            // Marked with RowDataType.Collection.
            rowDataType_ = RowDataType.Collection;
            // onload is held true over all field and collection setup and cleared only at the end.
            onload = true;
            summary_template_ = "";

            // Every field of this row allows DB nulls. The integer starts at 0 and the strings at
            // an empty string; dates and enums start as noted below.
            Sequence_ = new BELLERIA.BLL.Fields.FieldInt(F_N_Sequence, new object[] { 0 });
            // Each field's CodeName matches its field class: Int, Enum, String or Date.
            Sequence_.CodeName = "Int";
            Sequence_.AllowDBNull = true;
            Sequence_.ParentRow = this;
            fieldAdd(F_N_Sequence, Sequence_);

            // Starts at -1, and its values come from the manager's YesNo enumerator. With no
            // manager the field gets no DataTable.
            IsActive_ = new BELLERIA.BLL.Fields.FieldEnum(F_N_IsActive, new object[] { -1 });
            if (Manager != null) IsActive_.DataTable = Manager.EnumeratorToDataTable("YesNo", false);
            IsActive_.CodeName = "Enum";
            IsActive_.AllowDBNull = true;
            IsActive_.ParentRow = this;
            fieldAdd(F_N_IsActive, IsActive_);

            PassprotSeries_ = new BELLERIA.BLL.Fields.FieldString(F_N_PassprotSeries, new object[] { string.Empty });
            PassprotSeries_.CodeName = "String";
            PassprotSeries_.AllowDBNull = true;
            PassprotSeries_.ParentRow = this;
            fieldAdd(F_N_PassprotSeries, PassprotSeries_);

            PassportNumber_ = new BELLERIA.BLL.Fields.FieldString(F_N_PassportNumber, new object[] { string.Empty });
            PassportNumber_.CodeName = "String";
            PassportNumber_.AllowDBNull = true;
            PassportNumber_.ParentRow = this;
            fieldAdd(F_N_PassportNumber, PassportNumber_);

            PassportIssued_ = new BELLERIA.BLL.Fields.FieldString(F_N_PassportIssued, new object[] { string.Empty });
            PassportIssued_.CodeName = "String";
            PassportIssued_.AllowDBNull = true;
            PassportIssued_.ParentRow = this;
            fieldAdd(F_N_PassportIssued, PassportIssued_);

            // Date fields are created with a null value, so a new passport has no date until one
            // is set.
            PassportIssuedDate_ = new BELLERIA.BLL.Fields.FieldDate(F_N_PassportIssuedDate, new object[] { null });
            PassportIssuedDate_.CodeName = "Date";
            PassportIssuedDate_.AllowDBNull = true;
            PassportIssuedDate_.ParentRow = this;
            fieldAdd(F_N_PassportIssuedDate, PassportIssuedDate_);

            PassportSubdivisionCode_ = new BELLERIA.BLL.Fields.FieldString(F_N_PassportSubdivisionCode, new object[] { string.Empty });
            PassportSubdivisionCode_.CodeName = "String";
            PassportSubdivisionCode_.AllowDBNull = true;
            PassportSubdivisionCode_.ParentRow = this;
            fieldAdd(F_N_PassportSubdivisionCode, PassportSubdivisionCode_);

            PassportPersonCode_ = new BELLERIA.BLL.Fields.FieldString(F_N_PassportPersonCode, new object[] { string.Empty });
            PassportPersonCode_.CodeName = "String";
            PassportPersonCode_.AllowDBNull = true;
            PassportPersonCode_.ParentRow = this;
            fieldAdd(F_N_PassportPersonCode, PassportPersonCode_);

            PassportSurname_ = new BELLERIA.BLL.Fields.FieldString(F_N_PassportSurname, new object[] { string.Empty });
            PassportSurname_.CodeName = "String";
            PassportSurname_.AllowDBNull = true;
            PassportSurname_.ParentRow = this;
            fieldAdd(F_N_PassportSurname, PassportSurname_);

            PassportName_ = new BELLERIA.BLL.Fields.FieldString(F_N_PassportName, new object[] { string.Empty });
            PassportName_.CodeName = "String";
            PassportName_.AllowDBNull = true;
            PassportName_.ParentRow = this;
            fieldAdd(F_N_PassportName, PassportName_);

            PassportMiddleName_ = new BELLERIA.BLL.Fields.FieldString(F_N_PassportMiddleName, new object[] { string.Empty });
            PassportMiddleName_.CodeName = "String";
            PassportMiddleName_.AllowDBNull = true;
            PassportMiddleName_.ParentRow = this;
            fieldAdd(F_N_PassportMiddleName, PassportMiddleName_);

            // Gender is built like IsActive, starting at -1, but takes its values from the Gender
            // enumerator.
            PassportGender_ = new BELLERIA.BLL.Fields.FieldEnum(F_N_PassportGender, new object[] { -1 });
            if (Manager != null) PassportGender_.DataTable = Manager.EnumeratorToDataTable("Gender", false);
            PassportGender_.CodeName = "Enum";
            PassportGender_.AllowDBNull = true;
            PassportGender_.ParentRow = this;
            fieldAdd(F_N_PassportGender, PassportGender_);

            // Like the issue date, the birth date starts empty.
            PassportBirthDay_ = new BELLERIA.BLL.Fields.FieldDate(F_N_PassportBirthDay, new object[] { null });
            PassportBirthDay_.CodeName = "Date";
            PassportBirthDay_.AllowDBNull = true;
            PassportBirthDay_.ParentRow = this;
            fieldAdd(F_N_PassportBirthDay, PassportBirthDay_);

            PassportPlaceOfBirth_ = new BELLERIA.BLL.Fields.FieldString(F_N_PassportPlaceOfBirth, new object[] { string.Empty });
            PassportPlaceOfBirth_.CodeName = "String";
            PassportPlaceOfBirth_.AllowDBNull = true;
            PassportPlaceOfBirth_.ParentRow = this;
            fieldAdd(F_N_PassportPlaceOfBirth, PassportPlaceOfBirth_);

            // Template rows and rows without a parent collection get none of the nested
            // collections. Each collection takes this row as its parent row, along with the
            // parent's Document, which must be the concrete Document class or the cast throws.
            if (parent != null && !isTemplate_)
            {
                // Each collection is created and then added under its key, in the order PieceByKey
                // lists them.
                STDPersonPassportRegistrationCollection_ = new STDPersonPassportRegistrationCollection(STDPersonPassportRegistrationKey, (Document)parent.Document, this);
                PieceCollectionAdd(STDPersonPassportRegistrationKey, STDPersonPassportRegistrationCollection_);
                STDPersonPassportMeritalStatusCollection_ = new STDPersonPassportMeritalStatusCollection(STDPersonPassportMeritalStatusKey, (Document)parent.Document, this);
                PieceCollectionAdd(STDPersonPassportMeritalStatusKey, STDPersonPassportMeritalStatusCollection_);
                STDPersonPassportPassportChildrenCollection_ = new STDPersonPassportPassportChildrenCollection(STDPersonPassportPassportChildrenKey, (Document)parent.Document, this);
                PieceCollectionAdd(STDPersonPassportPassportChildrenKey, STDPersonPassportPassportChildrenCollection_);
                STDPersonPassportOthersCollection_ = new STDPersonPassportOthersCollection(STDPersonPassportOthersKey, (Document)parent.Document, this);
                PieceCollectionAdd(STDPersonPassportOthersKey, STDPersonPassportOthersCollection_);
                STDPersonPassportImageCollection_ = new STDPersonPassportImageCollection(STDPersonPassportImageKey, (Document)parent.Document, this);
                PieceCollectionAdd(STDPersonPassportImageKey, STDPersonPassportImageCollection_);
            }

            // Registration with the document comes last, after all fields and collections exist.
            if (Document is IObjectSubscriber)
                ((IObjectSubscriber)Document).SubScribe_Row(this);
            onload = false;
        }

        /// <summary>
        /// Returns the nested collection stored in this row's reference for the given key.
        /// </summary>
        public override IRowCollection PieceByKey(string Key)
        {
            // Template rows and blank or whitespace keys give null, and so does any key not among
            // the five.
            if (isTemplate_ || string.IsNullOrWhiteSpace(Key)) return null;
            switch (Key)
            {
                case STDPersonPassportRegistrationKey: return STDPersonPassportRegistrationCollection_;
                case STDPersonPassportMeritalStatusKey: return STDPersonPassportMeritalStatusCollection_;
                case STDPersonPassportPassportChildrenKey: return STDPersonPassportPassportChildrenCollection_;
                case STDPersonPassportOthersKey: return STDPersonPassportOthersCollection_;
                case STDPersonPassportImageKey: return STDPersonPassportImageCollection_;
            }
            return null;
        }

        /// <summary>
        /// The explicit IRow.Summary forwards to the override below.
        /// </summary>
        string IRow.Summary { get { return Summary; } }

        public override string Summary
        {
            get
            {
                if (isTemplate_) return TypeName;
                // Series and number are joined by one space and trimmed at the ends. Series 12
                // with an empty number gives "12", and both empty give an empty string.
                return (PassprotSeries_Summary + " " + PassportNumber_Summary).Trim();
            }
        }

        public override IRow Copy()
        {
            // The copy is built with template false, so a template's copy is not a template.
            // isCopy_ is set before CopyTo fills the values.
            IRow row = new STDPersonPassport(manager_, document_, parent_, ParentRow, ParentTreeRow, false, TypeName);
            ((STDPersonPassport)row).isCopy_ = true;
            CopyTo(row);
            return row;
        }

        /// <summary>
        /// Rebinds all fourteen typed references to the objects fieldcollection now holds under the
        /// F_N_ names, then runs the base. A field of another type under one of these names makes
        /// its cast throw.
        /// </summary>
        protected override void loadFieldsBack()
        {
            Sequence_ = (BELLERIA.BLL.Fields.FieldInt)fieldcollection[F_N_Sequence];
            IsActive_ = (BELLERIA.BLL.Fields.FieldEnum)fieldcollection[F_N_IsActive];
            PassprotSeries_ = (BELLERIA.BLL.Fields.FieldString)fieldcollection[F_N_PassprotSeries];
            PassportNumber_ = (BELLERIA.BLL.Fields.FieldString)fieldcollection[F_N_PassportNumber];
            PassportIssued_ = (BELLERIA.BLL.Fields.FieldString)fieldcollection[F_N_PassportIssued];
            PassportIssuedDate_ = (BELLERIA.BLL.Fields.FieldDate)fieldcollection[F_N_PassportIssuedDate];
            PassportSubdivisionCode_ = (BELLERIA.BLL.Fields.FieldString)fieldcollection[F_N_PassportSubdivisionCode];
            PassportPersonCode_ = (BELLERIA.BLL.Fields.FieldString)fieldcollection[F_N_PassportPersonCode];
            PassportSurname_ = (BELLERIA.BLL.Fields.FieldString)fieldcollection[F_N_PassportSurname];
            PassportName_ = (BELLERIA.BLL.Fields.FieldString)fieldcollection[F_N_PassportName];
            PassportMiddleName_ = (BELLERIA.BLL.Fields.FieldString)fieldcollection[F_N_PassportMiddleName];
            PassportGender_ = (BELLERIA.BLL.Fields.FieldEnum)fieldcollection[F_N_PassportGender];
            PassportBirthDay_ = (BELLERIA.BLL.Fields.FieldDate)fieldcollection[F_N_PassportBirthDay];
            PassportPlaceOfBirth_ = (BELLERIA.BLL.Fields.FieldString)fieldcollection[F_N_PassportPlaceOfBirth];
            base.loadFieldsBack();
        }

        /// <summary>
        /// Rebinds the five collection references from PieceCollection_ by their keys, so the
        /// public properties return what the row now holds. A collection of another type under a
        /// key makes its cast throw.
        /// </summary>
        protected override void loadCollectionBack()
        {
            STDPersonPassportRegistrationCollection_ = (STDPersonPassportRegistrationCollection)PieceCollection_[STDPersonPassportRegistrationKey];
            STDPersonPassportMeritalStatusCollection_ = (STDPersonPassportMeritalStatusCollection)PieceCollection_[STDPersonPassportMeritalStatusKey];
            STDPersonPassportPassportChildrenCollection_ = (STDPersonPassportPassportChildrenCollection)PieceCollection_[STDPersonPassportPassportChildrenKey];
            STDPersonPassportOthersCollection_ = (STDPersonPassportOthersCollection)PieceCollection_[STDPersonPassportOthersKey];
            STDPersonPassportImageCollection_ = (STDPersonPassportImageCollection)PieceCollection_[STDPersonPassportImageKey];
            base.loadCollectionBack();
        }
    }
}
