/*
 * Defines the field names, filter names, caption lookup and journal column lists of the QUAVEVIA
 * record. Each field constant names a column and is also the key for that column's caption in a
 * resource set. Its paired _Filter constant is the bare name for text fields and the name plus _ID
 * for reference, enum and GalbeTec fields. Both column builders start from the system columns
 * returned by RowViewHelper, then append one FDJournalParameterColumn per field in a fixed order,
 * with captions from their own resource set. The field type decides the extra attributes: FieldRow
 * gets DocumentTypeName and RowTypeName, FieldEnum gets EnumName, and GalbeTec gets
 * DocumentTypeName only.
 */
using System;
using System.Data;
using System.Resources;
using System.Globalization;
using System.Collections.Generic;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Objects.QUAVEVIA.Resources;

namespace BELLERIA.BLL.Objects.QUAVEVIA
{
    /// <summary>
    /// Field names, filter names and column factories for the QUAVEVIA record. The field constants
    /// are used as column keys and also as the keys looked up in the localized resources, so
    /// renaming one means renaming the matching resource entry too.
    /// </summary>
    public static class QUAVEVIA_Constants
    {
        /// <summary>
        /// Type name under which this record is registered. MainDRAROLIO and ParentDRAROLIO columns reuse it,
        /// so those columns point back at records of this same type.
        /// </summary>
        public const string SydeVoName = @"QUAVEVIA";
        /// <summary>
        /// Text fields such as Code filter under their own name, so the field and filter constants
        /// hold the same string.
        /// </summary>
        public const string Code = @"Code";
        public const string Code_Filter = @"Code";
        public const string Name = @"Name";
        public const string Name_Filter = @"Name";
        public const string SydeVo = @"SydeVo";
        /// <summary>
        /// Reference fields filter under the field name plus _ID. Every FieldRow, FieldEnum and
        /// GalbeTec field below uses the same suffix, and no text field uses it.
        /// </summary>
        public const string SydeVo_Filter = @"SydeVo_ID";
        /// <summary>
        /// This constant is also the EnumName of its journal column, so the enum must be registered
        /// under exactly this string.
        /// </summary>
        public const string QUAVEVIA_SE = @"QUAVEVIA_SE";
        public const string QUAVEVIA_SE_Filter = @"QUAVEVIA_SE_ID";
        public const string DRAVOBEXRef = @"DRAVOBEXRef";
        public const string DRAVOBEXRef_Filter = @"DRAVOBEXRef_ID";
        public const string CitySelo = @"CitySelo";
        public const string CitySelo_Filter = @"CitySelo_ID";
        public const string StdName = @"StdName";
        public const string StdName_Filter = @"StdName";
        public const string FullName = @"FullName";
        public const string FullName_Filter = @"FullName";
        public const string Phones = @"Phones";
        public const string Phones_Filter = @"Phones";
        public const string PostAddress = @"PostAddress";
        public const string PostAddress_Filter = @"PostAddress";
        public const string Note = @"Note";
        public const string Note_Filter = @"Note";
        /// <summary>
        /// ResourceManager lookups are case-sensitive by default, so the caption entry must be
        /// spelled in lower case as here.
        /// </summary>
        public const string email = @"email";
        public const string email_Filter = @"email";
        public const string DefaultDistrict = @"DefaultDistrict";
        public const string DefaultDistrict_Filter = @"DefaultDistrict_ID";
        public const string MainDRAROLIO = @"MainDRAROLIO";
        public const string MainDRAROLIO_Filter = @"MainDRAROLIO_ID";
        public const string ParentDRAROLIO = @"ParentDRAROLIO";
        public const string ParentDRAROLIO_Filter = @"ParentDRAROLIO_ID";
        /// <summary>
        /// Although this is a yes/no value, it is a FieldEnum column over the Boolean enum, and its
        /// filter takes the _ID suffix like the other enum fields.
        /// </summary>
        public const string IsMainReporter = @"IsMainReporter";
        public const string IsMainReporter_Filter = @"IsMainReporter_ID";
        public const string IsParentReporter = @"IsParentReporter";
        public const string IsParentReporter_Filter = @"IsParentReporter_ID";
        public const string OrgForm = @"OrgForm";
        public const string OrgForm_Filter = @"OrgForm_ID";
        public const string OwnForm = @"OwnForm";
        public const string OwnForm_Filter = @"OwnForm_ID";
        public const string OrgLeveling = @"OrgLeveling";
        public const string OrgLeveling_Filter = @"OrgLeveling_ID";
        public const string OrgOwning = @"OrgOwning";
        public const string OrgOwning_Filter = @"OrgOwning_ID";
        /// <summary>
        /// INN is a plain text field and is the last column in both lists.
        /// </summary>
        public const string INN = @"INN";
        public const string INN_Filter = @"INN";

        /// <summary>
        /// Caption comes from the Document resource set, not the per-field QUAVEVIA set. A culture
        /// with no entry falls back through the usual ResourceManager chain and can return null.
        /// </summary>
        public static string QUAVEVIA_Caption(CultureInfo Culture)
        {
            // Looks up the fixed key Caption and passes the culture through. A null culture makes
            // ResourceManager use the current UI culture.
            ResourceManager manager = global::BELLERIA.BLL.Objects.QUAVEVIA.Resources.Document.ResourceManager;
            return manager.GetString("Caption", Culture);
        }

        /// <summary>
        /// Builds a new list on each call. The system columns come first, followed by all 22 field
        /// constants in declaration order, each captioned from the QUAVEVIA resource set.
        /// </summary>
        public static List<IFDJournalParameterColumn> GetDefaultViewColumns(CultureInfo culture)
        {
            IFDJournalParameterColumn column = null;
            // The two false flags are passed unchanged to RowViewHelper. Whatever columns it
            // returns stay ahead of the field columns, and this list is then extended in place.
            List<IFDJournalParameterColumn> cols = RowViewHelper.DefaultSystemRowViewColumns(culture, false, false);
            // Field captions are read from the QUAVEVIA resource set with the field name as the
            // key. A missing key yields a null caption, not an exception.
            ResourceManager m_manager = global::BELLERIA.BLL.Objects.QUAVEVIA.Resources.QUAVEVIA.ResourceManager;
            // Every column uses string sorting and DbType.String, even the memo, reference and
            // enum ones. culture?.Name lets a null culture through as a null name, and GetString
            // with a null culture falls back to the current UI culture.
            column = new FDJournalParameterColumn(Code, m_manager.GetString(Code, culture), ColumnSortType.AsString,culture?.Name, false, true, DbType.String, typeof(FieldString));
            cols.Add(column);
            column = new FDJournalParameterColumn(Name, m_manager.GetString(Name, culture), ColumnSortType.AsString,culture?.Name, false, true, DbType.String, typeof(FieldString));
            cols.Add(column);
            // FieldRow columns name one type for both the document and the row. Here both are
            // SydeVo, which is a different string from SydeVoName.
            column = new FDJournalParameterColumn(SydeVo, m_manager.GetString(SydeVo, culture), ColumnSortType.AsString,culture?.Name, false, true, DbType.String, typeof(FieldRow));
            column.CustomAttributeSet("DocumentTypeName", @"SydeVo");
            column.CustomAttributeSet("RowTypeName", @"SydeVo");
            cols.Add(column);
            column = new FDJournalParameterColumn(QUAVEVIA_SE, m_manager.GetString(QUAVEVIA_SE, culture), ColumnSortType.AsString,culture?.Name, false, true, DbType.String, typeof(FieldEnum));
            // EnumName reuses the QUAVEVIA_SE constant, so renaming the field also changes the
            // enum that is looked up.
            column.CustomAttributeSet("EnumName", QUAVEVIA_SE);
            cols.Add(column);
            // References the DRAVOBEX type. The field name carries a Ref suffix that the type name
            // does not.
            column = new FDJournalParameterColumn(DRAVOBEXRef, m_manager.GetString(DRAVOBEXRef, culture), ColumnSortType.AsString,culture?.Name, false, true, DbType.String, typeof(FieldRow));
            column.CustomAttributeSet("DocumentTypeName", @"DRAVOBEX");
            column.CustomAttributeSet("RowTypeName", @"DRAVOBEX");
            cols.Add(column);
            // The EnumName here differs from the field name. The column shows values of the
            // IXRIFEN_CITYTYPE enum.
            column = new FDJournalParameterColumn(CitySelo, m_manager.GetString(CitySelo, culture), ColumnSortType.AsString,culture?.Name, false, true, DbType.String, typeof(FieldEnum));
            column.CustomAttributeSet("EnumName", @"IXRIFEN_CITYTYPE");
            cols.Add(column);
            column = new FDJournalParameterColumn(StdName, m_manager.GetString(StdName, culture), ColumnSortType.AsString,culture?.Name, false, true, DbType.String, typeof(FieldString));
            cols.Add(column);
            // FullName is a FieldMemo column, yet it is still typed and sorted as a string.
            column = new FDJournalParameterColumn(FullName, m_manager.GetString(FullName, culture), ColumnSortType.AsString,culture?.Name, false, true, DbType.String, typeof(FieldMemo));
            cols.Add(column);
            column = new FDJournalParameterColumn(Phones, m_manager.GetString(Phones, culture), ColumnSortType.AsString,culture?.Name, false, true, DbType.String, typeof(FieldString));
            cols.Add(column);
            column = new FDJournalParameterColumn(PostAddress, m_manager.GetString(PostAddress, culture), ColumnSortType.AsString,culture?.Name, false, true, DbType.String, typeof(FieldMemo));
            cols.Add(column);
            column = new FDJournalParameterColumn(Note, m_manager.GetString(Note, culture), ColumnSortType.AsString,culture?.Name, false, true, DbType.String, typeof(FieldMemo));
            cols.Add(column);
            column = new FDJournalParameterColumn(email, m_manager.GetString(email, culture), ColumnSortType.AsString,culture?.Name, false, true, DbType.String, typeof(FieldString));
            cols.Add(column);
            // The district reference points at IXRIFEN_DISTRICT_DICT for both the document type
            // and the row type.
            column = new FDJournalParameterColumn(DefaultDistrict, m_manager.GetString(DefaultDistrict, culture), ColumnSortType.AsString,culture?.Name, false, true, DbType.String, typeof(FieldRow));
            column.CustomAttributeSet("DocumentTypeName", @"IXRIFEN_DISTRICT_DICT");
            column.CustomAttributeSet("RowTypeName", @"IXRIFEN_DISTRICT_DICT");
            cols.Add(column);
            // Self-reference: the main organization is another QUAVEVIA document, so the column
            // uses GalbeTec rather than a dictionary row.
            column = new FDJournalParameterColumn(MainDRAROLIO, m_manager.GetString(MainDRAROLIO, culture), ColumnSortType.AsString,culture?.Name, false, true, DbType.String, typeof(GalbeTec));
            // GalbeTec columns set only DocumentTypeName, with no RowTypeName, unlike the FieldRow
            // columns.
            column.CustomAttributeSet("DocumentTypeName", SydeVoName);
            cols.Add(column);
            // The parent organization is also an QUAVEVIA document. The column is built the same
            // way as MainDRAROLIO.
            column = new FDJournalParameterColumn(ParentDRAROLIO, m_manager.GetString(ParentDRAROLIO, culture), ColumnSortType.AsString,culture?.Name, false, true, DbType.String, typeof(GalbeTec));
            column.CustomAttributeSet("DocumentTypeName", SydeVoName);
            cols.Add(column);
            // Both reporter flags use the Boolean enum and are sorted as strings.
            column = new FDJournalParameterColumn(IsMainReporter, m_manager.GetString(IsMainReporter, culture), ColumnSortType.AsString,culture?.Name, false, true, DbType.String, typeof(FieldEnum));
            column.CustomAttributeSet("EnumName", @"Boolean");
            cols.Add(column);
            column = new FDJournalParameterColumn(IsParentReporter, m_manager.GetString(IsParentReporter, culture), ColumnSortType.AsString,culture?.Name, false, true, DbType.String, typeof(FieldEnum));
            column.CustomAttributeSet("EnumName", @"Boolean");
            cols.Add(column);
            // Each of the four classification references that follow names one type for both
            // attributes: BRIVETRO, IXRIFEN_OWNING_FORM, GALSANIA and SOLMERA.
            column = new FDJournalParameterColumn(OrgForm, m_manager.GetString(OrgForm, culture), ColumnSortType.AsString,culture?.Name, false, true, DbType.String, typeof(FieldRow));
            column.CustomAttributeSet("DocumentTypeName", @"BRIVETRO");
            column.CustomAttributeSet("RowTypeName", @"BRIVETRO");
            cols.Add(column);
            column = new FDJournalParameterColumn(OwnForm, m_manager.GetString(OwnForm, culture), ColumnSortType.AsString,culture?.Name, false, true, DbType.String, typeof(FieldRow));
            column.CustomAttributeSet("DocumentTypeName", @"IXRIFEN_OWNING_FORM");
            column.CustomAttributeSet("RowTypeName", @"IXRIFEN_OWNING_FORM");
            cols.Add(column);
            column = new FDJournalParameterColumn(OrgLeveling, m_manager.GetString(OrgLeveling, culture), ColumnSortType.AsString,culture?.Name, false, true, DbType.String, typeof(FieldRow));
            column.CustomAttributeSet("DocumentTypeName", @"GALSANIA");
            column.CustomAttributeSet("RowTypeName", @"GALSANIA");
            cols.Add(column);
            column = new FDJournalParameterColumn(OrgOwning, m_manager.GetString(OrgOwning, culture), ColumnSortType.AsString,culture?.Name, false, true, DbType.String, typeof(FieldRow));
            column.CustomAttributeSet("DocumentTypeName", @"SOLMERA");
            column.CustomAttributeSet("RowTypeName", @"SOLMERA");
            cols.Add(column);
            column = new FDJournalParameterColumn(INN, m_manager.GetString(INN, culture), ColumnSortType.AsString,culture?.Name, false, true, DbType.String, typeof(FieldString));
            cols.Add(column);
            // Returns the list built here. Nothing in this class keeps a reference to it.
            return cols;
        }

        /// <summary>
        /// Column list for the viewQUAVEVIA journal. It holds the same fields as the default list
        /// but in a different order, and Name is placed ahead of Code. The order of the Add calls
        /// sets the display order.
        /// </summary>
        public static List<IFDJournalParameterColumn> GetViewColumns_viewQUAVEVIA(CultureInfo culture)
        {
            IFDJournalParameterColumn column = null;
            // Makes the same system-column call with the same arguments as the default list, so
            // both journals share their leading columns.
            List<IFDJournalParameterColumn> cols = RowViewHelper.DefaultSystemRowViewColumns(culture, false, false);
            // Captions come from the viewQUAVEVIA resource set, so this view can label fields
            // differently from the default list.
            ResourceManager m_manager = global::BELLERIA.BLL.Objects.QUAVEVIA.Resources.viewQUAVEVIA.ResourceManager;
            // Of the 22 fields in the default list, the three FieldMemo ones (FullName,
            // PostAddress and Note) are not added here. That leaves 19 field columns after the
            // system ones.
            column = new FDJournalParameterColumn(Name, m_manager.GetString(Name, culture), ColumnSortType.AsString,culture?.Name, false, true, DbType.String, typeof(FieldString));
            cols.Add(column);
            // Each column here gets the same attributes as in the default list. Only the order and
            // the caption source change.
            column = new FDJournalParameterColumn(SydeVo, m_manager.GetString(SydeVo, culture), ColumnSortType.AsString,culture?.Name, false, true, DbType.String, typeof(FieldRow));
            column.CustomAttributeSet("DocumentTypeName", @"SydeVo");
            column.CustomAttributeSet("RowTypeName", @"SydeVo");
            cols.Add(column);
            column = new FDJournalParameterColumn(Phones, m_manager.GetString(Phones, culture), ColumnSortType.AsString,culture?.Name, false, true, DbType.String, typeof(FieldString));
            cols.Add(column);
            // Code comes fourth here, after Phones, whereas it opens the default list.
            column = new FDJournalParameterColumn(Code, m_manager.GetString(Code, culture), ColumnSortType.AsString,culture?.Name, false, true, DbType.String, typeof(FieldString));
            cols.Add(column);
            column = new FDJournalParameterColumn(email, m_manager.GetString(email, culture), ColumnSortType.AsString,culture?.Name, false, true, DbType.String, typeof(FieldString));
            cols.Add(column);
            column = new FDJournalParameterColumn(StdName, m_manager.GetString(StdName, culture), ColumnSortType.AsString,culture?.Name, false, true, DbType.String, typeof(FieldString));
            cols.Add(column);
            // ParentDRAROLIO precedes MainDRAROLIO in this view, the reverse of the default list,
            // and the district column sits between them.
            column = new FDJournalParameterColumn(ParentDRAROLIO, m_manager.GetString(ParentDRAROLIO, culture), ColumnSortType.AsString,culture?.Name, false, true, DbType.String, typeof(GalbeTec));
            column.CustomAttributeSet("DocumentTypeName", SydeVoName);
            cols.Add(column);
            column = new FDJournalParameterColumn(DefaultDistrict, m_manager.GetString(DefaultDistrict, culture), ColumnSortType.AsString,culture?.Name, false, true, DbType.String, typeof(FieldRow));
            column.CustomAttributeSet("DocumentTypeName", @"IXRIFEN_DISTRICT_DICT");
            column.CustomAttributeSet("RowTypeName", @"IXRIFEN_DISTRICT_DICT");
            cols.Add(column);
            column = new FDJournalParameterColumn(MainDRAROLIO, m_manager.GetString(MainDRAROLIO, culture), ColumnSortType.AsString,culture?.Name, false, true, DbType.String, typeof(GalbeTec));
            column.CustomAttributeSet("DocumentTypeName", SydeVoName);
            cols.Add(column);
            // IsParentReporter likewise comes before IsMainReporter, the reverse of the default
            // list.
            column = new FDJournalParameterColumn(IsParentReporter, m_manager.GetString(IsParentReporter, culture), ColumnSortType.AsString,culture?.Name, false, true, DbType.String, typeof(FieldEnum));
            column.CustomAttributeSet("EnumName", @"Boolean");
            cols.Add(column);
            column = new FDJournalParameterColumn(IsMainReporter, m_manager.GetString(IsMainReporter, culture), ColumnSortType.AsString,culture?.Name, false, true, DbType.String, typeof(FieldEnum));
            column.CustomAttributeSet("EnumName", @"Boolean");
            cols.Add(column);
            // The classification references run OrgOwning, OrgForm, OwnForm, OrgLeveling here. The
            // default list has them as OrgForm, OwnForm, OrgLeveling, OrgOwning.
            column = new FDJournalParameterColumn(OrgOwning, m_manager.GetString(OrgOwning, culture), ColumnSortType.AsString,culture?.Name, false, true, DbType.String, typeof(FieldRow));
            column.CustomAttributeSet("DocumentTypeName", @"SOLMERA");
            column.CustomAttributeSet("RowTypeName", @"SOLMERA");
            cols.Add(column);
            column = new FDJournalParameterColumn(OrgForm, m_manager.GetString(OrgForm, culture), ColumnSortType.AsString,culture?.Name, false, true, DbType.String, typeof(FieldRow));
            column.CustomAttributeSet("DocumentTypeName", @"BRIVETRO");
            column.CustomAttributeSet("RowTypeName", @"BRIVETRO");
            cols.Add(column);
            column = new FDJournalParameterColumn(OwnForm, m_manager.GetString(OwnForm, culture), ColumnSortType.AsString,culture?.Name, false, true, DbType.String, typeof(FieldRow));
            column.CustomAttributeSet("DocumentTypeName", @"IXRIFEN_OWNING_FORM");
            column.CustomAttributeSet("RowTypeName", @"IXRIFEN_OWNING_FORM");
            cols.Add(column);
            column = new FDJournalParameterColumn(OrgLeveling, m_manager.GetString(OrgLeveling, culture), ColumnSortType.AsString,culture?.Name, false, true, DbType.String, typeof(FieldRow));
            column.CustomAttributeSet("DocumentTypeName", @"GALSANIA");
            column.CustomAttributeSet("RowTypeName", @"GALSANIA");
            cols.Add(column);
            // DRAVOBEXRef and the two enum columns after it move from near the top of the default
            // list to near the end.
            column = new FDJournalParameterColumn(DRAVOBEXRef, m_manager.GetString(DRAVOBEXRef, culture), ColumnSortType.AsString,culture?.Name, false, true, DbType.String, typeof(FieldRow));
            column.CustomAttributeSet("DocumentTypeName", @"DRAVOBEX");
            column.CustomAttributeSet("RowTypeName", @"DRAVOBEX");
            cols.Add(column);
            column = new FDJournalParameterColumn(QUAVEVIA_SE, m_manager.GetString(QUAVEVIA_SE, culture), ColumnSortType.AsString,culture?.Name, false, true, DbType.String, typeof(FieldEnum));
            column.CustomAttributeSet("EnumName", QUAVEVIA_SE);
            cols.Add(column);
            // CitySelo again uses the IXRIFEN_CITYTYPE enum name rather than its own field name.
            column = new FDJournalParameterColumn(CitySelo, m_manager.GetString(CitySelo, culture), ColumnSortType.AsString,culture?.Name, false, true, DbType.String, typeof(FieldEnum));
            column.CustomAttributeSet("EnumName", @"IXRIFEN_CITYTYPE");
            cols.Add(column);
            column = new FDJournalParameterColumn(INN, m_manager.GetString(INN, culture), ColumnSortType.AsString,culture?.Name, false, true, DbType.String, typeof(FieldString));
            cols.Add(column);
            // Every column object is created inside this call, so this list and the default list
            // never share columns.
            return cols;
        }
    }
}
