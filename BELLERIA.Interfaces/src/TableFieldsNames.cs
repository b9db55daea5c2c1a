namespace BELLERIA.Constants
{
    /// <summary>
    /// Column and parameter names of session calls, grouped by the call they belong to.
    /// </summary>
    public static class TableFieldsNames
    {
        public static class GetDataSQLHelper
        {
        }

        public static class RowDataSQLHelper
        {
        }

        public static class View
        {
        }

        public static class GetLanguages
        {
        }

        public static class GetPartSettings
        {
        }

        public static class GetRegisteredProcedures
        {
        }
    }
}
