/*
 * Gives a path as one string or a list of parts, plus object info and a parent link.
 */
using System.Collections.Generic;

namespace BELLERIA.DebugInfo
{
    public interface ISourcePathReport
    {
        string GetFullPath();
        List<string> GetSeparatedPath();

        string ObjectInfo { get; }

        ISourcePathReport Parent { get; }
    }
}
