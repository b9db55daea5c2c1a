/*
 * Gives static lookups for the STDPerson document that need no instance: part captions, the
 * document caption, the status list, default and named view columns, and part views. Each method
 * switches on the exact, case-sensitive part or view name and delegates to the matching per-part
 * constants class. Unknown names give null, while Document's instance overrides hand them to the
 * base class. The part names here must stay equal to the keys that Document registers.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace BELLERIA.BLL.Objects.STDPerson
{
    public static class Document_Constants
    {
        /// <summary>
        /// Five cases use Document's key constants and the nested parts use string literals with
        /// the same values. Any other part gives null.
        /// </summary>
        public static string PartCaption(string part, CultureInfo culture)
        {
            switch (part)
            {
                case Document.STDPersonMainKey:
                    return STDPersonMain_Constants.STDPersonMain_Caption(culture);
                case Document.STDPersonPassportKey:
                    return STDPersonPassport_Constants.STDPersonPassport_Caption(culture);
                case "STDPersonPassportRegistration":
                    return STDPersonPassportRegistration_Constants.STDPersonPassportRegistration_Caption(culture);
                case "STDPersonPassportMeritalStatus":
                    return STDPersonPassportMeritalStatus_Constants.STDPersonPassportMeritalStatus_Caption(culture);
                case "STDPersonPassportPassportChildren":
                    return STDPersonPassportPassportChildren_Constants.STDPersonPassportPassportChildren_Caption(culture);
                case "STDPersonPassportOthers":
                    return STDPersonPassportOthers_Constants.STDPersonPassportOthers_Caption(culture);
                case "STDPersonPassportImage":
                    return STDPersonPassportImage_Constants.STDPersonPassportImage_Caption(culture);
                case Document.STDPersonPhonesKey:
                    return STDPersonPhones_Constants.STDPersonPhones_Caption(culture);
                case Document.STDPersonEMailsKey:
                    return STDPersonEMails_Constants.STDPersonEMails_Caption(culture);
                case Document.STDPersonDocumentsKey:
                    return STDPersonDocuments_Constants.STDPersonDocuments_Caption(culture);
                case "STDPersonDocumentImages":
                    return STDPersonDocumentImages_Constants.STDPersonDocumentImages_Caption(culture);
            }
            return null;
        }

        /// <summary>
        /// Looks up the "Caption" entry in the document's resource set for the given culture.
        /// ResourceManager.GetString uses the current UI culture when Culture is null and returns
        /// null when the entry is missing.
        /// </summary>
        public static string Caption(CultureInfo Culture)
        {
            System.Resources.ResourceManager resources = BLL.Objects.STDPerson.Resources.Document.ResourceManager;
            return resources.GetString("Caption", Culture);
        }
        /// <summary>
        /// Returns a new empty dictionary on each call, matching Document.GetStatusesList.
        /// </summary>
        public static Dictionary<Guid, string> GetStatusesList(CultureInfo Culture)
        {
            Dictionary<Guid, string> retVal = new Dictionary<Guid, string>();
            System.Resources.ResourceManager resources = BLL.Objects.STDPerson.Resources.Document.ResourceManager;
            return retVal;
        }
        /// <summary>
        /// The literal names equal Document's part keys, for example "STDPersonPhones" equals
        /// STDPersonPhonesKey. Unknown parts give null.
        /// </summary>
        public static List<IFDJournalParameterColumn> GetDefaultRowViewColumns(string part, CultureInfo culture)
        {
            switch (part)
            {
                case "STDPersonMain":
                    return STDPersonMain_Constants.GetDefaultViewColumns(culture);
                case "STDPersonPassport":
                    return STDPersonPassport_Constants.GetDefaultViewColumns(culture);
                case "STDPersonPassportRegistration":
                    return STDPersonPassportRegistration_Constants.GetDefaultViewColumns(culture);
                case "STDPersonPassportMeritalStatus":
                    return STDPersonPassportMeritalStatus_Constants.GetDefaultViewColumns(culture);
                case "STDPersonPassportPassportChildren":
                    return STDPersonPassportPassportChildren_Constants.GetDefaultViewColumns(culture);
                case "STDPersonPassportOthers":
                    return STDPersonPassportOthers_Constants.GetDefaultViewColumns(culture);
                case "STDPersonPassportImage":
                    return STDPersonPassportImage_Constants.GetDefaultViewColumns(culture);
                case "STDPersonPhones":
                    return STDPersonPhones_Constants.GetDefaultViewColumns(culture);
                case "STDPersonEMails":
                    return STDPersonEMails_Constants.GetDefaultViewColumns(culture);
                case "STDPersonDocuments":
                    return STDPersonDocuments_Constants.GetDefaultViewColumns(culture);
                case "STDPersonDocumentImages":
                    return STDPersonDocumentImages_Constants.GetDefaultViewColumns(culture);
            }
            return null;
        }

        /// <summary>
        /// Only "viewSTDPersonMain" has columns here; any other view name gives null.
        /// </summary>
        public static List<IFDJournalParameterColumn> GetViewColumns(string view_name, CultureInfo culture)
        {
            switch (view_name)
            {
                case "viewSTDPersonMain":
                    return STDPersonMain_Constants.GetViewColumns_viewSTDPersonMain(culture);
            }
            return null;
        }

        /// <summary>
        /// Only the main part maps to a view. All ten other parts, and any unknown name, give null.
        /// </summary>
        public static string GetPartView(string part)
        {
            switch (part)
            {
                case "STDPersonMain":
                    return "viewSTDPersonMain";
                case "STDPersonPassport":
                    return null;
                case "STDPersonPassportRegistration":
                    return null;
                case "STDPersonPassportMeritalStatus":
                    return null;
                case "STDPersonPassportPassportChildren":
                    return null;
                case "STDPersonPassportOthers":
                    return null;
                case "STDPersonPassportImage":
                    return null;
                case "STDPersonPhones":
                    return null;
                case "STDPersonEMails":
                    return null;
                case "STDPersonDocuments":
                    return null;
                case "STDPersonDocumentImages":
                    return null;
            }
            return null;
        }

        /// <summary>
        /// Same view name that Document.GetDocumentView and the main part use.
        /// </summary>
        public static string GetDocumentView()
        {
            return "viewSTDPersonMain";
        }


    }
}
