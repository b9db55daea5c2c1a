/*
 * Key constants for the document status control's label and button text, read from its resource
 * set.
 */
using System.Resources;

namespace BELLERIA.Common.ResourceManager
{
    public static class    DocumentStatusControl_ResourceManager
    {
        public const string APP_NAME  = "APP_NAME";

        /// <summary>
        /// Keys use the form name.Property, e.g. "labelState.Text", and must match the resource
        /// names character for character.
        /// </summary>
        public const string labelState_Text = "labelState.Text";

        public const string buttonChange_Text = "buttonChange.Text";



        public static string GetString(string key)
        {
            string ret = string.Empty;
            try
            {
                ret = global::BELLERIA.Common.ResourceManager.GUI.GUI.Win.Document.DocumentStatusControl.Resource.ResourceManager.GetString(key);
            }
            catch
            {

            }
            return ret;
        }
    }
}
