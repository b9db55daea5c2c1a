/*
 * Defines one registration row of a passport as a collection row with twelve fields: sequence, an
 * active flag, the official registration text, localized town and street, house, second house,
 * apartment, begin and end dates, a localized note and the address index. Every constructor sets
 * the type names and calls initRow, which creates each field with its default, attaches it to the
 * row and stores it under its name constant. loadFieldsBack later rebinds the typed references
 * from that collection by the same names. Summary returns the official registration text, and the
 * row exposes no child collections.
 */
using System;
using BELLERIA.BLL.Document;

namespace BELLERIA.BLL.Objects.STDPerson
{
    /// <summary>
    /// A registration address of a passport (part STDPersonPassportRegistration): the fields its
    /// constants name.
    /// </summary>
    public class STDPersonPassportRegistration : Row, IRow, IRowEvents
    {
        /// <summary>
        /// Each constant is the key a field is stored under in the row's field collection. initRow
        /// and loadFieldsBack must use the same key, or rebinding reads the wrong entry.
        /// </summary>
        public const string F_N_Sequence = "Sequence";
        public const string F_N_IsActive = "IsActive";
        public const string F_N_PassportRegistrationOficial = "PassportRegistrationOficial";
        public const string F_N_AddressTown = "AddressTown";
        public const string F_N_AddressStreet = "AddressStreet";
        public const string F_N_PassportRegistrationHouse = "PassportRegistrationHouse";
        public const string F_N_PassportRegistrationHouse2 = "PassportRegistrationHouse2";
        public const string F_N_PassportRegistrationApartament = "PassportRegistrationApartament";
        public const string F_N_PassportRegistrationDateBegin = "PassportRegistrationDateBegin";
        public const string F_N_PassportRegistrationDateEnd = "PassportRegistrationDateEnd";
        public const string F_N_Note = "Note";
        public const string F_N_AddressIndex = "AddressIndex";

        /// <summary>
        /// Typed handles to the fields. They stay null until initRow runs and are reassigned by
        /// loadFieldsBack, so each FIELD_ property returns whatever object was last bound under its
        /// name.
        /// </summary>
        private BELLERIA.BLL.Fields.FieldInt Sequence_ = null;
        public BELLERIA.BLL.Fields.FieldInt FIELD_Sequence { get { return Sequence_; } }
        /// <summary>
        /// Each _Summary property gives the field's ViewValue as text, or an empty string when
        /// ViewValue is null.
        /// </summary>
        public string Sequence_Summary { get { return FIELD_Sequence.ViewValue == null ? string.Empty : FIELD_Sequence.ViewValue.ToString(); } }
        private BELLERIA.BLL.Fields.FieldEnum IsActive_ = null;
        public BELLERIA.BLL.Fields.FieldEnum FIELD_IsActive { get { return IsActive_; } }
        public string IsActive_Summary { get { return FIELD_IsActive.ViewValue == null ? string.Empty : FIELD_IsActive.ViewValue.ToString(); } }
        private BELLERIA.BLL.Fields.FieldString PassportRegistrationOficial_ = null;
        public BELLERIA.BLL.Fields.FieldString FIELD_PassportRegistrationOficial { get { return PassportRegistrationOficial_; } }
        public string PassportRegistrationOficial_Summary { get { return FIELD_PassportRegistrationOficial.ViewValue == null ? string.Empty : FIELD_PassportRegistrationOficial.ViewValue.ToString(); } }
        private BELLERIA.BLL.Fields.FieldStringLocalized AddressTown_ = null;
        public BELLERIA.BLL.Fields.FieldStringLocalized FIELD_AddressTown { get { return AddressTown_; } }
        public string AddressTown_Summary { get { return FIELD_AddressTown.ViewValue == null ? string.Empty : FIELD_AddressTown.ViewValue.ToString(); } }
        private BELLERIA.BLL.Fields.FieldStringLocalized AddressStreet_ = null;
        public BELLERIA.BLL.Fields.FieldStringLocalized FIELD_AddressStreet { get { return AddressStreet_; } }
        public string AddressStreet_Summary { get { return FIELD_AddressStreet.ViewValue == null ? string.Empty : FIELD_AddressStreet.ViewValue.ToString(); } }
        private BELLERIA.BLL.Fields.FieldString PassportRegistrationHouse_ = null;
        public BELLERIA.BLL.Fields.FieldString FIELD_PassportRegistrationHouse { get { return PassportRegistrationHouse_; } }
        public string PassportRegistrationHouse_Summary { get { return FIELD_PassportRegistrationHouse.ViewValue == null ? string.Empty : FIELD_PassportRegistrationHouse.ViewValue.ToString(); } }
        private BELLERIA.BLL.Fields.FieldString PassportRegistrationHouse2_ = null;
        public BELLERIA.BLL.Fields.FieldString FIELD_PassportRegistrationHouse2 { get { return PassportRegistrationHouse2_; } }
        public string PassportRegistrationHouse2_Summary { get { return FIELD_PassportRegistrationHouse2.ViewValue == null ? string.Empty : FIELD_PassportRegistrationHouse2.ViewValue.ToString(); } }
        private BELLERIA.BLL.Fields.FieldString PassportRegistrationApartament_ = null;
        public BELLERIA.BLL.Fields.FieldString FIELD_PassportRegistrationApartament { get { return PassportRegistrationApartament_; } }
        public string PassportRegistrationApartament_Summary { get { return FIELD_PassportRegistrationApartament.ViewValue == null ? string.Empty : FIELD_PassportRegistrationApartament.ViewValue.ToString(); } }
        private BELLERIA.BLL.Fields.FieldDate PassportRegistrationDateBegin_ = null;
        public BELLERIA.BLL.Fields.FieldDate FIELD_PassportRegistrationDateBegin { get { return PassportRegistrationDateBegin_; } }
        public string PassportRegistrationDateBegin_Summary { get { return FIELD_PassportRegistrationDateBegin.ViewValue == null ? string.Empty : FIELD_PassportRegistrationDateBegin.ViewValue.ToString(); } }
        private BELLERIA.BLL.Fields.FieldDate PassportRegistrationDateEnd_ = null;
        public BELLERIA.BLL.Fields.FieldDate FIELD_PassportRegistrationDateEnd { get { return PassportRegistrationDateEnd_; } }
        public string PassportRegistrationDateEnd_Summary { get { return FIELD_PassportRegistrationDateEnd.ViewValue == null ? string.Empty : FIELD_PassportRegistrationDateEnd.ViewValue.ToString(); } }
        private BELLERIA.BLL.Fields.FieldMemoLocalized Note_ = null;
        public BELLERIA.BLL.Fields.FieldMemoLocalized FIELD_Note { get { return Note_; } }
        public string Note_Summary { get { return FIELD_Note.ViewValue == null ? string.Empty : FIELD_Note.ViewValue.ToString(); } }
        private BELLERIA.BLL.Fields.FieldString AddressIndex_ = null;
        public BELLERIA.BLL.Fields.FieldString FIELD_AddressIndex { get { return AddressIndex_; } }
        public string AddressIndex_Summary { get { return FIELD_AddressIndex.ViewValue == null ? string.Empty : FIELD_AddressIndex.ViewValue.ToString(); } }

        /// <summary>
        /// The constructors differ only in which base constructor they call; all set the part and
        /// document type names and then build the fields through initRow with the given parent and
        /// parent row.
        /// </summary>
        public STDPersonPassportRegistration(IRowCollection parent, IRow parentRow) : base(parent, parentRow)
        {
            // Both type names are set before initRow, so they are already in place when initRow
            // subscribes the row to the document.
            typeName_ = "STDPersonPassportRegistration";
            documentTypeName_ = "STDPerson";
            initRow(parent, parentRow);
        }

        public STDPersonPassportRegistration(IRowCollection parent, IRow parentRow, IRow parentTreeRow) : base(parent, parentRow, parentTreeRow)
        {
            typeName_ = "STDPersonPassportRegistration";
            documentTypeName_ = "STDPerson";
            initRow(parent, parentRow);
        }

        public STDPersonPassportRegistration(IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template) : base(document, parent, parentRow, parentTreeRow, template)
        {
            typeName_ = "STDPersonPassportRegistration";
            documentTypeName_ = "STDPerson";
            initRow(parent, parentRow);
        }

        public STDPersonPassportRegistration(IDocument document, IRowCollection parent, IRow parentRow, bool template) : base(document, parent, parentRow, template)
        {
            typeName_ = "STDPersonPassportRegistration";
            documentTypeName_ = "STDPerson";
            initRow(parent, parentRow);
        }

        /// <summary>
        /// The typeName argument goes to the base constructor, but typeName_ is then overwritten
        /// with the fixed part name, so this row's own name is what remains.
        /// </summary>
        public STDPersonPassportRegistration(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template, string typeName) : base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
        {
            typeName_ = "STDPersonPassportRegistration";
            documentTypeName_ = "STDPerson";
            initRow(parent, parentRow);
        }

        public STDPersonPassportRegistration(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, bool template, string typeName) : base(manager, document, parent, parentRow, template, typeName)
        {
            typeName_ = "STDPersonPassportRegistration";
            documentTypeName_ = "STDPerson";
            initRow(parent, parentRow);
        }

        /// <summary>
        /// Builds a new row with a given ID: isNew is set before the fields exist, and the ID is
        /// then written while onload is true, the same state initRow keeps while it creates fields,
        /// before onload is cleared.
        /// </summary>
        public STDPersonPassportRegistration(IRowCollection parent, IRow parentRow, Guid IDnew) : base(parent, parentRow)
        {
            typeName_ = "STDPersonPassportRegistration";
            documentTypeName_ = "STDPerson";
            isNew = true;
            initRow(parent, parentRow);
            onload = true;
            // initRow adds no field named ID, so this line relies on the row already holding one
            // under that name.
            FieldByName("ID").FieldValue = IDnew;
            onload = false;
        }

        /// <summary>
        /// Creates the fields in a fixed order with onload true throughout and marks the row as
        /// collection data. It subscribes the row to the document only after all fields are in
        /// place, so a subscriber receives a row with its full field set.
        /// </summary>
        private void initRow(IRowCollection parent, IRow parentRow)
        {
            rowDataType_ = RowDataType.Collection;
            onload = true;
            summary_template_ = "";

            // Each field is built with its name and a one-element default array, given a CodeName,
            // allowed to hold DBNull, pointed at this row and added to the collection; Sequence
            // starts at 0.
            Sequence_ = new BELLERIA.BLL.Fields.FieldInt(F_N_Sequence, new object[] { 0 });
            Sequence_.CodeName = "Int";
            Sequence_.AllowDBNull = true;
            Sequence_.ParentRow = this;
            fieldAdd(F_N_Sequence, Sequence_);

            // IsActive starts at -1 and takes its choices from the Boolean enumerator table. That
            // table is loaded only when a Manager is available; without one, no DataTable is set
            // here.
            IsActive_ = new BELLERIA.BLL.Fields.FieldEnum(F_N_IsActive, new object[] { -1 });
            if (Manager != null) IsActive_.DataTable = Manager.EnumeratorToDataTable("Boolean", false);
            IsActive_.CodeName = "Enum";
            IsActive_.AllowDBNull = true;
            IsActive_.ParentRow = this;
            fieldAdd(F_N_IsActive, IsActive_);

            PassportRegistrationOficial_ = new BELLERIA.BLL.Fields.FieldString(F_N_PassportRegistrationOficial, new object[] { string.Empty });
            PassportRegistrationOficial_.CodeName = "String";
            PassportRegistrationOficial_.AllowDBNull = true;
            PassportRegistrationOficial_.ParentRow = this;
            fieldAdd(F_N_PassportRegistrationOficial, PassportRegistrationOficial_);

            // Town and street use the localized string field with CodeName MultiLanguageString,
            // while house, apartment and index use plain FieldString.
            AddressTown_ = new BELLERIA.BLL.Fields.FieldStringLocalized(F_N_AddressTown, new object[] { string.Empty });
            AddressTown_.CodeName = "MultiLanguageString";
            AddressTown_.AllowDBNull = true;
            AddressTown_.ParentRow = this;
            fieldAdd(F_N_AddressTown, AddressTown_);

            AddressStreet_ = new BELLERIA.BLL.Fields.FieldStringLocalized(F_N_AddressStreet, new object[] { string.Empty });
            AddressStreet_.CodeName = "MultiLanguageString";
            AddressStreet_.AllowDBNull = true;
            AddressStreet_.ParentRow = this;
            fieldAdd(F_N_AddressStreet, AddressStreet_);

            PassportRegistrationHouse_ = new BELLERIA.BLL.Fields.FieldString(F_N_PassportRegistrationHouse, new object[] { string.Empty });
            PassportRegistrationHouse_.CodeName = "String";
            PassportRegistrationHouse_.AllowDBNull = true;
            PassportRegistrationHouse_.ParentRow = this;
            fieldAdd(F_N_PassportRegistrationHouse, PassportRegistrationHouse_);

            PassportRegistrationHouse2_ = new BELLERIA.BLL.Fields.FieldString(F_N_PassportRegistrationHouse2, new object[] { string.Empty });
            PassportRegistrationHouse2_.CodeName = "String";
            PassportRegistrationHouse2_.AllowDBNull = true;
            PassportRegistrationHouse2_.ParentRow = this;
            fieldAdd(F_N_PassportRegistrationHouse2, PassportRegistrationHouse2_);

            PassportRegistrationApartament_ = new BELLERIA.BLL.Fields.FieldString(F_N_PassportRegistrationApartament, new object[] { string.Empty });
            PassportRegistrationApartament_.CodeName = "String";
            PassportRegistrationApartament_.AllowDBNull = true;
            PassportRegistrationApartament_.ParentRow = this;
            fieldAdd(F_N_PassportRegistrationApartament, PassportRegistrationApartament_);

            // Both registration dates start with a null default rather than a date value.
            PassportRegistrationDateBegin_ = new BELLERIA.BLL.Fields.FieldDate(F_N_PassportRegistrationDateBegin, new object[] { null });
            PassportRegistrationDateBegin_.CodeName = "Date";
            PassportRegistrationDateBegin_.AllowDBNull = true;
            PassportRegistrationDateBegin_.ParentRow = this;
            fieldAdd(F_N_PassportRegistrationDateBegin, PassportRegistrationDateBegin_);

            PassportRegistrationDateEnd_ = new BELLERIA.BLL.Fields.FieldDate(F_N_PassportRegistrationDateEnd, new object[] { null });
            PassportRegistrationDateEnd_.CodeName = "Date";
            PassportRegistrationDateEnd_.AllowDBNull = true;
            PassportRegistrationDateEnd_.ParentRow = this;
            fieldAdd(F_N_PassportRegistrationDateEnd, PassportRegistrationDateEnd_);

            // The note is a localized memo field with CodeName MultiLanguageMemo.
            Note_ = new BELLERIA.BLL.Fields.FieldMemoLocalized(F_N_Note, new object[] { string.Empty });
            Note_.CodeName = "MultiLanguageMemo";
            Note_.AllowDBNull = true;
            Note_.ParentRow = this;
            fieldAdd(F_N_Note, Note_);

            AddressIndex_ = new BELLERIA.BLL.Fields.FieldString(F_N_AddressIndex, new object[] { string.Empty });
            AddressIndex_.CodeName = "String";
            AddressIndex_.AllowDBNull = true;
            AddressIndex_.ParentRow = this;
            fieldAdd(F_N_AddressIndex, AddressIndex_);

            // Runs once per constructed row, since each constructor calls initRow exactly once.
            if (Document is IObjectSubscriber)
                ((IObjectSubscriber)Document).SubScribe_Row(this);
            onload = false;
        }

        /// <summary>
        /// Returns null for a template row, for a blank key and for every other key, because the
        /// switch has no cases, so this row exposes no child collection by key.
        /// </summary>
        public override IRowCollection PieceByKey(string Key)
        {
            if (isTemplate_ || string.IsNullOrWhiteSpace(Key)) return null;
            switch (Key)
            {
            }
            return null;
        }

        string IRow.Summary { get { return Summary; } }

        public override string Summary
        {
            get
            {
                // A template row reports its type name; any other row reports the official
                // registration text, which is empty when that field's ViewValue is null.
                if (isTemplate_) return TypeName;
                return PassportRegistrationOficial_Summary;
            }
        }

        public override IRow Copy()
        {
            // The copy is built with the same manager, document, parent collection and parent rows
            // as a non-template row. It is flagged as a copy before CopyTo fills it from this row,
            // and it is not added to any collection here.
            IRow row = new STDPersonPassportRegistration(manager_, document_, parent_, ParentRow, ParentTreeRow, false, TypeName);
            ((STDPersonPassportRegistration)row).isCopy_ = true;
            CopyTo(row);
            return row;
        }

        /// <summary>
        /// Rebinds every typed field reference from the field collection by name, then lets the
        /// base finish. If a stored object is not of the type cast here, an InvalidCastException is
        /// thrown, so these types must match the ones initRow creates.
        /// </summary>
        protected override void loadFieldsBack()
        {
            Sequence_ = (BELLERIA.BLL.Fields.FieldInt)fieldcollection[F_N_Sequence];
            IsActive_ = (BELLERIA.BLL.Fields.FieldEnum)fieldcollection[F_N_IsActive];
            PassportRegistrationOficial_ = (BELLERIA.BLL.Fields.FieldString)fieldcollection[F_N_PassportRegistrationOficial];
            AddressTown_ = (BELLERIA.BLL.Fields.FieldStringLocalized)fieldcollection[F_N_AddressTown];
            AddressStreet_ = (BELLERIA.BLL.Fields.FieldStringLocalized)fieldcollection[F_N_AddressStreet];
            PassportRegistrationHouse_ = (BELLERIA.BLL.Fields.FieldString)fieldcollection[F_N_PassportRegistrationHouse];
            PassportRegistrationHouse2_ = (BELLERIA.BLL.Fields.FieldString)fieldcollection[F_N_PassportRegistrationHouse2];
            PassportRegistrationApartament_ = (BELLERIA.BLL.Fields.FieldString)fieldcollection[F_N_PassportRegistrationApartament];
            PassportRegistrationDateBegin_ = (BELLERIA.BLL.Fields.FieldDate)fieldcollection[F_N_PassportRegistrationDateBegin];
            PassportRegistrationDateEnd_ = (BELLERIA.BLL.Fields.FieldDate)fieldcollection[F_N_PassportRegistrationDateEnd];
            Note_ = (BELLERIA.BLL.Fields.FieldMemoLocalized)fieldcollection[F_N_Note];
            AddressIndex_ = (BELLERIA.BLL.Fields.FieldString)fieldcollection[F_N_AddressIndex];
            base.loadFieldsBack();
        }

        /// <summary>
        /// Only the base behavior runs, since this row declares no child collections of its own.
        /// </summary>
        protected override void loadCollectionBack()
        {
            base.loadCollectionBack();
        }
    }
}
