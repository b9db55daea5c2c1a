using System;
using System.Collections.Specialized;
using System.Reflection;
using BELLERIA.GUI.Win.Fields;

namespace BELLERIA.GUI.Win.Objects.STDSheduleType
{
    /// <summary>
    /// Класс для создания вкладок-гуев, загружаемых в MainPanel при выделнии объекта в дереве, имя сборки
    /// соответствует пространству имен, в которм lfcn "GUIObjectManager" : IGUIObjectManager
    /// </summary>
    public class GUIObjectManager : IGUIObjectManager
    {
        /// <summary>
        /// Коллекция ключэй Mode бля выбора контрола для создания объекта
        /// </summary>
        public StringCollection ModeList
        {
            get
            {
                //в этом случае этот лист пустой, потому что для создания объекта для типа
                //нет нужно использовать дополнительный параметр
                StringCollection pModeList = new StringCollection();
                return pModeList;
            }
        }

        /// <summary>
        /// Возвращает вкладку для объекта; если ключ Mode не найден в ModeList, создается вкладка по умолчанию
        /// </summary>
        /// <param name="Mode">Дополнительный ключ для создания визуального объекта</param>
        /// <returns>Вкладка (объект, наследованый от UserControl) для объекта</returns>
        public IDocumentControl GetDocumentControl(string Mode)
        {
            // ModeList is always empty here, so every mode falls through to the default tab.
            if (ModeList.Contains(Mode))
            {
                // выбираем нужный GUI-класс для каждого мода.
                string tmpMode;

                string switchRes = Mode;
                tmpMode = switchRes;
            }
            else
                return new STDSheduleTypeObjectControlTab(this);
            return null;
        }

        /// <summary>
        /// Вкладка по умолчанию для объекта
        /// </summary>
        public IDocumentControl GetDefaultDocumentControl()
        {
            return new STDSheduleTypeObjectControlTab(this);
        }

        /// <summary>
        /// Returns null when no row editor or field is found.
        /// </summary>
        public IFieldControl GetFieldControl(string PieceName, string DocumentStructName, string DocumentTypeMode, string FieldName)
        {
            IFieldControl fc = null;

            // The row editor is found by name: DocumentStructName + PieceName + "RowControl", e.g.
            // "Doc" + "Items" gives "DocItemsRowControl".
            String pieceName = DocumentStructName + PieceName + "RowControl";

            // A non-blank mode adds a suffix, e.g. "DocItemsRowControl_Edit"; blank or whitespace
            // modes use the plain name.
            if (!String.IsNullOrWhiteSpace(DocumentTypeMode))
            {
                pieceName += "_" + DocumentTypeMode;
            }
            
            Assembly asm = GetType().Assembly;
            if (asm != null)
            {
                Type[] types = asm.GetTypes();
                string typeid = String.Empty;
                foreach (Type t in types)
                {
                    // Only the short type name is compared, so the first type in this assembly
                    // with that name wins, whatever its namespace.
                    if (t.Name == pieceName)
                    {
                        typeid = t.FullName;
                        break;
                    }
                }

                // When no type matches, null is returned rather than an exception being thrown.
                if (!String.IsNullOrWhiteSpace(typeid))
                {
                    // The found type must have a public parameterless constructor and implement
                    // IRowControl, or this line throws.
                    IRowControl rc = (IRowControl)asm.CreateInstance(typeid);

                    if (rc != null)
                    {
                        fc = rc.GetFieldControl(FieldName);
                    }
                }
            }

            return fc;
        }
    }
}
