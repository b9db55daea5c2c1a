/*
 * Declares layout settings file naming: a base name, a language and a path list grown by AddPath,
 * with getters for the settings, extra-settings and actual settings file paths.
 */
using System.Collections.Generic;

namespace BELLERIA.BLL
{
#nullable enable
    public interface ILayoutHelper
    {
        string BaseName { get; set; }

        string FileName { get; }

        string FileNameExtraProperties { get; }

        string FileNameMask { get; }

        string Language { get; set; }

        List<string> Paths { get; }

        void AddPath(string path);

        string GetActualSettingsFilePath();

        string GetExtraSettingsFileName();

        string GetSettingsFileName();
    }
}
