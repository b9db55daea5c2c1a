/*
 * Groups nine settable values (six ints, two strings and one flag) with no logic of its own, so
 * callers alone decide and check their meaning.
 */
namespace IXRIFEN.StatReportCheckDataLoader
{
    class ParamsExcel
    {
        public int Sheet { get; set; }
        public int IDColumn{ get; set; }
        public int FirstDataColumn { get; set; }
        public string EndColumnKey { get; set; }
		public string EndRowKey { get; set; }
	    public int HeadersRow { get; set; }
        public int FirstDataRow { get; set; }
        public bool DataFirst { get; set; }
        public int Rounding { get; set; }
	}
}
