using BELLERIA.Tools.Common;

namespace BELLERIA.Tools.CopyFiles;
/// <summary>
/// Parameters for project
/// </summary>
public class Parameters : ParametersBase
{
    /// <summary>
    /// Source folder
    /// </summary>
    [Parameter(Directory = true, CheckExist = true)]
    public string source_folder { get; set; }

    /// <summary>
    /// Source files mask
    /// </summary>
    [Parameter]
    public string source_mask { get; set; }

    /// <summary>
    /// Source exclude string if file path contains any
    /// </summary>
    [Parameter]
    public string source_exclude { get; set; }

    /// <summary>
    /// Target folder
    /// </summary>
    [Parameter(Directory = true, CheckExist = true)]
    public string target_folder { get; set; }

    /// <summary>
    /// Replace only existing files
    /// </summary>
    [Parameter]
    public bool only_existing { get; set; }

    /// <summary>
    /// Replace only if source file is newer than target file
    /// </summary>
    [Parameter]
    public bool only_newer { get; set; }

}
