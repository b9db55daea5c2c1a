/*
 * Mutable holder of a name, count, change time and status, which default to empty, zero,
 * DateTime.MinValue and succed.
 */
using System;


namespace BELLERIA.BLL.Common
{
    public class ViewStatusInfo : IViewStatusInfo
    {
        public DateTime Changed { get; set; } = DateTime.MinValue;

        public long Count { get; set; } = 0;

        public string Name { get; set; } = string.Empty;

        public ViewStatusInfo_enum StatusInfo { get; set; } = ViewStatusInfo_enum.succed;
    }
}
