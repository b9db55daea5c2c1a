/*
 * Holds the string keys shared across the program: login and session values, field-type metadata,
 * document and row column names, field type names, row lookup results, partial data transfer and
 * language columns. All of them are const, and C# copies const values into every assembly that
 * uses them, so changing a value means recompiling those users. Several constants hold the same
 * string, so they cannot be told apart by value.
 */
namespace BELLERIA
{
    static public class FIELDS
    {
        public const string USERID = "USERID";
        /// <summary>
        /// The value "USR" differs from the value of USERID, so the two keys never collide.
        /// </summary>
        public const string USER = "USR";
        public const string PASSWORD = "PWD";
        public const string CURSESSION = "CURSESSION"; 

        public const string SUCCESS = "SUCCESS";

        public const string OBJECTTYPE = "OBJECTTYPE";
        public const string PARENTPARTID = "PARENTPARTID";
        public const string TARGETPLATFORM = "TARGETPLATFORM";

        /// <summary>
        /// Lookups match this value character for character, so it must stay exactly as written.
        /// </summary>
        public const string FIELDTYPE_STORAGETYPE = "StoageType";
        public const string FIELDTYPE_ENUMID = "ENUMID";
        public const string ENUM_ENUMID = "ENUMITEMID";
        public const string FIELDTYPE_NAME = "NAME";
        /// <summary>
        /// FIELDTYPE_ALLOWNULL and FIELD_ALLOWNULL both hold "AllowNull".
        /// </summary>
        public const string FIELDTYPE_ALLOWNULL = "AllowNull";
        public const string FIELD_ALLOWNULL = "AllowNull";
        public const string FIELD_DATASIZE = "DataSize";
        public const string FIELD_FIELDID = "FIELDID";
        public const string FIELDTYPE_FIELDTYPEID = "FIELDTYPEID";

        public const string GETFIELDS_OBJECTTYPE = "OBJECTTYPENAME";
        public const string GETFIELDS_PARTNAME = "PARTNAME";
        public const string GETFIELDS_REFTOPARTID = "RefToPart";
        /// <summary>
        /// The value is "RefToType", so lookups must use this string rather than the constant's
        /// name.
        /// </summary>
        public const string GETFIELDS_REFTODOCUMENTID = "RefToType";


        /// <summary>
        /// The value "Summary" is shared with DOCUMENT_REF_SUMMARY and ROW_SUMMARY.
        /// </summary>
        public const string DOCUMENT_SUMMARY = "Summary";
        public const string DOCUMENT_NAME = "Name";
        public const string DOCUMENT_DESCRIPTION = "Description";
        /// <summary>
        /// The value "DocumentID" is shared with ROW_DOCUMENTID.
        /// </summary>
        public const string DOCUMENT_DOCUMENTID = "DocumentID";
        /// <summary>
        /// DOCUMENT_CREATED and DOCUMENT_CHANGED hold the same strings as ROW_CREATED and
        /// ROW_CHANGED.
        /// </summary>
        public const string DOCUMENT_CREATED = "Created";
        public const string DOCUMENT_CHANGED = "Changed";
        public const string DOCUMENT_LOCKBYUSERID = "LockUserID";
        public const string DOCUMENT_LOCKBYSESSIONID = "LockSessionID";
        public const string DOCUMENT_ARCHIVED = "Archived";
        public const string DOCUMENT_OWNERDOCUMENT = "OwnerDocumentType";
        public const string DOCUMENT_OWNERDOCUMENTID = "OwnerDocumentID";
        public const string DOCUMENT_OWNERPIECE = "OwnerPartName";
        public const string DOCUMENT_OWNERROWID = "OwnerRowID";
        public const string DOCUMENT_STATUSID = "StatusID";
        public const string DOCUMENT_STATUSNAME = "StatusName";
        public const string DOCUMENT_DOCUMENTTYPENAME = "DocumentTypeName";
        public const string DOCUMENT_DOCUMENTCONTAINER = "DocuemntContainer";
        /// <summary>
        /// The value "DTN" is shared with ROW_DOCUMENTTYPENAME.
        /// </summary>
        public const string DOCUMENT_REF_DOCUMENTTYPENAME = "DTN";
        public const string DOCUMENT_REF_SUMMARY = "Summary";

        public const string ROW_ID = "ID";
        public const string ROW_DOCUMENTTYPENAME = "DTN";
        public const string ROW_DOCUMENTID = "DocumentID";
        public const string ROW_ROWTYPENAME = "RTN";
        public const string ROW_ROWCONTAINER = "RowContainer";
        public const string ROW_PARENTROWID = "ParentRowID";
        public const string ROW_PARENTTREEROWID = "ParentTreeRowID";
        public const string ROW_SUMMARY = "Summary";
        public const string ROW_NAME = "Name";
        public const string ROW_DEFAULTVIEW = "DEFVIEW";
        public const string ROW_CREATED = "Created";
        public const string ROW_CHANGED = "Changed";

        public const string FIELD_FIELDNAME = "FieldName";
        public const string FIELD_FIELDTYPE = "FieldType";
        /// <summary>
        /// Each localized type name is its base name plus "Localized", as "String" becomes
        /// "StringLocalized". Memo, String and Image are the only base names with such a variant.
        /// </summary>
        public const string FIELD_FIELDTYPE_MEMO = "Memo";
        public const string FIELD_FIELDTYPE_MEMOLOCALIZED = "MemoLocalized";
        public const string FIELD_FIELDTYPE_STRING = "String";
        public const string FIELD_FIELDTYPE_STRINGLOCALIZED = "StringLocalized";
        public const string FIELD_FIELDTYPE_DOCUMENT = "Document";
        public const string FIELD_FIELDTYPE_DOUBLE = "Double";
        public const string FIELD_FIELDTYPE_ENUM = "Enum";
        public const string FIELD_FIELDTYPE_FILE = "File";
        public const string FIELD_FIELDTYPE_GUID = "Guid";
        public const string FIELD_FIELDTYPE_IMAGE = "Image";
        public const string FIELD_FIELDTYPE_IMAGELOCALIZED = "ImageLocalized";
        public const string FIELD_FIELDTYPE_INT = "Int";
        public const string FIELD_FIELDTYPE_ROW = "Row";
        public const string FIELD_FIELDTYPE_TIME = "Time";
        public const string FIELD_FIELDTYPE_MONEY = "Money";

        /// <summary>
        /// These two full type names contain a space, unlike the short type names above.
        /// </summary>
        public const string FIELD_FULLFIELDTYPENAME_ROWREFERENCE = "Row Reference";
        public const string FIELD_FULLFIELDTYPENAME_DOCUMENTREFERENCE = "Document Reference";

        /// <summary>
        /// "DateTime" is a separate type name from "Time".
        /// </summary>
        public const string FIELD_FIELDTYPE_DATETIME = "DateTime";
        public const string FILE_EXTENSION = "Extension";

        /// <summary>
        /// Both result values below are this key's value plus a suffix, as "GETROW_RESULTTYPE" +
        /// "_ROW".
        /// </summary>
        public const string GETROW_TYPE = "GETROW_RESULTTYPE";
        public const string GETROW_ID = "GETROW_ID";
        public const string GETROW_TYPENAME = "GETROW_TYPENAME";
        public const string GETROW_TYPE_ROW = "GETROW_RESULTTYPE_ROW";
        public const string GETROW_TYPE_DOCUMENT = "GETROW_RESULTTYPE_DOCUMENT";

        /// <summary>
        /// The keys for a partial data transfer give the row, table and field, then the data, its
        /// size and its start position.
        /// </summary>
        public const string PARTIALDATA_ROWID = "ROWID";
        public const string PARTIALDATA_TABLE = "TABLE";
        public const string PARTIALDATA_FIELD = "FIELD";
        public const string PARTIALDATA_DATA = "DATA";
        public const string PARTIALDATA_SIZE = "SIZE";
        public const string PARTIALDATA_STARTPOS = "START";
        /// <summary>
        /// This key's value is the full constant name, unlike the short partial data keys above.
        /// </summary>
        public const string PARTIALDATA_TYPE_ISSTRING = "PARTIALDATA_TYPE_ISSTRING";

        /// <summary>
        /// These two names identify columns of language records.
        /// </summary>
        public const string FDLANGUAGES_SHORTNAME = "ShortName";
        public const string FDLANGUAGES_SYSTEMNAME = "SystemName";

    }
}
