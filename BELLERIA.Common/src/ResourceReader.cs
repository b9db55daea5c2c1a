#region Imports

using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Resources;

#endregion

namespace BELLERIA.Common
{
    /// <summary>
    /// Reads strings, icons and other objects from resource-only assemblies found by name
    /// ("IXRIFEN.Resources", "BELLERIA.Resources", "&lt;application&gt;.Resources"), loaded with
    /// SystemUtils.GetAssembly: from the working directory, then the folder of this assembly.
    /// Inside such an assembly a root such as "FD.GUI.Defaults" selects the resources whose
    /// manifest name ends with "&lt;root&gt;.Resource" (e.g. "FD.Resources.FD.GUI.Defaults.Resource").
    /// A missing assembly or root gives an empty list or null, never an exception.
    /// </summary>
    public static class ResourceReader
    {
        /// <summary>
        /// Assembly holding the platform's default texts and icons (part FD.Resources).
        /// </summary>
        private const string DefaultResourcesAssembly = "BELLERIA.Resources";

        /// <summary>
        /// Roots of the default assembly searched after the application's own resources.
        /// </summary>
        private static readonly string[] DefaultRoots = { "FD.GUI.AWP", "FD.GUI.Defaults" };

        private static readonly object lock_ = new object();
        private static readonly Dictionary<string, Assembly> assemblies_ = new Dictionary<string, Assembly>(StringComparer.OrdinalIgnoreCase);
        private static readonly Dictionary<string, List<System.Resources.ResourceManager>> managers_ = new Dictionary<string, List<System.Resources.ResourceManager>>(StringComparer.OrdinalIgnoreCase);

        #region Lists

        /// <summary>
        /// All entries (key -> value) of the resources under root in the named assembly, for the
        /// current UI culture. Keys compare without case.
        /// </summary>
        public static Dictionary<string, object> ResourcesListEx(string assemblyName, string root)
        {
            Dictionary<string, object> list = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            foreach (System.Resources.ResourceManager rm in Managers(assemblyName, root))
            {
                AddResourceSet(list, rm.GetResourceSet(CultureInfo.CurrentUICulture, true, true));
            }
            return list;
        }

        /// <summary>
        /// All neutral entries of the resource class className (its manifest base name) in the
        /// assembly assemblyName under the folder path.
        /// </summary>
        public static Dictionary<string, object> ResourcesListEx(string path, string assemblyName, string className)
        {
            return ResourcesListEx(path, assemblyName, className, null);
        }

        /// <summary>
        /// With a culture, only the entries translated for that culture (its satellite resources),
        /// without falling back to the neutral ones; an empty list when there are none.
        /// </summary>
        public static Dictionary<string, object> ResourcesListEx(string path, string assemblyName, string className, CultureInfo culture)
        {
            Dictionary<string, object> list = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            Assembly assembly = SystemUtils.GetAssembly(path, assemblyName, string.Empty) as Assembly;
            if (assembly == null)
                return list;

            System.Resources.ResourceManager rm = new System.Resources.ResourceManager(className, assembly);
            if (culture == null)
                AddResourceSet(list, rm.GetResourceSet(CultureInfo.InvariantCulture, true, true));
            else
                AddResourceSet(list, rm.GetResourceSet(culture, true, false));
            return list;
        }

        /// <summary>
        /// All entries of a .resx file; file references inside it are resolved from its folder.
        /// </summary>
        public static Dictionary<string, object> ResourcesListFromResX(string path)
        {
            Dictionary<string, object> list = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            using (ResXResourceReader reader = new ResXResourceReader(path))
            {
                reader.BasePath = Path.GetDirectoryName(Path.GetFullPath(path));
                foreach (DictionaryEntry entry in reader)
                {
                    list[entry.Key.ToString()] = entry.Value;
                }
            }
            return list;
        }

        #endregion

        #region Single entries

        /// <summary>
        /// The object stored under key, searched in "&lt;application&gt;.Resources" under root (or
        /// under the application's name when root is empty), then in the default resources under
        /// root and under FD.GUI.AWP and FD.GUI.Defaults. Null when no one has it.
        /// </summary>
        public static object GetObject(string key, string root, string application)
        {
            if (string.IsNullOrEmpty(key))
                return null;

            foreach (KeyValuePair<string, string> place in SearchPlaces(root, application))
            {
                foreach (System.Resources.ResourceManager rm in Managers(place.Key, place.Value))
                {
                    object o = rm.GetObject(key, CultureInfo.CurrentUICulture);
                    if (o != null)
                        return o;
                }
            }
            return null;
        }

        /// <summary>
        /// The string stored under key (see GetObject for the search order); null when none.
        /// </summary>
        public static string GetString(string key, string root, string application)
        {
            return GetObject(key, root, application) as string;
        }

        /// <summary>
        /// The icon stored under key or, as icons are usually named, under key + ".ico".
        /// </summary>
        public static Icon GetIcon(string key, string root, string application)
        {
            Icon icon = GetObject(key, root, application) as Icon;
            if (icon == null && !string.IsNullOrEmpty(key) && !key.EndsWith(".ico", StringComparison.OrdinalIgnoreCase))
                icon = GetObject(key + ".ico", root, application) as Icon;
            return icon;
        }

        /// <summary>
        /// The icon of a document type: the icon named after the type (e.g. "FDUsers.ico").
        /// </summary>
        public static Icon DocumentIcon(string documentType, string application)
        {
            return GetIcon(documentType, string.Empty, application);
        }

        #endregion

        #region Helpers

        private static IEnumerable<KeyValuePair<string, string>> SearchPlaces(string root, string application)
        {
            if (!string.IsNullOrWhiteSpace(application))
                yield return new KeyValuePair<string, string>(application + ".Resources", string.IsNullOrWhiteSpace(root) ? application : root);
            if (!string.IsNullOrWhiteSpace(root))
                yield return new KeyValuePair<string, string>(DefaultResourcesAssembly, root);
            foreach (string defaultRoot in DefaultRoots)
                yield return new KeyValuePair<string, string>(DefaultResourcesAssembly, defaultRoot);
        }

        private static void AddResourceSet(Dictionary<string, object> list, ResourceSet set)
        {
            if (set == null)
                return;
            foreach (DictionaryEntry entry in set)
            {
                list[entry.Key.ToString()] = entry.Value;
            }
        }

        /// <summary>
        /// Resource managers of the resources under root in the named assembly, made once and kept.
        /// </summary>
        private static List<System.Resources.ResourceManager> Managers(string assemblyName, string root)
        {
            List<System.Resources.ResourceManager> managers = new List<System.Resources.ResourceManager>();
            if (string.IsNullOrWhiteSpace(assemblyName) || string.IsNullOrWhiteSpace(root))
                return managers;

            lock (lock_)
            {
                string cacheKey = assemblyName + "|" + root;
                if (managers_.TryGetValue(cacheKey, out managers))
                    return managers;

                managers = new List<System.Resources.ResourceManager>();
                Assembly assembly = LoadAssembly(assemblyName);
                if (assembly != null)
                {
                    foreach (string name in assembly.GetManifestResourceNames())
                    {
                        if (!name.EndsWith(".resources", StringComparison.OrdinalIgnoreCase))
                            continue;
                        string baseName = name.Substring(0, name.Length - ".resources".Length);
                        if (IsUnderRoot(baseName, root, ".Resource") || IsUnderRoot(baseName, root, ".Resources"))
                        {
                            System.Resources.ResourceManager rm = new System.Resources.ResourceManager(baseName, assembly);
                            rm.IgnoreCase = true;
                            managers.Add(rm);
                        }
                    }
                }
                managers_[cacheKey] = managers;
                return managers;
            }
        }

        private static bool IsUnderRoot(string baseName, string root, string suffix)
        {
            string tail = root + suffix;
            return baseName.Equals(tail, StringComparison.OrdinalIgnoreCase)
                || baseName.EndsWith("." + tail, StringComparison.OrdinalIgnoreCase);
        }

        private static Assembly LoadAssembly(string assemblyName)
        {
            Assembly assembly;
            if (!assemblies_.TryGetValue(assemblyName, out assembly))
            {
                assembly = SystemUtils.GetAssembly(assemblyName, string.Empty) as Assembly;
                assemblies_[assemblyName] = assembly;
            }
            return assembly;
        }

        #endregion
    }
}
