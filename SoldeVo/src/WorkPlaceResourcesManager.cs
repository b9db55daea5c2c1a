/*
 * Builds and serves a workplace's icon, string and object resources, reading them through
 * ResourceReader. AllIconList gathers icon dictionaries from several assemblies and resource roots
 * and merges them with concatIcons, so later sources replace earlier ones under lowercased keys
 * with ".ico" removed. It then adds derived entries for a fixed list of names, plus one entry per
 * state badge. FindIcon looks up a key in a dictionary built this way. The other methods are thin
 * wrappers that pass "SoldeVo" to ResourceReader, and SetDocumentIcon and GetObject add fallbacks
 * when the first lookup yields nothing.
 */
using BELLERIA.Common;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace SoldeVo
{
    /// <summary>
    /// Holds no state of its own, so each AllIconList or GetAWPIcons call reads the resources again
    /// and builds new dictionaries.
    /// </summary>
    public static class WorkPlaceResourcesManager
    {
        /// <summary>
        /// Ищем иконку по ключу в наборе
        /// </summary>
        /// <param name="imageList"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        public static Icon FindIcon(Dictionary<string, Icon> imageList, string key)
        {

            // Stays null when the key is missing, when the stored value is not an Icon, or when
            // anything inside the try throws, so callers must check for null.
            Icon image = null;
            try
            {
                // Lowercasing and trimming matches the key form produced by concatIcons, so "
                // Folder " finds the entry "folder". A null key or a null dictionary throws here,
                // the empty catch swallows it, and the method returns null.
                key = key.ToLower().Trim();
                if (imageList.ContainsKey(key))
                {
                    object o = imageList[key];
                    if (o != null && o is Icon)
                    {
                        image = o as Icon;

                    }
                }

            }
            catch
            {
            }
            return image;
        }

        /// <summary>
        /// Возвращает набор всех иконок
        /// </summary>
        /// <param name="key">воркплейс</param>
        /// <returns>список</returns>
        public static Dictionary<string, Icon> AllIconList(string key)
        {
            List<Dictionary<string, Icon>> iconList = new List<Dictionary<string, Icon>>();

            // Order matters because concatIcons lets later dictionaries replace earlier entries
            // with the same key, so AWP icons override defaults, workplace icons override both,
            // and GetAWPIcons, added last, wins over all.
            iconList.Add(GetIcons("FD.GUI.Defaults"));
            iconList.Add(GetIcons("FD.GUI.AWP"));
            if (!String.IsNullOrWhiteSpace(key))
            {
                // With a non-blank key such as "Foo", icons come from the "Foo.Resources"
                // assembly, first under the shared defaults root and then under the workplace's
                // own root "Foo".
                iconList.Add(GetIcons(key + ".Resources", "FD.GUI.Defaults"));
                iconList.Add(GetIcons(key + ".Resources", key));
            }

            iconList.Add(GetAWPIcons());



            // Every key in targetList is lowercase from here on, which is why each lookup below
            // lowercases before calling ContainsKey.
            Dictionary<string, Icon> targetList = concatIcons(iconList);

            List<string> partialCollection = new List<string>();
            partialCollection.Add("SELROTRO");
            partialCollection.Add("SydeVo");
            partialCollection.Add("QUAVEVIA");
            partialCollection.Add("IXRIFEN_DISTRICT_DICT");
            partialCollection.Add("IXRIFEN_OWNING_FORM");
            partialCollection.Add("SOLMERA");
            partialCollection.Add("SELTARA");
            partialCollection.Add("GALSANIA");
            partialCollection.Add("BRIVETRO");
            partialCollection.Add("DRAVOBEX");
            partialCollection.Add("RALDEVIK");
            partialCollection.Add("SELTAREN");
            partialCollection.Add("BRARELOR");
            partialCollection.Add("PRIVONEX");
            partialCollection.Add("BRIVEVEL");
            partialCollection.Add("GALNEVO");
            partialCollection.Add("STDAccount");
            partialCollection.Add("IXRIFEN_THERAPY_TYPE");
            partialCollection.Add("FDUsers");
            partialCollection.Add("STDPerson");

            // Resolves one base icon for each listed name and then builds its badge variants. A
            // name that ends up with no icon gets no entries.
            foreach (string key0 in partialCollection)
            {
                Icon icon = null;
                // A direct icon for the name, e.g. "raldevik", has first priority.
                if (targetList.ContainsKey(key0.ToLower()))
                {
                    icon = targetList[key0.ToLower()];
                }
                if (icon == null)
                {
                    // Second choice is "partial." plus the name. If "partial.document" also
                    // exists, that icon is combined with the partial one at the partial icon's
                    // size.
                    if (targetList.ContainsKey(@"partial." + key0.ToLower()))
                    {
                        icon = targetList[@"partial." + key0.ToLower()];
                        if (targetList.ContainsKey(@"partial.document"))
                        {
                            Icon docIcon = targetList[@"partial.document"];
                            icon = BELLERIA.Common.IconHelper.CombineIcons(icon.Size, icon, docIcon, 255);
                        }
                    }
                }

                if (icon == null)
                {
                    // Last fallback is the shared "navigatorjournal" icon, so every listed name
                    // still gets an entry whenever that icon is present.
                    if (targetList.ContainsKey("NavigatorJournal".ToLower()))
                    {
                        icon = targetList["NavigatorJournal".ToLower()];
                    }
                }
                if (icon != null)
                {
                    // Writes the resolved icon back under the plain lowercase name, so a partial
                    // or fallback icon can then be found by the name alone.
                    if (targetList.ContainsKey(key0.ToLower()))
                    {
                        targetList[key0.ToLower()] = icon;
                    }
                    else
                    {
                        targetList.Add(key0.ToLower(), icon);
                    }

                    List<KeyValuePair<string, string>> stateCollection = new List<KeyValuePair<string, string>>();
                    // Each state badge is stored twice, under the state name and under its uid, so
                    // a caller can look up "raldevikchernovik" or the same key ending in the uid
                    // and get the same icon.
                    stateCollection.Add(new KeyValuePair<string, string>(@"CHERNOVIK", @"5ee359a6-8cc4-496a-a2e3-8eb708260949"));
                    stateCollection.Add(new KeyValuePair<string, string>(@"Utverzhdenie", @"672f159b-8939-4247-99db-bec5f0afa266"));
                    stateCollection.Add(new KeyValuePair<string, string>(@"Dorabotka", @"08012f12-e0ca-4caf-a8ba-fd5d93902d17"));
                    stateCollection.Add(new KeyValuePair<string, string>(@"Utverzhdyon", @"d01e3cc9-fe39-45ad-b454-b29351063e9f"));
                    stateCollection.Add(new KeyValuePair<string, string>(@"Otkaz", @"fcd8c944-5d14-4fad-a4e5-25c1b58f6b1e"));
                    foreach (KeyValuePair<string, string> item in stateCollection)
                    {
                        string name = item.Key;
                        string uid = item.Value;
                        Icon decorateIcon = null;
                        // The badge is looked up by the lowercased state name, e.g. "chernovik".
                        // If none is loaded, decorateIcon stays null and is still passed to
                        // CombineIcons.
                        if (targetList.ContainsKey(name.ToLower()))
                        {
                            decorateIcon = targetList[name.ToLower()];
                        }
                        Icon iconEx = BELLERIA.Common.IconHelper.CombineIcons(icon.Size, icon, decorateIcon, 255);
                        // A variant is stored only when CombineIcons returns an icon. Both keys
                        // are lowercased, e.g. "RALDEVIK" with "Otkaz" gives "raldevikotkaz".
                        if (iconEx != null)
                        {
                            // Replaces an existing entry instead of calling Add, because Add
                            // throws on a duplicate key.
                            if (targetList.ContainsKey((key0 + name).ToLower()))
                            {
                                targetList[(key0 + name).ToLower()] = iconEx;
                            }
                            else
                            {
                                targetList.Add((key0 + name).ToLower(), iconEx);
                            }

                            if (targetList.ContainsKey((key0 + uid).ToLower()))
                            {
                                targetList[(key0 + uid).ToLower()] = iconEx;
                            }
                            else
                            {
                                targetList.Add((key0 + uid).ToLower(), iconEx);
                            }
                        }
                    }
                }
            }

            return targetList;
        }

        private static Dictionary<string, Icon> concatIcons(List<Dictionary<string, Icon>> iconList)
        {
            // Starts empty, so a null iconList gives an empty dictionary rather than null.
            Dictionary<string, Icon> targetList = new Dictionary<string, Icon>();
            if (iconList != null)
            {
                foreach (Dictionary<string, Icon> list in iconList)
                {
                    foreach (string key in list.Keys)
                    {
                        // Lowercases the key and removes every ".ico" in it, so "Save.ICO" and
                        // "save.ico" from different sources collapse to "save".
                        string sKey = key.ToLower().Replace(".ico", string.Empty);
                        // Remove followed by Add makes the later dictionary win. If two keys
                        // inside one source normalize to the same value, the one enumerated last
                        // is kept.
                        if (targetList.ContainsKey(sKey))
                        {
                            targetList.Remove(sKey);
                        }
                        targetList.Add(sKey, list[key]);
                    }
                }
            }

            return targetList;
        }

        /// <summary>
        /// Возвращает набор иконок AWP
        /// </summary>
        /// <returns>список</returns>
        public static Dictionary<string, Icon> GetAWPIcons()
        {
            Dictionary<string, Icon> iconList = new Dictionary<string, Icon>();
            // Reads the "SoldeVo.Resources" assembly under the "AWP" root. GetIcons(assembly,
            // root) does the same for any assembly and root.
            Dictionary<string, object> resourceList = BELLERIA.Common.ResourceReader.ResourcesListEx("SoldeVo.Resources", "AWP");
            foreach (string key in resourceList.Keys)
            {
                object o = resourceList[key];
                // Non-Icon resources such as strings or bitmaps are skipped. Add cannot collide
                // because the source keys are already unique, and the original key case and ".ico"
                // are kept here.
                if (o is Icon)
                {
                    iconList.Add(key, o as Icon);
                }
            }
            return iconList;
        }

        /// <summary>
        /// Берем набор иконок root's у сборки assembly подставляя в конечный набор
        /// </summary>
        /// <param name="assembly">сборка, которая содержит ресурсы иконок</param>
        /// <param name="root">префикс иконок в ресурсах</param>
        /// <returns>список иконок из ресурсов</returns>
        public static Dictionary<string, Icon> GetIcons(string assembly, string root)
        {
            Dictionary<string, Icon> iconList = new Dictionary<string, Icon>();
            Dictionary<string, object> resourceList = BELLERIA.Common.ResourceReader.ResourcesListEx(assembly, root);
            foreach (string key in resourceList.Keys)
            {
                object o = resourceList[key];
                if (o is Icon)
                {
                    iconList.Add(key, o as Icon);
                }
            }
            return iconList;
        }

        /// <summary>
        /// Берем набор иконок root's из ресурсной dll: FD.Resources подставляя в конечный набор
        /// </summary>
        /// <param name="root">префикс иконок в ресурсах</param>
        /// <returns>список иконок из ресурсов</returns>
        public static Dictionary<string, Icon> GetIcons(string root)
        {
            // The one-argument overload always reads from the "BELLERIA.Resources" assembly.
            return GetIcons(@"BELLERIA.Resources", root);
        }

        /// <summary>
        /// Устанавливаем иконку формы (значка на вкладке) в зависимости от типа документа
        /// </summary>
        /// <param name="df">форма</param>
        /// <param name="documentType">Тип документа</param>
        public static void SetDocumentIcon(Form df, string documentType)
        {
            System.Drawing.Icon icon = null;
            try
            {
                // First choice is the icon for the given document type. A failure is only written
                // to debug output, so the form still opens.
                icon = BELLERIA.Common.ResourceReader.DocumentIcon(documentType, "SoldeVo");
            }
            catch (Exception exDoc)
            {
                Debug.WriteLine(exDoc.Message);
            }

            // When the document type yields no icon or throws, the generic "NavigatorDocument"
            // icon is tried next.
            if (icon == null)
                try
                {
                    icon = BELLERIA.Common.ResourceReader.GetIcon("NavigatorDocument", string.Empty, "SoldeVo");
                }
                catch (Exception exDoc)
                {
                    Debug.WriteLine(exDoc.Message);
                }

            // If both lookups fail, the form keeps whatever icon it already had.
            if (icon != null)
                df.Icon = icon;
        }

        #region не смогли избавиться от потребности в

        /// <summary>
        /// Загружаем строковый ресурс
        /// </summary>
        /// <param name="key">ключ ресурса</param>
        /// <returns></returns>
        public static string GetString(string key)
        {
            // An empty root is passed through, so the lookup is scoped only by the "SoldeVo"
            // argument.
            return GetString(key, string.Empty);
        }
        /// <summary>
        /// Загружаем строковый ресурс
        /// </summary>
        /// <param name="key">ключ ресурса</param>
        /// <param name="root">корневой каталог ключа ресурса</param>
        /// <returns></returns>
        public static string GetString(string key, string root)
        {
            string res = string.Empty;
            // Returns ResourceReader's result unchanged, so any null or fallback handling is
            // ResourceReader's.
            res = BELLERIA.Common.ResourceReader.GetString(key, root, "SoldeVo");
            return res;
        }
        /// <summary>
        /// Загружаем ресурсную иконку
        /// </summary>
        /// <param name="key">ключ ресурса</param>
        /// <returns></returns>
        public static Icon GetIcon(string key)
        {
            return GetIcon(key, string.Empty);
        }

        /// <summary>
        /// Загружаем ресурсную иконку из определенного корневого набора ресурсов
        /// </summary>
        /// <param name="key">ключ ресурса</param>
        /// <param name="root">корневой каталог ключа ресурса</param>
        /// <returns></returns>
        public static Icon GetIcon(string key, string root)
        {
            // Unlike FindIcon, this goes straight to ResourceReader and bypasses the merged
            // dictionary from AllIconList, including its derived partial and badge entries.
            Icon ico = BELLERIA.Common.ResourceReader.GetIcon(key, root, "SoldeVo");
            return ico;
        }

        /// <summary>
        /// Загружаем ресурсный обьэкт
        /// </summary>
        /// <param name="key">ключ ресурса</param>
        /// <returns></returns>
        public static object GetObject(string key)
        {
            return GetObject(key, string.Empty);
        }
        /// <summary>
        /// Загружаем ресурсный обьэкт из определенного корневого набора ресурсов
        /// </summary>
        /// <param name="key">ключ ресурса</param>
        /// <param name="root">корневой каталог ключа ресурса</param>
        /// <returns></returns>
        public static object GetObject(string key, string root)
        {
            // First lookup goes through ResourceReader under "SoldeVo". The dictionary search
            // below runs only when that returns null.
            object res = BELLERIA.Common.ResourceReader.GetObject(key, root, "SoldeVo");
            // попытаемся ее найти в словаре
            // точнее мы уже загрузили то что смогли, а дальше пробуем найти и подменить то что загрузили
            if (res == null)
            {
                // The assembly name comes from the root, e.g. root "Foo" reads assembly
                // "Foo.Resources" under prefix "Foo". The one-argument overload passes an empty
                // root, which gives the name ".Resources".
                Dictionary<string, object> subja = BELLERIA.Common.ResourceReader.ResourcesListEx(root + ".Resources", root);
                // The key must match exactly here, case included, unlike the lowercased icon
                // lookups. A missing key leaves the result null.
                if (subja.ContainsKey(key))
                {
                    res = subja[key];
                }
            }

            return res;
        }

        #endregion

    }
}
