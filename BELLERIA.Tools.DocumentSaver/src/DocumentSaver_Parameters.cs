/*
 * Carries the tool's settings as properties tagged with Parameter attributes.
 * ParametersBase.ParametersRead fills them from the arguments, and Check validates them before any
 * connection is made. Sites_file, Site, User and Path are flagged Mandatory, and Password is
 * flagged Secret.
 */
using BELLERIA.Tools.Common;
using System;
using System.Collections.Generic;

namespace BELLERIA.Tools.DocumentSaver
{
    public class DocumentSaver_Parameters : ParametersBase
    {
        [Parameter(File = true, CheckExist = true, Mandatory = true)]
        public string Sites_file { get; set; }

        [Parameter(Mandatory = true)]
        public string Site { get; set; }

        [Parameter(Mandatory = true)]
        public string User { get; set; }

        [Parameter(Secret = true)]
        public string Password { get; set; }

        [Parameter(Directory = true, CheckExist = true, Mandatory = true)]
        public string Path { get; set; }


        [Parameter]
        public bool AllTypesAllDocuments { get; set; }

        [Parameter]
        public bool SkipExisting { get; set; }

        [Parameter]
        public List<Guid> ExcludeDocumentIDList { get; set; }

        /// <summary>
        /// Save compares only the keys with type names, ignoring case. The Guid lists are never
        /// read there, so every document of a matched type is exported.
        /// </summary>
        [Parameter]
        public List<KeyValuePair<string, List<Guid>>> DocumentList { get; set; }

        [Parameter]
        public bool AddDocumentPrefix { get; set; }

        /// <summary>
        /// The default DateTime.MinValue turns the date filter in Save off.
        /// </summary>
        [Parameter]
        public DateTime StartFrom { get; set; }

        [Parameter]
        public bool PressEnterToExit { get; set; }
    }
}
