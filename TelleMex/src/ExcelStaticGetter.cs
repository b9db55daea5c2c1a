
/*
 * Returns a running Excel application whose Selection is non-null. If none is found and create is
 * true, it starts a new Excel instance instead. Whatever is returned is made visible. Exceptions
 * in either stage are swallowed, so the caller gets null rather than an error.
 */
namespace TelleMex {
    public static class ExcelStaticGetter {
        public static object GetActiveExcel(bool create) {
            dynamic ret = null;
            try {
                if(ret == null || ret.Selection == null) {
                    ret = null;
                    ExcelAppCollection enumerator = new ExcelAppCollection(null);
                    foreach(dynamic itm in enumerator) {
                        if ( itm == null) {
                            continue;
                        }

                        // A later match overwrites an earlier one, so the last qualifying instance
                        // in the enumeration is returned.
                        if (itm.Selection != null) {
                            ret = itm;
                        }
                    }
                }
            } catch { }
            try {
                if ( ret == null && create) {
                    ret = new Microsoft.Office.Interop.Excel.ApplicationClass();
                }
                if (ret != null) {
                    ret.Visible = true;
                }
            } catch {
            }
            return ret;
        }        
    }
}
