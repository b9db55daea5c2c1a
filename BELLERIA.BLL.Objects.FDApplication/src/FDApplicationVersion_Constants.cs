/*
 * Defines the string keys for each FDApplicationVersion field and builds that type's localized
 * default journal columns from them. GetDefaultViewColumns first takes the system columns from
 * RowViewHelper and then appends seven field columns. Each header is read from the
 * FDApplicationVersion_DefView resources under the same text as the field constant. The caption
 * method reads a separate resource set, Resources.Document. Nothing is cached here, so every call
 * looks its strings up again for the culture passed in.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Resources;
using System.Data;
using BELLERIA.BLL;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Objects.FDApplication.Resources;

namespace BELLERIA.BLL.Objects.FDApplication
{
    /// <summary>
    /// Field-name constants and default list-view columns for FDApplicationVersion. The names must
    /// match the F_N_ constants on the row class.
    /// </summary>
    public static class FDApplicationVersion_Constants
    {
        /// <summary>
        /// Type name string, kept apart from the field keys below.
        /// </summary>
        public const string FDApplicationVersion_TypeName = "FDApplicationVersion";

        public const string VersionMajor = "VersionMajor";
        /// <summary>
        /// Each _Filter constant holds exactly the same text as its field constant, so filtering on
        /// a field uses the column name itself; renaming one without the other would make them
        /// refer to different names.
        /// </summary>
        public const string VersionMajor_Filter = "VersionMajor";

        public const string VersionMinor = "VersionMinor";
        public const string VersionMinor_Filter = "VersionMinor";

        public const string VersionRelease = "VersionRelease";
        public const string VersionRelease_Filter = "VersionRelease";

        public const string VersionCode = "VersionCode";
        public const string VersionCode_Filter = "VersionCode";

        public const string Name = "Name";
        public const string Name_Filter = "Name";

        public const string Caption = "Caption";
        public const string Caption_Filter = "Caption";

        public const string Notes = "Notes";
        public const string Notes_Filter = "Notes";


        /// <summary>
        /// Looks up the caption in the document resources under the "Caption" key for the given
        /// culture. It returns null if the key is missing.
        /// </summary>
        public static string FDApplicationVersion_Caption(System.Globalization.CultureInfo Culture)
        {
            // A null Culture makes ResourceManager use the current UI culture, and a missing
            // culture-specific entry falls back through parent cultures to the neutral resources
            // before null is returned.
            ResourceManager DocumentResourceManager = Resources.Document.ResourceManager;
            return DocumentResourceManager.GetString("Caption", Culture);

        }

        /// <summary>
        /// Starts from the default system columns, then adds one column per field in declaration
        /// order. Headers come from the FDApplicationVersion_DefView resources.
        /// </summary>
        public static List<IFDJournalParameterColumn> GetDefaultViewColumns(CultureInfo culture)
        {
            // One variable is reused for every column, and each new instance is added to the list
            // right after it is built.
            IFDJournalParameterColumn parameterColumn = null;

            // The system columns come first, so the field columns always follow them in the
            // returned list.
            List<IFDJournalParameterColumn> result =
                RowViewHelper.DefaultSystemRowViewColumns(culture, false, true);

            // Headers are looked up with the field-name text as the resource key, so renaming a
            // constant also requires renaming the matching DefView resource entry, or GetString
            // returns a null header.
            ResourceManager CurrentTypeResourceManager = FDApplicationVersion_DefView.ResourceManager;

            // Version parts sort ascending and are declared as Int64 for the database, although
            // the fields are FieldInt.
            parameterColumn = new FDJournalParameterColumn(FDApplicationVersion_Constants.VersionMajor,
                                                           CurrentTypeResourceManager.GetString("VersionMajor",
                                                                                                            culture),
                                                           ColumnSortType.AsString,
                                                           culture != null ? culture.Name : null, false, true,
                                                           DbType.Int64, typeof(FieldInt));
            // Columns are added in the order they are built: VersionMajor, VersionMinor,
            // VersionRelease, VersionCode, Name, Caption, Notes. A null culture passes a null
            // culture name and lets GetString use the current UI culture.
            result.Add(parameterColumn);

            parameterColumn = new FDJournalParameterColumn(FDApplicationVersion_Constants.VersionMinor,
                                                           CurrentTypeResourceManager.GetString("VersionMinor",
                                                                                                            culture),
                                                           ColumnSortType.AsString,
                                                           culture != null ? culture.Name : null, false, true,
                                                           DbType.Int64, typeof(FieldInt));
            // Every column here passes ColumnSortType.AsString and the same false, true flags;
            // only the key, DbType and field type differ between them.
            result.Add(parameterColumn);

            parameterColumn = new FDJournalParameterColumn(FDApplicationVersion_Constants.VersionRelease,
                                                           CurrentTypeResourceManager.GetString("VersionRelease",
                                                                                                            culture),
                                                           ColumnSortType.AsString,
                                                           culture != null ? culture.Name : null, false, true,
                                                           DbType.Int64, typeof(FieldInt));
            // The three version parts share the pairing DbType.Int64 with FieldInt, which sets
            // them apart from the text columns that follow.
            result.Add(parameterColumn);

            // Text columns are left unsorted.
            parameterColumn = new FDJournalParameterColumn(FDApplicationVersion_Constants.VersionCode,
                                                           CurrentTypeResourceManager.GetString("VersionCode",
                                                                                                            culture),
                                                           ColumnSortType.AsString,
                                                           culture != null ? culture.Name : null, false, true,
                                                           DbType.String, typeof(FieldString));
            // VersionCode and Name pair DbType.String with FieldString.
            result.Add(parameterColumn);

            parameterColumn = new FDJournalParameterColumn(FDApplicationVersion_Constants.Name,
                                                           CurrentTypeResourceManager.GetString("Name",
                                                                                                            culture),
                                                           ColumnSortType.AsString,
                                                           culture != null ? culture.Name : null, false, true,
                                                           DbType.String, typeof(FieldString));
            result.Add(parameterColumn);

            // The localized caption and notes are declared as plain strings, with their localized
            // field types passed alongside.
            parameterColumn = new FDJournalParameterColumn(FDApplicationVersion_Constants.Caption,
                                                           CurrentTypeResourceManager.GetString("Caption",
                                                                                                            culture),
                                                           ColumnSortType.AsString,
                                                           culture != null ? culture.Name : null, false, true,
                                                           DbType.String, typeof(FieldStringLocalized));
            // This header comes from the DefView resources, not from the Document resources read
            // by FDApplicationVersion_Caption, so the two "Caption" strings can differ for the
            // same culture.
            result.Add(parameterColumn);

            parameterColumn = new FDJournalParameterColumn(FDApplicationVersion_Constants.Notes,
                                                           CurrentTypeResourceManager.GetString("Notes",
                                                                                                            culture),
                                                           ColumnSortType.AsString,
                                                           culture != null ? culture.Name : null, false, true,
                                                           DbType.String, typeof(FieldMemoLocalized));
            // Notes is the only column that uses FieldMemoLocalized, while Caption above uses
            // FieldStringLocalized, although both are declared as DbType.String.
            result.Add(parameterColumn);



            // The list holds the system columns followed by exactly seven field columns.
            return result;
        }
    }
}
