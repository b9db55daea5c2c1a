/*
 * Key constants for the web workplace, resolved to localized text from one resource set.
 */
using System.Resources;
using System.Threading;


namespace BELLERIA.Common.ResourceManager
{
    public static class GUI_WEB_WorkPlace_ResourceManager
    {
        public const string APP_NAME = "APP_NAME";



        public const string ABOUTBOXTEXT = "ABOUTBOXTEXT";
        public const string ROLECHOOSETEXT = "ROLECHOOSETEXT";

        


        public static string GetString(string key)
        {
            string ret = string.Empty;
            try
            {
                // The culture passed is CurrentCulture, not CurrentUICulture, so a thread that
                // formats as en-US but displays ru-RU looks up en-US text.
                ret = global::BELLERIA.Common.ResourceManager.GUI.GUI.WEB.WorkPlace.Resources.ResourceManager.GetString(key, Thread.CurrentThread.CurrentCulture);
            }
            catch
            {

            }
            return ret;
        }

    }
}
