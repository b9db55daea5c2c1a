/*
 * Reads resource entries from a neutral source (a .resx file or the resources of a compiled
 * assembly) and one localized set per language code, then writes them as localization rows under a
 * namespace row. TransferResources is the single entry point. It loads the neutral set and then
 * each localized set into full_resourses_set. Keys found only in localized sets are merged into
 * the neutral set. It then walks the neutral set, creating or updating a base row and per-language
 * rows through row_save. Each loaded item and each progress step is reported through
 * OnReadResource and OnInfo, and nothing is raised when no handler is attached.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BELLERIA.BLL.Objects.FDLocalization;
using System.Globalization;
using System.IO;
using BELLERIA.BLL.Objects;
using System.Drawing;
using BELLERIA.Common;
using BELLERIA.BLL;

namespace BELLERIA.GUI.Win.FDLocalization.ResourceReader
{
    /// <summary>
    /// Which constructor is used decides the source: the three-argument one reads a .resx file, and
    /// the four-argument one reads assembly resources.
    /// </summary>
    public class ResourceTransfer
    {
        /// <summary>
        /// Namespace row whose FDLocalizationRowCollection supplies the existing rows and receives
        /// new ones.
        /// </summary>
        public LocalizeNameSpace Base_name_space_row = null;

        public event ExtraCellEvent OnReadResource;
        public event ExtraCellInfoEvent OnInfo;

        public IDocumentManager Manager = null;
        public bool CopyOnAllLanguages { get; set; } = false;

        /// <summary>
        /// Maps a language code to that language's key/value set. It is filled with Add and never
        /// cleared, so calling TransferResources twice on one instance with the same code throws.
        /// </summary>
        Dictionary<string, Dictionary<string, object>> full_resourses_set = new Dictionary<string, Dictionary<string, object>>();

        private string class_name = string.Empty;
        private string assembly_name = string.Empty;
        private string path = string.Empty;

        List<string> Languages = null;

        /// <summary>
        /// Set by the constructors and never changed afterwards. OneDirectoryMode is only consulted
        /// when this is true.
        /// </summary>
        public bool ResourceIsResX = false;
        public bool OneDirectoryMode = false;

        /// <summary>
        /// Here path is the neutral .resx file, and oneDirectoryMode chooses how the localized
        /// files beside it are located.
        /// </summary>
        public ResourceTransfer(BELLERIA.BLL.Objects.FDLocalization.LocalizeNameSpace Base_name_space_row, string path, bool oneDirectoryMode)
        {
            this.Base_name_space_row = Base_name_space_row;
            this.class_name = string.Empty;
            this.assembly_name = string.Empty;
            this.path = path;
            this.ResourceIsResX = true;
            this.OneDirectoryMode = oneDirectoryMode;
        }

        /// <summary>
        /// Resources are read through ResourceReader.ResourcesListEx using path, assembly_name and
        /// class_name, both for the neutral culture and for each language.
        /// </summary>
        public ResourceTransfer(BELLERIA.BLL.Objects.FDLocalization.LocalizeNameSpace Base_name_space_row, string class_name, string assembly_name, string path)
        {


            this.Base_name_space_row = Base_name_space_row;
            this.class_name = class_name;
            this.assembly_name = assembly_name;
            this.path = path;
            this.ResourceIsResX = false;
        }

        /// <summary>
        /// When true, string entries whose key does not end in ".Text" are not saved. Icon and
        /// image entries are unaffected.
        /// </summary>
        public bool IsDotTextResources = false;

        /// <summary>
        /// With replace false, existing base rows keep their values and only missing per-language
        /// rows are written. With replace true, existing rows are overwritten. Each code in
        /// languages_codes must be unique.
        /// </summary>
        public void TransferResources(bool replace, List<string> languages_codes)
        {
            this.Languages = languages_codes;
            Dictionary<string, object> neutral_resources = null;
            if (ResourceIsResX)
            {
                neutral_resources = BELLERIA.Common.ResourceReader.ResourcesListFromResX(path);
            }
            else
            {
                neutral_resources = BELLERIA.Common.ResourceReader.ResourcesListEx(path, assembly_name, class_name);
            }
            // Only string, Icon and Image/Bitmap values are reported. Values of any other type
            // load silently.
            foreach (var item in neutral_resources)
            {
                if (item.Value is string)
                {
                    RiseResourceLog(item.Key, item.Value.ToString(), "string", "", "loaded");
                }
                if (item.Value is Icon)
                {
                    RiseResourceLog(item.Key, "binary", "Icon", "", "loaded");
                }
                if (item.Value is Image || item.Value is Bitmap)
                {
                    RiseResourceLog(item.Key, "binary", "Image|Bitmap", "", "loaded");
                }
            }



            foreach (var language_code in languages_codes)
            {
                Dictionary<string, object> localized_resources = null;
                if (ResourceIsResX)
                {
                    if (OneDirectoryMode)
                    {
                        // Matches any file in the neutral file's folder ending in ".<code><ext>".
                        // For example, "Main.resx" with "de" searches "*.de.resx", which would
                        // also match "Other.de.resx". Anything other than exactly one match gives
                        // an empty set and an info message.
                        var locfiles = Directory.GetFiles(Path.GetDirectoryName(path), "*." + language_code + Path.GetExtension(path));
                        if(locfiles.Length==1)
                        {
                            localized_resources = BELLERIA.Common.ResourceReader.ResourcesListFromResX(locfiles[0]);
                        }
                        else
                        {
                            RiseInfoLog("Error! More then one file for language " + language_code + ", skiping language...");
                            localized_resources = new Dictionary<string, object>();
                        }
                    }
                    else
                    {
                        // Builds the sibling name, for example "Main.resx" with "de" becomes
                        // "Main.de.resx". If that file is missing, the set is empty and no message
                        // is raised.
                        string lpth = Path.Combine(Path.GetDirectoryName(path) ?? string.Empty, Path.GetFileNameWithoutExtension(path) + "." + language_code + Path.GetExtension(path));
                        if (File.Exists(lpth))
                            localized_resources = BELLERIA.Common.ResourceReader.ResourcesListFromResX(lpth);
                        else
                            localized_resources = new Dictionary<string, object>();
                    }

                }
                else
                {
                    localized_resources = BELLERIA.Common.ResourceReader.ResourcesListEx(path, assembly_name, class_name, new CultureInfo(language_code));
                }
                foreach (var item in localized_resources)
                {
                    if (item.Value is string)
                    {
                        RiseResourceLog(item.Key, item.Value.ToString(), "string", language_code, "loaded");
                    }
                    if (item.Value is Icon)
                    {
                        RiseResourceLog(item.Key, "binary", "Icon", language_code, "loaded");
                    }
                    if (item.Value is Image || item.Value is Bitmap)
                    {
                        RiseResourceLog(item.Key, "binary", "Image|Bitmap", language_code, "loaded");
                    }
                }
                // Every code gets an entry, even an empty one, so the lookup in the save loop
                // below always finds it. A duplicate code throws here.
                full_resourses_set.Add(language_code, localized_resources);
            }

            // Keys present only in a localized set are added to the neutral set with the first
            // value found, so they also get a base row. The loop stops at a set keyed "NONE", and
            // sets enumerated after it are not merged.
            RiseInfoLog("Normalize resources...");
            foreach (var item in full_resourses_set)
            {
                if (item.Key == "NONE")
                    break;
                foreach (var trans in item.Value)
                {
                    if (!neutral_resources.ContainsKey(trans.Key))
                    {
                        this.RiseResourceLog(trans.Key, "", "", item.Key, "added to netural resources");
                        neutral_resources.Add(trans.Key, trans.Value);
                    }
                }
            }

            RiseInfoLog("Save to database...");

            // Keys are upper-cased, so matching against incoming keys is case-insensitive. Two
            // stored rows whose keys differ only by case would make Add throw.
            Dictionary<string, BELLERIA.BLL.Objects.FDLocalization.FDLocalizationRow> existed = new Dictionary<string, BELLERIA.BLL.Objects.FDLocalization.FDLocalizationRow>();
            foreach (FDLocalizationRow item in Base_name_space_row.FDLocalizationRowCollection.UnfilteredRows)
            {
                existed.Add(item.RowKey.ToUpper(), item);
            }

            foreach (var item in neutral_resources)
            {
                FDLocalizationRow new_row = null;
                
                // Only strings, icons and images become rows. Every other value type is skipped
                // with a message.
                if (!(item.Value is string || item.Value is Icon || item.Value is Image || item.Value is Bitmap))
                {
                    RiseInfoLog("Skipping (not string or image) " + item.Key);
                    continue;
                }
                if (item.Key.StartsWith(">>"))
                {
                    RiseInfoLog("Skipping (>>) " + item.Key);
                    continue;
                }
                if (IsDotTextResources)
                {
                    if (item.Value is string)
                    {
                        if (!item.Key.EndsWith(".Text"))
                        {
                            RiseInfoLog("Skipping " + item.Key);
                            continue;
                        }
                    }
                }
                bool do_add_or_replace = true;

                // An existing key with replace off leaves the base row untouched. new_row becomes
                // the row that GetLocalized returns for an empty language, and that row is saved.
                // The per-language loop below calls GetLocalized on this row.
                if (existed.ContainsKey(item.Key.ToUpper()) && !replace)
                {
                    do_add_or_replace = false;                    
                    new_row = existed[item.Key.ToUpper()];
                    new_row = (FDLocalizationRow)new_row.GetLocalized(string.Empty, true, true);
                    new_row.Save();
                    RiseInfoLog("Skiped " + item.Key);
                }

                if (do_add_or_replace)
                {
                    // With replace on, an existing row is reused; otherwise a new row is created.
                    // The base row is saved with its key before GetLocalized is called on it. The
                    // returned row then gets the key and the neutral value through row_save.
                    if (existed.ContainsKey(item.Key.ToUpper())) {
                        new_row = existed[item.Key.ToUpper()];
                    }
                    else
                    {
                        new_row = Base_name_space_row.FDLocalizationRowCollection.NewRow();
                    }
                    new_row.RowKey = item.Key;
                    new_row.Save();
                    new_row = ((FDLocalizationRow)new_row.GetLocalized(string.Empty, true, true));
                    new_row.RowKey = item.Key;
                    row_save(new_row, item);
                    RiseInfoLog("Added/Changed " + item.Key);
                }

                // Each language is handled against the row chosen above, whether that is an
                // existing row kept as is or one just written.
                if (languages_codes.Count > 0)
                {
                    foreach (var language in languages_codes)
                    {
                        var localized_set = full_resourses_set[language];

                        if (localized_set.ContainsKey(item.Key))
                        {
                            KeyValuePair<string, object> item_localized = new KeyValuePair<string, object>(item.Key, localized_set[item.Key]);

                            bool do_add_or_replace_localized = true;
                            FDLocalizationRow localized_row = null;
                            // With replace off and an existing key, a translation row is kept if
                            // GetLocalized(language, false) finds one. A null result means none
                            // exists, so it is written. Keys that are not yet stored are always
                            // written.
                            if (existed.ContainsKey(item_localized.Key.ToUpper()) && !replace)
                            {
                                localized_row = (FDLocalizationRow)new_row.GetLocalized(language, false);
                                if (localized_row != null)
                                {
                                    do_add_or_replace_localized = false;
                                    RiseInfoLog("["+ language + "] Skiped " + item.Key);
                                }
                                 else
                                {
                                    RiseInfoLog("[" + language + "] Not Skiped " + item.Key);


                                }
                            }
                            if (do_add_or_replace_localized)
                            {
                                localized_row = (FDLocalizationRow)new_row.GetLocalized(language, true, true);
                                this.row_save(localized_row, item_localized);                                
                                RiseInfoLog("[" + language + "] Added "+ item.Key);
                            }
                        }
                        else
                        {
                            // When a language has no translation for the key, CopyOnAllLanguages
                            // writes the neutral value as that language's row. Without it, the
                            // language gets no row for this key.
                            if (this.CopyOnAllLanguages)
                            {
                                // no item in local set, copy original                                
                                var localized_row = (FDLocalizationRow)new_row.GetLocalized(language, true, true);
                                this.row_save(localized_row, item);

                                RiseInfoLog("[" + language + "] COPIED "  +   item.Key);
                               
                            }
                            // no translation
                        }

                    }

                }
            }
            existed.Clear();
            existed = null;


        }

        /// <summary>
        /// Sets ResourceType and the matching field from the value's runtime type: strings go to
        /// RowValue, and icons and images are stored as bytes in TheImage. Any other value falls
        /// back to its ToString text. The row is saved at the end.
        /// </summary>
        private void row_save(FDLocalizationRow row, KeyValuePair<string, object> kvp)
        {
            if (kvp.Value is string)
            {
                row.ResourceType = BELLERIA.BLL.Objects.FDLocalization.enumReourceType.Text;
                row.RowValue = kvp.Value.ToString();
            }
            else
            if (kvp.Value is Icon)
            {
                row.ResourceType = BELLERIA.BLL.Objects.FDLocalization.enumReourceType.Image_Icon;
                row.TheImage = IconToBytes(kvp.Value as Icon);
            }
            else
            if (kvp.Value is System.Drawing.Image)
            {
                row.ResourceType = BELLERIA.BLL.Objects.FDLocalization.enumReourceType.Image_BMP_PNG_JPG;

                row.TheImage = ImageToBytes(kvp.Value as System.Drawing.Image);
            }
            else
            if (kvp.Value is Bitmap)
            {
                row.ResourceType = BELLERIA.BLL.Objects.FDLocalization.enumReourceType.Image_BMP_PNG_JPG;

                row.TheImage = ImageToBytes(kvp.Value as System.Drawing.Bitmap);
            }
            else
            {
                row.ResourceType = BELLERIA.BLL.Objects.FDLocalization.enumReourceType.Text;
                row.RowValue = kvp.Value.ToString();
            }
            row.Save();
        }


        /// <summary>
        /// Uses System.Drawing's ImageConverter to turn the image into the byte array stored in
        /// TheImage.
        /// </summary>
        public byte[] ImageToBytes(System.Drawing.Image x)
        {
            ImageConverter converter = new ImageConverter();
            byte[] xByte =  (byte[])converter.ConvertTo(x, typeof(byte[]));
            return xByte;

        }

        /// <summary>
        /// Icon.Save writes the icon data into the memory stream, and ToArray returns the bytes
        /// written.
        /// </summary>
        public byte[] IconToBytes(System.Drawing.Icon icon)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                icon.Save(ms);
                return ms.ToArray();
            }
        }

        /// <summary>
        /// resourceValue carries the text for strings or "binary" for images. resourceLanguage is
        /// empty for neutral entries.
        /// </summary>
        private void RiseResourceLog(string resourceName,string resourceValue, string resourceType, string resourceLanguage, string comment)
        {
            if (OnReadResource != null)
            {
                OnReadResource(this, new ResourceArgs(resourceName, resourceValue, resourceType, resourceLanguage, comment));
            }
        }

        /// <summary>
        /// Carries the free-text progress, skip and error messages produced during
        /// TransferResources.
        /// </summary>
        private void RiseInfoLog(string comment)
        {
            if (OnInfo != null)
            {
                OnInfo(this, new ResourceLogArgs(comment));
            }
        }

    }
    /// <summary>
    /// Handler type for OnReadResource, raised once per reported resource item.
    /// </summary>
    public delegate void ExtraCellEvent(object sender, ResourceArgs e);

    /// <summary>
    /// Payload for OnReadResource; each field holds the matching constructor argument unchanged.
    /// </summary>
    public class ResourceArgs : EventArgs
    {
        public string ResourceName;
        public string ResourceValue;
        public string ResourceType;
        public string ResourceLanguage;
        public string Comment;

        public ResourceArgs(string resourceName, string resourceValue, string resourceType, string resourceLanguage, string comment)
        {
            ResourceName = resourceName;
            ResourceValue = resourceValue;
            ResourceType = resourceType;
            ResourceLanguage = resourceLanguage; 
            Comment = comment;

        }
    }

    /// <summary>
    /// Handler type for OnInfo, which carries only a message text.
    /// </summary>
    public delegate void ExtraCellInfoEvent(object sender, ResourceLogArgs e);
    public class ResourceLogArgs : EventArgs
    { 
        public string Comment;
        public ResourceLogArgs(string comment)
        {
            Comment = comment;
        }
    }
}
