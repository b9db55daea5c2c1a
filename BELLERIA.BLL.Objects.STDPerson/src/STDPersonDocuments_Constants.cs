/*
 * Gathers the field names of STDPersonDocuments and builds its localized caption and its default
 * list of view columns. GetDefaultViewColumns starts from the system columns RowViewHelper gives
 * and appends one column per field in declaration order. Each column's header is the string its
 * name keys in the STDPersonDocuments_DefView resources.
 */
using System.Collections.Generic;
using System.Data;
using System.Resources;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Fields;

namespace BELLERIA.BLL.Objects.STDPerson
{
    /// <summary>
    /// Names and default view columns of part STDPersonDocuments.
    /// </summary>
    public static class STDPersonDocuments_Constants
    {
        /// <summary>
        /// These match the F_N_ names of STDPersonDocuments, and each one is also the resource key
        /// of its column header.
        /// </summary>
        public const string STDPersonDocuments_TypeName = "STDPersonDocuments";
        public const string Sequence = "Sequence";
        public const string IsActive = "IsActive";
        public const string DocumentType = "DocumentType";
        public const string DocumentSeries = "DocumentSeries";
        public const string DocumentNumber = "DocumentNumber";
        public const string DocumentImage = "DocumentImage";
        public const string DocumentFile = "DocumentFile";

        public static string STDPersonDocuments_Caption(System.Globalization.CultureInfo Culture)
        {
            // Reads the Caption string of the STDPerson Document resources. With a null culture,
            // ResourceManager falls back to the current UI culture, and a missing key gives null.
            return BELLERIA.BLL.Objects.STDPerson.Resources.Document.ResourceManager.GetString("Caption", Culture);
        }

        public static List<IFDJournalParameterColumn> GetDefaultViewColumns(System.Globalization.CultureInfo culture)
        {
            // The system columns come first, so the field columns always follow them.
            List<IFDJournalParameterColumn> columns = RowViewHelper.DefaultSystemRowViewColumns(culture, true, false);
            ResourceManager manager = BELLERIA.BLL.Objects.STDPerson.Resources.STDPersonDocuments_DefView.ResourceManager;
            // Every column sorts as a string, even Sequence, whose DbType is Int64; the others use
            // DbType.String. Each column carries its field class as its type. The culture's Name
            // is passed on, or null when no culture is given.
            columns.Add(new FDJournalParameterColumn(Sequence, manager.GetString(Sequence, culture), BELLERIA.BLL.ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, DbType.Int64, typeof(FieldInt)));
            columns.Add(new FDJournalParameterColumn(IsActive, manager.GetString(IsActive, culture), BELLERIA.BLL.ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, DbType.String, typeof(FieldEnum)));
            columns.Add(new FDJournalParameterColumn(DocumentType, manager.GetString(DocumentType, culture), BELLERIA.BLL.ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, DbType.String, typeof(FieldString)));
            columns.Add(new FDJournalParameterColumn(DocumentSeries, manager.GetString(DocumentSeries, culture), BELLERIA.BLL.ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, DbType.String, typeof(FieldString)));
            columns.Add(new FDJournalParameterColumn(DocumentNumber, manager.GetString(DocumentNumber, culture), BELLERIA.BLL.ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, DbType.String, typeof(FieldString)));
            columns.Add(new FDJournalParameterColumn(DocumentImage, manager.GetString(DocumentImage, culture), BELLERIA.BLL.ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, DbType.String, typeof(FieldImage)));
            columns.Add(new FDJournalParameterColumn(DocumentFile, manager.GetString(DocumentFile, culture), BELLERIA.BLL.ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, DbType.String, typeof(FieldFile)));
            return columns;
        }
    }
}
