/*
 * Holds the GENMANUALCODE type name and its field and filter names. It also builds the localized
 * caption and the default journal columns from resource files.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Text;
using System.Resources;
using BELLERIA.BLL.Objects.GENPACKAGE.Resources;
using BELLERIA.Common;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Fields;


namespace BELLERIA.BLL.Objects.GENPACKAGE
{	
	public static class GENMANUALCODE_Constants
    {
    	public const string GENMANUALCODE_TypeName = "GENMANUALCODE";
        
        /// <summary>
        /// Each filter name is the same string as its field name.
        /// </summary>
        public const string Name = "Name";
	    
	    public const string Name_Filter = "Name";
        public const string the_Alias = "the_Alias";
	    
	    public const string the_Alias_Filter = "the_Alias";
        public const string Code = "Code";
	    
	    public const string Code_Filter = "Code";

        public static string GENMANUALCODE_Caption(System.Globalization.CultureInfo Culture)
        {
        	// If Culture is null, ResourceManager looks up "Caption" using the current UI culture.
        	ResourceManager RM = BELLERIA.BLL.Objects.GENPACKAGE.Resources.Document.ResourceManager;
            return RM.GetString("Caption", Culture);    
        }
        
        public static List<IFDJournalParameterColumn> GetDefaultViewColumns(System.Globalization.CultureInfo culture)
		{
			IFDJournalParameterColumn column = null;
            // Starts from the default system columns and appends Name, the_Alias and Code in that
            // order, with headers taken from the GENMANUALCODE_DefView resources. A null culture
            // passes a null culture name to each column.
            List<IFDJournalParameterColumn> pars = RowViewHelper.DefaultSystemRowViewColumns(culture, true, false);
			ResourceManager RM = BELLERIA.BLL.Objects.GENPACKAGE.Resources.GENMANUALCODE_DefView.ResourceManager;
            
            
            column = new FDJournalParameterColumn("Name", RM.GetString("Name", culture), ColumnSortType.None,
										   culture == null ? null : culture.Name, false, true, DbType.String, typeof(BLL.Fields.FieldString));
			pars.Add(column);
        
            
            column = new FDJournalParameterColumn("the_Alias", RM.GetString("the_Alias", culture), ColumnSortType.None,
										   culture == null ? null : culture.Name, false, true, DbType.String, typeof(BLL.Fields.FieldString));
			pars.Add(column);
        
            
            // Code is declared as DbType.String like the string fields; only the FieldMemo type
            // marks it as memo.
            column = new FDJournalParameterColumn("Code", RM.GetString("Code", culture), ColumnSortType.None,
										   culture == null ? null : culture.Name, false, true, DbType.String, typeof(BLL.Fields.FieldMemo));
			pars.Add(column);
        
            
            
			return pars;
		}
    }
}
