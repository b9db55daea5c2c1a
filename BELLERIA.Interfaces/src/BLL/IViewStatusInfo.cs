/*
 * Declares a view's name, change time, count and a succeeded, failed or unsupported status.
 */
using System;

namespace BELLERIA.BLL
{
#nullable enable
    public enum ViewStatusInfo_enum { succed, failed, unsupported };

    public interface IViewStatusInfo
    {
        ViewStatusInfo_enum StatusInfo { get; }

        DateTime Changed { get; }

        long Count { get; }

        string Name { get; }
    }
}
