/*
 * Declares the DBF field data types and fixed-layout structs that mirror DBF and DBT header and
 * field-descriptor bytes. Sequential layout with Pack = 1 and fixed SizeConst arrays keeps each
 * struct's marshalled size equal to its on-disk record. The marshaller expects each byte[] field
 * to hold exactly its SizeConst length.
 */
using System;
using System.Runtime.InteropServices;

namespace FlatDatabase.DBase
{
    /// <summary>
    /// Data types forch field in DBF files, it dependes extensions
    /// </summary>
    public enum DataType : int
    {
        Char = 0, Integer = 1, Float = 2,
        /// <summary>
        /// EnumCount is 8, the number of real types from Char through Boolean. Logical is an alias
        /// of Boolean, and Unknown and Any are negative so they fall outside that counted range.
        /// </summary>
        Date = 3, Time = 4, DateTime = 5, Memo = 6, Boolean = 7, EnumCount,
        Logical = Boolean, Unknown = -1, Any = -2
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    struct DBF_FILEHEADER_TIME
    {
        public byte yy, mm, dd;
    }

    /// <summary>
    /// Marshals to 32 bytes: 1 + 3 + 4 + 2 + 2 + 2 + 1 + 1 + 12 + 1 + 1 + 2.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    struct DBF_FILEHEADER_3
    {
        public byte version;		// const = 0x03

        public DBF_FILEHEADER_TIME lastupdate;
        public uint recordcount;
        public UInt16 headerlength;
        public UInt16 recordlength;

        public UInt16 unused_0;
        public byte incomplete;
        public byte crypt;						// for dBaseIV

	    [MarshalAs(UnmanagedType.ByValArray, SizeConst=12)]
        public byte[] unused;

        public byte mdx_persists;			// for dBaseIV
        public byte codepage_code;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=2)]
	    public byte[] unused2;
    };

    /// <summary>
    /// The same first 32 bytes as the version 3 header, plus 36 more, for 68 in all.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    struct DBF_FILEHEADER_4 
    {
        public byte version;		// const =  0x30

        public DBF_FILEHEADER_TIME lastupdate;
        public uint recordcount;
        public UInt16 headerlength;
        public UInt16 recordlength;

        public UInt16 unused_0;
        public byte incomplete;
        public byte crypt;						// for dBaseIV

	    [MarshalAs(UnmanagedType.ByValArray, SizeConst=12)]
        public byte[] unused_1_0;

        public byte mdx_persists;			// for dBaseIV
        public byte codepage_code;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=2)]
        public byte[] unused_1_1;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst=36)]
        public byte[] unused_2;
    };

    //////////////////////////////////////////////////////////////////
    // file metadata structure. it is in the file addition in 32 bytes order

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    struct DBF_FILEFIELD_3
    {
        /// <summary>
        /// The title takes a fixed 11 bytes. Under the default Ansi charset, type marshals as one
        /// byte, so the descriptor is 11 + 1 + 4 + 1 + 1 + 14 = 32 bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 11)]
        public string title;
        public char type;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] unused0;
        public byte length;
        public byte deccount;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 14)]
        public byte[] unused1;
    };

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    struct DBF_FILEFIELD_4
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 11)]
        public string title;
        /// <summary>
        /// The 21 padding bytes push type to offset 32, and the descriptor totals 48 bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21)]
        public byte[] unused0;
        public char type;
        public byte length;
        public byte deccount;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 13)]
        public byte[] unused1;
    };

    /// <summary>
    /// 4 + 4 + 8 + 1 + 3 + 2 + 490 = 512 bytes, one whole block.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    struct DBT_FILEHEADER
    {
        public uint next;          // next block (block = 512 bytes)
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] unused0;

	    /* title of data block, dBase stores "blk:%04u" */
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] title;

        public byte flag;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=3)]
        public byte[] unused1;
        public UInt16 blocksize;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 490)]
        public byte[] unused2;
    };
}
