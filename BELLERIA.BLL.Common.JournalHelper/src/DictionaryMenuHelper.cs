/*
 * Builds the name, caption and comment strings for a dictionary object made from a document type's
 * menu node. Each method starts from hard-coded defaults, replaces any default whose resource
 * string is non-blank, and fills the chosen template from the first row of the document type's
 * OBJECTTYPE collection. The caption and comment methods switch the culture to the requested
 * language around the resource lookups and localization. They restore the saved culture and UI
 * culture in a finally block, so the caller's culture is put back even when formatting throws.
 */
using System;
using System.Data;
using System.Text;
using System.Globalization;
using System.CodeDom.Compiler;

/// @file
/// Объявление и определение класса BELLERIA::BLL::Common::DictionaryMenuHelper.

namespace BELLERIA.BLL.Common
{
    /// <summary>
    /// Класс для формирования основных характеристик словаря по узлу меню
    /// </summary>
    public static class DictionaryMenuHelper
    {
        /// <summary>
        /// Метод для формирования имени объекта словаря на основе его типа документа
        /// </summary>
        /// <param name="docType">Тип документа</param>
        /// <returns>Строка - наименование словаря</returns>
        public static string MenuItemDictionaryName(BLL.Objects.OBJECTTYPE.Document docType)
        {
            string strResult = String.Empty;
            string strPrefixDefault = "dictionaryName_prefix_";
            string strPostfixDefault = "dictionaryName_postfix_";
            // The default template just joins prefix, type name and postfix, since the s specifier
            // has no effect on string arguments; for a type named Invoice with no resource
            // overrides the result is dictionaryName_prefix_InvoicedictionaryName_postfix_.
            string strFormatDefault = "{0:s}{1:s}{2:s}";

            string strValue;
            // A null, empty or whitespace resource value keeps the default, so a missing entry
            // never blanks part of the name; no culture is set in this method, so the lookup runs
            // under the caller's current culture.
            strValue = BELLERIA.Common.ResourceManager.FD_BLL_Common_JournalHelper_ResourceManager.GetString("dictionaryName_prefix_");
            if (!String.IsNullOrWhiteSpace(strValue))
            {
                strPrefixDefault = strValue;
            }
            strValue = BELLERIA.Common.ResourceManager.FD_BLL_Common_JournalHelper_ResourceManager.GetString("dictionaryName_postfix_");
            if (!String.IsNullOrWhiteSpace(strValue))
            {
                strPostfixDefault = strValue;
            }
            // A template taken from resources must accept three arguments in the order prefix,
            // name, postfix; a placeholder beyond {2} makes String.Format throw FormatException.
            strValue = BELLERIA.Common.ResourceManager.FD_BLL_Common_JournalHelper_ResourceManager.GetString("dictionaryName_template_");
            if (!String.IsNullOrWhiteSpace(strValue))
            {
                strFormatDefault = strValue;
            }

            // The unlocalized Name of the first type row is used, so the dictionary name does not
            // depend on any language.
            string strDocTypeName = docType.OBJECTTYPECollection[0].Name;
            strResult = String.Format(strFormatDefault, strPrefixDefault, strDocTypeName, strPostfixDefault);

            return strResult;
        }

        /// <summary>
        /// Метод для формирования заголовка объекта словаря
        /// на основе типа документа с учетом перевода в 
        /// заданном языке
        /// </summary>
        /// <param name="docType">Тип документа</param>
        /// <param name="Language">Заданный язык</param>
        /// <returns>Заголовок объекта словаря</returns>
        public static string MenuItemDictionaryText(BLL.Objects.OBJECTTYPE.Document docType, string Language)
        {
            string strResult = String.Empty;
            string strPrefixDefault = "dictionaryCaption_prefix_";
            string strQuoteBeginDefault = "[";
            string strQuoteEndDefault = "]";
            // With the defaults and a localized caption Invoice, the result is
            // dictionaryCaption_prefix_: [Invoice].
            string strFormatDefault = "{0:s}: {1:s}{2:s}{3:s}";

            // Both cultures are captured before any change, so the finally block can restore
            // exactly what the caller had, even when the two differ.
            CultureInfo savedCultureInfo = CultureInfo.CurrentCulture;
            CultureInfo savedUICulture = CultureInfo.CurrentUICulture;
            CultureInfo newCultureInfo = CultureInfo.CurrentCulture;
            try
            {
                newCultureInfo = docType.Manager.Language2CultureInfo(docType.Manager.Language);
            }
            catch
            {
            }

            try
            {
                // An unknown or null Language throws here, inside the try, so the finally block
                // still runs before the exception propagates.
                newCultureInfo = new CultureInfo(Language);
                BELLERIA.Common.SystemUtils.SetCulture(newCultureInfo, newCultureInfo);

                string strValue;
                strValue = BELLERIA.Common.ResourceManager.FD_BLL_Common_JournalHelper_ResourceManager.GetString("dictionaryCaption_prefix_");
                if (!String.IsNullOrWhiteSpace(strValue))
                {
                    strPrefixDefault = strValue;
                }
                strValue = BELLERIA.Common.ResourceManager.FD_BLL_Common_JournalHelper_ResourceManager.GetString("dictionaryCaption_quoteBegin_");
                if (!String.IsNullOrWhiteSpace(strValue))
                {
                    strQuoteBeginDefault = strValue;
                }
                strValue = BELLERIA.Common.ResourceManager.FD_BLL_Common_JournalHelper_ResourceManager.GetString("dictionaryCaption_quoteEnd_");
                if (!String.IsNullOrWhiteSpace(strValue))
                {
                    strQuoteEndDefault = strValue;
                }
                // A template taken from resources must take four arguments: prefix, opening quote,
                // caption and closing quote.
                strValue = BELLERIA.Common.ResourceManager.FD_BLL_Common_JournalHelper_ResourceManager.GetString("dictionaryCaption_template_");
                if (!String.IsNullOrWhiteSpace(strValue))
                {
                    strFormatDefault = strValue;
                }

                // The first type row is localized for the requested language, and its Caption is
                // placed between the quote strings.
                BLL.Objects.OBJECTTYPE.OBJECTTYPE rowElementLocalized = (BLL.Objects.OBJECTTYPE.OBJECTTYPE)docType.OBJECTTYPECollection[0].GetLocalized(Language, true, true, true);
                var strDocTypeCaption = rowElementLocalized.Caption;
                strResult = String.Format(strFormatDefault, strPrefixDefault, strQuoteBeginDefault, strDocTypeCaption, strQuoteEndDefault);
            }
            finally
            {
                // Restoring in finally keeps the culture switch from leaking to the caller when
                // lookup, localization or formatting fails.
                BELLERIA.Common.SystemUtils.SetCulture(savedCultureInfo, savedUICulture);
            }

            return strResult;
        }

        /// <summary>
        /// Метод формирования комментария к объекту словаря
        /// </summary>
        /// <param name="docType">Тип документа</param>
        /// <param name="Language">Заданный язык</param>
        /// <returns>Комментарий к объекту словаря</returns>
        public static string MenuItemDictionaryComment(BLL.Objects.OBJECTTYPE.Document docType, string Language)
        {
            string strResult = String.Empty;
            // The template takes one argument; with the default and a type named Invoice, the
            // comment reads Automatically generated for Invoice.
            string strFormatDefault = "Automatically generated for {0:s}";

            CultureInfo savedCultureInfo = CultureInfo.CurrentCulture;
            CultureInfo savedUICulture = CultureInfo.CurrentUICulture;
            CultureInfo newCultureInfo = CultureInfo.CurrentCulture;
            try
            {
                newCultureInfo = docType.Manager.Language2CultureInfo(docType.Manager.Language);
            }
            catch
            {
            }

            try
            {
                newCultureInfo = new CultureInfo(Language);
                BELLERIA.Common.SystemUtils.SetCulture(newCultureInfo, newCultureInfo);

                string strValue;
                strValue = BELLERIA.Common.ResourceManager.FD_BLL_Common_JournalHelper_ResourceManager.GetString("dictionaryComment_template_");
                if (!String.IsNullOrWhiteSpace(strValue))
                {
                    strFormatDefault = strValue;
                }

                BLL.Objects.OBJECTTYPE.OBJECTTYPE rowElementLocalized = (BLL.Objects.OBJECTTYPE.OBJECTTYPE)docType.OBJECTTYPECollection[0].GetLocalized(Language, true, true, true);
                // Unlike the caption method, the comment uses the localized row's Name rather than
                // its Caption.
                var strDocTypeCaption = rowElementLocalized.Name;
                strResult = String.Format(strFormatDefault, strDocTypeCaption);
            }
            finally
            {
                BELLERIA.Common.SystemUtils.SetCulture(savedCultureInfo, savedUICulture);
            }

            return strResult;
        }
    }
}
