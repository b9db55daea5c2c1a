/*
 * A date-only field that reuses the date-time field and differs only in its database type, which
 * every constructor sets.
 */
using System.Data;

namespace BELLERIA.BLL.Fields
{
    /// <summary>
    /// Поле типа дата
    /// </summary>
    public class FieldDate : FieldDateTime
    {
        public FieldDate() : base()
        {
            // Assigned after the base constructor runs, so it replaces any type set there.
            common_db_type = System.Data.DbType.Date;
        }
        public FieldDate(string fname, params object[] fvalue)
                  : base(fname, fvalue)
        {
            common_db_type = System.Data.DbType.Date;
        }
        public FieldDate(string fname, object[] fvalue, bool serviceField)
            : base(fname, fvalue, serviceField)
        {
            common_db_type = System.Data.DbType.Date;
        }
    }
}
