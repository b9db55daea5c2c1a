/*
 * Applies localized resource values to WinForms objects and provides text helpers for building
 * names. FDComponentResourceManager merges a ResourceManager's entries along a culture's parent
 * chain into one sorted table per culture and caches it. It then copies every
 * "objectName.Property" entry onto the matching writable property, walking a control tree.
 * LocalizeHelper instead walks a form's or user control's fields by reflection and reads
 * "<field>.Text" or "<field>_Text" entries and tooltips. FileNameNormalize strips punctuation and
 * whitespace, and Translit maps Cyrillic letters to Latin, optionally calling FileNameNormalize
 * afterwards.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using System.Globalization;


namespace BELLERIA.Common
{
    /// <summary>
    /// Keeps one merged resource table per culture in _resourceSets. Each table is built lazily on
    /// the first ApplyResources call for that culture. It is rebuilt when the wrapped manager's
    /// IgnoreCase no longer matches the comparer the table was built with.
    /// </summary>
    public class FDComponentResourceManager
    {
        private System.Resources.ResourceManager resourceManager_;
        /// <summary>
        /// Maps CultureInfo to a SortedList&lt;string, object&gt; of merged entries. It stays null
        /// until the first ApplyResources call creates it.
        /// </summary>
        private Hashtable _resourceSets;
        /// <summary>
        /// Captured once at construction from the application's current culture. FillResources
        /// stops climbing the parent chain at this culture or at the invariant culture.
        /// </summary>
        private CultureInfo _neutralResourcesCulture = System.Windows.Forms.Application.CurrentCulture;

        public FDComponentResourceManager(System.Resources.ResourceManager resourceManager)
        {
            resourceManager_ = resourceManager;
        }
        public System.Resources.ResourceManager ResourceManager
        {
            get
            {
                return resourceManager_;
            }
        }

        private CultureInfo NeutralResourcesCulture
        {
            get
            {
                return _neutralResourcesCulture;
            }
        }
        /// <summary>
        /// Passes a null culture, which the three-argument overload replaces with
        /// CultureInfo.CurrentUICulture.
        /// </summary>
        public void ApplyResources(object value, string objectName)
        {
            ApplyResources(value, objectName, null);
        }

        /// <summary>
        /// Applies entries for the control's own Name, then for each child by its name, then
        /// recurses into that child, so nested controls at any depth are reached. A control with an
        /// empty Name matches only keys that begin with a dot.
        /// </summary>
        public virtual void ApplyResources(Control value, CultureInfo culture)
        {
            ApplyResources(value, value.Name, culture);
            foreach (Control c in value.Controls)
            {
                ApplyResources(c, c.Name, culture);
                ApplyResources(c, culture);
            }
        }

        public virtual void ApplyResources(object value, string objectName, CultureInfo culture)
        {
            // A null object or a null name does nothing.
            if (value == null)
                return;
            if (objectName == null)
                return;
            if (culture == null)
                culture = CultureInfo.CurrentUICulture;
            SortedList<string, object> list;
            // First call of all: creates the cache and fills it for this culture.
            if (_resourceSets == null)
            {
                _resourceSets = new Hashtable();
                ResourceSet set2;
                list = this.FillResources(culture, out set2);
                _resourceSets[culture] = list;
            }
            else
            {
                list = (SortedList<string, object>)_resourceSets[culture];
                // Rebuilds when the culture was never cached or when IgnoreCase changed after
                // caching. The change is detected by checking whether the stored list's comparer
                // is OrdinalIgnoreCase.
                if ((list == null) || (list.Comparer.Equals(StringComparer.OrdinalIgnoreCase) != ResourceManager.IgnoreCase))
                {
                    ResourceSet localSet2;
                    list = this.FillResources(culture, out localSet2);
                    _resourceSets[culture] = list;
                }
            }

            // Searches public instance properties, case-insensitively only when the resource
            // manager ignores case, so that "text" and "Text" then name the same property.
            BindingFlags flags = BindingFlags.Public | BindingFlags.Instance | BindingFlags.GetProperty;
            if (ResourceManager.IgnoreCase)
            {
                flags |= BindingFlags.IgnoreCase;
            }
            // Components sited in design mode are set through TypeDescriptor property descriptors.
            // Everything else uses plain reflection below.
            bool isComponent = false;
            if (value is IComponent)
            {
                ISite site = ((IComponent)value).Site;
                if ((site != null) && site.DesignMode)
                {
                    isComponent = true;
                }
            }



            foreach (KeyValuePair<string, object> pair in list)
            {
                string key = pair.Key;
                if (key != null)
                {
                    int index;
                    // The key must begin with objectName under the same case rule as the resource
                    // manager.
                    if (ResourceManager.IgnoreCase)
                    {
                        if (string.Compare(key, 0, objectName, 0, objectName.Length, StringComparison.OrdinalIgnoreCase) != 0)
                        {
                            continue;
                        }
                    }
                    else if (string.CompareOrdinal(key, 0, objectName, 0, objectName.Length) != 0)
                    {
                        continue;
                    }
                    // The prefix must be followed by a dot. For objectName "button1", the key
                    // "button1.Text" yields property "Text", while "button10.Text" is skipped
                    // because key[7] is '0'. Everything after that dot becomes the property name,
                    // so "button1.Font.Size" looks up a property literally named "Font.Size".
                    if ((key.Length > (index = objectName.Length)) && (key[index] == '.'))
                    {
                        string str3 = key.Substring(index + 1);
                        if (isComponent)
                        {
                            PropertyDescriptor descriptor = TypeDescriptor.GetProperties(value).Find(str3, ResourceManager.IgnoreCase);
                            // Assigns only to a writable property whose type accepts the value; a
                            // null value passes the type test.
                            if (((descriptor != null) && !descriptor.IsReadOnly) && ((pair.Value == null) || descriptor.PropertyType.IsInstanceOfType(pair.Value)))
                            {
                                descriptor.SetValue(value, pair.Value);
                            }
                        }
                        else
                        {
                            PropertyInfo info2;
                            try
                            {
                                info2 = value.GetType().GetProperty(str3, flags);
                            }
                            catch (AmbiguousMatchException)
                            {
                                // GetProperty throws when the name is declared at more than one
                                // level, for example a property hidden with new. The search then
                                // climbs from the most derived type with DeclaredOnly, takes the
                                // first declaration found, and stops before object.
                                Type type = value.GetType();
                                do
                                {
                                    info2 = type.GetProperty(str3, flags | BindingFlags.DeclaredOnly);
                                    type = type.BaseType;
                                }
                                while ((info2 == null) && (type != (Type)null) && (type != typeof(object)));
                            }
                            // Same writability and type rule as the design-mode branch.
                            if (((info2 != null) && info2.CanWrite) && ((pair.Value == null) || info2.PropertyType.IsInstanceOfType(pair.Value)))
                            {
                                info2.SetValue(value, pair.Value, null);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds the table recursively. The base case (invariant or neutral culture) starts an
        /// empty list with the manager's comparer, and each more specific culture overlays its own
        /// entries, so specific values win. For ru-RU with en-US as the neutral culture, entries
        /// come from invariant, then ru, then ru-RU.
        /// </summary>
        private SortedList<string, object> FillResources(CultureInfo culture, out ResourceSet resourceSet)
        {
            ResourceSet set = null;
            SortedList<string, object> list = (culture.Equals(CultureInfo.InvariantCulture) || culture.Equals(NeutralResourcesCulture)) ? (this.ResourceManager.IgnoreCase ? new SortedList<string, object>(StringComparer.OrdinalIgnoreCase) : new SortedList<string, object>(StringComparer.Ordinal)) : this.FillResources(culture.Parent, out set);
            // Because tryParents is true, a culture without resources of its own can get a
            // parent's set back. When that is the same object the parent level already copied, it
            // is not copied again.
            resourceSet = ResourceManager.GetResourceSet(culture, true, true);
            if ((resourceSet != null) && (resourceSet != set))
            {
                foreach (DictionaryEntry entry in resourceSet)
                {
                    // Indexer assignment overwrites the same key inherited from a parent culture
                    // instead of throwing on a duplicate.
                    list[(string)entry.Key] = entry.Value;
                }
            }
            return list;
        }
    }
    /// <summary>
    /// Translates forms and user controls by reflection. Every public entry point passes a
    /// ResourceManager and a target culture on to TranslateForm or TranslateMenu.
    /// </summary>
    public static class LocalizeHelper
    {
        public static void LocalizeControls(Control control_, bool recursive)
        {
        }


        /// <summary>
        /// Builds a ResourceManager from the form's runtime type, so entries come from the
        /// resources named after that type. A null form or null culture does nothing.
        /// </summary>
        public static void TranslateFormTo(Form form, CultureInfo cultureInfo)
        {
            if (form != null && cultureInfo != null)
            {
                Type type = form.GetType();
                var res = new System.Resources.ResourceManager(type);
                if (res != null)
                {
                    TranslateForm(form, res, cultureInfo);
                }
            }

        }
        /// <summary>
        /// Same as the Form overload, for a user control.
        /// </summary>
        public static void TranslateFormTo(UserControl control, CultureInfo cultureInfo)
        {
            if (control != null && cultureInfo != null)
            {
                Type type = control.GetType();
                var res = new System.Resources.ResourceManager(type);
                if (res != null)
                {
                    TranslateForm(control, res, cultureInfo);
                }
            }

        }
        /// <summary>
        /// Uses the caller's resource manager; any null argument does nothing.
        /// </summary>
        public static void TranslateFormTo(UserControl control, System.Resources.ResourceManager resourceManager, CultureInfo cultureInfo)
        {
            if (control != null && resourceManager != null && cultureInfo != null)
            {
                TranslateForm(control, resourceManager, cultureInfo);
            }

        }
        public static void TranslateFormTo(Form form, System.Resources.ResourceManager resourceManager, CultureInfo cultureInfo)
        {
            if (form != null && resourceManager != null && cultureInfo != null)
            {
                TranslateForm(form, resourceManager, cultureInfo);
            }

        }
        /// <summary>
        /// Looks up "&lt;Name&gt;.ToolTip" first and tries "&lt;Name&gt;_ToolTip" only if that
        /// yields null. Any exception from a lookup is swallowed and leaves message null, so a
        /// missing entry leaves the current tooltip unchanged.
        /// </summary>
        public static void SetToolTip(ToolTip toolTip, object ctrl, System.Resources.ResourceManager res, CultureInfo cultureInfo)
        {
            object message = null;
            try
            {
                message = res.GetObject((ctrl as Control).Name + ".ToolTip", cultureInfo);
            }
            catch
            {
            }

            if (message == null)
            {
                try
                {
                    message = res.GetObject((ctrl as Control).Name + "_ToolTip", cultureInfo);
                }
                catch
                {
                }
            }
            if (message != null)
            {
                // The found resource is cast to string before it is handed to the tooltip.
                toolTip.SetToolTip(ctrl as Control, (string)message);
            }


        }
        /// <summary>
        /// Returns the value of the first instance field, public or non-public, that holds a
        /// ToolTip, or null when none does. Field order is whatever reflection returns.
        /// </summary>
        public static ToolTip GetToolTipControl(object control)
        {
            FieldInfo[] fi = control.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public);
            for (int x = 0; x < fi.Length; x++)
            {


                object tooltip_ = fi[x].GetValue(control);
                if (tooltip_ is ToolTip)
                    return (ToolTip)tooltip_;
            }
            return null;
        }
        /// <summary>
        /// Translates each item in the collection by its Name, then recurses into its drop-down items.
        /// All four arguments must be non-null; otherwise nothing happens. A blank translated text
        /// keeps the existing Text.
        /// </summary>
        public static void TranslateMenu(Form form_, ToolStripItemCollection menuCollection_, System.Resources.ResourceManager resourceManager_, CultureInfo cultureInfo)
        {
            if (form_ != null && menuCollection_ != null && resourceManager_ != null && cultureInfo != null)
            {
                // The tooltip is found on the form, and each recursive call searches for it again.
                var toolTip = GetToolTipControl(form_);

                foreach (ToolStripItem menuItems_ in menuCollection_)
                {

                    string name_ = string.Empty;
                    try
                    {
                        // A missing key makes GetObject return null, which the whitespace check
                        // treats like a blank entry.
                        name_ = (string)resourceManager_.GetObject(menuItems_.Name + ".Text", cultureInfo);
                    }
                    catch
                    {
                    }
                    if (!string.IsNullOrWhiteSpace(name_))
                    {
                        menuItems_.Text = name_;
                    }

                    if (toolTip != null)
                    {
                        SetToolTip(toolTip, menuItems_, resourceManager_, cultureInfo);
                    }
                    // Drop-down items recurse with the same form, manager and culture, so nested
                    // menus of any depth are translated.
                    if (menuItems_ is ToolStripDropDownItem)
                    {
                        TranslateMenu(form_, ((ToolStripDropDownItem)menuItems_).DropDownItems, resourceManager_, cultureInfo);
                    }
                }
            }
        }

        /// <summary>
        /// Visits only non-public instance fields declared directly on the runtime type, so fields
        /// of base forms are skipped. For each field whose type has the property,
        /// "&lt;field&gt;.Text" is tried first, then "&lt;field&gt;_Text".
        /// </summary>
        private static void TranslateForm(object form, System.Resources.ResourceManager resourceManager_, CultureInfo cultureInfo)
        {
            var toolTip = GetToolTipControl(form);


            var formType = form.GetType();

            FieldInfo[] fields_ = formType.GetFields(BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly);
            // Only Text is translated; the outer loop lets further property names be listed here.
            string[] propertyNames_ = { "Text" };

            foreach (string propertyName_ in propertyNames_)
            {
                    foreach (FieldInfo fieldInfo_ in fields_)
                    {
                        PropertyInfo property = fieldInfo_.FieldType.GetProperty(propertyName_);
                        if (property == null)
                            continue;
                        string name_ = string.Empty;
                        try
                        {
                            name_ = (string)resourceManager_.GetObject(fieldInfo_.Name + "." + property.Name, cultureInfo);
                        }
                        catch
                        {
                        }
                        // This fallback lookup's exceptions are swallowed the same way as the
                        // dotted lookup's.
                        if (string.IsNullOrWhiteSpace(name_))
                        {
                            try
                            {
                                name_ = (string)resourceManager_.GetObject(fieldInfo_.Name + "_" + property.Name, cultureInfo);
                            }
                            catch
                            {
                            }
                        }

                        object oft_ = fieldInfo_.GetValue(form);
                        // Menu strips are translated item by item, and name_ is not applied to the
                        // strip itself. Only the strip's top-level Items are visited.
                        if (oft_ is MenuStrip)
                        {
                            var items_ = ((MenuStrip)fieldInfo_.GetValue(form)).Items;
                            // Items are matched to fields by reference because a menu item's Name
                            // may not match its field name. The resource key is the field name.
                            // The foreach visits every item as a ToolStripItem.
                            foreach (ToolStripItem menuItem in items_)
                            {
                                foreach (var field in fields_)
                                {
                                    // Only fields declared exactly as ToolStripMenuItem take part;
                                    // other item types keep their text.
                                    if (field.FieldType == typeof(ToolStripMenuItem))
                                    {
                                        var item1 = field.GetValue(form);

                                        if (item1 == menuItem)
                                        {
                                            string str2make = (string)resourceManager_.GetObject(field.Name + ".Text", cultureInfo);
                                            if (!string.IsNullOrWhiteSpace(str2make))
                                            {
                                                menuItem.Text = str2make;
                                            }
                                            break;
                                        }


                                    }
                                }



                            }



                        }
                        else if (oft_ is ContextMenuStrip)
                        {
                            // Same reference matching as for MenuStrip, applied to a context
                            // menu's top-level items.
                            var items_ = ((ContextMenuStrip)fieldInfo_.GetValue(form)).Items;
                            foreach (ToolStripItem menuItem in items_)
                            {
                                foreach (var field in fields_)
                                {
                                    if (field.FieldType == typeof(ToolStripMenuItem))
                                    {
                                        var item1 = field.GetValue(form);

                                        if (item1 == menuItem)
                                        {
                                            string str2make = (string)resourceManager_.GetObject(field.Name + ".Text", cultureInfo);
                                            if (!string.IsNullOrWhiteSpace(str2make))
                                            {
                                                menuItem.Text = str2make;
                                            }
                                            break;
                                        }


                                    }
                                }



                            }



                        }

                        else
                        {
                            if (oft_ != null)
                            {
                                // Only a non-null lookup result is applied. A failing setter is
                                // swallowed so that one field does not stop the rest, and the
                                // field's tooltip is set only after a successful assignment.
                                if (name_ != null)
                                {
                                    try
                                    {
                                        property.SetValue(oft_, name_, null);
                                        if (toolTip != null)
                                        {
                                            SetToolTip(toolTip, fieldInfo_.GetValue(form), resourceManager_, cultureInfo);
                                        }
                                    }
                                    catch
                                    {
                                    }
                                }
                            }
                            // form
                            PropertyInfo prop_ = formType.GetProperty(propertyName_);
                            if (prop_ == null)
                                continue;
                            // The form's own text uses the designer key prefix "this.", as in
                            // "this.Text". A missing entry moves on to the next field.
                            object formName_ = resourceManager_.GetObject("this." + prop_.Name, cultureInfo);
                            if (formName_ == null) continue;
                            prop_.SetValue(form, formName_, null);
                        }

                    }

            }
        }


        /// <summary>
        /// Removes each listed separator, bracket, sign and whitespace character and keeps
        /// everything else, so "Report: 1/2 (v.3)" becomes "Report12v3". source must be non-null.
        /// </summary>
        public static string FileNameNormalize(string source)
        {
            var res_ = source;
            res_ = res_.Replace(" ", "");
            res_ = res_.Replace(".", "");
            res_ = res_.Replace(",", "");
            res_ = res_.Replace(";", "");
            res_ = res_.Replace(":", "");
            res_ = res_.Replace("!", "");
            res_ = res_.Replace("\\", "");
            res_ = res_.Replace("/", "");
            res_ = res_.Replace("|", "");
            res_ = res_.Replace("\t", "");
            res_ = res_.Replace("\r", "");
            res_ = res_.Replace("\n", "");
            res_ = res_.Replace("{", "");
            res_ = res_.Replace("}", "");
            res_ = res_.Replace("+", "");
            res_ = res_.Replace("-", "");
            res_ = res_.Replace("=", "");
            res_ = res_.Replace("(", "");
            res_ = res_.Replace(")", "");
            return res_;
        }

        /// <summary>
		/// функция для транслитерации текста из русского цифрового кода в английский,
		/// перевод регистра букв не делается.
		/// </summary>
		/// <param name="Rus">Текст русский</param>
		/// <param name="trim">Убрать знаки препинания и переносов</param>
		/// <returns></returns>
		public static string Translit(string Rus, bool trim)
        {
            // Lower-case letters are replaced before upper-case ones, and every output is Latin,
            // so no replacement feeds a later one. Upper-case letters with multi-letter output
            // become all capitals, so "Щука" turns into "SCHuka". Characters outside the table
            // pass through unchanged.
            string result = Rus;
            result = result.Replace("а", "a");
            result = result.Replace("б", "b");
            result = result.Replace("в", "v");
            result = result.Replace("г", "g");
            result = result.Replace("д", "d");
            result = result.Replace("е", "e");
            result = result.Replace("ё", "yo");
            result = result.Replace("ж", "zh");
            result = result.Replace("з", "z");
            result = result.Replace("и", "i");
            result = result.Replace("й", "j");
            result = result.Replace("к", "k");
            result = result.Replace("л", "l");
            result = result.Replace("м", "m");
            result = result.Replace("н", "n");
            result = result.Replace("о", "o");
            result = result.Replace("п", "p");
            result = result.Replace("р", "r");
            result = result.Replace("с", "s");
            result = result.Replace("т", "t");
            result = result.Replace("у", "u");
            result = result.Replace("ф", "f");
            result = result.Replace("х", "h");
            result = result.Replace("ц", "c");
            result = result.Replace("ч", "ch");
            result = result.Replace("ш", "sh");
            result = result.Replace("щ", "sch");
            result = result.Replace("ъ", "j");
            result = result.Replace("ы", "i");
            result = result.Replace("ь", "j");
            result = result.Replace("э", "e");
            result = result.Replace("ю", "yu");
            result = result.Replace("я", "ya");


            result = result.Replace("А", "A");
            result = result.Replace("Б", "B");
            result = result.Replace("В", "V");
            result = result.Replace("Г", "G");
            result = result.Replace("Д", "D");
            result = result.Replace("Е", "E");
            result = result.Replace("Ё", "Yo");
            result = result.Replace("Ж", "Zh");
            result = result.Replace("З", "Z");
            result = result.Replace("И", "I");
            result = result.Replace("Й", "J");
            result = result.Replace("К", "K");
            result = result.Replace("Л", "L");
            result = result.Replace("М", "M");
            result = result.Replace("Н", "N");
            result = result.Replace("О", "O");
            result = result.Replace("П", "P");
            result = result.Replace("Р", "R");
            result = result.Replace("С", "S");
            result = result.Replace("Т", "T");
            result = result.Replace("У", "U");
            result = result.Replace("Ф", "F");
            result = result.Replace("Х", "H");
            result = result.Replace("Ц", "C");
            result = result.Replace("Ч", "CH");
            result = result.Replace("Ш", "SH");
            result = result.Replace("Щ", "SCH");
            result = result.Replace("Ъ", "J");
            result = result.Replace("Ы", "I");
            result = result.Replace("Ь", "J");
            result = result.Replace("Э", "E");
            result = result.Replace("Ю", "YU");
            result = result.Replace("Я", "YA");
            // With trim, the result also goes through FileNameNormalize, so "Отчёт 1" becomes
            // "Otchyot1".
            if (trim)
            {
                result = FileNameNormalize(result);
            }
            return result;
        }

    }
}
