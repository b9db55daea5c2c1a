using BELLERIA.GUI.Win.Fields;
using System;
using System.Collections.Specialized;
using System.Linq;

namespace BELLERIA.GUI.Win.Objects.GALNEVO
{
    public class GUIObjectManager : IGUIObjectManager
    {
        /// <summary>
        /// Режим окна
        /// </summary>
        public StringCollection ModeList
        {
            // A new collection is built on every read, so changes by a caller never reach later
            // reads.
            get
            {
                var result = new StringCollection();

                result.Add("RO");    // Чтение
                result.Add("EDIT");  // На уровне объекта

                return result;
            }
        }

        /// <summary>
        /// Получение контрола для работы с документом в определенном режиме
        /// </summary>
        /// <param name="Mode">Режим</param>
        /// <returns>Контрол для работы с документом в определенном режиме</returns>
        public IDocumentControl GetDocumentControl(string Mode)
        {
            // A mode outside ModeList, including null, gets the default view rather than null.
            if (ModeList.Contains(Mode))
            {
                switch (Mode)
                { case "RO":
                        IDocumentControl resultRO = new GALNEVOObjectControlTab_RO(this);
                        // The mode is set after construction, so the view's constructor cannot
                        // rely on it yet.
                        resultRO.Mode = "RO";
                        return resultRO;

                    case "EDIT":
                        IDocumentControl resultEDIT = new GALNEVOObjectControlTab_EDIT(this);
                        resultEDIT.Mode = "EDIT";
                        return resultEDIT;
                }
            }
            else
            {
                return new GALNEVOObjectControlTab(this);
            }
            // Reached only if ModeList gains a mode that has no case in the switch.
            return null;
        }

        /// <summary>
        /// Возвращает вид документа по умолчанию
        /// </summary>
        /// <returns>Вид документа по умолчанию</returns>
        public IDocumentControl GetDefaultDocumentControl()
        {
            return new GALNEVOObjectControlTab(this);
        }

        /// <summary>
        /// Возвращает контрол, отображающий значение определенного поля
        /// </summary>
        /// <param name="PieceName">Имя элемента для которого ищется контрол</param>
        /// <param name="DocumentStructName">Имя структуры документа, из которой нужно получить контрол</param>
        /// <param name="DocumentTypeMode">Вид документа (если требуется)</param>
        /// <param name="FieldName">Имя поля/операции для ссылочных типов</param>
        public IFieldControl GetFieldControl(string PieceName, string DocumentStructName, string DocumentTypeMode, string FieldName)
        {
            IFieldControl result = null;

            // Builds the row control type name from the struct and piece names, e.g. struct
            // "Head", piece "Goods" and mode "RO" give "HeadGoodsRowControl_RO"; a blank mode
            // leaves the suffix off.
            var containerName = DocumentStructName + PieceName + "RowControl";
            if (!string.IsNullOrWhiteSpace(DocumentTypeMode))
            {
                containerName += "_" + DocumentTypeMode;
            }

            var currentModuleAssembly = this.GetType().Assembly;
            if (currentModuleAssembly != null)
            {
                var allTypes = currentModuleAssembly.GetTypes();
                string fullName = string.Empty;
                foreach (var type in allTypes)
                {
                    // Matches the short type name only, so the first type found with that name in
                    // this assembly wins, whatever its namespace.
                    if (type.Name == containerName)
                    {
                        fullName = type.FullName;
                        break;
                    }
                }

                if (!string.IsNullOrWhiteSpace(fullName))
                {
                    // The found type must have a public parameterless constructor and implement
                    // IRowControl, otherwise the cast or the creation throws.
                    var rowControlObject = (IRowControl)currentModuleAssembly.CreateInstance(fullName);
                    if (rowControlObject != null)
                    {
                        result = rowControlObject.GetFieldControl(FieldName);
                    }
                }
            }

            // Returns null when no type has the built name.
            return result;
        }
    }
}
