/*
 * Holds the name constants and the default journal columns for the FDDBCWorkPlaces row type. Each
 * field has a column-name constant and a filter name equal to it, except CryptoRef, which filters
 * on CryptoRef_ID. GetDefaultViewColumns starts from the system row columns and appends one column
 * per field in declaration order, with captions read from a resource manager for the requested
 * culture.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Globalization;

using BELLERIA.BLL.Common;
using BELLERIA.BLL.Document;

namespace BELLERIA.BLL.Objects.FDDataBaseConfig
{
	public static class FDDBCWorkPlaces_Constants
    {
        /// <summary>
        /// Must equal the typeName_ that FDDBCWorkPlaces sets, because initRow looks up the row
        /// template under this constant.
        /// </summary>
        public const string FDDBCWorkPlaces_TypeName = "FDDBCWorkPlaces";
  
		public const string Name = "Name";
		public const string Name_Filter = "Name";  
		public const string Code = "Code";
		public const string Code_Filter = "Code";  
		public const string AWPID = "AWPID";
		public const string AWPID_Filter = "AWPID";  
		public const string MajorVersion = "MajorVersion";
		public const string MajorVersion_Filter = "MajorVersion";  
		public const string MinorVersion = "MinorVersion";
		public const string MinorVersion_Filter = "MinorVersion";  
		public const string BuildNumber = "BuildNumber";
		public const string BuildNumber_Filter = "BuildNumber";  
		public const string Revision = "Revision";
		public const string Revision_Filter = "Revision";  
		public const string InstallFile = "InstallFile";
		public const string InstallFile_Filter = "InstallFile";  
		public const string Sign = "Sign";
		public const string Sign_Filter = "Sign";  
		public const string CryptoRef = "CryptoRef";
		/// <summary>
		/// The reference field is filtered by its ID column, so this value differs from the column
		/// name.
		/// </summary>
		public const string CryptoRef_Filter = "CryptoRef_ID";
		/// <summary>
		/// Reads the Caption entry from the document resources; ResourceManager.GetString returns
		/// null when no culture in the fallback chain has it.
		/// </summary>
		public static string FDDBCWorkPlaces_Caption(CultureInfo Culture)
        {
            System.Resources.ResourceManager resourceManager = BELLERIA.BLL.Objects.FDDataBaseConfig.Resources.Document.ResourceManager;
            return resourceManager.GetString("Caption", Culture);
        }
        public static List<IFDJournalParameterColumn> GetDefaultViewColumns(CultureInfo culture)
        {
            IFDJournalParameterColumn parameter;
            // The system columns are built with hasparent set to false, in line with initRow
            // removing ParentRowID, and with istree set to false.
            List<IFDJournalParameterColumn> defaultColumns = RowViewHelper.DefaultSystemRowViewColumns(culture, hasparent: false, istree: false);
            var resManager = BELLERIA.BLL.Objects.FDDataBaseConfig.Resources.FDDBCWorkPlaces_DefView.ResourceManager;
            
            // A null culture passes a null culture name here, and GetString with a null culture
            // reads captions for the current UI culture.
            parameter = new FDJournalParameterColumn("Name", resManager.GetString("Name", culture)
                        , ColumnSortType.AsString, culture?.Name, false, true, DbType.String, typeof(BELLERIA.BLL.Fields.FieldString));
            defaultColumns.Add(parameter); 
            parameter = new FDJournalParameterColumn("Code", resManager.GetString("Code", culture)
                        , ColumnSortType.AsString, culture?.Name, false, true, DbType.String, typeof(BELLERIA.BLL.Fields.FieldString));
            defaultColumns.Add(parameter); 
            parameter = new FDJournalParameterColumn("AWPID", resManager.GetString("AWPID", culture)
                        , ColumnSortType.AsString, culture?.Name, false, true, DbType.Guid, typeof(BELLERIA.BLL.Fields.FieldGuid));
            defaultColumns.Add(parameter); 
            // The four version columns sort as numbers. Text, file and reference columns sort
            // as strings.
            parameter = new FDJournalParameterColumn("MajorVersion", resManager.GetString("MajorVersion", culture)
                        , ColumnSortType.AsNumeric, culture?.Name, false, true, DbType.Int64, typeof(BELLERIA.BLL.Fields.FieldInt));
            defaultColumns.Add(parameter); 
            parameter = new FDJournalParameterColumn("MinorVersion", resManager.GetString("MinorVersion", culture)
                        , ColumnSortType.AsNumeric, culture?.Name, false, true, DbType.Int64, typeof(BELLERIA.BLL.Fields.FieldInt));
            defaultColumns.Add(parameter); 
            parameter = new FDJournalParameterColumn("BuildNumber", resManager.GetString("BuildNumber", culture)
                        , ColumnSortType.AsNumeric, culture?.Name, false, true, DbType.Int64, typeof(BELLERIA.BLL.Fields.FieldInt));
            defaultColumns.Add(parameter); 
            parameter = new FDJournalParameterColumn("Revision", resManager.GetString("Revision", culture)
                        , ColumnSortType.AsNumeric, culture?.Name, false, true, DbType.Int64, typeof(BELLERIA.BLL.Fields.FieldInt));
            defaultColumns.Add(parameter); 
            // The file column is typed DbType.Byte but sorted as a string.
            parameter = new FDJournalParameterColumn("InstallFile", resManager.GetString("InstallFile", culture)
                        , ColumnSortType.AsString, culture?.Name, false, true, DbType.Byte, typeof(BELLERIA.BLL.Fields.FieldFile));
            defaultColumns.Add(parameter); 
            parameter = new FDJournalParameterColumn("Sign", resManager.GetString("Sign", culture)
                        , ColumnSortType.AsString, culture?.Name, false, true, DbType.String, typeof(BELLERIA.BLL.Fields.FieldMemo));
            defaultColumns.Add(parameter); 
            // This column uses the CryptoRef constant, not a literal. Its DocumentTypeName
            // attribute matches the STDCryptoProvider name passed when the GalbeTec field is
            // created.
            parameter = new FDJournalParameterColumn(CryptoRef, resManager.GetString(CryptoRef, culture)
                        , ColumnSortType.AsString, culture?.Name, false, true, DbType.String, typeof(BELLERIA.BLL.Fields.GalbeTec));
            parameter.CustomAttributeSet("DocumentTypeName", "STDCryptoProvider");
            defaultColumns.Add(parameter); 

            // The list holds the system columns first, then the ten field columns in the order
            // added above.
            return defaultColumns;
        }
    }
 
}
