/*
 * Declares a tree of mode permissions: a mode lists parts (IModeStructInfo), each part lists
 * fields (IModeStructFieldInfo), and modes, parts and fields each list methods (IModeMethodInfo).
 * Every level exposes its items twice, as a List and as a string-keyed Dictionary, and carries
 * Sequence numbers and Allow flags.
 */
using System.Collections.Generic;

namespace BELLERIA.BLL
{
#nullable enable
    public interface IModeInfo
    {
        /// <summary>
        /// IDocument.GetModeInfo takes such a mode string and may return null, and
        /// IDocument.GetModes maps strings to these objects.
        /// </summary>
        string Mode { get; }

        string DefaultCaption { get; }

        List<IModeStructInfo> AvailableStruct { get; }

        Dictionary<string, IModeStructInfo> AvailableStructDictionary { get; }

        bool DefaultMode { get; }

        bool AllowExcel { get; }

        bool AllowWord { get; }

        bool AllowXML { get; }

        bool AllowReport { get; }

        List<IModeMethodInfo> AvailableMethods { get; }

        Dictionary<string, IModeMethodInfo> AvailableMethodsDictionary { get; }
    }

    public interface IModeMethodInfo
    {
        int Sequence { get; }

        string Caption { get; }

        string Name { get; }

        bool Allow { get; }
    }

    public interface IModeStructFieldInfo
    {
        int Sequence { get; }

        List<IModeMethodInfo> AvailableMethods { get; }

        Dictionary<string, IModeMethodInfo> AvailableMethodsDictionary { get; }

        string Name { get; }

        string Caption { get; }

        bool AllowRead { get; }

        bool AllowModify { get; }
    }

    public interface IModeStructInfo
    {
        int Sequence { get; }

        string Part { get; }

        List<IModeStructFieldInfo> AvailableFields { get; }

        Dictionary<string, IModeStructFieldInfo> AvailableFieldsDictionary { get; }

        bool AllowRead { get; }

        bool AllowAdd { get; }

        bool AllowEdit { get; }

        bool AllowDelete { get; }

        List<IModeMethodInfo> AvailableMethods { get; }

        Dictionary<string, IModeMethodInfo> AvailableMethodsDictionary { get; }
    }
}
