using System;
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using BELLERIA.Common;
using System.Windows.Forms;
using System.Diagnostics;

namespace ZalveVel
{
    /// <summary>
    /// ResourceManager
    /// </summary>
    public static class WorkPlaceResourcesManager
    {
        public static Icon FindIcon(Dictionary<string, Icon> imageList, string key)
        {
            Icon result = null;

            try
            {
                key = key.ToLower().Trim();
                if (imageList.ContainsKey(key))
                {
                    object image = imageList[key];

                    if (image != null && image is Icon)
                        result = image as Icon;
                }
            }
            catch 
            { }

            return result;
        }
        public static Dictionary<string, Icon> AllIconList(string key, string awp_code)
        {

            List<Dictionary<string, Icon>> iconList = new List<Dictionary<string, Icon>>();
            iconList.Add(GetIcons("FD.GUI.Defaults"));
            iconList.Add(GetIcons("FD.GUI.AWP"));

            if (!string.IsNullOrWhiteSpace(key))
            {
                iconList.Add(GetIcons(key + ".Resources", "FD.GUI.Defaults"));
                iconList.Add(GetIcons(key + ".Resources", "FD.GUI.AWP"));

                iconList.Add(GetIcons(key + ".Resources", key));
                if (!string.IsNullOrWhiteSpace(awp_code))
                    iconList.Add(GetIcons(key + ".Resources", awp_code));
            }

            iconList.Add(GetAWPIcons());


            Dictionary<string, Icon> imageList = concatIcons(iconList);


            List<string> journalList = new List<string>();
            journalList.Add("RALDEVIK");
            journalList.Add("STDAccount");
            journalList.Add("QUAVEVIA");
            journalList.Add("SydeVo");
            journalList.Add("IXRIFEN_DISTRICT_DICT");
            journalList.Add("BRIVETRO");
            journalList.Add("IXRIFEN_OWNING_FORM");
            journalList.Add("GALSANIA");
            journalList.Add("SOLMERA");
            journalList.Add("DRAVOBEX");
            journalList.Add("IXRIFEN_THERAPY_TYPE");
            journalList.Add("PRIVONEX");
            journalList.Add("SELTARA");
            journalList.Add("BRARELOR");
            journalList.Add("FDUsers");
            journalList.Add("SELROTRO");
            journalList.Add("SELTAREN");
            foreach (string journalKey in journalList)
            {
                Icon JournalMainIcon = null;
                if (imageList.ContainsKey(journalKey.ToLower()))
                {
                    JournalMainIcon = imageList[journalKey.ToLower()];
                }
                if (JournalMainIcon == null)
                {
                    if (imageList.ContainsKey("partial." + journalKey.ToLower()))
                    {
                        JournalMainIcon = imageList["partial." + journalKey.ToLower()];
                        if (imageList.ContainsKey("partial.document"))
                        {
                            Icon MarkIcon = imageList["partial.document"];
                            JournalMainIcon = IconHelper.CombineIcons(JournalMainIcon.Size, JournalMainIcon, MarkIcon, 255);
                        }
                    }
                }
                if (JournalMainIcon == null)
                {
                    if (imageList.ContainsKey("NavigatorJournal".ToLower()))
                    {
                        JournalMainIcon = imageList["NavigatorJournal".ToLower()];
                    }
                }
                if (JournalMainIcon != null)
                {
                    if (imageList.ContainsKey(journalKey.ToLower()))
                        imageList[journalKey.ToLower()] = JournalMainIcon;
                    else
                        imageList.Add(journalKey.ToLower(), JournalMainIcon);




                    List<KeyValuePair<string, string>> statusIkonList = new List<KeyValuePair<string, string>>();
                    statusIkonList.Add(new KeyValuePair<string, string>("CHERNOVIK", "5ee359a6-8cc4-496a-a2e3-8eb708260949"));
                    statusIkonList.Add(new KeyValuePair<string, string>("Utverzhdenie", "672f159b-8939-4247-99db-bec5f0afa266"));
                    statusIkonList.Add(new KeyValuePair<string, string>("Dorabotka", "08012f12-e0ca-4caf-a8ba-fd5d93902d17"));
                    statusIkonList.Add(new KeyValuePair<string, string>("Utverzhdyon", "d01e3cc9-fe39-45ad-b454-b29351063e9f"));
                    statusIkonList.Add(new KeyValuePair<string, string>("Otkaz", "fcd8c944-5d14-4fad-a4e5-25c1b58f6b1e"));
                    foreach (KeyValuePair<string, string> statusIkon in statusIkonList)
                    {

                        string status_name = statusIkon.Key;
                        string status_key = statusIkon.Value;
                        Icon statusIcon = null;
                        if (imageList.ContainsKey(status_name.ToLower()))
                        {
                            statusIcon = imageList[status_name.ToLower()];
                        }

                        Icon jActionIcon = IconHelper.CombineIcons(JournalMainIcon.Size, JournalMainIcon, statusIcon, 255);

                        if (jActionIcon != null)
                        {
                            if (imageList.ContainsKey((journalKey + status_name).ToLower()))
                                imageList[(journalKey + status_name).ToLower()] = jActionIcon;
                            else
                                imageList.Add((journalKey + status_name).ToLower(), jActionIcon);

                            if (imageList.ContainsKey((journalKey + status_key).ToLower()))
                                imageList[(journalKey + status_key).ToLower()] = jActionIcon;
                            else
                                imageList.Add((journalKey + status_key).ToLower(), jActionIcon);
                        }

                    }
                }

            }

            return imageList;
        }
        private static Dictionary<string, Icon> concatIcons(List<Dictionary<string, Icon>> iconList)
        {
            Dictionary<string, Icon> result_iconList = new Dictionary<string, Icon>();
            if (iconList != null)
            {
                foreach (Dictionary<string, Icon> item in iconList)
                {
                    foreach (string key in item.Keys)
                    {
                        string iconKey = key.ToLower().Replace(".ico", string.Empty);
                        if (result_iconList.ContainsKey(iconKey))
                        {
                            result_iconList.Remove(iconKey);
                        }
                        result_iconList.Add(iconKey, item[key]);
                    }
                }
            }
            return result_iconList;
        }

        public static Dictionary<string, Icon> GetAWPIcons()
        {
            Dictionary<string, Icon> icons = new Dictionary<string, Icon>();

            Dictionary<string, object> rList = BELLERIA.Common.ResourceReader.ResourcesListEx("ZalveVel.Resources", "AWP");

            foreach (string key in rList.Keys)
            {
                object o = rList[key];
                if (o is Icon)
                {
                    icons.Add(key, o as Icon);
                }
            }

            return icons;

        }
        public static Dictionary<string, Icon> GetIcons(string assembly, string root)
        {

            Dictionary<string, Icon> icons = new Dictionary<string, Icon>();

            Dictionary<string, object> rList = BELLERIA.Common.ResourceReader.ResourcesListEx(assembly, root);

            foreach (string key in rList.Keys)
            {
                object o = rList[key];
                if (o is Icon)
                {
                    icons.Add(key, o as Icon);
                }
            }

            return icons;
        }
        public static Dictionary<string, Icon> GetIcons(string root)
        {
            return GetIcons("BELLERIA.Resources", root);
        }

        public static void SetDocumentIcon(Form df, string documentType)
        {
            Icon f = null;

            try
            {
                f = BELLERIA.Common.ResourceReader.DocumentIcon(documentType, "ZalveVel");

            }
            catch (Exception ex)
            {
                #if DEBUG 
                Debug.WriteLine(ex.Message);
                #endif
            }

            if (f == null)
                try
                {
                    f = BELLERIA.Common.ResourceReader.GetIcon("NavigatorDocument", string.Empty, "ZalveVel");
                }
                catch (Exception ex)
                {
                    #if DEBUG 
                    Debug.WriteLine(ex.Message);
                    #endif
                }

            if (f != null)
            {
                df.Icon = f;
            }
        }

        public static string GetStringEx(string key, string resource, string resource_path)
        {
            string result = string.Empty;

            Dictionary<string, object> rList = BELLERIA.Common.ResourceReader.ResourcesListEx(resource + ".Resources", resource_path);

            if (rList.ContainsKey(key))
            {
                object o = rList[key];
                if (o != null)
                    result = o.ToString();
            }

            return result;
        }

        public static string GetString(string key)
        {
            return GetString(key, string.Empty);
        }
        public static string GetString(string key, string root)
        {

            string s = string.Empty;

            s = BELLERIA.Common.ResourceReader.GetString(key, root, "ZalveVel");

            return s;
        }

        public static Icon GetIcon(string key)
        {
            return GetIcon(key, string.Empty);
        }
        public static Icon GetIcon(string key, string root)
        {
            Icon icon = BELLERIA.Common.ResourceReader.GetIcon(key, root, "ZalveVel");

            return icon;
        }

        public static object GetObject(string key)
        {
            return GetObject(key, string.Empty);
        }
        public static object GetObject(string key, string root)
        {

            object o = BELLERIA.Common.ResourceReader.GetObject(key, root, "ZalveVel");
            if (o == null)
            {

                Dictionary<string, object> rList = BELLERIA.Common.ResourceReader.ResourcesListEx(root + ".Resources", root);
                if (rList.ContainsKey(key))
                {
                    o = rList[key];
                }
            }
            return o;
        }


    }

}
