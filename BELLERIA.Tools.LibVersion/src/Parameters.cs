/*
 * Defines the tool's one input, a project file path that must already exist.
 */
using BELLERIA.Tools.Common;

namespace BELLERIA.Tools.LibVersion
{
    public class Parameters : ParametersBase
    {
        [Parameter(File = true, CheckExist = true)]
        public string ProjectFile { get; set; }

        public Parameters() : base()
        {
        }
    }
}
