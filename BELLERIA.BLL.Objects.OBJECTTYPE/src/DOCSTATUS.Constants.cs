/*
 * Supplies the DOCSTATUS type name, its field names with their "_ID" filter forms, a
 * culture-specific caption, and the default journal columns for DOCSTATUS rows. Captions come from
 * resource managers looked up per culture. The column list starts from the system row-view columns
 * and appends one column per DOCSTATUS field.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Resources;

using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Common;

namespace BELLERIA.BLL.Objects.OBJECTTYPE
{
	public static class DOCSTATUS_Constants
    {
        #region Names of objects
        public const string DOCSTATUS_TypeName = "DOCSTATUS";
        #endregion

        #region Names of fields
        public const string StatusRef = "StatusRef";
        /// <summary>
        /// Filter names are the field name plus "_ID", so this is "StatusRef_ID" and the next pair
        /// gives "IsStartUp_ID".
        /// </summary>
        public const string StatusRef_Filter = StatusRef + "_ID";
        public const string IsStartUp = "IsStartUp";
        public const string IsStartUp_Filter = IsStartUp + "_ID";
        #endregion

        public static string DOCSTATUS_Caption(CultureInfo Culture)
        {
            ResourceManager RM = BELLERIA.BLL.Objects.OBJECTTYPE.Resources.Document.ResourceManager;

            // ResourceManager.GetString returns null when the key is missing, and a null culture
            // falls back to the current UI culture.
            string s = RM.GetString(@"Caption", Culture);

            return s;
        }

        public static List<IFDJournalParameterColumn> GetDefaultViewColumns(CultureInfo culture)
        {
            IFDJournalParameterColumn c = null;
            // The two field columns below are appended after whatever system columns this call
            // returns.
            List<IFDJournalParameterColumn> columns = RowViewHelper.DefaultSystemRowViewColumns(culture, false, false);
            ResourceManager RM = BELLERIA.BLL.Objects.OBJECTTYPE.Resources.DOCSTATUS_DefView.ResourceManager;
            string name = StatusRef;
            string caption = RM.GetString(name, culture);
            // The column's value type is GalbeTec, matching the field class. A null culture gives
            // a null culture name rather than throwing.
            c = new FDJournalParameterColumn(name, caption, ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, System.Data.DbType.String, typeof(GalbeTec)); columns.Add(c);
            c.CustomAttributeSet("DocumentTypeName", "FDSTATUS"); // Пример задания конкретного типа документа
            name = IsStartUp;
            caption = RM.GetString(name, culture);
            c = new FDJournalParameterColumn(name, caption, ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, System.Data.DbType.String, typeof(FieldEnum)); columns.Add(c);
            c.CustomAttributeSet("EnumName", "YesNo"); // Пример задания конкретного типа перечисления
            return columns;
        }
    }
}
