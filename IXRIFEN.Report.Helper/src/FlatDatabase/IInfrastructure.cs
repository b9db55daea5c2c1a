using System.IO;
using System.Collections.Generic;
using System.Text;

namespace FlatDatabase
{
    /// <summary>
    /// Anything with an open state that must be released by Close.
    /// </summary>
    public interface IOpenClose
    {
        bool IsOpen { get; }
        void Close();
    }

    public interface Interface : IOpenClose
    {
        string Filename { get; }
        string Fileext { get; }

        /// <summary>
        /// Returns false instead of throwing when the file cannot be opened.
        /// </summary>
        bool Open(string filename, FileMode mode);

	    /// create new flat database (file metadata deeply depending on array[]
	    bool Create(string filename, ColumnInfo[] array);

	    /// <summary>
	    /// Current record index; reads and writes act on the record at this position.
	    /// </summary>
	    long Position { get; set; }

        /// Clears all fields in current record. It works with `record buffer' in memory
        void Clear();
        /// <summary>
        /// Record edits happen in the in-memory buffer and reach the file only through AppendRecord
        /// or SaveRecord, with Flush pushing buffered writes out.
        /// </summary>
        bool AppendRecord();
        bool SaveRecord();
        void Flush();

	    long RecordCount { get; }

	    string GetString(ColumnInfo field);

	    List<ColumnInfo> Columns { get; }

	    // write
	    bool WriteField(ColumnInfo field, string str);
	    bool WriteField(ColumnInfo field, char ch);
	    bool WriteField(ColumnInfo field, int n);
        bool WriteField(ColumnInfo field, System.DateTimeOffset datetime);
        bool WriteField(ColumnInfo field, bool b);
	    bool WriteField(ColumnInfo field, double n);

        /// <summary>
        /// Encoding used to convert text fields to and from bytes.
        /// </summary>
        Encoding TextEncoding { get; set; }
    }
}
