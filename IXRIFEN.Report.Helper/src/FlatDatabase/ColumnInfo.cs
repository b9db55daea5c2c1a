namespace FlatDatabase
{
    /// <summary>
    /// One column of a flat database file, as a DBF field descriptor holds it: title, data type,
    /// width and number of decimals.
    /// </summary>
    public class ColumnInfo
    {
        public string Title;
        public DBase.DataType Type;
        public int Length;
        public int DecimalCount;
    }
}
