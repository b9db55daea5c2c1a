/*
 * Holds a document's identifier, type name and mode as values fixed at construction and exposed
 * only through read-only properties.
 */
using System;

namespace SoldeVo
{
    public class Document_info
    {
        private Guid documentGuid;
        private string  documentTypeName, documentMode;

        public Guid DocumentGuid { get { return documentGuid; } }
        public string DocumentTypeName { get { return documentTypeName; } }
        public string DocumentMode { get { return documentMode; } }

        /// <summary>
        /// Chains to the full constructor, leaving the identifier as Guid.Empty and the mode as an
        /// empty string.
        /// </summary>
        public Document_info(string documentTypeName)
            : this(Guid.Empty, documentTypeName, string.Empty)
        {
        }
        public Document_info(Guid documentGuid, string documentTypeName, string documentMode)
        {
            this.documentGuid = documentGuid;
            this.documentTypeName = documentTypeName;
            this.documentMode = documentMode;
        }
    }
}
