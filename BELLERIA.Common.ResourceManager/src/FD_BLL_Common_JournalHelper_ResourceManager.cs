/*
 * Reads one string from the JournalHelper resource table; the class declares no key constants, and
 * any exception, such as for a null key, yields an empty string.
 */
namespace BELLERIA.Common.ResourceManager
{
    public static class FD_BLL_Common_JournalHelper_ResourceManager
    {
        public static string GetString(string key)
        {
            string res = string.Empty;                                                                                              
            try
            {
                res = BELLERIA.Common.ResourceManager.BLL.Common.JournalHelper.Resources.ResourceManager.GetString(key);
            }
            catch
            {
            }
            return res;
        }
    }
}
