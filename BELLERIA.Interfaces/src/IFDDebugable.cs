/*
 * Lets an object expose an instance Guid, a path string and text reports for debugging; every
 * member is read-only.
 */
using System;

namespace BELLERIA
{
    public interface IFDDebugable
    {
        Guid Debug_InternalInstanceID
        {
            get;
        }
        string Debug_GetDebugablePath
        {
            get;
        }
        string Debug_InternalDataReport
        {
            get;
        }

        string Debug_GetDebugableInfo
        {
            get;
        }
        
    }

}
