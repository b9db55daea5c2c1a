/*
 * Replaces every {%language%} token with the manager's LanguageSystemCode; a string without the
 * token is returned unchanged.
 */
using System;
using System.Linq;


namespace BELLERIA.BLL.Common
{
    public static class ResourceHelper
    {
        public static string PrepareResourceString(string resource_string, IDocumentManager manager)
        {
            if (resource_string.Contains("{%language%}"))
            {
                resource_string = resource_string.Replace("{%language%}", manager.LanguageSystemCode);
            }
            return resource_string;
        }
    }
}
