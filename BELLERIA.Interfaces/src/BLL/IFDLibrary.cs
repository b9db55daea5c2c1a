/*
 * Declares a library identified by a GUID, with a check that maps a string key to a string.
 */
using System;

namespace BELLERIA.BLL
{
#nullable enable
    public interface IFDLibrary
    {
        Guid FDLibraryGUID { get; }

        string FDLibraryCheck(string key);
    }
}
