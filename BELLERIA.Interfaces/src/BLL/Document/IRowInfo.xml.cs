/*
 * Describes a row and its document by ID, type name and brief, all settable, and converts itself
 * to and from a single Base64 string.
 */
using System;

namespace BELLERIA.BLL.Document
{
    public interface IRowInfo
    {
        #region Properties - Public

        Guid ID { get; set; }

        string TypeName { get; set; }

        string Brief { get; set; }

        Guid DocumentID { get; set; }

        string DocumentTypeName { get; set; }

        string DocumentBrief { get; set; }

        #endregion

        #region Methods - Public

        string ToComplexBase64String();

        bool FromComplexBase64String(string base64string);

        #endregion
    }
}
