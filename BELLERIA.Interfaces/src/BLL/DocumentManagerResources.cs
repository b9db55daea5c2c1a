using System;
using System.Configuration;

namespace BELLERIA.BLL
{
    /// <summary>
    /// The resources of a document manager (IDocumentManager.Resources): the site's constants.
    /// </summary>
    public class DocumentManagerResources
    {
        readonly DocumentManagerConstants constants_ = new DocumentManagerConstants();

        public DocumentManagerConstants Constants
        {
            get { return constants_; }
        }
    }

    /// <summary>
    /// Constants by group (the type that names them, e.g. ConstantsOfScript) and name, set in the
    /// program's appSettings under "Group.Name"; one that is not set there is null.
    /// </summary>
    public class DocumentManagerConstants
    {
        public string GetValue(Type group, string name)
        {
            return ConfigurationManager.AppSettings[group.Name + "." + name];
        }
    }
}
