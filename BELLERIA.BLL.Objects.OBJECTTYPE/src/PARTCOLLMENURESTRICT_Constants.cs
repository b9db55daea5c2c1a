/*
 * Gives the PARTCOLLMENURESTRICT type name and field names as constants, with filter keys and the
 * default grid columns. The reference and enum fields filter by a name ending in _ID, while
 * Sequence filters by its own name.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Globalization;
using System.Resources;
using System.Data;
using System.Data.SqlTypes;
using System.Data.Common;

using BELLERIA.Common;
using BELLERIA.BLL.Common.Utils;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Objects;

namespace BELLERIA.BLL.Objects.OBJECTTYPE
{ 
  public static class PARTCOLLMENURESTRICT_Constants
  {
		public const System.String PARTCOLLMENURESTRICT_TypeName = "PARTCOLLMENURESTRICT";


				public const System.String Sequence = "Sequence";
				public const System.String Sequence_Filter = "Sequence";
				public const System.String TheCOLLMenu = "TheCOLLMenu";
				public const System.String TheCOLLMenu_Filter = "TheCOLLMenu_ID";
				public const System.String AllowIt = "AllowIt";
				public const System.String AllowIt_Filter = "AllowIt_ID";

	

		/// <summary>
		/// Reads the "Caption" resource for the culture from the PARTCOLLMENURESTRICT_DefView
		/// resources, using a new ResourceManager on each call.
		/// </summary>
		public static System.String PARTCOLLMENURESTRICT_Caption(CultureInfo Culture)
		{
			ResourceManager resManager = new ResourceManager(typeof(Resources.PARTCOLLMENURESTRICT_DefView));
			return resManager.GetString("Caption", Culture);
		}

        /// <summary>
        /// Starts from the standard system columns and appends the three field columns in field
        /// order, each headed by the resource string named after the field. A null culture passes a
        /// null culture name.
        /// </summary>
        public static List<IFDJournalParameterColumn> GetDefaultViewColumns(CultureInfo culture)
        {
            IFDJournalParameterColumn c = null;

            List<IFDJournalParameterColumn> cls = RowViewHelper.DefaultSystemRowViewColumns(culture, true, false);

            ResourceManager resManager = new ResourceManager(typeof(Resources.PARTCOLLMENURESTRICT_DefView));

			// Sequence sorts numerically and is declared as Int64, while the reference and enum
			// columns sort as strings.
			c = new FDJournalParameterColumn(Sequence, resManager.GetString(Sequence, culture), ColumnSortType.AsNumeric, culture != null ? culture.Name : null, false, true, DbType.Int64, typeof(FieldInt));
			cls.Add(c);
			c = new FDJournalParameterColumn(TheCOLLMenu, resManager.GetString(TheCOLLMenu, culture), ColumnSortType.AsString, culture != null ? culture.Name : null, false, true, DbType.String, typeof(FieldRow));
			// These attributes name the OBJECTTYPE document and PARTCOLLMENU row type that the
			// reference column points to.
			c.CustomAttributeSet("DocumentTypeName", "OBJECTTYPE");
			c.CustomAttributeSet("RowTypeName", "PARTCOLLMENU");
			cls.Add(c);
			c = new FDJournalParameterColumn(AllowIt, resManager.GetString(AllowIt, culture), ColumnSortType.AsString, culture != null ? culture.Name : null, false, true, DbType.String, typeof(FieldEnum));
			c.CustomAttributeSet("EnumName", "Boolean");
			cls.Add(c);
			return cls;
		}
	}
}
